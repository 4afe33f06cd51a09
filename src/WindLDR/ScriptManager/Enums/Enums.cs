using System.Linq;

namespace WindLDR.ScriptManager.Enums
{
    /// <summary>
    /// Values start at -1 for the invalid entry, so the real host types number from 0 in
    /// declaration order.
    /// </summary>
    public enum eHostType
    {
        E_INVALID_HOSTTYPE = -1,
        E_HG_HOST_HOSTTYPE,
        E_HG_INTERNAL_HOSTTYPE,
        E_HG_TAG_HOSTTYPE
    }

    public enum eDeviceType
    {
        E_INVALID_DEVICETYPE = -1,
        E_DEVICETYPE_BIT,
        E_DEVICETYPE_WORD,
        E_DEVICETYPE_BWORD,
        E_DEVICETYPE_DWORD,
        /// <summary>
        /// Count of real device types; keep it last so it can size arrays or bound loops over the
        /// types above.
        /// </summary>
        E_DEVICETYPES  //Always last
    }

    public enum eDataType
    {
        // Note that the data types used in NLS dialogs directly use the 
        // following values from eDataType:
        // E_DT_BIN16_PLUS, E_DT_BIN16_PLUSMINUS, E_DT_BIN32_PLUS, 
	// E_DT_BIN32_PLUSMINUS, E_DT_BCD4_PLUS, E_DT_BCD8_PLUS, E_DT_BCD4_PLUSMINUS,
	// E_DT_BCD8_PLUSMINUS, and E_DT_FLOAT32.  So if you add or change
	// anything in the following enums, please be careful to preserve the
	// above values in eDataType.

	E_DT_INVALID_DATATYPE = -1,
	/// <summary>
	/// Explicit 0 anchors the numbering: inserting or reordering any entry below shifts every later
	/// value that dialogs store.
	/// </summary>
	E_DT_BIN16_PLUS = 0,		// PLUS binary 16 bits
	E_DT_BIN16_PLUSMINUS,		// PLUMINUS binary 16 bits
	E_DT_BIN32_PLUS,		// PLUS binary 32 bits	
	E_DT_BIN32_PLUSMINUS,		// PLUMINUS binary 32 bits	
	E_DT_BCD4,			// 4-nibble BCD 
	E_DT_BCD8,			// 8-nibble BCD 
	E_DT_FLOAT32,			// float consists of two consecutive 32 bits

	// Following two are used in User interface or NLS Dialogs
	E_DT_BCD4_PLUS,		// PLUS 4-nibble BCD 
	E_DT_BCD8_PLUS,		// PLUS 8-nibble BCD 
	E_DT_BCD4_PLUSMINUS,	// PLUS/Minus 4-nibble BCD 
	E_DT_BCD8_PLUSMINUS,	// PLUS/Minus 8-nibble BCD

	// Scripting interface adds these new data types
	E_DT_WORD,			// a 16 bit value
	E_DT_INTEGER,			// a 32 bit value representing a signed interger
	E_DT_DOUBLE,			// a 64 bit IEEE value
	E_DT_LONG,			// a 64 bit value representing a signed long
	E_DT_FLOAT			// a 32 bit float value
    }
    
    public enum eOffSetDevInstr
    {
        eUseLODI,
        eUseSTRI
    }

    public enum eErrorMsgType
    {
        /// <summary>
        /// Numbering starts at 1, so a zero value is not any message type.
        /// </summary>
        eMsgCompilatationStarted=1,
        eMsgSyntaxErr, 
        eMsgLinkErr, 
        eMsgCompiled
    }


    public enum eDeviceAddressFormat
    {
	E_INVALID_ADDRESS_FORMAT = -1,
	E_WINDOINV_FORMAT,
	E_PLC_FORMAT,
	E_ABTAG_FORMAT
    }
    public enum ReplaceType
    {
        Find,
        Replace,
        ReplaceAll,
        Cancel
    }

    public enum ScriptLauncher
    {
        /// <summary>
        /// Explicit values 1 and 2; zero matches no launcher.
        /// </summary>
        WLR = 1,
        WNV = 2
    }

