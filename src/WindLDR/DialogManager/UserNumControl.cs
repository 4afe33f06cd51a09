/*
 * Numeric up/down used for the batch monitor's allocation number: its Up and Down buttons move
 * only to numbers that lie inside the tag ranges of the selected operand type. For bit-type
 * operands and link registers it also skips numbers ending in 8 or 9. IsValueWithinRange checks a
 * number against every range of the type, and GetNextIncrementOrDecrementValue jumps across the
 * gap between input, output or link register ranges. The dialog keeps SelectedOperandType up to
 * date whenever the operand type changes.
 */
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.ConfigurationManagement;

namespace WindLDR.DialogManager
{
    public partial class AdvancedBatchMonitor
    {
        /// <summary>
        /// Numeric up/down control that steps only through the valid allocation numbers
        /// of the selected operand type.
        /// </summary>
        private class UserNumControl : System.Windows.Forms.NumericUpDown
        {
            /// <summary>
            /// Range table shared with the dialog, set in the constructor and only read here.
            /// </summary>
            private TagRangeList tagRangeList = null;
            private EnumOperandTypes selectedOperandType;
            /// <summary>
            /// Flags passed to GetNextIncrementOrDecrementValue to choose the direction of the
            /// jump.
            /// </summary>
            private string increment = "INCREMENT";
            private string decrement = "DECREMENT";

            /// <summary>
            /// The position, name and size given here are defaults; the dialog moves the control to
            /// where the designer's integer input sits.
            /// </summary>
            public UserNumControl(TagRangeList tagRangeList)
            {
                this.Location = new System.Drawing.Point(273, 1);
                // The maximum is raised to 269999 here; SetupGrid later narrows it to the end of
                // the selected type's range.
                this.Maximum = new decimal(new int[] {
                269999,
                0,
                0,
                0});
                this.Name = "nupd";
                this.Size = new System.Drawing.Size(65, 20);
                this.TabIndex = 4;

                this.tagRangeList = tagRangeList;

                // No thousands separator, so the text stays a plain number that
                // txtOperandNumber_TextChanged can convert.
                this.ThousandsSeparator = false;
            }

