/*
 * Holds several hundred fixed strings as public const fields of one class, grouped by #region into
 * communication, window and status-bar state, editor colours, dialog sizes, general options,
 * download and upload choices, print settings, monitor charts, system-version grid columns and
 * configuration-file command texts. No method, field or instance state exists here, so there is no
 * call order to keep; callers read a text as INIContants.Name. Every member is a public const
 * string, and C# copies const values into each referencing assembly at compile time, so an edited
 * value reaches a caller only after that caller is rebuilt. The values mix spaces, underscores,
 * capitals and lowercase, and several differ from their member names, so the exact text, not the
 * name, is what any comparison sees.
 */
using System;

namespace WindLDR.Globals.Constants
{

    /// <summary>
    /// Const fields are implicitly static, and C# rejects reading a const through an instance, so
    /// these texts are reached only as INIContants.Member. Creating an instance therefore gives no
    /// access to them. Being compile-time constants, they can also appear in switch case labels and
    /// attribute arguments, where ordinary static fields cannot.
    /// </summary>
    public class INIContants
    {
        /// <summary>
        /// Spaced texts such as "Device Number" sit beside joined ones such as "BaudRate" and
        /// "DataLength" in the same group. Any text comparison must use the value exactly as
        /// written, space included.
        /// </summary>
        public const string DeviceNumber = "Device Number";
        public const string BaudRate = "BaudRate";
        public const string DataLength = "DataLength";
        public const string Parity = "Parity";
        public const string StopBits = "StopBits";
        public const string TimeOut = "TimeOut";
        public const string Retry = "Retry";
        public const string Network = "Network";

        /// <summary>
        /// "SETTINGS" and "NOTIFY" are all capitals. An ordinal, case-sensitive comparison against
        /// "Settings" or "Notify" would fail, while an OrdinalIgnoreCase one would succeed.
        /// </summary>
        public const string Settings = "SETTINGS";
        public const string Notify = "NOTIFY";
        /// <summary>
        /// "COM Port" at the next line is a leading part of "COM Port V52". A StartsWith test on
        /// "COM Port" would also accept this longer text, so only exact equality tells the two
        /// apart.
        /// </summary>
        public const string COMPortV52 = "COM Port V52";
        public const string COMPort = "COM Port";
        public const string PassThrough = "PassThrough";
        public const string BluetoothCommunication = "BluetoothCommunication";
        /// <summary>
        /// Same prefix relation as the COM port pair. "TimeDelayBetweenPackets" starts
        /// "TimeDelayBetweenPackets_Normal", and "PacketSize" further down starts both
        /// "PacketSize_Normal" and "PacketSize_PassThru".
        /// </summary>
        public const string TimeDelayBetweenPackets = "TimeDelayBetweenPackets";
        public const string TimeDelayBetweenPackets_Normal = "TimeDelayBetweenPackets_Normal";
        public const string PacketSize_Normal = "PacketSize_Normal";
        /// <summary>
        /// Unlike its neighbours, this text has no "_Normal" variant beside it.
        /// </summary>
        public const string TimeDelayBetweenCommunication = "TimeDelayBetweenCommunication";
        public const string MaintenanceCommunicationOverModbusTCP = "MaintenanceCommunicationOverModbusTCP";
        /// <summary>
        /// The value ends in a space, so its length is 20 characters, not 19. A comparison with "IP
        /// Address Settings" lacking that space fails under ordinal equality. Trimming either side
        /// before comparing changes the result.
        /// </summary>
        public const string IPAddressSettings = "IP Address Settings ";
        /// <summary>
        /// "IP Address" is also a leading part of the "IP Address Settings " text just above, so a
        /// prefix test cannot tell the two apart.
        /// </summary>
        public const string IPAddress = "IP Address";
        public const string PortNumber = "Port Number";
        /// <summary>
        /// "Port Number" at the previous line appears inside this value as its last two words. An
        /// EndsWith or Contains test on the shorter text would also hit this one.
        /// </summary>
        public const string HandshakePortNumber = "Handshake Port Number";
        public const string MACAddress = "MAC Address";
        public const string Comment = "Comment";
        public const string OtherSettings = "Other Settings";

        public const string EntryNumber = "Entry Number";
        /// <summary>
        /// Mixed case with spaces. Unlike most neighbours, only the first word is capitalised.
        /// </summary>
        public const string AlwaysUseTheSameIP = "Always use the same IP";
        public const string CurrentRow = "Current Row";
        public const string Ethernet = "Ethernet";
        public const string EtherType = "EtherType";
        public const string Packetization = "Packetization";
        public const string PacketSize = "PacketSize";
        /// <summary>
        /// The member name has no underscore but the value does ("PacketSize_PassThru").
        /// PacketDelayPassthru two lines below also spells "PassThru" with a capital T in its value
        /// while the name uses lowercase.
        /// </summary>
        public const string PacketSizePassThru = "PacketSize_PassThru";
        public const string PacketDelay = "PacketDelay";
        public const string PacketDelayPassthru = "PacketDelay_PassThru";
        public const string NetworkAdapter = "NetworkAdapter";
        public const string USB = "USB";
        /// <summary>
        /// The value repeats the member name exactly, as most constants in this group do.
        /// </summary>
        public const string IsUsbCdcUsed = "IsUsbCdcUsed";
        public const string Simulation = "Simulation";
        public const string PortNo = "PortNo";
        public const string Communication = "Communication";
        public const string WatchDogTimer = "WatchDogTimer";
        public const string CommunicationPriority = "CommunicationPriority";
        public const string OnlineEdit = "OnlineEdit";
        public const string Enable = "Enable";
        public const string Caution001 = "Caution001";
        /// <summary>
        /// The two caution texts share no prefix. "Caution001" carries a three-digit suffix and
        /// "OnlineEditCaution" does not.
        /// </summary>
        public const string OnlineEditCaution = "OnlineEditCaution";
        public const string Enabled = "Enabled";
        public const string WCF = "WCF";
        /// <summary>
        /// The member is WindowId but the value is all capitals, "WINDOWID". As with "SETTINGS",
        /// ordinal comparison is case-sensitive.
        /// </summary>
        public const string WindowId = "WINDOWID";
        public const string Mode = "Mode";

        public const string DebugMode = "DebugMode";
        /// <summary>
        /// The member names in this group begin with "Save", but the values drop it. The texts are
        /// "IntermediateCode", "CommunicationLog" and "AppInterfaceLog". DebugMode and
        /// InlineExpansionMode keep their names as values.
        /// </summary>
        public const string SaveScriptIntermediate = "IntermediateCode";
        public const string SaveCommunicationLog = "CommunicationLog";
        public const string SaveAppInterfaceLog = "AppInterfaceLog";
        public const string InlineExpansionMode = "InlineExpansionMode";
       
