using System.Collections.Generic;

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// this class covers constants for the whole project
    /// </summary>
    public class Constant
    {
        #region properties

        //Array of dr-range
        public const ushort ExDrMin = 2000;
        /// <summary>
        /// The extended data register range is 2000–7999.
        /// </summary>
        public const ushort ExDrMax = 7999;//only DR02
        public const ushort Ex40000DrMin = 10000;
        /// <summary>
        /// The second extended range is 10000–49999, which stays below NumDR (50000).
        /// </summary>
        public const ushort Ex40000DrMax = 49999;//only DR02
        public const int NumInput = 640;
        public const int NumOutput = 640;
        public const int NumIR = 3000;
        public const int NumSpecialIR = 1000;
        public const int NumSFR = 300;
        public const int NumTIM = 300;
        public const int NumCnt = 300;
        public const int NumLink = 1500;
        public const int NumDR = 50000;
        public const int TimCnt = 300;

        /// <summary>
        /// This is display text. It is not parsed to get limits.
        /// </summary>
        public static string ZeroTo50000 = "0-50000";
        public static string ZeroTo4095 = "0-4095";
        /// <summary>
        /// Some targets are also sources: I0012, I0013, Q0010–Q0013. For example, (I0012, I0022)
        /// comes before (I0006, I0012). If the pairs are applied in list order, a name produced by
        /// an earlier pair is never remapped by a later one. Reordering the list would chain
        /// replacements, so I0006 would end up as I0022.
        /// </summary>
        public static List<(string, string)> FT1JReplaceDeviceList = new List<(string, string)>()
        {
            (@"I0014", @"I0024"),
            (@"I0015", @"I0025"),
            (@"I0016", @"I0026"),
            (@"I0017", @"I0027"),
            (@"I0010", @"I0020"),
            (@"I0011", @"I0021"),
            (@"I0012", @"I0022"),
            (@"I0013", @"I0023"),
            (@"I0006", @"I0012"),
            (@"I0007", @"I0013"),
            (@"Q0010", @"Q0014"),
            (@"Q0011", @"Q0015"),
            (@"Q0012", @"Q0016"),
            (@"Q0013", @"Q0017"),
            (@"Q0004", @"Q0010"),
            (@"Q0005", @"Q0011"),
            (@"Q0006", @"Q0012"),
            (@"Q0007", @"Q0013"),
        };

        //Areas of special characters    
        public const string BCC = "[";
        public const char Character = '\"';
        public const char HexaDecimal = '\'';
        public const char Indirect = '<';
        public const char Skip = '#';

        //Regular expression
        public const string RegexNumberPattern = @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)";
        /// <summary>
        /// Matches anything invalid in a folder name: a reserved character, two or more dots in a
        /// row, a leading dot, or a trailing dot. For example, "a..b", ".cfg" and "dir." all match.
        /// </summary>
        public const string RegexFolderNamePattern = @"[/\\:*?""<>|#{}%&~]|\.{2,}|\.$|^\.";
        public const string RegexFileNamePattern = @"[/\\:*?""<>|#{}%&~]";
        /// <summary>
        /// Same as RegexFileNamePattern, but whitespace also counts as an invalid character.
        /// </summary>
        public const string RegexFileNamePattern2 = @"[/\\:*?""<>|#{}%&~\s]";
        /// <summary>
        /// The two lookaheads reject all-digit and all-letter strings, so the password must mix
        /// letters and digits. "abc123" passes, while "123456" and "abcdef" fail. Length must be
        /// 6–8 characters.
        /// </summary>
        public const string RegexAlphaNumericPattern = @"(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9]{6,8})$";
        // Windows Password can be upto 16 alpha numeric chars
        public const string RegexAlphaNumericWebPasswordPattern = @"(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9]{6,16})$";

        //Brick type
        public const byte fc4a_BrickType_10 = 0x10;
        public const byte fc4a_BrickType_16 = 0x11;
        public const byte fc4a_BrickType_20 = 0x12;
        public const byte fc4a_BookType_24 = 0x13;
        public const byte fc4a_BookType_40 = 0x14;
        public const byte fc4a_BookType_20R = 0x16;

        public const byte fc4a_BrickType_20_RUNA = 0x1A;
        public const byte fc4a_BookType_24_RUNA = 0x1B;
        public const byte fc4a_BookType_40_RUNA = 0x1C;
        public const byte fc4a_BookType_20R_RUNA = 0x1E;
        public enum FC4ACompatibleModuleType
        {
            FC4A_J2A1,
            FC4A_J4CN1,
            FC4A_J8C1,
            FC4A_J8AT1,
            FC4A_K1A1,
            FC4A_K2C1,
            FC4A_K4A1,
            FC4A_L03A1,
            FC4A_L03AP1,
            /// <summary>
            /// CPU modules whose devices the FC4A compatible mode maps (FC4ACompatibleModeDeviceOffset).
            /// </summary>
            FC4A_C16 = 256,
            FC4A_C16S = 257,
            FC4A_2PHR4 = 258,
            FC4A_T24CDR = 259,
            FC4A_T32CDR = 260,
            FC4A_D16CDR = 261,
            FC4A_D24CDT = 262,
            FC4A_D40CDR = 263,
            FC4A_S16CDR = 264,
        }

        //Brick type
        public const byte Fc5a_Brick_10 = 0x8;
        public const byte Fc5a_Brick_16 = 0x9;
        public const byte Fc5a_Brick_24 = 0xB;
        public const byte fc5a_book_16 = 0xe;
        public const byte fc5a_book_32 = 0xc;
        public const byte fc5a_book_12 = 0xa;

        //Variable of WORD type
        public const int wordMin = 0;
        public const int wordMax = 65535;
        //Variable of INTEGET type
        public const int integerMin = -32768;
        public const int integerMax = 32767;
        //Variable of DOUBLE type
        public const long doubleMin = 0;
        /// <summary>
        /// This is the unsigned 32-bit range, 0..2^32-1. It is stored in a long because it exceeds
        /// int.MaxValue.
        /// </summary>
        public const long doubleMax = 4294967295;
        //Variable of LONG type
        public const long longMin = -2147483648;
        public const long longMax = 2147483647;
        //Variable of FLOAT type
        public const double floatMin1 = -3.402823E+38;
        public const double floatMax1 = -1.175495E-38;
        public const double floatMin2 = 1.175495E-38;
        public const double floatMax2 = 3.402823E+38;

        //Variable of special FLOAT data type of FFFFFFFF(h), 7FFFFFF(h), and 00000000(h).
        public const uint FValNegInfinite = 0xFF800000;
        public const uint FValPosInfinite = 0x7F800000;
        /// <summary>
        /// Only the sign bit is set. This compares unequal to 0x00000000 as a bit pattern, even
        /// though both read as zero.
        /// </summary>
        public const uint FValNegZero = 0x80000000;
        public const uint FValPosZero = 0x00000000;
        /// <summary>
        /// An all-ones exponent with a non-zero mantissa is NaN. The sign bit separates 0xFFFFFFFF
        /// from 0x7FFFFFFF.
        /// </summary>
        public const uint FValNegNAN = 0xFFFFFFFF;
        public const uint FValPosNAN = 0x7FFFFFFF;

        /// <summary>
        /// The value 1000 fits in a ushort, whose maximum is 65535.
        /// </summary>
        public const ushort ScanMax = 1000;
        public const int UCharMax = 255;
        /// <summary>
        /// The column count stays within 9–20 and defaults to 10.
        /// </summary>
        public const int MinimumNumberOfColumns = 9;
        public const int MaximumNumberOfColumns = 20;
        public const int DefaultNumberOfColumns = 10;
        // BookMark entries
        public const int NumberOfBookmarks = 10; // There are currently 10 user bookmarks. There can be a maximum of 10.
        public const int MaximumBookmarkCommentLength = 20;
        // Temporary bookmark support entries
        public const int TempBookmarkStart = 10; // Temporary bookmarks start at index 10.
        public const int TempMaxBookmark = 256; // Temporary bookmarks can extend to 256 bookmarks.

        // User Monitor Entries
        public const int CustomMonitorDialog_Max_Dilogs = 64;   // Maximum possible User Monitor Dialogs
        public const int CustomMonitorDialog_DF_ROWS_MAX = 30;  // Maximum row resources available to build UserMonitor Dialog

        public const int MaxFileNameDisplayLength = 250;

        // Number of COM ports that can be connected.
        public const int MaxCOMPorts = 256;

        //Past FC5A When editing Maintenance port P-word in Controller / PLC Settings It is possible that 16 characters are set.
        public const int openNetMaximumPasswordLength = 16;

        //FC5A With network functions When editing Communication unit port in Controller / PLC Settings It is possible that 8 characters can be set.
        public const int microSmartMaximumPasswordlength = 8;

        public const int MaximumFirmwareVersionSupported = 4;

        public const int MAX_OPERAND_BACKUPS = 15;       // 15 backups


        //ini file name

        //Fixed string
        public const string TalviniaFolderName = @"Talvinia";

        public const string IPAddressINIFileName = @"IPAddress.ini";
        public const string WindLDRIniFileName = "WINDLDR.ini";
        public const string CommentDownloadSettingsIniFileName = "CommentDownloadSettings.ini"; //!Please compress with WindLDR Language Pack distribution file.

        public const string WindLDRAppliInfoFileNameEN = "ApplicationInfo_EN.ini";
        public const string WindLDRAppliInfoFileNameJA = "ApplicationInfo_JA.ini"; //!Please compress with WindLDR Language Pack distribution file.
        public const string WindLDRAppliInfoFileNameDE = "ApplicationInfo_DE.ini"; //!Please compress with WindLDR Language Pack distribution file.
        public const string WindLDRAppliInfoFileNameES = "ApplicationInfo_ES.ini"; //!Please compress with WindLDR Language Pack distribution file.
        public const string WindLDRAppliInfoFileNameZH = "ApplicationInfo_ZH.ini"; //!Please compress with WindLDR Language Pack distribution file.

        //FC5A Series
        public const string WindLDRFloderName = @"WindLDR.NET";
        public const string WindLDRTouchFloderName = @"WindLDR.TOUCH";
        public const string WindLDR_V7_FloderName = @"WindLDR.NET.V703";
        public const string WindLDHGxG_VFolderName = @"WindLDR.NET.HGxG";
        public const string WindLDRFTxJFolderName = @"WindLDR.NET.FTXJ";

        public const string WindOINVFloderName = @"WindOINV.NET";

        //Method of checking Control and remaining capacity.
        //Confirm the presence or absence of the configuration folder in the file system of windows
        //Because it depends on it, it refers to the same between FC5A, FC4A, FTxA,
        //Only WindLDR uses this method
        //Resolution of com port, constants, character strings defined in the future, definition of constants, etc. different according to the controller series serving WindLDR
        //If you make a mistake in one series, there is a possibility that it may affect other series
        public const string WindLDR5_FloderName = @"WindLDR";

        //The constants set below come from the configuration folder (WindLDR.NET)
        public const string DebugIniFileName = @"Debug.ini";

        public const string LadderFileExtension = ".LDR";
        public const string CodeFileExtension = ".COD";
        public const string SystemProgramFileExtension = ".bin";
        public const string ProjectFileExtension = ".PJW";
        public const string UploadFileName = @"Upload";
        public const string LayoutFileName = @"Layout.xml";

        //System Software Info
        public const string SystemSoftwareINIFileNameEN = "SystemSoftware.ini";
        public const string SystemSoftwareINIFileNameCH = "SystemSoftware_CH.ini";
        public const string SystemSoftwareINIFileNameDE = "SystemSoftware_DE.ini";
        public const string SystemSoftwareINIFileNameJP = "SystemSoftware_JP.ini";
        public const string SystemSoftwareINIFileNameSP = "SystemSoftware_SP.ini";

        public const string CustomHTMLOutputFile = @"MPFSImg2.bin";
        public const string CustomHTMLRootFolderName = @"CustomHTML";
        public const string CustomHTMLUserFolder = @"user";
        public const string CustomHTMLSystemFolder = @"system";
        public const string DisableRedirect = @"DISABLE_REDIRECT";
        public const string SystemWebTopPage = @"SYSTEM_WEB_TOP_PAGE";

        //KeyCheck.exe
        public const string KeyCheckExePath = @"\KeyCheck\KeyCheck.exe";
        public const string KeyCheckParameter = "1";

        //Script
        public const string ScriptFolderName = "Scripts";

        //PLC folder
        public const string PLCBinFolder = "PLC";

        //DataFileManger.exe
        public const string DataFileManagerExePath = @"\DataFileManager.exe";

        //WindLDR.exe
        public const string WindLDRExe = "WindLDR";


        // Relative path of the Viewer directory to our remote debug file output staging directory for WebPage Editor.
        public const string CustomHTMLViewerFolder = @"viewer";
        // Relative path of the Setting directory to our remote debug file output staging directory for WebPage Editor.
        public const string CustomHTMLViewerSettingFolder = @"setting";

        // Folder to copy user defined macro files to when downloading
        public const string UserDefinedMacroFolderName = @"UserDefinedMacros";

        // The file name of the project being downloaded, without the extension
        public const string DownloadProjectNameWithoutExt = @"project";

        //Name of Online Menu Item
        public const string OnlineMenuNameSetValue = "setValue";
        public const string OnlineMenuNameResetValue = "resetValue";
        public const string OnlineMenuNameChangeValue = "changeValue";
        public const string OnlineMenuNameSimulation = "simulation";
        public const string OnlineMenuNameMonitor = "monitor";
        public const string OnlineMenuNameStartPLC = "startPLC";
        public const string OnlineMenuNameStopPLC = "stopPLC";
        public const string OnlineMenuNameClearError = "clearError";
        public const string OnlineMenuNameClearAllData = "clearAllData";
        public const string OnlineMenuNameConvertDownloadMonitor = "convertDownloadMonitor";
        public const string OnlineMenuNameImportToCustomMonitorDialog = "importToCustomMonitorDialog";

        //Name of  Context Menu
        public const string ContextMenuNameOnline = "online";
        public const string OnlineMenuNameForceOn = "forceOn";
        public const string OnlineMenuNameForceOff = "forceOff";
        public const string OnlineMenuNameForceRelease = "forceRelease";

        //Name of  Delete items
        public const string ContextMenuNameDelete = "delete";
        public const string ContextMenuNameDeleteSelection = "deleteSelection";
        public const string ContextMenuNameDeleteRung = "deleteRung";
        public const string ContextMenuNameDeleteColumn = "deleteColumn";
        public const string ContextMenuNameDeleteLadderLine = "deleteLadderLine";

        //Name of Insert items
        public const string ContextMenuNameInsertRung = "insertRung";
        public const string ContextMenuNameInsertColumn = "insertColumn";
        public const string ContextMenuNameInsertLadderLine = "insertLadderLine";

        //Name of Append items
        public const string ContextMenuNameAppendRung = "appendRung";
        public const string ContextMenuNameAppendColumn = "appendColumn";
        public const string ContextMenuNameAppendLadderLine = "appendLadderLine";

        public const string ContextMenuEditCoil = "editCoil";

        //Name of Menu items
        public const string ContextMenuCut = "cut";
        public const string ContextMenuCopy = "copy";
        public const string ContextMenuPaste = "paste";
        public const string ContextMenuIncrementalPaste = "incrementalPaste";
        public const string ContextMenuCrossReference = "CrossReference";
        public const string ContextMenuDispUserDefinedMacro = "DispUserDefinedMacro";
        public const string ContextMenuUserDefinedMacroOfArgList = "UserDefinedMacroOfArgList";

        //Name of Verify Program
        public const string OnlineMenuNameVerifyProgram = "verifyProgram";

        //Line
        public const string LineMenuNameHorizontal = "horizontal";
        public const string LineMenuNameVertical = "vertical";

        //Split rung and Join rung
        public const string MenuItemSplitRung = "splitRung";
        public const string MenuItemJoinRung = "joinRung";

        //Jump
        public const string MenuItemRungJump = "rungJump";
        public const string MenuItemLineJump = "lineJump";

        public const string FileMenuHistorySeparator = "fileHistorySeparator";
        public const string FileMenuHistoryItem = "fileHistoryItem";

        public const string ContextMenuHelpOnName = "Help";

        //Name of Instruction Context Menu
        public const string Divide = "Divide";
        public const string Connect = "Connect";
        public const string Partner = "Partner";
        public const string Delete = "Delete";

        //Name of Show Help
        public const string FBDHelp = "Help";

        //Addp code
        public const int addpVendorIDDigi = 1145653065;
        public const int addpTimeoutInterPacketDefault = 5000;
        public const int addpWirelessMaxSSIDLength = 32;
        public const int addpWirelessMaxEncryptionKeyLength = 13;
        public const int addpMacAddressLength = 6;
        public const int addpMaxStringBufferLength = 256;

        //Auto-Config timeout
        public const int ASI_AUTOCONF_TIME_OVER = 60000;
        //General ASI timeout
        public const int ASI_TIME_OVER = 6000;
        public const int ASI_SLAVE_A = 0;
        public const int ASI_SLAVE_B = 1;
        public const int ASI_MASTER_1 = 0;
        public const int ASI_MASTER_2 = 1;
        //Auto-Config timeout for M1940
        public const int ASI_M1940_TIME_OVER = 10000;
        public const int ASI_SLAVE_MAX = 64;
        /// <summary>
        /// 64 slaves split into pages of 32 gives 2 pages.
        /// </summary>
        public const int ASI_SLAVE_PAGE = 32;

        //Polling Information reading processing request
        //FT1A And FC5A Series common character string attached to the initial letter of the reference label of the temporary file to be created
        public const int READ_REFRESHDATA_TIMEOUT = 10000;
        public const int READ_AUTOCONFDATA_TIMEOUT = 50000;

        //Temporary file to be created(Used by common processing between FT1A And FC5A)
        public const string tempDownloadedCodeFileName = "$$DL_CODE$$.COD";
        public const string tempTestWriteCodeFileName = "$$TEST_CODE$$.COD";
        public const string tempBookmarksFilename = "@@OLED@@.bmk";

        //Available Information acquisition dialog, or
        //Caution at the time of switching to online edit
        public const int OnlineEditCaution001 = 1;
        public const int OnlineEditCaution002 = 2;

        //Separator string at the time of communication error (WindLDR And controller all series)
        public const string WindLDR_Separator = "||";

        //MaximumPartWriteBytes
        public const int MaximumPartWriteBytes = 600;

        /// <summary>
        /// Zoom scale stays within 0.25–2.0, which is 25%–200%.
        /// </summary>
        public const float MaximumZoomScale = 2.0f;
        public const float MinimumZoomScale = 0.25f;

        public const string HG3G_DEVICE_ENUM = @"USB";
        public const string HG3G_DEVICE_DESCRIPTION = @"TALVINIA USB CDC ACM.";

        public const string USB_PLC_ENUM = @"USB";
        public const string USB_PLC_DESCRIPTION = @"TALVINIA PLC USB Port";

        //Server When you connect Max number of clients
        public const int FloatingServerConnections = 8;

        //Number of connections from client
        public const int FloatingClientConnections = 3;

        //FT1A At the time of E-TRS reception, the delay time until the host sends the next message is set.
        public const int FT1ABaseAddressOfEtxdErxd = 38;                      // 38 is the max value in current set standard for server/client/MH&TRS.

        #region csv files
        //Language Part:FC5A
        public const string FC5A_DE = "Fc5aSeries_DE.csv";
        public const string FC5A_SP = "Fc5aSeries_SP.csv";
        public const string FC5A_EN = "Fc5aSeries_EN.csv";
        public const string FC5A_JP = "Fc5aSeries_JP.csv";
        public const string FC5A_CH = "Fc5aSeries_CH.csv";

        //Language Part:FC4A
        public const string FC4A_EN = "Fc4aSeries_EN.csv";
        public const string FC4A_SP = "Fc4aSeries_SP.csv";
        public const string FC4A_DE = "Fc4aSeries_DE.csv";
        public const string FC4A_JP = "Fc4aSeries_JP.csv";
        public const string FC4A_CH = "Fc4aSeries_CH.csv";

        // OpenNet Controller language files.
        public const string OpenNetCSV_JP = "OpenNet_jp.csv";
        public const string OpenNetCSV_EN = "OpenNet_en.csv";

        //Language Part:FT1A
        public const string FT1A_DE = "FT1ASeries_DE.csv";
        public const string FT1A_SP = "FT1ASeries_SP.csv";
        public const string FT1A_EN = "FT1ASeries_EN.csv";
        public const string FT1A_JP = "FT1ASeries_JP.csv";
        public const string FT1A_CH = "FT1ASeries_CH.csv";
        public const string FT1ATouch_EN = "FT1ATouch_EN.csv";
        public const string FT1ATouch_JP = "FT1ATouch_JP.csv";
        public const string FT1ATouch_CH = "FT1ATouch_CH.csv";

        //Language part: FC6A 
        public const string FC6A_DE = "Fc6aSeries_DE.csv";
        public const string FC6A_SP = "Fc6aSeries_SP.csv";
        public const string FC6A_EN = "Fc6aSeries_EN.csv";
        public const string FC6A_JP = "Fc6aSeries_JP.csv";
        public const string FC6A_CH = "Fc6aSeries_CH.csv";

        #endregion csv files

        // Character Translator (WS181 in TCP/UDP/SIO instructions).
        public const char HexDecimal = '\'';
        public const char Bcc = '[';
        public const char Variable = '(';
        public const char EOS = '\0';

        // fc6a modbus constants
        public const int maximumNoOfBytes = 200;
        /// <summary>
        /// The TXD/RXD byte limit is larger than the general 200-byte limit above.
        /// </summary>
        public const int maxBytesForTXDRXDTypeInstructions = 1500;
        public const int OffsetForPIDSTIStartCoefOfPBand = 10000;       //start coefficient of proportional band of PID.
        public const int FC6AC16XXXE = 12;  // 12 is a count to the comment from the last of modbus master controller structured memory list of FC6A-C16R1, FC6A-C16R1E, FC6A-C16P1, FC6A-C16P1E
        public const int FC6AC24XXXE_FC6AC40XXXE_FC6AC40XXXEJ = 15;  // 15 is a count to the comment from the last of modbus master controller structured memory list of FC6A-C24R1E, FC6A-C24R1AE, FC6A-C24P1E, FC6A-C24P1AE,
                                                                            // FC6A-C40R1E, FC6A-C40R1AE, FC6A-C40P1E, FC6A-C40P1AE,
                                                                            // FC6A-C40R1EJ, FC6A-C40R1AEJ, FC6A-C40P1EJ, FC6A-C40P1AEJ
        public const int FC6BC24XXX_FC6BC40XXX = 2;  // 2 is a count to the comment from the last of modbus master controller structured memory list of FCA-C24RR2, FCA-C24RA2, FCA-C24PT2
        #region BEGIN - CONSTANT FOR SETTING FC6A-EX MODBUS UNIT ADDRESS
        public const int NUM_MIN_MODULE_NUM = 1;
        public const int NUM_EX_MODULE_BRICK = 4;
        public const int NUM_EX_MODULE_BOOK = 7;
        public const int NUM_MIN_DATA_ADDRESS = 0;
        /// <summary>
        /// Data address and data size both range from 0 or 1 up to 127, which fits in 7 bits.
        /// </summary>
        public const int NUM_MAX_DATA_ADDRESS = 127;
        public const int NUM_MIN_DATA_SIZE = 1;
        public const int NUM_MAX_DATA_SIZE = 127;
        public const int maxModules = 7;
        #endregion END - CONSTANT FOR SETTING FC6A-EX MODBUS UNIT ADDRESS
        // fc6a modbus constants, end

        // XT: Following are internal values that WindLDR.exe (controlled project) uses when accessing WindLDRx.exe (controller).

        public const string READ = "Read";
        public const string WRITE = "Write";
        public const string REP = "REP";

        // Find/Replace dialog file filter used in import/export functions.
        public const string importExportDialogFilter = "*.txt|*.txt";

        // Find and Replace flags.
        public const byte MatchCase = 0x1;
        public const byte WholeWord = 0x2;

        /// <summary>
        /// This is a single backslash; the verbatim string needs no escaping.
        /// </summary>
        public const string LEFT_FORWARD_SLASH = @"\";
        public const string UNDERLINE = @"_";
        public const char CHAR_ZERO = '0';

        /// <summary>
        /// This is a Windows CR LF line ending.
        /// </summary>
        public const string LINE_RETURN = "\r\n";

        //Text that is set to the item for displaying RTC parameter in View mode.
        public const string DRegister = "Data Register  ";
        public const string PulseOutput = "Pulse Output  ";
        public const string Parameter = "Parameter ";
        public const string YES = "Yes";
        public const string NO = "No";
        public const string DATE = "Date";
        public const string DOW = "DOW";
        public const string EOM = "EOM";
        public const string OnDuration = "On Duration";

        /// <summary>
        /// The values 1, 2 and 3 are distinct selection codes, not bit flags, since 0x03 = 0x01 |
        /// 0x02.
        /// </summary>
        public const int DateSelected = 0x01;
        public const int DayOfWeekSelected = 0x02;
        public const int EndOfMonthSelected = 0x03;

        /// <summary>
        /// -1 can never be a valid index, so it works as an end marker.
        /// </summary>
        public const int EndOfUserProgram = -1;

        /// <summary>
        /// A word here means 16 bits, which matches wordMax (65535).
        /// </summary>
        public const int NumberOfBitsInWord = 16;

        public const int RTCUpdateCycle = 500; // 500 ms
        public const int WDTPresetDefault = 3000; // Default 3000ms

        public const int COM_BUFFER = 40;

        // FC6A-IFD constants.
        public const int OpenNetPlcStatusReplyLength = 0x08;

        #region Connection Dialogue

        #endregion End of Connection Dialogue

        public const string Instruction_Resource_Constant = @"INST_";

        public const string Instruction_Group_Resource_Constant = @"INST_GRP_";

        /// <summary>
        /// A negative width extends the frame outward by 6 pixels on each side.
        /// </summary>
        public const int SelectionFrameWidth = -6;

        public const int UpdateViewInterval = 100;

        //Communication Monitor
        public const int CommunicationMonitorInterval_Constant = 500; //The number ot times in a second the communication monitor should poll the controller.

        //Pulse Monitor
        public const uint PulseMonitor_GraphRefreshPeriod_Constant = 1000; //Denotes the refresh period in milliseconds, for all graphs in the Pulse Monitor (locus and waveform) [1000 = 1 sec].
        /// <summary>
        /// Sampling every 20 ms gives about 50 samples a second. The graph refreshes once every
        /// 1000 ms, so each refresh draws about 50 new samples.
        /// </summary>
        public const uint PulseMonitor_SamplingPeriod_Constant = 20; //Denotes the (approximate) period (in milliseconds) for which Block data is polled from the PLC (for the locus and waveform graphs).

        public const long PulseMonitorLocusMaximumValueX_Constant = 100; //The maximun value of the X axis data in the Locus Plot.
        public const long PulseMonitorLocusMinimumValueX_Constant = -100; //The minimum value of the X axis data in the Locus Plot.
        public const long PulseMonitorLocusMaximumValueY_Constant = 100; //The maximun value of the Y axis data in the Locus Plot.
        public const long PulseMonitorLocusMinimumValueY_Constant = -100; //The minimum value of the Y axis data in the Locus Plot.
        public const long PulseMonitorWaveformVelocityScalingMaxValue_Constant = 10; //The default vertical scaling for the waveform velocity graph (to display velocity - 10 is ideal).

        /// <summary>
        /// ARGB values with alpha 0xFF exceed int.MaxValue. unchecked lets the cast wrap them to
        /// negative ints that keep the same bit pattern.
        /// </summary>
        public const int PulseMonitorLocusGraph1Color_Constant = unchecked((int)0xFFFF0000); //Red color
        public const int PulseMonitorLocusGraph2Color_Constant = unchecked((int)0xFFFFA500); //Orange color

        public const int PulseMonitorWaveformQ0Q1Color_Constant = unchecked((int)0xFFFF0000); //Red color
        public const int PulseMonitorWaveformQ2Q3Color_Constant = unchecked((int)0xFFFFA500); //Orange color
        public const int PulseMonitorWaveformQ4Q5Color_Constant = unchecked((int)0xFFFFF200); //Yellow color
        public const int PulseMonitorWaveformQ6Q7Color_Constant = unchecked((int)0xFF0000FF); //Blue color

        public const int PulseMonitorWaveformMaxPlotData_Constant = 2147483647; // Max 32-bit number (2^31 - 1)
        /// <summary>
        /// At 20 plots a second, the 60-minute hold time below comes to 72,000 points per waveform.
        /// </summary>
        public const int PulseMonitorWaveformMaxPlotDataPerSec_Constant = 20; // Denotes the number of plots per second

        public const int PulseMonitorCommunicationInterval_Constant = 45;    //Denotes the polling interval in ms that is to be used during Pulse Monitor communication cycle. Communication with the PLC is performed sequentially.

        public const int pulseMonitorMinutesToHoldGraphData_Constant = 60;  //Denotes the timespan to hold graph data in memory during a pulse monitor session. Default value is 60 minutes of history.
        public const int pulseMonitorLocusGraphPlotInterval_Constant = 100; //Denotes how frequently the locus graph is plotted in milliseconds. Default value is 0.1 second (100ms).

        // UpgradeCheck.

        public const string FilePathUpgradeCheckEXE = @"\UpdateCheck\UpdateCheck.exe";
        public const string FilePathUpgradeCheckINI = @"\UpdateCheck\UpdateCheck.ini";

        // Offline Tag/Comments Backup/Restore.

        // WAR: to restore.
        public const int TagsComments = 0;
        public const int DataRegisterComments = 1; // Temporary entry, needed for restores only.
        public const int RungComments = 2;
        public const int CustomMonitor = 3;
        public const int FileName = 4;
        public const int Bookmark = 5; // Needed for restores only.
        public const int RungCommentFormats = 6;
        public const int RemoteHostList = 7; // Restore only. 
        public const int E_mailAddressBook = 8; // restore only.
        public const int TextObject = 9; // restore only.

        //recipe backup and restore
        public const int blockNameRecipeChannelName = 10;
        public const int EtherNetIP = 11;
        public const int EDSFiles = 12;
        public const int ProjectPassword = 13;

        public const int CommentDownload = 14;

        // The number of different comment section we have.These should match the constants above and the table
        // MESSAGE_INI_SECTION when refering to controller message file data.
        public const int NoOfCommentSections = 15;

        //Encoding
        public const int JapaneseShift_JISEncoding = 932;
        public const int ChineseGB2312Encoding = 936;

        public const int Windows1252Encoding = 1252; //American

        //Excel Macro Names, and API Metadata.
        public const string TceTagColumn = "TAG_NAME_0";
        public const string WlrOriginator = @"WLR";
        public const string WCFOriginator = @"WCF";
        public const string TCEOriginator = @"TCE";
        public const string NV2Originator = @"NV2";
        public const string NV4Originator = @"NV4";

        // Subroutine 
        public const int MainProgramID = -1;
        public const int FC6AExpansionDiagramID = -2;
        public const int MaximumSubroutineNameLength = 255;
        public const string DefaultSubroutineName = "Subroutine";
        public const int MinimumSubroutinePasswordLength = 6;

        //Search Tag
        public const int ClientConnectionStartPortNumber = 8;

        //Offset Of ModbuInfoArray For FT1A And FC6A Brick And Book
        public const int OffsetOfModbuInfoArrayForFT1A = 8;
        public const int OffsetOfModbuInfoArrayForFC6ABrick = 10;
        public const int OffsetOfModbuInfoArrayForFC6ABook = 34;

        //Character strings to represent the column
        public const string ColumnText = "Column";

        public const int MaximumUserDefineMacroNameLength = 255;

        // Email Encoding.

        public const string EmailEncodeStringASCII = "IBM437";

        // Standard Encoding.

        public const string EncodeStringASCII = "ASCII";
        /// <summary>
        /// Encoding names accepted by Encoding.GetEncoding(string).
        /// </summary>
        public const string EncodeStringISO2022JP = "iso-2022-jp";
        public const string EncodeStringGB2312 = "gb2312";
        public const string EncodeStringISO88591 = "iso-8859-1";
        public const string EncodeStringUTF8 = "utf-8";
        //Warning:We can't use UTF8 for JP users in Select Language Choices dropdown.
        public const string EncodeStringShiftJis = "shift-jis";

        //Default Font That We Need To Set For Language SP,DE and EN
        public const string DefaultFont = "Verdana";

        // E-mail Information Index.

        public const int DefaultEmailIndex = 0;
        #endregion properties

        #region Enumerator
        public enum CanState
        {
            /// <summary>
            /// These are specific byte values, not flags or sequential values. Any other byte is
            /// neither state.
            /// </summary>
            Used = 0x11,
            Unused = 0xF1,
        };

        public enum EnumCommentVersion
        {
            /// <summary>
            /// Version numbers start at 1, so 0 is not a valid comment version.
            /// </summary>
            V001 = 1,
            V002 = 2,
            V003 = 3,
        };

        #endregion Enumerator

        #region SSLTLS

        public static class SSLTLS
        {
            public static readonly string FileNameOfCertificateRootCA = "Certificate_RootCA.crt";
            public static readonly string FileNameOfPrivatekyRootCA = "PrivateKey_RootCA.der";
            public static readonly string FolderOfRootCA = @"RootCA";
        }

        #endregion

        // To make sure log file doesn't get used up choking disk space, we limit the number of files.
        public const string LogFileNamePrefix = "WLRLogFile~";

        // Some networking functions have a command error matrix, it is limited in terms of size.
        public const int MaxNumCommError = 48;

        // Maximum number of Server modules per thread.
        public const int MaxNumExModuleIDs = 16;

        // Max node count for FT1A 
        public const int MaxQuantityOfNode = 11;

        // Use Number
        // For invalid setting of Node number
        public const int NotUsedNodeNumber = 0;

        //Instruction property for Logging
        public const string DECW = "DEC(W)";
        public const string DECI = "DEC(I)";
        public const string DECD = "DEC(D)";
        public const string DECL = "DEC(L)";
        public const string DECF = "DEC(F)";
        public const string HEXW = "HEX(W)";
        public const string HEXD = "HEX(D)";
        public const string BINB = "BIN(B)";
        public const string STRING = "String(S)";

        //FC6
        public const int numberOfInputForLogging = 4;
        // FC5
        public const int LoggingInstru_MaxLimit = 1024;
        public const int maxRowLimit = 64;

        //FT1A ModeProcessing display (IN, ST, OP)
        public const byte RunningMode = (byte)'1';
        public const byte DebugMode = (byte)'3';

        // FC5A Comment max size.
        public const int MAX_SIZE_OF_COMMENTBOX = 255; // 255 characters max.
        // FC6A Comment max size.
        public const int MAX_SIZE_OF_COMMENTBOX_FC6A = 80; // 80 characters max.

        // FC6AC24XXXE and FC6ABC40XXXE modbus tcp server port number
        public const int EtherPortNumForMaintenance = 2101;
        public const int EtherPortNumForUserCommunicationServer = 2102;
        #region Resources Keys
        // BOX RESX
        public const string Arrange = "Arrange";
        public const string AllignLeft = "AllignLeft";
        public const string AllignRight = "AllignRight";
        public const string AllignTop = "AllignTop";
        public const string AllignBottom = "AllignBottom";
        public const string AllignCenter = "AllignCenter";
        public const string AllignMiddle = "AllignMiddle";
        public const string VerticalSpacing = "VerticalSpacing";
        public const string HorizontalSpacing = "HorizontalSpacing";
        public const string Terminal = "Terminal";
        #endregion
        #region FBD Textbox Mnemonic
        public const string BasicFB = @"Basic FB";
        public const string AdvancedFB = @"Advanced FB";
        public const string InsertText = @"InsertText";
        public const string EditText = @"EditText";
        public const string None = @"None";
        #endregion
        #region Header information for html file
        public const string PLCType = "PLCType";
        public const string Title = "Title";
        public const string CreatedOn = "CreatedOn";
        public const string Page = "Page";
        #endregion
        #region constant values for Web Page Editor
        // Name of Html Editor Folder
        public const string WebPageEditorFolder = "viewer";
        public const string WebPageSettingFolder = "setting";
        public const string ImageFolderOfWebPageEditor = "image";
        public const string VideoFolderOfWebPageEditor = "video";
        public const string LampFolderOfWebPageEditor = "lamp";
        public const string SwitchFolderOfWebPageEditor = "switch";
        public const string SystemImageFolderOfWebPageEditor = "images";
        public const string SystemImageFileOfWebPageEditor = "tank.png";
        public const string SystemVideoFileOfWebPageEditor = "def_video.mp4";
        public const string SystemLampOffFileOfWebPageEditor = "lamp1_0.png";
        public const string SystemLampOnFileOfWebPageEditor = "lamp1_1.png";
        public const string SystemLampOffFileOfWebPageEditor2 = "l_off.png";
        public const string SystemLampOnFileOfWebPageEditor2 = "l_on.png";
        public const string SystemSwitchOffFileOfWebPageEditor = "switch1_0.png";
        public const string SystemSwitchOnFileOfWebPageEditor = "switch1_3.png";
        public const string SystemSwitchOffFileOfWebPageEditor2 = "r_off.png";
        public const string SystemSwitchOnFileOfWebPageEditor2 = "r_on.png";
        public const string SymbolFactoryFolderName = "Symbols";
        public const string SymbolFactoryExeName = "SymbolFactory3.exe";
        public const string SymbolFactoryLicense = "/LIC=LICENSE_KEY_PLACEHOLDER";
        public const string SymbolFactoryLicenseFileName = "sti237501.lfx";
        /// <summary>
        /// The {0} placeholder takes a path through string.Format.
        /// </summary>
        public const string SymbolFactoryConfig = "/ConfigPath={0}";
        public const string SymbolFactoryDatFile = "/DatFilePath={0}";
        public const string SymbolFactory = "SymbolFactory";
        public const string SFBrowserConfigFileName = "SFBrowser.config";
        public const string SFExtnConfigFileName = "SFBrowserExtn.config";
        public const string WebPageEditorHelp = "help";
        /// <summary>
        /// These are composite format strings whose {0} is filled by string.Format. Path arguments
        /// are wrapped in quotes so that folder names containing spaces stay one argument.
        /// </summary>
        public const string HttpIoServerArgsPort = "/port:{0}";
        public const string HttpIoServerArgsHelpdir = "/helpdir:\"{0}\"";
        public const string HttpIoServerArgsEndian = "/endian:{0}";
        public const string HttpIoServerArgsRootdir = "/rootdir:\"{0}\"";
        public const string HttpIoServerArgsWport = "/wport:{0}";
        public const string HttpIoServerArgsNosvc = "/nosvc";
        public const string HttpIoServerArgsChktarget = "/chktarget:\"{0}\"";
        public const string HttpIoServerExeName = "HttpIOServer.exe";
        public const string HttpIoServerFolderName = "HttpIOServer";
        #endregion
        #region User Defined Macro Constants

        public const int MaxUserDefinedMacroArgmentNum = 100;
        //UserDefinedMacroDevice structure min value
        public const int UserDefinedMacroArgNumberMin = 1;
        //UserDefinedMacroDevice structure max value
        public const int UserDefinedMacroArgNumberMax = 100;
        // number of user defined macro definitions handled in Ladder manager
        public const int MaxUserDefinedMacroNum = 256;
        //Default value for External( 0 ) (specified if attribute is unknown)
        public const int UserDefinedMacroDefaultExternalNo = 0;
        // number of user defined macro instance startno handled in Ladder manager
        public const int MaxUserDefinedMacroInstanceNoNum = 256;
        //UserDefinedMacro device - offset value
        public const int UserDefinedMacroSpecialDeviceOffset = 100;

        /// <summary>
        /// -1 marks an argument slot that is not in use. It sits below UserDefinedMacroArgNumberMin
        /// (1).
        /// </summary>
        public const int UserDefinedMacroArgNoNotUse = -1;

        /// <summary>
        /// -1 means no instance number has been assigned.
        /// </summary>
        public const int UMACROInstanceNumberNoSet = -1;

        #endregion

        #region define value for fc6a plc

        //data register
        public const int DATA_REGISTER_TYPE01_STARTNO = 0x0000;
        /// <summary>
        /// FC6A data register type 1 spans 0x0000–0x1F3F, which is 0–7999 in decimal.
        /// </summary>
        public const int DATA_REGISTER_TYPE01_ENDNO = 0x1F3F; // 000-7999
        public const int DATA_REGISTER_TYPE02_STARTNO = 0x2710;
        /// <summary>
        /// Type 2 spans 0x2710–0xF22F, which is 10000–61999. Registers 8000–9999 between types 1
        /// and 2 fall outside both ranges.
        /// </summary>
        public const int DATA_REGISTER_TYPE02_ENDNO = 0xF22F; // 10000-61999

        /// <summary>
        /// Type 3 spans 0x11170–0x41EAF, which is 70000–269999. The values are above 0xFFFF, so
        /// they need an int and don't fit a ushort.
        /// </summary>
        public const int DATA_REGISTER_TYPE03_STARTNO = 0x11170;    // 70000-269999
        public const int DATA_REGISTER_TYPE03_ENDNO = 0x41EAF;

        //System data register
        public const int SP_DATA_REGISTER_STARTNO = 0x1F40;
        /// <summary>
        /// System data registers span 0x1F40–0x22C3, which is 8000–8899. They begin right after
        /// type 1 ends at 7999.
        /// </summary>
        public const int SP_DATA_REGISTER_ENDNO = 0x22C3;   // 8000-8899

        /// <summary>
        /// The value 64 is the 0x40 bit. It is tested as a flag within a status byte.
        /// </summary>
        public const int MemoryCartridgeUploadEnable = 64;//0x00C4 = 196 return FC6A PLC [upload enable]trigger = 1 

        /// <summary>
        /// The value 128 is the 0x80 bit, the top bit of the same status byte.
        /// </summary>
        public const int UserProgramPasswordReadProhibited = 128;//0x00C5 = 197

        #endregion define value for fc6a plc

        #region MsgBox Title

        public const string NV4MsgBoxTitleName = "WindO/I-NV4";
        #endregion

        // BACnet settings.
        public const int BACnet_OBJCT_MAX = 256;                          // Maximum number of object that FC6 could support.

        /// <summary>
        /// An HRESULT with the high bit set. unchecked keeps the bit pattern as a negative int, so
        /// it can be compared with an exception's HResult.
        /// </summary>
        public const int SaveExcelFileInUsedErrorCode = unchecked((int)0x800A03EC);

        // Instruction Comment Enclosde With
        public const string DoubleQuotation = "\"";

        public const string Comma = ",";

    }
    public class MSGInstructionMnemonicStrings
    {
        public const string Text = "Text";
        public const string TextWithEffect = "Text with Effect";
        public const string BarGraph = "Bar Graph";
        public const string WordDevice = "Word Device";
        public const string BitDevice = "Bit Device";
        public const string CurrentDate = "Current Date";
        public const string CurrentTime = "Current Time";
        public const string ActivatedDate = "Activated Date";
        public const string ActivatedTime = "Activated Time";
        public const string Direct = "Direct";
        public const string Indirect = "Indirect";
        public const string OnText = "ON text";
        public const string OffText = "Off text";
        public const string Invert = "Invert";
        public const string Blink = "Blink";
        public const string Max = "Max";
        public const string Min = "Min";
        public const string Origin = "Origin";
        public const string Upper = "Upper";
        public const string Lower = "Lower";
        public const string Scroll = "Scroll";
        public const string Acknowledgement = "ACK";
        public const string Yes = "Yes";
        public const string Hyphen = "-";
        public const string MaxValue = " Max:";
        public const string MinValue = " Min:";
        public const string OriginValue = " Origin:";
        public const string UpperValue = " Upper:";
        public const string LowerValue = " Lower:";
        public const string Space = "  ";
        public const string EditingValue = "Editing Value";
        public const string EVEnabled = "Enabled";
        public const string EVDisalbled = "Disabled";
    }
    public class DLOGInstructionMnemonicStrings
    {
        public const string Option = "Option";
        public const string Basic = "Basic";
        public const string Advanced = "Advanced";
        public const string Hyphen = "-";
        public const string ZeroSuppress = "Zero suppress";
        public const string CSVFileExtension = ".csv";
        public const string NoLimit = "No limit";
        public const string YY = "YY";
        public const string YYMM = "YY+MM";
        public const string YYMMDD = "YY+MM+DD";
        public const string YYMMDDHH = "YY+MM+DD+HH";
        public const string YYMMDDHHMM = "YY+MM+DD+HH+MM";
        public const string YYMMDDHHMMSS = "YY+MM+DD+HH+MM+SS";
        public const string NoOutput = "No output";
        public const string OutputOnlyFirstLineOfFile = "Output only first line of file";
        public const string Output = "Output";
        public const string ForWebPageEditor = "For web page editor";
        public const string Optional = "Optional";

        // Default value for Optional and Output.
        public const string Optional_DefaultValue = "Optional \"Time\"";
        public const string TagName = "Tag name";
        public const string Comment = "Comment";
        public const string DeviceAddress = "Device address";
        public const string ASCII = "ASCII";
        public const string Chinese = "Chinese (GB2312)";
        public const string European = "European (ISO 8859-1 (Latin 1))";
        public const string Japanese = "Japanese (Shift-JIS)";
        public const string UnicodeWithBOM = "Unicode (UTF-8) with BOM";
        public const string UnicodeWithoutBOM = "Unicode (UTF-8) without BOM";
        public const string NoOutputDateTime = "No output date and time";
        public const string OutputDateTime = "Output date and time";
        public const string Disabled = "Disabled";
        public const string Enabled = "Enabled";
        public const string UseSlash = "Use '/' (YYYY/MM/DD)";
        public const string UseHyphen = "Use '-' (YYYY-MM-DD)";
        public const string AddSpace = "Add a space";
        public const string DoNotAddSpace = "Do not add a space";
        public const string EncloseWith = "Enclose with \"\"";
        public const string DoNotEncloseWith = "Do not enclose with \"\"";
        /// <summary>
        /// This holds the text "0", not a number.
        /// </summary>
        public const string NotDecidedYet = "0";
    }
}
