/*
 * Drives the video DVD dialog from start to finish against virtual drive G: in the test drive
 * folder, with a fresh source folder that holds VIDEO_TS.IFO and one VOB for each test. Each burn
 * test goes through the private Burn helper, which fills in the dialog's controls, presses a
 * button, answers every window that opens and runs the test's checks while the dialog is still
 * shown. Windows are answered by their text, and each text is kept in shown, so tests assert both
 * what the dialog logged and which messages the user saw, in order. The constructor and Dispose
 * both put a blank disc into G:, so no test starts with another test's disc.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDBurnerXP;
using CDBurnerXP.Burning;
using CDBurnerXP.Controls;
using CDBurnerXP.Forms;
using DiscUtils.Iso9660;
using RocketDivision.StarBurnX;
using Xunit;

namespace CsLib.Tests
{
    public class BurnVideoDvdDialogTests : IDisposable
    {
        /// <summary>
        /// A Guid in the name gives each test instance its own source folder, which Dispose
        /// deletes.
        /// </summary>
        private readonly string source = Path.Combine(Path.GetTempPath(), "cslib-video-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The description file of drive G:'s medium; deleting it removes the disc and rewriting it
        /// inserts a new one.
        /// </summary>
        private readonly string medium = Path.Combine(TestDrives.Folder, "G.medium");
        /// <summary>
        /// Text of every window shown during a test, in the order they appeared.
        /// </summary>
        private readonly List<string> shown = new List<string>();

        public BurnVideoDvdDialogTests()
        {
            Directory.CreateDirectory(Path.Combine(source, "VIDEO_TS"));
            // VIDEO_TS.IFO must exist for the folder to count as a DVD structure. Its 10,000 bytes
            // take 5 blocks of 2048, and the VOB's 600,000 bytes take 293, for 298 in all.
            File.WriteAllBytes(Path.Combine(source, "VIDEO_TS", "VIDEO_TS.IFO"), new byte[10000]);
            // The VOB's bytes count 0 to 255 over and over, so a copy that is shifted or cut short
            // fails the byte-for-byte comparison.
            File.WriteAllBytes(Path.Combine(source, "VIDEO_TS", "VTS_01_1.VOB"), Enumerable.Range(0, 600000).Select(i => (byte)i).ToArray());
            InsertBlankDisc();
        }

        public void Dispose()
        {
            InsertBlankDisc();
            Directory.Delete(source, true);
        }

        private void InsertBlankDisc()
        {
            // Same text as the default blank medium DriveFolder lays out. Deleting folder G also
            // removes any files a burn copied there, so the new disc shows no used blocks.
            File.WriteAllText(medium, "type=512\ncapacity=2297888\nstatus=blank\n");
            string folder = Path.Combine(TestDrives.Folder, "G");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        private string VideoFolder
        {
            get { return Path.Combine(source, "VIDEO_TS"); }
        }

        private static T Get<T>(BurnVideoDvdDialog dialog, string name)
        {
            return FormTester.Field<T>(dialog, name);
        }

        /// <summary>
        /// The dialog counts as idle when its private m_Status field is Status.Idle.
        /// </summary>
        private static bool Idle(BurnVideoDvdDialog dialog)
        {
            return Get<BurningBaseForm.Status>(dialog, "m_Status") == BurningBaseForm.Status.Idle;
        }

        private static List<string> Log(BurnVideoDvdDialog dialog)
        {
            // Keeps the third column of each status list line, which holds the message text.
            return Get<LogListView>(dialog, "lvwStatus").Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text).ToList();
        }

        /// <summary>
        /// Opens the dialog, picks drive G:, the folder and the options, presses the button and
        /// waits until the dialog is idle again, answering windows with answer.
        /// </summary>
        private void Burn(Action<BurnVideoDvdDialog> setUp, string button, Func<Form, string> answer, Action<BurnVideoDvdDialog> check)
        {
            Burn(setUp, button, answer, check, dialog => { });
        }

        private void Burn(Action<BurnVideoDvdDialog> setUp, string button, Func<Form, string> answer, Action<BurnVideoDvdDialog> check, Action<BurnVideoDvdDialog> whileBusy)
        {
            Assert.NotNull(TestDrives.Folder);
            var dialog = new BurnVideoDvdDialog();
            // ShowUntil polls the condition repeatedly. This flag makes the first poll fill in the
            // controls and press the button exactly once.
            bool started = false;
            FormTester.ShowUntil(dialog, () =>
            {
                if (!started)
                {
                    started = true;
                    Get<DeviceSelect>(dialog, "cbDevice").SelectedDeviceLetter = "G:";
                    Get<TextBox>(dialog, "txtVideoTS").Text = VideoFolder;
                    Get<TextBox>(dialog, "txtDiscName").Text = "MOVIE";
                    // Baseline for every burn: no eject, no verify, padding on, one copy. setUp
                    // runs afterwards, so a test can override any of these before the button is
                    // pressed.
                    Get<CheckBox>(dialog, "chkEject").Checked = false;
                    Get<CheckBox>(dialog, "chkVerify").Checked = false;
                    Get<CheckBox>(dialog, "chkPadSize").Checked = true;
                    Get<NumericUpDown>(dialog, "numCopies").Value = 1;
                    setUp(dialog);
                    Get<Button>(dialog, button).PerformClick();
                    // Returning false keeps polling, since the dialog has only just been told to
                    // start.
                    return false;
                }
                // whileBusy is called only while a burn is running, which lets the cancel test
                // press Cancel mid-burn.
                if (!Idle(dialog))
                    whileBusy(dialog);
                // The test is done only when the dialog is idle and the start button is enabled
                // again.
                return Idle(dialog) && Get<Button>(dialog, "cmdStartBurn").Enabled;
            }, () => check(dialog), form =>
            {
                // Records the window's text before answering it, so even windows that answer
                // silently are counted.
                shown.Add(FormTester.Text(form));
                return answer(form);
            });
        }

        [Fact]
        public void BurnsTheFolderOntoABlankDvdAndVerifiesIt()
        {
            // Only verify is switched on here. Every window gets OK, and no speed is picked, so
            // the burn runs at the default speed.
            Burn(dialog => Get<CheckBox>(dialog, "chkVerify").Checked = true, "cmdStartBurn", form => "OK", dialog =>
            {
                Assert.Contains("Verifying 2 files...", Log(dialog));
                Assert.Contains(Log(dialog), line => line.StartsWith("Burning process is successfully completed"));
            });

            // Exactly one window is expected: the success message. The verify pass opens none.
            Assert.Single(shown);
            Assert.Contains("Burning process is successfully completed at speed Maximum", shown[0]);
            Assert.Equal(File.ReadAllBytes(Path.Combine(VideoFolder, "VTS_01_1.VOB")), File.ReadAllBytes(Path.Combine(TestDrives.Folder, "G", "VIDEO_TS", "VTS_01_1.VOB")));
            DiscInfo discInfo = BurningEngine.GetStarBurnDriveByLetter("G:").DiscInfo;
            discInfo.Refresh();
            Assert.Equal(STARBURN_DISC_STATUS.STARBURN_DISC_STATUS_CLOSED, discInfo.Status);
            Assert.Equal("MOVIE", discInfo.DiscLabel);
            // Padding is on, so the data track is max(298, 1024³ / 2048 = 524,288) blocks. At 2048
            // bytes a block, that is exactly 1 GiB.
            Assert.Equal(1024L * 1024 * 1024, discInfo.GetTotalUsedSize());
        }

        [Fact]
        public void BurnsFurtherCopiesAfterAnotherBlankDiscIsInserted()
        {
            // With two copies, the first burn closes the disc. The second copy then finds a disc
            // it cannot write, and the dialog asks for another.
            Burn(dialog => Get<NumericUpDown>(dialog, "numCopies").Value = 2, "cmdStartBurn", form =>
            {
                if (FormTester.Text(form).Contains("cannot be written"))
                {
                    // By the time the dialog asks for another disc, it has opened the tray.
                    Assert.True(BurningEngine.GetStarBurnDriveByLetter("G:").TrayOpen);
                    // Writes a new blank G.medium and empties folder G, so Retry finds a writable
                    // disc.
                    InsertBlankDisc();
                    return "Retry";
                }
                return "OK";
            }, dialog => Assert.Equal(2, Log(dialog).Count(line => line.StartsWith("Burn process started at"))));

            // Only the disc prompt and one final success message appear. No success window is
            // shown between the copies.
            Assert.Equal(2, shown.Count);
            Assert.Contains("Please insert a suitable disc", shown[0]);
            Assert.Contains("successfully completed", shown[1]);
            Assert.True(File.Exists(Path.Combine(TestDrives.Folder, "G", "VIDEO_TS", "VIDEO_TS.IFO")));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CancelAsksAndStopsTheBurn(bool verify)
        {
            // Adds 3,000,000 bytes, for 3,610,000 in all, about 3,525 KB. At 1385 KB/s the
            // throttled copy takes roughly 2.5 s, which leaves time to cancel partway.
            File.WriteAllBytes(Path.Combine(VideoFolder, "VTS_01_2.VOB"), new byte[3000000]);
            bool cancelled = false;
            Burn(dialog =>
            {
                // 1385 KB/s is the 1x DVD speed that Drive.WriteSpeeds offers as its first entry.
                Get<SpeedSelect>(dialog, "cdbSpeed").SetLastWriteSpeed = 1385;
                Get<CheckBox>(dialog, "chkVerify").Checked = verify;
            }, "cmdStartBurn", form => FormTester.Text(form).StartsWith("Are you sure") ? "Yes" : "OK", dialog =>
            {
                Assert.Contains("Burning was cancelled by the user, aborting please wait", Log(dialog));
                // The {0:0,0} format inserts the current culture's group separator, matching how
                // the dialog prints 1385.
                Assert.Contains(string.Format("Burn process started at 1x ({0:0,0} KB/s)", 1385), Log(dialog));
            }, dialog =>
            {
                // Presses Cancel only once, and only after the progress bar has moved, so copying
                // has already begun.
                if (!cancelled && Get<ProgressBar>(dialog, "prgProgress").Value > 0)
                {
                    cancelled = true;
                    Get<Button>(dialog, "cmdCancel").PerformClick();
                }
            });

            // Only the confirmation appears, with or without verify. A cancelled pass returns
            // normally instead of raising an error window.
            Assert.Single(shown);
            Assert.Equal("Are you sure that you want to cancel the current burning process?", shown[0]);
            // The burn stopped before the medium description was rewritten, so the disc is still
            // blank.
            Assert.Contains("status=blank", File.ReadAllText(medium));
            // The large VOB is either missing from the medium or shorter than its source.
            Assert.False(File.Exists(Path.Combine(TestDrives.Folder, "G", "VIDEO_TS", "VTS_01_2.VOB")) && new FileInfo(Path.Combine(TestDrives.Folder, "G", "VIDEO_TS", "VTS_01_2.VOB")).Length == 3000000);
        }

        [Fact]
        public void ReportsAMissingFolderAndAnInvalidDvdStructureAndTheMissingDisc()
        {
            // A folder that does not exist is reported by the dialog itself ("cannot be found").
            Burn(dialog => Get<TextBox>(dialog, "txtVideoTS").Text = Path.Combine(source, "missing"), "cmdStartBurn", form => "OK", dialog => { });
            File.Delete(Path.Combine(VideoFolder, "VIDEO_TS.IFO"));
            // With VIDEO_TS.IFO gone, SourceFiles raises SB_E_INVALID_DVD_STRUCTURE, whose message
            // the window shows.
            Burn(dialog => { }, "cmdStartBurn", form => "OK", dialog => Assert.Contains("Error occured: DVD structure not valid", Log(dialog)));
            // VIDEO_TS.IFO is still missing here. The stub's Burn checks the structure before the
            // disc, so the expected no-disc message has to come before the engine's Burn is
            // reached.
            File.Delete(medium);
            // Cancel dismisses the prompt about the missing disc, so the test ends there.
            Burn(dialog => { }, "cmdStartBurn", form => "Cancel", dialog => { });

            Assert.Equal(3, shown.Count);
            Assert.Contains("cannot be found", shown[0]);
            Assert.StartsWith("The DVD structure is not valid.", shown[1]);
            Assert.StartsWith("There is no disc in drive G:.", shown[2]);
        }

        [Fact]
        public void KnownEngineErrorsGetTheirOwnMessageAndOthersTheErrorBox()
        {
            var dialog = new BurnVideoDvdDialog();
            // The private instance overload of HandleError that takes an object, looked up by its
            // parameter type.
            MethodInfo handleError = typeof(BurningBaseForm).GetMethod("HandleError", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object) }, null);
            FormTester.ShowUntil(dialog, () => true, () =>
            {
                foreach (STARBURN_RESULT_CODES code in new[] { STARBURN_RESULT_CODES.SB_E_FAIL_VERIFY, STARBURN_RESULT_CODES.SB_E_FREESPACE_POLICY, STARBURN_RESULT_CODES.SB_E_INVALID_DVD_STRUCTURE, STARBURN_RESULT_CODES.SB_E_READ_SOURCE })
                {
                    FormTester.WhileAnswering(form =>
                    {
                        shown.Add(FormTester.Text(form));
                        // Answers Close to a TaskDialog and OK to any other window.
                        return form is CDBurnerXP.Windows.Forms.TaskDialog ? "Close" : "OK";
                    }, () => handleError.Invoke(dialog, new object[] { new COMException("engine says no", (int)code) }));
                }
                FormTester.WhileAnswering(form =>
                {
                    shown.Add(FormTester.Text(form));
                    return "Close";
                }, () => handleError.Invoke(dialog, new object[] { new IOException("the source cannot be read") }));
                // Three codes log a fixed phrase. SB_E_READ_SOURCE and the IOException log their
                // own messages after the "Error occured: " prefix.
                Assert.Equal(new[] { "Verification failed", "Insufficient free space on disc", "DVD structure not valid", "engine says no", "the source cannot be read" },
                    Log(dialog).Select(line => line.Substring("Error occured: ".Length)));
                // After an error, the dialog must allow a new burn.
                Assert.True(Get<Button>(dialog, "cmdStartBurn").Enabled);
            });

            Assert.Equal(5, shown.Count);
            Assert.Contains("verification of the burned data failed", shown[0]);
            Assert.Contains("not enough free space on the disc", shown[1]);
            Assert.Contains("The DVD structure is not valid", shown[2]);
            Assert.Contains("engine says no", shown[3]);
            // The SB_E_READ_SOURCE window shows the engine's message but does not offer an error
            // report.
            Assert.DoesNotContain("Send an error report", shown[3]);
            Assert.Contains("the source cannot be read", shown[4]);
        }

        [Fact]
        public void SavesTheFolderAsAnIsoImage()
        {
            // The image lies inside the source folder, so Dispose deletes it.
            string image = Path.Combine(source, "movie.iso");
            Burn(dialog => { }, "bSaveAsIso", form =>
            {
                // Only the save dialog is expected to contain an editable combo box (DropDown
                // style). There the test types the path and saves; every other window gets OK.
                ComboBox fileName = AllControls(form).OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle == ComboBoxStyle.DropDown);
                if (fileName != null)
                {
                    fileName.Text = image;
                    return "Save";
                }
                return "OK";
            }, dialog => Assert.Contains("The image has been saved to " + image + ".", Log(dialog)));

            using (var stream = File.OpenRead(image))
            {
                var reader = new CDReader(stream, true);
                // DiscUtils lists ISO 9660 names with the ";1" version suffix. Sorting makes the
                // check independent of the image's directory order.
                Assert.Equal(new[] { "\\VIDEO_TS\\VIDEO_TS.IFO;1", "\\VIDEO_TS\\VTS_01_1.VOB;1" }, reader.GetFiles("\\", "*.*", SearchOption.AllDirectories).OrderBy(f => f));
                // The label comes from txtDiscName, set to MOVIE by the Burn helper.
                Assert.Equal("MOVIE", reader.VolumeLabel);
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth-first, each control before its children, so controls nested in panels are
            // found too.
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }

        [Fact]
        public void OptionsAndCopiesAreRestoredWhenTheDialogOpensAgain()
        {
            Assert.NotNull(TestDrives.Folder);
            var first = new BurnVideoDvdDialog();
            FormTester.ShowUntil(first, () => true, () =>
            {
                Get<CheckBox>(first, "chkPadSize").Checked = false;
                Get<CheckBox>(first, "chkVerify").Checked = true;
                Get<NumericUpDown>(first, "numCopies").Value = 3;
                Get<DeviceSelect>(first, "cbDevice").SelectedDeviceLetter = "G:";
            });
            // Saves the first dialog's choices, then changes PadDvdSize in memory. After Load, the
            // second dialog must show the saved false, not the changed true.
            ApplicationSettings.Save();
            ApplicationSettings.PadDvdSize = true;
            ApplicationSettings.Load();

            var second = new BurnVideoDvdDialog();
            FormTester.ShowUntil(second, () => true, () =>
            {
                Assert.False(Get<CheckBox>(second, "chkPadSize").Checked);
                Assert.True(Get<CheckBox>(second, "chkVerify").Checked);
                Assert.Equal(3, second.NumberOfCopies);
                Assert.Equal("G:", Get<DeviceSelect>(second, "cbDevice").SelectedDeviceLetter);
            });
            // Puts back the verify setting and the copy count chosen above, so later tests don't
            // start with them.
            ApplicationSettings.DataBurnVerify = false;
            second.NumberOfCopies = 1;
        }
    }
}
