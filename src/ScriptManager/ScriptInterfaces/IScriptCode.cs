/*
 * Pairs a script's list of mnemonics with its binary code object, both as settable properties.
 */
using ScriptManager.CommonClasses;
using System.Collections.Generic;

namespace ScriptManager.ScriptInterfaces
{
    public interface IScriptCode
    {
        List<IScriptMnemonic> ScriptMnemonicList
        {
            get;
            set;
        }

        IScriptBinaryCode ScriptBinaryCode
        {
            get;
            set;
        }

    }
}
