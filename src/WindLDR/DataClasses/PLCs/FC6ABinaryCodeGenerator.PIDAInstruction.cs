/*
 * Encodes one PIDA instruction by walking a fixed run of consecutive mnemonics that starts at the
 * instruction's own mnemonic and covers input, output, alarm, PID, fuzzy and source settings. For
 * each mnemonic it reads the Operand text, strips any label prefix, converts the value to a number
 * and writes that value as one or two bytes into the same mnemonic's machine code. A running
 * count, numberOfMachineCodeBytes, grows by every byte written and by several fixed skips over
 * slots that are not filled here. At the end the count goes to SetJumpSize together with the start
 * index and a fixed instruction size. The list must hold the settings in exactly the order they
 * are read here, because a shifted entry is parsed as the wrong field and can throw a format or
 * overflow exception.
 */
using System;
using System.Linq;
using System.Text;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using System.Globalization;
namespace WindLDR.DataClasses.PLCs
{
    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        /// <summary>
        /// Advances a local copy of commandIndex through every parameter mnemonic, so the caller's
        /// index does not move. The return value is the fixed instructoerSize, not the number of
        /// bytes actually encoded.
        /// </summary>
        public override int ProcessFC6APIDAInstruction(IMnemonicList mnemonicList, int commandIndex)
        {
            // The byte count starts at 1 and is not raised when the instruction-index byte is
            // written below, so the starting 1 covers that byte.
            int instructoerSize = 57;
            int numberOfMachineCodeBytes = 1;
            // The start index is kept because commandIndex moves forward; SetJumpSize needs the
            // instruction's first mnemonic.
            int startCommandIndex = commandIndex;

            string instructionText = string.Empty;
            IMnemonic mnemonic = null;
            int pointer;
            int currentSizeSOp = 0;
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            // The instruction index for COIL_TYPE_NEW_PIDA goes in as text, so Convert.ToByte
            // throws if that index is outside 0 to 255.
            instructionText = GlobalFunctions.GetNumberOfInstructionIndex(global::WindLDR.LadderCompiler.EnumRungConstants.COIL_TYPE_NEW_PIDA).ToString();
            mnemonic.SetMachineCode(5, System.Convert.ToByte(instructionText));
                        // The Operand text is replaced with the index string, so the label that
                        // was there before is lost after this call.
                        mnemonic.Operand = instructionText;
            commandIndex++;
            pointer = 0;
            instructionText = string.Empty;
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Input ", string.Empty).Trim();
            // The input type sets the top bit: text containing "Analog" gives 0, and any other
            // text gives 128 (0x80).
            pointer = instructionText.Contains("Analog") ? 0 : 128;
            commandIndex++;
            instructionText = mnemonicList.GetMnemonic(commandIndex).Operand.Trim();
            // A "-" data type leaves the top-bit value as it is. Otherwise 0x40 is added unless
            // the text contains "Integer", so an Analog input with a non-Integer type gives 0x40
            // and a non-Analog Integer input gives 0x80.
            if (instructionText.Contains("-"))
            {
                pointer = pointer;
            }
            else
            {
                pointer += instructionText.Contains("Integer") ? 0 : 0x40;
            }
            // The variable mnemonic still points at the input-type entry, so the combined flags
            // byte lands there and not in the data-type mnemonic just read.
            mnemonic.SetMachineCode(0, System.Convert.ToByte(pointer));
            commandIndex++;
            numberOfMachineCodeBytes++;
            IMnemonic tempMnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = tempMnemonic.Operand.Trim();
            // A "-" placeholder is stored as 0; any other text must already be a whole number from
            // 0 to 255.
            if (instructionText.Contains("-"))
            {
                instructionText = "0";
            }
            tempMnemonic.SetMachineCode(0, System.Convert.ToByte(instructionText));
            commandIndex++;
            numberOfMachineCodeBytes++;
            IMnemonic tempMnemonic1 = mnemonicList.GetMnemonic(commandIndex);
            // Substring(5) drops the first five characters of the trimmed operand. Text shorter
            // than five characters throws ArgumentOutOfRangeException, and the rest must parse as
            // a byte.
            instructionText = tempMnemonic1.Operand.Trim().Substring(5);
           
            tempMnemonic1.SetMachineCode(0, System.Convert.ToByte(instructionText));
            commandIndex++;
            numberOfMachineCodeBytes++;
            IMnemonic tempMnemonic2 = mnemonicList.GetMnemonic(commandIndex);
            instructionText = tempMnemonic2.Operand.Trim();
            // "CPU / HMI Module" maps to 0. For "Expansion Module" the first 17 characters
            // ("Expansion Module " with its trailing space) are dropped, so "Expansion Module 2"
            // gives 2. Any other text is passed to Convert.ToByte as it is.
            if (instructionText.Contains("CPU / HMI Module"))
                instructionText = "0";
            else if (instructionText.Contains("Expansion Module"))
                instructionText = instructionText.Substring(17);
            
            tempMnemonic2.SetMachineCode(0, System.Convert.ToByte(instructionText));
            // The module byte is the only machine code for this mnemonic, so its length is set to
            // 1.
            tempMnemonic2.MachineCodeBytes = 1;
            commandIndex++;
            numberOfMachineCodeBytes++;

            // The output-side flags start again from 0 and are built the same way as the input
            // flags: 0x80 for non-Analog and 0x40 for a non-Integer, non-"-" data type.
            pointer = 0;
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Output", string.Empty).Trim();
            pointer += instructionText.Contains("Analog") ? 0 : 128;
            commandIndex++;
            instructionText = mnemonicList.GetMnemonic(commandIndex).Operand.Trim();
            if (instructionText.Contains("-"))
            {
                pointer = pointer;
            }
            else
            {
                pointer += instructionText.Contains("Integer") ? 0 : 0x40;
            }
            // This write is overwritten at the end of the next step, because pointer keeps its
            // value and the later bits are added on top before the same mnemonic is written again.
            mnemonic.SetMachineCode(0, System.Convert.ToByte(pointer));
            commandIndex++;
            numberOfMachineCodeBytes++;
            instructionText = mnemonicList.GetMnemonic(commandIndex).Operand.Trim();
            // A "Disable" option adds nothing, and "Limit" or "Percentage" adds 0x10. Text that
            // matches none of these also adds nothing.
            if (instructionText.Contains("Disable"))
            {
                pointer = pointer;
            }
            else if (instructionText.Contains("Limit") || instructionText.Contains("Percentage"))
            {
                pointer += 0x10; 
            }
            commandIndex++;
            instructionText = mnemonicList.GetMnemonic(commandIndex).Operand.Trim();
            // Only the exact text "Reverse" leaves bit 0x08 clear. For example, Analog + Integer +
            // Limit + any other direction gives 0x10 + 0x08 = 0x18.
            pointer += instructionText == "Reverse" ? 0 : 0x08;
            // The final output flags byte replaces the one written above in the output-type
            // mnemonic. The two byte-count increments around it are still both counted.
            mnemonic.SetMachineCode(0, System.Convert.ToByte(pointer));
            commandIndex++;
            numberOfMachineCodeBytes++;

            // The output side's second field follows the same rules as the input side: "-" becomes
            // 0, a five-character prefix is dropped, and the module name is mapped.
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            if (instructionText.Contains("-"))
            {
                instructionText = "0";
            }
            mnemonic.SetMachineCode(0, System.Convert.ToByte(instructionText));
            commandIndex++;
            numberOfMachineCodeBytes++;
            IMnemonic tempMnemonic3 = mnemonicList.GetMnemonic(commandIndex);
            instructionText = tempMnemonic3.Operand.Trim().Substring(5);

            tempMnemonic3.SetMachineCode(0, System.Convert.ToByte(instructionText));
            commandIndex++;
            numberOfMachineCodeBytes++;
            IMnemonic tempMnemonic4 = mnemonicList.GetMnemonic(commandIndex);
            instructionText = tempMnemonic4.Operand.Trim();
            if (instructionText.Contains("CPU / HMI Module"))
                instructionText = "0";
            else if (instructionText.Contains("Expansion Module"))
                instructionText = instructionText.Substring(17);
            tempMnemonic4.SetMachineCode(0, System.Convert.ToByte(instructionText));
            tempMnemonic4.MachineCodeBytes = 1;
            commandIndex++;
            numberOfMachineCodeBytes++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            // When the text contains the current culture's decimal separator, the value is scaled
            // by 10 and rounded, so "12.5" becomes 125. Text without a separator is taken
            // unscaled, so "12" stays 12.
            Int64 value = 0;
            if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                value = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
            }
            else
            {
                value = Convert.ToInt64(instructionText);
            }
            // Only the two lowest bytes of the 64-bit value are kept. On a little-endian machine
            // index 0 is the low byte, so 125 gives 0x7D, 0x00 and -5 gives 0xFB, 0xFF.
            Byte[] bytesValue = BitConverter.GetBytes(value);
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            // commandIndex advances before the second byte is written, but mnemonic still refers
            // to the same entry, so both bytes go into one mnemonic.
            commandIndex++;
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            // The next value uses the same decimal-separator rule: scaled by 10 when a separator
            // is present, unscaled otherwise.
            Int64 retinputMask = 0;
            if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                retinputMask = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
            }
            else
            {
                retinputMask = Convert.ToInt64(instructionText);
            }
            byte[] retTestByte = BitConverter.GetBytes((System.Int64.Parse(retinputMask.ToString("X"), NumberStyles.AllowHexSpecifier)));
            bytesValue = BitConverter.GetBytes(retinputMask);
                                   
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            commandIndex++;
            numberOfMachineCodeBytes++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            // These two fields are parsed as plain integers with no scaling, so text holding a
            // decimal separator throws FormatException.
            value = Convert.ToInt64(instructionText);
            bytesValue = BitConverter.GetBytes(value);
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            retinputMask = Convert.ToInt64(instructionText);
            bytesValue = BitConverter.GetBytes(retinputMask);
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            commandIndex++;
            numberOfMachineCodeBytes++;
            // Six bytes are counted and three mnemonics are skipped without writing anything;
            // those entries keep whatever machine code they already had.
            numberOfMachineCodeBytes += 6;
            commandIndex += 3;
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            // The label is removed before parsing, and the value then follows the same rule:
            // scaled by 10 only when it contains the culture's decimal separator.
            instructionText = instructionText.Replace("Alarm 1 ", string.Empty).Trim();
            Int64 value1 = 0;
            if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                value1 = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
            }
            else
            {
                value1 = Convert.ToInt64(instructionText);
            }
            bytesValue = BitConverter.GetBytes(value1);
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            // Alarm 2 is encoded exactly like Alarm 1.
            instructionText = instructionText.Replace("Alarm 2 ", string.Empty).Trim();
            Int64 value2 = 0;
            if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                value2 = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
            }
            else
            {
                value2 = Convert.ToInt64(instructionText);
            }
            bytesValue = BitConverter.GetBytes(value2);
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            instructionText = instructionText.Replace("Sampling Period ", string.Empty).Trim();
            // The sampling period is always scaled by 100, whether or not it has a decimal part.
            // double.Parse follows the current culture, and Convert.ToInt32 rounds to the nearest
            // value, so "0.5" gives 50 and "1" gives 100.
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(System.Convert.ToInt32((double.Parse(instructionText.Trim()) * 100))));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand.Trim();
            instructionText = instructionText.Replace("Control Mode ", string.Empty).Trim();
            int mode = 0;
            // The control mode is stored as a code. Text that matches no case keeps the default 0,
            // the same code as "PID".
            switch (instructionText)
            {
                case "PID":
                    mode = 0;
                    break;
                case "P":
                    mode = 1;
                    break;
                case "PI":
                    mode = 2;
                    break;
                case "PD":
                    mode = 3;
                    break;
            }
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(mode));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            // The set point uses the conditional ×10 rule, so a whole number and the same number
            // written with ".0" encode to different values (5 versus 50).
            instructionText = instructionText.Replace("SP ", string.Empty).Trim();
            Int64 value3 = 0;
            if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                value3 = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
            }
            else
            {
                value3 = Convert.ToInt64(instructionText);
            }
            bytesValue = BitConverter.GetBytes(value3);
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Proportional Band ", string.Empty).Trim();
            // The proportional band is always scaled by 100, so "2.5" gives 250.
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(System.Convert.ToInt32((double.Parse(instructionText.Trim()) * 100))));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Integral Time ", string.Empty).Trim();
            // The integral time and the derivative time below are always scaled by 10, so "12.3"
            // gives 123 and "4" gives 40.
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(System.Convert.ToInt32((double.Parse(instructionText.Trim()) * 10))));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Derivative Time ", string.Empty).Trim();
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(System.Convert.ToInt32((double.Parse(instructionText.Trim()) * 10))));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Derivative Gain ", string.Empty).Trim();
            // The derivative gain and the ARW value below must be plain integers, with no scaling.
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(instructionText));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("ARW ", string.Empty).Trim();
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(instructionText));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            // The label here has no trailing space; the Trim after Replace removes the leftover
            // space before the value is tested for a decimal separator.
            instructionText = instructionText.Replace("AT Bias", string.Empty).Trim();
            Int64 value4 = 0;
            if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                value4 = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
            }
            else
            {
                value4 = Convert.ToInt64(instructionText);
            }
            bytesValue = BitConverter.GetBytes(value4);
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            // The "-" test runs on the whole operand before the label is removed. Any hyphen,
            // including a minus sign, makes the upper limit 100 here and the lower limit 0 below.
            if (instructionText.Contains("-"))
            {
                instructionText = "100";
            }
            instructionText = instructionText.Replace("MV Upper Limit ", string.Empty).Trim();
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(instructionText));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            if (instructionText.Contains("-"))
            {
                instructionText = "0";
            }
            instructionText = instructionText.Replace("MV Lower Limit ", string.Empty).Trim();
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(instructionText));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            // The rate of change is a plain integer. Its label has no trailing space, and Trim
            // removes what is left over.
            instructionText = instructionText.Replace("MV Rate Of Change", string.Empty).Trim();
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(instructionText));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Manual MV", string.Empty).Trim();
            double valueDbl = (double.Parse(instructionText.Trim()));
            // The manual value is always scaled by 100 and rounded, so "37.5" gives 3750.
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(System.Convert.ToInt32(valueDbl * 100)));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;
            // Four more bytes are counted and two mnemonics are skipped without writing anything.
            numberOfMachineCodeBytes += 4;
            commandIndex += 2;

            #region Fuzzy settings
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Proportional Band Offset", string.Empty).Trim();
            // The offset is a plain integer, while the control period below is always scaled by
            // 10.
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(instructionText));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;

            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            instructionText = mnemonic.Operand;
            instructionText = instructionText.Replace("Control Period ", string.Empty).Trim();
            bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(System.Convert.ToInt32((double.Parse(instructionText.Trim()) * 10))));
            mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
            numberOfMachineCodeBytes++;
            mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
            numberOfMachineCodeBytes++;
            commandIndex++;
            #endregion
            #region Fuzzy settings
            // Alarms 3 to 6 each take four consecutive mnemonics, so these loops consume 16
            // mnemonics and add 32 bytes. The inner counter is a double, but it only takes the
            // whole values 0 to 3.
            for (int fuzzyNox = 3; fuzzyNox <= 6; fuzzyNox++)
            {
                for (double tempFuzzy = 0.0; tempFuzzy < 4; tempFuzzy = tempFuzzy + 1)
                {
                    mnemonic = mnemonicList.GetMnemonic(commandIndex);
                    instructionText = mnemonic.Operand.Trim();
                    // The alarm label is built from the loop number, so entries must appear in
                    // order 3, 4, 5, 6. A mismatched label leaves text that fails to parse.
                    instructionText = instructionText.Replace("Alarm " + fuzzyNox.ToString(), string.Empty).Trim();
                    
                    // In the first entry of each alarm, the alarm type name becomes a code from 0
                    // to 9, so "Alarm 4 Lower Limit" becomes "2". Unmatched text passes through
                    // unchanged and must parse as an integer.
                    if (tempFuzzy == 0.0)
                    {
                        switch (instructionText)
                        {
                            case "No":
                                instructionText = System.Convert.ToString(0);
                                break;
                            case "Upper Limit":
                                instructionText = "1";
                                break;
                            case "Lower Limit":
                                instructionText = "2";
                                break;
                            case "Upper/Lower Limits":
                                instructionText = "3";
                                break;
                            case "Upper/Lower Limits Range":
                                instructionText = "4";
                                break;
                            case "Process High":
                                instructionText = "5";
                                break;
                            case "Process Low":
                                instructionText = "6";
                                break;
                            case "Upper Limit Standby":
                                instructionText = "7";
                                break;
                            case "Lower Limit Standby":
                                instructionText = "8";
                                break;
                            case "Upper/Lower Limits Standby":
                                instructionText = "9";
                                break;
                        }
                    }
                    // The second and third entries use the conditional ×10 decimal rule. The type
                    // code and the fourth entry reach the else branch and are parsed as plain
                    // integers.
                    if (tempFuzzy == 1.0)
                    {
                        Int64 measuredValue = 0;
                        if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                        {
                            measuredValue = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
                        }
                        else
                        {
                            measuredValue = Convert.ToInt64(instructionText);
                        }
                        bytesValue = BitConverter.GetBytes(measuredValue);
                    }
                    else if (tempFuzzy == 2.0)
                    {
                        Int64 measuredValue1 = 0;
                        if (instructionText.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                        {
                            measuredValue1 = Convert.ToInt64(Convert.ToDecimal(instructionText) * 10);
                        }
                        else
                        {
                            measuredValue1 = Convert.ToInt64(instructionText);
                        }
                        bytesValue = BitConverter.GetBytes(measuredValue1);
                    }
                    else
                    {
                        bytesValue = BitConverter.GetBytes(System.Convert.ToInt64(instructionText));
                    }
                    // Every entry stores two bytes, low byte first, in its own mnemonic.
                    mnemonic.SetMachineCode(0, System.Convert.ToByte(bytesValue[0]));
                    numberOfMachineCodeBytes++;
                    mnemonic.SetMachineCode(1, System.Convert.ToByte(bytesValue[1]));
                    numberOfMachineCodeBytes++;
                    commandIndex++;
                }
            }
            // Four more bytes are counted after the alarm block without any mnemonic being
            // written.
            numberOfMachineCodeBytes += 4;
            #endregion Fuzzy settings
            #region Source 1
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            string tempVar = mnemonic.Operand.Replace("S1", string.Empty).Trim();
            // The helper fills this buffer with the operand's machine code and returns how many
            // bytes it produced.
            Byte[] tempMachineCode = new Byte[MAX_DEVICEADD_SIZE];
            Int32 valueReturned = helper.GetOperandMacCode(ref tempMachineCode, EnumDataTypes.NoDataType, 4, GlobalFunctions.GetOperandType(tempVar), tempVar);
            // Six bytes are copied no matter what count comes back, which requires
            // MAX_DEVICEADD_SIZE to be at least 6. The mnemonic's length and the running total
            // then use the returned count.
            mnemonic.SetMachineCode(0, tempMachineCode[0]);
            mnemonic.SetMachineCode(1, tempMachineCode[1]);
            mnemonic.SetMachineCode(2, tempMachineCode[2]);
            mnemonic.SetMachineCode(3, tempMachineCode[3]);
            mnemonic.SetMachineCode(4, tempMachineCode[4]);
            mnemonic.SetMachineCode(5, tempMachineCode[5]);
            mnemonic.MachineCodeBytes = (Int16)valueReturned;
            numberOfMachineCodeBytes += valueReturned;
            commandIndex++;
            #endregion Source 1
            #region Source 2
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            tempVar = mnemonic.Operand.Replace("S2", string.Empty).Trim();
            tempMachineCode = new Byte[MAX_DEVICEADD_SIZE];
            valueReturned = helper.GetOperandMacCode(ref tempMachineCode, EnumDataTypes.NoDataType, 4, GlobalFunctions.GetOperandType(tempVar), tempVar);
            // A RetValue operand keeps every byte the helper returned and sets the mnemonic's
            // length to that count, and it increments currentSizeSOp. Any other operand type
            // contributes only its first two bytes, and its mnemonic length is not set here.
            if (GlobalFunctions.GetOperandType(tempVar) == EnumOperandTypes.RetValue)
            {
                for (int i = 0; i < valueReturned; i++)
                {
                    mnemonic.SetMachineCode(i, tempMachineCode[i]);
                }
                numberOfMachineCodeBytes += valueReturned;
                mnemonic.MachineCodeBytes = (Int16)valueReturned;
                currentSizeSOp++;
            }
            else
            {
                mnemonic.SetMachineCode(0, tempMachineCode[0]);
                mnemonic.SetMachineCode(1, tempMachineCode[1]);
                numberOfMachineCodeBytes += 2;
            }
            commandIndex++;
            #endregion Source 2
            #region Source 3
            mnemonic = mnemonicList.GetMnemonic(commandIndex);
            tempVar = mnemonic.Operand.Replace("S3", string.Empty).Trim();
            tempMachineCode = new Byte[MAX_DEVICEADD_SIZE];
            valueReturned = helper.GetOperandMacCode(ref tempMachineCode, EnumDataTypes.NoDataType, 4, GlobalFunctions.GetOperandType(tempVar), tempVar);
            // S3 is encoded the same way as S2, including the RetValue check.
            if (GlobalFunctions.GetOperandType(tempVar) == EnumOperandTypes.RetValue)
            {
                for (int i = 0; i < valueReturned; i++)
                {
                    mnemonic.SetMachineCode(i, tempMachineCode[i]);
                }
                mnemonic.MachineCodeBytes = (Int16)valueReturned;
                numberOfMachineCodeBytes += valueReturned;
                currentSizeSOp++;
            }
            else
            {
                mnemonic.SetMachineCode(0, tempMachineCode[0]);
                mnemonic.SetMachineCode(1, tempMachineCode[1]);
                numberOfMachineCodeBytes += 2;
            }
            commandIndex++;
            #endregion Source 3
            #region mnemonic
            // commandIndex has already moved past S3, so index minus one points back at the S3
            // mnemonic.
            IMnemonic tempMnemonic5 = mnemonicList.GetMnemonic(commandIndex - 1);
            // If S2 or S3 was a RetValue, two bytes are added to S3's length on top of what was
            // set above. Otherwise S3's length is fixed at 4, for example when both are plain
            // two-byte operands.
            if (currentSizeSOp > 0)
            {
                tempMnemonic5.MachineCodeBytes += 2;
            }
            else
            {
                tempMnemonic5.MachineCodeBytes = 4;
            }
            // Four final bytes are counted without being written here.
            numberOfMachineCodeBytes += 4;
            #endregion mnemonic
            // The jump size is computed from the first mnemonic, the fixed instruction size and
            // the bytes counted across the whole walk.
            SetJumpSize(mnemonicList, startCommandIndex, instructoerSize, numberOfMachineCodeBytes);

            return instructoerSize;
        }

        
        /// <summary>
        /// Sets the mnemonic's length to the array length, copies the bytes from index 0 upward,
        /// and returns the count. An empty array gives length 0 and returns 0, and a null array
        /// throws at array.Length. Lengths above short.MaxValue do not fit the cast.
        /// </summary>
        private int StoreArrayIntoMnemonic(IMnemonic mnemonic, Byte[] array)
        {
            mnemonic.MachineCodeBytes = (short)array.Length;
            for (int i = 0; i < array.Length; i++)
            {
                mnemonic.SetMachineCode(i, array[i]);
            }
            return array.Length;

        }
       
    }
}
