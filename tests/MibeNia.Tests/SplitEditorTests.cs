/*
 * Tests for the split editor, which open FormSplitControl on a deep copy of a one-monitor profile
 * and drive the primary overlay from a callback queued before ShowDialog. After the dialog
 * returns, SwapProfileItemMonInfo is called and ProfileItem is taken as the result. Layouts use
 * HSize for the column widths, which sum to the display width, and VSize for one array of row
 * heights per column, each summing to the height. Cells are addressed by names such as H2V2, and a
 * cut is made by calling the cell's notifySplitFunc. The last test needs two displays and is
 * marked with a trait.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MibeNia.Tests
{
    /// <summary>
    /// The split editor as Form1 opens it: FormSplitControl on a copy of the profile, one overlay
    /// a display.
    /// </summary>
    public class SplitEditorTests
    {
        /// <summary>
        /// hsize gives the column widths and vsize gives one array of row heights per column, so
        /// vsize should have as many entries as hsize.
        /// </summary>
        private static ProfileItemType Profile(double width, double height, uint[] hsize, params uint[][] vsize)
        {
            ProfileItemType item = new ProfileItemType();
            item.ProfileName = "Test";
            item.Monitors = new[] { new ProfileItemType.MonitorType() };
            item.Monitors[0].Resolution = new System.Windows.Size(width, height);
            item.Monitors[0].HSize = hsize;
            item.Monitors[0].VSize = vsize;
            return item;
        }

        /// <summary>
        /// The overlay on the primary display, the one with the buttons.
        /// </summary>
        private static FormSplitScreen Primary(FormSplitControl editor)
        {
            // Of the overlays the editor owns, the primary one is the only one whose buttonOK is
            // visible. Single throws unless exactly one qualifies.
            return editor.OwnedForms.OfType<FormSplitScreen>().Single(s => Ui.Find<Button>(s, "buttonOK").Visible);
        }

        private static SplitPanelControl Cell(FormSplitScreen overlay, string name)
        {
            return Ui.Find<SplitPanelControl>(overlay, "splitPanelControl" + name);
        }

        /// <summary>
        /// Once the editor is up and its overlays have restored the profile, runs edit on the
        /// primary overlay and presses button there.
        /// </summary>
        private static void WhenEditorShown(System.Action<FormSplitScreen> edit, string button = "buttonOK")
        {
            Ui.WhenShown(() =>
            {
                FormSplitScreen overlay = Primary(Application.OpenForms.OfType<FormSplitControl>().Single());
                edit(overlay);
                // Pumps messages for 200 ms so the edits are processed before the button closes
                // the dialog.
                Ui.Pump(200);
                Ui.Find<Button>(overlay, button).PerformClick();
            });
        }

        /// <summary>
        /// Edits a copy of the profile as Form1 does and returns what Form1 would keep.
        /// </summary>
        private static ProfileItemType Edit(ProfileItemType item, System.Action<FormSplitScreen> edit, string button = "buttonOK")
        {
            // Editing a deep copy keeps the caller's item untouched, so tests can compare against
            // it afterwards.
            using (FormSplitControl editor = new FormSplitControl(item.DeepCopy()))
            {
                WhenEditorShown(edit, button);
                // ShowDialog blocks until the queued callback presses the button, and its result
                // must match that button.
                Assert.Equal(button == "buttonOK" ? DialogResult.OK : DialogResult.Cancel, editor.ShowDialog());
                // SwapProfileItemMonInfo runs before ProfileItem is read. The tests treat the
                // property read afterwards as the editor's result.
                editor.SwapProfileItemMonInfo();
                return editor.ProfileItem;
            }
        }

        private static void Split(SplitPanelControl cell, Orientation orientation)
        {
            // What a click on the cell's dashed cut line reports.
            cell.notifySplitFunc(cell.MatrixIndex, orientation);
        }

        [Fact]
        public void OkGivesBackTheRestoredLayoutScaledToTheProfile()
        {
            // Three columns, 640 + 800 + 480 = 1920, with rows of 600 + 600, 1200 and 300 + 500 +
            // 400, each column summing to 1200.
            ProfileItemType item = Profile(1920, 1200, new uint[] { 640, 800, 480 },
                new uint[] { 600, 600 }, new uint[] { 1200 }, new uint[] { 300, 500, 400 });

            ProfileItemType.MonitorType back = Edit(item, overlay => { }).Monitors[0];

            Assert.Equal(item.Monitors[0].Resolution, back.Resolution);
            Assert.Equal(3, back.HSize.Length);
            Assert.Equal(3, back.VSize.Length);
            for (int x = 0; x < 3; x++)
            {
                // Each restored size may be up to 6 off its original, to allow for rounding, but
                // the column and row totals checked below must be exact.
                Assert.InRange((int)back.HSize[x], (int)item.Monitors[0].HSize[x] - 6, (int)item.Monitors[0].HSize[x] + 6);
                Assert.Equal(item.Monitors[0].VSize[x].Length, back.VSize[x].Length);
                for (int y = 0; y < back.VSize[x].Length; y++)
                {
                    Assert.InRange((int)back.VSize[x][y], (int)item.Monitors[0].VSize[x][y] - 6, (int)item.Monitors[0].VSize[x][y] + 6);
                }
                // LINQ has no Sum overload for uint, so the values are summed as long and cast
                // back.
                Assert.Equal(1200u, (uint)back.VSize[x].Sum(v => (long)v));
            }
            Assert.Equal(1920u, (uint)back.HSize.Sum(v => (long)v));
        }

        [Fact]
        public void RowsOfASingleColumnAreRestoredInIt()
        {
            // A single full-width column with rows of 200, 300 and 300. All three rows must be
            // restored in that column.
            ProfileItemType item = Profile(1280, 800, new uint[] { 1280 }, new uint[] { 200, 300, 300 });

            ProfileItemType.MonitorType back = Edit(item, overlay => { }).Monitors[0];

            Assert.Equal(3, back.VSize[0].Length);
            // Only a tolerance of 2 is allowed here, and the middle row is left unchecked.
            Assert.InRange(back.VSize[0][0], 198u, 202u);
            Assert.InRange(back.VSize[0][2], 298u, 302u);
        }

        [Fact]
        public void EditInTheMainWindowKeepsOkAndDropsCancel()
        {
            using (TempProfile profile = new TempProfile())
            using (Form1 form = new Form1())
            {
                form.Show();
                // Each editor callback is queued before the buttonEdit click that opens its
                // dialog. The first run cuts the center vertically and presses OK; the second cuts
                // it horizontally and presses Cancel.
                WhenEditorShown(overlay => Split(Cell(overlay, "H2V2"), Orientation.Vertical));
                Ui.Click(form, "buttonEdit");
                WhenEditorShown(overlay => Split(Cell(overlay, "H2V2"), Orientation.Horizontal), "buttonCancel");
                Ui.Click(form, "buttonEdit");
                Ui.Click(form, "buttonOK");

                // The kept vertical cut gives monitor 1 of Profile01 a third column in the store.
                // The cancelled horizontal cut leaves column 2 without a second row.
                Assert.NotNull(profile.Read("Profile01", "Mon01HSize03"));
                Assert.Null(profile.Read("Profile01", "Mon01HSize02VSize02"));
            }
        }

        [Fact]
        public void FocusingACutLineRepaintsItsBandAlone()
        {
            ProfileItemType item = Profile(1280, 800, new uint[] { 1280 }, new uint[] { 800 });
            System.Collections.Generic.List<System.Drawing.Rectangle> repainted = new System.Collections.Generic.List<System.Drawing.Rectangle>();
            System.Drawing.Size size = System.Drawing.Size.Empty;

            Edit(item, overlay =>
            {
                SplitPanelControl center = Cell(overlay, "H2V2");
                size = center.ClientSize;
                // Records every invalidated rectangle of the center cell while its lines are
                // switched off and on.
                center.Invalidated += (s, e) => repainted.Add(e.InvalidRect);
                // Off and on again, since the pointer may already rest on a line.
                foreach (Orientation orientation in new[] { Orientation.Vertical, Orientation.Horizontal })
                {
                    center.SetFocusSplitter(orientation, false);
                    center.SetFocusSplitter(orientation, true);
                }
            });

            Assert.NotEmpty(repainted);
            // Every repaint must be a band at most 16 pixels across that straddles the cell's
            // middle. For example, in a cell 400 wide, a band from 195 to 205 passes, because it
            // is 10 wide and 195 < 200 < 205.
            Assert.All(repainted, r => Assert.True(
                (r.Width <= 16 && r.Left < size.Width / 2 && size.Width / 2 < r.Right) ||
                (r.Height <= 16 && r.Top < size.Height / 2 && size.Height / 2 < r.Bottom)));
        }

        [Fact]
        public void CancelLeavesTheProfileAsItWas()
        {
            ProfileItemType item = Profile(1280, 800, new uint[] { 640, 640 }, new uint[] { 800 }, new uint[] { 800 });

            // A vertical cut followed by Cancel must return the two 640 columns unchanged.
            ProfileItemType back = Edit(item, overlay => Split(Cell(overlay, "H2V2"), Orientation.Vertical), "buttonCancel");

            Assert.Equal(new uint[] { 640, 640 }, back.Monitors[0].HSize);
        }

        [Fact]
        public void CutLinesSplitUpToThreeColumnsAndThreeRows()
        {
            ProfileItemType item = Profile(1280, 800, new uint[] { 1280 }, new uint[] { 800 });
            bool cutOffered = true;

            ProfileItemType.MonitorType back = Edit(item, overlay =>
            {
                SplitPanelControl center = Cell(overlay, "H2V2");
                // Two vertical cuts turn one column into three, after which the center must no
                // longer offer a vertical line. The two horizontal cuts then give three rows in
                // the middle column only, hence 1, 3, 1.
                Split(center, Orientation.Vertical);
                Split(center, Orientation.Vertical);
                cutOffered = center.IsShowVSplitter;
                Split(center, Orientation.Horizontal);
                Split(center, Orientation.Horizontal);
            }).Monitors[0];

            Assert.False(cutOffered);
            Assert.Equal(3, back.HSize.Length);
            Assert.Equal(1280u, (uint)back.HSize.Sum(v => (long)v));
            Assert.Equal(new[] { 1, 3, 1 }, back.VSize.Select(v => v.Length));
            Assert.Equal(800u, (uint)back.VSize[1].Sum(v => (long)v));
        }

        [Fact]
        public void ClosingCellsLeavesTheLastOneWithoutItsCloseButton()
        {
            ProfileItemType item = Profile(1280, 800, new uint[] { 640, 640 }, new uint[] { 400, 400 }, new uint[] { 800 });
            bool lastCloseButton = true;

            ProfileItemType.MonitorType back = Edit(item, overlay =>
            {
                foreach (string name in new[] { "H1V1", "H1V2" })
                {
                    // Closing H1V1 and H1V2 with their button1 leaves H2V2 as the only cell. Its
                    // close button must then be hidden, and the layout must merge back to one 1280
                    // by 800 cell.
                    Ui.Find<Button>(Cell(overlay, name), "button1").PerformClick();
                }
                lastCloseButton = Cell(overlay, "H2V2").VisibleCloseButton;
            }).Monitors[0];

            Assert.False(lastCloseButton);
            Assert.Equal(new uint[] { 1280 }, back.HSize);
            Assert.Equal(new[] { new uint[] { 800 } }, back.VSize);
        }
    
        [Fact]
        [Trait("Display", "Two")]
        public void SecondDisplayIsSplitWhileTheCheckBoxIsTickedAndOkKeepsBothDisplays()
        {
            // Fails outright unless exactly two screens are attached; the Display trait lets runs
            // select or skip it.
            Assert.Equal(2, Screen.AllScreens.Length);
            ProfileItemType item = Profile(1280, 800, new uint[] { 640, 640 }, new uint[] { 800 }, new uint[] { 800 });
            bool[] secondVisible = null;
            bool coverShown = false;

            using (FormSplitControl editor = new FormSplitControl(item.DeepCopy()))
            {
                WhenEditorShown(overlay =>
                {
                    // The secondary overlay is whichever owned FormSplitScreen is not the primary
                    // one.
                    FormSplitScreen second = editor.OwnedForms.OfType<FormSplitScreen>().Single(s => s != overlay);
                    CheckBox box = Ui.Find<CheckBox>(overlay, "checkBox1");
                    coverShown = Application.OpenForms.OfType<Form2ndScreen>().Single().Visible;
                    // Records the overlay's visibility three times: before ticking, after ticking
                    // and cutting, and after unticking. The box is ticked again before OK so that
                    // the second display is kept.
                    bool hidden = second.Visible;
                    box.Checked = true;
                    Ui.Pump(300);
                    Split(Cell(second, "H2V2"), Orientation.Vertical);
                    Ui.Pump(300);
                    bool shown = second.Visible;
                    box.Checked = false;
                    Ui.Pump(300);
                    secondVisible = new[] { hidden, shown, second.Visible };
                    box.Checked = true;
                    Ui.Pump(300);
                });
                editor.ShowDialog();
                editor.SwapProfileItemMonInfo();

                Assert.True(coverShown);
                Assert.Equal(new[] { false, true, false }, secondVisible);
                // Once the dialog has closed, no Form2ndScreen may remain open.
                Assert.Empty(Application.OpenForms.OfType<Form2ndScreen>());
                Screen secondary = Screen.AllScreens.Single(s => !s.Primary);
                Assert.Equal(2, editor.ProfileItem.Monitors.Length);
                Assert.Equal(item.Monitors[0].HSize, editor.ProfileItem.Monitors[0].HSize);
                Assert.Equal(2, editor.ProfileItem.Monitors[1].HSize.Length);
                // The second monitor is cut into two columns whose widths sum to the secondary
                // screen's width, while the first monitor keeps its columns.
                Assert.Equal((uint)secondary.Bounds.Width, (uint)editor.ProfileItem.Monitors[1].HSize.Sum(v => (long)v));
            }
        }
    }
}
