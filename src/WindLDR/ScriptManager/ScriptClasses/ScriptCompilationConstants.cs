/*
 * Integer result codes for a compile run: failure is zero, success is one and cancel is two.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptCompilationConstants
    {
        public const int F_FAILURE = 0x00000000;

        //Success
        public const int F_SUCCESS = 0x00000001;

        public const int F_CANCEL = 0x00000002;
    }
}
