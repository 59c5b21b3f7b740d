/*
 * Tests for the main window, which drive it through its controls by name and check both the list
 * box and a temporary profile store. The first test starts the program through Ui.RunMain twice.
 * Callbacks queued with Ui.WhenShown beforehand act on the open window and close it, so the second
 * start reads back what the first one saved. The other tests create Form1 directly and click its
 * buttons. Confirmation boxes are answered by a callback, queued before the click that opens them,
 * which clicks the button whose caption matches.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MibeNia.Tests
{
    /// <summary>
    /// The main window as Program.Main starts it: the profiles, the options, saving and help.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Single throws unless exactly one Form1 is open, so a window left over from another test
        /// would fail here.
        /// </summary>
        private static Form1 OpenForm1()
        {
            return Application.OpenForms.OfType<Form1>().Single();
        }

        [Fact]
        public void FirstRunListsTemplatesAndOkSavesWhatTheNextStartShows()
        {
            using (TempProfile profile = new TempProfile())
            {
                string[] names = null;
                // Queued before RunMain so it acts on the running window. It records the template
                // names, unticks the preview option and adds one profile, then presses OK, which
                // ends that run.
                Ui.WhenShown(() =>
                {
                    Form1 form = OpenForm1();
                    names = Ui.Find<ListBox>(form, "listBoxProfiles").Items.Cast<string>().ToArray();
                    Ui.Find<CheckBox>(form, "checkBoxShowPreviewWindow").Checked = false;
                    Ui.Click(form, "buttonNew");
                    Ui.Find<Button>(form, "buttonOK").PerformClick();
                });
                Ui.RunMain();

                Assert.Equal(new[] { Properties.Resources.IDS_PROFILE_WSVL, Properties.Resources.IDS_PROFILE_WSVR,
                    Properties.Resources.IDS_PROFILE_SSVL, Properties.Resources.IDS_PROFILE_SSVR }, names);
                Assert.NotEqual(0u, Program.TSUMsgSubReloadProfile);
                Assert.Equal("0", profile.Read("Option", "ShowPreviewWindow"));
                // The four templates plus the one profile added by buttonNew give 5.
                Assert.Equal("5", profile.Read("SelectProfile", "ProfileCount"));

                string[] second = null;
                int selected = -1;
                bool preview = true;
                Ui.WhenShown(() =>
                {
                    Form1 form = OpenForm1();
                    ListBox list = Ui.Find<ListBox>(form, "listBoxProfiles");
                    second = list.Items.Cast<string>().ToArray();
                    selected = list.SelectedIndex;
                    preview = Ui.Find<CheckBox>(form, "checkBoxShowPreviewWindow").Checked;
                    Ui.Find<Button>(form, "buttonCancel").PerformClick();
                });
                Ui.RunMain();

                // The second start lists the templates followed by the added profile under the
                // custom name, with index 4, that profile, selected.
                Assert.Equal(names.Concat(new[] { Properties.Resources.IDS_PROFILE_CUSTOM }), second);
                Assert.Equal(4, selected);
                Assert.False(preview);
            }
        }

        [Fact]
        public void CancelSavesNothing()
        {
            using (TempProfile profile = new TempProfile())
            using (Form1 form = new Form1())
            {
                form.Show();
                Ui.Click(form, "buttonNew");
                Ui.Click(form, "buttonCancel");
                // Cancel after an addition must leave the store file uncreated, not merely
                // unchanged.
                Assert.False(profile.Exists);
            }
        }

        [Fact]
        public void TemplatesCannotBeDeletedAndOthersOnlyAfterYes()
        {
            using (new TempProfile())
            using (Form1 form = new Form1())
            {
                form.Show();
                ListBox list = Ui.Find<ListBox>(form, "listBoxProfiles");
                // A template is selected at this point, so the count must stay at
                // MaxTemplateCount.
                Ui.Click(form, "buttonDelete");
                Assert.Equal(Program.MaxTemplateCount, list.Items.Count);

                Ui.Click(form, "buttonNew");
                // Queued before the delete click so it answers the confirmation box that the click
                // opens. "No" must keep the added profile.
                AnswerMessageBox("No");
                Ui.Click(form, "buttonDelete");
                Assert.Equal(Program.MaxTemplateCount + 1, list.Items.Count);

                AnswerMessageBox("Yes");
                Ui.Click(form, "buttonDelete");
                Assert.Equal(Program.MaxTemplateCount, list.Items.Count);
                // Deleting the last entry moves the selection to the last template, index
                // MaxTemplateCount - 1.
                Assert.Equal(Program.MaxTemplateCount - 1, list.SelectedIndex);
            }
        }

        private static void AnswerMessageBox(string answer)
        {
            Ui.WhenShown(() =>
            {
                // Takes the most recently opened form as the message box. The '&' mnemonic markers
                // are stripped before matching, so "&Yes" matches "Yes".
                Form box = Application.OpenForms.Cast<Form>().Last();
                box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == answer).PerformClick();
            });
        }

        [Fact]
        public void NewProfileStopsAtTheMaximum()
        {
            using (new TempProfile())
            using (Form1 form = new Form1())
            {
                form.Show();
                // The list already holds the templates, so some of these MaxProfileCount clicks
                // must be refused for the count to stop at MaxProfileCount.
                for (int i = 0; i < Program.MaxProfileCount; i++)
                {
                    Ui.Click(form, "buttonNew");
                }
                Assert.Equal(Program.MaxProfileCount, Ui.Find<ListBox>(form, "listBoxProfiles").Items.Count);
            }
        }

        [Fact]
        public void HelpShowsTheHelpTextAndOpensAgainAfterClosing()
        {
            using (new TempProfile())
            using (Form1 form = new Form1())
            {
                form.Show();
                Ui.Click(form, "buttonHelp");
                FormHelp help = Application.OpenForms.OfType<FormHelp>().Single();
                Assert.True(help.Visible);
                Assert.Contains("Profiles", Ui.Find<RichTextBox>(help, "richTextBoxHelp").Text);

                help.Close();
                // Pumps messages so the close is processed before checking that the window was
                // hidden but not disposed.
                Ui.Pump(200);
                Assert.False(help.Visible);
                Assert.False(help.IsDisposed);

                Ui.Click(form, "buttonHelp");
                // Pressing help again must reuse the hidden instance instead of opening a second
                // one.
                Assert.Same(help, Application.OpenForms.OfType<FormHelp>().Single());
                Assert.True(help.Visible);
                Ui.Click(help, "buttonOK");
                Assert.False(help.Visible);

                // Logging off closes it for good, as it does every other window.
                Ui.Click(form, "buttonHelp");
                FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                // OnFormClosing is protected, so reflection is used to raise it with a shutdown
                // reason. Because the window is not really closed that way, the test disposes it
                // itself.
                typeof(Form).GetMethod("OnFormClosing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(help, new object[] { shutdown });
                Assert.False(shutdown.Cancel);
                help.Dispose();
            }
        }
    }
}
