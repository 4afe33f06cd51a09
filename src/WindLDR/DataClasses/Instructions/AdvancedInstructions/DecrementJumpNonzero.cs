/*
 * Describes a decrement-and-jump rung element with two word operands, S1 and S2, in slots 1 and 2
 * of a three-slot list. The overrides report prompts, field types, data types, monitor styles and
 * occupied counts slot by slot. AppendMnemonic writes the symbol followed by the two allocation
 * numbers, with no repeat markers. Slot 0 and any other index get no prompt, an ERR type, no
 * monitoring and zero occupied operands, though GetOperandFieldType reports them as repeat fields.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Decrement-and-jump with S1 and S2; slot 2 is the last slot in the list.
    /// </summary>
    [Serializable]
    public class DecrementJumpNonzero : AdvancedInstruction
    {
        #region CONSTRUCTOR
        public DecrementJumpNonzero(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // The instruction itself has no data type. GetDataTypeOfEachOperand types both
            // operands as W directly and does not read this field.
            dataType = EnumDataTypes.ERR;

            endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            coilType = (int)EnumRungElementType.DJNZ_INSTRUCTION;

            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion CONSTRUCTOR

        #region OVERRIDDEN METHODS
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Any slot other than 1 or 2 is reported as a repeat field.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            if ((operandIndex == 1) || (operandIndex == 2))
                return EnumOperandFieldType.OperandField;
            else
                return EnumOperandFieldType.RepeatField;
        }

        public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // Unlike the word logic instructions, the operand entries here carry no repeat marker
            // character.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber));

            return (true);
        }

        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // Only an uppercase T or C is matched here, unlike the sum and word instructions, and
            // a null allocation number throws.
            if (allocationNumber.Length > 0 && (allocationNumber[0] == 'T' || allocationNumber[0] == 'C') && operandIndex == 2)
            {
                // Example: S2 = "T3" gives DoubleWordsUnsig. S1 = "T3" falls through to the next
                // branch and gives EightHexDigits.
                return (int)EnumOnlineMonitorStyle.DoubleWordsUnsig;
            }
            else if (operandIndex == 1 || operandIndex == 2)
            {
                return (int)EnumOnlineMonitorStyle.EightHexDigits;
            }

            return ((int)EnumOnlineMonitorStyle.NoMonitoring);
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.ERR;
                case 1:
                case 2:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.ERR;
            }
        }

        /// <summary>
        /// Each operand occupies exactly one register; slot 0 and any other index occupy none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                case 2:
                    return 1;
                default:
                    return 0;
            }
        }
        #endregion OVERRIDDEN METHODS
    }
}
