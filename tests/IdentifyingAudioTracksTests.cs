/*
 * Tests the dialog that identifies audio tracks against a local HTTP server answering
 * EchoNest-style requests from a folder of tagged copies. The constructor builds a unique temp
 * folder with three generated tones and a text file named like audio. It tags copies of two tones
 * into a catalogue subfolder, starts the server on a free loopback port with a background thread
 * answering requests, and points CSLIB_ECHONEST_URL at it. Each test shows the dialog with
 * FormTester.ShowUntil until Cancel reads "Close", then checks the progress rows and the tracks.
 * Dispose closes the listener, which stops the answering thread, and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Controls;
using CDBurnerXP.Forms;
using CDBurnerXP.IO;
using NAudio.Wave;
using Xunit;

namespace CsLib.Tests
{
    public class IdentifyingAudioTracksTests : IDisposable
    {
        /// <summary>
        /// 18 characters of text plus 80 x's make 98, longer than the 80 characters the first test
        /// expects the CD-Text title to be cut to.
        /// </summary>
        private static readonly string longTitle = "A Very Long Title " + new string('x', 80);
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and server.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cslib-audio-" + Guid.NewGuid().ToString("N"));
        private readonly HttpListener service;

        public IdentifyingAudioTracksTests()
        {
            // The server only knows the files in the catalogue folder, so three.wav, never copied
            // there, cannot be found.
            Directory.CreateDirectory(Path.Combine(folder, "catalogue"));
            WriteTone("one.wav", 440);
            WriteTone("two.wav", 660);
            WriteTone("three.wav", 990);
            // A .wav name with text content, so that the fingerprint step fails for this row.
            File.WriteAllText(Path.Combine(folder, "notes.wav"), "not audio");
            File.Copy(Path.Combine(folder, "one.wav"), Path.Combine(folder, "catalogue", "one.wav"));
            File.Copy(Path.Combine(folder, "two.wav"), Path.Combine(folder, "catalogue", "two.wav"));
            // Only the catalogue copies carry tags; the originals stay untagged, so the tags
            // checked later on them must have been written by the dialog.
            Tag(Path.Combine(folder, "catalogue", "one.wav"), longTitle, "The Testers");
            Tag(Path.Combine(folder, "catalogue", "two.wav"), "Second Wave", "Mono Band");

            int port = FreePort();
            service = EchoNestServer.Program.Start(port, Directory.GetFiles(Path.Combine(folder, "catalogue")));
            // Loops until the listener is closed; GetContext then throws one of the filtered
            // exception types, which ends the thread quietly.
            new Thread(() =>
            {
                try
                {
                    while (true)
                        EchoNestServer.Program.Answer(service.GetContext());
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                }
            }) { IsBackground = true }.Start();
            // The base address ends in /api/v4/; ServiceErrorsFailTheirRows later replaces it with
            // a port nobody listens on.
            Environment.SetEnvironmentVariable("CSLIB_ECHONEST_URL", "http://127.0.0.1:" + port + "/api/v4/");
        }

        public void Dispose()
        {
            // Closing the listener before deleting the folder ends the answering loop.
            service.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Binding to port 0 lets the system choose an unused port, which is read and then released
        /// for the server.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Writes 44,100 stereo frames at 22,050 Hz, two seconds, the same sample to both channels.
        /// The amplitude ramps from 0 to just under 0.5 every 11,025 frames; at i = 5512 the factor
        /// is about 0.25.
        /// </summary>
        private void WriteTone(string name, int frequency)
        {
            using (var writer = new WaveFileWriter(Path.Combine(folder, name), new WaveFormat(22050, 16, 2)))
            {
                for (int i = 0; i < 22050 * 2; i++)
                {
                    float sample = (float)(0.5 * Math.Sin(2 * Math.PI * frequency * i / 22050) * (i % 11025) / 11025);
                    writer.WriteSample(sample);
                    writer.WriteSample(sample);
                }
            }
        }

        private static void Tag(string file, string title, string artist)
        {
            using (TagLib.File tags = TagLib.File.Create(file))
            {
                tags.Tag.Title = title;
                tags.Tag.Performers = new[] { artist };
                tags.Save();
            }
        }

        /// <summary>
        /// Builds one AudioTrack per name, in order; repeated names give separate objects.
        /// </summary>
        private List<AudioTrack> Tracks(params string[] names)
        {
            return names.Select(name => new AudioTrack(Path.Combine(folder, name))).ToList();
        }

        /// <summary>
        /// Reads the private olvProgress list by reflection and joins the first column with
        /// sub-item 2, giving rows like "one.wav | status".
        /// </summary>
        private static List<string> Rows(IdentifyingAudioTracks dialog)
        {
            var list = FormTester.Field<ObjectListView>(dialog, "olvProgress");
            return Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i]).Select(item => item.Text + " | " + item.SubItems[2].Text).ToList();
        }

        private static bool Finished(IdentifyingAudioTracks dialog)
        {
            return FormTester.Field<Button>(dialog, "bCancel").Text == "Close";
        }

        [Fact]
        public void IdentifiesTheTracksThenSavesTheirTagsAndRenamesThem()
        {
            // The four tracks cover a known long title, a known short one, an unknown tone and a
            // file that is not audio.
            List<AudioTrack> tracks = Tracks("one.wav", "two.wav", "three.wav", "notes.wav");
            var dialog = new IdentifyingAudioTracks(tracks);
            FormTester.ShowUntil(dialog, () => Finished(dialog), () =>
            {
                List<string> rows = Rows(dialog);
                // The row shows the full 98-character title; only the CD-Text value is shortened.
                Assert.Equal("one.wav | Received title = \"" + longTitle + "\", artist = \"The Testers\".", rows[0]);
                Assert.Equal("two.wav | Received title = \"Second Wave\", artist = \"Mono Band\".", rows[1]);
                Assert.Equal("three.wav | Could not find track in EchoNest database.", rows[2]);
                Assert.StartsWith("notes.wav | Audio fingerprint cannot be generated (", rows[3]);
                Assert.True(FormTester.Field<Button>(dialog, "bOK").Visible);

                // Renaming is switched on before OK, so accepting also renames files to "artist -
                // title".
                FormTester.Field<CheckBox>(dialog, "chkRenameFiles").Checked = true;
                FormTester.Field<Button>(dialog, "bOK").PerformClick();
            });

            Assert.Equal(AudioTrack.StripToCDTextSize(longTitle), tracks[0].CDTextTitle);
            // The CD-Text title is cut from 98 to 80 characters.
            Assert.Equal(80, tracks[0].CDTextTitle.Length);
            Assert.Equal("Mono Band", tracks[1].CDTextArtist);
            Assert.Null(tracks[2].CDTextTitle);
            // The renamed file stays in the same folder and two.wav no longer exists.
            string renamed = Path.Combine(folder, "Mono Band - Second Wave.wav");
            Assert.Equal(renamed, tracks[1].FileName);
            Assert.False(File.Exists(Path.Combine(folder, "two.wav")));
            using (TagLib.File tags = TagLib.File.Create(renamed))
            {
                Assert.Equal("Second Wave", tags.Tag.Title);
                Assert.Equal("Mono Band", tags.Tag.FirstPerformer);
            }
            // The file's own tag keeps the full 98-character title.
            Assert.Equal(longTitle, TagLib.File.Create(tracks[0].FileName).Tag.Title);
            // The unidentified track is neither tagged nor renamed.
            Assert.True(File.Exists(Path.Combine(folder, "three.wav")));
        }

        [Fact]
        public void ServiceErrorsFailTheirRows()
        {
            // An empty code makes the service answer with the MissingParameter status.
            Assert.Equal(EchoNestApi.EchoNestResult.ResultCode.MissingParameter, new EchoNestApi().GetTrackInfoFromCodegen("").status.code);

            // A fresh free port has no listener, so the request fails and the row reports the
            // connection error.
            Environment.SetEnvironmentVariable("CSLIB_ECHONEST_URL", "http://127.0.0.1:" + FreePort() + "/api/v4/");
            var dialog = new IdentifyingAudioTracks(Tracks("one.wav"));
            FormTester.ShowUntil(dialog, () => Finished(dialog), () =>
            {
                Assert.StartsWith("one.wav | Cannot get data from EchoNest database (", Rows(dialog)[0]);
                Assert.False(FormTester.Field<Button>(dialog, "bOK").Visible);
            });
        }

        [Fact]
        public void ClosingWhileWorkingStopsTheWork()
        {
            // 80 tracks keep the work running long enough for the close to arrive mid-way.
            var dialog = new IdentifyingAudioTracks(Enumerable.Range(0, 40).SelectMany(i => Tracks("one.wav", "three.wav")).ToList());
            bool closed = false;
            // On the first step the dialog is closed and Cancel must already be disabled; later
            // steps wait until Cancel reads "Close".
            FormTester.ShowUntil(dialog, () =>
            {
                if (!closed)
                {
                    closed = true;
                    dialog.Close();
                    Assert.False(FormTester.Field<Button>(dialog, "bCancel").Enabled);
                }
                return Finished(dialog);
            }, () =>
            {
                // A row ending in " | " has no status, meaning its track was never processed after
                // the stop.
                Assert.Contains(Rows(dialog), row => row.EndsWith(" | "));
                Assert.False(FormTester.Field<Button>(dialog, "bOK").Visible);
            });
        }
    }
}