    /// <summary>
    /// eDeviceFilter 
    /// </summary>
    public enum eDeviceFilter
    {
        E_ALL_DEVICES,	// All of the devices
        E_READ_WORD_DEVICES,    // Word devices used in Read Instructions
        E_READWRITE_WORD_DEVICES,   // Word devices used in Write Instructions
        E_READ_BIT_DEVICES,     // Bit devices used in Read Instructions
        E_READWRITE_BIT_DEVICES,    // Bit devices used in Write Instructions
        E_ALL_BIT_DEVICES,      // All Bit devices
        E_ALL_WORD_DEVICES,     // All Word devices
        E_INTERNALWORD_DEVICES, // Internal words 
        E_READWRITE_HOSTWORD_DEVICES,   // Host Devices
        E_READWRITE_INTERNALWORD_DEVICES,   // Internal Devices used in Write Instructions
        E_READWRITE_INTERNAL_BIT_WORDWITHBIT_DEVICES,
        E_LKR_DEVICES
    }
    /// <summary>
    /// Values are fixed identifiers, not sequential or ordered, so never rely on comparisons or
    /// arithmetic between them.
    /// </summary>
    public enum eOIType
    {
        E_INVALID_HG = -1,
        /// <summary>
        /// 999 sits well outside the numbered range so it cannot collide with a real panel
        /// identifier.
        /// </summary>
        E_ANONYMOUS = 999,
        E_HG1B = 3,
        E_HG2A = 2,
        E_HG2C = 6,
        E_HG1F = 23,
        E_HG2F = 13,
        E_HG2FC = 14,
        E_HG2S = 15,
        E_HG2SC = 16,
        E_HG2FVGA = 17,
        E_HG3F = 19,
        E_HG4F = 21,
        E_HG2G = 36,
        E_HG2GTFT = 38,
        E_HG2GET = 40,
        E_HG2GTFTET = 42,
        E_HG2GVGA = 48,
        E_HG3G08 = 52,
        E_HG3GMM = 54,
        E_FT1A = 55
    }
}

namespace WindLDR.ScriptManager.Enums
{
    /// <summary>
    /// Token codes the script lexer returns: CStringTokenizer gives 0 at the end, -2 to -6 for
    /// numbers and words, and single characters as their own code; CLexAnalyzer gives the keywords
    /// (-11 to -81, its constructor) and the compound operators (-50 to -63).
    /// </summary>
    public enum eTokenId
    {
        EOF = 0,
        T_INTCONST = -2,
        T_FLOATCONST = -3,
        T_IDENT = -4,
        T_HEXCONST = -5,
        /// <summary>
        /// An identifier followed by '[' or '@', or a number that does not fit a long.
        /// </summary>
        T_SYMBOL = -6,
        T_FOR = -11,
        T_DO = -12,
        T_WHILE = -13,
        T_SWITCH = -14,
        T_CASE = -15,
        T_DEFAULT = -16,
        T_IF = -17,
        T_ELSE = -18,
        T_BREAK = -19,
        T_CONTINUE = -20,
        T_RETURN = -21,
        T_SET = -22,
        T_RST = -23,
        T_REV = -24,
        T_BIN2BCD = -25,
        T_BCD2BIN = -26,
        T_MIN = -27,
        T_MAX = -28,
        T_FLOAT2BIN = -29,
        T_BIN2FLOAT = -30,
        T_OFFSET = -31,
        T_SIN = -32,
        T_COS = -33,
        T_TAN = -34,
        T_ROOT = -35,
        T_EXP = -36,
        T_LOGE = -37,
        T_LOG10 = -38,
        T_POW = -39,
        T_ACOS = -40,
        T_ASIN = -41,
        T_ATAN = -42,
        T_RAD = -43,
        T_DEG = -44,
        T_MEMCMP = -45,
        T_MEMCPY = -46,
        T_STRCMP = -47,
        T_DEC2ASCII = -48,
        /// <summary>'{'</summary>
        T_BEGIN = -50,
        /// <summary>'}'</summary>
        T_END = -51,
        T_ASSIGN = -52,
        T_NOT = -53,
        T_GE = -54,
        T_GT = -55,
        T_LE = -56,
        T_LT = -57,
        T_EQ = -58,
        T_NE = -59,
        T_AND = -60,
        T_OR = -61,
        T_SHL = -62,
        T_SHR = -63,
        T_LINE = -66,
        T_RECTANGLE = -67,
        T_CIRCLE = -68,
        T_ASCII2DEC = -69,
        T_STRCUT = -70,
        T_STRLEN = -71,
        T_STRCAT = -72,
        T_STRSTR = -73,
        T_BITS2BITS = -74,
        T_BITS2WORD = -75,
        T_WORD2BITS = -76,
        T_ASWORD = -77,
        T_ASINTEGER = -78,
        T_ASDOUBLE = -79,
        T_ASLONG = -80,
        T_ASFLOAT = -81
    }

    /// <summary>
    /// Error types of a compile error (error.m_nType): -1 to -5 are the messages error.GetErrStr
    /// and CCompiler.ThrowError build; the validation helpers return NO_ERROR or
    /// INVALID_DEVICE_TYPE.
    /// </summary>
    public enum eErrorCode
    {
        INVALID_DEVICE_TYPE = 0,
        NO_ERROR = 1,
        /// <summary>"Syntax ERROR: {0}"</summary>
        SYNTAX_ERROR = -1,
        /// <summary>"Warning: {0}"</summary>
        WARNING = -2,
        /// <summary>"{0} expected"</summary>
        EXPECTED = -3,
        /// <summary>"Invalid operation between different types, {0}"</summary>
        TYPE_ERROR = -4,
        /// <summary>"Invalid operation"</summary>
        LOGICAL_ERROR = -5,
        COMPILATION_STARTED = -6,
        COMPILATION_DONE = -7,
        /// <summary>"ERROR: {0}"</summary>
        ERROR = -9
    }
}