        public const string RungLineJumpSettings = "RungLineJumpSettings";
        public const string JumpMode = "JumpMode";
        

        #region Recently used files
        /// <summary>
        /// "File" and "FILE0" at the next line differ in case as well as the trailing digit. A
        /// case-insensitive comparison still treats them as different because of the "0".
        /// </summary>
        public const string File = "File";
        public const string File0 = "FILE0";
        #endregion

        #region WindLDR & TDHigh UI parameters
        public const string QATLayout = "QATLayout";
        public const string StatusBarState = "StatusBarState";
        public const string RibbonState = "RibbonState";
        /// <summary>
        /// A spaced value inside a group whose other values are joined words.
        /// </summary>
        public const string DefaultPLC = "Default PLC";

        #region Recently Used Instruction List
        public const string RecentlyUsedInstructions = "RecentlyUsedInstructions";
        /// <summary>
        /// "RecentlyUsedInstruction" is a leading part of both "RecentlyUsedInstructions" and
        /// "RecentlyUsedInstructions_PLC", so exact equality is the only test that isolates each of
        /// the three.
        /// </summary>
        public const string RecentlyUsedInstruction = "RecentlyUsedInstruction";
        public const string RecentlyUsedInstructions_PLC = "RecentlyUsedInstructions_PLC";
        #endregion

        #region WindLDR & TDHigh Status Bar
        /// <summary>
        /// From here the values no longer repeat the member names. They follow a "btnStbr" or
        /// "lblStbr" prefix pattern, for example PLCSelectionMain is "btnStbrPLCSelection". Code
        /// looking up by member-name text would not find them.
        /// </summary>
        public const string PLCSelectionMain = "btnStbrPLCSelection";
        public const string CommunicationSettings = "btnStbrCommunicationSettings";
        public const string NetworkSettings = "btnStbrNetworkSettings";
        public const string ApplicationMode = "lblStbrMode";
        public const string MonitorNotation = "btnStbrMonitorNotation";
        public const string RunStopStatus = "btnStbrRunStopStatus";
        public const string TimerCounterChangeStatus = "btnStbrTimerCounterChangeStatus";
        public const string PLCGeneralError = "btnStbrPLCGeneralAndError";
        /// <summary>
        /// The LED constants use the "lblStbr" prefix, for example "lblStbrPowerLED". The
        /// button-style constants above use "btnStbr".
        /// </summary>
        public const string PowerLED = "lblStbrPowerLED";
        public const string PLCRunLED = "lblStbrRunLED";
        public const string PLCErrLED = "lblStbrErrLED";
        public const string PLCStatLED = "lblStbrStatLED";
        public const string PLCSDLED = "lblStbrSDLED";
        public const string PLCBATLED = "lblStbrBATLED";
        public const string CursorRungPosition = "lblStbrRungPosition";
        public const string CursorLinePosition = "lblStbrLinePosition";
        public const string CursorColumnPosition = "lblStbrColumnPosition";
        public const string CursorProgramSize = "lblStbrProgramSize";
        /// <summary>
        /// The member is Zoom but the value is "btnStbrStatusbarZoom". ZoomButton further down
        /// holds the plain text "Zoom", so the two names do not point to the same text.
        /// </summary>
        public const string Zoom = "btnStbrStatusbarZoom";
        /* BEGIN : XL5 Change */
        public const string ZoomSlider = "btnStbrZoomSlider";
        /* END : XL5 Change */
        public const string ForceIO = "btnStbForceIO";
        /// <summary>
        /// Both grid values use a "btnMenu" prefix, not the "btnStbr" pattern of the surrounding
        /// status-bar texts.
        /// </summary>
        public const string SnapToGrid = "btnMenuSnapToGrid";
        public const string GridSettings = "btnMenuGridSettings";
        /// <summary>
        /// Unlike its status-bar neighbours, this value carries no control-style prefix and matches
        /// its member name.
        /// </summary>
        public const string RecentlyUsedFunctionBlocks = "RecentlyUsedFunctionBlocks";
        #endregion

        #region IDE toolbox window
        /// <summary>
        /// "Display" is a single common word. The four texts after it are longer window names with
        /// no shared prefix.
        /// </summary>
        public const string Display = "Display";
        public const string ProjectExplorer = "ProjectExplorer";
        public const string ToolboxWindow = "ToolboxWindow";
        public const string InfoWindow = "InfoWindow";
        public const string TagCommentEditorWindow = "TagCommentEditorWindow";
        #endregion
        #endregion

        #region Registry - IDE

        #region Editors colors
        /// <summary>
        /// The colour group opens with spaced, capitalised texts ("Ladder Diagram", "Rung
        /// Comment"). From UserDefinedColor on, values are joined words such as "BackGroundColor".
        /// </summary>
        public const string LadderDiagram = "Ladder Diagram";
        public const string RungComment = "Rung Comment";
        public const string Mnemonics = "Mnemonics";
        public const string MachineCode = "Machine Code";
        public const string CommentLines = "Comment Lines";
        public const string LadderSeparatorLines = "Ladder Separator Lines";
        public const string LineWidth = "Line Width";
        public const string RungSeparatorLines = "Rung Separator Lines";
        public const string CommentWidth = "Comment Width";
        public const string ShowTagName = "Show Tag Name";
        public const string ShowAllocationNumber = "Show Allocation Number";
        public const string UserDefinedColor = "UserDefinedColor";
        /// <summary>
        /// "RPR Fixed" and "RPR Column" share the "RPR " prefix, including its space.
        /// </summary>
        public const string RPRFixed = "RPR Fixed";
        public const string RPRColumn = "RPR Column";
        public const string ContinuousRung = "Continuous Rung";
        public const string BackGroundColor = "BackGroundColor";
        public const string RungNumbersColor = "RungNumbersColor";
        public const string LineColor = "LineColor";
        public const string LineNumberColor = "LineNumberColor";
        public const string CursorBorderColor = "CursorBorderColor";
        public const string CursorBackColor = "CursorBackColor";
        public const string TestColor = "TestColor";
        public const string DeviceAddressColor = "DeviceAddressColor";
        public const string MonitoredValueColor = "MonitoredValueColor";
        public const string MonitorHighlightColor = "MonitorHighlightColor";
        public const string OnlineEditHighlightColor = "OnlineEditHighlightColor";
        public const string SimulationHighlightColor = "SimulationHighlightColor";
        #endregion

        #region Dialog settings
        /// <summary>
        /// These four texts differ only in their last words ("Width", "Height", "X Position", "Y
        /// Position"). Their full spaced form must be kept for an exact match.
        /// </summary>
        public const string RungCommentDialogWidth = "Rung Comment Dialog Width";
        public const string RungCommentDialogHeight = "Rung Comment Dialog Height";
        public const string RungCommentDialogXPosition = "Rung Comment Dialog X Position";
        public const string RungCommentDialogYPosition = "Rung Comment Dialog Y Position";
        #endregion

