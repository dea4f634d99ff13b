/*
 * Checks the wizard's pages step by step through the Wizard helpers. It covers which controls show
 * on opening, how the action button moves between steps and when it refuses, and how the tree
 * built from the source folder lists mail files and passes a check down to its children. It also
 * covers what moving to the last step gathers from the checked nodes, and that step's output
 * options. MailFolder builds each test's source: two mail files, one of them in a subfolder, a
 * plain text file and an optional extra file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PSTConverterWizard.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Single throws when no node, or more than one, has the text, so each lookup also asserts
        /// that the name is listed once.
        /// </summary>
        static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            return nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        /// <summary>a.eml, sub/b.eml, notes.txt and, when asked, an extra file of that name and text.</summary>
        static string MailFolder(string extraName = null, string extraText = null)
        {
            string folder = Wizard.NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.eml"), Wizard.Message("a"));
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "b.eml"), Wizard.Message("b"));
            // Not a mail file: the tree test expects it left out of the listing.
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "shopping list\n");
            if (extraName != null)
                File.WriteAllText(Path.Combine(folder, extraName), extraText);
            return folder;
        }

        [Fact]
        public void OpensOnTheFirstPageAsTheTrialAndTheActionButtonMovesOn()
        {
            using (MainWindow window = Wizard.Open())
            {
                // On opening, only the help page shows; the folder box, tree and summary stay
                // hidden.
                Assert.True(window.Get<RichTextBox>("HelpText").Visible);
                Assert.False(window.Get<TextBox>("SourceFolderTextBox").Visible);
                Assert.False(window.Get<TreeView>("FolderTree").Visible);
                Assert.False(window.Get<Panel>("SummaryPanel").Visible);
                Assert.True(window.Get<bool>("IsRegistryFound"));

                // One press from step 1 reaches step 2, swapping the help text for the folder box.
                window.Next();

                Assert.Equal(2, window.Get<int>("CurrentStep"));
                Assert.False(window.Get<RichTextBox>("HelpText").Visible);
                Assert.True(window.Get<TextBox>("SourceFolderTextBox").Visible);
            }
        }

        [Fact]
        public void TheActionButtonGoesThroughTheFourStepsWithAFolderAndAFileChecked()
        {
            string folder = MailFolder();
            using (MainWindow window = Wizard.Open())
            {
                window.Next();
                // Sets the text box and the field together, as the folder picker would.
                window.ChooseFolder(folder);
                window.Next();
                Assert.Equal(3, window.Get<int>("CurrentStep"));
                TreeView tree = window.Get<TreeView>("FolderTree");
                System.ComponentModel.BackgroundWorker scan = window.Get<System.ComponentModel.BackgroundWorker>("ExportWorker");
                // The scan runs on a BackgroundWorker; waiting until it is idle and has filled the
                // tree keeps RunWorkerAsync below from throwing, which it does on a busy worker.
                Wizard.Pump(() => !scan.IsBusy && tree.Nodes.Count > 0);

                // Nodes[0].Nodes[0] is the source folder, under the machine node.
                Find(tree.Nodes[0].Nodes[0].Nodes, "a.eml").Checked = true;

                // While the scan fills the tree again, the step is refused.
                scan.RunWorkerAsync();
                // The refusal shows a box, which CloseDialogs closes so the call returns.
                using (Wizard.CloseDialogs())
                    window.Next();
                Assert.Equal(3, window.Get<int>("CurrentStep"));
                // The next press is accepted only once the scan has ended.
                Wizard.Pump(() => !scan.IsBusy);

                window.Next();

                Assert.Equal(4, window.Get<int>("CurrentStep"));
                Assert.True(window.Get<Panel>("SummaryPanel").Visible);
            }
        }

        [Fact]
        public void TheTreeListsTheMailFilesAndTheFoldersThatHoldThem()
        {
            string folder = MailFolder("letter", "From: a@example.com\nSubject: no extension\n\nhello\n");
            using (MainWindow window = Wizard.Open())
            {
                window.ChooseFolder(folder);
                // FillTree runs on the test thread here, so the tree is complete when it returns
                // and no pumping is needed.
                window.Call("FillTree");

                TreeView tree = window.Get<TreeView>("FolderTree");
                TreeNode machine = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(Environment.MachineName, machine.Text);
                TreeNode source = machine.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(folder, source.Text);
                // letter has no extension but has mail headers and is listed; notes.txt is not.
                // Sorted because the tree's own order is not asserted.
                Assert.Equal(new[] { "a.eml", "letter", "sub" }, source.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                TreeNode b = Find(Find(source.Nodes, "sub").Nodes, "b.eml");

                // Checking the folder checks every node below it, down to b.eml in sub.
                source.Checked = true;

                Assert.True(Find(source.Nodes, "a.eml").Checked);
                Assert.True(b.Checked);
                // The scan has let go of the files it read.
                File.Open(Path.Combine(folder, "a.eml"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }

        [Fact]
        public void MovingToTheLastStepListsEachCheckedFileOnceWithItsName()
        {
            // The meeting header makes the scan add a checked "- Mail Messages" node under the
            // file and check the file too, so the file is reached by two checked paths.
            string folder = MailFolder("m.eml", "x-yahoo-meeting: Inbox\n" + Wizard.Message("m"));
            using (MainWindow window = Wizard.Open())
            {
                window.ChooseFolder(folder);
                window.Call("FillTree");
                TreeNode source = window.Get<TreeView>("FolderTree").Nodes[0].Nodes[0];
                TreeNode meeting = Find(source.Nodes, "m.eml");
                Assert.True(meeting.Checked);
                Assert.True(Find(meeting.Nodes, "- Mail Messages").Checked);
                Find(source.Nodes, "a.eml").Checked = true;
                // Setting step 3 directly skips the scan through the button; Next then gathers the
                // checked files.
                window.Set("CurrentStep", 3);

                window.Next();

                Assert.Equal(4, window.Get<int>("CurrentStep"));
                // Each checked file appears once as folder, backslash and name, though m.eml is
                // checked twice, by itself and by its child; the unchecked b.eml in sub is absent.
                Assert.Equal(new[] { folder + "\\a.eml", folder + "\\m.eml" }, window.Get<ArrayList>("srcMboxFiles").Cast<string>().OrderBy(p => p));
                // PendingFiles holds the same files by bare name.
                Assert.Equal(new[] { "a.eml", "m.eml" }, window.Get<List<string>>("PendingFiles").OrderBy(p => p));
            }
        }

        [Fact]
        public void TheLastStepOffersAnOutputFolderAndTwoKindsOfOutput()
        {
            using (MainWindow window = Wizard.Open())
            {
                // ShowStep is called directly, bypassing Next, so no source folder or checked file
                // is needed.
                window.Call("ShowStep", 3);
                window.Call("ShowStep", 4);

                // The output box starts with a path under the desktop.
                Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), window.Get<TextBox>("outputPathTextBox").Text);
                Assert.True(window.Get<RadioButton>("MboxOptionRadio").Checked);
                CheckBox box = window.Get<CheckBox>("ForceUtf8CheckBox");
                Assert.True(box.Visible);
                window.Get<RadioButton>("PstOptionRadio").Checked = true;
                // The UTF-8 box shows only while the mbox option is chosen; switching back shows
                // it again.
                Assert.False(box.Visible);
                window.Get<RadioButton>("MboxOptionRadio").Checked = true;
                Assert.True(box.Visible);
            }
        }
    }
}
