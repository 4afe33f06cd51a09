using System;

namespace Common.Defines
{
    /// <summary>
    /// Column positions come in two sets: GRID_* indexes sit one higher than the matching TABLE_*
    /// indexes, because the grid has an extra image column at position 0. For example, the tag is
    /// at GRID_TAG_INDEX 4 and at TABLE_TAG_INDEX 3. When a column is added or moved, both sets
    /// have to change together.
    /// </summary>
    public class CONST
    {
        /// <summary>
        /// DataTable index used to show image in Grid Cell
        /// </summary>
        public const Int32 GRID_IMAGE_INDEX = 0;

        /// <summary>
        /// DataTable index used to show image in Grid Cell
        /// </summary>
        public const Int32 GRID_BIT_COL_INDEX = 1;
        /// <summary>
        /// DataTable index of devices
        /// </summary>
        public const Int32 GRID_DEVICES_INDEX = 2;

        /// <summary>
        /// DataTable index of allocation
        /// </summary>
        public const Int32 GRID_ALLOC_INDEX = 3;

        /// <summary>
        /// DataTable index of Tag
        /// </summary>
        public const Int32 GRID_TAG_INDEX = 4;

        /// <summary>
        /// DataTable index of comment
        /// </summary>
        public const Int32 GRID_COMMENT_INDEX = 5;

        /// <summary>
        /// DataTable index of device used 
        /// </summary>
        public const Int32 GRID_USED_INDEX = 6;

        /// <summary>
        /// DataTable index to check whether the coloum is allowed for sorting
        /// </summary>
        public const Int32 GRID_ALLOWSORT_INDEX = 7;

        /// <summary>
        /// DataTable index of Mapping allocation ,this coloum is only used while replacing the Operand
        /// </summary>
        public const Int32 GRID_ALLOC_INDEX_FOR_REPLACE = 8;


        /// <summary>
        /// DataTable index of Used coloum color code
        /// </summary>
        public const Int32 GRID_USED_COLOR = 9;


        /// <summary>
        /// DataTable index of Duplicate allocation No. 0
        /// </summary>
        public const Int32 GRID_DUPLICATE_ALLOCATION_NO_0 = 10;

        /// <summary>
        /// This is a position in a context menu, not a column position. It has to follow the order
        /// of the menu items.
        /// </summary>
        public const Int32 CONTEXTMENU_DELETESEPERATOR_INDEX = 5;

        /// <summary>
        /// DataTable index used to show image in Grid Cell
        /// </summary>
        public const Int32 TABLE_BIT_COL_INDEX = 0;

        /// <summary>
        /// DataTable index of devices
        /// </summary>
        public const Int32 TABLE_DEVICES_INDEX = 1;

        /// <summary>
        /// DataTable index of allocation
        /// </summary>
        public const Int32 TABLE_ALLOC_INDEX = 2;

        /// <summary>
        /// DataTable index of Tag
        /// </summary>
        public const Int32 TABLE_TAG_INDEX = 3;

        /// <summary>
        /// DataTable index of comment
        /// </summary>
        public const Int32 TABLE_COMMENT_INDEX = 4;

        /// <summary>
        /// DataTable index of device used 
        /// </summary>
        public const Int32 TABLE_USED_INDEX = 5;

        /// <summary>
        /// DataTable index to check whether the coloum is allowed for sorting
        /// </summary>
        public const Int32 TABLE_ALLOWSORT_INDEX = 6;

        /// <summary>
        /// DataTable index of Mapping allocation ,this coloum is only used while replacing the Operand
        /// </summary>
        public const Int32 TABLE_ALLOC_INDEX_FOR_REPLACE = 7;


        /// <summary>
        /// DataTable index of Used coloum color code
        /// </summary>
        public const Int32 TABLE_USED_COLOR = 8;


