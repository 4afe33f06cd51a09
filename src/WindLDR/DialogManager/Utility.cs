/*
 * Provides static and instance helpers for WindLDR dialogs: filling and sizing combo boxes,
 * splitting 16-bit values into bytes and building 32-bit ones, validating typed allocation
 * numbers, checking the characters in strings, and clamping or filtering input in numeric
 * controls. An allocation number travels from the text box to its language-invariant form, gets
 * the operand-type prefix if it lacks one, is turned into its language-specific form and is then
 * checked against the current PLC; on failure a localized message is shown and the box is
 * refocused. The keep/clear lookups read operand ranges through the configuration manager held by
 * each instance, so they need a Utility object while the other helpers are static. The
 * numeric-control handlers report failure by returning false rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using WindLDR.MonitorSimulationManager;
using DevComponents.DotNetBar;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ConfigurationManagement;


namespace WindLDR.DialogManager
{
    public class Utility
    {
        /// <summary>
        /// Configuration singleton captured when the object is created; only the keep/clear range
        /// lookups use it.
        /// </summary>
        private ConfigurationManager configruationManager = ConfigurationManager.Instance;

        #region Control manipulation

        #region Combobox

        /// <summary>
        /// Replaces every item and selects the first, so an empty array makes the SelectedIndex
        /// assignment throw ArgumentOutOfRangeException. The visible drop-down rows are capped at
        /// 100, for example 5 items gives 5 and 300 items gives 100.
        /// </summary>
        public static void AddItemsToComboBox(ComboBox comboBox, string[] stringItems)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(stringItems);
            comboBox.SelectedIndex = 0;
            comboBox.MaxDropDownItems = Math.Min(comboBox.Items.Count, 100);
            return;
        }

        #endregion Combobox

        /// <summary>
        /// Width only ever grows: it starts from the current width, or from minWidth when that is
        /// zero or more. Each item's measured text width plus 60 pixels is compared against it,
        /// e.g. width 120 with an item measuring 90 becomes 150. Items are cast to string, so a
        /// non-string item throws InvalidCastException.
        /// </summary>
        public static void AdjustWidthForComboBox(ComboBox comboBox, int minWidth = -1)
        {
            int maxWidth = (minWidth < 0) ? comboBox.Width : minWidth;
            foreach (object item in comboBox.Items)
            {
                Size size = TextRenderer.MeasureText((string)item, comboBox.Font);
                int newWidth = size.Width + 60;
                maxWidth = Math.Max(maxWidth, newWidth);
            }

            comboBox.Width = maxWidth;
            comboBox.DropDownWidth = maxWidth;
        }
        /// <summary>
        /// Same as the WinForms overload, but the row cap is set on the ComboBoxEx hosted by the
        /// DotNetBar item.
        /// </summary>
        public static void AddItemsToComboBox(ComboBoxItem comboBox, string[] stringItems)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(stringItems);
            comboBox.SelectedIndex = 0;
            comboBox.ComboBoxEx.MaxDropDownItems = Math.Min(comboBox.Items.Count, 100);
            return;
        }

        #endregion Control manipulation

        #region Force Bytes and Dates
        /// <summary>
        /// This method does the byte spliting. Let the lower order byte
        /// be lowByte and higher order byte be as hiByte.
        /// <example>
        /// int value = 0x3344;
        /// lowbyte = 0x44; hiByte = 0x33;
        /// int value = 0x5;
        /// lowbyte = 0x5; hiByte = 0x0;
        /// </example>
        /// </summary>
        /// <param name="lowByte">lowByte is the reference parameter by which spliting will be done.</param>
        /// <param name="hiByte">hiByte is the reference parameter by which spliting will be done.</param>
        /// <param name="uIntValue">Given unsigned int value.</param>
        public static void GetBytes(ref byte lowByte, ref byte hiByte, decimal uIntValue)
        {
            // Convert.ToUInt16 rounds the decimal to the nearest integer, with halves going to the
            // even value, and throws OverflowException outside 0 to 65535. BitConverter uses
            // machine byte order, so index 0 is the low byte on little-endian hardware: 13124
            // (0x3344) gives 0x44 and 0x33.
            byte[] convert = BitConverter.GetBytes(Convert.ToUInt16(uIntValue));
            lowByte = convert[0];
            hiByte = convert[1];
        }

        public static void GetBytes(ref byte lowByte, ref byte hiByte, ushort hexValue)
        {
            // Same split as the decimal overload, without rounding or range conversion, since a
            // ushort always fits in two bytes.
            byte[] wordbytes = BitConverter.GetBytes(hexValue);
            lowByte = wordbytes[0];
            hiByte = wordbytes[1];
        }
        #endregion

        #region Allocation Number
        /// <summary>
        /// Rewrites the text box itself to invariant form as a side effect. The prefix test ignores
        /// case and uses the current culture, so with operand "D" the text "100" becomes "D100"
        /// while "d100" is kept unchanged. allocationNo is passed by ref to the validator and holds
        /// the final string even when validation fails. Any result other than Valid shows the
        /// message, then focuses the box and selects all its text so the user can retype.
        /// </summary>
        public static int ValidateInput(TagValidator tagValidator, ref string allocationNo, System.Windows.Forms.TextBox txtBox, string opreandType)
        {

            txtBox.Text = GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(txtBox.Text);

            if (txtBox.Text.StartsWith(opreandType, true, null))
            {
                allocationNo = txtBox.Text;
            }
            else
            {
                allocationNo = opreandType + txtBox.Text;
            }

            allocationNo = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNo);

            int validationResult = tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNo);

            if (validationResult != (int)ValidationResult.Valid)
            {
                ShowErrorMessageUsingValidationResult(validationResult, txtBox);
                txtBox.Focus();
                txtBox.SelectAll();
            }

            return validationResult;
        }

        /// <summary>
        /// Delegates to the WinForms version using the TextBox hosted by the DotNetBar item.
        /// </summary>
        public static int ValidateInput(TagValidator tagValidator, ref string allocationNo, TextBoxItem txtBoxItem, string opreandType)
        {
            return ValidateInput(tagValidator, ref allocationNo, txtBoxItem.TextBox, opreandType);
        }

        /// <summary>
        /// Only three result codes produce a message box; Valid or any other value shows nothing.
        /// The "%s" placeholder is filled with the current PLC name for Invalid and with the text
        /// box contents for InvalidByPLC, while the out-of-range text has no substitution.
        /// </summary>
        public static void ShowErrorMessageUsingValidationResult(int validationResult, System.Windows.Forms.TextBox txtBox)
        {
            XMLResourceManager xMLResourceManger = XMLResourceManager.Default;

            string errorMessage;

            string errorTitleMessage = xMLResourceManger.GetMLString("IDS_Error");

            //Check result for invalid allocation 
            switch (validationResult)
            {
                case (int)ValidationResult.Invalid:
                    errorMessage = xMLResourceManger.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", GlobalFunctions.CurrentPLC);
                    System.Windows.Forms.MessageBox.Show(errorMessage, errorTitleMessage,
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                case (int)ValidationResult.InvalidByPLC:
                    errorMessage = (xMLResourceManger.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC")).Replace("%s", txtBox.Text);
                    System.Windows.Forms.MessageBox.Show(errorMessage, errorTitleMessage,
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                case (int)ValidationResult.OutofRange:
                    errorMessage = xMLResourceManger.GetMLString("IDS_OUT_OF_RANGE_ALLOCATION_NUMBER");
                    System.Windows.Forms.MessageBox.Show(errorMessage, errorTitleMessage,
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Checking val


        /// <summary>
        /// Accepts one optional leading sign followed by at least one digit 0 to 9: "+7" and "-12"
        /// are true, while "", "-", "1-2" and "1.5" are false. A null string throws
        /// NullReferenceException at the Equals call. Length is not limited, so a true result does
        /// not mean the value fits in an int.
        /// </summary>
        public static bool IsDigitString(string strDigit)
        {

            if (strDigit.Equals(string.Empty))
            {
                return false;
            }

            // lastCharIsSign stays set only while the last character read is a leading sign. A lone "+"
            // or "-" therefore ends with lastCharIsSign set and is rejected, while "-12" clears it at
            // the first digit.
            bool lastCharIsSign = false;

            for (int i = 0; i < strDigit.Length; i++)
            {
                if (Isdigit(strDigit[i]))
                {
                    lastCharIsSign = false;
                }
                else
                {

                    if (i == 0)
                    {
                        if (strDigit[i] == '+' || strDigit[i] == '-')
                        {
                            lastCharIsSign = true;
                            continue;
                        }
                    }
                    return false;
                }
            }

            if (lastCharIsSign)
                return false;

            return true;
        }

        static private bool Isdigit(char cdigit)
        {
            if (((byte)cdigit >= (byte)'0') && ((byte)cdigit <= (byte)'9'))
                return true;

            else return false;
        }

        /// <summary>
        /// Follows the same sign rules as IsDigitString, but '.' is also accepted at any position
        /// and any number of times, so "1.5", "." and "1.2.3" all return true.
        /// </summary>
        public static bool IsDecimalString(string strDigit)
        {
            if (strDigit.Equals(string.Empty))
            {
                return false;
            }

            bool lastCharIsSign = false;

            for (int i = 0; i < strDigit.Length; i++)
            {
                if (IsDecimalDigit(strDigit[i]))
                {
                    lastCharIsSign = false;
                }
                else
                {

                    if (i == 0)
                    {
                        if (strDigit[i] == '+' || strDigit[i] == '-')
                        {
                            lastCharIsSign = true;
                            continue;
                        }
                    }
                    return false;
                }
            }

            if (lastCharIsSign)
                return false;

            return true;
        }
        static private bool IsDecimalDigit(char cdigit)
        {
            if (((byte)cdigit >= (byte)'0') && ((byte)cdigit <= (byte)'9') || ((byte)cdigit == (byte)'.'))
                return true;

            else return false;
        }
        /// <summary>
        /// Returns true when each character is an ASCII letter or appears in strAddChar. With
        /// strAddChar "_", "AB_c" is true and "A1" is false; an empty strAddChar allows letters
        /// only, and an empty target is always false.
        /// </summary>
        public static bool IsAsciiString(string strTarget, string strAddChar)
        {
            if (strTarget.Equals(string.Empty))
            {
                return false;
            }

            for (int i = 0; i < strTarget.Length; i++)
            {
                // A character that is not an ASCII letter passes only when it appears in
                // strAddChar.
                if (!(bool)iswascii(strTarget[i]))
                {
                    int j = 0;
                    for (; j < strAddChar.Length; j++)
                    {
                        if (strTarget[i] == strAddChar[j])
                        {
                            break;
                        }
                    }

                    // j reaches strAddChar.Length only when no character of strAddChar matched.
                    if (j >= strAddChar.Length)
                        return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Tests the ranges 65 to 90 and 97 to 122, which are 'A' to 'Z' and 'a' to 'z'. The bool
        /// is returned boxed and unboxed by the caller's cast.
        /// </summary>
        static private object iswascii(char cChar)
        {
            if (((byte)cChar >= 65 && (byte)cChar <= 90) || ((byte)cChar >= 97 && (byte)cChar <= 122))
                return true;
            else return false;
        }

        /// <summary>
        /// Bitwise complement narrowed back to a byte, e.g. 0x0F becomes 0xF0.
        /// </summary>
        public static byte Not(byte b)
        {
            return (byte)~b;
        }

        public static void Swap(ref ushort start, ref ushort end)
        {
            ushort temp = start;
            start = end;
            end = temp;
        }

        public static void Swap(ref uint start, ref uint end)
        {
            uint temp = start;
            start = end;
            end = temp;
        }

        #endregion

        #region Functions

        /// <summary>
        /// byte1 becomes the least significant byte on little-endian hardware: (0x44, 0x33, 0x22,
        /// 0x11) gives 0x11223344.
        /// </summary>
        public static uint ReturnUInt32(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            return BitConverter.ToUInt32(new byte[4] { byte1, byte2, byte3, byte4 }, 0);
        }

        #endregion Functions

        #region Keep and Clear values

        /// <summary>
        /// A plc value of 0 means the caller chose no PLC, so the global PLC type is used. The
        /// EndRange of the range the configuration manager returns for this PLC, operand type and
        /// startRange is narrowed to ushort.
        /// </summary>
        public ushort GetLastOperandNumberForKeepClear(EnumPLCTypes plc, EnumOperandTypes operandType, int startRange)
        {
            if (plc == 0)
                plc = GlobalFunctions.PLCType;
            ushort ret = (ushort)this.configruationManager.GetOperandTagRange(plc, operandType, startRange).EndRange;
            return ret;
        }

        /// <summary>
        /// Always uses the global PLC type.
        /// </summary>
        public ushort GetLastOperandNumberForKeepClear(EnumOperandTypes operandType, int startRange)
        {
            EnumPLCTypes plc = GlobalFunctions.PLCType;
            return (ushort)this.configruationManager.GetOperandTagRange(plc, operandType, startRange).EndRange;
        }

        /// <summary>
        /// Returns uint, so end values above 65535 are kept rather than narrowed to 16 bits as in
        /// the ushort overloads.
        /// </summary>
        public uint GetLastOperandNumberForKeepClearEx(EnumOperandTypes operandType, int startRange)
        {
            EnumPLCTypes plc = GlobalFunctions.PLCType;
            return (uint)this.configruationManager.GetOperandTagRange(plc, operandType, startRange).EndRange;
        }

        #endregion Keep and Clear values

        #region NumericUpDown events

        /// <summary>
        /// Clamps only while the control has focus and the change did not come from Enter; with
        /// bounds 1 and 10, a value of 0 becomes 1 and 12 becomes 10. Setting Value raises
        /// ValueChanged again, but the second pass finds the value in range and changes nothing. It
        /// returns false only if the assignment throws, for example when a bound lies outside the
        /// control's own Minimum and Maximum.
        /// </summary>
        public bool Nud_ValueChanged(NumericUpDown nud, bool flagEnterKeyPressed, int minNudInterval, int maxNudInterval)
        {
            try
            {
                if (nud.Focused && !flagEnterKeyPressed)
                {
                    if (nud.Value < minNudInterval)
                        nud.Value = Convert.ToDecimal(minNudInterval);
                    else if (nud.Value > maxNudInterval)
                        nud.Value = Convert.ToDecimal(maxNudInterval);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same clamping for the DotNetBar IntegerInput, whose Value is assigned without decimal
        /// conversion.
        /// </summary>
        public bool Nud_ValueChanged(DevComponents.Editors.IntegerInput nud, bool flagEnterKeyPressed, int mininumValue, int maximumValue)
        {
            try
            {
                if (nud.Focused && !flagEnterKeyPressed)
                {
                    if (nud.Value < mininumValue)
                        nud.Value = mininumValue;
                    else if (nud.Value > maximumValue)
                        nud.Value = maximumValue;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Enter (key value 13) returns false without suppressing the key, which tells the caller
        /// Enter was pressed. Without Shift, the keys let through are top-row digits 48 to 57,
        /// numpad digits 96 to 105, Backspace 8, Delete 46, arrows 37 to 40, or anything with Alt
        /// held; every other key is suppressed. With Shift, keys are suppressed unless Alt is also
        /// held.
        /// </summary>
        public bool Nud_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                return false;
            }

            try
            {
                if (!e.Shift)
                {
                    if (!(((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105)) ||
                        (e.KeyValue == 8 || e.KeyValue == 46) ||
                        ((e.KeyValue >= 37 && e.KeyValue <= 40)) || e.Alt))
                        e.SuppressKeyPress = true;
                }
                else
                {
                    if (!e.Alt)
                        e.SuppressKeyPress = true;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fails when the value is below minValue, above maxValue or has a fractional part. The
        /// localized message receives min and max as format arguments {0} and {1}, and the owning
        /// tab page is brought forward before the message so the control is visible when it gets
        /// focus.
        /// </summary>
        public bool CheckForValidRange(NumericUpDown nud, int minValue, int maxValue, System.Windows.Forms.TabControl tbc, System.Windows.Forms.TabPage tbp)
        {
            if ((nud.Value < minValue) || (nud.Value > maxValue) || IsDecimalValue(nud.Value))
            {
                string strErrorMsg = string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue);
                tbc.SelectedTab = tbp;
                MessageBox.Show(strErrorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                nud.Focus();
                // Selects as many characters as the value's text has, e.g. 250 selects 3.
                nud.Select(0, nud.Value.ToString().Length);
                return false;
            }
            return true;

        }
        /// <summary>
        /// Same check for the DotNetBar controls, but the text is not selected afterwards.
        /// </summary>
        public bool CheckForValidRange(DevComponents.Editors.IntegerInput nud, int minValue, int maxValue, DevComponents.DotNetBar.TabControl tbc, DevComponents.DotNetBar.TabItem tbp)
        {
            new DevComponents.Editors.VisualItem();
            if (nud.Value < minValue || nud.Value > maxValue || IsDecimalValue(nud.Value))
            {
                string strErrorMsg = string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue);
                tbc.SelectedTab = tbp;
                MessageBox.Show(strErrorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                nud.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Detects a fraction by looking for the current culture's decimal separator in the value's
        /// current-culture text. With a "." separator, 12.5 gives true and 12 gives false; a
        /// decimal that keeps trailing zeros, such as 12.0, also prints "12.0" and gives true.
        /// </summary>
        private bool IsDecimalValue(decimal value)
        {
            if (value.ToString().Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                return true;
            return false;
        }
        #endregion
    }
}
