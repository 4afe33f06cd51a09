/*
 * Maps dialogs, menus, instructions, settings pages and error or warning codes to integer
 * context-help topic numbers. All members are compile-time int constants, roughly grouped by area.
 * FTxJ topics use six-digit numbers, and module pages sit in the nested FT1A_FC6A_UsersHelp class.
 * Several names share one number, so a number alone does not identify a single member.
 */
namespace WindLDR.Globals.Constants
{
    public class HelpTopicID
    {
        //Context sensitive help codes
        public const int Contents = 9999;
        /// <summary>
        /// Same value as Contents.
        /// </summary>
        public const int DefaultHelpID = 9999;

        //Instruction Help codes
        public const int Line = 1003;
        public const int ContinuationLine = 1004;

        //Edit menu
        public const int EditMenuFindInstruction = 818;
        /// <summary>
        /// Values are not in numeric order. Neighbours such as EditMenuFindString 100 and
        /// AsiMasterHelpID 1600 are unrelated in number.
        /// </summary>
        public const int EditMenuFindString = 100;
        public const int AsiMasterHelpID = 1600;
        public const int AsiSlaveMonitorHelpID = 1601;
        public const int FileMenuUpload = 92;
        public const int OnlineDownloadProgram = 120;
        public const int EditMenuReplace = 101;
        public const int EditMenuReversal = 817;
        public const int ShortCuts = 839;
        public const int OnlinePlcStatus = 117;
        public const int ConfigurePLCSelection = 109;
        public const int CommunicationSettings = 112;
        public const int ExDataRegisterSetting = 153;
        public const int EditExData = 154;
        public const int IPAddressSettings = 837;
        public const int ListWindowSearch = 819;
        public const int BatchMonitor = 801;
        public const int OnlineVerifyProgram = 151;
        public const int CompareResult = 164;
        public const int StopAccessRead = 1523;
        public const int RunAccessRead = 1517;
        public const int DialNumberEntry = 158;
        public const int DialUp = 159;
        public const int WindLDRNewFeatures = 157;
        public const int UpgradedAndNewFunctionList = 816;
        public const int OperandAllocationNumbers = 811;
        /// <summary>
        /// Each FTxJ topic pairs with a three-digit general topic. For example,
        /// SpecialInternalRelays 805 pairs with SpecialInternalRelaysFTxJ 270104.
        /// </summary>
        public const int SpecialInternalRelays = 805;
        public const int SpecialInternalRelaysFTxJ = 270104;//Tagging of contents for FTxJ
        public const int SpecialDataRegisters = 806;
        public const int SpecialDataRegistersFTxJ = 270105; //Tagging of contents for FTxJ
        public const int DataLinkOperands = 812;
        public const int AnalogModuleOperands = 813;
        public const int ASInterfaceMaster = 814;
        public const int FunctionAreaSettings = 111;
        /// <summary>
        /// Holds the same number, 290101, as FasStopInputFTxJ.
        /// </summary>
        public const int FunctionAreaSettingsFTxJ = 290101; //Tagging of contents for FTxJ
        public const int BasicInstructions = 123;
        public const int AdvancedInstructions = 125;
        public const int MacroInstructions = 815;
        /// <summary>
        /// Same number, 157, as WindLDRNewFeatures.
        /// </summary>
        public const int ExplainNewVersion = 157;
        public const int Bookmark = 830;
        public const int CommentEditor = 1700;
        public const int OnlinePointWrite = 119;
        public const int CommentDownload = 836;
        public const int SerialTestDataEdit = 834;
        public const int SimulationSettings = 835;
        public const int SerialPortMonitor = 832;
        public const int PlcSelectionForUpload = 148;
        public const int GoTo = 162;
        public const int ProtectStatusDialog = 146;
        public const int BitWriteDialog = 800;
        public const int LadderPreferences = 108;
        public const int PlcErrorCodeDialog = 13;
        public const int OnlineDirectMonitor = 118;
        public const int CustomMonitorDialog = 826;
        public const int CrossReferenceDialog = 831;
        public const int CommunicationErrorDialog = 150;
        public const int IncrementalPaste = 820;
        public const int NGCodeFc5aCpuPortError = 829;
        public const int TransmissionGarbled = 135;
        public const int NotEnoughMemory = 129;
        public const int CommunicationErrorList = 17;
        public const int ProgramPartWrite = 300;
        public const int ForcedIO = 841;
        public const int PrintPreview = 90;
        public const int PrintManagement = 301;
        public const int LadderSettings = 302;
        public const int TagNameSettings = 152;
        public const int RungCommentDialog = 104;
        public const int MemoryCartridgeUploadDialog = 840;
        public const int OperandDataEditor = 844;
        /// <summary>
        /// Members of this nested class are reached as HelpTopicID.FT1A_FC6A_UsersHelp.Name, and
        /// their values run consecutively from 901 to 912. Several of these numbers are reused by
        /// outer members such as FasEmailSettings 901 and FasWebServerSettings 902.
        /// </summary>
        public class FT1A_FC6A_UsersHelp
        {
            public const int CPUModule_AllinOneCPUmodule = 901;
            public const int CPUModule_PlusCPUmodule = 902;
            public const int DigitalIOModules = 903;
            public const int AnalogIOModules = 904;
            public const int PIDModule = 905;
            public const int CommunicationModules = 906;
            public const int ExpansionInterfaceModules = 907;
            public const int HMIModule = 908;
            public const int CartridgeBaseModule = 909;
            public const int Cartridges_DigitalIOCartridges = 910;
            public const int Cartridges_AnalogIOCartridges = 911;
            public const int Cartridges_CommunicationCartridges = 912;
        }

