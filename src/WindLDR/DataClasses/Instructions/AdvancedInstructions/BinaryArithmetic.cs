/*
 * Sets up a ladder instruction with two sources, a destination and a repeat count (REP). The
 * constructor builds five operand slots, sets word data and places the end point. The remaining
 * overrides agree that slots 1 to 3 are user-entered and can repeat, while REP is written to the
 * mnemonic list only when some operand repeats. Each monitor type is chosen from the first letter
 * of the allocation, then from the data type.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Base class for two-source arithmetic: S1, S2, D1 and REP in slots 1 to 4, defaulting to word
    /// data.
    /// </summary>
    [Serializable()]
    public class BinaryArithmetic : AdvancedInstruction
    {
        #region Constructor

        public BinaryArithmetic(Point startPosition)
            : base(startPosition)
        {
            // The base list is cleared and rebuilt so that slots 0 to 4 always exist and
            // GetOperand(1..4) can index them directly.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());

            // GetRawMonitorType switches on the current data type, so word gives S1 and S2 monitor
            // type 14 unless the type is changed later.
            this.dataType = EnumDataTypes.Word;

            // The end point keeps the row of the start point and moves right by one rung element
            // width.
            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
        }

        #endregion

        #region Inherited Functions

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "D1";
                case 4: return "REP";
            }
            // Slot 0 and any index above 4 get an empty prompt.
            return string.Empty;
        }

        /// <summary>
        /// REP itself never carries a repeat flag, so slot 4 and slot 0 return false.
        /// </summary>
        public override bool HasRepeatFlag(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3: return true;
            }
            return false;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The data type suffix is appended to the symbol; for example ADD with "(W)".
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            // Each operand carries 'R' when repeat is on and '-' when it is off.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));
            // REP is listed only when at least one operand repeats.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
            {
                // The REP value is written without an 'R' or '-' mark, unlike the three operands
                // above.
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));
            }

            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The length check keeps an empty allocation from being indexed; only allocations
            // starting with 'T' or 'C' take this branch.
            if (allocationNumber.Length > 0 && (allocationNumber[0] == 'T' || allocationNumber[0] == 'C'))
            {
                switch (operandIndex)
                {
                    case 1:
                    case 2:
                        // The choice follows the data type suffix; for example "(D)" gives 25, and
                        // any suffix not listed gives 0.
                        switch (this.GetDataTypeSymbol())
                        {
                            case "(W)": return 23;
                            case "(I)": return 24;
                            case "(D)": return 25;
                            case "(L)": return 26;
                            default: return 0;
                        }
                    case 3: return 1;// Temporerily added bit return as because the value will be changed based on double or floating.
                }
            }

            // Other allocations, and a T or C allocation in slot 4, fall through to this switch.
            switch (operandIndex)
            {
                case 1:
                case 2://operand is entered by user
                    switch (this.GetDataType())
                    {
                        case EnumDataTypes.Word: return 14;
                        case EnumDataTypes.Integer: return 15;
                        case EnumDataTypes.DataTypeShort: return 16;
                        case EnumDataTypes.Float: return 17;
                        case EnumDataTypes.Double: return 20;
                        default: return 0;
                    }
                // A destination takes the S1 type through the recursive call with index 1; for
                // example Float data gives 17. A T or C allocation has already returned 1 above,
                // so only the data type switch is reached here.
                case 3: return this is CompareEqual ? 1 : this.GetRawMonitorType(1, allocationNumber);
            }

            // REP, slot 0 and any other index are not monitored.
            return 0;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3://operand is entered by user
                    // S1, S2 and D1 each occupy one operand; REP and slot 0 occupy none.
                    return 1;
            }

            return 0;
        }

        /// <summary>
        /// REP and slot 0 can only be changed through the edit dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return true;
            }

            return false;
        }

        #endregion
    }
}
