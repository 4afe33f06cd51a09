/*
 * Rebuilds a PID instruction's rung element from a flat run of mnemonic entries, as one part of
 * the partial LadderCompiler class. ProcessPID treats the entry at address as the instruction and
 * reads the three source operands from the entries 50, 51 and 52 places after it. It derives a
 * fourth operand from the first. It then walks the entries in between one at a time, strips each
 * entry's text label, and converts the rest into fields of the element's PIDTouchSettings, scaling
 * some numbers and mapping some names to codes. Each entry is tied to its field only by its
 * position, and because address is passed by reference, the caller sees where decoding stopped.
 */
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.MessageHandler;
using WindLDR.DataClasses;
using System.Linq;
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.DataClasses.Instructions;
using System.ComponentModel.Design;
using System.Globalization;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
	{
		/// <summary>
		/// address comes in pointing at the instruction entry. When settings are decoded, it leaves
		/// 52 entries further on.
		/// </summary>
		private void ProcessPID(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement, ILadder ladder)
		{
			// The operands sit 50 entries after the instruction, behind the whole settings block,
			// so they are read through operandAddress while address walks the settings.
			int operandAddress = address + 50;
            // address now points at the first settings entry (instruction + 1), which the Input
            // check below reads.
            address++;
            // inputOperand keeps the unstripped S1 text, so operand 4 can still be derived from it
            // after operand is reused for S2 and S3.
            string operand = mnemonicList.GetMnemonic(operandAddress).Operand;
			string inputOperand = operand;
            // Replace removes every occurrence of the label S1, not only a leading one, before the
            // text is trimmed.
            operand = operand.Replace("S1", "").Trim();
			// The rebuilt mnemonic keeps the source entry's Location and MnemonicCommand and
			// carries only the stripped operand text. It reaches GetNewOperand with an empty
			// field-type array.
			IMnemonic mnemonic = new Mnemonic(mnemonicList.GetMnemonic(operandAddress).Location, mnemonicList.GetMnemonic(operandAddress).MnemonicCommand, operand);
			rungElement.SetOperand(1, GetNewOperand(mnemonic, new EnumOperandFieldType[0]));
			operandAddress++;
			operand = mnemonicList.GetMnemonic(operandAddress).Operand.Replace("S2", "").Trim();
			IMnemonic mnemonic2 = new Mnemonic(mnemonicList.GetMnemonic(operandAddress).Location, mnemonicList.GetMnemonic(operandAddress).MnemonicCommand, operand);
			rungElement.SetOperand(2, GetNewOperand(mnemonic2, new EnumOperandFieldType[0]));
			operandAddress++;
			operand = mnemonicList.GetMnemonic(operandAddress).Operand.Replace("S3", "").Trim();
			IMnemonic mnemonic3 = new Mnemonic(mnemonicList.GetMnemonic(operandAddress).Location, mnemonicList.GetMnemonic(operandAddress).MnemonicCommand, operand);
			rungElement.SetOperand(3, GetNewOperand(mnemonic3, new EnumOperandFieldType[0]));
			operand = inputOperand.Replace("S1", "").Trim();
			// Operand 4 is not read from the list. It is derived from S1's stripped text with
			// GlobalFunctions.IncrementOperand and a step of 7, and placed in an otherwise empty
			// Mnemonic.
			string s1Plus7 = GlobalFunctions.IncrementOperand(operand, 7U);
			IMnemonic mnemonic4 = new Mnemonic();
			mnemonic4.Operand = s1Plus7;
			rungElement.SetOperand(4, GetNewOperand(mnemonic4, new EnumOperandFieldType[0]));
			rungElement.GetOperandList();
			// The direct cast throws InvalidCastException if the configuration is some other type.
			// A null configuration skips all settings decoding, and address then stays at
			// instruction + 1.
			PIDTouchSettings pidtouchSettings = (PIDTouchSettings)rungElement.RungElementConfiguration;
			if (pidtouchSettings != null)
			{
				// Only an entry containing "Input " updates the input kind. Otherwise AnalogInput
				// and DataRregister keep their earlier values, which still steer the data type and
				// max/min choices below.
				if (mnemonicList.GetMnemonic(address).Operand.Contains("Input "))
				{
                    string inputKind = mnemonicList.GetMnemonic(address).Operand.Replace("Input ", "").Trim();
					// DataRregister is always set to the opposite of AnalogInput, so exactly one
					// of the two is true. Any text containing Analog counts as analog.
					pidtouchSettings.PIDTouchInputSettings.AnalogInput = (inputKind.Contains("Analog"));
                    pidtouchSettings.PIDTouchInputSettings.DataRregister = !pidtouchSettings.PIDTouchInputSettings.AnalogInput;
				}
                address++;
				string inputDataType = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchInputSettings.DataRregister)
				{
					// Integer maps to 0 and any other text to 1. The code goes to DataType for a
					// data-register input and to DataTypeForPV otherwise.
					pidtouchSettings.PIDTouchInputSettings.DataType = (inputDataType.Contains("Integer") ? 0 : 1);
				}
				else
				{
					pidtouchSettings.PIDTouchInputSettings.DataTypeForPV = (inputDataType.Contains("Integer") ? 0 : 1);
				}
                address++;
				string analogInput = mnemonicList.GetMnemonic(address).Operand.Trim();
                // Convert.ToInt32 on a string throws FormatException for non-numeric text, here
                // and in every numeric entry below.
                pidtouchSettings.PIDTouchInputSettings.CmbAnalogInput = Convert.ToInt32(analogInput.Trim());
                address++;
				string outputKind = mnemonicList.GetMnemonic(address).Operand.Replace("Output", "").Trim();
				pidtouchSettings.PIDTouchOutputSettingss.AnalogOutput = (outputKind.Contains("Analog"));
                pidtouchSettings.PIDTouchOutputSettingss.DataRregisterOutput = !pidtouchSettings.PIDTouchOutputSettingss.AnalogOutput;
                address++;
				string mvLimitMode = mnemonicList.GetMnemonic(address).Operand.Trim();
				int mvLimit = 0;
				// Disable is tested before Limit, so a text holding both maps to 0. A text holding
				// neither maps to 2, the mode that later shifts the MV upper limit.
				if (mvLimitMode.Contains("Disable"))
				{
					mvLimit = 0;
				}
				else if (mvLimitMode.Contains("Limit"))
				{
					mvLimit = 1;
				}
				else
				{
					mvLimit = 2;
				}
                pidtouchSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit = Convert.ToInt32(mvLimit);
                address++;
				// Only the exact trimmed text Reverse gives action 0; every other text gives 1.
				string controlAction = (mnemonicList.GetMnemonic(address).Operand.Trim() == "Reverse") ? "0" : "1";
                pidtouchSettings.PIDTouchControlSettingss.ControlAction = Convert.ToInt32(controlAction);
                address++;
				string analogOutput = mnemonicList.GetMnemonic(address).Operand.Trim();
                pidtouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput = Convert.ToInt32(analogOutput.Trim());
                address++;
				string maxValue = mnemonicList.GetMnemonic(address).Operand.Trim();
				// As with the data type, the input max and min go to the data-register fields or
				// the PV fields depending on DataRregister. The output max and min follow
				// DataRregisterOutput the same way.
				if (pidtouchSettings.PIDTouchInputSettings.DataRregister)
				{
                    pidtouchSettings.PIDTouchInputSettings.MaxValue = Convert.ToInt32(maxValue.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchInputSettings.MaxValuePV = Convert.ToInt32(maxValue.Trim());
				}
                address++;
				string minValue = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchInputSettings.DataRregister)
				{
                    pidtouchSettings.PIDTouchInputSettings.MinValue = Convert.ToInt32(minValue.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchInputSettings.MinValuePV = Convert.ToInt32(minValue.Trim());
				}
                address++;
				string outputMaxValue = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchOutputSettingss.DataRregisterOutput)
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MaxValueOutput = Convert.ToInt32(outputMaxValue.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MaxValueMV = Convert.ToInt32(outputMaxValue.Trim());
				}
                address++;
				string outputMinValue = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchOutputSettingss.DataRregisterOutput)
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MinValueOutput = Convert.ToInt32(outputMinValue.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MinValueMV = Convert.ToInt32(outputMinValue.Trim());
				}
                // Entries instruction + 12 to + 14 are stepped over unread, so the high alarm
                // value comes from instruction + 15.
                address++;
                address++;
                address++;
                address++;
				// Alarms 1 and 2 are stored here as plain high and low alarm values. Alarms 3 to 6
				// get the full type, value, hysteresis and delay set in the loop at the end.
				string highAlarmValue = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 1 ", "").Trim();
                pidtouchSettings.PIDTouchInputSettings.HighAlarmValue = Convert.ToInt32(highAlarmValue.Trim());
                address++;
				string lowAlarmValue = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 2 ", "").Trim();
                pidtouchSettings.PIDTouchInputSettings.LowAlarmValue = Convert.ToInt32(lowAlarmValue.Trim());
                address++;
				string samplingPeriodText = mnemonicList.GetMnemonic(address).Operand.Replace("Sampling Period ", "").Trim();
				// A text with a decimal point is taken as written, in invariant culture. A whole
				// number is read in hundredths, so "150" becomes 1.5. The whole-number branch
				// parses with the current culture.
				if (samplingPeriodText.Contains("."))
				{
                    pidtouchSettings.PIDTouchInputSettings.SamplingPeriod = double.Parse(samplingPeriodText.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					double samplingPeriod = double.Parse(samplingPeriodText.Trim()) / 100.0;
                    pidtouchSettings.PIDTouchInputSettings.SamplingPeriod = samplingPeriod;
				}
                address++;
				string controlMode = mnemonicList.GetMnemonic(address).Operand.Replace("Control Mode ", "").Trim();
				// Named modes map to codes: PID 0, P 1, PI 2, PD 3. Any other text passes through
				// unchanged and must already be a number for the conversion below.
				switch (controlMode)
				{
				case "PI":
					controlMode = "2";
					break;
				case "P":
					controlMode = "1";
					break;
				case "PD":
					controlMode = "3";
					break;
				case "PID":
					controlMode = "0";
					break;
				}
                pidtouchSettings.PIDTouchControlSettingss.ControlMode = Convert.ToInt32(controlMode.Trim());
                address++;
				string setPoint = mnemonicList.GetMnemonic(address).Operand.Replace("SP ", "").Trim();
                pidtouchSettings.PIDTouchControlSettingss.SetPoint = Convert.ToInt32(setPoint.Trim());
                address++;
				string proportionalBandText = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band ", "").Trim();
				// Same rule as the sampling period: "250" gives 2.5, while "2.5" is kept as 2.5.
				if (proportionalBandText.Contains("."))
				{
                    pidtouchSettings.PIDTouchControlSettingss.ProportionalBand = double.Parse(proportionalBandText.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					double proportionalBand = double.Parse(proportionalBandText.Trim()) / 100.0;
                    pidtouchSettings.PIDTouchControlSettingss.ProportionalBand = proportionalBand;
				}
                address++;
				string integralTimeText = mnemonicList.GetMnemonic(address).Operand.Replace("Integral Time", "").Trim();
				// For whole numbers, integral and derivative times are read in tenths rather than
				// hundredths, so "25" gives 2.5.
				if (integralTimeText.Contains("."))
				{
                    pidtouchSettings.PIDTouchControlSettingss.IntegralTime = double.Parse(integralTimeText.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					double integralTime = double.Parse(integralTimeText.Trim()) / 10.0;
                    pidtouchSettings.PIDTouchControlSettingss.IntegralTime = integralTime;
				}
                address++;
				string derivativeTimeText = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Time", "").Trim();
				if (derivativeTimeText.Contains("."))
				{
                    pidtouchSettings.PIDTouchControlSettingss.DerivativeTime = double.Parse(derivativeTimeText.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					double derivativeTime = double.Parse(derivativeTimeText.Trim()) / 10.0;
                    pidtouchSettings.PIDTouchControlSettingss.DerivativeTime = derivativeTime;
				}
                address++;
				string derivativeGain = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Gain", "").Trim();
                // Convert.ToByte limits derivative gain and ARW to 0 through 255 and throws
                // OverflowException outside that range.
                pidtouchSettings.PIDTouchControlSettingss.DerivativeGain = Convert.ToByte(derivativeGain.Trim());
                address++;
				string antiResetWindup = mnemonicList.GetMnemonic(address).Operand.Replace("ARW", "").Trim();
                pidtouchSettings.PIDTouchControlSettingss.AntiRestWindup = Convert.ToByte(antiResetWindup.Trim());
                address++;
				string atBias = mnemonicList.GetMnemonic(address).Operand.Replace("AT Bias ", "").Trim();
                pidtouchSettings.PIDTouchControlSettingss.AtsBias = Convert.ToInt32(atBias.Trim());
                address++;
				string mvUpperLimit = mnemonicList.GetMnemonic(address).Operand.Replace("MV Upper Limit ", "").Trim();
				int upperLimit;
				// In MV limit mode 2, the stored upper limit carries an offset of 10000, which is
				// removed here: "10080" becomes 80. Other modes keep the number as read.
				if (pidtouchSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit == 2)
				{
					upperLimit = Convert.ToInt32(mvUpperLimit) - 10000;
					mvUpperLimit = upperLimit.ToString();
				}
                pidtouchSettings.PIDTouchOutputSettingss.UpperLimit = Convert.ToInt32(mvUpperLimit.Trim());
                address++;
				string mvLowerLimit = mnemonicList.GetMnemonic(address).Operand.Replace("MV Lower Limit", "").Trim();
                pidtouchSettings.PIDTouchOutputSettingss.LowerLimit = Convert.ToInt32(mvLowerLimit.Trim());
                address++;
				string mvRateOfChange = mnemonicList.GetMnemonic(address).Operand.Replace("MV Rate Of Change ", "").Trim();
                pidtouchSettings.PIDTouchOutputSettingss.OutputMVRateOfChange = Convert.ToInt32(mvRateOfChange.Trim());
                address++;
				string manualMVText = mnemonicList.GetMnemonic(address).Operand.Replace("Manual MV", "").Trim();
				// Manual MV has no decimal-point branch, so its text is always read in hundredths:
				// "505" gives 5.05. The control period below is always read in tenths.
				double manualModeOutputMV = double.Parse(manualMVText.Trim()) / 100.0;
                pidtouchSettings.PIDTouchOutputSettingss.ManualModeOutputMV = manualModeOutputMV;
                // Entries instruction + 30 and + 31 are stepped over unread, so the proportional
                // band offset comes from instruction + 32.
                address++;
                address++;
                address++;
				string proportionalBandOffset = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band Offset", "").Trim();
                pidtouchSettings.PIDTouchOutputSettingss.ProportionalBandOffset = Convert.ToInt32(proportionalBandOffset.Trim());
                address++;
				string controlPeriodText = mnemonicList.GetMnemonic(address).Operand.Replace("Control Period", "").Trim();
				double controlPeriod = double.Parse(controlPeriodText.Trim()) / 10.0;
                pidtouchSettings.PIDTouchOutputSettingss.ControlPeriod = controlPeriod;
                address++;
				// address is at instruction + 34 here. Four alarms of four entries each then take
				// it to instruction + 50, where the S1 operand sits.
				int alarmNumber = 3;
				// Alarm labels run from 3 to 6 while list indexes run from 0 to 3, so
				// PIDTouchAlarmSettingsList needs at least four entries.
				for (int i = 0; i < 4; i++)
				{
					string alarmType = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm " + alarmNumber.ToString(), "").Trim();
					if (alarmType != null)
					{
						// The length switch and the first-letter switch act as an exact text
						// lookup. The codes are: No 0, Upper Limit 1, Lower Limit 2, Upper/Lower
						// Limits 3, Upper/Lower Limits Range 4, Process High 5, Process Low 6,
						// Upper Limit Standby 7, Lower Limit Standby 8, Upper/Lower Limits Standby
						// 9. For example, "Process Low" is 11 characters and starts with P, so it
						// becomes "6". Unmatched text is left as is and must be numeric.
						switch (alarmType.Length)
						{
						case 2:
							if (alarmType == "No")
							{
								alarmType = Convert.ToString(0);
							}
							break;
						case 11:
							switch (alarmType[0])
							{
							case 'L':
								if (alarmType == "Lower Limit")
								{
									alarmType = "2";
								}
								break;
							case 'P':
								if (alarmType == "Process Low")
								{
									alarmType = "6";
								}
								break;
							case 'U':
								if (alarmType == "Upper Limit")
								{
									alarmType = "1";
								}
								break;
							}
							break;
						case 12:
							if (alarmType == "Process High")
							{
								alarmType = "5";
							}
							break;
						case 18:
							if (alarmType == "Upper/Lower Limits")
							{
								alarmType = "3";
							}
							break;
						case 19:
							switch (alarmType[0])
							{
							case 'L':
								if (alarmType == "Lower Limit Standby")
								{
									alarmType = "8";
								}
								break;
							case 'U':
								if (alarmType == "Upper Limit Standby")
								{
									alarmType = "7";
								}
								break;
							}
							break;
						case 24:
							if (alarmType == "Upper/Lower Limits Range")
							{
								alarmType = "4";
							}
							break;
						case 26:
							if (alarmType == "Upper/Lower Limits Standby")
							{
								alarmType = "9";
							}
							break;
						}
					}
                    // Each alarm takes four consecutive entries in the order type, value,
                    // hysteresis, delay.
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchAlarmType = Convert.ToInt32(alarmType.Trim());
                    address++;
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchAlarmValue = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address++;
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchHysteresis = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address++;
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchDelay = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address++;
					alarmNumber++;
				}
                // These two steps move address from A+50 to A+52, past the S1 to S3 entries that
                // were already read through operandAddress.
                address++;
                address++;
			}
		}
	}
}
