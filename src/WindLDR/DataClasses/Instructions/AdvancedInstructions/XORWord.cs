/*
 * Describes a word XOR rung element that reuses ANDWord's prompts, repeat flags, mnemonic output
 * and monitor styles. The constructor rebuilds the same five slots after the base constructor has
 * run and sets its own coil type. GetRepeatCount reads REP from the last slot as an Int32.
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
    /// <summary>
    /// Word XOR, which inherits from ANDWord just as ORWord does and differs only in coil type.
    /// </summary>
    [Serializable]
    public class XORWord : ANDWord
    {
        #region CONSTRUCTORS
        public XORWord(Point startPosition)
            : base(startPosition)
        {
            // The base constructor already built five slots. They are replaced with five fresh
            // ones, so the layout stays S1, S2, D1 and REP in slots 1 to 4.
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;

            endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            // This replaces the ANDF value set by the base constructor before
            // RetrieveMnemonicSymbolNameInfo is called again below.
            coilType = (int)EnumRungElementType.XORF_INSTRUCTION;

            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion CONSTRUCTORS

        #region OVERRIDDEN METHODS

        /// <summary>
        /// Same typing as ANDWord: operands 1 to 3 follow the instruction's data type, and slot 0
        /// and REP return ERR.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.ERR;
                case 1:
                case 2:
                case 3:
                    return this.dataType;
                case 4:
                    return EnumDataTypes.ERR;
                default:
                    return EnumDataTypes.ERR;
            }
        }

        public override int GetRepeatCount(int operandIndex)
        {
            // Example: with the flag set and REP holding "300000", the count is 300000. ANDWord's
            // Int16 parse would give 0 for the same text.
            int repeatCount = 1;
            if (this.GetOperand(operandIndex).RepeatFlag)
            {
                string allocNoRepeatCount = this.GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;
                // Non-numeric REP text keeps the count at 1.
                if (GlobalFunctions.IsNumericValue(allocNoRepeatCount))
                    Int32.TryParse(allocNoRepeatCount, out repeatCount);
            }

            return repeatCount;
        }

        #endregion OVERRIDDEN METHODS
    }
}
