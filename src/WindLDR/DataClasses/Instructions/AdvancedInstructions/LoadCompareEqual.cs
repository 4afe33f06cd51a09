using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Load compare equal (LC=, coil type 1327): a contact that is on while S1 equals S2. Joined
    /// to the rung like a contact, its command line carries the join (LC=, ANDLC=, ORLC=) and
    /// the data type; S1 and S2 follow. The other relations differ only in coilType.
    /// </summary>
    [Serializable]
    public class LoadCompareEqual : AdvancedInstruction
    {
        public LoadCompareEqual(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1327;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "S2";
                default: return string.Empty;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            string join = (LODInstruction == null || LODInstruction.StartsWith("LOD")) ? string.Empty : LODInstruction;
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), join + GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        /// <summary> A load compare is a contact: the comparison result is the condition. </summary>
        public override bool IsLODEquivalent()
        {
            return true;
        }

        public override bool IsOutputEquivalent()
        {
            return false;
        }
    }
}
