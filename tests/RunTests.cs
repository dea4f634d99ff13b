/*
 * Runs the wizard's conversion end to end and checks the files and log it writes. Run fills the
 * source list, output box and step field by reflection and presses the action button on step 4. It
 * then pumps window messages while a timer closes pop-ups, until the worker thread that the press
 * started has ended, and reads the log from the window's own data folder. The other tests call
 * ReadFolderStructure directly on the test thread and check the attachment files, the trial's cap
 * and the mbox copy. Test parallelization is off for the assembly, and each test works in a fresh
 * temp folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Storage.Mbox;
using EmbeddedResources;
using Xunit;

namespace PSTConverterWizard.Tests
{
    public class RunTests
    {
        /// <summary>
        /// Text from the string table that the expected paths put between the output path, or the
        /// mbox name, and each saved file's name.
        /// </summary>
        static readonly string Separator = StringResources.ReadString(7414);

        /// <summary>Three messages: two with attachments, one name used twice.</summary>
        static string ThreeMessages(string folder)
        {
            return Wizard.Mbox(Path.Combine(folder, "box.mbox"),
                Wizard.Message("one", "a.txt"), Wizard.Message("two", "a.txt", "b.txt"), Wizard.Message("three"));
        }

        /// <summary>
        /// Presses the action button on the last step with the file selected and waits for the
        /// run to end, closing the trial notice and the completion message as they come up.
        /// Returns the log's lines after its start-time line.
        /// </summary>
        static string[] Run(MainWindow window, string folder, string output)
        {
            // Built with a backslash, as the wizard's own list entries are (folder, backslash,
            // name).
            window.Get<ArrayList>("srcMboxFiles").Add(folder + "\\box.mbox");
            window.Get<TextBox>("outputPathTextBox").Text = output;
            // Jumping straight to step 4 makes the next press act as the last step's, which starts
            // the run, without going through steps 2 and 3.
            window.Set("CurrentStep", 4);

            window.Next();

            // The button reads Finish while the run goes; the first test shows it changes once the
            // run ends.
            Assert.Equal("Finish", window.Get<Button>("actionButton").Text);
            // Read just after the press, so this is the thread that the press started.
            Thread worker = window.Get<Thread>("WorkerThread");
            // A message box shown by the worker blocks it until closed, so the timer closes them.
            // Pump gives up after 30 seconds, hence the check below that the thread really ended.
            using (Wizard.CloseDialogs())
                Wizard.Pump(() => !worker.IsAlive);
            Assert.False(worker.IsAlive);
            // The log sits in the window's DataDirectory, a fresh temp folder set by Wizard.Open,
            // so it holds only this window's lines; its file name comes from the string table.
            string[] log = File.ReadAllLines(window.Get<string>("DataDirectory") + StringResources.ReadString(6643));
            Assert.StartsWith("Program started at ", log[1]);
            // Skip(3) drops indices 0 to 2, so the returned lines start at the file's fourth line.
            return log.Skip(3).ToArray();
        }

        [Fact]
        public void TheActionButtonStartsTheRunWhichLogsEachFileAndTheResult()
        {
            string folder = Wizard.NewFolder();
            ThreeMessages(folder);
            string output = Path.Combine(folder, "out");
            using (MainWindow window = Wizard.Open())
            {
                string[] log = Run(window, folder, output);

                // After a run through the button, the attachment's name under the output folder
                // begins with the mbox name, box.mbox, then Separator.
                Assert.True(File.Exists(Path.Combine(output, "box.mbox" + Separator + "a.txt")));
                // Five lines in order: the heading, the source file, the message count (3, one for
                // each message in the mbox), the output folder and the closing line.
                Assert.Equal(new[]
                {
                    "                MBOX to EML Conversion",
                    StringResources.ReadString(27928) + folder + "\\box.mbox",
                    StringResources.ReadString(27943) + StringResources.ReadString(17294) + "3",
                    StringResources.ReadString(28470) + output,
                    StringResources.ReadString(28558)
                }, log);
                // Once the run ends, the button no longer reads Finish.
                Assert.Equal(StringResources.ReadString(6023), window.Get<Button>("actionButton").Text);
            }
        }

        [Fact]
        public void AStoppedRunReadsNoFurtherFileAndLogsTheStop()
        {
            string folder = Wizard.NewFolder();
            ThreeMessages(folder);
            string output = Path.Combine(folder, "out");
            using (MainWindow window = Wizard.Open())
            {
                // Set before the press, so the run finds the stop flag already raised: the log has
                // no source-file or count line, only the output folder and the stop line.
                window.Set("IsCancelled", true);

                string[] log = Run(window, folder, output);

                Assert.False(Directory.Exists(Path.Combine(output, "box.mbox")));
                Assert.Equal(new[]
                {
                    "                MBOX to EML Conversion",
                    StringResources.ReadString(28470) + output,
                    StringResources.ReadString(28509)
                }, log);
            }
        }

        [Fact]
        public void EveryAttachmentIsSavedAndATakenNameGetsANumber()
        {
            string folder = Wizard.NewFolder();
            string mbox = ThreeMessages(folder);
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            using (MainWindow window = Wizard.Open())
            {
                // Called directly and synchronously; here the saved names follow output plus
                // Separator, with no mbox name before it as in the button run.
                window.ReadFolderStructure(3, null, output, mbox, "", null);

                Assert.Equal("one a.txt", File.ReadAllText(output + Separator + "a.txt"));
                // Message two's a.txt meets the name already taken by message one's, so it is
                // saved with 1 and a joining string from the table in front; b.txt was free and
                // keeps its name.
                Assert.Equal("two a.txt", File.ReadAllText(output + Separator + "1" + StringResources.ReadString(20649) + "a.txt"));
                Assert.Equal("two b.txt", File.ReadAllText(output + Separator + "b.txt"));
                // The progress label ends on the count 3, for the three messages read.
                Assert.Equal(StringResources.ReadString(17934) + "3" + StringResources.ReadString(17983), window.Get<Label>("ProgressLabel").Text);
            }
        }

        [Fact]
        public void TheTrialSavesTwentyAttachmentsAFile()
        {
            string folder = Wizard.NewFolder();
            // Names n1.txt to n21.txt in one message, plus last.txt in a second, make 22
            // attachments in one mbox. A cap per message would save 20 + 1 = 21, so the expected
            // 20 shows the cap holds across the file.
            string[] names = Enumerable.Range(1, 21).Select(i => "n" + i + ".txt").ToArray();
            string mbox = Wizard.Mbox(Path.Combine(folder, "box.mbox"), Wizard.Message("many", names), Wizard.Message("more", "last.txt"));
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            using (MainWindow window = Wizard.Open())
            {
                window.ReadFolderStructure(3, null, output, mbox, "", null);

                // The saved files lie in the test folder beside out, their names starting with out
                // and Separator, so they are counted there.
                Assert.Equal(20, Directory.GetFiles(folder).Count(f => f.StartsWith(output + Separator)));
            }
        }

        [Fact]
        public void TheMboxCopyHoldsEveryMessageWithoutAttachments()
        {
            string folder = Wizard.NewFolder();
            string mbox = ThreeMessages(folder);
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            using (MainWindow window = Wizard.Open())
            {
                // Checked before the call; with it, the call with 4 writes a single file starting
                // with output plus Separator, read back below as an mbox.
                window.Get<RadioButton>("PstOptionRadio").Checked = true;

                window.ReadFolderStructure(4, null, output, mbox, "", null);

                string copy = Directory.GetFiles(folder).Single(f => f.StartsWith(output + Separator));
                using (FileStream stream = File.OpenRead(copy))
                using (MboxrdStorageReader reader = new MboxrdStorageReader(stream, false))
                {
                    MailMessage message;
                    string subjects = string.Empty;
                    // ReadNextMessage gives null at the end, which stops the loop; each subject is
                    // added with a trailing space.
                    while ((message = reader.ReadNextMessage()) != null)
                    {
                        subjects += message.Subject + " ";
                        Assert.Equal(0, message.Attachments.Count);
                    }
                    Assert.Equal("one two three ", subjects);
                }
                // Message three's body line was quoted as >From in the input, and the copy keeps
                // it quoted, so a reader does not take it for a new message.
                Assert.Contains("\n>From here on", File.ReadAllText(copy));

                // Two empty entries in a row: the read and its retry both fail. The file ends
                // there; what was read before is written and the file is logged.
                Wizard.Mbox(mbox, Wizard.Message("four"), "", "", Wizard.Message("five"));
                // Writes to the same copy path; the read below finds four as its first message.
                window.ReadFolderStructure(4, null, output, mbox, "", null);

                using (FileStream stream = File.OpenRead(copy))
                using (MboxrdStorageReader reader = new MboxrdStorageReader(stream, false))
                    Assert.Equal("four", reader.ReadNextMessage().Subject);
                string[] log = File.ReadAllLines(window.Get<string>("DataDirectory") + StringResources.ReadString(6643));
                // Both calls logged the source mbox, so the window's log keeps earlier lines
                // across calls.
                Assert.Equal(2, log.Count(line => line == StringResources.ReadString(27928) + mbox));
            }
        }
    }
}
