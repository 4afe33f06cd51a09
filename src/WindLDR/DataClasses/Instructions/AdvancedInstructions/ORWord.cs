/*
 * Word OR instruction derived from ANDWord, with five operands. Index 0 carries no typed value, 1
 * to 3 use the word data type, and the last operand supplies the repeat count for any operand
 * flagged to repeat.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class ORWord : ANDWord
    {
        #region CONSTRUCTORS
        public ORWord(Point startPosition)
            : base(startPosition)
        {
            // Rebuilds the inherited list as five empty operands before the data type and width
            // are set.
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;

            endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            coilType = (int)EnumRungElementType.ORF_INSTRUCTION;

            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion CONSTRUCTORS

        #region OVERRIDDEN METHODS

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.ERR;
                case 1:
                case 2:
                case 3:
                    // Follows the instance data type, so changing dataType retypes all three
                    // operands.
                    return this.dataType;
                case 4:
                    return EnumDataTypes.ERR;
                default:
                    return EnumDataTypes.ERR;
            }
        }

        /// <summary>
        /// Without the repeat flag the count is 1. With it, the last operand's allocation number is
        /// used when numeric, e.g. "3" gives 3.
        /// </summary>
        public override int GetRepeatCount(int operandIndex)
        {
            int repeatCount = 1;
            if (this.GetOperand(operandIndex).RepeatFlag)
            {
                string allocNoRepeatCount = this.GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;
                // If the numeric check passes but Int32.TryParse fails, for example on a value too
                // large for Int32, the out parameter leaves 0.
                if (GlobalFunctions.IsNumericValue(allocNoRepeatCount))
                    Int32.TryParse(allocNoRepeatCount, out repeatCount);
            }

            return repeatCount;
        }

        #endregion OVERRIDDEN METHODS
    }

}
