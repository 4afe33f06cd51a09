/*
 * Collects compile-time codes for controller types, serial link speeds, forced I/O markers, UI
 * languages, date/time formats and file extensions. Baud rates appear in three forms: digit
 * strings in SymbolRate, indices in FASBaudRateCode and plain numbers in CommunicationBaudRate.
 * Converting between those forms means matching by the rate itself.
 */
namespace WindLDR.Globals.Constants
{
    public class PLCExtensionType
    {
        /// <summary>
        /// Invalid, -1, lies outside every real code. The other codes are grouped by family (FC5A
        /// 8–14, FC4A 16–22, FT1A 32–36, HG 60–61, FC6 and FTXJ 160–171) but are not in name order:
        /// FC4A_D20 18 comes before FC4A_C24R2 19.
        /// </summary>
        public const int Invalid = -1;
        public const int FC4A_C10R2 = 16;
        public const int FC4A_C16R2 = 17;
        public const int FC4A_C24R2 = 19;
        public const int FC4A_D20 = 18;
        public const int FC4A_D20R = 22;
        public const int FC4A_D40 = 20;
        public const int FC5A_C10R2 = 8;
        public const int FC5A_C16R2 = 9;
        public const int FC5A_C24R2 = 11;
        public const int FC5A_D16R = 14;
        public const int FC5A_D32 = 12;
        public const int FC5A_D12 = 10;
        public const int FT1A_X12 = 32;
        public const int FT1A_X24 = 33;
        public const int FT1A_X40 = 34;
        public const int FT1A_X48 = 35;
        public const int FT1A_TOUCH = 36;
        public const int FC6A_C16XXXE = 160;
        public const int FC6A_C24XXXE = 161;
        public const int FC6A_C40XXXE = 162;
        public const int FC6B_C16XXX = 163;
        public const int FC6B_C24XXX = 164;
        public const int FC6B_C40XXX = 165;
        public const int FC6A_C40XXXEJ = 166;
        public const int FC6A_D16XXCEE = 167;
        public const int FC6A_D32XXCEE = 168;
        public const int FC6B_D16XXC = 169;
        public const int FC6B_D32XXC = 170;
        public const int HG5_4_3G_V = 60;
        public const int HG2G_V = 61;
        public const int FTXJ = 171;
    }

    public class FT1ATouchTypes
    {
        /// <summary>
        /// Each KA/SA value is its RA counterpart plus 64 (50 to 114, 48 to 112). Each C value is
        /// the matching M value plus 2.
        /// </summary>
        public const int FT1A_C12RA = 50;
        public const int FT1A_M12RA = 48;
        public const int FT1A_C12KA_C12SA = 114;
        public const int FT1A_M12KA_M12SA = 112;
    }

    public class SymbolRate
    {
        /// <summary>
        /// Same digit strings as BaudRates, but without 1200.
        /// </summary>
        public const string Baud2400 = "2400";
        public const string Baud4800 = "4800";
        public const string Baud9600 = "9600";
        public const string Baud19200 = "19200";
        public const string Baud38400 = "38400";
        public const string Baud57600 = "57600";
        public const string Baud115200 = "115200";
    }

    public class FASBaudRateCode
    {
        /// <summary>
        /// Codes 0 to 7 follow the rates in ascending order, so code 3 is 9600. The
        /// CommunicationBaudRate values 14400, 56000, 128000 and 256000 have no code here.
        /// </summary>
        public const byte CBR1200 = 0;
        public const byte CBR2400 = 1;
        public const byte CBR4800 = 2;
        public const byte CBR9600 = 3;
        public const byte CBR19200 = 4;
        public const byte CBR38400 = 5;
        public const byte CBR57600 = 6;
        public const byte CBR115200 = 7;
    }

    public class CommunicationBaudRate
    {
        public const uint CBR1200 = 1200;
        public const uint CBR2400 = 2400;
        public const uint CBR4800 = 4800;
        public const uint CBR9600 = 9600;
        public const uint CBR14400 = 14400;
        public const uint CBR19200 = 19200;
        public const uint CBR38400 = 38400;
        public const uint CBR56000 = 56000;
        public const uint CBR57600 = 57600;
        public const uint CBR115200 = 115200;
        public const uint CBR128000 = 128000;
        public const uint CBR256000 = 256000;
    }

