/*
 * Gives the compiler's code a large set of integer names for values of the shared enums eOpcodes,
 * eTokenId, eStackEntryType, eErrorCode, AttributeLValue, Symbol_Class and eOperationsOnDevice, so
 * code written against these names compiles to the enums' numeric values. Single-character tokens
 * are named by their character codes, such as '(' for 40. Many names map to the same value, so a
 * comparison cannot tell such names apart. The nested classes are private to CCompiler and reach
 * every part of the partial class, while the second namespace adds internal classes visible to the
 * whole assembly.
 */
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// The names the parts of the compiler give to token codes, value kinds, l-value kinds, symbol classes,
    /// error types and opcodes, each set to the lexer, stack or code value it stands for.
    /// </summary>
    public partial class CCompiler
    {
        /// <summary>
        /// These consts sit directly on CCompiler, so every partial part compares tokens and
        /// opcodes against them without a prefix, and a char such as '+' converts to its int code
        /// implicitly. CT_NEG and CT_NOT are both E_NOT, and TOK_ERROR and TOK_NOT_EXP take
        /// eErrorCode values rather than token ids.
        /// </summary>
        const int CT_ADDF = (int)eOpcodes.E_ADDP, CT_AND = (int)eOpcodes.E_ANDP, CT_DIV = (int)eOpcodes.E_DIVMP,
            CT_DIVF = (int)eOpcodes.E_DIVP, CT_GE = (int)eOpcodes.E_CMP_HI, CT_GES = (int)eOpcodes.E_CMP_GT,
            CT_LE = (int)eOpcodes.E_CMP_HS, CT_LES = (int)eOpcodes.E_CMP_GE, CT_MULF = (int)eOpcodes.E_MULP,
            CT_NEG = (int)eOpcodes.E_NOT, CT_NOT = (int)eOpcodes.E_NOT, CT_OR = (int)eOpcodes.E_ORP,
            CT_SHL = (int)eOpcodes.E_SHALP, CT_SHR = (int)eOpcodes.E_SHARP, CT_STKPUSH = (int)eOpcodes.E_LOD,
            CT_SUBF = (int)eOpcodes.E_SUBP, CT_XOR = (int)eOpcodes.E_XORP, DONT_OK = 0,
            E_CT_HEXCONST = (int)eStackEntryType.E_HEXCONST, E_CT_NUMCHAR = (int)eStackEntryType.E_CHAR,
            E_CT_NUMDEC = (int)eStackEntryType.E_INTEGER, E_CT_NUMREAL = (int)eStackEntryType.E_REAL,
            LVALUE = (int)AttributeLValue.ATT_LVAL_VARIABLE, REG_OR_CONST = (int)AttributeLValue.ATT_LVAL_OFFSETFUNC,
            TOK_ACOS_F = (int)eTokenId.T_ACOS, TOK_ADD = '+', TOK_ASCII2DEC = (int)eTokenId.T_ASCII2DEC,
            TOK_ASIN_F = (int)eTokenId.T_ASIN, TOK_ATAN_F = (int)eTokenId.T_ATAN, TOK_BCD2BIN = (int)eTokenId.T_BCD2BIN,
            TOK_BIN2BCD = (int)eTokenId.T_BIN2BCD, TOK_BIN2FLOAT = (int)eTokenId.T_BIN2FLOAT, TOK_BITAND = '&',
            TOK_BITINVERT = '~', TOK_BITOR = '|', TOK_COS_F = (int)eTokenId.T_COS, TOK_DEG_F = (int)eTokenId.T_DEG,
            TOK_DIV = '/', TOK_ERROR = (int)eErrorCode.SYNTAX_ERROR, TOK_EXP_F = (int)eTokenId.T_EXP,
            TOK_FLOAT2BIN = (int)eTokenId.T_FLOAT2BIN, TOK_GE = (int)eTokenId.T_GE, TOK_GT = (int)eTokenId.T_GT,
            TOK_HEXCONST = (int)eTokenId.T_HEXCONST, TOK_IDENT = (int)eTokenId.T_IDENT,
            TOK_INVERT = (int)eTokenId.T_NOT, TOK_LE = (int)eTokenId.T_LE, TOK_LEFT_SHIFT = (int)eTokenId.T_SHL,
            TOK_LOG10_F = (int)eTokenId.T_LOG10, TOK_LOGE_F = (int)eTokenId.T_LOGE, TOK_LT = (int)eTokenId.T_LT,
            TOK_L_BRACKET = '(', TOK_MAX_F = (int)eTokenId.T_MAX, TOK_MEMCMP = (int)eTokenId.T_MEMCMP,
            TOK_MEMCPY = (int)eTokenId.T_MEMCPY, TOK_MINUS = '-', TOK_MIN_F = (int)eTokenId.T_MIN, TOK_MUL = '*',
            TOK_NOT_EXP = (int)eErrorCode.EXPECTED, TOK_NUMCHAR = '"', TOK_NUMDEC = (int)eTokenId.T_INTCONST,
            TOK_NUMREAL = (int)eTokenId.T_FLOATCONST, TOK_OFFSET = (int)eTokenId.T_OFFSET,
            TOK_POW_F = (int)eTokenId.T_POW, TOK_RAD_F = (int)eTokenId.T_RAD, TOK_REMAINDER = '%',
            TOK_RIGHT_SHIFT = (int)eTokenId.T_SHR, TOK_ROOT_F = (int)eTokenId.T_ROOT, TOK_SIN_F = (int)eTokenId.T_SIN,
            TOK_STRLEN = (int)eTokenId.T_STRLEN, TOK_STRSTR = (int)eTokenId.T_STRSTR, TOK_TAN_F = (int)eTokenId.T_TAN,
            TOK_XOR = '^';
        /// <summary>
        /// A nested class of this name hides any outer type called Atrib_Lvalue inside CCompiler,
        /// and the same holds for each nested class below.
        /// </summary>
        static class Atrib_Lvalue { public const int E_TYPE_OFFSET_DEVICE = (int)AttributeLValue.ATT_LVAL_OFFSETFUNC; }
        /// <summary>
        /// Pushing a device uses the same E_LOD value as CT_STKPUSH.
        /// </summary>
        static class ByteCodes { public const int OP_NOT = (int)eOpcodes.E_NOT, OP_PUSH_DEVICE = (int)eOpcodes.E_LOD; }
        /// <summary>
        /// ERROR_INVALIDFORMAT and ERROR_INVALIDRANGE are both SYNTAX_ERROR, so the argument-count
        /// and range errors of the drawing functions differ only in their message text.
        /// </summary>
        static class C_Error { public const int ERROR_EXPECTED = (int)eErrorCode.EXPECTED,
            ERROR_INVALIDFORMAT = (int)eErrorCode.SYNTAX_ERROR, ERROR_INVALIDRANGE = (int)eErrorCode.SYNTAX_ERROR; }
        /// <summary>
        /// The three constant types the drawing functions assign to a literal's StackEntry.m_nType.
        /// </summary>
        static class C_Token { public const int CHAR = (int)eStackEntryType.E_CHAR,
            INTEGER = (int)eStackEntryType.E_INTEGER, REAL = (int)eStackEntryType.E_REAL; }
        /// <summary>
        /// Conditional jumps use E_BF and E_BT, the unconditional jump E_JMP, and storing a
        /// variable E_STR.
        /// </summary>
        static class Constants { public const int GENERATE_CONDITIONNAL_FALSE_JUMP = (int)eOpcodes.E_BF,
            GENERATE_CONDITIONNAL_JUMP = (int)eOpcodes.E_BT, GENERATE_OP_NOT = (int)eOpcodes.E_NOT,
            GENERATE_OP_PUSH = (int)eOpcodes.E_LOD, GENERATE_OP_REV = (int)eOpcodes.E_REV,
            GENERATE_OP_RST = (int)eOpcodes.E_RST, GENERATE_OP_SET = (int)eOpcodes.E_SET,
            GENERATE_OP_SET_VARIABLE = (int)eOpcodes.E_STR, GENERATE_UNCONDITIONNAL_JUMP = (int)eOpcodes.E_JMP; }
        /// <summary>
        /// TOKEN_VARIABLE_INT4 is the only name here that maps to E_LONG.
        /// </summary>
        static class DataType { public const int TOKEN_VARIABLE_CHAR = (int)eStackEntryType.E_CHAR,
            TOKEN_VARIABLE_INT = (int)eStackEntryType.E_INTEGER, TOKEN_VARIABLE_INT4 = (int)eStackEntryType.E_LONG,
            TOKEN_VARIABLE_REAL = (int)eStackEntryType.E_REAL; }
        static class Error { public const int E_ETC = (int)eErrorCode.SYNTAX_ERROR,
            E_EXPECTED_IDENT = (int)eErrorCode.EXPECTED, E_EXPECTED_WORD = (int)eErrorCode.SYNTAX_ERROR,
            E_UNDEC_VAR = (int)eErrorCode.SYNTAX_ERROR; }
        /// <summary>
        /// OTHERERROR is EXPECTED while the other two are SYNTAX_ERROR.
        /// </summary>
        static class Error_Code { public const int ERRORCODE_PARAM_COUNT = (int)eErrorCode.SYNTAX_ERROR,
            OTHERERROR = (int)eErrorCode.EXPECTED, OUTPUTWINDOWERROR = (int)eErrorCode.SYNTAX_ERROR; }
        /// <summary>
        /// StackError maps to TYPE_ERROR and NOErrors to NO_ERROR, while UnDeclaredVariable and
        /// UserSyntaxError share SYNTAX_ERROR.
        /// </summary>
        static class Errors { public const int InvalidDeviceType = (int)eErrorCode.INVALID_DEVICE_TYPE,
            NOErrors = (int)eErrorCode.NO_ERROR, StackError = (int)eErrorCode.TYPE_ERROR,
            UnDeclaredVariable = (int)eErrorCode.SYNTAX_ERROR, UserSyntaxError = (int)eErrorCode.SYNTAX_ERROR; }
        /// <summary>
        /// SYM_BYTE and SYM_INT are both E_TYPE_VARIABLE, so a symbol-class check cannot separate
        /// them.
        /// </summary>
        static class Key { public const int K_AND = (int)eTokenId.T_AND, K_CLOSEPAR = ')', K_ID = (int)eTokenId.T_IDENT,
            K_OFFSETDEV = (int)eTokenId.T_OFFSET, K_SEMICOLON = ';', SYM_BITFIELD = (int)Symbol_Class.E_TYPE_BITFIELD,
            SYM_BYTE = (int)Symbol_Class.E_TYPE_VARIABLE, SYM_CONSTANT = (int)Symbol_Class.E_TYPE_CONSTANT,
            SYM_INT = (int)Symbol_Class.E_TYPE_VARIABLE, SYM_MACRO = (int)Symbol_Class.E_TYPE_MACRO,
            SYM_WFUNCTION = (int)Symbol_Class.E_TYPE_DEVICE_SELECT; }
        /// <summary>
        /// Mixes token ids, error codes and symbol classes: compilation start and end map to
        /// COMPILATION_STARTED and COMPILATION_DONE, and SDTYP_SYSDEV and SDTYP_TEMPDEV share
        /// E_TYPE_DEVICE.
        /// </summary>
        static class Keyword { public const int SDTYP_CONST_CHAR = '"', SDTYP_CONST_INTEGER = (int)eTokenId.T_INTCONST,
            SDTYP_CONST_LONG = (int)eTokenId.T_HEXCONST, SDTYP_END_COMPILATION = (int)eErrorCode.COMPILATION_DONE,
            SDTYP_ERR_DEVICES = (int)eErrorCode.WARNING, SDTYP_ERR_INVALID = (int)eErrorCode.LOGICAL_ERROR,
            SDTYP_ERR_INVALIDMIX = (int)eErrorCode.TYPE_ERROR, SDTYP_ERR_INVALIDTOKEN = (int)eErrorCode.SYNTAX_ERROR,
            SDTYP_ERR_INVALIDVAR = (int)eErrorCode.SYNTAX_ERROR, SDTYP_ERR_INVDEVICE = (int)eErrorCode.SYNTAX_ERROR,
            SDTYP_ERR_NOLP = (int)eErrorCode.EXPECTED, SDTYP_ERR_NOWDEV = (int)eErrorCode.EXPECTED,
            SDTYP_ERR_SINGE = (int)eErrorCode.ERROR, SDTYP_ERR_SYNTAX = (int)eErrorCode.SYNTAX_ERROR,
            SDTYP_ERR_UNDEC = (int)eErrorCode.SYNTAX_ERROR, SDTYP_FUNC_OFFSET = (int)eTokenId.T_OFFSET,
            SDTYP_FUNC_VOID = (int)Symbol_Class.E_TYPE_VARIABLE_VOID, SDTYP_IDEN = (int)eTokenId.T_IDENT,
            SDTYP_PROC = (int)Symbol_Class.E_TYPE_PROC, SDTYP_START_COMPILATION = (int)eErrorCode.COMPILATION_STARTED,
            SDTYP_SYSDEV = (int)Symbol_Class.E_TYPE_DEVICE, SDTYP_TEMPDEV = (int)Symbol_Class.E_TYPE_DEVICE,
            SDTYP_TWORIGHTBRACKDEVICE = (int)Symbol_Class.E_TYPE_DEVICE_SELECT,
            SDTYP_VAR = (int)Symbol_Class.E_TYPE_VARIABLE; }
        /// <summary>
        /// Keyword token ids for statements and built-in functions; TOKEN_FUNCTION_STR2LR maps to
        /// T_STRCUT, TOKEN_FUNCTION_STRDUP to T_STRCAT, and the five
        /// TOKEN_STATIC_COMPUTE_OFFSET_DEV_ variants to T_ASWORD, T_ASINTEGER, T_ASLONG, T_ASDOUBLE
        /// and T_ASFLOAT.
        /// </summary>
        static class KeywordID { public const int TOKEN_BEGIN = (int)eTokenId.T_BEGIN,
            TOKEN_BREAK = (int)eTokenId.T_BREAK, TOKEN_CHAR = '"', TOKEN_CIRCLE = (int)eTokenId.T_CIRCLE,
            TOKEN_CONTINUE = (int)eTokenId.T_CONTINUE, TOKEN_DO = (int)eTokenId.T_DO, TOKEN_END = (int)eTokenId.T_END,
            TOKEN_EOF = (int)eTokenId.EOF, TOKEN_EQUALS = (int)eTokenId.T_ASSIGN, TOKEN_FOR = (int)eTokenId.T_FOR,
            TOKEN_FUNCTION_BITS2BITS = (int)eTokenId.T_BITS2BITS, TOKEN_FUNCTION_BITS2WORD = (int)eTokenId.T_BITS2WORD,
            TOKEN_FUNCTION_DEC2ASCII = (int)eTokenId.T_DEC2ASCII, TOKEN_FUNCTION_STR2INT = (int)eTokenId.T_ASCII2DEC,
            TOKEN_FUNCTION_STR2LR = (int)eTokenId.T_STRCUT, TOKEN_FUNCTION_STRDUP = (int)eTokenId.T_STRCAT,
            TOKEN_FUNCTION_STR_LEN = (int)eTokenId.T_STRLEN, TOKEN_FUNCTION_WORD2BITS = (int)eTokenId.T_WORD2BITS,
            TOKEN_IDENTIFIER = (int)eTokenId.T_IDENT, TOKEN_IF = (int)eTokenId.T_IF,
            TOKEN_INT = (int)eTokenId.T_INTCONST, TOKEN_LEFT_PAREN = '(', TOKEN_LINE = (int)eTokenId.T_LINE,
            TOKEN_MEMCPY = (int)eTokenId.T_MEMCPY, TOKEN_REAL = (int)eTokenId.T_FLOATCONST,
            TOKEN_RECTANGLE = (int)eTokenId.T_RECTANGLE, TOKEN_RETURN = (int)eTokenId.T_RETURN,
            TOKEN_REV = (int)eTokenId.T_REV, TOKEN_RIGHT_PAREN = ')', TOKEN_RST = (int)eTokenId.T_RST,
            TOKEN_SEMICOLON = ';', TOKEN_SET = (int)eTokenId.T_SET,
            TOKEN_STATIC_COMPUTE_OFFSET_DEV = (int)eTokenId.T_OFFSET,
            TOKEN_STATIC_COMPUTE_OFFSET_DEV_INT = (int)eTokenId.T_ASWORD,
            TOKEN_STATIC_COMPUTE_OFFSET_DEV_INT2 = (int)eTokenId.T_ASINTEGER,
            TOKEN_STATIC_COMPUTE_OFFSET_DEV_INT4 = (int)eTokenId.T_ASLONG,
            TOKEN_STATIC_COMPUTE_OFFSET_DEV_REAL = (int)eTokenId.T_ASDOUBLE,
            TOKEN_STATIC_COMPUTE_OFFSET_DEV_REAL4 = (int)eTokenId.T_ASFLOAT, TOKEN_SWITCH = (int)eTokenId.T_SWITCH,
            TOKEN_WHILE = (int)eTokenId.T_WHILE; }
        /// <summary>
        /// NUMBER is the hex constant token, and VARIABLE is the only name here that uses T_SYMBOL.
        /// </summary>
        static class Keywords { public const int DEVICE = (int)eTokenId.T_IDENT, NUMBER = (int)eTokenId.T_HEXCONST,
            PATTERN = '"', VARIABLE = (int)eTokenId.T_SYMBOL; }
        /// <summary>
        /// A plain 0, tied to no enum.
        /// </summary>
        static class MEMORY_FUNCTION { public const int E_BLOCKFILL_FUNC = 0; }
        /// <summary>
        /// Mostly one name per opcode; LWDI maps to E_LODI, and TERMINATE is E_LOD like the push
        /// names.
        /// </summary>
        static class OpCode { public const int ACOS = (int)eOpcodes.E_ACOS, ASCII2DEC = (int)eOpcodes.E_ASCII2DEC,
            ASIN = (int)eOpcodes.E_ASIN, ATAN = (int)eOpcodes.E_ATAN, DEC2ASCII = (int)eOpcodes.E_DEC2ASCII,
            DEG = (int)eOpcodes.E_DEG, LOG10 = (int)eOpcodes.E_LOG10, LOGE = (int)eOpcodes.E_LOGE,
            LWDI = (int)eOpcodes.E_LODI, MEMCMP = (int)eOpcodes.E_MEMCMP, POW = (int)eOpcodes.E_POW,
            RAD = (int)eOpcodes.E_RAD, STRCUT = (int)eOpcodes.E_STRCUT, STRLEN = (int)eOpcodes.E_STRLEN,
            TERMINATE = (int)eOpcodes.E_LOD; }
        /// <summary>
        /// Character codes of the three multiplicative operators.
        /// </summary>
        static class OperatorID { public const int TOKEN_DIVISION = '/', TOKEN_MODULO = '%',
            TOKEN_MULTIPLICATION = '*'; }
        /// <summary>
        /// The same E_INTEGER value as C_Token.INTEGER.
        /// </summary>
        static class STACK { public const int E_TYPE_INT32 = (int)eStackEntryType.E_INTEGER; }
        /// <summary>
        /// TOKEN_INPUT and TOKEN_OUTPUT share E_TYPE_DEVICE, and TOKEN_PARAMETER equals
        /// TOKEN_VARIABLE.
        /// </summary>
        static class SymbolID { public const int TOKEN_CONSTANT = (int)Symbol_Class.E_TYPE_CONSTANT,
            TOKEN_INPUT = (int)Symbol_Class.E_TYPE_DEVICE, TOKEN_OUTPUT = (int)Symbol_Class.E_TYPE_DEVICE,
            TOKEN_PARAMETER = (int)Symbol_Class.E_TYPE_VARIABLE,
            TOKEN_SCRIPT_DEVICE = (int)Symbol_Class.E_TYPE_DEVICE_SELECT,
            TOKEN_VARIABLE = (int)Symbol_Class.E_TYPE_VARIABLE; }
        /// <summary>
        /// RVIN and SCRN both load with E_LOD, and both offset names use E_OFFSET.
        /// </summary>
        static class TPL_OPCODES { public const int RVIN = (int)eOpcodes.E_LOD, SBLK = (int)eOpcodes.E_STR,
            SBLK_OFFSET = (int)eOpcodes.E_OFFSET, SCNT = (int)eOpcodes.E_CNT, SCRN = (int)eOpcodes.E_LOD,
            SCRN_OFFSET = (int)eOpcodes.E_OFFSET; }
        static class Token { public const int TK_OFFSETFUNCTION = (int)eTokenId.T_OFFSET; }
        /// <summary>
        /// Float and hex value kinds, as stack entry types.
        /// </summary>
        static class TypeTable_Entries { public const int E_TT_FLOAT_VALUE = (int)eStackEntryType.E_REAL,
            E_TT_HEX_VALUE = (int)eStackEntryType.E_HEXCONST; }
        /// <summary>
        /// The opcode STRCAT and STRSTR emit for each word-device argument given by identifier.
        /// </summary>
        static class VCComm2_2 { public const int INTERNAL_WORD_GET_INDIRECT = (int)eOpcodes.E_LODS; }
        /// <summary>
        /// The opcode used to push every literal and the final argument count in the string and
        /// drawing functions.
        /// </summary>
        static class VCwMath { public const int PUSH_CONSTANT = (int)eOpcodes.E_LOD; }
        /// <summary>
        /// DEVICE_ADDRESS and READ_WRITE_WORD are both T_IDENT, so an identifier token takes the
        /// device branch in STRCAT and STRSTR and the READ_WRITE_WORD branch in LINE and RECTANGLE,
        /// while INTERNAL_WORD is the offset token.
        /// </summary>
        static class device_token { public const int DEVICE_ADDRESS = (int)eTokenId.T_IDENT,
            INTERNAL_WORD = (int)eTokenId.T_OFFSET, READ_WRITE_WORD = (int)eTokenId.T_IDENT; }
        /// <summary>
        /// eDEV and eENDIS both give E_LOD, and eOFFSETDEV is E_OFFSET.
        /// </summary>
        static class eInstruction { public const int eBCD2BIN = (int)eOpcodes.E_BCD2BIN,
            eBIN2BCD = (int)eOpcodes.E_BIN2BCD, eBIN2FLOAT = (int)eOpcodes.E_BIN2FLOAT, eCOS = (int)eOpcodes.E_COS,
            eDEV = (int)eOpcodes.E_LOD, eENDIS = (int)eOpcodes.E_LOD, eEXP = (int)eOpcodes.E_EXP,
            eFLOAT2BIN = (int)eOpcodes.E_FLOAT2BIN, eMAX = (int)eOpcodes.E_MAX, eMIN = (int)eOpcodes.E_MIN,
            eOFFSETDEV = (int)eOpcodes.E_OFFSET, eROOT = (int)eOpcodes.E_ROOT, eSIN = (int)eOpcodes.E_SIN,
            eTAN = (int)eOpcodes.E_TAN; }
        /// <summary>
        /// All three map to EXPECTED or SYNTAX_ERROR.
        /// </summary>
        static class errnum { public const int EXPECTING_1A = (int)eErrorCode.EXPECTED,
            INVALID_VARIABLE = (int)eErrorCode.SYNTAX_ERROR, UNKNOWN_TABLE_INDEX = (int)eErrorCode.SYNTAX_ERROR; }
    }
}

