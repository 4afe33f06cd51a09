/*
 * Holds one script instruction as a command string and an operand string.
 */
namespace ScriptManager.ScriptInterfaces
{
    public interface IScriptMnemonic
    {
        string MnemonicCommand
        {
            get;
            set;
        }

        string Operand
        {
            get;
            set;
        }

    }
}