        /// <summary>
        /// DataTable index of Duplicate allocation No. 0
        /// </summary>
        public const Int32 TABLE_DUPLICATE_ALLOCATION_NO_0 = 9;

        /// <summary>
        /// Device Table Name
        /// </summary>
        public const string DEVICETABLE = "DeviceTable";

        /// <summary>
        /// This is the table name for cross-reference rows whose fields are named in
        /// NVCROSSSECTION.
        /// </summary>
        public const string WNVCROSSREFTABLE = "WNV_CROSSREFERENCE";

        /// <summary>
        /// This is the table name for cross-reference rows whose fields are named in
        /// LDRCROSSSECTION.
        /// </summary>
        public const string LDRCROSSREFTABLE = "LDR_CROSSREFERENCE";

        //Database type Word
        public const string WORD = "Word";

        //Database type Word Read Only
        public const string READONLY = "R";

        /// <summary>
        /// These are column names for key and value pairs with a description.
        /// </summary>
        public const string KEY = "Key";

        public const string VALUE = "Value";

        public const string DESCRIPTION = "Description";

        // TAB_DELIMITER        "\t"
        public const string TAB_DELIMITER = "\t";

        // COMMA_DELIMITER      ","
        public const string COMMA_DELIMITER = ",";

        // SEMICOL_DELIMITER	";"
        public const string SEMICOL_DELIMITER = ";";


        // UNALLOCATED_TAG_NAME "UNALLOCATED_TAG_NAME"
        public const string UNALLOCATED_TAG_NAME = "UNALLOCATED_TAG_NAME";

        // INVALID_OUT_OF_OPERAND_RANGE "INVALID_OUT_OF_OPERAND_RANGE"
        public const string INVALID_OUT_OF_OPERAND_RANGE = "INVALID_OUT_OF_OPERAND_RANGE";

        // EXTRA_DATA_REGISTER	"D (Extra Data Register)"
        public const string EXTRA_DATA_REGISTER = "D (Extra Data Register)";

        // TCE GRID DETTINGS
        public const string TCEGRIDDETTINGS = "TCEGRIDDETTINGS";

        // ADDRESSCCOLWIDTH
        public const string ADDRESSCCOLWIDTH = "ADDRESSCOLWIDTH";

        // COMMENTCOLWIDTH
        public const string COMMENTCOLWIDTH = "COMMENTCOLWIDTH";

        // TAGCOLWIDTH
        public const string TAGCOLWIDTH = "TAGCOLWIDTH";

        // USEDCOLWIDTH
        public const string USEDCOLWIDTH = "USEDCOLWIDTH";

        // SHOWTAGNAME
        public const string SHOWTAGNAME = "SHOWTAGNAME";

        // SHOWCOMMENT
        public const string SHOWCOMMENT = "SHOWCOMMENT";

        /// <summary>
        /// This is the settings file name. The section and key constants above and below are looked
        /// up in it and in TCE_REFERENCE_INI, so renaming a key makes values that were saved
        /// earlier unreadable.
        /// </summary>
        public const string TCE_INI = "TCE.ini";

        /// <summary>
        /// The file name is spelled differently from the constant name. The string is what is
        /// stored, so keep it as it is.
        /// </summary>
        public const string TCE_REFERENCE_INI = "TCEPREFERENCE.ini";

        // DEVICEGENERATIONSETTINGS
        public const string DEVICEGENERATIONSETTINGS = "DEVICEGENERATIONSETTINGS";

        // INTERVAL
        public const string INTERVAL = "INTERVAL";

        // TCETREESETTINGS
        public const string TCETREESETTINGS = "TCETREESETTINGS";

        // SHOWABDATATYPE
        public const string SHOWABDATATYPE = "SHOWABDATATYPE";

        // ABTAGWIDTH
        public const string ABTAGWIDTH = "ABTAGWIDTH";

        // ABDATATYPEWIDTH
        public const string ABDATATYPEWIDTH = "ABDATATYPEWIDTH";

