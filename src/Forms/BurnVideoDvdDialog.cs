/*
 * Burns a chosen VIDEO_TS folder to DVD, or saves it as an ISO image, through a DvdVideoBurner.
 * Both paths first walk the folder with TryGetFileSize to get its total size and file count, then
 * build a fresh burner with CreateVideoBurner, set the status to Burning and start a worker
 * thread. The worker runs the burner and hands errors and completion back to the UI thread. Burner
 * progress events are also marshalled to the UI thread, and the first verify event switches the
 * status to Verifying, which changes what Cancel does. Options are loaded from ApplicationSettings
 * in OnLoad and saved in OnClosing only when the dialog is idle.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RocketDivision.StarBurnX;
using CDBurnerXP.Burning;

namespace CDBurnerXP.Forms
{
  public partial class BurnVideoDvdDialog : BurningBaseForm
  {
    /// <summary>
    /// Contains the image list that holds the animations for the dialog.
    /// </summary>
    private static ImageList animations = null;

    # region Global

    /// <summary>
    /// Description of the chosen speed, captured before a burn and reused in the start log and the
    /// completion messages.
    /// </summary>
    private string burnSpeedText = string.Empty;
    /// <summary>
    /// Starts at -1 and is set from the speed control before a burn. It falls back to -1 when a
    /// speed error is accepted, and CreateVideoBurner copies it into the burner.
    /// </summary>
    private int writeSpeed = -1;
    /// <summary>
    /// Replaced by each call to CreateVideoBurner. The worker threads and the completion handlers
    /// read this instance, including its LastErrorCode.
    /// </summary>
    private DvdVideoBurner videoDvdBurner = null;
    /// <summary>
    /// Set to true by OnCancelClick and back to false by each worker thread as it starts. When
    /// true, the completion handlers skip the final message, the shutdown and any further copies.
    /// </summary>
    private bool cancelled;
    /// <summary>
    /// Set when the user cancels only the verify pass, so the completion message can say verifying
    /// was cancelled.
    /// </summary>
    private bool verificationCancelled;
    /// <summary>
    /// TryGetFileSize adds to this without clearing it, so both entry points zero it first. It is
    /// logged when verification starts.
    /// </summary>
    private int filesToVerify;

    protected override bool AutoTranslate
    {
      get
      {
        return true;
      }
    }

    public override int NumberOfCopies
    {
      get
      {
        // The copy count is read straight from the control rather than from the base class.
        return System.Convert.ToInt32(numCopies.Value);
      }
      set
      {
        // The base class gets the raw value, but the control gets at least 1 to respect its
        // Minimum of 1. For example, setting 0 stores 0 in the base and shows 1.
        base.NumberOfCopies = value;
        numCopies.Value = value > 0 ? value : 1;
      }
    }

    protected override RocketDivision.StarBurnX.Drive StarBurnDevice
    {
      get
      {
        // The target drive is whatever the device combo currently has selected.
        return cbDevice.SelectedDevice;
      }
    }

    protected string VideoTSFolder
    {
      get
      {
        // Strips spaces, tabs, line breaks and double quotes from both ends, so a pasted
        // "C:\Movie\VIDEO_TS" with quotes becomes a bare path. An entry of only these characters
        // becomes empty, which keeps the start and save buttons disabled.
        return txtVideoTS.Text.Trim(' ', '\t', '\r', '\n', '"');
      }
    }

    # endregion

    /// <summary>
    /// Gets or sets the image list that holds the animations.
    /// </summary>
    /// <value>The nonstatic image list.</value>
    public static ImageList Animations
    {
      // Static, so it is shared by every instance of the dialog. OnLoad hands it to the animation
      // control, so it needs to be set before a dialog is shown.
      get { return animations; }
      set { animations = value; }
    }

    public BurnVideoDvdDialog()
    {
      InitializeComponent();

      this.AcceptButton = cmdStartBurn;
      this.CancelButton = cmdCancel;

      // Keeps the timing panel as wide as the status label plus 6 pixels.
      tableLayoutPanelTiming.Width = lblStatus.Width + 6;
      // The last used drive is restored before the handler is attached. The handler is then called
      // once by hand so the speed control follows the restored drive.
      cbDevice.SelectedDeviceLetter = ApplicationSettings.VideoLastDeviceUsed;
      cbDevice.SelectedIndexChanged += cbDevice_SelectedIndexChanged;
      cbDevice_SelectedIndexChanged(this, EventArgs.Empty);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Skips localisation and settings in the designer, where ApplicationSettings and the
      // resources are not wanted.
      if (this.DesignMode)
        return;

      sepSettings.Text = RM.GetString("Burn Options");
      tabBurnOptions.Text = RM.GetString("Burn Options|Tab");
      tabBurnProgress.Text = RM.GetString("Burn Progress");
      chkEject.Text = RM.GetString("Eject Disc After Burn");
      cmdStartBurn.Text = RM.GetString("Start Burn");
      cmdCancel.Text = RM.GetString("Cancel");
      lblStatus.Text = RM.GetString("Status: Idle");
      // The time labels are filled with an empty value until a burn runs.
      lblTime.Text = string.Format(RM.GetString("Time Elapsed (hh:mm:ss): {0}"), "");
      lblRemaining.Text = string.Format(RM.GetString("Time Remaining (hh:mm:ss): {0}"), "");
      chkShutdown.Text = RM.GetString("Shutdown computer after completion");
      lblCopies.Text = RM.GetString("&Number of copies:");

      SetTitle(RM.GetString("Burn Video DVD"));

      // Auto import stays off while this dialog is open. OnClosing turns it back on, but only when
      // the close is allowed.
      m_AutoImportEnabled = false;

      // initialize animations
      Animation.ImageList = Animations;
      // Shows the still frame until a burn starts an animation.
      Animation.ShowFrame(0);

      // initialize dialog buttons
      OptimizeSize(bSaveAsIso);
      // The buttons are placed right to left after each is sized to its text: Save as ISO sits 3
      // pixels left of Cancel, and Start sits 3 pixels left of Save. For example, with Cancel at
      // 430 and both buttons 120 wide, Save lands at 307 and Start at 184.
      bSaveAsIso.Left = cmdCancel.Left - bSaveAsIso.Width - 3;

      OptimizeSize(cmdStartBurn);
      cmdStartBurn.Left = bSaveAsIso.Left - cmdStartBurn.Width - 3;

      // Eject, verify and speed reuse the data-burn settings, while layer, padding and IFO/BUP
      // patching have their own.
      chkEject.Checked = ApplicationSettings.DataBurnEject;
      chkDoubleLayerCompatible.Checked = ApplicationSettings.DoubleLayerCompatible;
      chkPadSize.Checked = ApplicationSettings.PadDvdSize;
      chkModifyFiles.Checked = ApplicationSettings.ModifyIfoBupFiles;
      chkVerify.Checked = ApplicationSettings.DataBurnVerify;
      cdbSpeed.SetLastWriteSpeed = ApplicationSettings.LastDataBurnSpeed;

      // Enables the inputs. The start and save buttons still stay disabled until a folder is
      // entered.
      ActivateControls(true);
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      base.OnClosing(e);

      // Closing is refused while a burn, save or verify is running. In that case the settings
      // below are not saved.
      if (m_Status != Status.Idle)
      {
        e.Cancel = true;
        return;
      }

      ApplicationSettings.DataBurnEject = chkEject.Checked;
      ApplicationSettings.LastDataBurnSpeed = cdbSpeed.WriteSpeedLongValue;
      ApplicationSettings.DoubleLayerCompatible = chkDoubleLayerCompatible.Checked;
      ApplicationSettings.PadDvdSize = chkPadSize.Checked;
      ApplicationSettings.ModifyIfoBupFiles = chkModifyFiles.Checked;
      ApplicationSettings.VideoLastDeviceUsed = cbDevice.SelectedDeviceLetter;
      ApplicationSettings.DataBurnVerify = chkVerify.Checked;

      m_AutoImportEnabled = true;
    }

    protected override void OnDragEnter(DragEventArgs drgevent)
    {
      base.OnDragEnter(drgevent);
      // Shows a copy cursor only for file drops. For other data the effect is left as the base
      // class set it.
      CheckDragDrop(drgevent);
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
      base.OnDragOver(drgevent);
      CheckDragDrop(drgevent);
    }

    private void CheckDragDrop(DragEventArgs drgevent)
    {
      if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
        drgevent.Effect = DragDropEffects.Copy;
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
      base.OnDragDrop(drgevent);

      // Only the first dropped item is used. If it has a VIDEO_TS subfolder, that is taken:
      // dropping D:\Movie with D:\Movie\VIDEO_TS present fills in the subfolder. Otherwise the
      // item itself is used. Setting the text raises TextChanged, which enables the buttons.
      string[] fileNames = drgevent.Data.GetData(DataFormats.FileDrop) as string[];
      if (fileNames.Length > 0)
      {
        string sourceDirectory = fileNames[0];
        string sourceSubdirectory = Path.Combine(sourceDirectory, "VIDEO_TS");

        txtVideoTS.Text = Directory.Exists(sourceSubdirectory) ? sourceSubdirectory : sourceDirectory;
      }
    }

    protected override void OnMediaChanged(string VolumeLabel)
    {
      base.OnMediaChanged(VolumeLabel);
      // A media change re-enables the controls.
      ActivateControls(true);
    }

    protected override void ActivateControls(bool enable)
    {
      base.ActivateControls(enable);
      cdbSpeed.Enabled = enable;

      // Every check box on the options tab follows the enable flag, before the three exceptions
      // below.
      foreach (Control control in tabBurnOptions.Controls)
      {
        CheckBox checkbox = control as CheckBox;
        if (checkbox != null)
          checkbox.Enabled = enable;
      }

      txtVideoTS.Enabled = enable;
      txtDiscName.Enabled = enable;
      lblDiscName.Enabled = enable;
      lblVideoTS.Enabled = enable;
      bSelectFolder.Enabled = enable;
      cbDevice.Enabled = enable;
      lblSourceDevice.Enabled = enable;

      // Eject, Shutdown and Verify should always be enabled so we can alter their values.
      chkEject.Enabled = true;
      chkShutdown.Enabled = true;
      chkVerify.Enabled = true;

      // Start and save need both the enabled state and a non-empty trimmed folder.
      cmdStartBurn.Enabled = enable && !string.IsNullOrEmpty(VideoTSFolder);
      bSaveAsIso.Enabled = enable && !string.IsNullOrEmpty(VideoTSFolder);
    }

    private void txtVideoTS_TextChanged(object sender, EventArgs e)
    {
      // Re-evaluated on every edit. Unlike ActivateControls, this ignores whether the dialog is
      // busy.
      cmdStartBurn.Enabled = !string.IsNullOrEmpty(VideoTSFolder);
      bSaveAsIso.Enabled = !string.IsNullOrEmpty(VideoTSFolder);
    }

    private void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The speed list is rebuilt for the newly selected drive.
      cdbSpeed.BurnSpeedDeviceLetter = cbDevice.SelectedDeviceLetter;
    }

    private void bSelectFolder_Click(object sender, EventArgs e)
    {
      using (SelectVideoFolderDialog dialog = new SelectVideoFolderDialog())
      {
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          txtVideoTS.Text = dialog.SelectedPath;
          // A disc name is only suggested when the user has not typed one. It comes from the
          // folder above the selection, cut to 32 characters to match the text box limit. For
          // example, C:\Movies\Holiday\VIDEO_TS gives "Holiday".
          if (string.IsNullOrEmpty(txtDiscName.Text))
          {
            try
            {
              txtDiscName.Text = Conversion.Limit(Path.GetFileName(Path.GetDirectoryName(dialog.SelectedPath)), 32);
            }
            catch (Exception)
            {
              // Not a critical error - just don't add a disc name.
            }
          }
        }
      }
    }

    private void bSaveAsIso_Click(object sender, EventArgs e)
    {
      // Cleared because TryGetFileSize adds to the count.
      filesToVerify = 0;
      long fileSize;
      // If the size cannot be read, an error was already shown, so this returns silently.
      if (!TryGetFileSize(out fileSize))
        return;

      using (SaveFileDialog dialog = new SaveFileDialog())
      {
        dialog.Filter = RM.GetString("ISO images") + " (*.iso)|*.iso";
        dialog.InitialDirectory = ApplicationSettings.DataSaveISOPath;
        // Falls back to VIDEO_DVD.iso when no disc name is set.
        dialog.FileName = (string.IsNullOrEmpty(txtDiscName.Text) ? "VIDEO_DVD" : txtDiscName.Text) + ".iso";
        if (dialog.ShowDialog(this) != DialogResult.OK)
          return;

        string folder = Path.GetDirectoryName(dialog.FileName);
        // The free-space check uses the total source size in the chosen folder. The folder is
        // remembered only after this check passes.
        if (!DiskSpaceRequiredDialog.Show(this, fileSize, folder))
          return;
        ApplicationSettings.DataSaveISOPath = folder;

        CreateVideoBurner();
        m_StartTime = DateTime.Now;
        tmrElapsed.Enabled = true;
        PrepareUiForWork();
        // The status is set before the thread starts, so a Cancel click takes the burn-cancel path
        // for the save.
        m_Status = Status.Burning;
        lblStatus.Text = RM.GetString("Status: Saving image...");
        lvwStatus.AddItem(CDBurnerXP.Controls.LogListView.LogType.Information, FormatTranslation("Saving the image to {0}", dialog.FileName));
        Thread thread = new Thread(SaveImageThread);
        // The worker gets the file name and the disc name in an array because the thread start
        // passes a single object. The disc name is read here, on the UI thread.
        thread.Start(new string[] { dialog.FileName, txtDiscName.Text });
      }
    }

    // on second thread
    private void SaveImageThread(object fileAndDiscName)
    {
      // Index 0 holds the image path and index 1 the disc name, as packed by bSaveAsIso_Click.
      string[] arguments = (string[])fileAndDiscName;
      try
      {
        cancelled = false;
        videoDvdBurner.SaveImageFile(arguments[0], arguments[1], string.Empty, string.Empty);
      }
      catch (COMException ex)
      {
        // Invoke waits for the error handler to finish, so the error is handled before the
        // completion call below is queued.
        this.Invoke(new MethodInvoker(() => HandleError(ex)));
      }
      finally
      {
        // The finally block queues completion on the UI thread whether the save worked or threw.
        this.BeginInvoke(new MethodInvoker(() => HandleImageComplete(arguments[0])));
      }
    }

    private void HandleImageComplete(string fileName)
    {
      tmrElapsed.Enabled = false;
      // A failed image has been reported and the UI reset by the error handler.
      if (videoDvdBurner.LastErrorCode != STARBURN_RESULT_CODES.BURN_RESULT_OK)
        return;

      string message = FormatTranslation("The image has been saved to {0}.", fileName);
      lvwStatus.AddItem(CDBurnerXP.Controls.LogListView.LogType.Information, message);
      // A cancelled save is logged but skips the optional message box.
      if (!cancelled)
        Windows.Forms.TaskDialog.ShowOptionalMessageBox(this, "VideoImageSaved", Application.ProductName, "", message, Windows.Forms.eTaskDialogButtons.OK, Windows.Forms.eSysIcons.Information);
      ResetUiAfterWork();
    }

    protected override bool OneTimeInitialisationBeforeBurn()
    {
      base.OneTimeInitialisationBeforeBurn();

      // Speeds are refreshed so the values read below match the current drive and media.
      cdbSpeed.UpdateBurningSpeeds();

      try
      {
        // Stores the burn speed information.
        writeSpeed = cdbSpeed.WriteSpeedLongValue;
        burnSpeedText = cdbSpeed.WriteSpeedDescription;
      }
      catch (COMException ex)
      {
        // If the speed error handler accepts the error, the burn continues with -1. Otherwise
        // false stops the burn.
        if (HandleStarBurnSpeedError(this, ex, cdbSpeed.WriteSpeedShortValue))
          writeSpeed = -1;
        else
          return false;
      }

      return true;
    }

    protected override void OnStartBurnClick(object sender, EventArgs e)
    {
      // Both counters are reset per burn, before TryGetFileSize recounts the files.
      filesToVerify = 0;
      verificationCancelled = false;

      long fileSize;
      // The source is measured before the base start logic, so an unreadable folder stops
      // everything early.
      if (!TryGetFileSize(out fileSize))
        return;

      base.OnStartBurnClick(sender, e);

      // Check if the user is sure about the disc...
      if (!CheckDisc.Show(this, this.StarBurnDevice, CheckDisc.DiscFeature.Writable, CheckDisc.DiscType.DVD, fileSize, false, false))
      {
        ResetUiAfterWork();
        return;
      }

      CreateVideoBurner();

      m_StartTime = DateTime.Now;
      tmrElapsed.Enabled = true;

      PrepareUiForWork();

      // Burning is set before the thread starts, so Cancel asks about the burn and OnClosing
      // refuses to close.
      m_Status = Status.Burning;
      // Starts the burn process.
      Thread thread = new Thread(StartBurnThread);
      // The disc name is read on the UI thread and passed in, because the worker must not touch
      // controls.
      thread.Start(this.txtDiscName.Text);
    }

    /// <summary>
    /// Creates the burner for the chosen drive, speed, VIDEO_TS folder and options. Its progress
    /// reaches the dialog on the UI thread, and its verification pass sets the status to
    /// Verifying.
    /// </summary>
    private void CreateVideoBurner()
    {
      // A new burner is built for every run, so handlers from an earlier run are not attached to
      // it.
      videoDvdBurner = new DvdVideoBurner();
      videoDvdBurner.Drive = StarBurnDevice;
      videoDvdBurner.WriteSpeed = writeSpeed;
      videoDvdBurner.VideoDirectory = VideoTSFolder;
      videoDvdBurner.VerifyData = chkVerify.Checked;
      videoDvdBurner.Padding = chkPadSize.Checked;
      videoDvdBurner.DoubleLayerCompatibleMode = chkDoubleLayerCompatible.Checked;
      videoDvdBurner.PatchingIFOBUP = chkModifyFiles.Checked;
      // The events are raised off the UI thread. BeginInvoke posts each update without blocking
      // the burner.
      videoDvdBurner.OnProgress += (percent, timeRemaining) => BeginInvoke(new MethodInvoker(() => DvdBurnerOnProgress(percent, timeRemaining)));
      videoDvdBurner.OnVerifyProgress += percent => BeginInvoke(new MethodInvoker(() => DvdBurnerOnVerifyProgress(percent)));
    }

    /// <summary>
    /// Attempts to obtain the file size of the source for burning.
    /// </summary>
    /// <param name="fileSize">
    /// On exit, if the method succeeds, contains the file size of the data in bytes.
    /// If the method fails, the value is undefined.
    /// </param>
    /// <returns>
    /// <c>true</c> if the size is successfully obtained;
    /// <c>false</c> if the file size could not be obtained.
    /// In this case, an error dialog has already been shown and the caller should
    /// not show a further dialog.
    /// </returns>
    private bool TryGetFileSize(out long fileSize)
    {
      string directory = VideoTSFolder;
      fileSize = 0;
      try
      {
        // Recursively sums every file under the folder and counts each one. For example, two 1 GB
        // files in VIDEO_TS and one 2 KB file in a subfolder give about 2 GB and a count of 3.
        foreach (string file in Directory.GetFiles(directory, "*", SearchOption.AllDirectories))
        {
          // The size is added as IO.PathEx.TryGetFileSize reports it for each file.
          fileSize += IO.PathEx.TryGetFileSize(file);
          ++filesToVerify;
        }
      } // end of try
      catch (NotSupportedException)
      {
        MessageBox.Show(this, FormatTranslation("The data source \"{0}\" is not supported.\r\n\r\nPlease select a folder from your hard disk or a network location.", directory), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      catch (System.IO.PathTooLongException)
      {
        MessageBox.Show(this, FormatTranslation("The directory \"{0}\" cannot be found.\r\n\r\nPlease make sure that the directory exists, or select another directory.", directory), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      catch (System.IO.DirectoryNotFoundException)
      {
        MessageBox.Show(this, FormatTranslation("The directory \"{0}\" cannot be found.\r\n\r\nPlease make sure that the directory exists, or select another directory.", directory), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      catch (System.ArgumentException)
      {
        // An empty folder text makes Directory.GetFiles throw ArgumentException, which is reported
        // as a missing directory.
        MessageBox.Show(this, FormatTranslation("The directory \"{0}\" cannot be found.\r\n\r\nPlease make sure that the directory exists, or select another directory.", directory), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      catch (System.IO.IOException)
      {
        MessageBox.Show(this, FormatTranslation("The directory \"{0}\" cannot be accessed.\r\n\r\nPlease make sure that the directory exists and you have permission to read the directory.", directory), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      catch (UnauthorizedAccessException) // There isn't apparently a better way to handle access rights
      {
        MessageBox.Show(this, FormatTranslation("The directory \"{0}\" cannot be accessed.\r\n\r\nPlease make sure that the directory exists and you have permission to read the directory.", directory), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      return true;
    }

    protected override void OnCancelClick(object sender, EventArgs e)
    {
      base.OnCancelClick(sender, e);

      // When idle, Cancel simply closes the dialog.
      if (m_Status == Status.Idle)
      {
        Close();
        return;
      }

      // Both questions default to No. Cancelling the verify pass sets only verificationCancelled,
      // so completion still reports the burn as done.
      if (m_Status == Status.Verifying)
      {
        if (MessageBox.Show(this,
            RM.GetString("Are you sure that you want to cancel the verify process?"),
            Application.ProductName,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          verificationCancelled = true;
          cmdCancel.Tag = null;
          lvwStatus.AddItem(CDBurnerXP.Controls.LogListView.LogType.Information, RM.GetString("Verifying was cancelled by user."));
          videoDvdBurner.Cancel();
        }
      }
      else
      {
        if (MessageBox.Show(this,
            RM.GetString("Are you sure that you want to cancel the current burning process?"),
            Application.ProductName,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          cmdCancel.Tag = null;
          lblStatus.Text = RM.GetString("Status: Aborting burn, please wait...");
          lvwStatus.AddItem(CDBurnerXP.Controls.LogListView.LogType.Warning, RM.GetString("Burning was cancelled by the user, aborting please wait"));
          // Set before the burner is cancelled, so completion skips the shutdown, the messages and
          // any further copies.
          cancelled = true;
          videoDvdBurner.Cancel();
        }
      }
    }

    protected override void SetBurnProcessStartedText()
    {
      // The start log includes the speed description captured before the burn.
      lvwStatus.AddItem(CDBurnerXP.Controls.LogListView.LogType.Information, string.Format(RM.GetString("Burn process started at {0}"), burnSpeedText));
      lblStatus.Text = RM.GetString("Preparing to write disc...");
    }

    protected override void ResetUiAfterWork()
    {
      base.ResetUiAfterWork();
      // Restores the plain title, which the progress updates replace with a percentage.
      SetTitle(RM.GetString("Burn Video DVD"));
    }

    // on second thread
    private void StartBurnThread(object discName)
    {
      try
      {
        // The flag is reset here, on the worker thread, right before the burner runs.
        cancelled = false;
        HandleBurnProcessStarted();
        // The disc name comes from the argument and falls back to null if it is not a string.
        videoDvdBurner.Burn(false, discName as string, string.Empty, string.Empty);
      }
      catch (COMException ex)
      {
        // Invoke blocks until the error is handled, before the finally block queues completion.
        this.Invoke(new MethodInvoker(() => HandleError(ex)));
      }
      finally
      {
        // The drive is unlocked whether the burn succeeded or not, before the completion
        // handler ejects it or starts the next copy.
        BurningEngine.TryUnlock(videoDvdBurner.Drive);
        // Completion is posted on the UI thread after the unlock.
        this.BeginInvoke((MethodInvoker)HandleWriteComplete);
      }
    }

    # region Status Event Handler

    private void HandleWriteComplete()
    {
      // The bar is shown full whatever the outcome.
      prgProgress.Style = ProgressBarStyle.Blocks;
      prgProgress.Value = 100;
      tmrElapsed.Enabled = false;

      // On an error, nothing more is done here, since the error handler has already reported it.
      if (videoDvdBurner.LastErrorCode == STARBURN_RESULT_CODES.BURN_RESULT_OK)
      {
        lblStatus.Text = RM.GetString("Status: Burning completed...");
        // The completion frames start only once, even if this runs again.
        if (Animation.FirstFrame != 50)
        {
          Animation.FirstFrame = 50;
          Animation.LastFrame = 61;
          Animation.Delay = 90;
          Animation.Pause = 500;
          Animation.StartAnimation();
        }

        // Turn off animation and restore the Progress-Style...
        prgProgress.ShowMarquee = false;

        // The completed text is replaced at once by Idle, along with the cleared elapsed time.
        lblStatus.Text = RM.GetString("Status: Idle");
        lblTime.Text = string.Format(RM.GetString("Time Elapsed (hh:mm:ss): {0}"), "");
        prgProgress.Style = ProgressBarStyle.Blocks;

        // Eject the disc only if it was selected in the options.
        if (chkEject.Checked)
          TryEject(this.StarBurnDevice);

        // A cancelled burn skips the shutdown, the messages and any further copies, and goes
        // straight to the UI reset.
        if (!cancelled)
        {
          if (chkShutdown.Checked)
          {
            // Returns without resetting the UI, since the computer is shutting down.
            ExitWindows.ForceShutdown();
            return;
          }
          else
          {
            // Disc was burned at the set speed
            lvwStatus.AddItem(CDBurnerXP.Controls.LogListView.LogType.Information, string.Format(RM.GetString("Burning process is successfully completed at speed {0}"), burnSpeedText));

            // Running time comes from the elapsed and start times.
            TimeSpan runningTime = Utility.TimeSpanSeconds(m_ElapsedTime - m_StartTime);

            // Check if we should burn further copies...
            bool furtherCopiesRequired = FurtherCopiesRequired();

            // ... no more disc(s) to burn
            if (!furtherCopiesRequired)
            {
              // Only after the last copy does the user get a final message, with a variant for a
              // cancelled verify.
              if (verificationCancelled)
              {
                string message = string.Format(RM.GetString("Burning process completed at speed {0}, verifying of the disc was cancelled."), burnSpeedText) 
                                 + Environment.NewLine 
                                 + string.Format(RM.GetString("Total time for operation (hh:mm:ss): {0}"), runningTime.ToString());

                Windows.Forms.TaskDialog.ShowOptionalMessageBox(this, "DataCompletedVerifyCancelled", Application.ProductName, "", message, Windows.Forms.eTaskDialogButtons.OK, Windows.Forms.eSysIcons.Information);
              }
              else
              {
                string message = string.Format(RM.GetString("Burning process is successfully completed at speed {0}"), burnSpeedText)
                                 + Environment.NewLine
                                 + string.Format(RM.GetString("Total time for operation (hh:mm:ss): {0}"), runningTime.ToString());

                Windows.Forms.TaskDialog.ShowOptionalMessageBox(this, "DataCompleted", Application.ProductName, "", message, Windows.Forms.eTaskDialogButtons.OK, Windows.Forms.eSysIcons.Information);                
              }
            }
            else
            {
               // The next copy starts, so the UI is left in its working state.
               BeginBurnNextDisc();
               return;
            }
          }
        }

        ResetUiAfterWork();

        // The bar is cleared only after a successful final copy or a cancel.
        this.prgProgress.Value = 0;
      }
    }

    private void DvdBurnerOnProgress(int percent, int timeRemaining)
    {
      prgProgress.Value = percent;

      // The burning animation and status text start at the first non-zero percent, and the
      // animation is restarted only when switching to its frame range.
      if (percent > 0)
      {
        if (Animation.FirstFrame != 1)
        {
          Animation.FirstFrame = 1;
          Animation.LastFrame = 18;
          Animation.Delay = 80;
          Animation.Pause = 50;
          Animation.StartAnimation();
        }

        lblStatus.Text = RM.GetString("Status: Burning disc...");
      }

      // Updated on every event, including at 0 percent.
      SetTimeRemaining(timeRemaining);

      // Update the titlebar with the burn progress
      SetTitle(FormatTranslation("{0}% Burning To Media - [{1}]", percent, (string.IsNullOrEmpty(txtDiscName.Text) ? RM.GetString("Video DVD") : txtDiscName.Text)));
    }

    private void DvdBurnerOnVerifyProgress(int percent)
    {
      // The first verify event switches the status, so Cancel then offers to cancel the verify
      // pass. It also logs the file count counted by TryGetFileSize, once.
      if (m_Status != Status.Verifying)
      {
        m_Status = Status.Verifying;
        lblStatus.Text = RM.GetString("Status: Verifying disc...");
        lvwStatus.AddItem(CDBurnerXP.Controls.LogListView.LogType.Information, FormatTranslation("Verifying {0} files...", filesToVerify));
      }
      prgProgress.Value = percent;
    }

    # endregion
  }
}
