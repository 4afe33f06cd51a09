using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The FIFO format instruction (FIFOF, coil type 1340): operand 0 is the format option,
    /// written on the command line with the data type, and operands 1 to 4 follow as four operand
    /// lines, as the simulator reads them.
    /// </summary>
    [Serializable()]
    public class FC5AFirstInFirstOutFormat : AdvancedInstruction
    {
        public FC5AFirstInFirstOutFormat(Point startPosition)
            : this(startPosition, 1340, 5)
        {
        }

        /// <summary>
        /// For the FIFO instructions that share this layout with fewer operand lines.
        /// </summary>
        protected FC5AFirstInFirstOutFormat(Point startPosition, int coilType, int operandCount)
            : base(startPosition)
        {
            operandList.Clear();
            for (int index = 0; index < operandCount; index++)
            {
                operandList.Add(new OperandStruct());
            }
            // The FIFO data file number starts at the sheet's first choice (0).
            operandList[0] = new OperandStruct(EnumOperandFieldType.ConstantType, false, "0");

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = coilType;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
            for (int index = 1; index < GetNoOfOperands(); index++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(index).AllocationNumber));
            }
            return true;
        }
    }
}