        #region Dock
        /// <summary>
        /// Each dock-state text here ends in "DockState". "CRWindow" shares the start of
        /// "CRWindowDockState", so a prefix test on it also accepts the longer text.
        /// </summary>
        public const string ToolboxDockState = "ToolboxDockState";
        public const string ProjectWindowDockState = "ProjectWindowDockState";
        public const string TCEWindowDockState = "TCEWindowDockState";
        public const string CRWindowDockState = "CRWindowDockState";
        public const string CRWindow = "CRWindow"; // different to * CRWindowDockState *
        #endregion

        #region General settings
        public const string Decimal = "Decimal";
        public const string ModbusHex = "ModbusHex";
        public const string EmailEditorDialogState = "EmailEditorDialogState";
        public const string EmailAddressBookDialogState = "EmailAddressBookDialogState";
        public const string DuplicateEmailDialogState = "DuplicateEmailDialogState";
        public const string DataRegisterAllocationDialogState = "DataRegisterAllocationDialogState";
        /// <summary>
        /// The extra space before the value is outside the quotes and has no effect. The text is
        /// "FactoryReset".
        /// </summary>
        public const string FactoryReset =  "FactoryReset";
        public const string DataFileManagerFileUpload = "DataFileManagerFileUpload";
        public const string UploadDir = "UploadDir";
        public const string ScriptFunctionList ="ScriptFunctionList";
        public const string DataEditorDialogState = "DataEditorDialogState";
        /// <summary>
        /// "J1939Hex" and "PGNEditorHex" join "ModbusHex" in ending with "Hex". A suffix test on
        /// "Hex" would gather all three.
        /// </summary>
        public const string J1939Hex = "J1939Hex";
        public const string PGNEditorHex = "PGNEditorHex";
        public const string WindLDROptions = "WindLDROptions";
        public const string AutomaticSaveDuration = "AutomaticSaveDuration";
        public const string ThemeColor = "ThemeColor";
        /// <summary>
        /// The stored text is "ScreeTipStyle", not the member name. Any comparison sees only that
        /// exact value.
        /// </summary>
        public const string ScreenTipStyle = "ScreeTipStyle";
        public const string BackupFileLocation = "BackupFileLocation";
        public const string DefaultSaveLocation = "DefaultSaveLocation";
        public const string SelectedLanguage = "SelectedLanguage";
        public const string AutomaticSave = "AutomaticSave";
        /// <summary>
        /// The member is TagColumnVisibility, but its text is "HideTagColumnInTCE".
        /// </summary>
        public const string TagColumnVisibility = "HideTagColumnInTCE";
        public const string IMEDisable = "IMEDisable";
        public const string ValidateHostName = "ValidateHostName";
        public const string ValidateEmailAddress = "ValidateEmailAddress";
        /// <summary>
        /// This value is "AutoCommentImportForSDRSIR", with "For" and no underscore. The three
        /// AutoCommentImport_ texts after it keep their underscore.
        /// </summary>
        public const string AutoCommentImport_SDRSIR = "AutoCommentImportForSDRSIR";
        public const string AutoCommentImport_NewProject = "AutoCommentImport_NewProject";
        public const string AutoCommentImport_OpenUploadProject = "AutoCommentImport_OpenUploadProject";
        public const string AutoCommentImport_PLCTypeChange = "AutoCommentImport_PLCTypeChange";
        /// <summary>
        /// The two web port texts differ only in "Edit" versus "Simulation". Both end in
        /// "PortNumber".
        /// </summary>
        public const string WebEditPortNumber = "WebEditPortNumber";
        public const string WebSimulationPortNumber = "WebSimulationPortNumber";
        public const string CompleteTagNames = "CompleteTagNames";
        #endregion

        #region Preferences
        /// <summary>
        /// Several of these values are bare common words ("Font", "Bold", "Height", "Width",
        /// "Coil"). Nothing in the text itself ties them to this group.
        /// </summary>
        public const string Preferences = "Preferences";
        public const string Font = "Font";
        public const string FaceName = "FaceName";
        /// <summary>
        /// The member is FontType but the value is "Italic".
        /// </summary>
        public const string FontType = "Italic";
        public const string Bold = "Bold";
        /// <summary>
        /// The member ends in "Underline" with a lowercase l, but the value is "UnderLine" with a
        /// capital L. An ordinal comparison distinguishes the two spellings.
        /// </summary>
        public const string Underline = "UnderLine";
        public const string Coil = "Coil";
        public const string Height = "Height";
        public const string Width = "Width";
        #endregion

        #region Date/Time format
        /// <summary>
        /// Plain format-name texts, "DateFormat" and "TimeFormat". They differ only in their first
        /// word.
        /// </summary>
        public const string DateFormat = "DateFormat";
        public const string TimeFormat = "TimeFormat";
        #endregion

        #endregion

