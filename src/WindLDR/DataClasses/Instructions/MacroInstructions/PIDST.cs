using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The PID settings macro (PIDST, coil type 1295): its 29 settings are the communication data
    /// the PID settings dialog writes.
    /// </summary>
    [Serializable]
    public class PIDST : MacroInstructions
    {
        public PIDST(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1295;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Each setting is a one-word constant, in the range the settings dialog gives its
        /// constants (-32768 to 65535).
        /// </summary>
        public bool ValidateValues(ref string errorMessage)
        {
            foreach (string setting in communicationData)
            {
                int value;
                if (!int.TryParse(setting, out value) || value < short.MinValue || value > ushort.MaxValue)
                {
                    errorMessage = string.Format(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), short.MinValue, ushort.MaxValue);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The lines the rung rebuild (LadderCompiler.ProcessPIDST) reads: PIDST with S3 and the module
        /// and data types (one word), S1 to S1+26 cleared, settings 0-23 moved to S1+3 on (not the
        /// manual value, module type and data type at S1+18, 23 and 24), the set point to S3, and the
        /// control bits from S2 set or reset (from S2+1 when the operation mode is not 0).
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string lodInstruction, ISymbolTable symbolTable, int restoration)
        {
            int[] setting = new int[29];
            for (int i = 0; i < setting.Length; i++)
            {
                int.TryParse(GetCommunicationData(i), out setting[i]);
            }
            Mnemonic pidst = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol());
            pidst.SetRegisterData(GetOperand(3).AllocationNumber);
            pidst.SetRegisterData((setting[20] | setting[21] << 8).ToString());
            mnemonicList.AddMnemonic(pidst);
            AppendMov(mnemonicList, symbolTable, 0, GetOperand(1).AllocationNumber, "27");
            for (int i = 0; i < 24; i++)
            {
                if (i != 15 && i != 20 && i != 21)
                {
                    AppendMov(mnemonicList, symbolTable, setting[i], GlobalFunctions.IncrementOperand(GetOperand(1).AllocationNumber, (uint)(i + 3)), null);
                }
            }
            AppendMov(mnemonicList, symbolTable, setting[24], GetOperand(3).AllocationNumber, null);
            for (int bit = setting[0] != 0 ? 1 : 0; bit < 4; bit++)
            {
                string relay = GlobalFunctions.IncrementOperand(GetOperand(2).AllocationNumber, (uint)bit);
                AddSymbol(relay, symbolTable);
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), setting[25 + bit] != 0 ? "SET" : "RST", relay));
            }
            return true;
        }

        /// <summary> MOV(W) (MOV(I) for a value below 0) of the value to the device, repeated over the count of devices when given. </summary>
        private void AppendMov(IMnemonicList mnemonicList, ISymbolTable symbolTable, int value, string device, string repeat)
        {
            AddSymbol(device, symbolTable);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), value < 0 ? "MOV(I)" : "MOV(W)"));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, value.ToString(), '-'));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, device, repeat != null ? 'R' : '-'));
            if (repeat != null)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, repeat));
            }
        }
    }
}