            /// <summary>
            /// Returns true when the number lies inside any range of the selected operand type,
            /// ends included. Types without a case here, such as high speed timers, always give
            /// false.
            /// </summary>
            public bool IsValueWithinRange(decimal value)
            {
                int length;
                switch (selectedOperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        length = tagRangeList.Input.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if (value >= tagRangeList.Input[i].StartRange && value <= tagRangeList.Input[i].EndRange)
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.OutputRelay:
                        length = tagRangeList.Output.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.Output[i].StartRange) && (value <= tagRangeList.Output[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.InternalRelay:
                        length = tagRangeList.InternalRelay.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.InternalRelay[i].StartRange) && (value <= tagRangeList.InternalRelay[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    // Special relays accept both the writable ranges and the read-only ranges.
                    case EnumOperandTypes.SpecialInternalRelay:
                        length = tagRangeList.SpecialInternalRelay.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.SpecialInternalRelay[i].StartRange) && (value <= tagRangeList.SpecialInternalRelay[i].EndRange))
                            {
                                return true;
                            }
                        }

                        length = tagRangeList.ReadOnlySpecialInternalRelay.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.ReadOnlySpecialInternalRelay[i].StartRange) && (value <= tagRangeList.ReadOnlySpecialInternalRelay[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.AsiInternalRelay:
                        length = tagRangeList.AsiInternalRelay.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.AsiInternalRelay[i].StartRange) && (value <= tagRangeList.AsiInternalRelay[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.ShiftRegister:
                        length = tagRangeList.ShiftRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.ShiftRegister[i].StartRange) && (value <= tagRangeList.ShiftRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.Timer:
                        length = tagRangeList.Timer.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.Timer[i].StartRange) && (value <= tagRangeList.Timer[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.Counter:
                        length = tagRangeList.Counter.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.Counter[i].StartRange) && (value <= tagRangeList.Counter[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.DataRegister:
                        length = tagRangeList.DataRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.DataRegister[i].StartRange) && (value <= tagRangeList.DataRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.ExtensionDataRegister:
                        length = tagRangeList.ExtendedDataRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.ExtendedDataRegister[i].StartRange) && (value <= tagRangeList.ExtendedDataRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.SpecialDataRegister:
                        length = tagRangeList.SpecialDataRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.SpecialDataRegister[i].StartRange) && (value <= tagRangeList.SpecialDataRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.ExtraDataRegister:
                        length = tagRangeList.ExtraDataRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= (decimal)tagRangeList.ExtraDataRegister[i].StartRange) && (value <= (decimal)tagRangeList.ExtraDataRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.AsiDataRegister:
                        length = tagRangeList.AsiDataRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.AsiDataRegister[i].StartRange) && (value <= tagRangeList.AsiDataRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.LinkRelay:
                        length = tagRangeList.LinkRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= (decimal)tagRangeList.LinkRegister[i].StartRange) && (value <= (decimal)tagRangeList.LinkRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;

                    case EnumOperandTypes.NonRetentiveDataRegister:
                        length = tagRangeList.NonRetentiveDataRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.NonRetentiveDataRegister[i].StartRange) && (value <= tagRangeList.NonRetentiveDataRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;
                    case EnumOperandTypes.IndexRegister:
                        length = tagRangeList.IndexRegister.Length;

                        for (int i = 0; i < length; i++)
                        {
                            if ((value >= tagRangeList.IndexRegister[i].StartRange) && (value <= tagRangeList.IndexRegister[i].EndRange))
                            {
                                return true;
                            }
                        }
                        break;
                }
                // Reached when no range contains the number or the type has no case.
                return false;
            }

            /// <summary>
            /// 1) ASI_InternalRelay and InternalRelay has valid range from 0 to 9999 
            /// i.e increasing from 7 goes to 10 which are not valid and shows error
            /// 2) M & X  incrementing from 7 goes to just next part by skipping 8,9
            /// </summary>
            public override void UpButton()
            {
                #region Private Data Members

                // rValue is where the octal skip may move the number before other steps.
                decimal rValue = Value;

                // Only bit-type operands and link registers use numbering without 8 and 9.
                if (GlobalFunctions.IsBitTypeOperand(selectedOperandType) || selectedOperandType == EnumOperandTypes.LinkRelay)
                {
                    // Skip the digits 8 and 9 of octal numbered operands.
                    int extraInt = ((int)Value + 1) % 10;

                    // One step up would land on a last digit of 8 or 9: from 7, (7 + 1) % 10 = 8,
                    // rValue becomes 7 + 2 = 9, and the value is set to 10; from 17 it goes to 20.
                    if (extraInt > 7)
                    {
                        rValue += 10 - extraInt;

                        // Used only if the skipped-to number exists; otherwise the normal steps
                        // below decide.
                        if (IsValueWithinRange(rValue + 1))
                        {
                            Value = rValue + 1;
                            return;
                        }
                    }
                }

                // Inside a range, a plain step of 1 is done by the base class.
                if (IsValueWithinRange(Value + 1))
                {
                    // NumericUpDown.UpButton adds its Increment (1 by default) and stops at
                    // Maximum.
                    base.UpButton();
                }
                else
                {
                    //iterate through all the allowed ranges to look for proper increment value
                    int nextVal = GetNextIncrementOrDecrementValue((int)rValue, increment);
                    // Past the end of a range it jumps to the next range. With ranges 0–27 and
                    // 100–127, Up from 27 gives rValue 29; neither 30 nor 28 is in range, so it
                    // jumps to 100. With no later range the value is unchanged and nothing
                    // happens.
                    if (IsValueWithinRange(nextVal))
                    {
                        Value = nextVal;
                    }
                }

                #endregion
            }

            /// <summary>
            /// Finds the first range whose start is at or above the given number. For an increment
            /// it returns that start; for a decrement it returns the end of the range before it, or
            /// the number itself when it is before the first range. Only inputs, outputs and link
            /// registers are handled; other types, and numbers past the last start, return the
            /// number unchanged.
            /// </summary>
            public int GetNextIncrementOrDecrementValue(int value, string operationString)
            {
                #region Private Data Members

                int length = 0;
                // Ranges are walked in table order, so they must be sorted ascending for the first
                // match to be the nearest range.
                switch (selectedOperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        length = tagRangeList.Input.Length;
                        for (int i = 0; i < length; i++)
                        {
                            // A number equal to a start also matches, so going down from a range
                            // start reaches the previous range's end.
                            if (value <= tagRangeList.Input[i].StartRange)
                            {
                                //scenario: value > an upper range but < the next lower range
                                if (operationString == increment)
                                {
                                    value = tagRangeList.Input[i].StartRange;
                                    return value;
                                }
                                else
                                {
                                    // There is no previous range, therefore just stick with the same value
                                    if (i == 0)
                                    {
                                        return value;
                                    }

                                    // E.g. with ranges 0–27 and 100–127, a decrement from 98
                                    // returns 27.
                                    value = tagRangeList.Input[i - 1].EndRange;
                                    return value;
                                }
                            }
                        }
                        break;

                    case EnumOperandTypes.OutputRelay:
                        length = tagRangeList.Output.Length;
                        for (int i = 0; i < length; i++)
                        {
                            if (value <= tagRangeList.Output[i].StartRange)
                            {
                                //scenario: value > an upper range but < the next lower range
                                if (operationString == increment)
                                {
                                    value = tagRangeList.Output[i].StartRange;
                                    return value;
                                }
                                else
                                {
                                    // There is no previous range, therefore just stick with the same value
                                    if (i == 0)
                                    {
                                        return value;
                                    }

                                    value = tagRangeList.Output[i - 1].EndRange;
                                    return value;
                                }
                            }
                        }
                        break;

                    case EnumOperandTypes.LinkRelay:
                        length = tagRangeList.LinkRegister.Length;
                        for (int i = 0; i < length; i++)
                        {
                            if (value <= tagRangeList.LinkRegister[i].StartRange)
                            {
                                //scenario: value > an upper range but < the next lower range
                                if (operationString == increment)
                                {
                                    value = (int)tagRangeList.LinkRegister[i].StartRange;
                                    return value;
                                }
                                else
                                {
                                    // There is no previous range, therefore just stick with the same value
                                    if (i == 0)
                                    {
                                        return value;
                                    }

                                    value = (int)tagRangeList.LinkRegister[i - 1].EndRange;
                                    return value;
                                }
                            }
                        }
                        break;
                }
                // Types with no case here keep the number, so jumps between ranges happen only for
                // inputs, outputs and link registers.
                return value;

                #endregion
            }

            /// <summary>
            /// Mirror of UpButton: steps down by one, skipping last digits 8 and 9 for octal types,
            /// and jumps to the end of the previous range when the next lower number is outside
            /// every range.
            /// </summary>
            public override void DownButton()
            {
                #region Private Data Members

                // rValue may be pulled below a last digit of 8 or 9 before the other steps.
                decimal rValue = Value;

                if (GlobalFunctions.IsBitTypeOperand(selectedOperandType) || selectedOperandType == EnumOperandTypes.LinkRelay)
                {
                    // Skip the digits 8 and 9 of octal numbered operands.
                    int underflowShitCheckOnOutputValue = ((int)Value - 1) % 10;

                    // Going down from 10 lands on 9: (10 - 1) % 10 = 9, rValue becomes 10 - 2 = 8,
                    // and the value is set to 7; from 20 it becomes 17.
                    if (underflowShitCheckOnOutputValue > 7)
                    {
                        rValue -= underflowShitCheckOnOutputValue - 7;

                        // The octal step is taken only if 7 (or the like) exists in a range;
                        // otherwise the fallback below is used.
                        if (IsValueWithinRange(rValue - 1))
                        {
                            Value = rValue - 1;
                            return;
                        }
                    }
                }

                // Inside a range, the base class steps down by Increment and stops at Minimum.
                if (IsValueWithinRange(Value - 1))
                {
                    base.DownButton();
                }
                else
                {
                    //iterate through all the allowed ranges to look for proper decrement value
                    int nextVal = GetNextIncrementOrDecrementValue((int)rValue, decrement);
                    // Assigned even when no range was found; for types without jump handling the
                    // value stays where it is. For example, with data register ranges 0–7999 and
                    // 10000–55999, Down at 10000 leaves 10000.
                    Value = nextVal;
                }

                #endregion
            }

            /// <summary>
            /// Set by the dialog whenever the operand type is re-read, so range checks and octal
            /// skipping follow the type now shown.
            /// </summary>
            public EnumOperandTypes SelectedOperandType
            {
                get
                {
                    return selectedOperandType;
                }

                set
                {
                    selectedOperandType = value;
                }
            }
        }
    }
}