namespace WindLDR.ScriptManager.Enums
{
    /// <summary>
    /// Script instructions the compiler emits: each value is the index of the instruction in
    /// CVirtualMachine.InstructionNames / InstructionCodes ("CMP P/EQ" is E_CMP_EQ).
    /// </summary>
    public enum eOpcodes
    {
        E_LOD = 0,
        E_STR = 1,
        E_NOT = 2,
        E_ROTLP = 3,
        E_ROTRP = 4,
        E_SHALP = 5,
        E_SHARP = 6,
        E_ANDP = 7,
        E_ORP = 8,
        E_XORP = 9,
        E_ADDP = 10,
        E_SUBP = 11,
        E_MULP = 12,
        E_DIVP = 13,
        E_DIVMP = 14,
        E_CMP_EQ = 15,
        E_CMP_HS = 16,
        E_CMP_GE = 17,
        E_CMP_HI = 18,
        E_CMP_GT = 19,
        E_CMP_EZ = 20,
        E_BF = 21,
        E_BT = 22,
        E_JMP = 23,
        E_LABEL = 24,
        E_END = 25,
        E_REV = 26,
        E_SET = 27,
        E_RST = 28,
        E_BIN2BCD = 29,
        E_BCD2BIN = 30,
        E_MIN = 31,
        E_MAX = 32,
        E_FLOAT2BIN = 33,
        E_BIN2FLOAT = 34,
        E_LODI = 35,
        E_STRI = 36,
        E_OFFSET = 37,
        E_SIN = 38,
        E_COS = 39,
        E_TAN = 40,
        E_ROOT = 41,
        E_EXP = 42,
        E_LOGE = 43,
        E_LOG10 = 44,
        E_POW = 45,
        E_ACOS = 46,
        E_ASIN = 47,
        E_ATAN = 48,
        E_RAD = 49,
        E_DEG = 50,
        E_MEMCMP = 51,
        E_MEMCPY = 52,
        E_CNT = 53,
        E_STRCMP = 54,
        E_DEC2ASCII = 55,
        E_LINE = 56,
        E_RECTANGLE = 57,
        E_CIRCLE = 58,
        E_ASCII2DEC = 59,
        E_STRCUT = 60,
        E_STRLEN = 61,
        E_STRCAT = 62,
        E_STRSTR = 63,
        E_LODS = 64,
        E_STRS = 65,
        E_LODSI = 66,
        E_STRSI = 67,
        E_BITS2BITS = 68,
        E_TYPESTART = 69,
        E_TYPEEND = 70
    }
}

namespace WindLDR.ScriptManager.Enums
{
    /// <summary>
    /// Kind of value of an expression or stack entry (ExprInfo.m_nAtribTip, StackEntry.m_nType):
    /// decimal, real, character/string and hex constants, and the argument-count entry pushed
    /// before a function call.
    /// </summary>
    public enum eStackEntryType
    {
        E_INTEGER = 1,
        E_REAL = 2,
        E_CHAR = 3,
        E_HEXCONST = 4,
        E_LONG = 5,
        E_TABLEENTRY = 6
    }

    /// <summary>
    /// What an expression can be (ExprInfo.m_nAtribLValue): 1 an assignable variable or device,
    /// 2 a value only, 3 an OFFSET device.
    /// </summary>
    public enum AttributeLValue
    {
        ATT_LVAL_VARIABLE = 1,
        ATT_LVAL_VALUE = 2,
        ATT_LVAL_OFFSETFUNC = 3
    }

    /// <summary>
    /// Class of a script symbol (Symbol.m_nClass).
    /// </summary>
    public enum Symbol_Class
    {
        E_TYPE_VARIABLE = 1,
        E_TYPE_LABEL,
        E_TYPE_DEVICE,
        E_TYPE_VARIABLE_VOID,
        /// <summary>
        /// A device written in brackets, a temporary '@' device or TRUEFLAG.
        /// </summary>
        E_TYPE_DEVICE_SELECT,
        E_TYPE_CONSTANT,
        E_TYPE_BITFIELD,
        E_TYPE_MACRO,
        E_TYPE_PROC
    }

    /// <summary>
    /// How a script uses a device (DeviceInfo.m_bReadWriteDevice): 0 read, 1 written.
    /// </summary>
    public enum eOperationsOnDevice
    {
        eRead = 0,
        eReadWrite = 1
    }
}
