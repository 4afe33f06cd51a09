/*
 * Logarithm variant with its own coil type. It also types S1 and D1 from the instruction's
 * dataType, Float unless changed, and counts each as one occupied operand.
 */
using System.Drawing;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [System.Serializable]
    public class LOGE : Logarithm
    {
        public LOGE(Point startPosition)
            : base(startPosition)
        {
            coilType = 1307;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1: // S1
                case 2: // D1
                    // Changing dataType retypes both operands together.
                    return dataType;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            // Indices outside 1–2, 0 included, occupy nothing.
            if (ithOperand < 1 || ithOperand > 2)
                return 0;
            
            return 1;
        }
    }
}