        /// <summary>
        /// "BatchMonitor" is a leading part of "BatchMonitorSub", "BatchMonitorType" and
        /// "BatchMonitorNum", so only exact equality picks it out alone.
        /// </summary>
        public const string BatchMonitor = "BatchMonitor";
        public const string BatchMonitorSub = "BatchMonitorSub";
        public const string BatchMonitorType = "BatchMonitorType";
        public const string BatchMonitorNum = "BatchMonitorNum";
        /// <summary>
        /// "Monitor" is a bare common word and also appears inside many longer texts in this class.
        /// </summary>
        public const string Monitor = "Monitor";
        public const string BatchComment = "BatchComment";
        #region Program Download
        /// <summary>
        /// Download texts mostly use spaced, capitalised words. "Auto Start" and "Keep Output"
        /// below differ only in letter case from "Auto start" and "Keep output" in the
        /// system-version group. Ordinal comparison keeps them apart, but a case-insensitive one
        /// would treat each pair as equal.
        /// </summary>
        public const string ProgramDownloadDialog = "Program Download Dialog";
        public const string DownloadToPlc = "Download To Plc";
        public const string AutoStart = "Auto Start";
        public const string KeepOutput = "Keep Output";
        public const string DownloadComment = "Download Comment";
        public const string OperandClear = "Operand Clear";
        public const string OperandWrite = "Operand Write";
        public const string SuspendForce = "Suspend Force";
        public const string DownloadSystemProgram = "Download System Program";
        public const string Fc5aBrickSelectedSystem = "FC5A Brick Selected System Program";
        public const string Fc5aBookSelectedSystem = "FC5A Book Selected System Program";
        public const string Fc5aBookEthernetSelectedSystem = "FC5A Book Ethernet Selected System Program";
        public const string Ft1a12SelectedSystem = "FT1A-12 Selected System Program";
        /// <summary>
        /// The value contains hyphens and slashes ("FT1A-24/40/48 ..."). It is taken literally as
        /// one string, with no splitting implied by the code here.
        /// </summary>
        public const string Ft1aOtherSelectedSystem = "FT1A-24/40/48 Selected System Program";
        public const string Fc6aBrickSelectedSystem = "FC6A Brick Selected System Program";
        public const string Fc6aBookSelectedSystem = "FC6A Book Selected System Program";
        public const string SystemDownloadBaudrate = "System Download Baudrate";
        public const string SelectedVersion = "Selected Version";
        public const string TargetModule = "Target Module";
        public const string TemperatureModule = "Temperature Module";
        /// <summary>
        /// The CommentDownload texts mostly begin "Comment Download " with a trailing space, then a
        /// spaced or joined suffix.
        /// </summary>
        public const string CommentDownloadTagsComments = "Comment Download TagsComments";
        public const string CommentDownloadRungComments = "Comment Download RungComments";
        public const string CommentDownloadRungCommentFormats = "Comment Download RungCommentFormats";
        public const string CommentDownloadCustomMonitors = "Comment Download CustomMonitors";
        public const string CommentDownloadFileName = "Comment Download FileName";
        public const string CommentDownloadBookmarks = "Comment Download Bookmarks";
        public const string CommentDownloadRemoteHostList = "Comment Download RemoteHostList";
        /// <summary>
        /// This value is "CommentDownloadRecipe", written without spaces. "CommentDownloadEDS"
        /// below is the same. So a prefix test on "Comment Download " misses both.
        /// </summary>
        public const string CommentDownloadRecipe = "CommentDownloadRecipe";
        /// <summary>
        /// The member says TextObject but the text ends simply in "Text".
        /// </summary>
        public const string CommentDownloadTextObject = "Comment Download Text";
        /// <summary>
        /// The member spells "E_mail", while the value reads "EmailAddressBook".
        /// </summary>
        public const string CommentDownloadE_mailAddressBook = "Comment Download EmailAddressBook";
        public const string CommentDownloadEDS = "CommentDownloadEDS";
        /// <summary>
        /// The value mixes a space and underscores: "Comment Download_Exclude_SDR_SIR". Every
        /// character, including the underscore after "Download", is part of an exact match.
        /// </summary>
        public const string CommentDownloadExcludeSDR_SIR = "Comment Download_Exclude_SDR_SIR";
        public const string DownloadSystemSoftwareForcibly = "DownloadSystemSoftwareForcibly";
        public const string DownloadUserProgram = "Download User Program";
        /// <summary>
        /// Unlike its neighbours, only the first word is capitalised.
        /// </summary>
        public const string TargetToDownloadWebPage = "Target to download web page";
        #endregion

        #region Program Upload
        public const string ProgramUploadDialog = "Program Upload Dialog";
        public const string ProgramUploadSettings = "Program Upload Settings";
        /// <summary>
        /// Spaced texts, each beginning with "Program" or "Operand".
        /// </summary>
        public const string ProgramTransferMode = "Program Transfer Mode";
        public const string OperandReadAfterUpload = "Operand Read After Upload";
        public const string FC5ABookEthernet = "FC5ABookEthernet";
        public const string FC5ABrick = "FC5ABrick";
        public const string FC5ABook = "FC5ABook";
        /// <summary>
        /// The members name user web pages, but the values are the short forms "DownloadWeb" and
        /// "UploadWeb".
        /// </summary>
        public const string DownloadUserWebPage = "DownloadWeb";
        public const string UploadUserWebPage = "UploadWeb";
        /// <summary>
        /// These two texts share the "UploadUserWebPage" start. One adds "SelectedPLC" and the
        /// other "Target".
        /// </summary>
        public const string UploadUserWebPageSelectedPLC = "UploadUserWebPageSelectedPLC";
        public const string UploadUserWebPageTarget = "UploadUserWebPageTarget";
        /// <summary>
        /// A spaced text within a group that otherwise mixes spaced and joined values.
        /// </summary>
        public const string SynchronizePlcClock = "Synchronize PLC Clock";
        #endregion

        /// <summary>
        /// "Zoom" here is not the same text as the Zoom constant, which holds
        /// "btnStbrStatusbarZoom".
        /// </summary>
        public const string ZoomButton = "Zoom";
        /// <summary>
        /// "ZoomScale" is a leading part of "ZoomScaleModuleConfigurationEditor".
        /// </summary>
        public const string ZoomScale = "ZoomScale";
        /* BEGIN : XL5 Change */
        public const string ZoomScaleModConfEditor = "ZoomScaleModuleConfigurationEditor";
        /* END : XL5 Change */

        #region Error Log
        public const string ErrorLog = "ErrorLog";
        /// <summary>
        /// Joined texts naming a file name and a size limit.
        /// </summary>
        public const string LogFileName = "LogFileName";
        public const string MaxLogFileSize = "MaxLogFileSize";
        #endregion


        #region Print Settings
        /// <summary>
        /// "PrintSettings" and "FBDPrintSettings" both end in "PrintSettings". A suffix test would
        /// accept either.
        /// </summary>
        public const string PrintSettings = "PrintSettings";
        /// <summary>
        /// The four margin texts differ only in their last word ("Left", "Right", "Top", "Bottom").
        /// </summary>
        public const string LadderListMarginLeft = "LadderListMarginLeft";
        public const string LadderListMarginRight = "LadderListMarginRight";
        public const string LadderListMarginTop = "LadderListMarginTop";
        public const string LadderListMarginBottom = "LadderListMarginBottom";
        public const string PrintRungNumbers = "PrintRungNumbers";
        public const string FitToRungWidth = "FitToRungWidth";
        public const string AdjustTo = "AdjustTo";
        public const string PrintZoomFactor = "PrintZoomFactor";
        public const string ScalingOptionSelected = "ScalingOptionSelected";
        public const string FBDPrintSettings = "FBDPrintSettings";
        public const string DeleteBlankPages = "DeleteBlankPages";
        /// <summary>
        /// The footer constants are declared in the order 1_1, 1_3, 1_2. Declaration order has no
        /// effect on const values.
        /// </summary>
        public const string FooterColumn1_1 = "FooterColumn1_1";
        public const string FooterColumn1_3 = "FooterColumn1_3";
        public const string FooterColumn1_2 = "FooterColumn1_2";
        #endregion

        #region Monitor Settings