        // ABCOMMENTWIDTH
        public const string ABCOMMENTWIDTH = "ABCOMMENTWIDTH";

        // ABUSEDWIDTH
        public const string ABUSEDWIDTH = "ABUSEDWIDTH";

        // TCEONTOP
        public const string TCEONTOP = "TCEONTOP";

        // HEADERHEIGHT
        public const string HEADERHEIGHT = "HEADERHEIGHT";

        // HEADEREDITORHEIGHT
        public const string HEADEREDITORHEIGHT = "HEADEREDITORHEIGHT";

        // INTERVALCOMBOAUTOHIDE
        public const string INTERVALCOMBOAUTOHIDE = "INTERVALCOMBOAUTOHIDE";

        // CRWGRIDDETTINGS
        public const string CRWGRIDDETTINGS = "CRWGRIDDETTINGS";

        // PROGRAMNAMEWIDTH
        public const string PROGRAMNAMEWIDTH = "PROGRAMNAMEWIDTH";

        // RUNGWIDTH
        public const string RUNGWIDTH = "RUNGWIDTH";

        // LINEWIDTH
        public const string LINEWIDTH = "LINEWIDTH";

        // SYMBOLWIDTH
        public const string SYMBOLWIDTH = "SYMBOLWIDTH";

        // TAGNAMEWIDTH
        public const string TAGNAMEWIDTH = "TAGNAMEWIDTH";

        // DATATYPEWIDTH
        public const string DATATYPEWIDTH = "DATATYPEWIDTH";

        // REPEATWIDTH
        public const string REPEATWIDTH = "REPEATWIDTH";

        // COMMENTWIDTH
        public const string COMMENTWIDTH = "COMMENTWIDTH";

        // SHOWPROGRAMNAMECOLUMN
        public const string SHOWPROGRAMNAMECOLUMN = "SHOWPROGRAMNAMECOLUMN";

        // SHOWRUNGCOULMN
        public const string SHOWRUNGCOULMN = "SHOWRUNGCOULMN";

        // SHOWLINECOULMN
        public const string SHOWLINECOULMN = "SHOWLINECOULMN";

        // SHOWSYMBOLCOULMN
        public const string SHOWSYMBOLCOULMN = "SHOWSYMBOLCOULMN";

        // SHOWTAGNAMECOULMN
        public const string SHOWTAGNAMECOULMN = "SHOWTAGNAMECOULMN";

        // SHOWDATATYPECOULMN
        public const string SHOWDATATYPECOULMN = "SHOWDATATYPECOULMN";

        // SHOWREPEATCOULMN
        public const string SHOWREPEATCOULMN = "SHOWREPEATCOULMN";

        // SHOWCOMMENTCOULMN
        public const string SHOWCOMMENTCOULMN = "SHOWCOMMENTCOULMN";

        // CRWHEADERHEIGHT
        public const string CRWHEADERHEIGHT = "CRWHEADERHEIGHT";

        // FBDPROGRAMNAMEWIDTH
        public const string FBDPROGRAMNAMEWIDTH = "FBDPROGRAMNAMEWIDTH";

        // FBDBlOCKTYPEWIDTH
        public const string FBDBlOCKTYPEWIDTH = "FBDBlOCKTYPEWIDTH";

        // FBDDEVICEADDRESSWIDTH
        public const string FBDDEVICEADDRESSWIDTH = "FBDDEVICEADDRESSWIDTH";

        // FBDDATATYPEWIDTH
        public const string FBDDATATYPEWIDTH = "FBDDATATYPEWIDTH";

        // FBDPARAMETERWIDTH
        public const string FBDPARAMETERWIDTH = "FBDPARAMETERWIDTH";

        // SHOWFBDPROGRAMNAMECOLUMN
        public const string SHOWFBDPROGRAMNAMECOLUMN = "SHOWFBDPROGRAMNAMECOLUMN";

