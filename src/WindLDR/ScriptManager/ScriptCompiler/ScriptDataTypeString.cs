/*
 * Lowercase text names for the five data types that eDataType adds for the scripting interface,
 * E_DT_WORD through E_DT_FLOAT.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    public static  class ScriptDataTypeString
    {
        public  const string WORD="word";
        public  const string INTEGER = "integer";
        public  const string DOUBLE = "double";
        public  const string LONG = "long";
        public  const string FLOAT = "float";
    }
}