        #region PID Monitor Settings
        /// <summary>
        /// Each PID monitor text starts with "PIDMonitor". Every text in the PIDD group below
        /// starts with "PIDDMonitor", so a StartsWith("PIDMonitor") test does not pick up the PIDD
        /// entries. The reverse test does not match these either.
        /// </summary>
        public const string PIDMonitorPVChart = "PIDMonitorPVChart";
        public const string PIDMonitorPVColor = "PIDMonitorPVColor";
        public const string PIDMonitorSPChart = "PIDMonitorSPChart";
        public const string PIDMonitorSPColor = "PIDMonitorSPColor";
        public const string PIDMonitorMVChart = "PIDMonitorMVChart";
        public const string PIDMonitorMVColor = "PIDMonitorMVColor";
        public const string PIDMonitorHighAlarmChart = "PIDMonitorHighAlarmChart";
        public const string PIDMonitorHighAlarmColor = "PIDMonitorHighAlarmColor";
        public const string PIDMonitorLowAlarmChart = "PIDMonitorLowAlarmChart";
        public const string PIDMonitorLowAlarmColor = "PIDMonitorLowAlarmColor";
        public const string PIDMonitorAutoScalling = "PIDMonitorAutoScalling";
        public const string PIDMonitorMaximumValue = "PIDMonitorMaximumValue";
        public const string PIDMonitorMinimumValue = "PIDMonitorMinimumValue";
        public const string PIDMonitorPVVisible = "PIDMonitorPVVisible";
        public const string PIDMonitorMVVisible = "PIDMonitorMVVisible";
        public const string PIDMonitorOperatingStatusVisible = "PIDMonitorOperatingStatusVisible";
        public const string PIDMonitorHighAlarmValueVisible = "PIDMonitorHighAlarmValueVisible";
        public const string PIDMonitorLowAlarmValueVisible = "PIDMonitorLowAlarmValueVisible";
        public const string PIDMonitorSamplingPeriodVisible = "PIDMonitorSamplingPeriodVisible";
        public const string PIDMonitorControlModeVisible = "PIDMonitorControlModeVisible";
        public const string PIDMonitorSPVisible = "PIDMonitorSPVisible";
        public const string PIDMonitorPVisible = "PIDMonitorPVisible";
        public const string PIDMonitorIVisible = "PIDMonitorIVisible";
        public const string PIDMonitorDVisible = "PIDMonitorDVisible";
        public const string PIDMonitorDerivativeGainVisible = "PIDMonitorDerivativeGainVisible";
        public const string PIDMonitorARWVisible = "PIDMonitorARWVisible";
        public const string PIDMonitorATBiasVisible = "PIDMonitorATBiasVisible";
        public const string PIDMonitorMVUpperLimitVisible = "PIDMonitorMVUpperLimitVisible";
        public const string PIDMonitorMVLowerLimitVisible = "PIDMonitorMVLowerLimitVisible";
        public const string PIDMonitorMVRateOfChangeVisible = "PIDMonitorMVRateOfChangeVisible";
        public const string PIDMonitorManualMVVisible = "PIDMonitorManualMVVisible";
        /// <summary>
        /// This value contains a percent sign, "PIDMonitorMV%Visible", though the member name
        /// spells it out as "Percentage".
        /// </summary>
        public const string PIDMonitorMVPercentageVisible = "PIDMonitorMV%Visible";
        public const string PIDMonitorMVAnalogVisible = "PIDMonitorMVAnalogVisible";
        public const string PIDMonitorPOffsetVisible = "PIDMonitorPOffsetVisible";
        public const string PIDMonitorControlPeriodVisible = "PIDMonitorControlPeriodVisible";
        public const string PIDMonitorControlActionVisible = "PIDMonitorControlActionVisible";
        public const string PIDMonitorAutoManualModeVisible = "PIDMonitorAutoManualModeVisible";
        public const string PIDMonitorMVLimitEnableVisible = "PIDMonitorMVLimitEnableVisible";
        public const string PIDMonitorHighAlarmOutputVisible = "PIDMonitorHighAlarmOutputVisible";
        public const string PIDMonitorLowAlarmOutputVisible = "PIDMonitorLowAlarmOutputVisible";
        public const string PIDMonitorControlOutputVisible = "PIDMonitorControlOutputVisible";
        public const string PIDMonitorATExecutionVisible = "PIDMonitorATExecutionVisible";
        public const string PIDMonitorATCompleteOutputVisible = "PIDMonitorATCompleteOutputVisible";
        /// <summary>
        /// Chart-history texts, "PIDMonitorNumberOfPlot" and "PIDMonitorInterval", with no
        /// "Visible" suffix.
        /// </summary>
        public const string PIDMonitorNumberOfPlot = "PIDMonitorNumberOfPlot";
        public const string PIDMonitorInterval = "PIDMonitorInterval";

        /// <summary>
        /// Alarms 3 to 6 each have Type, Value, Hysteresis and DelayTime texts, followed by four
        /// Output texts. That makes 20 texts, all ending in "Visible".
        /// </summary>
        public const string PIDMonitorAlarm3TypeVisible = "PIDMonitorAlarm3TypeVisible";
        public const string PIDMonitorAlarm3ValueVisible = "PIDMonitorAlarm3ValueVisible";
        public const string PIDMonitorAlarm3HysteresisVisible = "PIDMonitorAlarm3HysteresisVisible";
        public const string PIDMonitorAlarm3DelayTimeVisible = "PIDMonitorAlarm3DelayTimeVisible";
        public const string PIDMonitorAlarm4TypeVisible = "PIDMonitorAlarm4TypeVisible";
        public const string PIDMonitorAlarm4ValueVisible = "PIDMonitorAlarm4ValueVisible";
        public const string PIDMonitorAlarm4HysteresisVisible = "PIDMonitorAlarm4HysteresisVisible";
        public const string PIDMonitorAlarm4DelayTimeVisible = "PIDMonitorAlarm4DelayTimeVisible";
        public const string PIDMonitorAlarm5TypeVisible = "PIDMonitorAlarm5TypeVisible";
        public const string PIDMonitorAlarm5ValueVisible = "PIDMonitorAlarm5ValueVisible";
        public const string PIDMonitorAlarm5HysteresisVisible = "PIDMonitorAlarm5HysteresisVisible";
        public const string PIDMonitorAlarm5DelayTimeVisible = "PIDMonitorAlarm5DelayTimeVisible";
        public const string PIDMonitorAlarm6TypeVisible = "PIDMonitorAlarm6TypeVisible";
        public const string PIDMonitorAlarm6ValueVisible = "PIDMonitorAlarm6ValueVisible";
        public const string PIDMonitorAlarm6HysteresisVisible = "PIDMonitorAlarm6HysteresisVisible";
        public const string PIDMonitorAlarm6DelayTimeVisible = "PIDMonitorAlarm6DelayTimeVisible";
        public const string PIDMonitorAlarm3OutputVisible = "PIDMonitorAlarm3OutputVisible";
        public const string PIDMonitorAlarm4OutputVisible = "PIDMonitorAlarm4OutputVisible";
        public const string PIDMonitorAlarm5OutputVisible = "PIDMonitorAlarm5OutputVisible";
        public const string PIDMonitorAlarm6OutputVisible = "PIDMonitorAlarm6OutputVisible";
        #endregion

