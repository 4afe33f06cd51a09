using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The PID instruction (PID, coil type 1260). Operand 0 is the PIDA range written on the command
    /// line (e.g. "0-50000"); operands 1 to 5 are S1 to S4 and D1, as the code generator reads them.
    /// </summary>
    [Serializable()]
    public class PIDControl : AdvancedInstruction
    {
        /// <summary>
        /// This constructor creates a PID object.
        /// </summary>
        /// <param name="startPosition">The point where this instruction starts in its rung.</param>
        public PIDControl(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            for (int index = 0; index < 6; index++)
            {
                operandList.Add(new OperandStruct());
            }

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = 1260;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "S3";
                case 4: return "S4";
                case 5: return "D1";
                default: return string.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return (operandIndex == 0) ? EnumOperandFieldType.PIDA : EnumOperandFieldType.Tag_Variable;
        }

        /// <summary>
        /// The command line carries the range; the five operands follow as operand lines.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            for (int index = 1; index < 6; index++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(index).AllocationNumber));
            }
            return true;
        }
    }
}
