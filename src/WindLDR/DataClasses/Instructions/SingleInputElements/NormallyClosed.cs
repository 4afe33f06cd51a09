/*
 * A normally closed contact built on NormallyOpen: it reports IsLODNot as true, types only operand
 * 0 (any data type), and reverses into a NormallyOpen at the same position with the same first
 * operand.
 */
using System;
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
    [Serializable()]
    public class NormallyClosed : NormallyOpen
    {
        public NormallyClosed( Point startPosition )
            : base(startPosition)
        {

            // Replaces the coil type left by the base constructor, and comes before
            // RetrieveMnemonicSymbolNameInfo so that call runs with the closed type already in
            // place.
            coilType = CoilType.NORMALLY_CLOSED_COIL;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool IsLODNot()
        {
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            if (nthOperand == 0)
            {
                return EnumDataTypes.AllDataTypes;
            }
            return EnumDataTypes.DataTypeUnknown;           
        }

        public override RungElement GetReverseRungElement()
        {
            NormallyOpen normallyOpen = new NormallyOpen(this.StartPosition);
            normallyOpen.SetOperand(0, this.GetOperand(0));
            return normallyOpen;
        }
    }
}