        /// <summary>
        /// Sits outside the PID and pulse regions and starts with "Communication", not a monitor
        /// prefix.
        /// </summary>
        public const string CommunicationMonitorInterval = "CommunicationMonitorInterval";


        #region Pulse Monitor 

        /// <summary>
        /// The pulse monitor texts begin "PulseMonitor" with a capital P, including several whose
        /// member names begin lowercase "pulseMonitor".
        /// </summary>
        public const string PulseMonitorGraphRefreshPeriod = "PulseMonitorGraphRefreshPeriod";
        public const string PulseMonitorSamplingPeriod = "PulseMonitorSamplingPeriod";
        public const string PulseMonitorLocusAutoScaling = "PulseMonitorLocusAutoScaling";
        public const string PulseMonitorLocusMaximumValueX = "PulseMonitorLocusMaximumValueX";
        public const string PulseMonitorLocusMinimumValueX = "PulseMonitorLocusMinimumValueX";
        public const string PulseMonitorLocusMaximumValueY = "PulseMonitorLocusMaximumValueY";
        public const string PulseMonitorLocusMinimumValueY = "PulseMonitorLocusMinimumValueY";
        public const string PulseMonitorWaveformAutoScaling = "PulseMonitorWaveformAutoScaling";
        public const string PulseMonitorWaveformVelocityScalingMaxValue = "PulseMonitorWaveformVelocityScalingMaxValue";
        public const string PulseMonitorWaveformMaxPlotDataNumber = "PulseMonitorWaveformMaxPlotDataNumber";
        public const string PulseMonitorWaveformMaxPlotDataNumberPerSec = "PulseMonitorWaveformMaxPlotDataNumberPerSec";
        /// <summary>
        /// From here the member names start lowercase, and so do the values for the Visible and
        /// Color entries ("pulseMonitorLocusGraph1Visible"). Ordinal comparison with
        /// "PulseMonitor..." would not match these.
        /// </summary>
        public const string pulseMonitorLocusGraph1Visible = "pulseMonitorLocusGraph1Visible";
        public const string pulseMonitorLocusGraph2Visible = "pulseMonitorLocusGraph2Visible";
        public const string pulseMonitorWaveformQ0Q1Visible = "pulseMonitorWaveformQ0Q1Visible";
        public const string pulseMonitorWaveformQ2Q3Visible = "pulseMonitorWaveformQ2Q3Visible";
        public const string pulseMonitorWaveformQ4Q5Visible = "pulseMonitorWaveformQ4Q5Visible";
        public const string pulseMonitorWaveformQ6Q7Visible = "pulseMonitorWaveformQ6Q7Visible";
        public const string pulseMonitorLocusGraph1Color = "pulseMonitorLocusGraph1Color";
        public const string pulseMonitorLocusGraph2Color = "pulseMonitorLocusGraph2Color";
        public const string pulseMonitorWaveformQ0Q1Color = "pulseMonitorWaveformQ0Q1Color";
        public const string pulseMonitorWaveformQ2Q3Color = "pulseMonitorWaveformQ2Q3Color";
        public const string pulseMonitorWaveformQ4Q5Color = "pulseMonitorWaveformQ4Q5Color";
        public const string pulseMonitorWaveformQ6Q7Color = "pulseMonitorWaveformQ6Q7Color";
        /// <summary>
        /// Although the member name starts lowercase, the value starts uppercase,
        /// "PulseMonitorCommunicationInterval".
        /// </summary>
        public const string pulseMonitorCommunicationInterval = "PulseMonitorCommunicationInterval";
        /// <summary>
        /// The member says "Minutes" but the value reads "PulseMonitorMinuteToHoldGraphData", with
        /// "Minute" singular.
        /// </summary>
        public const string pulseMonitorMinutesToHoldGraphData = "PulseMonitorMinuteToHoldGraphData";
        public const string pulseMonitorLocusGraphPlotInterval = "PulseMonitorLocusGraphPlotInterval";

        #endregion//**pulse monitor END

