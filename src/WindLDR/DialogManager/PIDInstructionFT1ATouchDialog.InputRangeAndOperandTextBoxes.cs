/*
 * Works out the process-variable range for the PID dialog and handles typing in its operand
 * tag-name and comment boxes. AssignMinMaxAnalogCartridgeValueForInput picks a block of cartridge
 * settings from cmbAnalogInput's selected index. It reads the signal type, data type and bounds at
 * fixed offsets from the given byte index, writes a summary into lblPVSettings, and stores the
 * bounds in minAnalogCartridgeValue, maxAnalogCartridgeValue and pidInputConfiguration. Tag-name
 * edits are resolved against the symbol table for symbolTableID, and a change to S1 also rewrites
 * S4 as S1's allocation offset by 7. Each comment box is trimmed to 255 UTF-8 bytes by its
 * TextChanged handler, which lowers MaxLength, and its KeyDown handler raises MaxLength back to
 * 255. operandModified is cleared when a box is entered and set again on every tag-name change.
 */
using System;
using System.Windows.Forms;
using WindLDR.DialogManager;

namespace WindLDR.DialogManager
{

    /// <summary>
    /// This is a PID dialog with a integrated FT1A Touch functionality
    /// </summary>
    public partial class PIDInstructionFT1ATouchDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method computes the Min- and Max- values based on the selected ranged values for the PV-signal.
        /// </summary>
        /// <param name="dataType">Datatype of the Analog cartidge range</param>
        /// <param name="strcmbAnalogInputData">Text ex: AX1,AX2</param>
        /// <param name="analogCartridgeByteIndex">From what index on the FT1A Touch cartridge the selection started</param>
        private void AssignMinMaxAnalogCartridgeValueForInput(ref WindLDR.Globals.Enums.EnumAnalogCartridgeDataType dataType, string strcmbAnalogInputData, int analogCartridgeByteIndex, ref string signalType)
        {
            // These stay empty in cases 0 and 1, which set fixed bounds without reading settings
            // or changing lblPVSettings.
            string strSettingValueMin = string.Empty;
            string strSettingValueMax = string.Empty;
            // Keeps this S16 default unless one of cases 2 to 5 reads the data type again to get
            // its text form.
            WindLDR.Globals.Enums.EnumAnalogCartridgeDataType dataTypeAsString = WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16;
            string vtypeString = string.Empty;

            // The switch uses the combo index, not strcmbAnalogInputData. For an index outside 0
            // to 5, the min and max fields keep their earlier values, but the scaling and the copy
            // into pidInputConfiguration below still run.
            switch (cmbAnalogInput.SelectedIndex)
            {
                // Indexes 0 and 1 give a fixed 0 to 1000 range and leave dataType and signalType
                // as the caller passed them, so the divide-by-ten step below still follows the
                // caller's dataType.
                case 0:
                    minAnalogCartridgeValue = 0;
                    maxAnalogCartridgeValue = 1000;
                    break;
                case 1:
                    minAnalogCartridgeValue = 0;
                    maxAnalogCartridgeValue = 1000;
                    break;
                // In case 2 the type byte is at offset +2, the minimum at +4 and the maximum at +6
                // from analogCartridgeByteIndex. With a byte index of 100, these are read from
                // 102, 104 and 106.
                case 2:
                    signalType = functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2);
                    dataType = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 2);
                    // The minimum is always read as S16 with no signal type, while the maximum is
                    // read with the data type and signal type just fetched for this channel.
                    strSettingValueMin = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 4, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty);
                    strSettingValueMax = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 6, dataType, signalType);
                    // For F or REAL data, only the display strings are divided by ten and then
                    // given the culture's decimal separator plus "0". For example, "1000" becomes
                    // 100 and shows as "100.0" under a culture that uses a dot.
                    if (dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_F || dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_REAL)
                    {
                        strSettingValueMin = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMin) * 0.1);
                        strSettingValueMax = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMax) * 0.1);
                    }

                    // The data type is read again from the same offset only to get its text form.
                    // Only the first character of that text goes into the label, so the text must
                    // not be empty.
                    dataTypeAsString = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 2);
                    vtypeString = functionAreaSettings.GetStringFormAnalogCartridgeDataType(dataTypeAsString);

                    // The label reads as the PROCESS_VARIABLE_0 text, the input name, the signal
                    // type, the type letter, then the min and max joined by the PID_RANGE_1 text
                    // in parentheses.
                    lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strcmbAnalogInputData + " " + functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2) +
                        " " + vtypeString[0] + " " + "(" + strSettingValueMin + xmlResourceManager.GetMLString("PID_RANGE_1") + strSettingValueMax + ")";

                    // The numeric bounds are read again, unscaled, from the same offsets and
                    // parsed with Convert.ToInt32, so a stored value that is not a whole number
                    // throws here. The divide-by-ten for F and REAL is applied once, after the
                    // switch.
                    minAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 4, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 6, dataType, signalType));

                    break;
                // Case 3 uses offset +3 for the type byte, +10 for the minimum and +12 for the
                // maximum.
                case 3:
                    signalType = functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3);
                    dataType = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 3);
                    strSettingValueMin = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 10, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty);
                    strSettingValueMax = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 12, dataType, signalType);
                    if (dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_F || dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_REAL)
                    {
                        strSettingValueMin = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMin) * 0.1);
                        strSettingValueMax = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMax) * 0.1);
                    }

                    dataTypeAsString = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 3);
                    vtypeString = functionAreaSettings.GetStringFormAnalogCartridgeDataType(dataTypeAsString);

                    lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strcmbAnalogInputData + " " + functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3) +
                        " " + vtypeString[0] + " " + "(" + strSettingValueMin + xmlResourceManager.GetMLString("PID_RANGE_1") + strSettingValueMax + ")";

                    minAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 10, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 12, dataType, signalType));

                    break;
                // Case 4 uses offset +18 for the type byte, +20 for the minimum and +22 for the
                // maximum.
                case 4:
                    signalType = functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 18);
                    dataType = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 18);
                    strSettingValueMin = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 20, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty);
                    strSettingValueMax = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 22, dataType, signalType);
                    if (dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_F || dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_REAL)
                    {
                        strSettingValueMin = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMin) * 0.1);
                        strSettingValueMax = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMax) * 0.1);
                    }

                    dataTypeAsString = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 18);
                    vtypeString = functionAreaSettings.GetStringFormAnalogCartridgeDataType(dataTypeAsString);

                    lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strcmbAnalogInputData + " " + functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 18) +
                        " " + vtypeString[0] + " " + "(" + strSettingValueMin + xmlResourceManager.GetMLString("PID_RANGE_1") + strSettingValueMax + ")";

                    minAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 20, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 22, dataType, signalType));
                    break;

                // Case 5 uses offset +19 for the type byte, +26 for the minimum and +28 for the
                // maximum. Its label text ends with a trailing space after the closing
                // parenthesis.
                case 5:
                    signalType = functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 19);
                    dataType = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 19);
                    strSettingValueMin = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 26, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty);
                    strSettingValueMax = functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 28, dataType, signalType);
                    if (dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_F || dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_REAL)
                    {
                        strSettingValueMin = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMin) * 0.1);
                        strSettingValueMax = string.Format("{0}" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(strSettingValueMax) * 0.1);
                    }

                    dataTypeAsString = functionAreaSettings.GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 19);
                    vtypeString = functionAreaSettings.GetStringFormAnalogCartridgeDataType(dataTypeAsString);

                    lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strcmbAnalogInputData + " " + functionAreaSettings.GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 19) +
                        " " + vtypeString[0] + " " + "(" + strSettingValueMin + xmlResourceManager.GetMLString("PID_RANGE_1") + strSettingValueMax + ") ";

                    minAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 26, WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_S16, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(functionAreaSettings.GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 28, dataType, signalType));
                    break;
            }
            // For F or REAL, the stored integer bounds are divided by ten and rounded by
            // Convert.ToInt32, which rounds halves to even. For example, 1005 becomes 100 and 1015
            // becomes 102. In cases 0 and 1 with an F caller type, 1000 becomes 100.
            if (dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_F || dataType == WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.WINDLDR_VARIANT_REAL)
            {
                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
            }
            // The bounds are copied only after scaling, so pidInputConfiguration always holds the
            // same values as the two fields.
            pidInputConfiguration.MinValuePV = minAnalogCartridgeValue;
            pidInputConfiguration.MaxValuePV = maxAnalogCartridgeValue;
        }

        /// <summary>
        /// select the text (Control A)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Enter(object sender, EventArgs e)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)sender).SelectAll();
            // Clearing the flag on entry means operandModified reports only changes made after the
            // box gained focus, because txtTagName_TextChanged sets it back to true.
            this.operandModified = false;
        }

        /// <summary>
        /// To set Ime mode to enable/disable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_GotFocus(object sender, EventArgs e)
        {
            // This handler can only switch IME input off for the box; no branch here sets any
            // other mode.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                (sender as TextBox).ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        /// Source1 TagName Keydown event.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">KeyEventArgs</param>
        private void txtTagName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Ctrl+Backspace is handed to the helper. Every other key goes through the box's
            // default handling.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
            }
        }

        /// <summary>
        /// Source1 TagName TextChanged event.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Eventargs</param>
        private void txtTagName_TextChanged(object sender, EventArgs e)
        {
            // The symbol table is fetched again on every change and may be null. A null table is
            // passed as is to the helper for S2, S3 and S4, while CalculateS4 skips all work for
            // it.
            WindLDR.CommonInterfaces.TagManager.ISymbolTable symTable = this.tagManager.GetSymbolTable(symbolTableID);
            if (sender == (object)txtSource1TagName)
            {
                // A change to S1 goes through CalculateS4, which also rewrites the S4 boxes, so S4
                // follows S1.
                this.CalculateS4(symTable);
            }
            else if (sender == (object)txtSource2TagName)
            {
                this.s2IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symTable, this.txtSource2TagName, this.txtSource2AllocationNo, this.txtSource2Comment, null);
            }
            else if (sender == (object)txtSource3TagName)
            {
                this.s3IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symTable, this.txtSource3TagName, this.txtSource3AllocationNo, this.txtSource3Comment, null);
            }
            else if (sender == (object)txtS4TagName)
            {
                this.s4IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symTable, this.txtS4TagName, this.txtS4AllocationNo, this.txtS4Comment, null);
            }
            // This is set for every matched or unmatched sender, including text assigned from code
            // such as the S4 value written by CalculateS4.
            operandModified = true;
        }

        /// <summary>
        /// Handles S1 through the helper, then derives S4 from S1's allocation text. Nothing runs
        /// when the table is null, so in that case neither s1IsSymbol nor s4IsSymbol is updated.
        /// </summary>
        private void CalculateS4(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            if (symbolTable != null)
            {
                this.s1IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, this.txtSource1TagName, this.txtSource1AllocationNo, this.txtSource1Comment, null);
                // The allocation text is read after the helper has run for S1, so S4 is derived
                // from whatever the helper left in txtSource1AllocationNo.
                WindLDR.Globals.Enums.EnumOperandTypes operand = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(txtSource1AllocationNo.Text);

                // An indirect S1 (INDIRECT_L or INDIRECT_D) gives no derived S4, so the S4 tag and
                // comment are cleared.
                if (WindLDR.Globals.Enums.EnumOperandTypes.INDIRECT_L == operand || WindLDR.Globals.Enums.EnumOperandTypes.INDIRECT_D == operand)
                {
                    this.txtS4TagName.Text = string.Empty;
                    this.txtS4Comment.Text = string.Empty;
                }
                else
                {
                    // S4 is S1's allocation moved on by 7 using IncrementOperand, and its comment
                    // is then looked up by that new text.
                    string calculatedS4 = WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(txtSource1AllocationNo.Text, 7);
                    this.txtS4TagName.Text = calculatedS4;
                    this.txtS4Comment.Text = symbolTable.GetComment(txtS4TagName.Text);
                }
                // This runs on both branches, so s4IsSymbol and the S4 boxes are refreshed even
                // after they have been cleared.
                this.s4IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, this.txtS4TagName, this.txtS4AllocationNo, this.txtS4Comment, null);
            }
        }

        /// <summary>
        /// Comment got changed event for S3
        /// </summary>
        private void txtSource3Comment_TextChanged(object sender, EventArgs e)
        {
            // Removes characters from the end one at a time until the UTF-8 encoding is at most
            // 255 bytes. For example, 100 characters of 3 bytes each (300 bytes) lose 15
            // characters, leaving 85 characters in 255 bytes.
            string safeString = null;
            byte[] asciiBytesArray = null;
            safeString = this.txtSource3Comment.Text;
            asciiBytesArray = System.Text.Encoding.UTF8.GetBytes(safeString);
            if (asciiBytesArray.Length > 255)
            {
                while (asciiBytesArray.Length > 255)
                {
                    safeString = safeString.Remove(safeString.Length - 1, 1);
                    asciiBytesArray = System.Text.Encoding.UTF8.GetBytes(safeString);
                }
                // MaxLength is lowered to the trimmed character count (85 in the example) so no
                // more can be typed; the KeyDown handler raises it back to 255. Assigning Text
                // raises TextChanged again, but that pass finds 255 bytes or fewer and does
                // nothing.
                this.txtSource3Comment.MaxLength = safeString.Length;
                this.txtSource3Comment.Text = safeString;
            }
        }

        /// <summary>
        /// Comment key down event for S3
        /// </summary>
        private void txtSource3Comment_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Backspace is suppressed and handled here instead. It deletes the selection if
            // there is one, otherwise the character before the caret, or both characters of a
            // "\r\n" pair.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                string nTemp = string.Empty;
                int nStart = this.txtSource3Comment.SelectionStart;
                if (!string.IsNullOrEmpty(txtSource3Comment.SelectedText))
                {
                    this.txtSource3Comment.SelectedText = "";
                }
                else if (nStart != 0)
                {
                    // Only the two characters before the caret are checked for a line break.
                    if (nStart >= 2)
                        nTemp = this.txtSource3Comment.Text.Substring(nStart - 2, 2);
                    // When the caret is at position 1, nTemp stays empty and one character is
                    // removed. For "ab\r\nc" with the caret at 4, the substring at 2 is "\r\n", so
                    // both are removed and the caret moves to 2.
                    if (nTemp == "\r\n")
                    {
                        this.txtSource3Comment.Text = this.txtSource3Comment.Text.Remove(nStart - 2, 2);
                        // Assigning Text moves the caret, so it is put back just before the
                        // removed text.
                        this.txtSource3Comment.SelectionStart = nStart - 2;
                    }
                    else
                    {
                        this.txtSource3Comment.Text = this.txtSource3Comment.Text.Remove(nStart - 1, 1);
                        this.txtSource3Comment.SelectionStart = nStart - 1;
                    }
                }
                // Backspace and Ctrl+V raise MaxLength back to 255 after TextChanged may have
                // lowered it. This allows new input, and TextChanged trims again if the UTF-8
                // length goes over 255 bytes.
                this.txtSource3Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                this.txtSource3Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                this.txtSource3Comment.MaxLength = 255;
        }

        /// <summary>
        /// Applies the same 255-byte UTF-8 trim and MaxLength lowering to the S2 comment box as the
        /// S3 handler above.
        /// </summary>
        private void txtSource2Comment_TextChanged(object sender, EventArgs e)
        {
            string safeString = null;
            byte[] asciiBytesArray = null;
            safeString = this.txtSource2Comment.Text;
            asciiBytesArray = System.Text.Encoding.UTF8.GetBytes(safeString);
            if (asciiBytesArray.Length > 255)
            {
                while (asciiBytesArray.Length > 255)
                {
                    safeString = safeString.Remove(safeString.Length - 1, 1);
                    asciiBytesArray = System.Text.Encoding.UTF8.GetBytes(safeString);
                }
                this.txtSource2Comment.MaxLength = safeString.Length;
                this.txtSource2Comment.Text = safeString;
            }
        }

        /// <summary>
        /// Ctrl+Backspace handling for the S2 comment box, matching the S3 handler: it deletes the
        /// selection, one character or a "\r\n" pair before the caret.
        /// </summary>
        private void txtSource2Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                string nTemp = string.Empty;
                int nStart = this.txtSource2Comment.SelectionStart;
                if (!string.IsNullOrEmpty(txtSource2Comment.SelectedText))
                {
                    this.txtSource2Comment.SelectedText = "";
                }
                else if (nStart != 0)
                {
                    if (nStart >= 2)
                        nTemp = this.txtSource2Comment.Text.Substring(nStart - 2, 2);
                    // A caret at 1 leaves nTemp empty, so one character is removed, and the caret
                    // is set again because assigning Text moves it.
                    if (nTemp == "\r\n")
                    {
                        this.txtSource2Comment.Text = this.txtSource2Comment.Text.Remove(nStart - 2, 2);
                        this.txtSource2Comment.SelectionStart = nStart - 2;
                    }
                    else
                    {
                        this.txtSource2Comment.Text = this.txtSource2Comment.Text.Remove(nStart - 1, 1);
                        this.txtSource2Comment.SelectionStart = nStart - 1;
                    }
                }
                // Backspace and Ctrl+V restore the 255 limit that the S2 TextChanged handler may
                // have lowered.
                this.txtSource2Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                this.txtSource2Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                this.txtSource2Comment.MaxLength = 255;
        }

        /// <summary>
        /// Ctrl+Backspace handling for the S1 comment box, with the same selection,
        /// single-character and "\r\n" rules as the S2 and S3 handlers.
        /// </summary>
        private void txtSource1Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                string nTemp = string.Empty;
                int nStart = this.txtSource1Comment.SelectionStart;
                if (!string.IsNullOrEmpty(txtSource1Comment.SelectedText))
                {
                    this.txtSource1Comment.SelectedText = "";
                }
                else if (nStart != 0)
                {
                    if (nStart >= 2)
                        nTemp = this.txtSource1Comment.Text.Substring(nStart - 2, 2);
                    if (nTemp == "\r\n")
                    {
                        this.txtSource1Comment.Text = this.txtSource1Comment.Text.Remove(nStart - 2, 2);
                        this.txtSource1Comment.SelectionStart = nStart - 2;
                    }
                    else
                    {
                        this.txtSource1Comment.Text = this.txtSource1Comment.Text.Remove(nStart - 1, 1);
                        this.txtSource1Comment.SelectionStart = nStart - 1;
                    }
                }
                // The limit is raised back to 255 so that text can be added again after
                // txtSource1Comment_TextChanged has lowered it.
                this.txtSource1Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                this.txtSource1Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                this.txtSource1Comment.MaxLength = 255;
        }

        /// <summary>
        /// Comment got changed event for txtSource1Comment
        /// </summary>
        private void txtSource1Comment_TextChanged(object sender, EventArgs e)
        {
            // Trims the S1 comment to at most 255 UTF-8 bytes by removing characters from the end,
            // then caps MaxLength at the trimmed character count.
            string safeString = null;
            byte[] asciiBytesArray = null;
            safeString = this.txtSource1Comment.Text;
            asciiBytesArray = System.Text.Encoding.UTF8.GetBytes(safeString);
            if (asciiBytesArray.Length > 255)
            {
                while (asciiBytesArray.Length > 255)
                {
                    safeString = safeString.Remove(safeString.Length - 1, 1);
                    asciiBytesArray = System.Text.Encoding.UTF8.GetBytes(safeString);
                }
                // Setting MaxLength before Text stops further typing at the trimmed length. The
                // TextChanged event raised by the assignment finds the text within the limit and
                // returns.
                this.txtSource1Comment.MaxLength = safeString.Length;
                this.txtSource1Comment.Text = safeString;
            }
        }

        /// <summary>
        /// Comment key down event for S4
        /// </summary>
        private void txtSource4Comment_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts on txtS4Comment with the same Ctrl+Backspace rules as the other comment boxes:
            // it deletes the selection, one character or a "\r\n" pair before the caret.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                string nTemp = string.Empty;
                int nStart = this.txtS4Comment.SelectionStart;
                if (!string.IsNullOrEmpty(txtS4Comment.SelectedText))
                {
                    this.txtS4Comment.SelectedText = "";
                }
                else if (nStart != 0)
                {
                    if (nStart >= 2)
                        nTemp = this.txtS4Comment.Text.Substring(nStart - 2, 2);
                    if (nTemp == "\r\n")
                    {
                        this.txtS4Comment.Text = this.txtS4Comment.Text.Remove(nStart - 2, 2);
                        this.txtS4Comment.SelectionStart = nStart - 2;
                    }
                    else
                    {
                        this.txtS4Comment.Text = this.txtS4Comment.Text.Remove(nStart - 1, 1);
                        this.txtS4Comment.SelectionStart = nStart - 1;
                    }
                }
                // Backspace and Ctrl+V raise txtS4Comment.MaxLength to 255, just as the other
                // comment boxes do.
                this.txtS4Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                this.txtS4Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                this.txtS4Comment.MaxLength = 255;

        }
    }
}