        /// <summary>
        /// For suffixes 000 to 017 the value is 19 plus the suffix, so 003 gives 22 and 017 gives
        /// 36. The suffixes jump from 003 to 007, and the values jump with them from 22 to 26. From
        /// suffix 025 on, the values leave this pattern: 807, 808, 823 and 824.
        /// </summary>
        public const int IDH_LTOMERROR_000 = 19;
        public const int IDH_LTOMERROR_001 = 20;
        public const int IDH_LTOMERROR_002 = 21;
        public const int IDH_LTOMERROR_003 = 22;
        public const int IDH_LTOMERROR_007 = 26;
        public const int IDH_LTOMERROR_008 = 27;
        public const int IDH_LTOMERROR_009 = 28;
        public const int IDH_LTOMERROR_010 = 29;
        public const int IDH_LTOMERROR_011 = 30;
        public const int IDH_LTOMERROR_012 = 31;
        public const int IDH_LTOMERROR_013 = 32;
        public const int IDH_LTOMERROR_014 = 33;
        public const int IDH_LTOMERROR_015 = 34;
        public const int IDH_LTOMERROR_016 = 35;
        public const int IDH_LTOMERROR_017 = 36;
        public const int IDH_LTOMERROR_025 = 807;
        public const int IDH_LTOMERROR_026 = 808;
        public const int IDH_LTOMERROR_028 = 823;
        public const int IDH_LTOMERROR_029 = 824;

        /// <summary>
        /// Warning codes follow the same rule: 44 plus the suffix.
        /// </summary>
        public const int IDH_LTOMWARNING_000 = 44;
        public const int IDH_LTOMWARNING_001 = 45;

        public const int IDH_OPERANDERROR_207 = 77;

        /// <summary>
        /// The dialog topics run in order from 846 to 851, while EmailAttachmentDialog sits apart
        /// at 891.
        /// </summary>
        public const int ZoomDialog = 846;
        public const int ProjectRecoverDialog = 847;
        public const int SystemProgramUpdateDialog = 848;
        public const int RemoteHostListDialog = 849;
        public const int EmailAddressBookDialog = 850;
        public const int EmailEditorDialog = 851;
        public const int EmailAttachmentDialog = 891;

        /// <summary>
        /// Topics 852 to 857 are consecutive.
        /// </summary>
        public const int Subroutine = 852;
        public const int UserWebPage = 853;
        public const int ModbusTCP = 854;
        public const int PingInstruction = 855;
        public const int EamilInstruction = 856;
        public const int EthernetUserCommunication = 857;

