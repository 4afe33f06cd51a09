/*
 * Keeps one shared ConfigManager that maps each loaded program file to the device properties read
 * from its PLC configuration file, and that loads and saves the grid, tree and display preferences
 * kept in INI profiles. On first access through Instance, it searches the startup folder for
 * Config.xml, records that folder as ConfigPath and builds a table from normalized IDs to
 * configuration file names. Assigning PrgFiles or PrgFilesEditor subscribes to that collection's
 * change events and runs Add for each file already in it. Add, Update and Remove then keep
 * hostDeviceProperties in step, using the shared ReaderFactory reader chosen from the file name.
 * ReadINIConfig must run before WriteINIConfig, because it sets the profile key both use and
 * registers the profiles in Configuration.Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using TCE.ICore.EvtArgs;
using WindLDR.Globals.ResourceManagement;

namespace Config
{
    public class ConfigManager : IDisposable
    {
        /// <summary>
        /// When true, GetConfigFile ignores the host PLC name and always looks up the key
        /// "FT1ATOUCHANALOG". This applies to every Add or Update made while the flag is set.
        /// </summary>
        public bool isFT1ATouchAnalogSelected = false;

        #region Declarations

        string activeHost = string.Empty;

        string cfgFile = string.Empty;

        /// <summary>
        /// Set by ReadConfigFile to the folder that holds the Config.xml it found. It is the base
        /// folder for the shipped INI files and for every device configuration path that Add and
        /// Update build.
        /// </summary>
        string configPath = string.Empty;

        string workingpath = string.Empty;

        /// <summary>
        /// Filled by ReadTCEGridSettings from the reference INI profile and written back by
        /// WriteINIConfig. The property setter can replace the whole object, and WriteINIConfig
        /// then saves the values of the new object.
        /// </summary>
        Config.Core.TCEDisplaySetting tceDispSettting = new Config.Core.TCEDisplaySetting();

        Config.Core.TCETreeDisplaySetting tceTreeDispSettting = new Config.Core.TCETreeDisplaySetting();
        Config.Core.CRWDisplaySettings crwDispSettting = new Config.Core.CRWDisplaySettings();

        /// <summary>
        /// Loaded from DEVICEDISPLAY/DISPLAYTYPE at the end of ReadINIConfig, with "IDECPLC" as the
        /// default, and saved again by WriteINIConfig.
        /// </summary>
        string deviceDisplayType = string.Empty;

        /// <summary>
        /// Keyed by the program file Name passed to Add or Update, plus the fixed key "PDDEVICE".
        /// Each value is the dictionary that the active reader filled for that file. GetDeviceProps
        /// hands out these same dictionary instances.
        /// </summary>
        private Dictionary<string, Dictionary<string, IDeviceProperty>> hostDeviceProperties;
        /// <summary>
        /// Holds the map built by the most recent Add or Update. The same instance is also stored
        /// in hostDeviceProperties when its key was free.
        /// </summary>
        private Dictionary<string, IDeviceProperty> deviceProperties;
        private Dictionary<string, IDeviceProperty> PDdeviceProperties;

        /// <summary>
        /// Replaced as a whole by each Add or Update with the reader's ReadDeviceDisplayData
        /// result. It therefore reflects the last program file read, not a merge across all files.
        /// </summary>
        private Dictionary<string, DeviceDisplayProperty> hostDeviceDisplayProperties;

        /// <summary>
        /// Maps an ID from Config.xml to a configuration file name. The ID is upper-cased with the
        /// invariant culture and has its spaces removed, and GetConfigFile normalizes host names
        /// the same way before lookup.
        /// </summary>
        private Dictionary<string, string> ConfigFiles;
        private ProgramFiles programFiles;
        private ProgramFiles programFilesEditor;

        /// <summary>
        /// Backing field for the lazily created singleton returned by Instance.
        /// </summary>
        private static ConfigManager cfgManager = null;
        /// <summary>
        /// Key of the preference profile in Configuration.Default.Profiles. It stays empty until
        /// ReadINIConfig assigns it, so the grid readers and WriteINIConfig index the wrong key if
        /// they run before that call.
        /// </summary>
        string tceReferenceINI = string.Empty;
        string tceINI = string.Empty;

        #endregion

        #region Public Methods & Properties
        /// <summary>
        /// Each assignment runs Init, which attaches the four change handlers to the assigned
        /// collection and then loads every file already in it. Assigning the same collection again
        /// attaches the handlers a second time.
        /// </summary>
        public ProgramFiles PrgFiles
        {
            private get { return programFiles; }

            set { programFiles = value; Init(); }
        }

        /// <summary>
        /// Like PrgFiles, but InitEditor subscribes only to added and removed events. Entries from
        /// both collections share hostDeviceProperties, so a file with the same Name in each maps
        /// to one entry.
        /// </summary>
        public ProgramFiles PrgFilesEditor
        {
            private get { return programFilesEditor; }

            set
            {
                programFilesEditor = value;
                InitEditor();
            }
        }
        public string ActiveHost
        {
            get { return this.activeHost; }

            set { this.activeHost = value; }
        }

        public string ConfigFile
        {
            get { return this.cfgFile; }

            set { this.cfgFile = value; }
        }

        public string ConfigPath
        {
            get { return this.configPath; }

            set { this.configPath = value; }
        }

        public string WorkingPath
        {
            get { return this.workingpath; }
            set
            {
                this.workingpath = value;
            }
        }

        public Config.Core.TCEDisplaySetting TceDispSettting
        {
            get { return this.tceDispSettting; }
            set { this.tceDispSettting = value; }
        }

        public Config.Core.TCETreeDisplaySetting TceTreeDispSettting
        {
            get { return this.tceTreeDispSettting; }
            set { this.tceTreeDispSettting = value; }
        }
        public Config.Core.CRWDisplaySettings CRWDispSettting
        {
            get { return this.crwDispSettting; }
            set { this.crwDispSettting = value; }
        }

        public string DeviceDisplayType
        {
            get { return this.deviceDisplayType; }
            set { this.deviceDisplayType = value; }
        }

        /// <summary>
        /// Private, so the only way to create an instance is through Instance. ReadConfigFile runs
        /// here, so ConfigPath and the ID table are ready before any program file is added.
        /// </summary>
        private ConfigManager()
        {
            hostDeviceProperties = new Dictionary<string, Dictionary<string, IDeviceProperty>>();
            hostDeviceDisplayProperties = new Dictionary<string, DeviceDisplayProperty>();
            ConfigFiles = new Dictionary<string, string>();
            ReadConfigFile();
        }

        /// <summary>
        /// Registers two INI profiles and then loads preference values from the reference one. When
        /// TCE_REFERENCE_CONFIG_PATH is set, the reference file lives in a TCE subfolder there and
        /// is seeded from the shipped copy in ConfigPath. Otherwise the shipped copy is read
        /// directly. TCE.ini always comes from ConfigPath.
        /// </summary>
        public void ReadINIConfig()
        {
            try
            {
                // This assignment fixes the profile key that ReadTCEGridSettings,
                // ReadCRWGridSettings, ReadTCETreeSettings and WriteINIConfig all index.
                tceReferenceINI = "TCEPREFERENCE.ini";
                string iniFilePath, sourceFolderPath;
                if (!(string.IsNullOrEmpty(Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH)))
                {
                    iniFilePath = Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH + System.IO.Path.DirectorySeparatorChar + "TCE" + System.IO.Path.DirectorySeparatorChar + tceReferenceINI;
                    sourceFolderPath = configPath + System.IO.Path.DirectorySeparatorChar + tceReferenceINI;
                    // The file is copied only when the per-user file is missing, so values saved
                    // earlier by WriteINIConfig are not overwritten by the shipped defaults.
                    if (!System.IO.File.Exists(iniFilePath))
                    {
                        if (!System.IO.Directory.Exists(Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH + System.IO.Path.DirectorySeparatorChar + "TCE"))
                        {
                            System.IO.Directory.CreateDirectory(Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH + System.IO.Path.DirectorySeparatorChar + "TCE");
                        }
                        // If the shipped copy is also missing, nothing is copied. ReadINIFile then
                        // registers the profile under the per-user path but skips Read because
                        // that file does not exist.
                        if (System.IO.File.Exists(sourceFolderPath))
                        {
                            System.IO.File.Copy(sourceFolderPath, iniFilePath);
                        }

                    }
                    // After this call, the profile's Name is the per-user path, and WriteINIConfig
                    // saves to that file rather than to the shipped copy.
                    ReadINIFile(tceReferenceINI, iniFilePath);

                }
                else
                {
                    ReadINIFile(tceReferenceINI, configPath + System.IO.Path.DirectorySeparatorChar + tceReferenceINI);
                }
                tceINI = "TCE.ini";
                ReadINIFile(tceINI, configPath + System.IO.Path.DirectorySeparatorChar + tceINI);


            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the reference profile then falls back to the shipped
                // copy in ConfigPath before the grid, tree and display reads below index it.
                Common.Logger.Default.Log(ex);
                // ReadINIFile does nothing for a key that is already registered. This call
                // therefore changes the profile only when the failure came before the per-user
                // path was registered.
                ReadINIFile(tceReferenceINI, configPath + System.IO.Path.DirectorySeparatorChar + tceReferenceINI);

            }
            // These reads sit outside the try block, so a malformed value that makes a Convert
            // call throw reaches the caller of ReadINIConfig.
            ReadTCEGridSettings();
            ReadCRWGridSettings();
            ReadTCETreeSettings();
            this.DeviceDisplayType = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("DEVICEDISPLAY", "DISPLAYTYPE", "IDECPLC");

        }

        /// <summary>
        /// Registers fileName as an INI profile once, storing filePath as the profile's Name. It
        /// reads the file only when that path exists. A second call with the same fileName and a
        /// different path is ignored, so the first path registered wins.
        /// </summary>
        void ReadINIFile(string fileName, string filePath)
        {
            if (!Common.ConfigurationReader.Configuration.Default.Profiles.ContainsKey(fileName))
            {

                // Reading is skipped when SetProfileInfo reports failure, and the profile is then
                // never given a path.
                if (Common.ConfigurationReader.Configuration.Default.SetProfileInfo(Common.ConfigurationReader.ConfigType.IniFile, fileName))
                {

                    Common.ConfigurationReader.Configuration.Default.Profiles[fileName].Name = filePath;


                    if (System.IO.File.Exists(Common.ConfigurationReader.Configuration.Default.Profiles[fileName].Name))
                    {
                        Common.ConfigurationReader.Configuration.Default.Profiles[fileName].Read();

                    }
                }
            }


        }
        /// <summary>
        /// Integer widths and heights default to 100. Booleans are stored as "True" or "False" text
        /// and parsed with Convert.ToBoolean, defaulting to "False"; any other text throws
        /// FormatException. INTERVAL defaults to 50000 and goes through Convert.ToUInt64, so a
        /// negative stored value throws. The section and key names must match those in
        /// WriteINIConfig exactly for values to round-trip.
        /// </summary>
        void ReadTCEGridSettings()
        {


            this.tceDispSettting.AddressWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "ADDRESSCOLWIDTH", 100);
            this.tceDispSettting.CommnetWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "COMMENTCOLWIDTH", 100);
            this.tceDispSettting.TagWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "TAGCOLWIDTH", 100);
            this.tceDispSettting.UsedWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "USEDCOLWIDTH", 100);
            this.tceDispSettting.ShowTagCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "SHOWTAGNAME", false.ToString()));
            this.tceDispSettting.ShowCommentCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "SHOWCOMMENT", false.ToString()));
            this.tceDispSettting.TCEOnTop = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "TCEONTOP", false.ToString()));
            this.tceDispSettting.INTERVAL = Convert.ToUInt64(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("DEVICEGENERATIONSETTINGS", "INTERVAL", 50000));
            this.tceDispSettting.INTERVALCOMBOAUTOHIDE = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("DEVICEGENERATIONSETTINGS", "INTERVALCOMBOAUTOHIDE", false.ToString()));

            this.tceDispSettting.HeaderHeight = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "HEADERHEIGHT", 100);
            this.tceDispSettting.HeaderEditorHeight = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "HEADEREDITORHEIGHT", 100);
        }
        /// <summary>
        /// Reads the four tree column settings from the TCETREESETTINGS section, using the same
        /// defaults and boolean parsing as ReadTCEGridSettings.
        /// </summary>
        void ReadTCETreeSettings()
        {
            this.TceTreeDispSettting.ShowABDatatypeColumn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "SHOWABDATATYPE", false.ToString()));
            this.TceTreeDispSettting.ABTagWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "ABTAGWIDTH", 100);
            this.TceTreeDispSettting.ABDataTypeWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "ABDATATYPEWIDTH", 100);
            this.TceTreeDispSettting.ABUsedWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "ABUSEDWIDTH", 100);
        }
        /// <summary>
        /// Reads the column widths, visibility flags and header height from the CRWGRIDDETTINGS
        /// section, with width defaults of 100 and flag defaults of "False". The mixed-case keys
        /// FBDBlOCKTYPEWIDTH and SHOWFBDBlOCKTYPECOLUMN appear the same way in WriteINIConfig, and
        /// any rename has to be made in both places.
        /// </summary>
        void ReadCRWGridSettings()
        {
            this.CRWDispSettting.ProgramNameWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "PROGRAMNAMEWIDTH", 100);
            this.CRWDispSettting.RungWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "RUNGWIDTH", 100);
            this.CRWDispSettting.LineWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "LINEWIDTH", 100);
            this.CRWDispSettting.SymbolWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SYMBOLWIDTH", 100);
            this.CRWDispSettting.TagNameWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "TAGNAMEWIDTH", 100);
            this.CRWDispSettting.DataTypeWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "DATATYPEWIDTH", 100);
            this.CRWDispSettting.RepeatWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "REPEATWIDTH", 100);
            this.CRWDispSettting.CommentWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "COMMENTWIDTH", 100);
            this.CRWDispSettting.FbdProgramNameWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDPROGRAMNAMEWIDTH", 100);
            this.CRWDispSettting.FbdBlockTypeWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDBlOCKTYPEWIDTH", 100);
            this.CRWDispSettting.FbdDeviceAddressWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDDEVICEADDRESSWIDTH", 100);
            this.CRWDispSettting.FbdDataTypeWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDDATATYPEWIDTH", 100);
            this.CRWDispSettting.FbdParameterWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDPARAMETERWIDTH", 100);
            this.CRWDispSettting.ShowProgramNameColumn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWPROGRAMNAMECOLUMN", false.ToString()));
            this.CRWDispSettting.ShowRungCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWRUNGCOULMN", false.ToString()));
            this.CRWDispSettting.ShowLineCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWLINECOULMN", false.ToString()));
            this.CRWDispSettting.ShowSymbolCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWSYMBOLCOULMN", false.ToString()));
            this.CRWDispSettting.ShowTagNameCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWTAGNAMECOULMN", false.ToString()));
            this.CRWDispSettting.ShowDataTypeCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWDATATYPECOULMN", false.ToString()));
            this.CRWDispSettting.ShowRepeatCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWREPEATCOULMN", false.ToString()));
            this.CRWDispSettting.ShowCommentCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWCOMMENTCOULMN", false.ToString()));
            // This flag is set to false on every read. WriteINIConfig stores it under
            // SHOWFBDPROGRAMNAMECOLUMN, but that key is not read back here.
            this.CRWDispSettting.FbdShowProgramNameColumn = false;
            this.CRWDispSettting.FbdShowBlockTypeCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDBlOCKTYPECOLUMN", false.ToString()));
            this.CRWDispSettting.FbdShowDeviceAddrColumn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDDEVICEADDRESSCOLUMN", false.ToString()));
            this.CRWDispSettting.FbdShowDataTypeCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDDATATYPECOLUMN", false.ToString()));
            this.CRWDispSettting.FbdShowParameterCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDPARAMETERCOLUMN", false.ToString()));
            this.CRWDispSettting.ScreenTypeWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SCREENTYPEWIDTH", 100);
            this.CRWDispSettting.ScreenNoWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SCREENNOWIDTH", 100);
            this.CRWDispSettting.PartNameWidth = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "PARTNAMEWIDTH", 100);
            this.CRWDispSettting.ShowScreenTypeColumn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWSCREENTYPECOULMN", false.ToString()));
            this.CRWDispSettting.ShowScreenNoColumn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWSCREENNOCOULMN", false.ToString()));
            this.CRWDispSettting.ShowPartNameCoulmn = Convert.ToBoolean(Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWPARTNAMECOULMN", false.ToString()));
            this.CRWDispSettting.CRWHeaderHeight = Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "CRWHEADERHEIGHT", 100);

        }

        /// <summary>
        /// Gets a property by the Section name.
        /// </summary>
        /// <param name="programFileName">Section name passed as string</param>
        public Dictionary<string, IDeviceProperty> GetDeviceProps(string programFileName)
        {
            // Returns the stored dictionary itself, not a copy, so changes the caller makes are
            // seen by every later caller. Keys are program file Names or "PDDEVICE"; any other
            // name gives null.
            Dictionary<string, IDeviceProperty> props;

            if (hostDeviceProperties.TryGetValue(programFileName, out props))
                return props;

            return null;
        }

        /// <summary>
        /// Returns the live map from the most recent Add or Update. Before any file is loaded, this
        /// is the empty dictionary made in the constructor.
        /// </summary>
        public Dictionary<string, DeviceDisplayProperty> GetDeviceDisplayProperty()
        {
            return hostDeviceDisplayProperties;
        }

        /// <summary>
        /// Empties only the per-file device map. ConfigFiles, the display property map and all
        /// display settings are kept.
        /// </summary>
        public void Clear()
        {
            hostDeviceProperties.Clear();
        }

        /// <summary>
        /// Copies every display setting back into the reference profile, then calls Write and
        /// Refresh on it. The file written is the path stored as the profile's Name, which is the
        /// per-user copy when one was registered. Booleans are written with ToString, giving "True"
        /// or "False", which Convert.ToBoolean reads back.
        /// </summary>
        public void WriteINIConfig()
        {
            if (Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI] != null)
            {
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "ADDRESSCOLWIDTH", this.tceDispSettting.AddressWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "COMMENTCOLWIDTH", this.tceDispSettting.CommnetWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "TAGCOLWIDTH", this.tceDispSettting.TagWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "USEDCOLWIDTH", this.tceDispSettting.UsedWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "SHOWTAGNAME", this.tceDispSettting.ShowTagCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "SHOWCOMMENT", this.tceDispSettting.ShowCommentCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "TCEONTOP", this.tceDispSettting.TCEOnTop.ToString());
                // INTERVAL is written as text. ReadTCEGridSettings turns it back into a ulong with
                // Convert.ToUInt64.
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("DEVICEGENERATIONSETTINGS", "INTERVAL", this.tceDispSettting.INTERVAL.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "HEADERHEIGHT", this.tceDispSettting.HeaderHeight);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "HEADEREDITORHEIGHT", this.tceDispSettting.HeaderEditorHeight);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("DEVICEGENERATIONSETTINGS", "INTERVALCOMBOAUTOHIDE", this.tceDispSettting.INTERVALCOMBOAUTOHIDE.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "SHOWABDATATYPE", TceTreeDispSettting.ShowABDatatypeColumn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABTAGWIDTH", TceTreeDispSettting.ABTagWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABDATATYPEWIDTH", TceTreeDispSettting.ABDataTypeWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABUSEDWIDTH", TceTreeDispSettting.ABUsedWidth);

                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "PROGRAMNAMEWIDTH", this.CRWDispSettting.ProgramNameWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "RUNGWIDTH", this.CRWDispSettting.RungWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "LINEWIDTH", this.CRWDispSettting.LineWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SYMBOLWIDTH", this.CRWDispSettting.SymbolWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "TAGNAMEWIDTH", this.CRWDispSettting.TagNameWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "DATATYPEWIDTH", this.CRWDispSettting.DataTypeWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "REPEATWIDTH", this.CRWDispSettting.RepeatWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "COMMENTWIDTH", this.CRWDispSettting.CommentWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDPROGRAMNAMEWIDTH", this.CRWDispSettting.FbdProgramNameWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDBlOCKTYPEWIDTH", this.CRWDispSettting.FbdBlockTypeWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDDEVICEADDRESSWIDTH", this.CRWDispSettting.FbdDeviceAddressWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDDATATYPEWIDTH", this.CRWDispSettting.FbdDataTypeWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDPARAMETERWIDTH", this.CRWDispSettting.FbdParameterWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWPROGRAMNAMECOLUMN", this.CRWDispSettting.ShowProgramNameColumn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWRUNGCOULMN", this.CRWDispSettting.ShowRungCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWLINECOULMN", this.CRWDispSettting.ShowLineCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWSYMBOLCOULMN", this.CRWDispSettting.ShowSymbolCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWTAGNAMECOULMN", this.CRWDispSettting.ShowTagNameCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWDATATYPECOULMN", this.CRWDispSettting.ShowDataTypeCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWREPEATCOULMN", this.CRWDispSettting.ShowRepeatCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWCOMMENTCOULMN", this.CRWDispSettting.ShowCommentCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDPROGRAMNAMECOLUMN", this.CRWDispSettting.FbdShowProgramNameColumn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDBlOCKTYPECOLUMN", this.CRWDispSettting.FbdShowBlockTypeCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDDEVICEADDRESSCOLUMN", this.CRWDispSettting.FbdShowDeviceAddrColumn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDDATATYPECOLUMN", this.CRWDispSettting.FbdShowDataTypeCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDPARAMETERCOLUMN", this.CRWDispSettting.FbdShowParameterCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SCREENTYPEWIDTH", this.CRWDispSettting.ScreenTypeWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SCREENNOWIDTH", this.CRWDispSettting.ScreenNoWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "PARTNAMEWIDTH", this.CRWDispSettting.PartNameWidth);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWSCREENTYPECOULMN", this.CRWDispSettting.ShowScreenTypeColumn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWSCREENNOCOULMN", this.CRWDispSettting.ShowScreenNoColumn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWPARTNAMECOULMN", this.CRWDispSettting.ShowPartNameCoulmn.ToString());
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "CRWHEADERHEIGHT", this.CRWDispSettting.CRWHeaderHeight);
                // Stores the current DeviceDisplayType so the next ReadINIConfig restores it
                // instead of using the "IDECPLC" default.
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].SetValue("DEVICEDISPLAY", "DISPLAYTYPE", this.DeviceDisplayType);
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].Write();
                Common.ConfigurationReader.Configuration.Default.Profiles[tceReferenceINI].Refresh();
            }
        }

        /// <summary>
        /// Matches on a case-sensitive prefix only. For example, "FC5A-D16RK1" gives true, while
        /// "fc5a-d16rk1" gives false because the case differs. A null name throws
        /// NullReferenceException, since nothing catches it here.
        /// </summary>
        public bool IsIDECPLC(string hostPLCName)
        {

            if (hostPLCName.StartsWith("FT1A") || hostPLCName.StartsWith("FC4A") || hostPLCName.StartsWith("FC5A") || hostPLCName.StartsWith("OpenNet"))
                return true;
            return false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills in the ProgramDeviceProperty structure
        /// from configuration file.
        /// </summary>
        private void LoadConfigurationData()
        {
            // Walks the collection with its First and Next cursor, calling Add for each file until
            // Next returns null. The first file is checked before the do-while, so an empty
            // collection adds nothing.
            if (null == this.PrgFiles)
                return;

            ProgramFile programFile = this.PrgFiles.First;

            if (null != programFile)
            {
                do
                {
                    this.Add(programFile);
                    programFile = this.PrgFiles.Next;
                }
                while (null != programFile);
            }
        }
        /// <summary>
        /// Same cursor walk as LoadConfigurationData, but over the editor collection. It adds into
        /// the same hostDeviceProperties map.
        /// </summary>
        private void LoadEditorConfigurationData()
        {
            if (null == this.PrgFilesEditor)
                return;

            ProgramFile programFile = this.PrgFilesEditor.First;

            if (null != programFile)
            {
                do
                {
                    this.Add(programFile);
                    programFile = this.PrgFilesEditor.Next;
                }
                while (null != programFile);
            }
        }

        /// <summary>
        /// Read the config file.
        /// </summary>
        private void ReadConfigFile()
        {
            // Searches the startup folder and all its subfolders for Config.xml, and uses the
            // first path GetFiles returns for both ConfigPath and the ID table. Any failure, such
            // as unreadable XML, is swallowed, and ConfigFiles keeps whatever rows were added
            // before it.
            try
            {
                // Check for the config.xml file
                string[] cfgFiles = Directory.GetFiles(Application.StartupPath, "Config.xml", SearchOption.AllDirectories);
                // When no Config.xml exists, ConfigPath stays empty and ConfigFiles stays empty,
                // so GetConfigFile returns an empty string for every host.
                if (cfgFiles.Length == 0)
                    return;

                configPath = Directory.GetParent(cfgFiles[0]).FullName;

                DataSet cfgFile = new DataSet();
                cfgFile.ReadXml(cfgFiles[0]);
                // Every table in the DataSet is scanned. Each row must have "ID" and "FileName"
                // columns.
                foreach (DataTable dt in cfgFile.Tables)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            // An ID of "FC5A D16" is stored as "FC5AD16". A duplicate ID makes Add
                            // throw, and the per-row catch skips it, so the first row with that ID
                            // wins. A row missing either column is also skipped.
                            ConfigFiles.Add(dr["ID"].ToString().ToUpperInvariant().Replace(" ", ""), dr["FileName"].ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initializes ConfigManager
        /// </summary>
        private void Init()
        {
            // All four subscriptions are made before the initial load, so files added during the
            // load are also reported through PrgFiles_ProgramFileAdded.
            PrgFiles.ProgramFileAdded += PrgFiles_ProgramFileAdded;
            PrgFiles.ProgramFileRemoved += PrgFiles_ProgramFileRemoved;
            PrgFiles.ProgramFilesCleared += PrgFiles_ProgramFilesCleared;
            PrgFiles.ProgramFilesModified += new EventHandler<PrgFileEventArgs>(PrgFiles_ProgramFilesModified);

            // Files already in the collection are loaded here. After this, only the events keep
            // hostDeviceProperties in step.
            LoadConfigurationData();
        }

        private void InitEditor()
        {
            // Only additions and removals are tracked for the editor collection. Its clears and
            // modifications do not reach this class.
            PrgFilesEditor.ProgramFileAdded += PrgFilesEditor_ProgramFileAdded;
            PrgFilesEditor.ProgramFileRemoved += PrgFilesEditor_ProgramFileRemoved;

            LoadEditorConfigurationData();
        }

        /// <summary>
        /// A modified file has its device map rebuilt from scratch through Update.
        /// </summary>
        private void PrgFiles_ProgramFilesModified(object sender, PrgFileEventArgs e)
        {
            this.Update(e.ChangedProgramFile);
        }

        /// <summary>
        /// Normalizes the host PLC name the same way ReadConfigFile normalized the IDs and looks it
        /// up, so "FT1A Touch" becomes "FT1ATOUCH". A missing key or a null name throws inside the
        /// try, and the method returns an empty string.
        /// </summary>
        private string GetConfigFile(string hostPLCName)
        {
            try
            {
                if (this.isFT1ATouchAnalogSelected)
                {
                    return ConfigFiles["FT1ATouchAnalog".ToUpperInvariant().Replace(" ", "")];
                }
                return ConfigFiles[hostPLCName.ToUpperInvariant().Replace(" ", "")];
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Add a ProgramDeviceProperty structure for a HG&lt;ver&gt; file
        /// in the collection
        /// </summary>
        /// <param name="programFile">ProgramFile instance</param>
        private void Add(ProgramFile programFile)
        {
            // Picks a reader from the configuration file name, points it at ConfigPath plus that
            // file, reads the file's device properties into a new map, and records the display
            // data. It then also reads the "PDDEVICE" properties when their SIF file is present.
            // Every exception is swallowed, so a file that fails to load leaves whatever entries
            // were made before the failure.
            try
            {
                programFile.ConfigFile = this.GetConfigFile(programFile.HostPLCName);
                // The SIF test lower-cases the file name first, while the TAGRANGEXML test below
                // is case-sensitive. When neither matches, ActiveReaderType keeps the value set by
                // the previous Add or Update.
                if (programFile.ConfigFile.ToLowerInvariant().Contains(Common.Defines.CONST.SIF))
                {
                    Config.Core.ReaderFactory.Instance.ActiveReaderType = Common.Defines.ConfigFileType.SifConfigReader;
                }
                else if (programFile.ConfigFile.Contains(Common.Defines.CONST.TAGRANGEXML))
                {
                    Config.Core.ReaderFactory.Instance.ActiveReaderType = Common.Defines.ConfigFileType.XmlConfigReader;
                }
                // The path is joined with a backslash, and GetConfigFile is called again with the
                // same host name, so it gives the same file name as stored in
                // programFile.ConfigFile.
                Config.Core.ReaderFactory.Instance.ActiveReader.ConfigFile = string.Format(@"{0}\{1}", this.ConfigPath, this.GetConfigFile(programFile.HostPLCName));
                // Sections are added to the shared reader's list. This class does not remove them,
                // so the list grows with each Add and Update.
                Config.Core.ReaderFactory.Instance.ActiveReader.ReadableDeviceProps.Add(programFile.Section);

                deviceProperties = new Dictionary<string, IDeviceProperty>();
                // When the Name is already present, the new map is not stored. The read below
                // fills a dictionary that is then dropped, and GetDeviceProps keeps returning the
                // earlier map.
                if (!hostDeviceProperties.ContainsKey(programFile.Name))
                {
                    hostDeviceProperties.Add(programFile.Name, deviceProperties);
                }
                Config.Core.ReaderFactory.Instance.ActiveReader.Read(deviceProperties);
                // Only the display data from the last file read is kept.
                hostDeviceDisplayProperties = Config.Core.ReaderFactory.Instance.ActiveReader.ReadDeviceDisplayData();

                // The file name comes from a localized resource string and is joined to the
                // executable's folder.
                string SifpdFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + XMLResourceManager.Default.GetMLString("IDS_HG_SIF_FILE_NV4");
                if (File.Exists(SifpdFile)) // to Read fro PD device also ....
                {
                    // This switch leaves ActiveReaderType set to the SIF reader after Add returns,
                    // which affects the next Add or Update whose file name matches neither
                    // constant.
                    Config.Core.ReaderFactory.Instance.ActiveReaderType = Common.Defines.ConfigFileType.SifConfigReader;
                    Config.Core.ReaderFactory.Instance.ActiveReader.ConfigFile = SifpdFile;
                    Config.Core.ReaderFactory.Instance.ActiveReader.ReadableDeviceProps.Add("PDDEVICE");

                    PDdeviceProperties = new Dictionary<string, IDeviceProperty>();
                    // As with program files, only the first "PDDEVICE" map is stored. Later Adds
                    // read into a fresh map that is then dropped.
                    if (!hostDeviceProperties.ContainsKey("PDDEVICE"))
                    {
                        hostDeviceProperties.Add("PDDEVICE", PDdeviceProperties);
                    }
                    Config.Core.ReaderFactory.Instance.ActiveReader.Read(PDdeviceProperties);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Rebuilds one file's device map. Unlike Add, it first removes any existing entry, so the
        /// new map always replaces the old one. The "PDDEVICE" step is not repeated. Exceptions are
        /// swallowed.
        /// </summary>
        private void Update(ProgramFile programFile)
        {
            try
            {
                programFile.ConfigFile = this.GetConfigFile(programFile.HostPLCName);
                if (programFile.ConfigFile.ToLowerInvariant().Contains(Common.Defines.CONST.SIF))
                {
                    Config.Core.ReaderFactory.Instance.ActiveReaderType = Common.Defines.ConfigFileType.SifConfigReader;
                }
                else if (programFile.ConfigFile.Contains(Common.Defines.CONST.TAGRANGEXML))
                {
                    Config.Core.ReaderFactory.Instance.ActiveReaderType = Common.Defines.ConfigFileType.XmlConfigReader;
                }
                Config.Core.ReaderFactory.Instance.ActiveReader.ConfigFile = string.Format(@"{0}\{1}", this.ConfigPath, this.GetConfigFile(programFile.HostPLCName));
                Config.Core.ReaderFactory.Instance.ActiveReader.ReadableDeviceProps.Add(programFile.Section);

                if (hostDeviceProperties.ContainsKey(programFile.Name))
                {
                    hostDeviceProperties.Remove(programFile.Name);
                }

                deviceProperties = new Dictionary<string, IDeviceProperty>();
                // The new map is stored before Read runs. If Read throws, the entry stays with
                // whatever it holds at that point.
                hostDeviceProperties.Add(programFile.Name, deviceProperties);
                Config.Core.ReaderFactory.Instance.ActiveReader.Read(deviceProperties);
                // As in Add, this replaces the display map with the data from this file.
                hostDeviceDisplayProperties = Config.Core.ReaderFactory.Instance.ActiveReader.ReadDeviceDisplayData();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Removes the device map for one program file Name. A name that is not present is ignored,
        /// and the "PDDEVICE" entry and the display map stay.
        /// </summary>
        private void Remove(string progarmFile)
        {
            hostDeviceProperties.Remove(progarmFile);
        }

        /// <summary>
        /// Removal from either collection deletes the same shared entry, because both use the
        /// program file Name as the key.
        /// </summary>
        public void PrgFiles_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            Remove(e.ProgramFileName);
        }

        /// <summary>
        /// Runs the full Add path, including the "PDDEVICE" check, for each newly added file.
        /// </summary>
        public void PrgFiles_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            Add(e.ChangedProgramFile);
        }

        /// <summary>
        /// A cleared program collection empties the device map for every file, including entries
        /// that came from the editor collection and "PDDEVICE".
        /// </summary>
        public void PrgFiles_ProgramFilesCleared(object sender, EventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// Editor additions share Add with the main collection, so a name already loaded there
        /// keeps its earlier map.
        /// </summary>
        public void PrgFilesEditor_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            Add(e.ChangedProgramFile);
        }

        public void PrgFilesEditor_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            Remove(e.ProgramFileName);
        }
        #endregion

        #region Static Properties & Methods

        /// <summary>
        /// Gets the ConfigManager singleton.
        /// </summary>
        public static ConfigManager Instance
        {
            // The instance is created on first access, which also runs ReadConfigFile. Later
            // accesses return that same object.
            get
            {
                if (cfgManager == null)
                {
                    cfgManager = new ConfigManager();
                }
                return cfgManager;
            }
        }
        #endregion

        /// <summary>
        /// Available only through an IDisposable reference. Both calls empty the same
        /// hostDeviceProperties map. The singleton field, ConfigFiles, the display settings and the
        /// event subscriptions remain, so Instance keeps returning this object afterwards.
        /// </summary>
        void IDisposable.Dispose()
        {
            hostDeviceProperties.Clear();
            this.Clear();
        }
    }
}