        #region PIDD Monitor Settings
        public const string PIDDMonitorPVChart = "PIDDMonitorPVChart";
        public const string PIDDMonitorPVColor = "PIDDMonitorPVColor";
        public const string PIDDMonitorSPChart = "PIDDMonitorSPChart";
        public const string PIDDMonitorSPColor = "PIDDMonitorSPColor";
        public const string PIDDMonitorMVChart = "PIDDMonitorMVChart";
        public const string PIDDMonitorMVColor = "PIDDMonitorMVColor";
        /// <summary>
        /// The value repeats "Scalling" as the PID group does, so both auto-scaling texts share
        /// that spelling.
        /// </summary>
        public const string PIDDMonitorAutoScalling = "PIDDMonitorAutoScalling";
        public const string PIDDMonitorMaximumValue = "PIDDMonitorMaximumValue";
        public const string PIDDMonitorMinimumValue = "PIDDMonitorMinimumValue";
        public const string PIDDMonitorNumberOfPlot = "PIDDMonitorNumberOfPlot";
        public const string PIDDMonitorInterval = "PIDDMonitorInterval";
        public const string PIDDMonitorPVVisible = "PIDDMonitorPVVisible";
        public const string PIDDMonitorSPVisible = "PIDDMonitorSPVisible";
        public const string PIDDMonitorRSPVisible = "PIDDMonitorRSPVisible";
        public const string PIDDMonitorKpVisible = "PIDDMonitorKpVisible";
        public const string PIDDMonitorKiVisible = "PIDDMonitorKiVisible";
        public const string PIDDMonitorKdVisible = "PIDDMonitorKdVisible";
        public const string PIDDMonitorManualModeOutputVisible = "PIDDMonitorManualModeOutputVisible";
        public const string PIDDMonitorOutputMVVisible = "PIDDMonitorOutputMVVisible";
        public const string PIDDMonitorPVLowerRangeVisible = "PIDDMonitorPVLowerRangeVisible";
        public const string PIDDMonitorPVUpperRangeVisible = "PIDDMonitorPVUpperRangeVisible";
        public const string PIDDMonitorSPLowLimitVisible = "PIDDMonitorSPLowLimitVisible";
        public const string PIDDMonitorSPHighLimitVisible = "PIDDMonitorSPHighLimitVisible";
        public const string PIDDMonitorMVHighLimitVisible = "PIDDMonitorMVHighLimitVisible";
        public const string PIDDMonitorMVLowLimitVisible = "PIDDMonitorMVLowLimitVisible";
        public const string PIDDMonitorStatusVisible = "PIDDMonitorStatusVisible";
        public const string PIDDMonitorSPMinimumValueVisible = "PIDDMonitorSPMinimumValueVisible";
        public const string PIDDMonitorSPMaximumValueVisible = "PIDDMonitorSPMaximumValueVisible";
        public const string PIDDMonitorPIDInihibitOutputVisible = "PIDDMonitorPIDInihibitOutputVisible";
        public const string PIDDMonitorInputDeviationVisible = "PIDDMonitorInputDeviationVisible";
        public const string PIDDMonitorControlActionVisible = "PIDDMonitorControlActionVisible";
        public const string PIDDMonitorManualModeSelectVisible = "PIDDMonitorManualModeSelectVisible";
        public const string PIDDMonitorAutoModeSelectVisible = "PIDDMonitorAutoModeSelectVisible";
        public const string PIDDMonitorCascadeModeSelectVisible = "PIDDMonitorCascadeModeSelectVisible";
        public const string PIDDMonitorManualModeActiveVisible = "PIDDMonitorManualModeActiveVisible";
        public const string PIDDMonitorAutoModeActiveVisible = "PIDDMonitorAutoModeActiveVisible";
        public const string PIDDMonitorCascadeModeActiveVisible = "PIDDMonitorCascadeModeActiveVisible";
        public const string PIDDMonitorPVTrackingModeVisible = "PIDDMonitorPVTrackingModeVisible";
        public const string PIDDMonitorKpDependentVisible = "PIDDMonitorKpDependentVisible";
        public const string PIDDMonitorDerivativeVisible = "PIDDMonitorDerivativeVisible";
        public const string PIDDMonitorDerivativeDecayVisible = "PIDDMonitorDerivativeDecayVisible";
        public const string PIDDMonitorPIDInhibitVisible = "PIDDMonitorPIDInhibitVisible";
        public const string PIDDMonitorControlPeriodVisible = "PIDDMonitorControlPeriodVisible";
        public const string PIDDMonitorMVAnalogValueVisible = "PIDDMonitorMVAnalogValueVisible";
        public const string PIDDMonitorPIDControlInhibitMonitorVisible = "PIDDMonitorPIDControlInhibitMonitorVisible";
        public const string PIDDMonitorDerivativeActionExecutionMonitorVisible = "PIDDMonitorDerivativeActionExecutionMonitorVisible";
        public const string PIDDMonitorMVDigitalValueVisible = "PIDDMonitorMVDigitalValueVisible";

        /// <summary>
        /// The self-tuning dead band has a base text plus Color and Visible forms. This is the same
        /// three-part pattern as the PV, SP and MV chart entries at the top of the group.
        /// </summary>
        public const string PIDDMonitorSTDeadBand = "PIDDMonitorSTDeadBand";
        public const string PIDDMonitorSTDeadBandColor = "PIDDMonitorSTDeadBandColor";
        public const string PIDDMonitorSTDeadBandVisible = "PIDDMonitorSTDeadBandVisible";
        public const string PIDDMonitorSTUpdateCycleVisible = "PIDDMonitorSTUpdateCycleVisible";
        public const string PIDDMonitorKpLowLimitVisible = "PIDDMonitorKpLowLimitVisible";
        public const string PIDDMonitorKpHighLimitVisible = "PIDDMonitorKpHighLimitVisible";
        public const string PIDDMonitorKiLowLimitVisible = "PIDDMonitorKiLowLimitVisible";
        public const string PIDDMonitorKiHighLimitVisible = "PIDDMonitorKiHighLimitVisible";
        public const string PIDDMonitorSTCycleVisible = "PIDDMonitorSTCycleVisible";
        /// <summary>
        /// These three member names say "AutoTuning", but their values say "SelfTuning", for
        /// example "PIDDMonitorEnableSelfTuningVisible". The middle one spells "Tunig" in both name
        /// and value.
        /// </summary>
        public const string PIDDMonitorEnableAutoTuningVisible = "PIDDMonitorEnableSelfTuningVisible";
        public const string PIDDMonitorAutoTunigGainChangedVisible = "PIDDMonitorSelfTunigGainChangedVisible";
        public const string PIDDMonitorAutoTuningInProgressVisible = "PIDDMonitorSelfTuningInProgressVisible";

        


        #endregion


        #endregion//Monitors

        #region System Version Selection

        #region WindLDR & TDHigh Content Area Grid Columns Names
        /// <summary>
        /// "System Version Selection" is the one spaced heading text in this group. Each module
        /// text after it has a twin ending in " Version".
        /// </summary>
        public const string SystemVersionSelection = "System Version Selection";
        public const string CPUModule = "CPU Module";
        public const string CPUModuleVersion = "CPU Module Version";
        /// <summary>
        /// The value contains a slash, "Digital I/O Module". "Analog I/O Module" two lines below
        /// does too.
        /// </summary>
        public const string DigitalIOModule = "Digital I/O Module";
        public const string DigitalIOModuleVersion = "Digital I/O Module Version";
        public const string AnalogIOModule = "Analog I/O Module";
        public const string AnalogIOModuleVersion = "Analog I/O Module Version";
        public const string PIDModule = "PID Module";
        public const string PIDModuleVersion = "PID Module Version";
        public const string HMIModule = "HMI Module";
        public const string HMIModuleVersion = "HMI Module Version";
        public const string CommunicationModule = "Communication Module";
        public const string CommunicationModuleVersion = "Communication Module Version";
        public const string ExpansionInterfaceModuleMaster = "Expansion Interface Module Master";
        public const string ExpansionInterfaceModuleMasterVersion = "Expansion Interface Module Master Version";
        public const string ExpansionInterfaceModuleSlave = "Expansion Interface Module Slave";
        public const string ExpansionInterfaceModuleSlaveVersion = "Expansion Interface Module Slave Version";
        public const string BluetoothCartridge = "Bluetooth Cartridge";
        public const string BluetoothCartridgeVersion = "Bluetooth Cartridge Version";
        public const string SDCardConfiguration = "SD Card Configuration";
        public const string GenerateFolder = "Generate folder";
        public const string SDCardGenerateINIFile = "SD Card Generate INI file";
        public const string Action = "Action";
        /// <summary>
        /// The value contains a hyphen and a digit, "Enable 1-time upload".
        /// </summary>
        public const string Enable_1_timeupload = "Enable 1-time upload";
        /// <summary>
        /// "Auto start" and "Keep output" use lowercase second words. The download group's "Auto
        /// Start" and "Keep Output" use capitals, so ordinal equality does not treat them as the
        /// same text.
        /// </summary>
        public const string Autostart = "Auto start";
        public const string Keepoutput = "Keep output";
        public const string ClearDeviceValues = "Clear device values";
        public const string ClearError = "Clear Error";
        public const string PLCProgram = "PLC Program";
        /// <summary>
        /// A full lowercase phrase after its first word, "Use serial number as filename".
        /// </summary>
        public const string UseSerialNumberAsFilename = "Use serial number as filename";
        public const string Webpage = "Web page";
        #endregion

