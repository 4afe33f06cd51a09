using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using FBDPreferences = global::Globals.Globals.WindLDROptions.FBDPreferences;

namespace WindLDR.Globals.WindLDROptions
{
    /// <summary>
    /// The options of the program (language, saving, appearance, web server ports, quick access
    /// toolbar) with the ladder and FBD display preferences. The options live in the
    /// [WindLDROptions] section of WINDLDR.ini: ReadIniSettings loads them at start, the options
    /// dialog writes each key it changes.
    /// </summary>
    public class WindLDROptionsData
    {
        #region Private Variables

        private const int DefaultAutomaticFileSaveDuration = 10;
        private const int DefaultEditPortNumber = 8080;
        private const int DefaultSimulationPortNumber = 8081;

        private static WindLDROptionsData instance;
        private static readonly object instanceLock = new object();
        private static readonly LadderPreferences ladderPreferences = new LadderPreferences();
        private static readonly FBDPreferences fbdPreferences = new FBDPreferences();

        #endregion

        #region Constructor

        private WindLDROptionsData()
        {
            SelectedLanguage = Languages.English.ToString();
            StartupLanguage = SelectedLanguage;
            AutomaticFileSaveDuration = DefaultAutomaticFileSaveDuration;
            BackupFileLocation = string.Empty;
            DefaultFileLocation = string.Empty;
            ThemeColor = string.Empty;
            ScreenTipStyle = string.Empty;
            EditPortNumber = DefaultEditPortNumber;
            SimulationPortNumber = DefaultSimulationPortNumber;
            IsAutocommentimportSIDI = true;
            IsNewprojectCreated = true;
            IsProjectOpenedUploaded = true;
            IsPLCChange = true;
            Commands = new List<string>();
            CommandDetails = new Dictionary<string, Dictionary<string, Bitmap>>();
            SelectedQATItems = new Dictionary<string, Bitmap>();
            DefaultQATItems = new Dictionary<string, Bitmap>();
        }

        #endregion

        #region Static Members

        /// <summary>
        /// The options of the program.
        /// </summary>
        public static WindLDROptionsData Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new WindLDROptionsData();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// The display preferences of the ladder editor.
        /// </summary>
        public static LadderPreferences LadderPreferences
        {
            get
            {
                return ladderPreferences;
            }
        }

        /// <summary>
        /// The display preferences of the function block diagram editor.
        /// </summary>
        public static FBDPreferences FbdPreferences
        {
            get
            {
                return fbdPreferences;
            }
        }

        #endregion

        #region Language

        /// <summary>
        /// Language the program runs in (a Languages name). It is fixed for the whole run: a
        /// language chosen in the options dialog becomes StartupLanguage and is used from the next
        /// start.
        /// </summary>
        public string SelectedLanguage { get; set; }

        /// <summary>
        /// Language stored in WINDLDR.ini, used from the next start.
        /// </summary>
        public string StartupLanguage { get; set; }

        /// <summary>
        /// Set when the options dialog changed StartupLanguage.
        /// </summary>
        public bool IsLanguageChanged { get; set; }

        /// <summary>
        /// Also load the HMI editor's resource strings (WNVResources_*.xml).
        /// </summary>
        public bool LoadWNVResources { get; set; }

        #endregion

        #region Save

        public bool AutomaticFileSave { get; set; }

        /// <summary>Minutes between two automatic saves.</summary>
        public int AutomaticFileSaveDuration { get; set; }

        /// <summary>Set when the options dialog changed the automatic save settings.</summary>
        public bool IsAutoSaveSettingsChanged { get; set; }

        public string BackupFileLocation { get; set; }

        public string DefaultFileLocation { get; set; }

        #endregion

        #region General

        public string ThemeColor { get; set; }

        public string ScreenTipStyle { get; set; }

        /// <summary>Hides the tag name column of the tag editor.</summary>
        public bool IsTagNameColumnHidden { get; set; }

        /// <summary>Imports comments automatically for SDR/SIR devices.</summary>
        public bool IsAutocommentimportSIDI { get; set; }

        /// <summary>Imports comments automatically when a project is created.</summary>
        public bool IsNewprojectCreated { get; set; }

        /// <summary>Imports comments automatically when a project is opened or uploaded.</summary>
        public bool IsProjectOpenedUploaded { get; set; }

