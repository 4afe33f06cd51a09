using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The character display instruction (CDISP, coil type 1121), laid out like the display
    /// instruction: operand 0 is the command operand, 1 and 2 the sources and 3 the word device
    /// (as the ladder file reader binds it); communication item 0 is the register data.
    /// </summary>
    [Serializable()]
    public class CharacterDisplay : AdvancedInstruction
    {
        /// <summary>
        /// This constructor creates a character display object.
        /// </summary>
        /// <param name="startPosition">The point where this instruction starts in its rung.</param>
        public CharacterDisplay(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            // Operand 1 starts at the constant 0, as the instruction's blank operands have it.
            operandList.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = 1121;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return (operandIndex == 3) ? EnumOperandFieldType.WordDevice : base.GetOperandFieldType(operandIndex);
        }

        /// <summary>
        /// The command line carries operand 0 and the register data; operands 1 to 3 follow.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            Mnemonic mnemonic = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber);
            if (communicationData.Count > 0 && communicationData[0].Length > 0)
            {
                mnemonic.SetRegisterData(communicationData[0]);
            }
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }
    }
}