        // SHOWFBDDEVICEADDRESSCOLUMN
        public const string SHOWFBDDEVICEADDRESSCOLUMN = "SHOWFBDDEVICEADDRESSCOLUMN";

        // SHOWFBDBlOCKTYPECOLUMN
        public const string SHOWFBDBlOCKTYPECOLUMN = "SHOWFBDBlOCKTYPECOLUMN";

        // SHOWFBDDATATYPECOLUMN
        public const string SHOWFBDDATATYPECOLUMN = "SHOWFBDDATATYPECOLUMN";

        // SHOWFBDPARAMETERCOLUMN
        public const string SHOWFBDPARAMETERCOLUMN = "SHOWFBDPARAMETERCOLUMN";

        // SCREENTYPEWIDTH
        public const string SCREENTYPEWIDTH = "SCREENTYPEWIDTH";

        // SCREENNOWIDTH
        public const string SCREENNOWIDTH = "SCREENNOWIDTH";

        // PARTNAMEWIDTH
        public const string PARTNAMEWIDTH = "PARTNAMEWIDTH";

        // SHOWSCREENTYPECOULMN
        public const string SHOWSCREENTYPECOULMN = "SHOWSCREENTYPECOULMN";

        // SHOWSCREENNOCOULMN
        public const string SHOWSCREENNOCOULMN = "SHOWSCREENNOCOULMN";

        // SHOWPARTNAMECOULMN
        public const string SHOWPARTNAMECOULMN = "SHOWPARTNAMECOULMN";


        /// <summary>
        /// The "_0" suffix matches the numbering of GRID_DUPLICATE_ALLOCATION_NO_0. These names
        /// have to match the DataTable column names exactly.
        /// </summary>
        public const string TAG_COULMN_NAME = "TAG_NAME_0";
        public const string COMMENT_COULMN_NAME = "COMMENT_0";

        /// <summary>
        /// This name is shared across processes. Every instance has to use the same string for the
        /// mutex to keep them apart.
        /// </summary>
        public const string TCEMUTEX = "TCE";

        /// <summary>
        /// These are keys for selecting the controller family.
        /// </summary>
        public const string ALLENBRADLEY = "ALLENBRADLEY";

        public const string IDECPLC = "IDECPLC";

        public const string DEVICEDISPLAY = "DEVICEDISPLAY";

        public const string DISPLAYTYPE = "DISPLAYTYPE";

        /// <summary>
        /// This data type text is compared as a literal, including the parentheses.
        /// </summary>
        public const string SINTSTRING = "SINT(STRING)";

        public const string STRINGFAMILY = "StringFamily";

        public const string FamilyType = "FamilyType";


        /// <summary>
        /// This is the flag value that marks a data type as user defined.
        /// </summary>
        public const string UserDefinedDataType = "Y";

        /// <summary>
        /// This is the row count per table. It is public static, not const, so it can be changed at
        /// run time and every reader sees the new value.
        /// </summary>
        public static int RowsPerTable = 10000;

        // MAX_SIZE_OF_COMMENTBOX
        public static int MAX_SIZE_OF_COMMENTBOX = 255;

        /// <summary>
        /// These static strings are field and element names used to read and write device data. A
        /// change here has to match the stored files.
        /// </summary>
        public static string TAG = "Tag";

        public static string COMMENT = "Com";

        public static string PORTNO = "PortNo";

        public static string BIT = "Bit";

        public static string DEVICEADDRESS = "DeviceAddress";

        public static string DEVICEID = "DeviceID";

        public static string USED = "USED";

        public static string NAME = "Name";

        /// <summary>
        /// This is a path segment with a leading slash, so it is appended to a base path without
        /// adding a separator.
        /// </summary>
        public static string DEVICES = "/Devices";

        public static string SIF = ".sif";

        public static string TAGRANGEXML = "TagRange.xml";

        public static string CROSSREFERENCE = "CrossReference";

