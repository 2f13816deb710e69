/*
 * Tests persisted settings. The constructor points XDG_CONFIG_HOME at a unique temp folder, so
 * ApplicationSettings reads and writes CsLib/UserSettings.ini there, and Dispose puts the previous
 * value back. ApplicationSettings is static, so its values carry from one test to the next. The
 * tests cover a save and load round trip, defaults for missing or bad keys, direct IniFile parsing
 * and writing, and values stored per form through Settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CDBurnerXP;
using CDBurnerXP.IO;
using Xunit;

namespace CsLib.Tests
{
    public class SettingsTests : IDisposable
    {
        private readonly string configHome = Path.Combine(Path.GetTempPath(), "cslib-config-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured at construction so that Dispose can restore it; if it was null, restoring
        /// removes the variable.
        /// </summary>
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public SettingsTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        }

        private string UserSettingsFile
        {
            get { return Path.Combine(configHome, "CsLib", "UserSettings.ini"); }
        }

        [Fact]
        public void SavedSettingsAreLoadedAgain()
        {
            ApplicationSettings.DataLabel = "Backup";
            ApplicationSettings.LastDataBurnSpeed = 5540;
            ApplicationSettings.PadDvdSize = false;
            ApplicationSettings.DataDropFormLocation = new Point(30, 40);
            ApplicationSettings.Save();

            // Every value is changed after saving, so the asserts can only pass if Load reads them
            // back from the file.
            ApplicationSettings.DataLabel = null;
            ApplicationSettings.LastDataBurnSpeed = 0;
            ApplicationSettings.PadDvdSize = true;
            ApplicationSettings.DataDropFormLocation = Point.Empty;
            ApplicationSettings.Load();

            Assert.True(File.Exists(UserSettingsFile));
            Assert.Equal("Backup", ApplicationSettings.DataLabel);
            Assert.Equal(5540, ApplicationSettings.LastDataBurnSpeed);
            Assert.False(ApplicationSettings.PadDvdSize);
            Assert.Equal(new Point(30, 40), ApplicationSettings.DataDropFormLocation);
        }

        [Fact]
        public void MissingKeysTakeTheirDefaultsButEmptyValuesStay()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(UserSettingsFile));
            // The file has a comment line, a lower-case section name, spaces around "=", a "yes"
            // boolean and a number that cannot be parsed.
            File.WriteAllText(UserSettingsFile, "; comment\n[data]\nDataLabel=\nDataIsoLevel = 2\nDataBurnVerify=yes\n[General]\nLoggingLevel=not a number\n");

            ApplicationSettings.Load();

            // A key present with an empty value gives "", not its default.
            Assert.Equal("", ApplicationSettings.DataLabel);
            Assert.Equal(2, ApplicationSettings.DataIsoLevel);
            Assert.True(ApplicationSettings.DataBurnVerify);
            // An unparsable number reads as 0; the keys that follow are absent and take their
            // defaults.
            Assert.Equal(0, ApplicationSettings.LoggingLevel);
            Assert.Equal(-1, ApplicationSettings.DataUdfVersion);
            Assert.Equal(2, ApplicationSettings.ToolbarDisplayStyle);
            Assert.True(ApplicationSettings.ModifyIfoBupFiles);
            Assert.Null(ApplicationSettings.CustomTempFolder);
            Assert.Equal(Size.Empty, ApplicationSettings.AudioPlayerSize);
        }

        [Fact]
        public void IniFileReadsBooleansAndPairsAndKeepsOtherSections()
        {
            string path = Path.Combine(configHome, "test.ini");
            Directory.CreateDirectory(configHome);
            File.WriteAllText(path, "[A]\nOn=On\nOff=0\nOdd=maybe\nPos=1,2\nBad=1;2\n[B]\nKeep=this\n");
            var file = new IniFile(path);

            // Section and key names match regardless of case.
            Assert.True(file.GetBoolValue("a", "on", false));
            Assert.False(file.GetBoolValue("A", "Off", true));
            // An unrecognised word returns the given default.
            Assert.True(file.GetBoolValue("A", "Odd", true));
            Assert.Equal(new Point(1, 2), file.GetPoint("A", "Pos"));
            // Only a comma-separated pair parses; "1;2" gives Point.Empty.
            Assert.Equal(Point.Empty, file.GetPoint("A", "Bad"));

            // SetBoolValue writes to disk at once: a fresh IniFile sees the change, and section B
            // survives the rewrite.
            file.SetBoolValue("A", "Off", true);
            var reread = new IniFile(path);
            Assert.True(reread.GetBoolValue("A", "Off", false));
            Assert.Equal("this", reread.GetValue("B", "Keep", null));
        }

        private class CopiesForm : Form
        {
        }

        [Fact]
        public void FormValuesSurviveThroughSettings()
        {
            using (var form = new CopiesForm())
            {
                // A fresh name has no stored value, so the default of 1 comes back first.
                string name = "Value" + Guid.NewGuid().ToString("N");
                Assert.Equal(1, Conversion.ToInt(Settings.GetValue(form, name, 1)));
                Settings.SetValue(form, name, 3);
                Assert.Equal(3, Conversion.ToInt(Settings.GetValue(form, name, 1)));
            }
        }
    }
}
