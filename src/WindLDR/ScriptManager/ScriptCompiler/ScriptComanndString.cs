/*
 * Text forms of the TYPESTART and TYPEEND instructions, matching eOpcodes.E_TYPESTART and
 * E_TYPEEND.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    public static class ScriptComanndString
    {
        public const string TYPESTART = "TYPESTART";
        public const string TYPEEND = "TYPEEND";
    }
}