        public static string TYPE = "Type";

        public static string HOST = "Host";
    }
    /// <summary>
    /// These are controller model codes, compared as exact strings.
    /// </summary>
    public class PLCTYPECONSTANTS
    {
        public const string FT1A = "FT1A";
        public const string FC4A = "FC4A";
        public const string FC5A = "FC5A";
        public const string OPENNET = "OpenNet";
    }
    /// <summary>
    /// These are field names for cross-reference rows stored in WNVCROSSREFTABLE.
    /// </summary>
    public class NVCROSSSECTION
    {
        public static string SCREENTYPE = "ScreenType";
        public static string SCREENNO = "ScreenNo";
        public static string OBJECTNO = "ObjectNo";
        public static string PARTNAME = "PartName";
        public static string SETTINGNAME = "SettingName";
    }
    /// <summary>
    /// These are field names for cross-reference rows stored in LDRCROSSREFTABLE. Casing and spaces
    /// vary, for example "Data Type" and "blockType", and each has to match the stored name
    /// exactly.
    /// </summary>
    public class LDRCROSSSECTION
    {
        public static string PROGRAMID = "PROGRAM_ID";
        public static string PROGRAM = "Program";
        public static string RUNG = "Rung";
        public static string LINE = "Line";
        public static string POS = "Pos";
        public static string SYMBOL = "Symbol";
        public static string OPERAND = "Operand";
        public static string DATATYPE = "Data Type";
        public static string REPEAT = "Repeat";
        public static string COMMENTED = "Commented";
        public static string ONUM = "Onum";
        public static string REPLACE = "Replace";
        public static string POINT = "Point";
        public static string BLOCKTYPE = "blockType";
        public static string PARAMETERNAME = "parameterName";
        public static string FBDPROGRANNAME = "fbdPrgramName";
        public static string FBDDATATYPE = "fbdDataType";
    }
    /// <summary>
    /// These are image indexes for the grid image column. They must match the order of the images
    /// in the list the grid uses.
    /// </summary>
    public class GridIconsState
    {
        public const int NO_BIT = 0;
        public const int BIT = 1;
        public const int COLLAPSE = 2;
        public const int EXPAND = 3;
        public const int INVISIBLE = 4;
    }
    /// <summary>
    /// The values work as bit flags: bit 0 means used in NV and bit 1 means used in LDR, so 1 | 2 =
    /// 3 means used in both. Keep the values so that combining them with OR still works.
    /// </summary>
    public class UsedColorCode
    {
        public const int NOT_IN_USE = 0;
        public const int USED_IN_LDR = 2;
        public const int USED_IN_NV = 1;
        public const int USED_IN_BOTH = 3;
    }
    /// <summary>
    /// These codes identify which application a request or change came from.
    /// </summary>
    public class OriginatorConst
    {
        public const string TCE = "TCE";
        public const string WNV = "WNV";
        public const string WLR = "WLR";
        public const string WCF = "WCF";

    }

    /// <summary>
    /// These are device filter keys. The _R_RW variants cover both read-only and read-write
    /// devices.
    /// </summary>
    public class TCEDeviceTypeFilter
    {
        public const string ALL = "ALL";
        public const string WORD_R = "WORD_R";
        public const string WORD_RW = "WORD_RW";
        public const string WORD_R_RW = "WORD_R_RW";
        public const string BIT_R = "BIT_R";
        public const string BIT_RW = "BIT_RW";
        public const string BIT_R_RW = "BIT_R_RW";
    }

    /// <summary>
    /// This holds mutable global state. It is empty until something assigns a path.
    /// </summary>
    public static class StaticVariables
    {
        /// <summary>
        /// This path is read as the place of the reference configuration. Code that reads it before
        /// it is set gets an empty string.
        /// </summary>
        public static string TCE_REFERENCE_CONFIG_PATH = string.Empty;
    }
}
