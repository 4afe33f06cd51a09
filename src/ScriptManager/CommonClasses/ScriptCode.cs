using System;
using System.Collections.Generic;
using ScriptManager.ScriptInterfaces;

namespace ScriptManager.CommonClasses
{
    /// <summary>
    /// A compiled script: the mnemonic lines the code emitter wrote and the machine code bytes.
    /// </summary>
    [Serializable]
    public class ScriptCode : IScriptCode
    {
        private List<IScriptMnemonic> scriptMnemonicList = new List<IScriptMnemonic>();
        private IScriptBinaryCode scriptBinaryCode = new ScriptBinaryCode();

        public List<IScriptMnemonic> ScriptMnemonicList
        {
            get { return scriptMnemonicList; }
            set { scriptMnemonicList = value; }
        }

        public IScriptBinaryCode ScriptBinaryCode
        {
            get { return scriptBinaryCode; }
            set { scriptBinaryCode = value; }
        }
    }

    /// <summary>
    /// One emitted instruction: its command name and operand text (device, constant or label).
    /// </summary>
    [Serializable]
    public class ScriptMnemonic : IScriptMnemonic
    {
        public ScriptMnemonic(string mnemonicCommand, string operand)
        {
            MnemonicCommand = mnemonicCommand;
            Operand = operand;
        }

        public string MnemonicCommand { get; set; }

        public string Operand { get; set; }
    }

    /// <summary>
    /// Machine code bytes of a script; the array grows when a byte is set past its end.
    /// </summary>
    [Serializable]
    public class ScriptBinaryCode : IScriptBinaryCode
    {
        private List<byte> machineCode = new List<byte>();

        public short MachineCodeBytesCount
        {
            get { return (short)machineCode.Count; }
            set
            {
                while (machineCode.Count < value) machineCode.Add(0);
                if (machineCode.Count > value) machineCode.RemoveRange(value, machineCode.Count - value);
            }
        }

        public void SetMachineCodeAtIndex(int byteNumber, byte byValue)
        {
            if (byteNumber >= machineCode.Count) MachineCodeBytesCount = (short)(byteNumber + 1);
            machineCode[byteNumber] = byValue;
        }

        public byte GetMachineCodeAtIndex(int index)
        {
            return machineCode[index];
        }
    }
}
