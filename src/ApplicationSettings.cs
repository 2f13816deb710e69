/*
 * Keeps the application's user settings as public static properties and copies them to and from an
 * INI file by reflection. Each property carries an IniCategory attribute naming its INI section
 * and an optional default, and the property name is used as the key within that section. Load and
 * Save walk all public static properties, pick the section from the attribute and convert by
 * property type (string, bool, int, long, Point or Size); properties of any other type are
 * skipped. GetIniFile chooses the file on every call, using the Portable flag that IsPortable
 * reads from Config.ini. The temp-path helpers read UseCustomTempFolder and CustomTempFolder, so
 * they follow whatever Load last assigned.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;

using CDBurnerXP.IO;

namespace CDBurnerXP
{
    /// <summary>
    /// Settings hold their CLR defaults (false, 0, null, Point.Empty) until Load runs, so code that
    /// reads them earlier does not see the INI values or the attribute defaults.
    /// </summary>
    public static class ApplicationSettings
    {
        #region IniCategory

        /// <summary>
        /// Marks a setting with its INI section and an optional default. The default is typed
        /// object so that strings, bools and ints can all be given, and Load interprets it
        /// according to the property's type.
        /// </summary>
        class IniCategory : Attribute
        {
            string category = string.Empty;
            /// <summary>
            /// Null means no default was given: Load then passes null as a string default and "0"
            /// as an int or long default.
            /// </summary>
            object defaultValue = null;

            public string Category
            {
                get
                {
                    return this.category;
                }
            }

            public object DefaultValue
            {
                get
                {
                    return this.defaultValue;
                }
            }

            /// <summary>
            /// Leaves DefaultValue null.
            /// </summary>
            public IniCategory(string category)
            {
                this.category = category;
            }

            public IniCategory(string category, object defaultValue)
            {
                this.category = category;
                this.defaultValue = defaultValue;
            }
        }

        #endregion IniCategory

        #region General

        [IniCategory("General")]
        public static string AppLanguage { set; get; }

        [IniCategory("General")]
        public static bool ExitToNotify { set; get; }

        /// <summary>
        /// Load turns the default into the string "2" for GetValue and then parses the result with
        /// Conversion.ToInt.
        /// </summary>
        [IniCategory("General", 2)]
        public static int ToolbarDisplayStyle { set; get; }

        [IniCategory("General")]
        public static bool OnlyUseSingleUnit { set; get; }

        [IniCategory("General", false)]
        public static bool StartLastUsedProjectType { set; get; }

        [IniCategory("General")]
        public static bool LoggingEnabled { set; get; }

        /// <summary>
        /// The default -1 reaches GetValue as the string "-1".
        /// </summary>
        [IniCategory("General", -1)]
        public static int LoggingLevel { set; get; }

        [IniCategory("General")]
        public static bool UseSPTD { set; get; }

        [IniCategory("General")]
        public static bool UseCustomTempFolder { set; get; }

        [IniCategory("General")]
        public static int LastUsedProjectType { set; get; }

        [IniCategory("General")]
        public static string CustomTempFolder { set; get; }

        [IniCategory("General", true)]
        public static bool AutoUpdate { set; get; }

        [IniCategory("General", false)]
        public static bool PreventDefaultDragDrop { set; get; }

        [IniCategory("General", false)]
        public static bool UseFastFolderSynchronisation { get; set; }

        #endregion General

        #region Data

        [IniCategory("Data")]
        public static string DataExplorerPath { set; get; }

        [IniCategory("Data", true)]
        public static bool DataExplorer { set; get; }

        [IniCategory("Data", false)]
        public static bool IgnoreFileRenameRequirements { set; get; }

        [IniCategory("Data", true)]
        public static bool DataCacheFilesAutomatically { set; get; }

        [IniCategory("Data", false)]
        public static bool DataCacheNetworkFilesAutomatically { set; get; }

        [IniCategory("Data")]
        public static bool DataUpdateAutomatically { set; get; }

        [IniCategory("Data")]
        public static bool DataBurnVerify { set; get; }

        [IniCategory("Data")]
        public static bool DataBurnFinalize { set; get; }

        [IniCategory("Data")]
        public static bool DataUseDiscAtOnce { set; get; }

        [IniCategory("Data", true)]
        public static bool DataBurnEject { set; get; }

        [IniCategory("Data")]
        public static bool DataTileVertical { set; get; }

        [IniCategory("Data")]
        public static bool DataMode2XA { set; get; }

        [IniCategory("Data", true)]
        public static bool DataAskForSettings { set; get; }

        /// <summary>
        /// Point settings are read with GetPoint without a default, so a default given in the
        /// attribute would not be used.
        /// </summary>
        [IniCategory("Data")]
        public static Point DataDropFormLocation { set; get; }

        /// <summary>
        /// An explicit empty default sends "" to GetValue, while string settings with no default
        /// send null.
        /// </summary>
        [IniCategory("Data", "")]
        public static string DataFilePattern { set; get; }

        [IniCategory("Data", true)]
        public static bool DataFilePatternInclude { set; get; }

        [IniCategory("Data", true)]
        public static bool DataFilePatternShowInBrowser { set; get; }

        [IniCategory("Data")]
        public static string DataSaveISOPath { set; get; }

        [IniCategory("Data")]
        public static string DataVideoLayoutPath { set; get; }

        [IniCategory("Data", 1)]
        public static int DataExplorerViewStyle { set; get; }

        [IniCategory("Data")]
        public static int DataSplitterExplorer { set; get; }

        [IniCategory("Data")]
        public static int DataSplitterVertical { set; get; }

        [IniCategory("Data")]
        public static int DataSplitterLayout { set; get; }

        /// <summary>
        /// Long settings with no default fall back to the string "0" and are parsed with
        /// Conversion.ToLong.
        /// </summary>
        [IniCategory("Data")]
        public static long LastDataBurnSpeed { set; get; }

        [IniCategory("Data", -1)]
        public static int DataFileSystemType { set; get; }

        [IniCategory("Data", -1)]
        public static int DataUdfVersion { set; get; }

        [IniCategory("Data", -1)]
        public static int DataIsoLevel { set; get; }

        [IniCategory("Data")]
        public static string DataLastDeviceUsed { set; get; }

        [IniCategory("Data")]
        public static string DataFloppyImagePath { set; get; }

        [IniCategory("Data")]
        public static string DataCopyImagePath { set; get; }

        [IniCategory("Data")]
        public static string CopySourceDevice { set; get; }

        [IniCategory("Data")]
        public static bool CopyDisableHardwareEC { set; get; }

        [IniCategory("Data")]
        public static bool CopyIgnoreUnreadableData { set; get; }

        [IniCategory("Data", 3)]
        public static int CopyReadRetries { set; get; }

        [IniCategory("Data")]
        public static int CopyImageType { set; get; }

        [IniCategory("Data")]
        public static bool CopyEjectDisc { set; get; }

        [IniCategory("Data", true)]
        public static bool CopyFinaliseDisc { set; get; }

        [IniCategory("Data")]
        public static string DataConvertTargetPath { set; get; }

        [IniCategory("Data")]
        public static string DataSaveCompilationPath { set; get; }

        /// <summary>
        /// When the INI file has no DataLabel entry, Load assigns "Disc".
        /// </summary>
        [IniCategory("Data", "Disc")]
        public static string DataLabel { set; get; }

        [IniCategory("Data")]
        public static string DataCachePath { set; get; }

        [IniCategory("Data", true)]
        public static bool DoubleLayerCompatible { set; get; }

        [IniCategory("Data", true)]
        public static bool PadDvdSize { set; get; }

        [IniCategory("Data", true)]
        public static bool ModifyIfoBupFiles { set; get; }

        [IniCategory("Data")]
        public static string VideoLastDeviceUsed { set; get; }

        #endregion Data

        #region ISO

        /// <summary>
        /// The section name is written exactly as given, so these keys go under "Iso".
        /// </summary>
        [IniCategory("Iso", true)]
        public static bool IsoEjectDisc { set; get; }

        [IniCategory("Iso", true)]
        public static bool IsoFinalize { set; get; }

        [IniCategory("Iso")]
        public static bool IsoMode2XA { get; set; }

        [IniCategory("Iso")]
        public static string IsoLastDeviceUsed { set; get; }

        [IniCategory("Iso")]
        public static string LastUsedIsoPath { set; get; }

        #endregion ISO

        #region Audio

        [IniCategory("Audio")]
        public static string AudioExplorerPath { set; get; }

        [IniCategory("Audio", true)]
        public static bool AudioAutoCDText { set; get; }

        [IniCategory("Audio", 1)]
        public static int AudioExplorerViewStyle { set; get; }

        /// <summary>
        /// An explicit 0 gives the same result as no default, because int settings without one also
        /// fall back to "0".
        /// </summary>
        [IniCategory("Audio", 0)]
        public static int AudioReplayGain { set; get; }

        [IniCategory("Audio")]
        public static bool AudioTileVertical { set; get; }

        [IniCategory("Audio")]
        public static int AudioSplitterExplorer { set; get; }

        [IniCategory("Audio", 2)]
        public static int AudioPauseLength { set; get; }

        [IniCategory("Audio")]
        public static int AudioSplitterVertical { set; get; }

        [IniCategory("Audio", true)]
        public static bool AudioExplorer { set; get; }

        [IniCategory("Audio", true)]
        public static bool AudioCloseDisc { set; get; }

        [IniCategory("Audio", true)]
        public static bool AudioBurnEject { set; get; }

        [IniCategory("Audio")]
        public static bool AudioBurnGapless { set; get; }

        [IniCategory("Audio")]
        public static int AudioCrossfadingDuration { set; get; }

        [IniCategory("Audio", true)]
        public static bool AudioShowPlayer { set; get; }

        /// <summary>
        /// Read with GetSize and written with SetSize, so the attribute default does not apply here
        /// either.
        /// </summary>
        [IniCategory("Audio")]
        public static Size AudioPlayerSize { set; get; }

        [IniCategory("Audio")]
        public static Point AudioPlayerPos { set; get; }

        [IniCategory("Audio")]
        public static string AudioOpenPlaylistFolder { set; get; }

        [IniCategory("Audio")]
        public static string AudioSaveCompilationPath { set; get; }

        [IniCategory("Audio")]
        public static string AudioLastDeviceUsed { set; get; }

        [IniCategory("Audio", "")]
        public static string AudioFilePattern { set; get; }

        [IniCategory("Audio", true)]
        public static bool AudioFilePatternInclude { set; get; }

        [IniCategory("Audio", true)]
        public static bool AudioFilePatternShowInBrowser { set; get; }

        [IniCategory("Audio")]
        public static long LastAudioBurnSpeed { set; get; }

        [IniCategory("Audio", true)]
        public static bool CDTextEnabled { set; get; }

        #endregion Audio

        #region Static members

        /// <summary>
        /// This property has no setter and no attribute, so Load skips it through the CanWrite
        /// check. Save still reads it as a string and writes the computed path under "General". It
        /// does not create the folder; only the parent folder from GetTempPath is created.
        /// </summary>
        public static string RemoveableMediaCache
        {
            get
            {
                return Path.Combine(GetTempPath(), "FromRemovableMedia");
            }
        }

        /// <summary>
        /// Returns a new IniFile on every call. In portable mode the file sits next to the entry
        /// assembly; otherwise it comes from the constructor that takes the name "UserSettings" and
        /// a true flag.
        /// </summary>
        private static IniFile GetIniFile()
        {
            if (IsPortable())
            {
                string entry = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                return new IniFile(Path.Combine(entry, "UserSettings.ini"));
            }

            return new IniFile("UserSettings", true);
        }

        /// <summary>
        /// Uses "tmp" as the extension, giving a GUID-named .tmp path in the current temp folder.
        /// </summary>
        public static string GetTempFileName()
        {
            return ApplicationSettings.GetTempFileName("tmp");
        }

        /// <summary>
        /// Failures while creating the folder are swallowed, so the returned path may not exist and
        /// callers get no signal of it.
        /// </summary>
        public static string GetTempRipPath()
        {
            string path = Path.Combine(ApplicationSettings.GetTempPath(), "TempRips");

            try
            {
                Directory.CreateDirectory(path);
            }
            catch { }

            return path;
        }

        public static string GetTempRipFile()
        {
            return GetTempRipFile(string.Empty);
        }

        /// <summary>
        /// Example: "Song" gives &lt;temp&gt;\TempRips\&lt;guid&gt;\Song.wav, and null or empty
        /// gives ...\&lt;guid&gt;\Track.wav. Each call creates its own GUID folder, so repeated
        /// names do not collide. On any exception the method returns Path.GetTempFileName instead,
        /// which creates an empty .tmp file in the system temp folder rather than a .wav path.
        /// </summary>
        public static string GetTempRipFile(string desiredFilename)
        {
            try
            {
                // Guid.ToString() uses the hyphenated "D" format, unlike the "N" format used in
                // GetTempFileName(string).
                var path = Path.Combine(GetTempRipPath(),
                    Guid.NewGuid().ToString());
                Directory.CreateDirectory(path);

                var filename = string.IsNullOrEmpty(desiredFilename)
                    ? "Track"
                    : desiredFilename;
                filename += ".wav";

                return Path.Combine(path, filename);
            }
            catch
            {
                return Path.GetTempFileName();
            }
        }

        /// <summary>
        /// Uses the custom folder only when UseCustomTempFolder is set.
        /// </summary>
        public static string GetTempPath()
        {
            string path = ApplicationSettings.UseCustomTempFolder ?
                ApplicationSettings.CustomTempFolder :
                Path.GetTempPath();

            try
            {
                // Directory.CreateDirectory throws for a null or empty path as well as for invalid
                // or inaccessible ones. Each of these cases falls back to the system temp folder.
                Directory.CreateDirectory(path); // Ensures that path is present
            }
            catch (Exception)
            {
                return Path.GetTempPath();
            }

            return path;
        }

        /// <summary>
        /// The extension must not be null. Leading dots are trimmed, so "wav" and ".wav" both give
        /// &lt;temp&gt;\&lt;32 hex digits&gt;.wav. The method only builds the name and does not
        /// create the file.
        /// </summary>
        public static string GetTempFileName(string extension)
        {
            return Path.Combine(ApplicationSettings.GetTempPath(),
                Guid.NewGuid().ToString("N") + "." + extension.TrimStart(new char[] { '.' }));
        }

        /// <summary>
        /// Check is Portable mode active.
        /// </summary>
        /// <returns></returns>
        public static bool IsPortable()
        {
            // Config.ini is read again on every call, and its result decides which settings file
            // GetIniFile opens.
            string entry = Path.GetDirectoryName(
                Assembly.GetEntryAssembly().Location);
            IniFile configFile = new IniFile(Path.Combine(entry, "Config.ini"));
            // False is passed as the default, so portable mode is off unless the CDBurnerXP
            // section sets Portable.
            return configFile.GetBoolValue("CDBurnerXP", "Portable", false);
        }

        /// <summary>
        /// Method to load the current application settings
        /// </summary>
        public static void Load()
        {
            // Opens the same file that Save writes, so the two calls round-trip through identical
            // section and key names.
            IniFile file = GetIniFile();

            // Getter-only properties such as RemoveableMediaCache are returned here as well and
            // are filtered out below.
            foreach (PropertyInfo property in typeof(ApplicationSettings).GetProperties(
                BindingFlags.Static | BindingFlags.Public))
            {
                IniCategory category = (Attribute.GetCustomAttribute(property, typeof(IniCategory)) as IniCategory);
                // A property without the attribute falls back to the "General" section.
                string key = category == null ? "General" : category.Category;

                // Skips read-only properties. These are the only ones a reflective SetValue could
                // not assign.
                if (property.CanWrite)
                {
                    if (property.PropertyType == typeof(string))
                    {
                        // A non-string default, such as an int, becomes null through the "as"
                        // cast.
                        property.SetValue(null,
                            file.GetValue(key, property.Name, category.DefaultValue as string), null);
                    }
                    else if (property.PropertyType == typeof(bool))
                    {
                        // The default goes through Conversion.ToBoolean, so the boxed true or
                        // false from the attribute becomes the fallback for GetBoolValue.
                        property.SetValue(null,
                            file.GetBoolValue(key, property.Name,
                            Conversion.ToBoolean(category.DefaultValue)), null);
                    }
                    else if (property.PropertyType == typeof(int))
                    {
                        // Example: DataIsoLevel has default -1, so GetValue receives "-1". If the
                        // key is absent, "-1" comes back and Conversion.ToInt yields -1.
                        string defaultValue = category.DefaultValue == null ? "0" : category.DefaultValue.ToString();
                        property.SetValue(null,
                            Conversion.ToInt(file.GetValue(key, property.Name, defaultValue)), null);
                    }
                    else if (property.PropertyType == typeof(long))
                    {
                        string defaultValue = category.DefaultValue == null ? "0" : category.DefaultValue.ToString();
                        property.SetValue(null,
                            Conversion.ToLong(file.GetValue(key, property.Name, defaultValue)), null);
                    }
                    else if (property.PropertyType == typeof(Point))
                    {
                        // GetPoint takes no default, so any fallback value is decided by IniFile.
                        property.SetValue(null, file.GetPoint(key, property.Name), null);
                    }
                    else if (property.PropertyType == typeof(Size))
                    {
                        property.SetValue(null, file.GetSize(key, property.Name), null);
                    }
                }
            }
        }

        /// <summary>
        /// Method to save the current application settings
        /// </summary>
        public static void Save()
        {
            // Unlike Load, this loop writes every public static property of a handled type,
            // whether or not it is writable.
            IniFile file = GetIniFile();

            foreach (PropertyInfo property in typeof(ApplicationSettings).GetProperties(
                BindingFlags.Static | BindingFlags.Public))
            {
                IniCategory category = (Attribute.GetCustomAttribute(property, typeof(IniCategory)) as IniCategory);
                string key = category == null ? "General" : category.Category;
                // The value is boxed, and the casts below unbox it to the property's exact type.
                object value = property.GetValue(null, null);

                if (property.PropertyType == typeof(string))
                {
                    file.SetValue(key, property.Name, value as string);
                }
                else if (property.PropertyType == typeof(bool))
                {
                    // The bool is written through SetBoolValue so that Load can read it back with
                    // GetBoolValue.
                    file.SetBoolValue(key, property.Name, (bool)value);
                }
                else if (property.PropertyType == typeof(int))
                {
                    // Int and long values are written as text so that Load can parse them back
                    // with Conversion.ToInt or Conversion.ToLong.
                    file.SetValue(key, property.Name, ((int)value).ToString());
                }
                else if (property.PropertyType == typeof(long))
                {
                    file.SetValue(key, property.Name, ((long)value).ToString());
                }
                else if (property.PropertyType == typeof(Point))
                {
                    // Written with SetPoint, which matches the GetPoint call in Load.
                    file.SetPoint(key, property.Name, (Point)value);
                }
                else if (property.PropertyType == typeof(Size))
                {
                    file.SetSize(key, property.Name, (Size)value);
                }
            }
        }

        #endregion Static members
    }
}