        public const int FasStopInput = 858;
        public const int FasStopInputFTxJ = 290101; //Tagging of contents for FTxJ
        public const int FasKeep = 859;
        public const int FasKeepFTxJ = 280101; //Tagging of contents for FTxJ
        public const int HighSpeedCounterFT1A = 860;
        public const int HighSpeedCounterFTxJ = 280102; //Tagging of contents for FTxJ
        public const int FasCatchInput = 861;
        public const int FasCatchInputFTxJ = 290102;//Tagging of contents for FTxJ
        public const int FasCommunicationPort = 862;
        public const int FasCartridges = 863;
        public const int FasEndian = 865;
        public const int FasProtection = 866;
        public const int FasWatchDogTimer = 867;
        public const int FasWatchDogTimerFTxJ = 280103; //Tagging of contents for FTxJ
        public const int FasDaylightSavingTime = 868;
        public const int FasNetworkSettings = 870;
        /// <summary>
        /// These values break the 858–871 run: 901, 897, 902, 885 and 880 appear, and
        /// FasConnectionSettings goes back to 871.
        /// </summary>
        public const int FasEmailSettings = 901;
        public const int FasNetworkManagementSettings = 897;
        public const int FasConnectionSettings = 871;
        public const int FasWebServerSettings = 902;
        public const int FasLCDSettings = 885;
        public const int FasModbusMaster = 880;
        public const int SystemSoftwareDownload = 882;
        public const int TextManager = 883;
        public const int DatFileManager = 884;
        public const int LadderProgramMonitor = 886;
        public const int ScriptManager = 887;
        public const int ScriptEditor = 888;
        /// <summary>
        /// Shares 300 with ProgramPartWrite.
        /// </summary>
        public const int FunctionBlocksOverview = 300;
        public const int RemoteIOMaster = 889;
        public const int RemoteIOSlaveConfiguration = 890;
        public const int PIDMonitorSettingsDialog = 893;
        public const int PIDMonitor = 892;
        public const int AnalogParametersConfiguration = 895;
        public const int AnalogCartridge = 894;
        public const int ScriptManagerForFT1ATouch = 204604;//FT1A version
        public const int ScriptEditorForFT1ATouch = 204605; // FT1A version
        public const int ScriptManagerForFTxJ = 211201; //FTxJ version
        public const int ScriptEditorForFTxJ = 211301;  //FTxJ version
        public const int SDMemoryCardConfiguration = 899;
        public const int SDCard = 864;
        public const int ClockFunction = 869;
        public const int MaintenanceCom = 872;
        public const int MaintenanceComUSB = 873;
        public const int MaintenanceComRS232C = 874;
        public const int MaintenanceComEthernet = 875;
        public const int UserCom = 876;
        public const int UserComRS232C = 877;
        public const int Modbus = 878;
        public const int ModbusRS232C = 879;
        public const int ModbusSlave = 881;
        public const int Recipe = 898;
        public const int AutoPing = 896;
        /// <summary>
        /// Holds 899, the same as SDMemoryCardConfiguration.
        /// </summary>
        public const int J1939 = 899;
        public const int PIDModuleConfiguration = 900;
        /// <summary>
        /// FTPServerManager through CommunicationMonitor (904–907) and BluetoothSetting 908 reuse
        /// the numbers of the nested AnalogIOModules through HMIModule.
        /// </summary>
        public const int FTPServerManager = 904;
        public const int FTPClient = 905;
        public const int FTPServerIndividualSettings = 906;
        public const int CommunicationMonitor = 907;
        /// <summary>
        /// Holds 894, the same as AnalogCartridge.
        /// </summary>
        public const int PulseMonitor = 894;
        public const int BluetoothSetting = 908;
        /// <summary>
        /// SUB through FOEX take the consecutive numbers 1568 to 1578. TXD/RXD (1068–1069) and PING
        /// through ERXD (1551–1554) form separate runs.
        /// </summary>
        public const int SUB_FC6A = 1568;
        public const int MUL_FC6A = 1569;
        public const int DIV_FC6A = 1570;
        public const int ORW_FC6A = 1571;
        public const int XORW_FC6A = 1572;
        public const int LJMP_FC6A = 1573;
        public const int LCAL_FC6A = 1574;
        public const int LRET_FC6A = 1575;
        public const int DJNZ_FC6A = 1576;
        public const int FIEX_FC6A = 1577;
        public const int FOEX_FC6A = 1578;
        public const int TXD_FC6A = 1068;
        public const int RXD_FC6A = 1069;
        public const int PING_FC6A = 1551;
        public const int EMAIL_FC6A = 1552;
        public const int ETXD_FC6A = 1553;
        public const int ERXD_FC6A = 1554;
        public const int CVYTX_FC6A = 1134;
        public const int IBMVN_FC6A = 1080;
        /// <summary>
        /// Equals FT1A_FC6A_UsersHelp.DigitalIOModules, 903.
        /// </summary>
        public const int UserAccountSettings = 903;
        public const int UserDefinedMacro = 1580;
        public const int UserProgramExecutionErrorHistory = 913;
        /// <summary>
        /// EtherNetIPSetting 911 and MQTTSetting 912 equal the nested Cartridges_AnalogIOCartridges
        /// and Cartridges_CommunicationCartridges.
        /// </summary>
        public const int EtherNetIPSetting = 911;
        public const int MQTTSetting = 912;
        public const int MCProtocolClient = 915;
        public const int CommunicationSettingsForMCProtocolClient = 916;
        /// <summary>
        /// The MQTT dialog topics run consecutively from 920 to 927.
        /// </summary>
        public const int MQTTTopic = 920;
        public const int MQTTPayload = 921;
        public const int MQTTNewValue = 922;
        public const int MQTTBatch = 923;
        public const int MQTTImportJSONText = 924;
        public const int MQTTExportJSONText = 925;
        public const int MQTTInsertDataDevice = 926;
        public const int MQTTOperationModeSettings = 927;
    }
}
