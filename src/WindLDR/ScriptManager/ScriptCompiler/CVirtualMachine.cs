/*
 * Two parallel tables of instruction mnemonics and their numeric codes. The name at an index
 * belongs with the code at the same index, and both arrays hold the same number of entries.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    public static class CVirtualMachine
    {
        /// <summary>
        /// Adding or removing a name needs the matching change at the same position in
        /// InstructionCodes, or every later pair is shifted.
        /// </summary>
        public static string[]		InstructionNames = new string[]{"LOD",	"STR",	"NOT",	"ROTLP",	"ROTRP",	"SHALP",	"SHARP",	"ANDP",	"ORP",	"XORP",	
"ADDP",	"SUBP",	"MULP",	"DIVP",	"DIVMP",	"CMP P/EQ",	"CMP P/HS",	"CMP P/GE",	"CMP P/HI",	"CMP P/GT",	
"CMP P/EZ",	"BF",	"BT",	"JMP",	"LABEL", "END", "REV",	"SET",	"RST",	"BIN2BCD",	
"BCD2BIN",	"MIN",	"MAX",	"FLOAT2BIN",	"BIN2FLOAT",	"LODI",	"STRI",	"OFFSET",	"SIN",	"COS",	
"TAN",	"ROOT",	"EXP",	"LOGE",	"LOG10",	"POW",	"ACOS",	"ASIN",	"ATAN",	"RAD",	
"DEG",	"MEMCMP",	"MEMCPY",	"CNT",	"STRCMP",	"DEC2ASCII",	"LINE",	"RECTANGLE",	"CIRCLE",	"ASCII2DEC",	
"STRCUT",	"STRLEN",	"STRCAT",	"STRSTR",	"LODS",	"STRS",	"LODSI",	"STRSI",         "BITS2BITS",    "TYPESTART",     "TYPEEND",    };

        /// <summary>
        /// Codes are not unique: 0x0000 appears for END and for the last three names, so a code
        /// does not always lead back to a single name.
        /// </summary>
        public static uint[]		InstructionCodes = new uint[]{ 0x0100u,0x0101u,0x0200u,0x0304u,0x0305u,0x0306u,0x0307u,0x0500u,0x0501u,0x0502u,
0x0503u,0x0504u,0x0505u,0x0506u,0x0507u,0x0610u,0x0611u,0x0612u,0x0613u,0x0614u,
0x0615u,0x0700u,0x0701u,0x0702u,0x0800u,0x0000u,0x0A1Cu,0x0A1Du,0x0A1Eu,0x0A23u,
0x0A22u,0x0A25u,0x0A24u,0x0A26u,0x0A27u,0x0102u,0x0103u,0x0104u,0x0A1Au,0x0A19u,
0x0A1Bu,0x0A0Bu,0x0A06u,0x0A07u,0x0A09u,0x0A0Au,0x0A16u,0x0A17u,0x0A18u,0x0A28u,
0x0A29u,0x0A30u,0x0A31u,0x0105u,0xFFFFu,0x0A32u,0x030Bu,0x0B04u,0x0B05u,0x0A33u,
0x0A34u,0x0A35u,0x0A36u,0x0A37u,0x0106u,0x0107u,0x0108u,0x0109u,0x0000u,0x0000u,
0x0000u, };
    }
}
