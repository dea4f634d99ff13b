using System;
using System.Windows.Forms;

namespace PSTConverterWizard
{
    static class Program
    {
        /// <summary>
        /// The wizard's start: it runs the main window until it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainWindow());
        }
    }
}
