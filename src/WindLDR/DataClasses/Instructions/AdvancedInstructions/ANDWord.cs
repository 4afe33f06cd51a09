/*
 * Describes a word AND rung element for the ladder editor. The constructor lays out five operand
 * slots, and the overrides tell the editor, the mnemonic output and the online monitor how to
 * treat each slot. Slots 1 to 3 hold the two sources and the destination, and each can carry its
 * own repeat flag. Slot 4 holds the REP count, which GetRepeatCount reads whenever a flag is set.
 * AppendMnemonic writes the instruction symbol first, then one entry per operand, and adds REP
 * only when a flag is on. ORWord and XORWord derive from this class and rebuild the same five
 * slots with their own coil type.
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
    /// Word AND with sources S1 and S2, destination D1, and REP in slot 4; ORWord and XORWord
    /// inherit from it.
    /// </summary>
    [Serializable]
	public class ANDWord : AdvancedInstruction
	{
        #region CONSTRUCTORS

		public ANDWord(Point startPosition)
			: base(startPosition)
		{
            // The base constructor's slots are discarded so that the indices every override relies
            // on are fixed here. Slot 0 gets no prompt and no data type, and slots 1 to 4 are S1,
            // S2, D1 and REP.
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // W is the starting type. GetDataTypeOfEachOperand and GetRawMonitorType read it back,
            // so operands 1 to 3 follow whatever type is set here or later.
            dataType = EnumDataTypes.Word;

            // The element ends one rung-element width to the right of its start and keeps the row
            // of its end position, so its span is fixed by the cell size.
            endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            coilType = (int)EnumRungElementType.ANDF_INSTRUCTION;

            RetrieveMnemonicSymbolNameInfo();
        }

		#endregion CONSTRUCTORS

        #region OVERRIDDEN METHODS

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
                case 4:
                    return "REP";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only the three data operands can carry a repeat flag. REP and slot 0 never do, which is
        /// why AppendMnemonic tests flags 1 to 3 only.
        /// </summary>
        public override Boolean HasRepeatFlag(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return true;
                default:
                    return false;
            }
        }

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // The first entry joins the mnemonic symbol with the data type suffix. Each operand
            // entry after it carries 'R' when that operand's repeat flag is set and '-' otherwise.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));

            // The REP value goes into the mnemonic only when at least one operand has its repeat
            // flag set.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), 
                    string.Empty, this.GetOperand(4).AllocationNumber));
            
            return true;
        }

        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // An empty string still falls through here; only null is sent straight to no
            // monitoring.
            if (allocationNumber == null)
                return (int)EnumOnlineMonitorStyle.NoMonitoring; // 0

            // A T or C prefix in either case selects the timer and counter styles. For example,
            // "c12" as operand 3 with DW gives TCDDResetBit. An empty string skips this branch and
            // reaches the general one below.
            if (allocationNumber != null && allocationNumber.Length > 0 &&
                 (char.ToUpperInvariant(allocationNumber[0]) == 'T' || char.ToUpperInvariant(allocationNumber[0]) == 'C'))
            {
                if (operandIndex == 1 || operandIndex == 2)
                {
                    // With a timer or counter operand the style depends on the instruction data
                    // type, so W and D share one style while DW and DD share another.
                    switch (this.GetDataType())
                    {
                        case EnumDataTypes.Word:
                        case EnumDataTypes.D:
                            return (int)EnumOnlineMonitorStyle.DoubleWordsUnsig; // 4
                        case EnumDataTypes.DW:
                        case EnumDataTypes.DD:
                            return (int)EnumOnlineMonitorStyle.TimerCounterAccumulator; // 21
                        default:
                            return (int)EnumOnlineMonitorStyle.NoMonitoring; // 0
                    }
                }
                else if (operandIndex == 3)
                {
                    switch (this.GetDataType())
                    {
                        case EnumDataTypes.Word:
                        case EnumDataTypes.D:
                            return (int)EnumOnlineMonitorStyle.DWordsBin;// 5
                        case EnumDataTypes.DW:
                        case EnumDataTypes.DD:
                            return (int)EnumOnlineMonitorStyle.TCDDResetBit; // 22
                        default:
                            return (int)EnumOnlineMonitorStyle.NoMonitoring; // 0
                    }
                }
            }
            else if (operandIndex >= 1 && operandIndex <= 3)
            {
                // Without a timer or counter prefix, operands are shown only for W (as hex) and DW
                // (as unsigned). D and DD operands get no monitoring.
                switch (this.GetDataType())
                {
                    case EnumDataTypes.Word:
                        return (int)EnumOnlineMonitorStyle.EightHexDigits; // 14
                    case EnumDataTypes.DW:
                        return (int)EnumOnlineMonitorStyle.EightDigitedUnsigned; //16
                    default:
                        return (int)EnumOnlineMonitorStyle.NoMonitoring; // 0
                }
            }

            // Slot 0 and REP end here even when they start with T or C, because neither of the
            // branches above covers them.
            return (int)EnumOnlineMonitorStyle.NoMonitoring; // 0
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                // Only operands 1 to 3 are typed, and all three share the instruction's own type.
                // Slot 0 and REP return ERR.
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

        /// <summary>
        /// The repeat count is taken from the last operand slot, which is slot 4 in this five-slot
        /// list.
        /// </summary>
        public override int GetRepeatCount(int operandIndex)
        {
            // Repeat count is in the end
            short repeatCount = 1;
            // Example: with S1 flagged and REP holding "8", GetRepeatCount(1) returns 8. With the
            // flag clear it returns 1, whatever REP holds.
            if (this.GetOperand(operandIndex).RepeatFlag)
            {
                string allocNoRepeatCount = this.GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;
                // A failed parse, or a value outside the Int16 range, leaves the count at 0.
                Int16.TryParse(allocNoRepeatCount, out repeatCount);
            }

            return repeatCount;
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Slot 0 and the REP slot need the edit dialog; only S1, S2 and D1 can be typed in
            // directly.
            if (operandIndex < 1 || operandIndex > 3)
                return false;
            return true;
        }

        #endregion OVERRIDDEN METHODS
	}

}
