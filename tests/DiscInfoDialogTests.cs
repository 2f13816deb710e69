/*
 * Drives a DiscInfoDialog on the test drives through FormTester.ShowUntil, which is given a
 * readiness condition and then a callback of assertions. The helpers read the dialog's private
 * controls by name and flatten its info tree into indented text lines, so whole trees can be
 * compared as lists. The tests for medium changes rewrite the G.medium file under
 * TestDrives.Folder and restore its saved text in finally, because later tests expect the blank
 * medium. NotifierHasSeen reads MediaNotifier's private static state by reflection, so the tests
 * can wait until a rewrite will be reported as a change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Forms;
using RocketDivision.StarBurnX;
using Xunit;

namespace CsLib.Tests
{
    public class DiscInfoDialogTests
    {
        /// <summary>
        /// Asserts that the test drive folder exists before any dialog is built, so a missing setup
        /// fails here rather than as an empty tree.
        /// </summary>
        private static DiscInfoDialog Open(string driveLetter)
        {
            Assert.NotNull(TestDrives.Folder);
            return new DiscInfoDialog { DriveLetter = driveLetter };
        }

        /// <summary>
        /// Serves as the readiness condition. The refresh button must be enabled again and the tree
        /// must hold at least one node before the contents are checked.
        /// </summary>
        private static bool Refreshed(DiscInfoDialog dialog)
        {
            return FormTester.Field<Button>(dialog, "bRefreshDisc").Enabled && FormTester.Field<TreeView>(dialog, "tvInfo").Nodes.Count > 0;
        }

        /// <summary>
        /// Whether the media notifier has taken its first look at the drive; it notices only
        /// changes after that.
        /// </summary>
        private static bool NotifierHasSeen(string driveLetter)
        {
            // Takes the notifier's own lock object before enumerating its dictionary, so the keys
            // are never read while the notifier's thread is changing them.
            object sync = typeof(MediaNotifier).GetField("m_Lock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var states = (Dictionary<Drive, string>)typeof(MediaNotifier).GetField("m_States", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (sync)
                return states.Keys.Any(drive => drive.DriveLetter == driveLetter);
        }

        /// <summary>
        /// Walks the tree depth first and indents each level by two spaces. The image key is
        /// appended in brackets only when it is not empty, so a session node with one track child
        /// gives "Session: 01 [Session]" and then "  Track: 01 [Track]".
        /// </summary>
        private static List<string> Lines(TreeNodeCollection nodes)
        {
            var lines = new List<string>();
            foreach (TreeNode node in nodes)
            {
                lines.Add(node.Text + (node.ImageKey == "" ? "" : " [" + node.ImageKey + "]"));
                lines.AddRange(Lines(node.Nodes).Select(line => "  " + line));
            }
            return lines;
        }

        [Fact]
        public void ShowsTheTreeOfTheDiscAndCopiesTheSelectedLine()
        {
            var dialog = Open("E:");
            FormTester.ShowUntil(dialog, () => Refreshed(dialog), () =>
            {
                TreeView tree = FormTester.Field<TreeView>(dialog, "tvInfo");
                List<string> lines = Lines(tree.Nodes);
                Assert.Equal("E: PIONEER DVD-RW DVR-112 1.21", FormTester.Field<Label>(dialog, "lblDevice").Text);
                Assert.Equal(new[] { "Title: HOLIDAY", "Total Space: 4.38 GB", "Used Space: 8.79 MB", "Free Space: 4.37 GB", "Type: DVD-R", "File system: UDF", "Bootable: No [No]", "Disc Is Open: No [No]", "Protection: CSS (Content Scramble System)" },
                    lines.Take(9));
                Assert.Equal(new[] { "DVD regions", "  Region 1 [Yes]", "  Region 2 [No]", "  Region 3 [Yes]", "  Region 4 [No]" }, lines.Skip(9).Take(5));
                Assert.Equal(new[] { "Session: 01 [Session]", "  Track: 01 [Track]", "    Track Type: Data", "    LBA: 0 / 2", "    Size: 6 KB", "    Mode: Mode 1",
                                     "Session: 02 [Session]", "  Track: 01 [Track]", "    Track Type: Audio", "    LBA: 3 / 4502", "    Size: 10.09 MB", "    Mode: Unknown" },
                    lines.Skip(18));

                // Index 4 is the fifth top-level node: Title, Total, Used and Free Space come
                // before it, so the copied text is the Type line.
                tree.SelectedNode = tree.Nodes[4];
                FormTester.Field<MenuItem>(dialog, "mnuCopy").PerformClick();
                Assert.Equal("Type: DVD-R", Clipboard.GetText());
            });
        }

        [Fact]
        public void ShowsNoDiscForAnEmptyDriveAndUnknownForAnotherLetter()
        {
            var empty = Open("F:");
            FormTester.ShowUntil(empty, () => Refreshed(empty), () =>
                Assert.Equal(new[] { "No Disc" }, Lines(FormTester.Field<TreeView>(empty, "tvInfo").Nodes)));

            var unknown = Open("Q:");
            // For a letter with no drive the dialog never becomes refreshed, so the condition is
            // true at once and only the unknown label and the disabled button are checked.
            FormTester.ShowUntil(unknown, () => true, () =>
            {
                Assert.Equal("(Unknown)", FormTester.Field<Label>(unknown, "lblDevice").Text);
                Assert.False(FormTester.Field<Button>(unknown, "bRefreshDisc").Enabled);
            });
        }

        [Fact]
        public void RefreshesByItselfWhenTheMediumChanges()
        {
            string medium = Path.Combine(TestDrives.Folder, "G.medium");
            // Keeps the blank medium text so that finally can put it back even when an assertion
            // fails.
            string blank = File.ReadAllText(medium);
            var dialog = Open("G:");
            bool changed = false;
            try
            {
                FormTester.ShowUntil(dialog, () =>
                {
                    // Rewrites the medium only once. It also waits until both the dialog and the
                    // notifier have seen G:, because a rewrite made before the notifier's first
                    // look would be taken as the starting state and never reported.
                    if (!changed && Refreshed(dialog) && NotifierHasSeen("G:"))
                    {
                        changed = true;
                        File.WriteAllText(medium, "type=4\ncapacity=359846\nlabel=NEWDISC\nstatus=open\nfilesystem=joliet\n");
                    }
                    // The condition stays false until the dialog has refreshed on its own and
                    // shows the new label in its first node.
                    return changed && FormTester.Field<TreeView>(dialog, "tvInfo").Nodes[0].Text == "Title: NEWDISC";
                }, () =>
                {
                    List<string> lines = Lines(FormTester.Field<TreeView>(dialog, "tvInfo").Nodes);
                    Assert.Contains("Type: CD-R", lines);
                    Assert.Contains("File system: ISO9660 / Joliet", lines);
                    Assert.Contains("Disc Is Open: Yes [Yes]", lines);
                    Assert.Contains("DVD region: No information", lines);
                });
            }
            finally
            {
                File.WriteAllText(medium, blank);
            }
        }

        [Fact]
        public void KeepsItsDriveWhenAnotherDrivesMediumChanges()
        {
            string medium = Path.Combine(TestDrives.Folder, "G.medium");
            string blank = File.ReadAllText(medium);
            // The dialog watches E:, while the change is made to G:.
            var dialog = Open("E:");
            List<string> before = null;
            bool told = false;
            // Subscribed after the dialog, so it is told after the dialog's own handler has run.
            MediaInfoLoadedHandler handler = discInfo => told |= discInfo.DiscLabel == "OTHERDRIVE";
            MediaNotifier.AnyMediaInfoLoaded += handler;
            try
            {
                // Stops waiting as soon as told is set. Because of the subscription order, the
                // dialog has already handled the G: event by then, so any wrong reaction would
                // already be visible in the tree.
                FormTester.ShowUntil(dialog, () =>
                {
                    if (before == null && Refreshed(dialog) && NotifierHasSeen("G:"))
                    {
                        // Snapshot of the E: tree, taken just before G: changes, to compare
                        // against afterwards.
                        before = Lines(FormTester.Field<TreeView>(dialog, "tvInfo").Nodes);
                        File.WriteAllText(medium, "type=4\ncapacity=359846\nlabel=OTHERDRIVE\nstatus=open\n");
                    }
                    return told;
                }, () =>
                {
                    Assert.True(told);
                    Assert.Equal(before, Lines(FormTester.Field<TreeView>(dialog, "tvInfo").Nodes));
                });
            }
            finally
            {
                // The event is static, so the handler would stay subscribed and keep firing during
                // later tests if it were not removed here.
                MediaNotifier.AnyMediaInfoLoaded -= handler;
                File.WriteAllText(medium, blank);
            }
        }
    }
}
