/*
 * Checks small library parts one fact at a time: text ordering, time estimates, disc capacities,
 * drive and disc queries, error messages and several custom controls. Drive queries read the drive
 * description files that TestDrives writes on first use. Control tests show the control in a form
 * through FormTester.ShowUntil with a done callback that is at once true, so the check runs once
 * on the open form. Protected handlers and properties are reached by reflection with hand-built
 * event arguments.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Controls;
using CDBurnerXP.Forms;
using CDBurnerXP.Text;
using RocketDivision.StarBurnX;
using Xunit;
using MessageBox = CDBurnerXP.Forms.MessageBox;

namespace CsLib.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void StringLogicalComparerSortsNumbersByValue()
        {
            // Covers null, a name with no number, a leading zero with a suffix and differing case.
            var names = new[] { "Book 20", "book 3", "Book 10", null, "Book 2", "Book", "Book 02a" };
            Array.Sort(names, StringLogicalComparer.Default);
            // Null sorts first, case is ignored, and the equal values 2 and 02 put the shorter
            // "Book 2" before "Book 02a".
            Assert.Equal(new[] { null, "Book", "Book 2", "Book 02a", "book 3", "Book 10", "Book 20" }, names);
            Assert.Equal(0, StringLogicalComparer.Default.Compare(null, null));
            // Compare takes objects, so numbers compare by value as well.
            Assert.True(StringLogicalComparer.Default.Compare(10, 9) > 0);
        }

        [Fact]
        public void RemainingCalculatorStartsFromItsEstimateThenFollowsTheProgress()
        {
            Assert.NotNull(BaseForm.RM);
            // The first call at 1% reports the estimate built from these two sizes instead of from
            // the single elapsed second.
            RemainingCalculator.Init(600L * 1024 * 1024, 10L * 1024 * 1024);
            Assert.Equal("2 minutes", RemainingCalculator.GetRemainingTime(TimeSpan.FromSeconds(1), 1));

            // 10% after 60 s, the last percent in 6 s: 6000 ms a percent left for 90%.
            RemainingCalculator.GetRemainingTime(TimeSpan.FromSeconds(54), 9);
            Assert.Equal("9 minutes", RemainingCalculator.GetRemainingTime(TimeSpan.FromSeconds(60), 10));
            // Without a new percentage the estimate counts down.
            Assert.Equal("8 minutes", RemainingCalculator.GetRemainingTime(TimeSpan.FromSeconds(120), 10));
            // At 100% nothing remains, shown as "-".
            Assert.Equal("-", RemainingCalculator.GetRemainingTime(TimeSpan.FromSeconds(600), 100));
            // The calculator keeps state between calls, so after reaching 100% an early percentage
            // still gives "-"; the order of these asserts matters.
            Assert.Equal("-", RemainingCalculator.GetRemainingTime(TimeSpan.FromSeconds(1), 1));
        }

        [Fact]
        public void DiscTypesDescribeTheirCapacity()
        {
            // ToString returns the same text as Description.
            Assert.Equal("DVD-R Single Layer (4.7 GB)", DiscType.DVD.ToString());
            Assert.Equal("DVD+R Single Layer (4.7 GB)", DiscType.DVDPlus.Description);
            Assert.True(DiscType.DVDPlus.SizeInBytes < DiscType.DVD.SizeInBytes);
            Assert.Equal("CD 80min (700 MB)", DiscType.CD80.Description);
            // 737,280,000 bytes is 360,000 sectors of 2048 bytes, described as 700 MB.
            Assert.Equal(737280000, DiscType.CD80.SizeInBytes);
            Assert.Equal("DVD DL Dual Layer (8.5 GB)", DiscType.DVDDL.Description);
            // Each read of DiscType.BD returns a new instance, so disc types must be compared by
            // value, not by reference.
            Assert.NotSame(DiscType.BD, DiscType.BD);
        }

        [Fact]
        public void DiscInfoExtensionsMeasureSessionsTracksAndTime()
        {
            // Reading Folder runs the TestDrives initializer, which writes the drive files and
            // sets STARBURNX_DRIVES before the engine is asked for E:.
            Assert.NotNull(TestDrives.Folder);
            DiscInfo discInfo = BurningEngine.GetStarBurnDriveByLetter("E:").DiscInfo;
            discInfo.Refresh();
            // Session 1 holds 6,144 bytes, session 0 holds 4,500 audio blocks of 2,352 bytes
            // (10,584,000), and an index past the sessions gives 0.
            Assert.Equal(3 * 2048, discInfo.GetSessionSize(1));
            Assert.Equal(4500L * 2352, discInfo.GetSessionSize(0));
            Assert.Equal(0, discInfo.GetSessionSize(3));
            Assert.Equal(3 * 2048 + 4500L * 2352, discInfo.GetTotalUsedSize());
            // 4,500 blocks are 60 seconds at 75 blocks a second.
            Assert.Equal(TimeSpan.FromSeconds(60), discInfo.GetAudioDuration(4500));
            // E: holds a DVD, not a CD.
            Assert.False(discInfo.IsCDMediaType());
            // F: has no disc, so even session 0 measures 0.
            Assert.Equal(0, BurningEngine.GetStarBurnDriveByLetter("F:").DiscInfo.GetSessionSize(0));
        }

        [Fact]
        public void ItemAddErrorNamesTheEngineErrors()
        {
            Assert.NotNull(BaseForm.RM);
            // The engine code travels in the COMException HResult; ToString gives the path with
            // the exception type name, and Message gives readable text.
            var tooBig = new ItemAddError("C:\\big.iso", new COMException("engine", (int)STARBURN_RESULT_CODES.FS_E_FILE_TOO_BIG));
            Assert.Equal("C:\\big.iso (FileTooBigException)", tooBig.ToString());
            Assert.Equal("The file is too big for the file system.", tooBig.Message);

            // The third argument is the length shown in the message.
            var tooLong = new ItemAddError("C:\\long.txt", new COMException("engine", (int)STARBURN_RESULT_CODES.FS_E_NAME_TOO_LONG), 107);
            Assert.Equal("The name is longer than the file system allows (107 characters).", tooLong.Message);

            // A code without its own text falls back to the COMException message.
            Assert.Equal("engine", new ItemAddError("x", new COMException("engine", (int)STARBURN_RESULT_CODES.SB_E_NO_DISC)).Message);
            var message = new ItemAddError("y", "skipped");
            Assert.Equal("y (skipped)", message.ToString());
            // A null exception gives an empty message.
            Assert.Equal(string.Empty, new ItemAddError("z", (Exception)null).Message);
        }

        [Fact]
        public void LogListViewSkipsRepeatsAndCopiesTheLog()
        {
            var form = new Form();
            var log = new LogListView { Dock = DockStyle.Fill };
            form.Controls.Add(log);
            FormTester.ShowUntil(form, () => true, () =>
            {
                // Two identical entries in a row collapse into one; the same text after a
                // different entry is kept, and the CR/LF in the error becomes a space.
                log.AddItem(LogListView.LogType.Information, "Started");
                log.AddItem(LogListView.LogType.Information, "Started");
                log.AddItem(LogListView.LogType.Error, "Failed:\r\nno disc");
                log.AddItem(LogListView.LogType.Information, "Started");

                Assert.Equal(new[] { "Started", "Failed: no disc", "Started" }, log.Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text));
                // Error rows use image 2.
                Assert.Equal(2, log.Items[1].ImageIndex);
                // The first context menu item copies every row to the clipboard, one line per row
                // with tab-separated columns; RemoveEmptyEntries drops the trailing empty line.
                log.ContextMenu.MenuItems[0].PerformClick();
                string[] lines = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(3, lines.Length);
                Assert.EndsWith("\tFailed: no disc", lines[1]);
            });
        }

        [Fact]
        public void ImageComboBoxDrawsTheItemImageLeftOfTheTextButNotRightToLeft()
        {
            var images = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            var red = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            images.Images.Add(red);
            var box = new ImageComboBox { ImageList = images };
            box.Items.Add("with image");
            box.ItemImages[0] = 0;
            // OnDrawItem is protected, so it is invoked directly for item 0 on a 100×20 white
            // canvas.
            MethodInfo draw = typeof(ImageComboBox).GetMethod("OnDrawItem", BindingFlags.Instance | BindingFlags.NonPublic);

            Func<Color> drawn = () =>
            {
                using (var canvas = new Bitmap(100, 20))
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    g.Clear(Color.White);
                    draw.Invoke(box, new object[] { new DrawItemEventArgs(g, box.Font, new Rectangle(0, 0, 100, 20), 0, DrawItemState.None, Color.Black, Color.White) });
                    // (8, 8) is the centre of the leftmost 16×16 cell: red only when the image is
                    // drawn at the left edge.
                    return canvas.GetPixel(8, 8);
                }
            };
            Assert.Equal(Color.Red.ToArgb(), drawn().ToArgb());
            box.RightToLeft = RightToLeft.Yes;
            // Right to left, the image leaves the left edge, so the pixel is no longer red.
            Assert.NotEqual(Color.Red.ToArgb(), drawn().ToArgb());
        }

        [Fact]
        public void TreeViewExSelectsTheRightClickedNodeAndMirrors()
        {
            var form = new Form();
            var tree = new TreeViewEx { Dock = DockStyle.Fill };
            tree.Nodes.Add("first");
            tree.Nodes.Add("second");
            form.Controls.Add(tree);
            FormTester.ShowUntil(form, () => true, () =>
            {
                MethodInfo mouseDown = typeof(TreeViewEx).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                Rectangle second = tree.Nodes[1].Bounds;
                mouseDown.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, second.X + 2, second.Y + 2, 0) });
                Assert.Same(tree.Nodes[1], tree.SelectedNode);
                // A right click near the bottom edge, below both nodes, leaves the selection
                // unchanged.
                mouseDown.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, second.X + 2, tree.Height - 3, 0) });
                Assert.Same(tree.Nodes[1], tree.SelectedNode);
            });

            PropertyInfo createParams = typeof(TreeViewEx).GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic);
            var mirrored = new TreeViewEx { Mirror = true };
            // Only Mirror sets this extended style bit; CreateParams is read without creating a
            // handle.
            Assert.Equal(0x400000, ((CreateParams)createParams.GetValue(mirrored)).ExStyle & 0x400000);
            Assert.Equal(0, ((CreateParams)createParams.GetValue(new TreeViewEx())).ExStyle & 0x400000);
        }

        [Fact]
        public void MessageBoxShowsItsMessageInLeftToRightAndRightToLeftCultures()
        {
            // The test switches the thread's UI culture, so the original is restored in finally.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            var layouts = new System.Collections.Generic.List<string>();
            try
            {
                // Every modal window that opens has its text recorded and is answered with OK.
                FormTester.WhileAnswering(form =>
                {
                    // Mono's message box does not take the right-to-left options, so only the message
                    // can be seen here.
                    layouts.Add(FormTester.Text(form));
                    return "OK";
                }, () =>
                {
                    MessageBox.Show("left", "title", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ar-SA");
                    Assert.True(BaseForm.IsRightToLeftCulture);
                    // The second box goes through the overload that takes a null owner.
                    MessageBox.Show(null, "right", "title", MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            Assert.Equal(new[] { "left", "right" }, layouts);
        }
    }
}
