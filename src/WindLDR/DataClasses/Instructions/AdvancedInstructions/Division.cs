using System;
using System.Drawing;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The division instruction (DIV, coil type 1065): S1 divided by S2 into D1, in the layout of
    /// the other binary arithmetic instructions. For the integer data types the remainder follows
    /// the quotient, so D1 takes two places (the simulator writes it there).
    /// </summary>
    [Serializable()]
    public class Division : BinaryArithmetic
    {
        public Division(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1065;
            this.RetrieveMnemonicSymbolNameInfo();
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            if (operandIndex == 3 && this.GetDataType() != EnumDataTypes.Float)
            {
                return 2;
            }
            return base.GetNumberOfOcupiedOperands(operandIndex, symbolTable);
        }
    }
}
