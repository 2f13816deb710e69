/*
 * Base dialog for burn forms. It holds the shared progress UI (options and progress tabs, log
 * list, animated icon, progress bar and timers) and the burn lifecycle around it. The start button
 * runs OneTimeInitialisationBeforeBurn and then the OnStartBurnClick hook. The Handle… and
 * SetTimeRemaining methods update the shared UI as a burn moves through its stages. For several
 * copies, FurtherCopiesRequired counts finished discs and BeginBurnNextDisc schedules an eject and
 * a fresh OnStartBurnClick. m_Status decides whether the form may close, and ResetUiAfterWork
 * returns it to Idle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Controls;
using CDBurnerXP.Net;
using Microsoft.Win32;
using RocketDivision.StarBurnX;
using STARBURN_RESULT_CODES = RocketDivision.StarBurnX.STARBURN_RESULT_CODES;


namespace CDBurnerXP.Forms
{
    public class BurningBaseForm : BaseForm
    {
        #region STATUS enum

        /// <summary>
        /// OnClosing refuses to close in any state but Idle, and ResetUiAfterWork sets Idle; no
        /// other value is assigned in this class.
        /// </summary>
        public enum Status
        {
            Idle,
            Burning,
            Verifying,
            ReadingFromSource
        }

        #endregion

        /// <summary>
        /// Zero-based count of copies finished in the current run. SetBurnProcessStartedText shows
        /// it plus one, and it returns to 0 after the last copy or on a UI reset.
        /// </summary>
        protected int m_CopiesMade; //the number of copies burned
        protected BurningBaseForm.Status m_Status;
        /// <summary>
        /// Cleared at the start of each copy and set when the user declines to skip an unsupported
        /// simulation.
        /// </summary>
        protected bool m_BurningProcessCancelled;

        // This is used in status time reporting in order to calculate elapsed time.
        protected System.DateTime m_ElapsedTime = System.DateTime.MinValue;
        /// <summary>
        /// tmrElapsed_Tick subtracts this from the current time, so it must be set before
        /// tmrElapsed is enabled.
        /// </summary>
        protected System.DateTime m_StartTime = System.DateTime.MinValue;

        /// <summary>
        /// The NumberOfCopies setter clears this, so a copy count assigned before OnLoad is not
        /// overwritten by the stored setting.
        /// </summary>
        private bool m_LoadNumberOfCopiesFromSettings = true;

        public BurningBaseForm()
        {
            InitializeComponent();
            // Enter triggers the start handler and Escape the cancel handler.
            this.AcceptButton = this.cmdStartBurn;
            this.CancelButton = this.cmdCancel;
        }

        /// <summary>
        /// The base returns null, so locking, tray unlocking and ejecting are all skipped unless a
        /// derived form supplies a drive.
        /// </summary>
        protected virtual RocketDivision.StarBurnX.Drive StarBurnDevice
        {
            get { return null; }
        }

        /// <summary>
        /// The base getter always reports one copy, and its setter discards the value, only noting
        /// that an explicit count was given.
        /// </summary>
        public virtual int NumberOfCopies
        {
            get { return 1; }
            set { m_LoadNumberOfCopiesFromSettings = false; }
        }

        /// <summary>
        /// Closing is refused while work is in progress; the copy count is stored only when the
        /// close goes ahead.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (m_Status != Status.Idle)
            {
                e.Cancel = true;
            }
            else
            {
                base.OnClosing(e);
                Settings.SetValue(this, "NumberOfCopies", NumberOfCopies);
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            // Guards resize events that can arrive before InitializeComponent has created the tab
            // control.
            if (tabBurnTabs != null)
            {
                tabBurnTabs.Refresh();
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (m_LoadNumberOfCopiesFromSettings)
            {
                // The current NumberOfCopies serves as the default when nothing is stored.
                // Assigning through the setter also clears the load flag.
                this.NumberOfCopies = Conversion.ToInt(Settings.GetValue(this, "NumberOfCopies", NumberOfCopies));
            }
        }


        private void StartBurnClick(System.Object sender, System.EventArgs e)
        {
            // A false result aborts before OnStartBurnClick. Later copies start from timer_Tick
            // straight at OnStartBurnClick, so this initialisation runs once per run.
            if (OneTimeInitialisationBeforeBurn())
            {
                OnStartBurnClick(sender, e);
            }
        }

        /// <summary>
        /// Override this method in derived classes to do any initialisation of member variables, etc. before burning the very first copy of the disc.
        /// Return true to indicate that burning may proceed or return false to cancel the writing.
        /// </summary>
        protected virtual bool OneTimeInitialisationBeforeBurn()
        {
            return true;
        }

        protected virtual void OnStartBurnClick(object sender, System.EventArgs e)
        {
            //derived classes should do the actual burn here
        }

        protected virtual void OnCancelClick(object sender, System.EventArgs e)
        {
        }

        protected virtual void HandleCloseSession()
        {
            // Calls from a worker thread are re-run synchronously on the UI thread, then return so
            // the body runs only once.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(HandleCloseSession));
                return;
            }

            // The animation is restarted only when another frame range is active, so repeated
            // calls don't reset it.
            if (Animation.FirstFrame != 35)
            {
                Animation.FirstFrame = 35;
                Animation.LastFrame = 49;
                Animation.Delay = 90;
                Animation.Pause = 180;
                Animation.StartAnimation();
            }

            prgProgress.ShowMarquee = true;
            lblStatus.Text = RM.GetString("Closing disc") + "...";
            lvwStatus.AddItem(LogListView.LogType.Information, RM.GetString("Closing disc"));
        }

        protected virtual void HandleBurnProcessStarted()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(HandleBurnProcessStarted));
                return;
            }

            if (StarBurnDevice != null)
                BurningEngine.TryLock(StarBurnDevice);

            // Reset for every copy, so a cancel from a previous copy does not carry over.
            m_BurningProcessCancelled = false;

            if (Animation.FirstFrame != 124)
            {
                Animation.FirstFrame = 124;
                Animation.LastFrame = 143;
                Animation.Delay = 90;
                Animation.Pause = 180;
                Animation.StartAnimation();
            }

            prgProgress.Value = 0;
            SetBurnProcessStartedText();
        }

        protected virtual void SetBurnProcessStartedText()
        {
            // Example: with 3 copies and m_CopiesMade = 1 the log reads "Started burning copy 2 of
            // 3."
            if (NumberOfCopies > 1)
            {
                lvwStatus.AddItem(LogListView.LogType.Information, FormatTranslation("Started burning copy {0} of {1}.", m_CopiesMade + 1, NumberOfCopies));
            }
            else
            {
                lvwStatus.AddItem(LogListView.LogType.Information, RM.GetString("Burning process started."));
            }
            lblStatus.Text = RM.GetString("Preparing to write disc...");
        }

        /// <summary>
        /// Shorthand with no logging, no shutdown and SB_SUCCESS as the code.
        /// </summary>
        protected virtual void HandleError(object ex)
        {
            HandleError(ex, false, false, STARBURN_RESULT_CODES.SB_SUCCESS);
        }

        protected virtual void HandleTestWriteDisabled(ref bool cancelBurning)
        {
            // The default button is No, so pressing Enter cancels. Yes leaves cancelBurning
            // untouched and the caller goes on with the real burn.
            if ((System.Windows.Forms.MessageBox.Show(this, RM.GetString("The current disc does not support simulation of the burning process. Do you want to skip the simulation and perform the real burning process?"), RM.GetString("Simulation not supported"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2)) == DialogResult.No)
            {
                m_BurningProcessCancelled = true;
                lvwStatus.AddItem(LogListView.LogType.Information, RM.GetString("The writing was cancelled by the user, aborting please wait.."));
                cancelBurning = true;
            }
        }

        protected virtual void HandleError(object ex, bool loggingEnabled, bool shutdown, STARBURN_RESULT_CODES errorCode)
        {
            // The shutdown is requested before the error is shown or the UI is reset.
            if (shutdown)
                ExitWindows.ForceShutdown();

            tmrElapsed.Enabled = false;

            if (Animation.FirstFrame != 62)
            {
                Animation.FirstFrame = 62;
                Animation.LastFrame = 73;
                Animation.Delay = 90;
                Animation.Pause = 500;
                Animation.StartAnimation();
            }

            prgProgress.ShowMarquee = false;
            prgProgress.Value = 0;

            // Another error (e.g. an I/O error) is wrapped, so it reaches the error box.
            var comException = ex as COMException ?? new COMException((ex as Exception)?.Message ?? Convert.ToString(ex), ex as Exception);

            // Three result codes get dedicated messages. Any other error goes to
            // HandleStarBurnError first, and only when that returns false is it logged and offered
            // as an error report.
            if (comException.IsError(STARBURN_RESULT_CODES.SB_E_FAIL_VERIFY)) //verification failed
            {
                lvwStatus.AddItem(LogListView.LogType.Error, RM.GetString("Error occured:") + " " +
                    RM.GetString("Verification failed"));
                MessageBox.Show(this,
                    RM.GetString(
                        "The burning process has been completed, but the verification of the burned data failed. The data on the disc might be unusable."),
                    RM.GetString("Verification failed"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (comException.IsError(STARBURN_RESULT_CODES.SB_E_FREESPACE_POLICY)) //free space check failed
            {
                lvwStatus.AddItem(LogListView.LogType.Error, RM.GetString("Error occured:") + " " +
                    RM.GetString("Insufficient free space on disc"));
                MessageBox.Show(this, RM.GetString("There is not enough free space on the disc. Please free up some disc space or choose a different target."),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (comException.IsError(STARBURN_RESULT_CODES.SB_E_INVALID_DVD_STRUCTURE)) //invalid dvd structure
            {
                lvwStatus.AddItem(LogListView.LogType.Error, RM.GetString("Error occured:") + " " +
                    RM.GetString("DVD structure not valid"));
                MessageBox.Show(this, RM.GetString(
                    "The DVD structure is not valid. Please make sure that no files are missing from the DVD video image.\r\n\r\nA DVD video typically contains the files VIDEO_TS.BUP, VIDEO_TS.IFO and multiple VOB files."),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!HandleStarBurnError(this, comException, StarBurnDevice))
            {
                lvwStatus.AddItem(LogListView.LogType.Error, RM.GetString("Error occured:") + " " + comException.Message);

                var errorReport = new BurnErrorReport(comException);
                errorReport.ShowErrorAndAskForReport(this, loggingEnabled);
            }

            // Every branch ends with the UI back in the Idle state and an eject attempt on the
            // drive.
            ResetUiAfterWork();
            if (StarBurnDevice != null)
                this.TryEject(StarBurnDevice);
        }


        /// <summary>
        /// Hook called with false when work begins and with true when it ends.
        /// </summary>
        protected virtual void ActivateControls(bool enable)
        {
        }

        /// <summary>
        /// This does not change m_Status. DoEvents lets the switch to the progress tab paint before
        /// the caller starts long work.
        /// </summary>
        protected virtual void PrepareUiForWork()
        {
            cmdCancel.Text = RM.GetString("Cancel");
            cmdStartBurn.Enabled = false;
            tabBurnTabs.SelectedTab = tabBurnProgress;
            ActivateControls(false);
            MediaNotifier.Enabled = false;
            Application.DoEvents();
        }


        protected virtual void ResetUiAfterWork()
        {
            if (StarBurnDevice != null)
            {
                // A failed tray unlock is ignored so the rest of the reset still runs.
                try
                {
                    StarBurnDevice.UnlockTray();
                }
                catch (COMException)
                {
                }
            }

            ActivateControls(true);

            cmdCancel.Tag = null;
            cmdCancel.Text = RM.GetString("Close");
            tabBurnTabs.SelectedTab = tabBurnOptions;
            cmdStartBurn.Enabled = true;
            Animation.ShowFrame(0);
            tmrElapsed.Stop();
            lblStatus.Text = RM.GetString("Status: Idle");
            lblTime.Text = string.Format(RM.GetString("Time Elapsed (hh:mm:ss): {0}"), "");
            lblRemaining.Text = string.Format(RM.GetString("Time Remaining (hh:mm:ss): {0}"), "");
            prgProgress.ShowMarquee = false;
            MediaNotifier.Enabled = true;
            // Returning to Idle is what lets OnClosing allow the form to close again.
            m_Status = BurningBaseForm.Status.Idle;
            m_CopiesMade = 0;
        }


        /// <summary>
        /// Call once after each finished copy. With 2 copies, the first call counts 1 and returns
        /// true; the second counts 2, resets the count to 0 and returns false.
        /// </summary>
        protected virtual bool FurtherCopiesRequired()
        {
            m_CopiesMade += 1;
            if (NumberOfCopies > m_CopiesMade)
            {
                return true;
            }
            m_CopiesMade = 0;
            return false;
        }


        protected virtual void BeginBurnNextDisc()
        {
            // A new one-shot timer is created for each call; its tick stops it, so the next burn
            // starts once, about 100 ms later, outside the current call stack.
            var timer = new Timer
            {
                Interval = 100
            };
            timer.Tick += timer_Tick;
            timer.Start();
        }


        protected void TryEject(RocketDivision.StarBurnX.Drive drive)
        {
            try
            {
                // Eject failures are only logged and do not interrupt the caller.
                drive.Eject();
            }
            catch (COMException ex)
            {
                lvwStatus.AddItem(LogListView.LogType.Error, ex.Message);
            }
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            ((Timer) sender).Stop();

            try
            {
                MethodInvoker startNextBurn = delegate
                {
                    if (StarBurnDevice != null)
                        TryEject(StarBurnDevice);
                    // Later copies pass null event args to the same hook used by the start button.
                    OnStartBurnClick(this, null);
                };

                // BeginInvoke queues the eject and restart on the UI thread. It throws
                // InvalidOperationException once the window handle is gone, which is swallowed.
                this.BeginInvoke(startNextBurn);
            }
            catch (InvalidOperationException) //window is closing
            {
            }
        }


        private void tmrElapsed_Tick(object sender, System.EventArgs e)
        {
            // Runs on every tmrElapsed tick (200 ms) and shows the time since m_StartTime.
            this.m_ElapsedTime = System.DateTime.Now;
            var elapsed = Utility.TimeSpanSeconds(m_ElapsedTime - m_StartTime);
            this.lblTime.Text = string.Format(RM.GetString("Time Elapsed (hh:mm:ss): {0}"),
                elapsed);
        }


        protected virtual void SetTimeRemaining(int seconds)
        {
            SetTimeRemaining(System.TimeSpan.FromSeconds(seconds));
        }

        protected virtual void SetTimeRemaining(System.TimeSpan timeRemaining)
        {
            // keep the system awake during long burns
            try
            {
                // Each remaining-time update resets the system idle timer; a failure of this call
                // is ignored.
                Kernel32.SetThreadExecutionState(Kernel32.EXECUTION_STATE.ES_SYSTEM_REQUIRED);
            }
            catch (System.Exception)
            {
            }

            // Up to 60 s shows "< 1 minute". Above that the minutes are rounded up: 61 s is 1.02
            // minutes, shown as 2, and 150 s is 2.5, shown as 3.
            if (timeRemaining.TotalSeconds <= 60)
            {
                lblRemaining.Text = string.Format(RM.GetString("Time Remaining (hh:mm:ss): {0}", Culture),
                    RM.GetString("< 1 minute", Culture));
            }
            else
            {
                var minutes = Conversion.ToInt(Math.Ceiling(timeRemaining.TotalMinutes));
                lblRemaining.Text = FormatTranslation("Time Remaining (hh:mm:ss): {0}",
                    FormatTranslation("{0:0} minutes", minutes));
            }
        }


        #region component designer 

        /// <summary>
        /// Owns tmrElapsed and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        protected SafeTabControl tabBurnTabs;
        protected System.Windows.Forms.TabPage tabBurnOptions;
        protected System.Windows.Forms.TabPage tabBurnProgress;
        protected System.Windows.Forms.Button cmdCancel;
        protected System.Windows.Forms.Button cmdStartBurn;
        protected LogListView lvwStatus;
        protected System.Windows.Forms.Label lblRemaining;
        protected System.Windows.Forms.Label lblTime;
        protected System.Windows.Forms.Label lblStatus;
        protected AnimatedIcon Animation;
        protected MarqueeProgressBar prgProgress;
        protected System.Windows.Forms.Timer tmrElapsed;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelTiming;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabBurnTabs = new CDBurnerXP.Controls.SafeTabControl();
            this.tabBurnOptions = new System.Windows.Forms.TabPage();
            this.tabBurnProgress = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelTiming = new System.Windows.Forms.TableLayoutPanel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblRemaining = new System.Windows.Forms.Label();
            this.lvwStatus = new CDBurnerXP.Controls.LogListView();
            this.lblStatus = new System.Windows.Forms.Label();
            this.Animation = new CDBurnerXP.Controls.AnimatedIcon();
            this.prgProgress = new CDBurnerXP.Controls.MarqueeProgressBar();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdStartBurn = new System.Windows.Forms.Button();
            this.tmrElapsed = new System.Windows.Forms.Timer(this.components);
            this.tabBurnTabs.SuspendLayout();
            this.tabBurnProgress.SuspendLayout();
            this.tableLayoutPanelTiming.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBurnTabs
            // 
            this.tabBurnTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.tabBurnTabs.Controls.Add(this.tabBurnOptions);
            this.tabBurnTabs.Controls.Add(this.tabBurnProgress);
            this.tabBurnTabs.Location = new System.Drawing.Point(12, 12);
            this.tabBurnTabs.Name = "tabBurnTabs";
            this.tabBurnTabs.SelectedIndex = 0;
            this.tabBurnTabs.Size = new System.Drawing.Size(473, 218);
            this.tabBurnTabs.TabIndex = 16;
            // 
            // tabBurnOptions
            // 
            this.tabBurnOptions.ImageIndex = 0;
            this.tabBurnOptions.Location = new System.Drawing.Point(4, 22);
            this.tabBurnOptions.Name = "tabBurnOptions";
            this.tabBurnOptions.Size = new System.Drawing.Size(465, 192);
            this.tabBurnOptions.TabIndex = 0;
            this.tabBurnOptions.Text = "Burn Options";
            this.tabBurnOptions.UseVisualStyleBackColor = true;
            // 
            // tabBurnProgress
            // 
            this.tabBurnProgress.Controls.Add(this.tableLayoutPanelTiming);
            this.tabBurnProgress.Controls.Add(this.lvwStatus);
            this.tabBurnProgress.Controls.Add(this.lblStatus);
            this.tabBurnProgress.Controls.Add(this.Animation);
            this.tabBurnProgress.Controls.Add(this.prgProgress);
            this.tabBurnProgress.ImageIndex = 1;
            this.tabBurnProgress.Location = new System.Drawing.Point(4, 22);
            this.tabBurnProgress.Name = "tabBurnProgress";
            this.tabBurnProgress.Size = new System.Drawing.Size(465, 192);
            this.tabBurnProgress.TabIndex = 1;
            this.tabBurnProgress.Text = "Burn Progress";
            this.tabBurnProgress.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelTiming
            // 
            this.tableLayoutPanelTiming.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTiming.ColumnCount = 2;
            this.tableLayoutPanelTiming.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTiming.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTiming.Controls.Add(this.lblTime, 0, 0);
            this.tableLayoutPanelTiming.Controls.Add(this.lblRemaining, 1, 0);
            this.tableLayoutPanelTiming.Location = new System.Drawing.Point(39, 5);
            this.tableLayoutPanelTiming.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelTiming.Name = "tableLayoutPanelTiming";
            this.tableLayoutPanelTiming.RowCount = 1;
            this.tableLayoutPanelTiming.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTiming.Size = new System.Drawing.Size(426, 14);
            this.tableLayoutPanelTiming.TabIndex = 15;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(3, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(127, 13);
            this.lblTime.TabIndex = 12;
            this.lblTime.Text = "Time Elapsed (hh:mm:ss):";
            // 
            // lblRemaining
            // 
            this.lblRemaining.AutoSize = true;
            this.lblRemaining.Location = new System.Drawing.Point(213, 0);
            this.lblRemaining.Margin = new System.Windows.Forms.Padding(0);
            this.lblRemaining.Name = "lblRemaining";
            this.lblRemaining.Size = new System.Drawing.Size(145, 13);
            this.lblRemaining.TabIndex = 13;
            this.lblRemaining.Text = "Time Remaining (hh:mm:ss): -";
            // 
            // lvwStatus
            // 
            this.lvwStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.lvwStatus.FullRowSelect = true;
            this.lvwStatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwStatus.Location = new System.Drawing.Point(4, 69);
            this.lvwStatus.Name = "lvwStatus";
            this.lvwStatus.Size = new System.Drawing.Size(458, 120);
            this.lvwStatus.TabIndex = 14;
            this.lvwStatus.UseCompatibleStateImageBehavior = false;
            this.lvwStatus.View = System.Windows.Forms.View.Details;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(42, 23);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(420, 16);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "Status: Idle";
            // 
            // Animation
            // 
            this.Animation.Location = new System.Drawing.Point(4, 3);
            this.Animation.Name = "Animation";
            this.Animation.Size = new System.Drawing.Size(32, 32);
            this.Animation.TabIndex = 9;
            this.Animation.TabStop = false;
            // 
            // prgProgress
            // 
            this.prgProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.prgProgress.Location = new System.Drawing.Point(3, 42);
            this.prgProgress.MarqueeAnimationSpeed = 40;
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(459, 21);
            this.prgProgress.Step = 5;
            this.prgProgress.TabIndex = 10;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(410, 236);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 18;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // cmdStartBurn
            // 
            this.cmdStartBurn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStartBurn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdStartBurn.Location = new System.Drawing.Point(283, 236);
            this.cmdStartBurn.Name = "cmdStartBurn";
            this.cmdStartBurn.Size = new System.Drawing.Size(121, 23);
            this.cmdStartBurn.TabIndex = 17;
            this.cmdStartBurn.Text = "Burn disc";
            this.cmdStartBurn.Click += new System.EventHandler(this.StartBurnClick);
            // 
            // tmrElapsed
            // 
            this.tmrElapsed.Interval = 200;
            this.tmrElapsed.Tick += new System.EventHandler(this.tmrElapsed_Tick);
            // 
            // BurningBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 271);
            this.Controls.Add(this.tabBurnTabs);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdStartBurn);
            this.MaximizeBox = false;
            this.Name = "BurningBaseForm";
            this.Text = "BurningBaseForm";
            this.tabBurnTabs.ResumeLayout(false);
            this.tabBurnProgress.ResumeLayout(false);
            this.tableLayoutPanelTiming.ResumeLayout(false);
            this.tableLayoutPanelTiming.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
