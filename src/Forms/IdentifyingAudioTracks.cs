/*
 * Identifies a set of audio tracks in the background and lets the user write the results back to
 * the files. OnLoad wraps each track in a row object, shows the rows in the list and starts the
 * worker. The worker fingerprints each file, queries the online database with that fingerprint,
 * and stores the first matching song for each track in a shared dictionary, updating each row's
 * icon, text and progress as it goes. When the worker ends, the Save button appears only if
 * something matched; clicking it raises BeforeProcessingTrack, writes CD-Text and file tags, and
 * optionally renames each file. Closing while the worker is busy only requests cancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using CDBurnerXP.Controls;
using CDBurnerXP.Burning;
using CDBurnerXP.IO;
using TagLib;

namespace CDBurnerXP.Forms
{
    public partial class IdentifyingAudioTracks : BaseForm
    {
        #region enums
        /// <summary>
        /// The values double as image indices into ilStatus, because cFile.ImageGetter converts the
        /// status straight to an int: -1 shows no icon, 0 current.png, 1 statusOK.png and 2
        /// statusError.png. Reordering the values or the images breaks the icons.
        /// </summary>
        protected enum Status : int
        {
            None = -1,
            Working = 0,
            Success = 1,
            Failure = 2,
        }
        #endregion

        #region class ProgressAddingTrack
        /// <summary>
        /// There is one row per input track. It holds the display state that the column getters
        /// read, and the worker changes it while processing.
        /// </summary>
        protected class ProgressAddingTrack
        {
            private AudioTrack audioTrack;

            public AudioTrack AudioTrack
            {
                get
                {
                    return audioTrack;
                }
            }

            public Status Status { get; set; }

            public string StatusText { get; set; }

            public string FileName
            {
                get
                {
                    return audioTrack.FileName;
                }
            }

            /// <summary>
            /// This is a percentage that the progress column draws on a bar scaled from 0 to 100.
            /// </summary>
            public int Progress { get; set; }

            /// <summary>
            /// StatusText starts empty so the info column never shows null. Status starts as None,
            /// so a row shows no icon until it is worked on.
            /// </summary>
            public ProgressAddingTrack(AudioTrack audioTrack)
            {
                this.audioTrack = audioTrack;
                StatusText = String.Empty;
                Status = Status.None;
            }
        }
        #endregion

        #region IncludingAudioTracks event and invocator
        /// <summary>
        /// Event that is raised before a track is processed
        /// </summary>
        public event EventHandler<GenericEventArgs<AudioTrack>> BeforeProcessingTrack;
        #endregion

        protected override bool AutoTranslate
        {
            get
            {
                return true;
            }
        }

        //The list of the work to process
        protected List<ProgressAddingTrack> m_WorkItems = new List<ProgressAddingTrack>();

        //Used to communicate with EchoNest API
        private EchoNestApi echonestApi = new EchoNestApi();

        /// <summary>
        /// This is enumerated once in OnLoad, so it must be set before the form loads. The
        /// parameterless constructor leaves it null, and the foreach would then throw.
        /// </summary>
        protected IEnumerable<AudioTrack> m_Tracks;

        /// <summary>
        /// The worker sets this to the row being processed, and OnProgressChanged uses it to know
        /// which row gets the reported percentage. It stays null until the first item starts.
        /// </summary>
        protected ProgressAddingTrack m_CurrentTrack;

        //Used to relate tracks and retrieved data.
        private Dictionary<AudioTrack, EchoNestApi.EchoNestResult.EchoNestSongData> results = new Dictionary<AudioTrack, EchoNestApi.EchoNestResult.EchoNestSongData>();

        //Required to make the designer working.
        protected IdentifyingAudioTracks()
        {
            InitializeComponent();

            AcceptButton = bOK;
            CancelButton = bCancel;

            // The list calls these getters whenever a row is drawn, so a change to a row's fields
            // shows only after RefreshObject is called for that row.
            cFile.AspectGetter = delegate(object x)
            {
                return Path.GetFileName(((ProgressAddingTrack)x).FileName);
            };

            cFile.ImageGetter = delegate(object x)
            {
                return Convert.ToInt32(((ProgressAddingTrack)x).Status);
            };

            cInfo.AspectGetter = delegate(object x)
            {
                return ((ProgressAddingTrack)x).StatusText;
            };

            cProgress.AspectGetter = delegate(object x)
            {
                return ((ProgressAddingTrack)x).Progress;
            };

            // The bar's range matches the 0 to 100 percentages stored in Progress.
            cProgress.Renderer = new BarRenderer(0, 100);
        }

        public IdentifyingAudioTracks(IEnumerable<AudioTrack> tracks)
            : this()
        {
            m_Tracks = tracks;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Inside the designer, setup stops here, so no tracks are enumerated and the worker
            // never starts.
            if (DesignMode)
            {
                return;
            }

            BurningEngine.InitialiseBass();

            //Alter some non automatically translated controls and columns
            cFile.Text = RM.GetString(cFile.Text);
            cProgress.Text = RM.GetString(cProgress.Text);
            cInfo.Text = RM.GetString(cInfo.Text);


            //Remove the design time elements
            cboDisplayFormats.Items.Clear();
            // These strings use the translated placeholders. bOK_Click replaces the same
            // RM.GetString results, so both places must use identical keys, or renamed files would
            // keep the literal placeholder text.
            cboDisplayFormats.Items.Add(RM.GetString("{artist}") + " - " + RM.GetString("{title}"));
            cboDisplayFormats.Items.Add(RM.GetString("{title}") + " - " + RM.GetString("{artist}"));
            // Selecting the first format means cboDisplayFormats.Text is non-empty unless the user
            // clears it.
            cboDisplayFormats.SelectedIndex = 0;

            foreach (AudioTrack track in m_Tracks)
            {
                m_WorkItems.Add(new ProgressAddingTrack(track));
            }

            olvProgress.SetObjects(m_WorkItems);

            // The handler is subscribed before the worker starts, so the first progress report
            // already reaches a row.
            echonestApi.ProgressChanged += OnProgressChanged;
            m_Worker.RunWorkerAsync();
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (m_CurrentTrack != null)
            {
                m_CurrentTrack.Progress = e.ProgressPercentage;
                olvProgress.RefreshObject(m_CurrentTrack);
            }
        }

        protected virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // A failure marks the row as Failure and moves on with continue, so one bad file does
            // not stop the rest.
            foreach (ProgressAddingTrack workItem in m_WorkItems)
            {
                // Cancellation is checked before each item and again between fingerprinting and
                // the online query. A cancel requested during fingerprinting therefore skips that
                // item's query.
                if (m_Worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                m_CurrentTrack = workItem;
                //Update the GUI
                workItem.Status = Status.Working;
                workItem.StatusText = RM.GetString("Generating audio fingerprint...", Culture);
                olvProgress.RefreshObject(workItem);

                //Generate the fingerprint
                string codegenString = String.Empty;
                try
                {
                    codegenString = echonestApi.GetCodeStringFromFile(workItem.FileName);
                }
                catch (Exception ex)
                {
                    workItem.StatusText = FormatTranslation("Audio fingerprint cannot be generated ({0})", ex.Message);
                    workItem.Status = Status.Failure;
                    olvProgress.RefreshObject(workItem);
                    continue;
                }

                // A null or empty fingerprint counts as a failure, and no query is sent.
                if (String.IsNullOrEmpty(codegenString))
                {
                    workItem.StatusText = RM.GetString("Audio fingerprint cannot be generated (invalid fingerprint)", Culture);
                    workItem.Status = Status.Failure;
                    olvProgress.RefreshObject(workItem);
                    continue;
                }

                if (m_Worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                workItem.StatusText = RM.GetString("Querying online database...", Culture);
                olvProgress.RefreshObject(workItem);

                EchoNestApi.EchoNestResult result;
                try
                {
                    result = echonestApi.GetTrackInfoFromCodegen(codegenString);
                }
                catch (Exception ex)
                {
                    workItem.StatusText = FormatTranslation("Cannot get data from EchoNest database ({0}).", ex.Message);
                    workItem.Status = Status.Failure;
                    MethodInvoker action = delegate
                    {
                        olvProgress.RefreshObject(workItem);
                    };
                    BeginInvoke(action);
                    continue;
                }

                // There are three outcomes: a non-success status code, zero songs, or a match. In
                // the match case only songs[0] is used, and any further matches are ignored.
                if (result.status.code != EchoNestApi.EchoNestResult.ResultCode.Success)
                {
                    workItem.StatusText = FormatTranslation("Cannot get data from EchoNest database ({0}).", result.status.message);
                    workItem.Status = Status.Failure;
                    MethodInvoker action = delegate
                    {
                        olvProgress.RefreshObject(workItem);
                    };
                    BeginInvoke(action);
                }
                else if (result.songs.Count == 0)
                {
                    workItem.StatusText = RM.GetString("Could not find track in EchoNest database.", Culture);
                    workItem.Status = Status.Failure;
                    olvProgress.RefreshObject(workItem);
                }
                else
                {
                    // The indexer overwrites any earlier entry, so a track listed twice keeps only
                    // its last result and is written once on save.
                    results[workItem.AudioTrack] = result.songs[0];
                    workItem.StatusText = FormatTranslation("Received title = \"{0}\", artist = \"{1}\".", result.songs[0].title, result.songs[0].artist_name);
                    // Progress is forced to 100 on success, so the bar is full even if the last
                    // progress report was lower.
                    workItem.Progress = 100;
                    workItem.Status = Status.Success;
                    MethodInvoker action = delegate
                    {
                        olvProgress.RefreshObject(workItem);
                        olvProgress.EnsureVisible(olvProgress.IndexOf(workItem));
                    };
                    BeginInvoke(action);
                }
            }

            //If cancelled send this information back by cancelling
            if (m_Worker.CancellationPending)
            {
                // A cancel requested during the last item is still reported, so RunWorkerCompleted
                // sees Cancelled and keeps the Save button hidden.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An empty artist or title from the result leaves the existing value untouched, in both
        /// the CD-Text and the file tag. The artist replaces the whole Performers array with a
        /// single entry. Save writes the file, and the using block disposes it. Exceptions are not
        /// caught here; they reach bOK_Click.
        /// </summary>
        private void UpdateCDTextInformation(AudioTrack audioTrack, EchoNestApi.EchoNestResult.EchoNestSongData result)
        {
            if (!String.IsNullOrEmpty(result.artist_name))
            {
                audioTrack.CDTextArtist = AudioTrack.StripToCDTextSize(result.artist_name);
            }
            if (!String.IsNullOrEmpty(result.title))
            {
                audioTrack.CDTextTitle = AudioTrack.StripToCDTextSize(result.title);
            }

            using (TagLib.File taggedAudioFile = TagLib.File.Create(audioTrack.FileName))
            {
                if (!String.IsNullOrEmpty(result.artist_name))
                {
                    taggedAudioFile.Tag.Performers = new string[] { result.artist_name };
                }
                if (!String.IsNullOrEmpty(result.title))
                {
                    taggedAudioFile.Tag.Title = result.title;
                }
                taggedAudioFile.Save();
            }
        }

        /// <summary>
        /// OnClosing disables Cancel while a cancellation is pending, so it is re-enabled here and
        /// relabelled Close. Save becomes visible only if the run was not cancelled and at least
        /// one track matched.
        /// </summary>
        private void m_Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bCancel.Text = RM.GetString("Close");
            bCancel.Enabled = true;
            if (!e.Cancelled && results.Count > 0)
            {
                bOK.Visible = true;
            }
        }

        /// <summary>
        /// While the worker is busy, closing only requests cancellation and keeps the form open, so
        /// the user has to close it again after completion. Once idle, the form closes with
        /// DialogResult.OK whichever button was used.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (m_Worker.IsBusy)
            {
                bCancel.Enabled = false;
                m_Worker.CancelAsync();
                e.Cancel = true;
            }
            else
            {
                DialogResult = DialogResult.OK;
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// For each matched track, the steps run in this order: raise the event, write the tags,
        /// then rename. An exception stops the loop, so tracks already handled stay changed and the
        /// rest are left untouched.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (KeyValuePair<AudioTrack, EchoNestApi.EchoNestResult.EchoNestSongData> updatedResult in results)
                {
                    OnProcessingTrack(updatedResult.Key);

                    UpdateCDTextInformation(updatedResult.Key, updatedResult.Value);

                    if (chkRenameFiles.Checked && !String.IsNullOrEmpty(cboDisplayFormats.Text))
                    {
                        // For example, the format "{artist} - {title}" with artist "A", title "B"
                        // and file "x.mp3" gives "A - B", then "A - B.mp3". A format the user
                        // types in without placeholders is used literally.
                        string newName = cboDisplayFormats.Text.Replace(RM.GetString("{artist}"), updatedResult.Value.artist_name);
                        newName = newName.Replace(RM.GetString("{title}"), updatedResult.Value.title);

                        updatedResult.Key.Rename(newName + Path.GetExtension(updatedResult.Key.FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, FormatTranslation("New tag information cannot be saved: {0}", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The event is raised synchronously before each track's tags are written, and only if a
        /// handler is attached.
        /// </summary>
        protected virtual void OnProcessingTrack(AudioTrack track)
        {
            if (BeforeProcessingTrack != null)
            {
                BeforeProcessingTrack(this, new GenericEventArgs<AudioTrack>(track));
            }
        }

        /// <summary>
        /// Any exception from starting the process is caught and ignored, so clicking the link
        /// never shows an error.
        /// </summary>
        private void lnkPoweredBy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.mooma.sh/");
            }
            catch (Exception)
            {
            }
        }
    }
}
