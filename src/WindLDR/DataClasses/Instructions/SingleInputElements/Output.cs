using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
    /// <summary>
    /// The OUT coil. Puts out the state of its input to the bit operand.
    /// </summary>
    [Serializable()]
    public class Output : SingleInputElement
    {
        public Output(Point startPosition)
            : base(startPosition)
        {
            coilType = EnumCoilTypes.DIFF_PLAINCOIL;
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

        public override RungElement GetReverseRungElement()
        {
            OutputNot outputNot = new OutputNot(this.StartPosition);
            outputNot.SetOperand(0, this.GetOperand(0));
            return outputNot;
        }
    }
}
