/*
 * Wraps the StarBurnX DVD-Video burner and forwards every overridden property and method to the
 * base class, except Burn. A caller sets VerifyData before calling Burn. Burn runs the base burn
 * and then, if the flag is set, runs Verify on the same instance after the base burn returns.
 * Directories, drive, speed, session and layer settings all pass straight through, so values set
 * here are the ones the base burner uses.
 */
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Burning
{
    public class DvdVideoBurner : DVDVideoBurnerClass
    {
        #region Fields
        /// <summary>
        /// Starts as false, so Burn does no verification unless a caller turns it on. Only Burn
        /// reads this flag.
        /// </summary>
        private bool verifyData;
        #endregion

        #region Properties
        public bool VerifyData
        {
            get { return verifyData; }
            set { verifyData = value; }
        }

        public override string AudioDirectory
        {
            get
            {
                return base.AudioDirectory;
            }
            set
            {
                base.AudioDirectory = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// TestBurn passes through unchanged. When VerifyData is true, verification also runs after
        /// a test burn, because the flag is the only condition checked.
        /// </summary>
        public override void Burn(bool TestBurn, string VolumeName, string PublisherName, string ApplicationName)
        {
            base.Burn(TestBurn, VolumeName, PublisherName, ApplicationName);

            // Verification starts only once base.Burn has returned. If the base burn throws, the
            // exception leaves this method and Verify is not reached.
            if (verifyData)
            {
                // This is a virtual call, so it goes through the Verify override below and from
                // there to the base class.
                Verify();
            }
        }

        public override void Cancel()
        {
            base.Cancel();
        }

        public override bool DoubleLayerCompatibleMode
        {
            get
            {
                return base.DoubleLayerCompatibleMode;
            }
            set
            {
                base.DoubleLayerCompatibleMode = value;
            }
        }

        public override Drive Drive
        {
            get
            {
                return base.Drive;
            }
            set
            {
                base.Drive = value;
            }
        }

        public override string ExtraFilesDirectory
        {
            get
            {
                return base.ExtraFilesDirectory;
            }
            set
            {
                base.ExtraFilesDirectory = value;
            }
        }

        public override bool KeepSessionOpened
        {
            get
            {
                return base.KeepSessionOpened;
            }
            set
            {
                base.KeepSessionOpened = value;
            }
        }

        /// <summary>
        /// The error members are read-only passthroughs. This class keeps no error state of its
        /// own, so all error details come from the base burner.
        /// </summary>
        public override string LastError
        {
            get { return base.LastError; }
        }

        public override STARBURN_RESULT_CODES LastErrorCode
        {
            get { return base.LastErrorCode; }
        }

        public override int LastWin32ErrorCode
        {
            get { return base.LastWin32ErrorCode; }
        }

        public override bool LockTray
        {
            get
            {
                return base.LockTray;
            }
            set
            {
                base.LockTray = value;
            }
        }

        public override bool NextSessionAllowed
        {
            get
            {
                return base.NextSessionAllowed;
            }
            set
            {
                base.NextSessionAllowed = value;
            }
        }

        public override bool Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
            }
        }

        public override bool PatchingIFOBUP
        {
            get
            {
                return base.PatchingIFOBUP;
            }
            set
            {
                base.PatchingIFOBUP = value;
            }
        }

        /// <summary>
        /// Saving an image only forwards to the base class and never triggers verification,
        /// whatever VerifyData is set to.
        /// </summary>
        public override void SaveImageFile(string FileName, string VolumeName, string PublisherName, string ApplicationName)
        {
            base.SaveImageFile(FileName, VolumeName, PublisherName, ApplicationName);
        }

        /// <summary>
        /// Burn calls this after a burn when VerifyData is set. Callers can also call it directly.
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }

        public override string VideoDirectory
        {
            get
            {
                return base.VideoDirectory;
            }
            set
            {
                base.VideoDirectory = value;
            }
        }

        public override int WriteSpeed
        {
            get
            {
                return base.WriteSpeed;
            }
            set
            {
                base.WriteSpeed = value;
            }
        }
        #endregion
    }
}