    /// <summary>
    /// Each word/bit pair differs only in letter case. In ASCII the bit character is the word
    /// character plus 32, as with 'F' 70 and 'f' 102.
    /// </summary>
    public class ForceChar
    {
        // Force I Status <M2027>
        public const char CHAR_FORCE_I_STATUS_WORD = 'F';
        public const char CHAR_FORCE_I_STATUS_BIT = 'f';
        // Force I Setting <M2026>
        public const char CHAR_FORCE_I_SETTING_WORD = 'G';
        public const char CHAR_FORCE_I_SETTING_BIT = 'g';
        // Force Q Status <M2028>
        public const char CHAR_FORCE_Q_STATUS_WORD = 'U';
        public const char CHAR_FORCE_Q_STATUS_BIT = 'u';
        // Force Q Setting <M2029>
        public const char CHAR_FORCE_Q_SETTING_WORD = 'J';
        public const char CHAR_FORCE_Q_SETTING_BIT = 'j';
    }

    public class LanguageCodes
    {
        /// <summary>
        /// These are standard culture names that CultureInfo accepts. Chinese uses the Hong Kong
        /// form.
        /// </summary>
        public const string LanguageCode_English = "en-US";
        public const string LanguageCode_Japanese = "ja-JP";
        public const string LanguageCode_German = "de-DE";
        public const string LanguageCode_Spanish = "es-ES";
        public const string LanguageCode_Chinese = "zh-HK";
    }

    public class DateTimeFormat
    {
        /// <summary>
        /// These two are labels for a clock style, not format patterns.
        /// </summary>
        public const string TweleveHrs = "12 hour";
        public const string TwentyFourHrs = "24 hour";
        /// <summary>
        /// In .NET custom formats, '/' is replaced by the current culture's date separator.
        /// </summary>
        public const string yyyyMMdd = "yyyy/MM/dd";
        /// <summary>
        /// For 21:05:07 under en-US, "h:mm:ss tt" gives 9:05:07 PM, "hh:mm:ss tt" gives 09:05:07
        /// PM, and "H:mm:ss" gives 21:05:07.
        /// </summary>
        public const string TwelveHrsformat1 = "h:mm:ss tt";
        public const string TwelveHrsformat2 = "hh:mm:ss tt";
        public const string TwentyFourHrsformat1 = "H:mm:ss";
        public const string TwentyFourHrsformat2 = "HH:mm:ss";
        public const string ddMMyyyy = "dd/MM/yyyy";
    }

    public class Extensions
    {
        /// <summary>
        /// Each value includes the leading dot, the same form Path.GetExtension returns.
        /// Comparisons with == are case-sensitive, so ".tag" here and TagNamesListing ".TAG" do not
        /// match as strings.
        /// </summary>
        public const string DownloaderFile = ".zld";
        public const string ProjectFile = ".pjw";
        public const string LadderFile = ".ldr";
        public const string SymbolFile = ".sym";
        public const string TagFile = ".tag";
        public const string BookMarkFile = ".bmk";
        public const string PrinterSettingsFile = ".xml";
        public const string CustomMonitorFile = ".cus";
        public const string OperandDataListFile = ".obu";
        public const string CodeFile = ".cod";
        public const string CommentFile = ".cmt";
        /// <summary>
        /// CustomMonitorExported and ExpansionModuleExportCSVFile are both ".csv", so the extension
        /// alone cannot tell their files apart.
        /// </summary>
        public const string CustomMonitorExported = ".csv";
        public const string ExpansionDataRegister = ".exd";
        public const string ApplicationHandleFile = ".hwnd";
        public const string FunctionalBlockFile = ".fbd";
        public const string FASListing = ".FAS";
        public const string CrossReferenceListing = ".XRF";
        public const string TagNamesListing = ".TAG";
        public const string ExpansionDataRegisterListing = ".DRS";
        public const string ReplacedDevicesFile = ".rpl";
        public const string PrintImagefile = ".jpeg";
        public const string SubroutineFile = ".sub";
        public const string UserDefineMacroFile = ".umacro";
        public const string TextFile = ".txt";
        public const string ScriptFileExtension = ".sip";
        public const string NFT = ".nft";
        public const string PAGE = ".page";
        public const string PNG = ".png";
        public const string PasswordFile = ".sec";
        public const string MQTT = ".MQTT";
        public const string EtherNetIP = ".EtherNetIP";
        public const string ExpansionModuleExportCSVFile = ".csv";
        public const string ExpansionModuleExportExcelFile = ".xlsx";
    }
}