        /// <summary>Imports comments automatically when the PLC type is changed.</summary>
        public bool IsPLCChange { get; set; }

        /// <summary>Port of the web page editor.</summary>
        public int EditPortNumber { get; set; }

        /// <summary>Port of the web server used in simulation.</summary>
        public int SimulationPortNumber { get; set; }

        #endregion

        #region Quick access toolbar

        /// <summary>Names of the ribbon tabs whose commands can go on the quick access toolbar.</summary>
        public List<string> Commands { get; private set; }

        /// <summary>
        /// Commands of each ribbon tab: tab name, then "Name||Text" of each command with its image.
        /// </summary>
        public Dictionary<string, Dictionary<string, Bitmap>> CommandDetails { get; private set; }

        /// <summary>Commands on the quick access toolbar ("Name||Text" with the image).</summary>
        public Dictionary<string, Bitmap> SelectedQATItems { get; private set; }

        /// <summary>Commands on the quick access toolbar by default.</summary>
        public Dictionary<string, Bitmap> DefaultQATItems { get; private set; }

        public bool PlaceQATBelowRibbon { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the options from the [WindLDROptions] section (and the FBD preferences) of
        /// WINDLDR.ini. A missing key keeps the current value; the stored language becomes both
        /// SelectedLanguage and StartupLanguage.
        /// </summary>
        public void ReadIniSettings(INIFile iniFile)
        {
            const string section = INIContants.WindLDROptions;
            StartupLanguage = iniFile.ReadValue(section, INIContants.SelectedLanguage, StartupLanguage);
            SelectedLanguage = StartupLanguage;
            IsLanguageChanged = false;
            AutomaticFileSave = iniFile.ReadValue(section, INIContants.AutomaticSave, AutomaticFileSave);
            AutomaticFileSaveDuration = iniFile.ReadValue(section, INIContants.AutomaticSaveDuration, AutomaticFileSaveDuration);
            BackupFileLocation = iniFile.ReadValue(section, INIContants.BackupFileLocation, BackupFileLocation);
            DefaultFileLocation = iniFile.ReadValue(section, INIContants.DefaultSaveLocation, DefaultFileLocation);
            ThemeColor = iniFile.ReadValue(section, INIContants.ThemeColor, ThemeColor);
            ScreenTipStyle = iniFile.ReadValue(section, INIContants.ScreenTipStyle, ScreenTipStyle);
            IsTagNameColumnHidden = iniFile.ReadValue(section, INIContants.TagColumnVisibility, IsTagNameColumnHidden);
            IsAutocommentimportSIDI = iniFile.ReadValue(section, INIContants.AutoCommentImport_SDRSIR, IsAutocommentimportSIDI);
            IsNewprojectCreated = iniFile.ReadValue(section, INIContants.AutoCommentImport_NewProject, IsNewprojectCreated);
            IsProjectOpenedUploaded = iniFile.ReadValue(section, INIContants.AutoCommentImport_OpenUploadProject, IsProjectOpenedUploaded);
            IsPLCChange = iniFile.ReadValue(section, INIContants.AutoCommentImport_PLCTypeChange, IsPLCChange);
            EditPortNumber = iniFile.ReadValue(section, INIContants.WebEditPortNumber, EditPortNumber);
            SimulationPortNumber = iniFile.ReadValue(section, INIContants.WebSimulationPortNumber, SimulationPortNumber);
            LadderPreferences.IsIMEDisabled = iniFile.ReadValue(section, INIContants.IMEDisable, LadderPreferences.IsIMEDisabled);
            LadderPreferences.IsHostNameValidationChecked = iniFile.ReadValue(section, INIContants.ValidateHostName, LadderPreferences.IsHostNameValidationChecked);
            LadderPreferences.IsEmailValidationChecked = iniFile.ReadValue(section, INIContants.ValidateEmailAddress, LadderPreferences.IsEmailValidationChecked);
            LadderPreferences.IsTagNameAutoCompleteChecked = iniFile.ReadValue(section, INIContants.CompleteTagNames, LadderPreferences.IsTagNameAutoCompleteChecked);
            // The zoom the zoom dialog writes, in percent.
            LadderPreferences.ZoomFactor = iniFile.ReadValue("Zoom", INIContants.ZoomScale, 100) / 100f;
            FbdPreferences.ReadIniSettings(iniFile);
        }

        #endregion
    }
}