namespace WindLDR.ScriptManager.Enums
{
    // The same for the names the parts reach through the Enums namespace.
    static class InstrCode { public const int INSTR_BITSCONVERSION = (int)eOpcodes.E_BITS2BITS,
        INSTR_DATATYPEDESIGNATION = (int)eOpcodes.E_TYPESTART, INSTR_DEV_WITHOUT_INTEGER_DATATYPE = (int)eOpcodes.E_LOD,
        INSTR_DEV_WITH_INTEGER_DATATYPE = (int)eOpcodes.E_LOD, INSTR_ENDDATATYPEDESIGNATION = (int)eOpcodes.E_TYPEEND,
        INSTR_GETIDXDEVICE = (int)eOpcodes.E_LOD, INSTR_LOADIMM = (int)eOpcodes.E_LOD,
        INSTR_SERVICEDEV = (int)eOpcodes.E_LOD; }
    /// <summary>
    /// These top-level classes have the default internal access, unlike the private nested ones
    /// above.
    /// </summary>
    static class ReservedWordClass { public const int RWCDATATYPE_OFFSETDEV = (int)eTokenId.T_OFFSET,
        RWCDATATYPE_RIGHT_PARENTHESIS = ')', RWCGENERIC = (int)eTokenId.T_IDENT; }
    /// <summary>
    /// IS_INT comes from eStackEntryType and IS_VARIABLE from AttributeLValue.
    /// </summary>
    static class eAttribute { public const int IS_INT = (int)eStackEntryType.E_INTEGER,
        IS_VARIABLE = (int)AttributeLValue.ATT_LVAL_VARIABLE; }
    /// <summary>
    /// Lexer token ids under another set of names: device is the identifier token, and long
    /// integers use the hex constant token.
    /// </summary>
    static class eConstants { public const int E_DEVICE = (int)eTokenId.T_IDENT, E_EOF = (int)eTokenId.EOF,
        E_INTEGER = (int)eTokenId.T_INTCONST, E_LONGINT = (int)eTokenId.T_HEXCONST,
        E_OFFSETDEV = (int)eTokenId.T_OFFSET, E_REAL = (int)eTokenId.T_FLOATCONST; }
    static class eError { public const int E_EXPECTED = (int)eErrorCode.EXPECTED,
        E_SIGNIFICANT = (int)eErrorCode.SYNTAX_ERROR, E_USER_INPUT = (int)eErrorCode.SYNTAX_ERROR,
        E_VARIABLE = (int)eErrorCode.SYNTAX_ERROR; }
    /// <summary>
    /// A plain 1, tied to no enum.
    /// </summary>
    static class eLogicalOperator { public const int UNARY_NOT = 1; }
    static class eOperandType { public const int OP_TYPE_CHAR = (int)eStackEntryType.E_CHAR,
        OP_TYPE_FLOAT = (int)eStackEntryType.E_REAL, OP_TYPE_INT = (int)eStackEntryType.E_INTEGER; }
    /// <summary>
    /// eWRITE, and both names in eReadWriteMethod below, all give eOperationsOnDevice.eReadWrite;
    /// only eREAD maps to eRead.
    /// </summary>
    static class eReadWrite { public const int eREAD = (int)eOperationsOnDevice.eRead,
        eWRITE = (int)eOperationsOnDevice.eReadWrite; }
    static class eReadWriteMethod { public const int READ_WRITE_DEVICE = (int)eOperationsOnDevice.eReadWrite,
        WRITE_DEVICE = (int)eOperationsOnDevice.eReadWrite; }
    /// <summary>
    /// STACK_LONG_INTEGER is the E_LONG entry type, matching DataType.TOKEN_VARIABLE_INT4.
    /// </summary>
    static class eStackType { public const int STACK_INTEGER = (int)eStackEntryType.E_INTEGER,
        STACK_LONG_INTEGER = (int)eStackEntryType.E_LONG, STACK_REAL = (int)eStackEntryType.E_REAL; }
}
