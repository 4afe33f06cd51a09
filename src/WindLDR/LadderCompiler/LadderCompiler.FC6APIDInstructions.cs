/*
 * Reads the mnemonic listing of an FC6A PID instruction back into a rung element's operands and
 * settings object. Each method treats the mnemonic at the ref address as the instruction's first
 * line and reads device operands from a fixed distance further down. It then fills the settings
 * from the lines in between, in a fixed order. Fields are found only by their position: address
 * moves forward one or more lines per field, and each line's label text is removed just to leave
 * the value. ProcessPIDAForFC6A fills a PIDTouchSettings and ProcessPIDDForFC6A a PIDDSettings;
 * both set operands even when no settings object is attached.
 */
namespace WindLDR.LadderCompiler
{
    using DataClasses;
    using DataClasses.Instructions;
    using DataClasses.Instructions.AdvancedInstructions;
    using Globals.Functions;
    using Globals.Enums;
    using Globals.Structures;
    using Globals;
    using CommonInterfaces.LadderCompiler;
    using CommonInterfaces.RungManagement;
    using System;
    using System.Drawing;
    using System.Linq;

    public partial class LadderCompiler : ILadderCompiler
    {
    #region class LDR FC6A PID Initial values for A instruction
    /// <summary>
    /// Operands come from the mnemonics 55, 56 and 57 lines after the start (S1, S2, S3), plus a
    /// fourth derived from S1. Settings come from the 54 lines in between. With settings present,
    /// address ends at start+57, the S3 line; without them it ends at start+1. A numeric field that
    /// is not a valid integer makes Convert.ToInt32 throw FormatException, leaving earlier fields
    /// already written.
    /// </summary>
    private void ProcessPIDAForFC6A(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement, ILadder ladder)
    {
        // With start address 100, S1 is read at 155, S2 at 156 and S3 at 157, while settings
        // reading begins at 101.
        var outputAdd = address + 55;
        address = address + 1;
        string output = mnemonicList.GetMnemonic(outputAdd).Operand;
        string originalOutput = output;
        // Only the "S1" label and surrounding spaces are removed. The unstripped text is kept in
        // originalOutput so operand 4 can be derived from it.
        output = output.Replace("S1", "").Trim();
        IMnemonic outputString = new Mnemonic(mnemonicList.GetMnemonic(outputAdd).Location, mnemonicList.GetMnemonic(outputAdd).MnemonicCommand, output);
        // Index 1 holds S1; indices 2 and 3 take S2 and S3, and index 4 the derived operand.
        rungElement.SetOperand(1, GetNewOperand(outputString));
        outputAdd = outputAdd + 1;
        output = mnemonicList.GetMnemonic(outputAdd).Operand.Replace("S2", "").Trim();
        IMnemonic outputString2 = new Mnemonic(mnemonicList.GetMnemonic(outputAdd).Location, mnemonicList.GetMnemonic(outputAdd).MnemonicCommand, output);
        rungElement.SetOperand(2, GetNewOperand(outputString2));
        outputAdd = outputAdd + 1;
        output = mnemonicList.GetMnemonic(outputAdd).Operand.Replace("S3", "").Trim();
        IMnemonic outputString3 = new Mnemonic(mnemonicList.GetMnemonic(outputAdd).Location, mnemonicList.GetMnemonic(outputAdd).MnemonicCommand, output);
        rungElement.SetOperand(3, GetNewOperand(outputString3));
        string outputS1Add7 = string.Empty;
        string outputS1 = originalOutput.Replace("S1", "").Trim();
        // Operand 4 is the operand seven places past S1, as GlobalFunctions.IncrementOperand
        // computes it. When S1 is real temporary storage data, it stays string.Empty.
        if (EnumOperandTypes.RealTemporaryStorageData != GlobalFunctions.GetOperandType(outputS1))
        {
            outputS1Add7 = GlobalFunctions.IncrementOperand(outputS1, 7);
        }
        // This Mnemonic carries only operand text, with no location or command, because the
        // derived operand has no line of its own in the listing.
        IMnemonic outputString12 = new Mnemonic();
        outputString12.Operand = outputS1Add7;
        rungElement.SetOperand(4, GetNewOperand(outputString12));
        var operandList = rungElement.GetOperandList();
        // The explicit cast throws InvalidCastException for a configuration of any other type. A
        // null configuration skips every setting and leaves address at start+1.
        if (((PIDTouchSettings)rungElement.RungElementConfiguration) != null)
        {
            PIDTouchSettings settings = (PIDTouchSettings)rungElement.RungElementConfiguration;
            // Only a line containing "Input " sets the input method: text containing "Analog"
            // selects analog input, anything else a data register. The two flags are always kept
            // opposite. Without that prefix, the flags keep their earlier values.
            if (mnemonicList.GetMnemonic(address).Operand.Contains("Input "))
            {
                string val_temp = mnemonicList.GetMnemonic(address).Operand.Replace("Input ", "").Trim();
                settings.PIDTouchInputSettings.AnalogInput = (val_temp.Contains("Analog")) ? true : false;
                settings.PIDTouchInputSettings.DataRregister = !settings.PIDTouchInputSettings.AnalogInput;
            }

            address = address + 1;
            string dataTypeInputValue = mnemonicList.GetMnemonic(address).Operand.Trim();
            // Which field gets the data type depends on the input flag set just above, so this
            // must follow it. The value is 0 when the text contains "Integer", otherwise 1.
            if (settings.PIDTouchInputSettings.DataRregister)
            { settings.PIDTouchInputSettings.DataType = (!dataTypeInputValue.Contains("Integer")) ? 1 : 0; }
            else { settings.PIDTouchInputSettings.DataTypeForPV = (!dataTypeInputValue.Contains("Integer")) ? 1 : 0; }
            
            address = address + 1;
            string inputCmb = mnemonicList.GetMnemonic(address).Operand.Trim();
            settings.PIDTouchInputSettings.CmbAnalogInput = Convert.ToInt32(inputCmb.Trim());
            address = address + 1;
            string nodeInput = mnemonicList.GetMnemonic(address).Operand.Trim();
            // Drops the first five characters and parses the rest as an Int16. The text must be at
            // least five characters long, and the remainder a number in Int16 range.
            settings.PIDTouchInputSettings.NodeNumberForInput = Convert.ToInt16(nodeInput.Substring(5));
            address = address + 1;
            string deviceType = mnemonicList.GetMnemonic(address).Operand.Trim();
            // Text containing "CPU / HMI Module" maps to 0. Otherwise the first 17 characters are
            // dropped and the rest is parsed as an Int16 module type.
            if (deviceType.Contains("CPU / HMI Module")) { settings.PIDTouchInputSettings.ModuleTypeForInputTab = 0; }
            else
            {
                settings.PIDTouchInputSettings.ModuleTypeForInputTab = Convert.ToInt16(deviceType.Substring(17));
            }
            address = address + 1;
            // Text containing "Analog" selects analog output, anything else a data register. These
            // opposite flags later decide which fields receive the output maximum and minimum.
            string outputMethod = mnemonicList.GetMnemonic(address).Operand.Replace("Output", "").Trim();
            settings.PIDTouchOutputSettingss.AnalogOutput = (outputMethod.Contains("Analog")) ? true : false;
            settings.PIDTouchOutputSettingss.DataRregisterOutput = !settings.PIDTouchOutputSettingss.AnalogOutput;

            address = address + 1;
            string dataTypeOutputValue = mnemonicList.GetMnemonic(address).Operand.Trim();
            // DataTypeForOutput is 0 when the text contains "Integer" and 1 otherwise, whichever
            // output method is selected.
            if (settings.PIDTouchOutputSettingss.DataRregisterOutput)
            { settings.PIDTouchOutputSettingss.DataTypeForOutput = (!dataTypeOutputValue.Contains("Integer")) ? 1 : 0; }
            else
            { settings.PIDTouchOutputSettingss.DataTypeForOutput = (!dataTypeOutputValue.Contains("Integer")) ? 1 : 0; }

            address = address + 1;
            string limitVariable = mnemonicList.GetMnemonic(address).Operand.Trim();
            int data_temp = 0;
            // "Disable" is tested before "Limit", so text containing both gives 0. Text with
            // neither gives 2, which later shifts the MV upper limit by 10000.
            if (limitVariable.Contains("Disable")) { data_temp = 0; }
            else if (limitVariable.Contains("Limit")) { data_temp = 1; }
            else { data_temp = 2; }
            settings.PIDTouchOutputSettingss.ManipulatedVariableLimit = Convert.ToInt32(data_temp);
            address = address + 1;
            string data = mnemonicList.GetMnemonic(address).Operand.Trim();
            // Only the exact text "Reverse" gives 0; any other text, including a different letter
            // case, gives 1.
            data = data == "Reverse" ? "0" : "1";
            settings.PIDTouchControlSettingss.ControlAction = Convert.ToInt32(data);
            address = address + 1;
            string outputCmb = mnemonicList.GetMnemonic(address).Operand.Trim();
            settings.PIDTouchOutputSettingss.CmbAnalogOutput = Convert.ToInt32(outputCmb.Trim());
            address = address + 1;
            string nodeOutput = mnemonicList.GetMnemonic(address).Operand.Trim();
            // Same five-character prefix rule as the input node, but parsed as Int32.
            settings.PIDTouchOutputSettingss.NodeNumberForOutput = Convert.ToInt32(nodeOutput.Substring(5));
            address = address + 1;
            string deviceTypeOutput = mnemonicList.GetMnemonic(address).Operand.Trim();
            if (deviceTypeOutput.Contains("CPU / HMI Module")) { settings.PIDTouchOutputSettingss.ModuleTypeForOutput = 0; }
            else
            {
                settings.PIDTouchOutputSettingss.ModuleTypeForOutput = Convert.ToInt16(deviceTypeOutput.Substring(17));
            }

            address = address + 1;
            string maxValue = mnemonicList.GetMnemonic(address).Operand.Trim();
            // The maximum and minimum go to the data-register fields or the PV fields, according
            // to the DataRregister flag set by the Input line.
            if (settings.PIDTouchInputSettings.DataRregister)
            { settings.PIDTouchInputSettings.MaxValue = Convert.ToInt32(maxValue.Trim()); }
            else
            {
                settings.PIDTouchInputSettings.MaxValuePV = Convert.ToInt32(maxValue.Trim());
            }
            
            address = address + 1;
            string minValue = mnemonicList.GetMnemonic(address).Operand.Trim();
            if (settings.PIDTouchInputSettings.DataRregister)
            { settings.PIDTouchInputSettings.MinValue = Convert.ToInt32(minValue.Trim()); }
            else
            { settings.PIDTouchInputSettings.MinValuePV = Convert.ToInt32(minValue.Trim()); }

            address = address + 1;
            string maxValueForOutput = mnemonicList.GetMnemonic(address).Operand.Trim();
            // The output maximum and minimum follow DataRregisterOutput: register fields when it
            // is true, MV fields for analog output.
            if (settings.PIDTouchOutputSettingss.DataRregisterOutput)
            { settings.PIDTouchOutputSettingss.MaxValueOutput = Convert.ToInt32(maxValueForOutput.Trim()); }
            else
            { settings.PIDTouchOutputSettingss.MaxValueMV = Convert.ToInt32(maxValueForOutput.Trim()); }
            address = address + 1;
            string minValueForOutput = mnemonicList.GetMnemonic(address).Operand.Trim();
            if (settings.PIDTouchOutputSettingss.DataRregisterOutput) { settings.PIDTouchOutputSettingss.MinValueOutput = Convert.ToInt32(minValueForOutput.Trim()); }
            else { settings.PIDTouchOutputSettingss.MinValueMV = Convert.ToInt32(minValueForOutput.Trim()); }
            // Together with the next step, this moves from the output minimum at start+16 to
            // start+20. It passes over three lines, so the high alarm is read at start+20.
            address = address + 1;

            address = address + 3;


            // Alarms 1 and 2 carry only a value here. The full four-line alarm records begin with
            // Alarm 3 in the loop below.
            string highAlarmValue = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 1 ", "").Trim();
            settings.PIDTouchInputSettings.HighAlarmValue = Convert.ToInt32(highAlarmValue.Trim());
            address = address + 1;
            string lowAlarmValue = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 2 ", "").Trim();
            settings.PIDTouchInputSettings.LowAlarmValue = Convert.ToInt32(lowAlarmValue.Trim());
            address = address + 1;
            string samplingPeriod = mnemonicList.GetMnemonic(address).Operand.Replace("Sampling Period ", "").Trim();
            // A value without a decimal point is in hundredths: "150" becomes 1.5, while "1.5" is
            // taken as written. Both parse calls follow the current culture.
            if (!samplingPeriod.Contains("."))
            {
                var doubleValue = (double.Parse(samplingPeriod.Trim())) / 100;
                settings.PIDTouchInputSettings.SamplingPeriod = doubleValue;
            }
            else
            {
                settings.PIDTouchInputSettings.SamplingPeriod = Convert.ToDouble(samplingPeriod);
            }
            address = address + 1;
            string controlMode = mnemonicList.GetMnemonic(address).Operand.Replace("Control Mode ", "").Trim();
            // Names map to 0 for PID, 1 for P, 2 for PI and 3 for PD. Unmatched text passes on
            // unchanged, so a plain digit still parses, while any other name throws
            // FormatException.
            switch (controlMode)
            {
                case "PID":
                    controlMode = "0";
                    break;
                case "P":
                    controlMode = "1";
                    break;
                case "PI":
                    controlMode = "2";
                    break;
                case "PD":
                    controlMode = "3";
                    break;
            }
            settings.PIDTouchControlSettingss.ControlMode = Convert.ToInt32(controlMode.Trim());
            address = address + 1;
            string setPoint = mnemonicList.GetMnemonic(address).Operand.Replace("SP ", "").Trim();
            // The set point must be a whole number; text with a decimal point throws here.
            settings.PIDTouchControlSettingss.SetPoint = Convert.ToInt32(setPoint.Trim());
            address = address + 1;
            string propotionalBand = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band ", "").Trim();
            // Uses the same hundredths rule as the sampling period: "250" becomes 2.5.
            if (!propotionalBand.Contains("."))
            {
                var doubleValue = (double.Parse(propotionalBand.Trim())) / 100;
                settings.PIDTouchControlSettingss.ProportionalBand = doubleValue;
            }
            else
            {
                settings.PIDTouchControlSettingss.ProportionalBand = Convert.ToDouble(propotionalBand);
            }
            address = address + 1;
            string integralValue = mnemonicList.GetMnemonic(address).Operand.Replace("Integral Time", "").Trim();
            
            // Integral time is in tenths when it has no decimal point: "25" becomes 2.5.
            if (!integralValue.Contains("."))
            {
                var doubleValue = (double.Parse(integralValue.Trim())) / 10;
                settings.PIDTouchControlSettingss.IntegralTime = doubleValue;
            }
            else
            {
                settings.PIDTouchControlSettingss.IntegralTime = Convert.ToDouble(integralValue);
            }

            address = address + 1;
            string derivativeTime = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Time", "").Trim();
            // Derivative time follows the same tenths rule: "5" becomes 0.5.
            if (!derivativeTime.Contains("."))
            {
                var doubleValue = (double.Parse(derivativeTime.Trim())) / 10;
                settings.PIDTouchControlSettingss.DerivativeTime = doubleValue;
            }
            else
            {
                settings.PIDTouchControlSettingss.DerivativeTime = Convert.ToDouble(derivativeTime);
            }
            address = address + 1;
            string derivativeGain = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Gain", "").Trim();
            // Convert.ToByte accepts 0 to 255; a larger or negative value throws
            // OverflowException. The ARW value below has the same range.
            settings.PIDTouchControlSettingss.DerivativeGain = Convert.ToByte(derivativeGain.Trim());
            address = address + 1;
            string antiRestgain = mnemonicList.GetMnemonic(address).Operand.Replace("ARW", "").Trim();
            settings.PIDTouchControlSettingss.AntiRestWindup = Convert.ToByte(antiRestgain.Trim());

            address = address + 1;
            string atsBias = mnemonicList.GetMnemonic(address).Operand.Replace("AT Bias ", "").Trim();
            settings.PIDTouchControlSettingss.AtsBias = Convert.ToInt32(atsBias.Trim());

            address = address + 1;
            string upperLimit = mnemonicList.GetMnemonic(address).Operand.Replace("MV Upper Limit ", "").Trim();

            // In limit mode 2, the listed upper limit carries a 10000 offset, so "10050" is stored
            // as 50.
            if (settings.PIDTouchOutputSettingss.ManipulatedVariableLimit == 2)
            {
                var upperLimitRange = Convert.ToInt32(upperLimit) - 10000;
                upperLimit = upperLimitRange.ToString();
            }
            // "-" (no limit, as the listing writes it) is the 100 and 0 the encoder writes for it.
            settings.PIDTouchOutputSettingss.UpperLimit = Convert.ToInt32(upperLimit == "-" ? "100" : upperLimit.Trim());
            address = address + 1;
            string lowerLimit = mnemonicList.GetMnemonic(address).Operand.Replace("MV Lower Limit", "").Trim();
            settings.PIDTouchOutputSettingss.LowerLimit = Convert.ToInt32(lowerLimit == "-" ? "0" : lowerLimit.Trim());
            address = address + 1;
            string outputRateOfChange = mnemonicList.GetMnemonic(address).Operand.Replace("MV Rate Of Change ", "").Trim();
            settings.PIDTouchOutputSettingss.OutputMVRateOfChange = Convert.ToInt32(outputRateOfChange.Trim());
            address = address + 1;
            // Manual MV without a decimal point is divided by 100: "505" becomes 5.05; "5.05" (as the listing writes it) stays.
            var manuallyOutput = Double.Parse(mnemonicList.GetMnemonic(address).Operand.Replace("Manual MV", "").Trim().Trim()) / (mnemonicList.GetMnemonic(address).Operand.Contains(".") ? 1 : 100);
            settings.PIDTouchOutputSettingss.ManualModeOutputMV = manuallyOutput;

            // Three steps move from the Manual MV line at start+34 to start+37, passing over two
            // lines. The proportional band offset is read there.
            address = address + 1;
            address = address + 1;
            address = address + 1;
            string offset = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band Offset", "").Trim();
            settings.PIDTouchOutputSettingss.ProportionalBandOffset = Convert.ToInt32(offset.Trim());
            address = address + 1;
            // Control period without a decimal point is divided by 10: "10" becomes 1.0; "1.5" (as the
            // listing writes it) stays.
            var controlPeriod = Double.Parse(mnemonicList.GetMnemonic(address).Operand.Replace("Control Period", "").Trim().Trim()) / (mnemonicList.GetMnemonic(address).Operand.Contains(".") ? 1 : 10);
            settings.PIDTouchOutputSettingss.ControlPeriod = controlPeriod;

            // Alarms 3 to 6 follow as four records of four lines each (type, value, hysteresis,
            // delay), from start+39 to start+54. PIDTouchAlarmSettingsList must therefore hold at
            // least four entries.
            address = address + 1;
            // Starts at 3 because alarms 1 and 2 were read above as single values. Each pass
            // removes the matching "Alarm 3" to "Alarm 6" label from its type line.
            int alarmCount = 3;
            for (int i = 0; i < 4; i++)
            {
                string alarmType = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm " + alarmCount.ToString(), "").Trim();
                // Type names map to 1 through 9, and "No" maps to 0. Unmatched text falls through
                // unchanged and must then be a number for Convert.ToInt32.
                switch (alarmType)
                {
                    case "Upper Limit":
                        alarmType = "1";
                        break;
                    case "Lower Limit":
                        alarmType = "2";
                        break;
                    case "Upper/Lower Limits":
                        alarmType = "3";
                        break;
                    case "Upper/Lower Limits Range":
                        alarmType = "4";
                        break;
                    case "Process High":
                        alarmType = "5";
                        break;
                    case "Process Low":
                        alarmType = "6";
                        break;
                    case "Upper Limit Standby":
                        alarmType = "7";
                        break;
                    case "Lower Limit Standby":
                        alarmType = "8";
                        break;
                    case "Upper/Lower Limits Standby":
                        alarmType = "9";
                        break;
                    case "No":
                        alarmType = Convert.ToString(0);
                        break;
                }

                settings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchAlarmType = Convert.ToInt32(alarmType.Trim());
                address = address + 1;
                data = mnemonicList.GetMnemonic(address).Operand.Trim();
                // Value, hysteresis and delay lines have no label removed, so after trimming each
                // must hold only the integer.
                settings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchAlarmValue = Convert.ToInt32(data);
                address = address + 1;
                data = mnemonicList.GetMnemonic(address).Operand.Trim();
                settings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchHysteresis = Convert.ToInt32(data);
                address = address + 1;
                data = mnemonicList.GetMnemonic(address).Operand.Trim();
                settings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchDelay = Convert.ToInt32(data);
                address = address + 1;
                alarmCount++;
            }

            // After the loop, address is start+55, the S1 line. This step leaves it at start+57,
            // the S3 line read at the top.
            address = address + 2;
        }
    }
    #endregion

