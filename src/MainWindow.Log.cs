/*
 * Appends one line of text to a log file in the data directory, creating the file on first use.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Aspose.Email.Storage.Pst;
using System.Security.AccessControl;
using Aspose.Email.Storage.Mbox;
namespace PSTConverterWizard
{
    public partial class MainWindow: Form
    {
        private void AppendToLogFile(string message)
        {
            // Any exception is swallowed, so logging failures never reach the caller.
            try
            {
                StreamWriter sw;
                FileStream fs=null;
                FileInfo logfile;
                // The file name is read from embedded resources and joined to DataDirectory with
                // no separator added.
                string logfilepath = DataDirectory + EmbeddedResources.StringResources.ReadString(6643);
                logfile = new FileInfo(logfilepath);
                if(!logfile.Exists)
                    fs=logfile.Create();
                
                else
                    fs= new FileStream(logfilepath, System.IO.FileMode.Append);
                sw = new StreamWriter(fs);
                sw.WriteLine(message);
                // Closing the writer flushes the line and closes the underlying stream.
                sw.Close();
            }
            catch
            {
            }
        }
    }
}
