using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
    /// <summary>
    /// The SET coil. Sets the bit operand on when the input is on; it stays on until reset.
    /// </summary>
    [Serializable()]
    public class Set : Instruction
    {
        public Set(Point startPosition)
            : base(startPosition, new OperandStruct())
        {
            coilType = EnumCoilTypes.DIFF_SETCOIL;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Appends the coil's own mnemonic with its operand; the LOD instruction is not used by a coil.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            return true;
        }

        /// <summary> A coil is an output: it stands at the right power rail. </summary>
        public override bool IsOutputEquivalent()
        {
            return true;
        }

        /// <summary> The coil's one operand is a single bit (one device), as a contact's. </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            return operandIndex == 0 ? EnumDataTypes.AllDataTypes : EnumDataTypes.DataTypeUnknown;
        }
    }
}