        #endregion
        /* BEGIN : Added for Configuration file command feature. */

        #region Configuration File Command - Text File (.conf)
        public const string COMMON_SETTING = "COMMON_SETTING";
        /// <summary>
        /// The configuration-command texts use capitalised names such as PROGRAM_DOWNLOAD for
        /// groups and lowercase underscore-joined names for items. The values match the member
        /// names exactly.
        /// </summary>
        public const string loading_direction = "loading_direction";
        public const string PROGRAM_DOWNLOAD = "PROGRAM_DOWNLOAD";
        public const string src_file = "src_file";
        /// <summary>
        /// The member is auto_upload, but the value is "onetime_upload".
        /// </summary>
        public const string auto_upload = "onetime_upload";
        public const string auto_start = "auto_start";
        public const string keep_output = "keep_output";
        public const string clear_data = "clear_data";
        public const string clear_error = "clear_error";
        public const string PROGRAM_UPLOAD = "PROGRAM_UPLOAD";
        public const string dst_file = "dst_file";
        public const string filename_option = "filename_option";
        #endregion

        #region Configuration File Command - MQTT (mqtt.ini)
        /// <summary>
        /// The MQTT texts keep the same split as the command texts: all-capital MQTT_ names beside
        /// lowercase underscore-joined ones, with values matching the member names.
        /// </summary>
        public const string MQTT_BROKER = "MQTT_BROKER";
        public const string broker_type = "broker_type";
        public const string hostname = "hostname";
        public const string port_number = "port_number";

        public const string MQTT_AZURE = "MQTT_AZURE";
        public const string connection_string = "connection_string";
        public const string dps_endpoint = "dps_endpoint";
        public const string dps_port_number = "dps_port_number";
        public const string dps_id_scope = "dps_id_scope";
        /// <summary>
        /// Like the other values here, this is only the fixed text
        /// "dps_enrollment_group_symmetric_key".
        /// </summary>
        public const string dps_enrollment_group_symmetric_key = "dps_enrollment_group_symmetric_key";

        public const string MQTT_KEEP_ALIVE = "MQTT_KEEP_ALIVE";
        public const string keep_alive = "keep_alive";

        public const string MQTT_CLIENT_ID = "MQTT_CLIENT_ID";
        public const string client_id = "client_id";
        public const string client_id_type = "client_id_type";
        /// <summary>
        /// Three short values, "mac", "string" and "dr", declared next to client_id_type and
        /// sharing its name prefix.
        /// </summary>
        public const string client_id_type_mac = "mac";
        public const string client_id_type_string = "string";
        public const string client_id_type_dr = "dr";
        public const string client_id_dr = "client_id_dr";

        public const string MQTT_AUTH = "MQTT_AUTH";
        public const string authentication = "authentication";
        public const string accountname = "accountname";
        /// <summary>
        /// This value is only the word "password".
        /// </summary>
        public const string password = "password";

        public const string MQTT_TLS = "MQTT_TLS";
        public const string use_secure_connection = "use_secure_connection";
        public const string root_certificate = "root_certificate";
        public const string client_certificate = "client_certificate";
        public const string client_private_key = "client_private_key";

        public const string MQTT_DELETE_FILES = "MQTT_DELETE_FILES";
        /// <summary>
        /// "delete_files" also appears under ServerFunction_delete_files_key, so two members hold
        /// the same text. Comparing either one against a string gives the same result.
        /// </summary>
        public const string delete_files = "delete_files";
        public const string format_version = "format_version";
        /// <summary>
        /// These values end in ".der" or ".ini", unlike the key-style texts around them. The dot is
        /// part of the text.
        /// </summary>
        public const string mqtt_root_certificate_der = "mqtt_root_certificate.der";
        public const string mqtt_client_certificate_der = "mqtt_client_certificate.der";
        public const string mqtt_private_key_der = "mqtt_private_key.der";
        public const string mqtt_basic_settings_ini = "mqtt_basic_settings.ini";

        public const string MQTT_SPARKPLUGB = "MQTT_SPARKPLUGB";
        /// <summary>
        /// The Sparkplug texts follow the *_type and *_dr pattern of the client ID entries, for
        /// both group_id and edge_node_id.
        /// </summary>
        public const string use_primary_host = "use_primary_host";
        public const string primary_host_name = "primary_host_name";
        public const string group_id = "group_id";
        public const string group_id_type = "group_id_type";
        public const string group_id_dr = "group_id_dr";
        public const string edge_node_id = "edge_node_id";
        public const string edge_node_id_type = "edge_node_id_type";
        public const string edge_node_id_dr = "edge_node_id_dr";
        #endregion

        #region Configuration File Command - ServerFunction
        /// <summary>
        /// File-name texts again: one ".ini" and two ".der" values, each prefixed in its member
        /// name with ServerFunction_.
        /// </summary>
        public const string ServerFunction_server_tls_ini = "server_tls.ini";
        public const string ServerFunction_server_certificate_der = "server_certificate.der";
        public const string ServerFunction_server_private_key_der = "server_private_key.der";

        /// <summary>
        /// "DELETE_FILES" is the capitalised form of the "delete_files" text on the next line. They
        /// differ only in case, so an ordinal comparison tells them apart and a case-insensitive
        /// one does not.
        /// </summary>
        public const string ServerFunction_DELETE_FILES_section = "DELETE_FILES";
        public const string ServerFunction_delete_files_key = "delete_files";
        #endregion
        /* END : Added for Configuration file command feature. */

        #region Module Configuration Editor
        /* BEGIN : Module Configuration Editor */
        public const string ModuleConfigurationEditorGroup = "Module Configuration Editor";
        /// <summary>
        /// The value repeats the member name, including its underscores and the "50mA" part.
        /// </summary>
        public const string HG5GV_May_Exceed_50mA = "HG5GV_May_Exceed_50mA";
        public const string SpecialPurposeItem = "SpecialPurposeItem";
        /// <summary>
        /// The member name ends in X6, but the value begins with "6x":
        /// "6xTwoPhaseHighSpeedCounter".
        /// </summary>
        public const string TwoPhaseHighSpeedCounterX6 = "6xTwoPhaseHighSpeedCounter";
        /* END : Module Configuration Editor */
        #endregion
    }

}
