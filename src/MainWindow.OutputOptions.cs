/*
 * Handles the output side of the main form: it resets controls after a run, fills a file-grid cell
 * from a context-menu pick, lets the user choose an output folder or file, applies default
 * options, and builds safe file names for exported messages. Behaviour is driven by the shared
 * integer selectedMode, which decides which controls are shown, which dialog is opened and which
 * OutputKind resource string is stored. ResetControlState can be called from a worker thread and
 * moves itself onto the UI thread before touching controls. BuildMessageFileName reads
 * FileNameLayout, set in SetDefaultOptions, to choose how subject, sender and delivery date are
 * joined into a name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using EmbeddedResources;

namespace PSTConverterWizard
{
	/// <summary>
	/// Main window
	/// </summary>
	public partial class MainWindow : System.Windows.Forms.Form
	{
        /// <summary>
        /// Restore the controls after processing has ended
        /// </summary>
        private void ResetControlState()
        {
            // The empty catch swallows any exception raised while updating controls, so this
            // method never throws back to its caller, including a worker thread.
            try
            {
                // WinForms controls may only be touched on the thread that created them, so
                // InvokeRequired decides whether the work runs here or is re-sent to the UI
                // thread.
                if (!this.SummaryPanel.InvokeRequired)
                {
                    //it's on the same thread, no need for Invoke
                    OptionsGroup.Visible = false;
                    cancelButton.Visible = false;
                    IsScanCancelled = false;
                    // Dropping the reference and clearing IsScanCancelled means the next run
                    // starts with no leftover worker or cancel request.
                    WorkerThread = null;
                    actionButton.Enabled = true;
                    progressBar.Visible = false;
                    ProgressLabel.Visible = false;

                    if (LastTabAction >= 4)
                    {
                        actionButton.Text = StringResources.ReadString(6023);
                    }
                    else
                        actionButton.Text = StringResources.ReadString(6023);

                    IsCancelled = false;
                    ProtocolComboBox.Enabled = true;
                    // For these three modes, a checked SkipEmptyCheckBox replaces the button text
                    // set just above with resource 6096.
                    if ((selectedMode == (int)SaveOptions.ExtractAttachment) || (selectedMode == (int)SaveOptions.ConvertEmailsToFile) || (selectedMode == (int)SaveOptions.ExportContacts))
                    {
                        if (SkipEmptyCheckBox.Checked)
                        {
                            actionButton.Text = StringResources.ReadString(6096);
                        }
                    }
                    FileNameLayoutComboBox.Enabled = false;
                    FileNameLayoutComboBox.Visible = false;
                    FileNameLayoutLabel.Visible = false;
                    // Every mode in this list clears Client and switches the panel to the host and
                    // user fields, hiding the output path box and browse button.
                    if ((selectedMode == 13) || (selectedMode == 14) || (selectedMode == 15) || (selectedMode == (int)SaveOptions.ExtractAttachment) || (selectedMode == (int)SaveOptions.ConvertEmailsToFile) || (selectedMode == (int)SaveOptions.ExportContacts) || (selectedMode == 27) || (selectedMode == 28) || (selectedMode == 29) || (selectedMode == 30))
                    {
                        Client = null;
                        OutputKind = StringResources.ReadString(7048);
                        FileNameLayoutComboBox.Enabled = false;
                        FileNameLayoutComboBox.Visible = false;
                        FileNameLayoutLabel.Visible = false;
                        ProtocolLabel.Visible = false;
                        outputPathTextBox.Visible = false;
                        browseButton.Visible = false;
                        PasswordLabel.Visible = true;
                        UserTextBox.Visible = true;
                        HostLabel.Visible = true;
                        HostTextBox.Visible = true;
                        UserTextBox.Enabled = true;
                        HostTextBox.Enabled = true;
                        FileNameTextBox.Enabled = true;
                        SplitSizeTextBox.Enabled = true;
                    }
                    
                    // These are re-enabled for every mode, after the mode-specific block, so they
                    // are usable whichever branch ran.
                    MboxOptionRadio.Enabled = true;
                    PstOptionRadio.Enabled = true;
                    outputPathTextBox.Enabled = true;
                    browseButton.Enabled = true;
                    SplitFilesCheckBox.Enabled = true;
                    // The path is cleared, so a new one must be set by ChooseOutputPath or
                    // SetDefaultOptions before the next run.
                    outputPathTextBox.Text = "";

                    // The login flag and contact count are cleared so the next run starts without
                    // carrying over state from this one.
                    IsLoggedIn = false;
                    ContactCount = 0;
                }
                else
                {
                    //it's on a different thread, so use Invoke
                    ActionHandler b = new ActionHandler(this.ResetControlState);
                    // Invoke blocks the worker until the UI thread has run this method; there
                    // InvokeRequired is false, so the re-entry happens only once.
                    this.Invoke(b);
                }
            }
            catch { }
        }

        /// <summary>
        /// Maintain history
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void OnMenuItemClick(object sender, System.EventArgs e)
        {
            // Only ToolStripItem senders are handled; any other sender is ignored.
            if (!(sender is ToolStripItem)) return;

            ToolStripItem menuItem = (ToolStripItem)sender;

            // FileContextMenu.Tag must hold the int row index of the grid row the menu was opened
            // for. The item whose text equals resource 20622 clears column 1, and any other item
            // writes its own text there.
            if (menuItem.Text == StringResources.ReadString(20622)) FileGrid.Rows[(int)FileContextMenu.Tag].Cells[1].Value = "";
            else
                FileGrid.Rows[(int)FileContextMenu.Tag].Cells[1].Value = menuItem.Text;
        }

        /// <summary>
        /// Browse event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void ChooseOutputPath(object sender, System.EventArgs e)
        {
            // Modes 0 and 17 ask for a file through saveFileDialog, and every other mode asks for
            // a folder.
            if (!(selectedMode == 0 || selectedMode == 17))
            {
                if (FolderDialog.ShowDialog() == DialogResult.OK)
                {
                    // The timestamp uses the format string in resource 6672, and the new folder is
                    // the chosen path plus resource 16947 plus that timestamp, so each run gets a
                    // fresh folder name unless two runs share a timestamp.
                    String day_time = DateTime.Now.ToString(StringResources.ReadString(6672));
                    String outputFolder = FolderDialog.SelectedPath;
                    outputFolder += (StringResources.ReadString(16947) + day_time);
                    // For modes 20 and 21, an empty file is created at outputFolder (Close
                    // releases the handle that File.Create opens), and a directory at outputFolder
                    // plus resource 20637 becomes the output path.
                    if ((selectedMode == 20) || (selectedMode == 21))
                    {
                        PstFilePath = outputFolder;
                        File.Create(PstFilePath).Close();
                        PstFilePath = outputFolder + StringResources.ReadString(20637);

                        Directory.CreateDirectory(PstFilePath);
                        outputPathTextBox.Text = PstFilePath;
                    }
                    else
                    {
                        // CreateDirectory does nothing if the folder already exists, so choosing
                        // the same path twice does not fail.
                        Directory.CreateDirectory(outputFolder);
                        outputPathTextBox.Text = outputFolder;
                        OutputKind = StringResources.ReadString(7048);
                    }
                    // In modes 20 and 21, SearchText mirrors the path now shown in the text box.
                    if ((selectedMode == 20) || (selectedMode == 21))
                        SearchText = outputPathTextBox.Text;  
                }
            }
            else if (selectedMode == 0)
            {
                String day_time = DateTime.Now.ToString(StringResources.ReadString(6672));
                // The suggested name is resource 15664 followed by the timestamp, and the dialog
                // keeps whatever Filter it already has.
                String pstname = StringResources.ReadString(15664) + day_time;
                saveFileDialog.FileName = pstname;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    outputPathTextBox.Text = saveFileDialog.FileName;
                    // The suggested name is put back after the user accepts, so the dialog offers
                    // the default again next time.
                    saveFileDialog.FileName = pstname;
                    // File outputs store resource 15651 in OutputKind, while folder outputs store
                    // resource 7048.
                    OutputKind = StringResources.ReadString(15651);
                }
            }
            else if (selectedMode == 17)
            { 
                String day_time = DateTime.Now.ToString(StringResources.ReadString(6672));
                String pstname = StringResources.ReadString(15664) + day_time;
                saveFileDialog.FileName = pstname;
                // Mode 17 also sets the filter from resource 16369, and that filter stays on the
                // shared dialog for later uses.
                saveFileDialog.Filter = StringResources.ReadString(16369);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    outputPathTextBox.Text = saveFileDialog.FileName;
                    OutputKind = StringResources.ReadString(15651);
                }
            }
        }

        /// <summary>
        /// Set the default options of the controls
        /// </summary>
        /// <returns>true</returns>
        private bool SetDefaultOptions()
        {
            // If any step in this block throws, the remaining steps are skipped, but the code
            // after the catch still runs.
            try
            {
                EncodingComboBox.SelectedIndex = 0;
                FileNameLayout = 0;
                FileNameLayoutComboBox.SelectedIndex = 0;
                // The combo index and selectedMode are both set to 6, so the selected mode starts
                // out matching this entry.
                ProtocolComboBox.SelectedIndex = 6;
                selectedMode = 6;
                ForceUtf8CheckBox.Checked = true;
                ForceUtf8CheckBox.Visible = true;
                ForceUtf8CheckBox.Enabled = true;
                // The save dialog starts in the Desktop folder, and the path box becomes Desktop
                // plus resource 7414 plus the default file name built below.
                outputPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog.InitialDirectory = outputPathTextBox.Text;
                OutputKind = StringResources.ReadString(7048);
                String day_time = DateTime.Now.ToString(StringResources.ReadString(6672));
                String pstname = StringResources.ReadString(15664) + day_time;
                saveFileDialog.FileName = pstname;
                outputPathTextBox.Text = outputPathTextBox.Text + StringResources.ReadString(7414) + pstname;
                IncludeDeletedItems.Enabled = true;
                PstSizeLimitCheckBox.Enabled = true;
                PstSizeLimitComboBox.Enabled = true;
                IncludeAttachments.Enabled = false;
            }
            catch {}

            // This runs outside the try, so the size-limit choice is reset even if an earlier step
            // threw, and the method always returns true.
            PstSizeLimitComboBox.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// Slice and replace file name characters
        /// </summary>
        /// <param name="subject">Entry File Name</param>
        /// <returns>string</returns>
        private String SanitizeFileName(ref String subject)
        {
            // Trims the name and replaces eleven characters with '_'. Because the parameter is
            // passed by ref, the caller's variable changes too. For example " a:b/c " becomes
            // "a_b_c". A null subject makes Trim throw, the exception is caught, and null is
            // returned.
            try
            {
                subject = subject.Trim();
                subject = subject.Replace(':', '_');
                subject = subject.Replace('*', '_');
                subject = subject.Replace('?', '_');
                subject = subject.Replace('>', '_');
                subject = subject.Replace('<', '_');
                subject = subject.Replace('|', '_');
                subject = subject.Replace('"', '_');
                subject = subject.Replace('\\', '_');
                subject = subject.Replace('/', '_');
                subject = subject.Replace('\t', '_');
                subject = subject.Replace('\n', '_');
            }
            catch { }

            return subject;
        }

        /// <summary>
        /// It builds the name of the file to be saved using the given options by concatinating different message properties
        /// </summary>
        /// <param name="item">MapiMessage object</param>
        /// <param name="message">MailMessage object</param>
        /// <param name="messageNo">Current message/item no. being processed</param>
        /// <returns>String representing the name of the file after concatinating the corresponding options</returns>
        private String BuildMessageFileName(MapiMessage item, MailMessage message, int messageNo)
        {
            // Every part starts as an empty string, so a part that fails to load gives an empty
            // segment instead of stopping the name build.
            String fileName = String.Empty;
            String Subject = String.Empty;
            String From = String.Empty;
            String Day = String.Empty;
            String MonthName = String.Empty;
            String Year = String.Empty;
            String Hour = String.Empty;
            String Min = String.Empty;
            String Sec = String.Empty;
            
            try
            {
                // A null Subject throws here and leaves Subject empty. Otherwise, after the fixed
                // character replacements, the regex turns any remaining control character, such as
                // '\r', into '_'.
                if (message.Subject.ToString().Length > 0)
                {
                    Subject = message.Subject.ToString();
                    String temp = Subject.Trim();
                    Subject = Subject.Replace(':', '_');
                    Subject = Subject.Replace('*', '_');
                    Subject = Subject.Replace('?', '_');
                    Subject = Subject.Replace('>', '_');
                    Subject = Subject.Replace('<', '_');
                    Subject = Subject.Replace('|', '_');
                    Subject = Subject.Replace('"', '_');
                    Subject = Subject.Replace('\\', '_');
                    Subject = Subject.Replace('/', '_');
                    Subject = Subject.Replace('\t', '_');
                    Subject = Subject.Replace('\n', '_');
                    Subject = System.Text.RegularExpressions.Regex.Replace(Subject, @"\p{Cc}", "_");
                }
            }
            catch { }
            try
            {
                // The sender gets the same fixed replacements as the subject but no
                // control-character pass, and a null From leaves the part empty.
                if (message.From.ToString().Length > 0)
                {
                    From = message.From.ToString();
                    String temp = From.Trim();
                    From = From.Replace(':', '_');
                    From = From.Replace('*', '_');
                    From = From.Replace('?', '_');
                    From = From.Replace('>', '_');
                    From = From.Replace('<', '_');
                    From = From.Replace('|', '_');
                    From = From.Replace('"', '_');
                    From = From.Replace('\\', '_');
                    From = From.Replace('/', '_');
                    From = From.Replace('\t', '_');
                    From = From.Replace('\n', '_');
                }
            }
            catch { }
            try
            {
                // Parts are plain int strings with no zero padding. A delivery time of 3 March
                // 2021 09:05:07 gives Day "3", MonthName "3", Year "2021", Hour "9", Min "5" and
                // Sec "7".
                Day = item.DeliveryTime.Day.ToString();
                MonthName = item.DeliveryTime.Month.ToString();
                Year = item.DeliveryTime.Year.ToString();
                Hour = item.DeliveryTime.Hour.ToString();
                Min = item.DeliveryTime.Minute.ToString();
                Sec = item.DeliveryTime.Second.ToString();
            }
            catch
            {
                // This runs only if reading item.DeliveryTime threw, for example when item is
                // null. An exception here is not caught and reaches the caller.
                Day = message.Date.Day.ToString();
                MonthName = message.Date.Month.ToString();
                Year = message.Date.Year.ToString();
                Hour = message.Date.Hour.ToString();
                Min = message.Date.Minute.ToString();
                Sec = message.Date.Second.ToString();
            }
            
            // FileNameLayout selects the naming layout from 0 to 9. Any other value returns an empty
            // string. The separators come from resource strings 20646 and 20649.
            if (FileNameLayout == 0)
            {
                // Subject "Plan" delivered on 3 March 2021 gives "Plan" + resource 20646 + "3" +
                // resource 20649 + "3" + resource 20649 + "2021".
                fileName = (Subject
                    + StringResources.ReadString(20646) + Day + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649) + Year);
            }
            else if (FileNameLayout == 1)
            {
                fileName = (From
                    + StringResources.ReadString(20646) + Subject + StringResources.ReadString(20646) + Year + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649) + Day);
            }
            else if (FileNameLayout == 2)
            {
                fileName = (From
                    + StringResources.ReadString(20646) + Subject + StringResources.ReadString(20646) + Day + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649) + Year);
            } 
            else if (FileNameLayout == 3)
            {
                fileName = (Day + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649) + Year + StringResources.ReadString(20646)
                    + From + StringResources.ReadString(20646) + Subject);
            }
            else if (FileNameLayout == 4)
            {
                // Layout 4 is the only layout that puts resource 1640 between the date and the
                // time, and the only one that includes seconds.
                fileName = (Year + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649) + Day + StringResources.ReadString(1640)
                    + Hour + StringResources.ReadString(20646) + Min + StringResources.ReadString(20646) + Sec + StringResources.ReadString(20646)
                    + From + StringResources.ReadString(20646) + Subject);
            }
            else if (FileNameLayout == 5)
            {
                // Hour and Min are joined with the same separator as in layout 4, so 1:17 and
                // 11:07 give different names.
                fileName = (Year + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649) + Day + StringResources.ReadString(20649)
                    + Hour + StringResources.ReadString(20646) + Min);
            }
            else if (FileNameLayout == 6)
            {
                // Layout 6 leaves out the subject, so two messages from the same sender in the
                // same minute get the same name.
                fileName = (From + StringResources.ReadString(20646) + Year + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649)
                    + Day + StringResources.ReadString(20649) + Hour + StringResources.ReadString(20646) + Min);
            }
            else if (FileNameLayout == 7)
            {

                fileName = (MonthName + StringResources.ReadString(20649) + Day + StringResources.ReadString(20649) + Year + StringResources.ReadString(20646)
                    + Subject + StringResources.ReadString(20646) + From);
            }
            else if (FileNameLayout == 8)
            {

                fileName = (Year + StringResources.ReadString(20649) + MonthName + StringResources.ReadString(20649) + Day + StringResources.ReadString(20646)
                    + From + StringResources.ReadString(20646) + Subject);
            }
            else if (FileNameLayout == 9)
            {
                // Layout 9 uses only the caller's message number, so names are unique only if the
                // caller numbers messages uniquely.
                fileName = messageNo.ToString();
            }
            
            // The name is not checked here for length, duplicates or a trailing separator left by
            // an empty part.
            return fileName;
        }
    }
}
