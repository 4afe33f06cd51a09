/*
 * Converts data type names between three forms: a lowercase name string, two enum types and a
 * one-byte binary code. Every mapping covers word, integer, double, long and float, and throws
 * NotImplementedException for anything else.
 */
using WindLDR.Globals.Enums;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public static class ScriptDataTypeFunction
    {
        public static EnumDataTypes ConvertDataTypeToEnumFromString(string strDataType)
        {
            // The match is exact and case-sensitive, so "Word" or " word" throws.
            switch (strDataType)
            {
                case "word":
                    return EnumDataTypes.Word;
                case "integer":
                    return EnumDataTypes.Integer;
                case "double":
                    return EnumDataTypes.Double;
                case "long":
                    return EnumDataTypes.Long;
                case "float":
                    return EnumDataTypes.Float;
                default:
                    throw new System.NotImplementedException(string.Format("Data type error : {0}", strDataType));
            }
        }
        /// <summary>
        /// Starts from eDataType rather than EnumDataTypes; the strings it returns are exactly the
        /// inputs the other two methods accept, so its output can be fed straight into them.
        /// </summary>
        public static string ConvertDataTypeToStringFromEDataType(eDataType dataType)
        {
            switch (dataType)
            {
                case eDataType.E_DT_WORD:
                    return "word";
                case eDataType.E_DT_INTEGER:
                    return "integer";
                case eDataType.E_DT_DOUBLE:
                    return "double";
                case eDataType.E_DT_LONG:
                    return "long";
                case eDataType.E_DT_FLOAT:
                    return "float";
                default:
                    throw new System.NotImplementedException(string.Format("Data type error : {0}", dataType.ToString()));
            }
        }

        /// <summary>
        /// Example: "long" returns 0xB and "float" returns 0xD; an unknown name throws instead of
        /// returning a default byte.
        /// </summary>
        public static byte ConvertDataTypeToBinCodeFromString(string strDataType)
        {
            switch (strDataType)
            {
                case "word":
                    return 0x2;
                case "integer":
                    return 0x3;
                case "double":
                    return 0xA;
                case "long":
                    return 0xB;
                case "float":
                    return 0xD;
                default:
                    throw new System.NotImplementedException(string.Format("Data type error : {0}", strDataType));
            }
        }
    }
}
