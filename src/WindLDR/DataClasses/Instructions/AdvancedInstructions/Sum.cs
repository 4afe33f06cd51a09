/*
 * Block-sum instruction with four operands: operand 0 holds a mode compared against "ADD",
 * operands 1 and 2 give the first and last source words, and operand 3 is the destination.
 * Cross-reference processing resolves both sources through the symbol table. When they share an
 * operand type and are in ascending order, the whole range is recorded from operand 1; otherwise
 * each source is recorded with its own occupied count. The destination is doubleword wide only in
 * ADD mode.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Sum : BinaryArithmetic
    {
        #region CONSTRUCTOR

		/// <summary>
		/// Replaces the inherited operand list with four empty operands, indices 0 to 3, and fixes
		/// the data type to Word before sizing.
		/// </summary>
		public Sum(Point startPosition)
			: base(startPosition)
		{
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;

            // The end point lies one element width to the right of the start, on the current end
            // Y.
            endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            coilType = (int)EnumRungElementType.BLKSUM_INSTRUCTION;

            // Called last, after the coil type is set to block sum.
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion CONSTRUCTOR

        #region OVERRIDDEN METHODS

        /// <summary>
        /// Operand 0, the mode, has no prompt; it also cannot be edited inline, see
        /// CanEditWithoutEditDialog.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Every index, including the mode operand, reports a plain operand field.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.OperandField;
        }

        public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // The first entry pairs the symbol and data-type suffix with operand 0. The next three
            // carry operands 1 to 3 with no symbol, and all four use the start position.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(3).AllocationNumber));

            return (true);
        }

        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // Null or empty operands are not monitored.
            if (string.IsNullOrEmpty(allocationNumber))
                return (int)EnumOnlineMonitorStyle.NoMonitoring;

            // Timer or counter sources, detected by first letter in either case, are read as
            // unsigned doublewords, e.g. "t5" in operand 2. This check takes priority over the
            // word case below.
            if (allocationNumber != null && allocationNumber.Length > 0 &&
                 (char.ToUpperInvariant(allocationNumber[0]) == 'T' || char.ToUpperInvariant(allocationNumber[0]) == 'C') &&
                 (operandIndex == 1 || operandIndex == 2))
            {
                return (int)EnumOnlineMonitorStyle.DoubleWordsUnsig;
            }

            switch(operandIndex)
            {
                case 1:
                case 2:
                    return (int)EnumOnlineMonitorStyle.WordsUnsig;
                case 3:
                    // The destination shows eight unsigned digits when operand 0 is a combo-box
                    // field, and eight hex digits otherwise.
                    if (this.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.ComboBoxField)
                        return (int)EnumOnlineMonitorStyle.EightDigitedUnsigned;
                    else
                        return (int)EnumOnlineMonitorStyle.EightHexDigits;
                default:
                    return (int)EnumOnlineMonitorStyle.NoMonitoring;
            }
        }

        /// <summary>
        /// No operand of this instruction offers the repeat flag.
        /// </summary>
        public override Boolean HasRepeatFlag(int a_iOperandIndex)
        {
            return false;
        }

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // The mode text is read up front so operand 3 can be sized by it.
            string large = string.Empty;
            large = this.GetOperand(0).AllocationNumber;

            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.ERR;
                case 1:
                case 2:
                    return EnumDataTypes.Word;
                case 3:
                    // String.Equals is ordinal and case-sensitive, so only exactly "ADD" gives a
                    // doubleword destination; "add" or any other text stays Word.
                    if (large.Equals("ADD"))
                        return EnumDataTypes.DW;
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.ERR;
            }
        }

        /// <summary>
        /// Counts how many words an operand spans; only the first source can span more than one.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            int operandCount = 0;

            switch (operandIndex)
            {
                case 1:
                    string start = this.GetOperand(1).AllocationNumber;
                    string end = this.GetOperand(2).AllocationNumber;
                    // When the validator returns 0, the span is the end value minus the start
                    // value, e.g. 10 and 15 give 5. A zero or negative difference leaves 0, and
                    // any other validator result gives 1.
                    if (TagValidator.Instance.ValidateSumForOpenNet(start, end) == 0)
                    {
                        int internalValue = GlobalFunctions.GetAllocationNumberValue(end) - GlobalFunctions.GetAllocationNumberValue(start);
                        if (internalValue > 0)
                            operandCount = internalValue;
                    }
                    else
                        operandCount = 1;
                    break;
                case 2:
                    operandCount = 1;
                    break;
                case 3: // Destination
                    operandCount = 1;
                    break;

            }

            return operandCount;
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // Clears earlier results first because the list is rebuilt on every call. Unlike EI,
            // this method does not call the base processing.
            crossReferenceInfo.Clear();
            
            string tagName1 = string.Empty;
            string tagName2 = string.Empty;
            string allocNo1 = string.Empty;
            string allocNo2 = string.Empty;

            // First Operand
            ISymbol symbol1 = symbolTable.GetSymbolFromAllocationNumber(this.GetOperand(1).AllocationNumber);
            // An allocation number is kept only when the symbol table resolves it, so an
            // unresolved operand leaves both strings empty.
            if (symbol1 != null)
            {
                tagName1 = symbol1.GetTagName(false);
                allocNo1 = this.GetOperand(1).AllocationNumber;
            }
            
            // Second Operand
            symbol1 = symbolTable.GetSymbolFromAllocationNumber(this.GetOperand(2).AllocationNumber);
            if (symbol1 != null)
            {
                tagName2 = symbol1.GetTagName(false);
                allocNo2 = this.GetOperand(2).AllocationNumber;
            }

            // Solve For Range
            MonitorOperand first = new MonitorOperand(allocNo1);
            // MonitorOperand exposes an operand type and a numeric address for each source, which
            // the range test below compares.
            MonitorOperand last = new MonitorOperand(allocNo2);
            // The range path needs both sources resolved, with the same operand type and the first
            // address not after the last.
            if (!tagName1.Equals(string.Empty) && !tagName2.Equals(string.Empty) && 
                !allocNo1.Equals(string.Empty) && !allocNo2.Equals(string.Empty) &&
                first.OperandType == last.OperandType && first.AllocationNumber <= last.AllocationNumber)
            {
                // Inclusive count, e.g. addresses 10 to 15 give 6 words, recorded once from
                // operand 1.
                int numberOfOperands1 = (last.AllocationNumber - first.AllocationNumber) + 1;
                if (allocNo1.Length == 0)
                    allocNo1 = tagName1;

                ProcessOperand(1, // Operand Index
                    numberOfOperands1, // Number Of Operands Used
                    1, // Max Width Of Operand
                    EnumDataTypes.Word, 
                    allocNo1,
                    symbolTable);
            }
            else
            {
                if (allocNo1.Length == 0)
                    allocNo1 = tagName1;
                if (allocNo2.Length == 0)
                    allocNo2 = tagName1;

                // Otherwise each source is recorded on its own: operand 1 uses the span from
                // GetNumberOfOcupiedOperands, and operand 2 always takes one word.
                ProcessOperand(1, // Operand Index
                    this.GetNumberOfOcupiedOperands(1, symbolTable), // Number Of Operands Used
                    1, // Max Width Of Operand
                    EnumDataTypes.Word,
                    allocNo1,
                    symbolTable);

                ProcessOperand(2, // Operand Index
                    this.GetNumberOfOcupiedOperands(2, symbolTable), // Number Of Operands Used
                    1, // Max Width Of Operand
                    EnumDataTypes.Word,
                    allocNo2,
                    symbolTable);
            }
            
            // Third Operand
            symbol1 = symbolTable.GetSymbolFromAllocationNumber(this.GetOperand(3).AllocationNumber);
            // A resolved destination uses its tag name, falling back to its allocation number when
            // the tag name is empty.
            if (symbol1 != null)
            {
                tagName2 = symbol1.GetTagName(false);
                if (string.IsNullOrEmpty(tagName2))
                    tagName2 = this.GetOperand(3).AllocationNumber;
            }

            // The destination's width follows the mode: doubleword for ADD, word otherwise.
            this.ProcessOperand(3, // Operand Index
                this.GetNumberOfOcupiedOperands(3, symbolTable), // Number Of Operands Used
                1, // Max Width Of Operand
                this.GetDataTypeOfEachOperand(3),
                tagName2,
                symbolTable);

            return (crossReferenceInfo);
        }

        /// <summary>
        /// Operands 0 and 4 and unknown indices never repeat; operands 1 to 3 default to 1.
        /// </summary>
        public override int GetRepeatCount(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                case 4:
                    return 0;
                case 1:
                case 2:
                case 3:
                    int repeatCount = 1;

                    // With the repeat flag set, the count is parsed from operand 4's allocation
                    // number; a failed parse sets it to 0.
                    if (this.GetOperand(operandIndex).RepeatFlag)
                    {
                        Int32.TryParse(this.GetOperand(4).AllocationNumber, out repeatCount);
                    }

                    return repeatCount;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only operands 1 to 3 can be edited inline; the mode operand and any other index need the
        /// edit dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            if (operandIndex < 1 || operandIndex > 3)
                return false;
            return true;
        }

        #endregion OVERRIDDEN METHODS
    }

}