    #region class LDR FC6A PID Initial values for D instruction
    /// <summary>
    /// Operand 0 is the PID number at the start address. Operands 1, 2, 3 and 8 come from the
    /// mnemonics 54 to 57 lines after it, and operands 4 to 6 are derived from operand 1. Settings
    /// are read from the lines in between. With settings present, address ends at start+54; without
    /// them, at start+1. int.Parse and float.Parse use the current culture and throw
    /// FormatException on non-numeric text.
    /// </summary>
    private void ProcessPIDDForFC6A(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement, ILadder ladder)
    {
        string outputPIDNumber = mnemonicList.GetMnemonic(address).Operand;
        IMnemonic outputPIDNumberStop = new Mnemonic(mnemonicList.GetMnemonic(address).Location, mnemonicList.GetMnemonic(address).MnemonicCommand, outputPIDNumber);
        OperandStruct operand1 = GetNewOperand(outputPIDNumberStop);
        // Operand 0 is tagged with field type Address1. Its AllocationNumber is parsed again below
        // as PiddNumber, so it must be an integer.
        operand1.EnumOperandFieldType = EnumOperandFieldType.Address1;
        rungElement.SetOperand(0, operand1);

        // With start address 200, operands 1, 2, 3 and 8 are read from 254, 255, 256 and 257.
        // Operand 7 is set only when the input is a data register.
        var outputAdd = address + 54;
        address = address + 1;
        // Unlike ProcessPIDAForFC6A, the operand text is used as listed, with no label removed.
        string output = mnemonicList.GetMnemonic(outputAdd).Operand;
        IMnemonic outputString = new Mnemonic(mnemonicList.GetMnemonic(outputAdd).Location, mnemonicList.GetMnemonic(outputAdd).MnemonicCommand, output);
        rungElement.SetOperand(1, GetNewOperand(outputString));
        outputAdd = outputAdd + 1;

        output = mnemonicList.GetMnemonic(outputAdd).Operand;
        IMnemonic outputS1 = new Mnemonic(mnemonicList.GetMnemonic(outputAdd).Location, mnemonicList.GetMnemonic(outputAdd).MnemonicCommand, output);
        rungElement.SetOperand(2, GetNewOperand(outputS1));
        outputAdd = outputAdd + 1;

        output = mnemonicList.GetMnemonic(outputAdd).Operand;
        IMnemonic outputS2 = new Mnemonic(mnemonicList.GetMnemonic(outputAdd).Location, mnemonicList.GetMnemonic(outputAdd).MnemonicCommand, output);
        rungElement.SetOperand(3, GetNewOperand(outputS2));
        outputAdd = outputAdd + 1;

        // Variable storage area - 2
        OperandStruct operand2 = GetNewOperand(outputString);
        // Operands 4, 5 and 6 each come from a fresh GetNewOperand call on the operand 1 mnemonic.
        // Their allocation numbers are then advanced through GlobalFunctions.IncrementOperand.
        operand2.AllocationNumber = GlobalFunctions.IncrementOperand(operand2.AllocationNumber, 2);
        rungElement.SetOperand(4, operand2);

        // Variable storage area - 0
        OperandStruct operand3 = GetNewOperand(outputString);
        operand3.AllocationNumber = GlobalFunctions.IncrementOperand(operand3.AllocationNumber, 0);
        rungElement.SetOperand(5, operand3);

        // Variable storage area - 16
        OperandStruct operand4 = GetNewOperand(outputString);
        operand4.AllocationNumber = GlobalFunctions.IncrementOperand(operand4.AllocationNumber, 16);
        rungElement.SetOperand(6, operand4);

        output = mnemonicList.GetMnemonic(outputAdd).Operand;
        IMnemonic outputResult = new Mnemonic(mnemonicList.GetMnemonic(outputAdd).Location, mnemonicList.GetMnemonic(outputAdd).MnemonicCommand, output);
        // Operand 8 takes the fourth line of the operand block; index 7 is left for the
        // data-register input case below.
        rungElement.SetOperand(8, GetNewOperand(outputResult));
        outputAdd = outputAdd + 1;

        // Store settings
        if (((PIDDSettings)rungElement.RungElementConfiguration) != null)
        {
            PIDDSettings settings = (PIDDSettings)rungElement.RungElementConfiguration;
            // If the PID number operand is not an integer, int.Parse throws before any other
            // setting is read.
            settings.PiddNumber = int.Parse(operand1.AllocationNumber);
            string input = mnemonicList.GetMnemonic(address).Operand.Replace("Input", string.Empty).Trim();
            if (input.Contains("Data Register"))
            {
                var dataInput = input.Replace("Data Register", string.Empty).Trim();
                // operand4 stands at operand 6 (the MV, S1+16): the data register (operand 7) is an
                // operand of its own, or the MV would show the PV register until the next Convert.
                operand4 = GetNewOperand(outputString);
                operand4.AllocationNumber = dataInput;
                rungElement.SetOperand(7, operand4);
                settings.AnalogInputEnable = false;
            }
            else
            {
                settings.AnalogInputEnable = true;
                // input is already trimmed, so its last character is the analog input number. Only
                // one digit is read, so text ending in "3" gives 3.
                var analogInput = input.Trim().Substring(input.Length - 1, 1);
                settings.SelectedAnalogInput = int.Parse(analogInput);

                if (input.Contains("CPU/HMI"))
                {
                    settings.SelectedAnalogInputModule = 0;
                }
                else
                {
                    // The two characters after "Node " are trimmed and parsed, so one- and
                    // two-digit node numbers both work. At least two characters must follow the
                    // label, or Substring throws ArgumentOutOfRangeException.
                    int startIndex = input.IndexOf("Node ") + "Node ".Length;
                    string nodeNumber = input.Substring(startIndex, 2).Trim();
                    settings.SelectedNodeNumber = int.Parse(nodeNumber);

                    int startIndexmodule = input.IndexOf("Expansion Module ") + "Expansion Module ".Length;
                    string module = input.Substring(startIndexmodule, 2).Trim();
                    // On node 0 the module number is kept; on any other node it is reduced by one,
                    // so module 3 on node 2 is stored as 2.
                    settings.SelectedAnalogInputModule = settings.SelectedNodeNumber == 0 ? int.Parse(module) : int.Parse(module) - 1;
                }
            }

            address = address + 1;

            // The method line sets AnalogOutputEnable only for the exact text "Analog output". The
            // output line three steps below sets it again in both branches, so that line decides
            // the final value.
            settings.AnalogOutputEnable = mnemonicList.GetMnemonic(address).Operand.Replace("Output - Method", string.Empty).Trim() == "Analog output" ? true : false;
            address = address + 1;
            // The analog and digital value flags are true only for the exact text "Enabled".
            settings.AnalogValue = mnemonicList.GetMnemonic(address).Operand.Replace("Output - Analog Value", string.Empty).Trim() == "Enabled" ? true : false;
            address = address + 1;
            settings.DigitalValue = mnemonicList.GetMnemonic(address).Operand.Replace("Output - Digital Value", string.Empty).Trim() == "Enabled" ? true : false;
            address = address + 1;
            string outputData = mnemonicList.GetMnemonic(address).Operand.Replace("Output", string.Empty).Trim();
            // Parsed like the input line: the last character gives the output number, and
            // "CPU/HMI" gives module 0. Otherwise node and module are read from two characters
            // after their labels, with the module reduced by one off node 0.
            if (outputData.Contains("Data Register"))
            {
                settings.AnalogOutputEnable = false;
            }
            else
            {
                settings.AnalogOutputEnable = true;
                var analogOutput = outputData.Trim().Substring(outputData.Length - 1, 1);
                settings.SelectedAnalogOutput = int.Parse(analogOutput);

                if (outputData.Contains("CPU/HMI"))
                {
                    settings.SelectedAnalogOutputModule = 0;
                }
                else
                {
                    int startIndex = outputData.IndexOf("Node ") + "Node ".Length;
                    string nodeNumber = outputData.Substring(startIndex, 2).Trim();
                    settings.SelectedAnalogOutputNodeNumber = int.Parse(nodeNumber);

                    int startIndexmodule = outputData.IndexOf("Expansion Module ") + "Expansion Module ".Length;
                    string module = outputData.Substring(startIndexmodule, 2).Trim();
                    settings.SelectedAnalogOutputModule = settings.SelectedAnalogOutputNodeNumber == 0 ? int.Parse(module) : int.Parse(module) - 1;
                }
            }

            address = address + 1;
            string outputdatamax = mnemonicList.GetMnemonic(address).Operand.Replace("Output - Max value of MV", string.Empty).Trim();
            // Maximum and minimum MV are stored as floats, so decimal values are accepted here.
            settings.DataRegisterOutputMaximumValue = float.Parse(outputdatamax);
            address = address + 1;
            string outputdatamin = mnemonicList.GetMnemonic(address).Operand.Replace("Output - Min value of MV", string.Empty).Trim();
            settings.DataRegisterOutputMinimumValue = float.Parse(outputdatamin);

            // Three steps from the minimum MV at start+7 pass over two lines, so the set point is
            // read at start+10.
            address = address + 1;
            address = address + 1;
            address = address + 1;

            string setPoint = mnemonicList.GetMnemonic(address).Operand.Replace("Set Point", string.Empty).Trim();
            settings.SetPoint = float.Parse(setPoint);

            // Skips start+11; Kp is read at start+12, followed by Ki and Kd on the next two lines.
            address = address + 1;
            address = address + 1;
            string kp = mnemonicList.GetMnemonic(address).Operand.Replace("Kp (Gain)", string.Empty).Trim();
            settings.Kp = float.Parse(kp);

            address = address + 1;
            string ki = mnemonicList.GetMnemonic(address).Operand.Replace("Ki (Integral)", string.Empty).Trim();
            settings.Ki = float.Parse(ki);

            address = address + 1;
            string kd = mnemonicList.GetMnemonic(address).Operand.Replace("Kd (Derivative)", string.Empty).Trim();
            settings.Kd = float.Parse(kd);

            // Six steps from Kd at start+14 land on start+20, passing over five lines. The PV
            // lower range value is read there.
            address = address + 1;
            address = address + 5;
            string pvLowerRange = mnemonicList.GetMnemonic(address).Operand.Replace("PV Lower Range Value", string.Empty).Trim();
            settings.PvLowerRangeValue = float.Parse(pvLowerRange);

            address = address + 1;
            string pvUpperRange = mnemonicList.GetMnemonic(address).Operand.Replace("PV Upper Range Value", string.Empty).Trim();
            settings.PvUpperRangeValue = float.Parse(pvUpperRange);

            address = address + 1;
            string spLowLimit = mnemonicList.GetMnemonic(address).Operand.Replace("SP Low Limit", string.Empty).Trim();
            settings.SpLowLimit = float.Parse(spLowLimit);

            address = address + 1;
            string spHighLimit = mnemonicList.GetMnemonic(address).Operand.Replace("SP High Limit", string.Empty).Trim();
            settings.SpHighLimit = float.Parse(spHighLimit);

            address = address + 1;
            string outputMVLowLimit = mnemonicList.GetMnemonic(address).Operand.Replace("Output MV Low Limit", string.Empty).Trim();
            settings.MvLowLimit = float.Parse(outputMVLowLimit);

            address = address + 1;
            string outputMVHighLimit = mnemonicList.GetMnemonic(address).Operand.Replace("Output MV High Limit", string.Empty).Trim();
            settings.MvHighLimit = float.Parse(outputMVHighLimit);

            // Seven steps from the MV high limit at start+25 reach start+32, passing over six
            // lines. The dead band is read there.
            address = address + 1;
            address = address + 1;
            address = address + 1;
            address = address + 1;
            address = address + 1;
            address = address + 1;
            address = address + 1;
            string deadBand = mnemonicList.GetMnemonic(address).Operand.Replace("Dead band", string.Empty).Trim();
            settings.DeadBand = float.Parse(deadBand);

            address = address + 1;
            string stUpdateCycle = mnemonicList.GetMnemonic(address).Operand.Replace("ST Update Cycle", string.Empty).Trim();
            // The ST update cycle is parsed with int.Parse, so a value with a decimal point
            // throws.
            settings.STUpdateCycle = int.Parse(stUpdateCycle);

            address = address + 1;
            string kpLowLimit = mnemonicList.GetMnemonic(address).Operand.Replace("Kp Low Limit", string.Empty).Trim();
            settings.KpLowLimit = float.Parse(kpLowLimit);

            address = address + 1;
            string kpHighLimit = mnemonicList.GetMnemonic(address).Operand.Replace("Kp High Limit", string.Empty).Trim();
            settings.KpHighLimit = float.Parse(kpHighLimit);

            address = address + 1;
            string kiLowLimit = mnemonicList.GetMnemonic(address).Operand.Replace("Ki Low Limit", string.Empty).Trim();
            settings.KiLowLimit = float.Parse(kiLowLimit);

            address = address + 1;
            string kiHighLimit = mnemonicList.GetMnemonic(address).Operand.Replace("Ki High Limit", string.Empty).Trim();
            settings.KiHighLimit = float.Parse(kiHighLimit);

            address = address + 1;
            string controlPeriod = mnemonicList.GetMnemonic(address).Operand.Replace("Control Period", string.Empty).Trim();
            settings.ControlPeriod = float.Parse(controlPeriod);

            // Skips start+39; the ST cycle is read at start+40 as an integer.
            address = address + 1;
            address = address + 1;
            string sTCycle = mnemonicList.GetMnemonic(address).Operand.Replace("ST Cycle", string.Empty).Trim();
            settings.STCycle = int.Parse(sTCycle);

            // Skips start+41. At start+42, DirectControl is true only for the exact text "Direct"
            // and false for any other text.
            address = address + 1;
            address = address + 1;
            if (mnemonicList.GetMnemonic(address).Operand.Replace("Control Action", string.Empty).Trim() == "Direct")
            {
                settings.DirectControl = true;
            }
            else
            {
                settings.DirectControl = false;
            }

            address = address + 1;
            // CascadeControl is true only for the exact text "Cascade".
            if (mnemonicList.GetMnemonic(address).Operand.Replace("Control Mode", string.Empty).Trim() == "Cascade")
            {
                settings.CascadeControl = true;
            }
            else
            {
                settings.CascadeControl = false;
            }

            address = address + 1;
            string cascadePIDDnumber = mnemonicList.GetMnemonic(address).Operand.Replace("Master PIDD", string.Empty).Trim();
            // An empty master number, once its label is removed, is stored as -1; any other text
            // must be an integer.
            if (cascadePIDDnumber == string.Empty)
            {
                settings.CascadePIDDnumber = -1;
            }
            else
            {
                settings.CascadePIDDnumber = int.Parse(cascadePIDDnumber);
            }

            address = address + 1;
            if (mnemonicList.GetMnemonic(address).Operand.Replace("PV Tracking", string.Empty).Trim() == "Enabled")
            {
                settings.PVTrackingEnabled = true;
            }
            else
            {
                settings.PVTrackingEnabled = false;
            }

            address = address + 1;
            // KpDependent is true only for the exact text "Dependent".
            if (mnemonicList.GetMnemonic(address).Operand.Replace("Kp Dependent", string.Empty).Trim() == "Dependent")
            {
                settings.KpDependent = true;
            }
            else
            {
                settings.KpDependent = false;
            }

            address = address + 1;
            if (mnemonicList.GetMnemonic(address).Operand.Replace("Derivative", string.Empty).Trim() == "Enabled")
            {
                settings.DerivativeEnabled = true;
            }
            else
            {
                settings.DerivativeEnabled = false;
            }

            address = address + 1;
            if (mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Decay", string.Empty).Trim() == "Enabled")
            {
                settings.DecayEnabled = true;
            }
            else
            {
                settings.DecayEnabled = false;
            }

            // Skips start+49; self-tuning run permission is read at start+50.
            address = address + 1;
            address = address + 1;
            if (mnemonicList.GetMnemonic(address).Operand.Replace("Self tuning Run permission", string.Empty).Trim() == "Enabled")
            {
                settings.EnableAutoTuning = true;
            }
            else
            {
                settings.EnableAutoTuning = false;
            }

            // Four steps leave address at start+54, the line operand 1 was read from. Operands 2,
            // 3 and 8 lie at start+55 to start+57.
            address = address + 1;
            address = address + 1;
            address = address + 1;
            address = address + 1;
        }
    }
    #endregion
    }
}
