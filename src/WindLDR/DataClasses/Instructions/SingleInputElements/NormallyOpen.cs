/*
 * A normally open contact that reads one operand. Both constructors set the contact kind and then
 * load its mnemonic and symbol info. AppendMnemonic writes a single mnemonic that combines the
 * caller's LOD instruction with operand 0's allocation number. GetReverseRungElement turns it into
 * a NormallyClosed at the same position with the same operand. NormallyClosed derives from this
 * class and overrides only the reverse, LOD-NOT and data type behaviour.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
    [Serializable()]
    public class NormallyOpen : SingleInputElement
    {
        public NormallyOpen(Point startPosition)
            : base(startPosition)
        {
            coilType = CoilType.NORMALLY_OPEN_COIL;
            // Called only after coilType is set; NormallyClosed sets its own coilType and then
            // calls this again.
            RetrieveMnemonicSymbolNameInfo();  
        }

        public NormallyOpen(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = CoilType.NORMALLY_OPEN_COIL;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            bool retVal = false;

            // A null or empty LOD instruction emits nothing and returns false.
            if ((LODInstruction != null) && (LODInstruction.Length != 0))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), LODInstruction, GetOperand(0).AllocationNumber));
                retVal = true;
            }

            return retVal;

        }

        /// <summary>
        /// True means this contact emits the load itself, whereas the base Instruction returns
        /// false.
        /// </summary>
        public override bool IsLODEquivalent()
        {
            return true;
        }

        /// <summary>
        /// An empty operand gives 0. Timer and counter operands (T and C) use monitor type 6, all
        /// other operands use type 1.
        /// </summary>
        public override int GetRawMonitorType(int ithOperand, string allocationNumber) {

            if (allocationNumber.Length == 0) {
                return 0;
            }

            // Only the first character is tested, so for example "D100" gives 1.
            switch (allocationNumber[0]) {
                case 'T':
                case 'C':
                    return 6;

                default:
                    return 1;
            }
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int ithOperand)
        {
            if (ithOperand == 0)
            {
                return EnumDataTypes.AllDataTypes;
            }
            return EnumDataTypes.DataTypeUnknown;
        }

        public override int GetNumberOfOcupiedOperands( int ithOperand, CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            // The contact has only one operand, operand 0, which takes one slot.
            if (ithOperand != 0)
            {
                // operand is invalid
                return 0;
            }
            return 1;
        }

        public override bool OutputMustBeConnected()
        {
            // this instruction should be connected to other instructions
            return true;
        }

        /// <summary>
        /// The operand is copied with SetOperand so the new contact reads the same address, and
        /// reversing that NormallyClosed gives back a NormallyOpen.
        /// </summary>
        public override RungElement GetReverseRungElement()
        {
            NormallyClosed normallyClosed = new NormallyClosed(this.StartPosition);
            normallyClosed.SetOperand(0, this.GetOperand(0));
            return normallyClosed;
        }
    }
}
