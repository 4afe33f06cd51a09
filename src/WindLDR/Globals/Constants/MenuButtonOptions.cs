/*
 * Defines integer identifiers for menu, toolbar and dialog commands as public constants on a class
 * with no state or methods. The values range from 2000 to 10039, above CursorTypes' highest value
 * of 1600, so the two sets cannot collide when compared in one place. No two constants here share
 * a value. The thousands digit groups commands only loosely, so a command's name does not reliably
 * predict its range. Because these are const, their values are compiled into every referencing
 * assembly.
 */
namespace WindLDR.Globals.Constants
{
    public class MenuButtonOptions
    {
        /// <summary>
        /// The file commands occupy 2000 to 2004. FileExportCrossReference stands apart at 2050,
        /// above the edit block.
        /// </summary>
        public const int FileNew = 2000;
        public const int FileOpen = 2001;
        public const int FileSave = 2002;
        public const int FilePrint = 2003;
        public const int FilePrintPreview = 2004;
        public const int FileExportCrossReference = 2050;
        /// <summary>
        /// The edit commands run from 2005 to 2035. No constant uses 2019 to 2023 or 2031.
        /// MemoryCartridgeUpload (2033) and the operand increment and decrement commands (2034,
        /// 2035) share this range despite their names.
        /// </summary>
        public const int EditInsertLadderLine = 2005;
        public const int EditInsertLadderColumn = 2006;
        public const int EditInsertRung = 2007;
        public const int EditAppendLadderLine = 2008;
        public const int EditAppendLadderColumn = 2009;
        public const int EditAppendRung = 2010;
        public const int EditDeleteSelection = 2011;
        public const int EditDeleteLadderLine = 2012;
        public const int EditDeleteLadderColumn = 2013;
        public const int EditDeleteRung = 2014;
        public const int EditShowTagEditor = 2015;
        public const int EditSelectRung = 2016;
        public const int EditSelectAll = 2017;
        public const int EditSwitchCoil = 2018;
        public const int EditCoil = 2024;
        public const int EditFindString = 2025;
        public const int EditFindInstruction = 2026;
        public const int EditReplace = 2027;
        public const int EditInvert = 2028;
        public const int EditUndo = 2029;
        public const int EditRedo = 2030;
        public const int EditRungLineJump = 2032;
        public const int MemoryCartridgeUpload = 2033;
        public const int IncrementOperand = 2034;
        public const int DecrementOperand = 2035;
        /// <summary>
        /// The only 3000-range values are the two cross-reference commands, 3009 and 3010.
        /// </summary>
        public const int CrossReference = 3009;
        public const int CrossReferenceOnContextMenu = 3010;
        /// <summary>
        /// The configure commands here use 4001, 4003, 4006 and 4007. No constant uses 4002, 4004
        /// or 4005.
        /// </summary>
        public const int ConfigurePLCSelection = 4001;
        public const int ConfigureCommunicationSettings = 4003;
        public const int ConfigureLadderPreferrences = 4006;
        public const int ConfigureSDCard = 4007;
        /// <summary>
        /// The 5000 block runs without gaps from 5000 to 5039. PowerFailure, PowerOn, ForceIO,
        /// SerialPortMonitor and OnInitializePLC lack the Online prefix but still fall inside it,
        /// so the prefix alone does not mark the range.
        /// </summary>
        public const int OnlineMonitor = 5000;
        public const int OnlineLinkMap = 5001;
        public const int OnlineStartPLC = 5002;
        public const int OnlineStopPLC = 5003;
        public const int OnlineClearError = 5004;
        public const int OnlineClearAllData = 5005;
        public const int OnlineCommunicationErrors = 5006;
        public const int OnlineUploadProgram = 5007;
        public const int OnlineVerifyProgram = 5008;
        public const int OnlineDownloadProgram = 5009;
        public const int OnlineConvertDownloadMonitor = 5010;
        public const int OnlineSimulation = 5011;
        public const int OnlineEdit = 5012;
        public const int SystemProgramDownload = 5013;
        public const int OnlinePLCStatus = 5014;
        public const int OnlineNewCustomMonitorDialog = 5015;
        public const int OnlineDirectMonitor = 5016;
        public const int OnlinePointWrite = 5017;
        public const int OnlineDirectSetReset = 5018;
        public const int OnlineBatchMonitor = 5019;
        public const int PowerFailure = 5020;
        public const int PowerOn = 5021;
        public const int OnlineMonitorASInterfaceSlaves = 5022;
        public const int OnlineModemDialUp = 5023;
        public const int OnlineModemShutdown = 5024;
        public const int OnlineRunTimeProgramDownload = 5025;
        public const int OnlineDownloadTestProgram = 5026;
        public const int OnlineConfirmTestProgram = 5027;
        public const int OnlineCancelTestProgram = 5028;
        public const int ForceIO = 5029;
        public const int InitializeDataLink = 5030;
        public const int SimulationSettings = 5031;
        public const int SerialPortMonitor = 5032;
        public const int DeviceData = 5033;
        public const int DeviceDataEdit = 5034;
        public const int OnlinePIDMonitor = 5035;
        public const int OnlineCommunicationMonitor = 5036;
        public const int OnlinePulseMonitor = 5037;
        public const int OnlineUserProgramExecutionErrorHistory = 5038;
        public const int OnInitializePLC = 5039;
        /// <summary>
        /// The 6000 block runs from 6002 to 6024 without gaps. The FAS-prefixed names begin at 6006
        /// and follow the configure commands.
        /// </summary>
        public const int ConfigureFAS = 6002;
        public const int ConfigureCommentDownload = 6003;
        public const int ConfigureASInterfaceMaster = 6004;
        public const int ConfigureExDataRegisterSettings = 6005;
        public const int FASInputs = 6006;
        public const int FASMemoryBackup = 6007;
        public const int FASCommunicationPorts = 6008;
        public const int FASKeyMatrix = 6009;
        public const int FASProtection = 6010;
        public const int FASSelfDiagnostic = 6011;
        public const int FASRunStopControl = 6012;
        public const int FASCartridgesAndModules = 6013;
        public const int FASDeviceSettings = 6014;
        public const int FASNetworkSettings = 6015;
        public const int FASEmailSettings = 6016;
        public const int FASManagement = 6017;
        public const int FASWebServer = 6018;
        public const int FASConnections = 6019;
        public const int FASCalendarClock = 6020;
        public const int FASLCDSettings = 6021;
        public const int FASEthernetPort1 = 6022;
        public const int FASEthernetPort2 = 6023;
        public const int FASAccessCtrlSettings = 6024;
        /// <summary>
        /// The custom monitor commands use 7001 to 7006, and WindowCapture takes the next value,
        /// 7007.
        /// </summary>
        public const int CustomMonitorDelete = 7001;
        public const int CustomMonitorDeleteAll = 7002;
        public const int CustomMonitorRename = 7003;
        public const int CustomMonitorExport = 7004;
        public const int CustomMonitorExportAll = 7005;
        public const int CustomMonitorImport = 7006;
        public const int WindowCapture = 7007;
        /// <summary>
        /// Each value from 9001 to 9040 is used exactly once, but not in declaration order. For
        /// example, 9028 to 9031 are declared before 9004.
        /// </summary>
        public const int HelpWindLDR = 9001;
        public const int HelpShortcuts = 9002;
        public const int HelpPLCTypeOpenNet = 9003;
        public const int HelpPLCTypeFT1A = 9028;
        public const int HelpPLCTypeFT1ALad = 9029;
        public const int HelpPLCTypeFT1ATouch = 9030;
        public const int HelpPLCTypeFC5AWeb = 9027;
        public const int HelpPLCTypeFC5A = 9004;
        public const int HelpPLCTypeFC4A = 9005;
        public const int HelpPLCTypeFT1AFbd = 9031;
        public const int HelpFunctionBlocksOverview = 9032;
        public const int HelpPLCTypeFC6AMicroSmart = 9033;
        public const int HelpPLCTypeFT2ASmartAXIS = 9038;
        public const int HelpPLCTypeFT1JSmartAXIS = 9039;
        public const int HelpNetworkUsersManual = 9040;
        public const int HelpLadderProgramingManual = 9034;
        public const int HelpPLCTypeFC6AMicroSmartComm = 9035;
        public const int HelpPLCTypeFC6AMicroSmartPIDModule = 9036;
        /// <summary>
        /// EditCut, EditCopy and EditPaste (9006 to 9008) sit inside the help range rather than
        /// with the other edit commands at 2005 to 2035. EditIncrementalPaste and
        /// EditIncrementalCopyPaste (9025, 9026) do the same.
        /// </summary>
        public const int EditCut = 9006;
        public const int EditCopy = 9007;
        public const int EditPaste = 9008;
        public const int HelpWindLDRNewFeatures = 9009;
        public const int HelpUpgradedNewFunctionsList = 9010;
        public const int HelpOperandAllocationNumbers = 9011;
        public const int HelpSpecialInternalRelays = 9012;
        public const int HelpSpecialDataRegisters = 9013;
        public const int HelpDataLinkCommunicationOperands = 9014;
        public const int HelpAnalogModuleOperands = 9015;
        public const int HelpASInterfaceOperands = 9016;
        public const int HelpFunctionAreaSettings = 9017;
        public const int HelpBasicInstructionsOverview = 9018;
        public const int HelpAdvancedInstructionsOverview = 9019;
        public const int HelpMacroInstructionsOverview = 9020;
        public const int HelpWindLDRUpdateWebsite = 9021;
        public const int HelpTALVINIASmartWebsite = 9022;
        public const int HelpTALVINIACorporationWebsite = 9023;
        public const int WindLDROptions = 9024;
        public const int EditIncrementalPaste = 9025;
        public const int EditIncrementalCopyPaste = 9026;
        public const int PropertySettings = 9037;
        /// <summary>
        /// The 10000 block runs without gaps from 10001 to 10039. It mixes configuration, view,
        /// editor, alignment, macro and menu commands.
        /// </summary>
        public const int ConfigureMonitorNotationSettings = 10001;
        public const int ConfigureFont = 10002;
        public const int ViewZoom = 10003;
        public const int TagEditor = 10004;
        public const int NewSubroutine = 10005;
        public const int DeleteAllSubroutines = 10006;
        public const int ImportSubroutine = 10007;
        public const int RemoteHostList = 10008;
        public const int EmailAddressBook = 10009;
        public const int EmailEditor = 10010;
        public const int ExpansionModuleConfiguration = 10011;
        public const int ScriptManager = 10012;
        public const int RemoteIOSlaveConfiguration = 10013;
        public const int TextManager = 10014;
        public const int DataFileManager = 10015;
        public const int FBDPreferences = 10016;
        public const int AllignLeft = 10017;
        public const int AllignRight = 10018;
        public const int AllignTop = 10019;
        public const int AllignBottom = 10020;
        public const int AllignCenter = 10021;
        public const int AllignMiddle = 10022;
        public const int VerticalSpacing = 10023;
        public const int HorizontalSpacing = 10024;
        public const int HMIModuleConfiguration = 10025;
        public const int WebPageEditor = 10026;
        public const int UserDefineMacroNew = 10027;
		public const int UserDefineMacroImport = 10028;
		public const int UserDefineMacroAllDelete = 10029;

		public const int MenuUSBDriverInstall = 10030;
		public const int MenuReadme = 10031;
		public const int MenuVerInfo = 10032;
		public const int MenuUserRegistration = 10033;
		public const int MenuSoftwareUpgrades = 10034;
		public const int MenuContactUs = 10035;

        /// <summary>
        /// These four values, 10036 to 10039, continue directly after MenuContactUs at 10035.
        /// ConvertProgram's 10039 is the highest value in the class.
        /// </summary>
        public const int ImportAllProgram = 10036;
        public const int ImportMainProgram = 10037;
        public const int FileNewFBDProgram = 10038;
        public const int ConvertProgram = 10039;

	}
}
