using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PSTConverterWizard.Tests
{
    /// <summary>
    /// Drives the wizard's own methods, handlers and fields, as its controls do.
    /// </summary>
    static class Wizard
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Shows the window, which loads the settings as the program does; the log goes to a
        /// folder of its own.
        /// </summary>
        public static MainWindow Open()
        {
            MainWindow window = new MainWindow();
            window.Show();
            window.Set("DataDirectory", NewFolder() + Path.DirectorySeparatorChar);
            return window;
        }

        public static object Call(this MainWindow window, string method, params object[] args)
        {
            return typeof(MainWindow).GetMethod(method, Members).Invoke(window, args);
        }

        public static T Get<T>(this MainWindow window, string field)
        {
            return (T)typeof(MainWindow).GetField(field, Members).GetValue(window);
        }

        public static void Set(this MainWindow window, string field, object value)
        {
            typeof(MainWindow).GetField(field, Members).SetValue(window, value);
        }

        /// <summary>Presses the action button.</summary>
        public static void Next(this MainWindow window)
        {
            window.Call("HandleNextClick", window, EventArgs.Empty);
        }

        /// <summary>Sets the source folder the way SelectFolderButton's dialog does.</summary>
        public static void ChooseFolder(this MainWindow window, string folder)
        {
            window.Get<TextBox>("SourceFolderTextBox").Text = folder;
            window.Set("strSourceDirectory", folder);
        }

        /// <summary>Lets the window handle its messages until the condition holds.</summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Closes every other window soon after it opens (refusal boxes, and the notices that a
        /// run's thread shows), until disposed.
        /// </summary>
        public static IDisposable CloseDialogs()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    if (!(form is MainWindow)) form.BeginInvoke(new Action(form.Close));
            };
            timer.Start();
            return timer;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A message, with a text attachment for each name given.</summary>
        public static string Message(string subject, params string[] attachments)
        {
            string text = "From: a@example.com\nTo: b@example.com\nSubject: " + subject
                + "\nDate: Mon, 1 Jan 2024 10:00:00 +0000\nMIME-Version: 1.0\n";
            if (attachments.Length == 0)
                return text + "Content-Type: text/plain\n\nFrom here on, plain text.\n";
            text += "Content-Type: multipart/mixed; boundary=\"b\"\n\n--b\nContent-Type: text/plain\n\nbody of " + subject + "\n";
            foreach (string name in attachments)
                text += "--b\nContent-Type: text/plain; name=\"" + name + "\"\nContent-Disposition: attachment; filename=\"" + name
                    + "\"\nContent-Transfer-Encoding: base64\n\n" + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(subject + " " + name)) + "\n";
            return text + "--b--\n";
        }

        /// <summary>An mboxrd file of the messages; a body line "From ..." is quoted.</summary>
        public static string Mbox(string path, params string[] messages)
        {
            string text = string.Empty;
            foreach (string message in messages)
                text += "From a@example.com Mon Jan  1 10:00:00 2024\n" + message.Replace("\nFrom here", "\n>From here") + "\n";
            File.WriteAllText(path, text);
            return path;
        }
    }
}
