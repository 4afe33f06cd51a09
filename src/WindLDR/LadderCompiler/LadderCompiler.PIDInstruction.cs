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
		/// Reads one PID instruction that starts at entry A. Settings are read in a fixed order
		/// from A+1 to A+49, and the S1, S2 and S3 operands from A+50 to A+52. When settings exist,
		/// address ends at A+52. When there are none, it ends at A+1.
		/// </summary>
		private void ProcessPID(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement, ILadder ladder)
		{
			// The operands sit 50 entries after the instruction, behind the whole settings block,
			// so they are read through num while address walks the settings.
			int num = address + 50;
            address++;
            string operand = mnemonicList.GetMnemonic(num).Operand;
			string inputOperand = operand;
            operand = operand.Replace("S1", "").Trim();
			IMnemonic mnemonic = new Mnemonic(mnemonicList.GetMnemonic(num).Location, mnemonicList.GetMnemonic(num).MnemonicCommand, operand);
			rungElement.SetOperand(1, GetNewOperand(mnemonic, new EnumOperandFieldType[0]));
			num++;
			operand = mnemonicList.GetMnemonic(num).Operand.Replace("S2", "").Trim();
			IMnemonic mnemonic2 = new Mnemonic(mnemonicList.GetMnemonic(num).Location, mnemonicList.GetMnemonic(num).MnemonicCommand, operand);
			rungElement.SetOperand(2, GetNewOperand(mnemonic2, new EnumOperandFieldType[0]));
			num++;
			operand = mnemonicList.GetMnemonic(num).Operand.Replace("S3", "").Trim();
			IMnemonic mnemonic3 = new Mnemonic(mnemonicList.GetMnemonic(num).Location, mnemonicList.GetMnemonic(num).MnemonicCommand, operand);
			rungElement.SetOperand(3, GetNewOperand(mnemonic3, new EnumOperandFieldType[0]));
			// operand was overwritten for S2 and S3, so S1 is taken again from the saved original
			// text.
			operand = inputOperand.Replace("S1", "").Trim();
			// Operand 4 is not in the list. It is derived by advancing S1 by 7.
			string operand2 = GlobalFunctions.IncrementOperand(operand, 7U);
			IMnemonic mnemonic4 = new Mnemonic();
			mnemonic4.Operand = operand2;
			rungElement.SetOperand(4, GetNewOperand(mnemonic4, new EnumOperandFieldType[0]));
			rungElement.GetOperandList();
			// A configuration of any other type makes this cast throw. A null configuration skips
			// every setting.
			PIDTouchSettings pidtouchSettings = (PIDTouchSettings)rungElement.RungElementConfiguration;
			if (pidtouchSettings != null)
			{
				// Without an "Input " entry, AnalogInput and DataRregister keep their previous
				// values. The entry is still consumed.
				if (mnemonicList.GetMnemonic(address).Operand.Contains("Input "))
				{
                    string text = mnemonicList.GetMnemonic(address).Operand.Replace("Input ", "").Trim();
					pidtouchSettings.PIDTouchInputSettings.AnalogInput = (text.Contains("Analog"));
                    pidtouchSettings.PIDTouchInputSettings.DataRregister = !pidtouchSettings.PIDTouchInputSettings.AnalogInput;
				}
                address++;
				string text2 = mnemonicList.GetMnemonic(address).Operand.Trim();
				// DataRregister must be set before this point. It chooses which field receives the
				// data type, and later the max and min values.
				if (pidtouchSettings.PIDTouchInputSettings.DataRregister)
				{
					pidtouchSettings.PIDTouchInputSettings.DataType = (text2.Contains("Integer") ? 0 : 1);
				}
				else
				{
					pidtouchSettings.PIDTouchInputSettings.DataTypeForPV = (text2.Contains("Integer") ? 0 : 1);
				}
                address++;
				string text3 = mnemonicList.GetMnemonic(address).Operand.Trim();
                pidtouchSettings.PIDTouchInputSettings.CmbAnalogInput = Convert.ToInt32(text3.Trim());
                address++;
				string text4 = mnemonicList.GetMnemonic(address).Operand.Replace("Output", "").Trim();
				pidtouchSettings.PIDTouchOutputSettingss.AnalogOutput = (text4.Contains("Analog"));
                pidtouchSettings.PIDTouchOutputSettingss.DataRregisterOutput = !pidtouchSettings.PIDTouchOutputSettingss.AnalogOutput;
                address++;
				string text5 = mnemonicList.GetMnemonic(address).Operand.Trim();
				int num3 = 0;
				// "Disable" is tested before "Limit". Any other text gives 2, and the MV upper
				// limit below depends on that value.
				if (text5.Contains("Disable"))
				{
					num3 = 0;
				}
				else if (text5.Contains("Limit"))
				{
					num3 = 1;
				}
				else
				{
					num3 = 2;
				}
                pidtouchSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit = Convert.ToInt32(num3);
                address++;
				// Only an exact "Reverse" gives 0. Any other text gives 1.
				string text6 = (mnemonicList.GetMnemonic(address).Operand.Trim() == "Reverse") ? "0" : "1";
                pidtouchSettings.PIDTouchControlSettingss.ControlAction = Convert.ToInt32(text6);
                address++;
				string text7 = mnemonicList.GetMnemonic(address).Operand.Trim();
                pidtouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput = Convert.ToInt32(text7.Trim());
                address++;
				string text8 = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchInputSettings.DataRregister)
				{
                    pidtouchSettings.PIDTouchInputSettings.MaxValue = Convert.ToInt32(text8.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchInputSettings.MaxValuePV = Convert.ToInt32(text8.Trim());
				}
                address++;
				string text9 = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchInputSettings.DataRregister)
				{
                    pidtouchSettings.PIDTouchInputSettings.MinValue = Convert.ToInt32(text9.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchInputSettings.MinValuePV = Convert.ToInt32(text9.Trim());
				}
                address++;
				string text10 = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchOutputSettingss.DataRregisterOutput)
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MaxValueOutput = Convert.ToInt32(text10.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MaxValueMV = Convert.ToInt32(text10.Trim());
				}
                address++;
				string text11 = mnemonicList.GetMnemonic(address).Operand.Trim();
				if (pidtouchSettings.PIDTouchOutputSettingss.DataRregisterOutput)
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MinValueOutput = Convert.ToInt32(text11.Trim());
				}
				else
				{
                    pidtouchSettings.PIDTouchOutputSettingss.MinValueMV = Convert.ToInt32(text11.Trim());
				}
                // These four entries, A+12 to A+14 and the step to A+15, are skipped without being
                // read.
                address++;
                address++;
                address++;
                address++;
				string text12 = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 1 ", "").Trim();
                pidtouchSettings.PIDTouchInputSettings.HighAlarmValue = Convert.ToInt32(text12.Trim());
                address++;
				string text13 = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm 2 ", "").Trim();
                pidtouchSettings.PIDTouchInputSettings.LowAlarmValue = Convert.ToInt32(text13.Trim());
                address++;
				string text14 = mnemonicList.GetMnemonic(address).Operand.Replace("Sampling Period ", "").Trim();
				// A value with no decimal point is in hundredths, so "150" becomes 1.5. A value
				// with a point is used as written.
				if (text14.Contains("."))
				{
                    pidtouchSettings.PIDTouchInputSettings.SamplingPeriod = double.Parse(text14.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					double samplingPeriod = double.Parse(text14.Trim()) / 100.0;
                    pidtouchSettings.PIDTouchInputSettings.SamplingPeriod = samplingPeriod;
				}
                address++;
				string text15 = mnemonicList.GetMnemonic(address).Operand.Replace("Control Mode ", "").Trim();
				// Unlisted text passes through unchanged, so it must already be numeric or
				// Convert.ToInt32 throws.
				switch (text15)
				{
				case "PI":
					text15 = "2";
					break;
				case "P":
					text15 = "1";
					break;
				case "PD":
					text15 = "3";
					break;
				case "PID":
					text15 = "0";
					break;
				}
                pidtouchSettings.PIDTouchControlSettingss.ControlMode = Convert.ToInt32(text15.Trim());
                address++;
				string text16 = mnemonicList.GetMnemonic(address).Operand.Replace("SP ", "").Trim();
                pidtouchSettings.PIDTouchControlSettingss.SetPoint = Convert.ToInt32(text16.Trim());
                address++;
				string text17 = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band ", "").Trim();
				if (text17.Contains("."))
				{
                    pidtouchSettings.PIDTouchControlSettingss.ProportionalBand = double.Parse(text17.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					double proportionalBand = double.Parse(text17.Trim()) / 100.0;
                    pidtouchSettings.PIDTouchControlSettingss.ProportionalBand = proportionalBand;
				}
                address++;
				// The label has no trailing space here. Trim removes the leftover space.
				string text18 = mnemonicList.GetMnemonic(address).Operand.Replace("Integral Time", "").Trim();
				if (text18.Contains("."))
				{
                    pidtouchSettings.PIDTouchControlSettingss.IntegralTime = double.Parse(text18.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					// Integral and derivative times without a point are in tenths, so "25" becomes
					// 2.5.
					double integralTime = double.Parse(text18.Trim()) / 10.0;
                    pidtouchSettings.PIDTouchControlSettingss.IntegralTime = integralTime;
				}
                address++;
				string text19 = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Time", "").Trim();
				if (text19.Contains("."))
				{
                    pidtouchSettings.PIDTouchControlSettingss.DerivativeTime = double.Parse(text19.Trim(), CultureInfo.InvariantCulture);
				}
				else
				{
					double derivativeTime = double.Parse(text19.Trim()) / 10.0;
                    pidtouchSettings.PIDTouchControlSettingss.DerivativeTime = derivativeTime;
				}
                address++;
				string text20 = mnemonicList.GetMnemonic(address).Operand.Replace("Derivative Gain", "").Trim();
                // Convert.ToByte accepts only 0 to 255 and throws OverflowException outside that
                // range. The same applies to ARW.
                pidtouchSettings.PIDTouchControlSettingss.DerivativeGain = Convert.ToByte(text20.Trim());
                address++;
				string text21 = mnemonicList.GetMnemonic(address).Operand.Replace("ARW", "").Trim();
                pidtouchSettings.PIDTouchControlSettingss.AntiRestWindup = Convert.ToByte(text21.Trim());
                address++;
				string text22 = mnemonicList.GetMnemonic(address).Operand.Replace("AT Bias ", "").Trim();
                pidtouchSettings.PIDTouchControlSettingss.AtsBias = Convert.ToInt32(text22.Trim());
                address++;
				string text23 = mnemonicList.GetMnemonic(address).Operand.Replace("MV Upper Limit ", "").Trim();
				int num4;
				// In mode 2 the stored upper limit is offset by 10000, so "10500" becomes 500.
				if (pidtouchSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit == 2)
				{
					num4 = Convert.ToInt32(text23) - 10000;
					text23 = num4.ToString();
				}
                pidtouchSettings.PIDTouchOutputSettingss.UpperLimit = Convert.ToInt32(text23.Trim());
                address++;
				string text24 = mnemonicList.GetMnemonic(address).Operand.Replace("MV Lower Limit", "").Trim();
                pidtouchSettings.PIDTouchOutputSettingss.LowerLimit = Convert.ToInt32(text24.Trim());
                address++;
				string text25 = mnemonicList.GetMnemonic(address).Operand.Replace("MV Rate Of Change ", "").Trim();
                pidtouchSettings.PIDTouchOutputSettingss.OutputMVRateOfChange = Convert.ToInt32(text25.Trim());
                address++;
				string operand3 = mnemonicList.GetMnemonic(address).Operand.Replace("Manual MV", "").Trim();
				// Manual MV is always divided by 100, whether or not it has a point. For example,
				// "5000" becomes 50.0.
				double manualModeOutputMV = double.Parse(operand3.Trim()) / 100.0;
                pidtouchSettings.PIDTouchOutputSettingss.ManualModeOutputMV = manualModeOutputMV;
                // These three steps skip entries A+30 and A+31.
                address++;
                address++;
                address++;
				string text26 = mnemonicList.GetMnemonic(address).Operand.Replace("Proportional Band Offset", "").Trim();
                pidtouchSettings.PIDTouchOutputSettingss.ProportionalBandOffset = Convert.ToInt32(text26.Trim());
                address++;
				string operand4 = mnemonicList.GetMnemonic(address).Operand.Replace("Control Period", "").Trim();
				// Control period is always in tenths, so "10" becomes 1.0.
				double controlPeriod = double.Parse(operand4.Trim()) / 10.0;
                pidtouchSettings.PIDTouchOutputSettingss.ControlPeriod = controlPeriod;
                address++;
				// Alarms labelled 3 to 6 go to list indices 0 to 3. Each alarm uses four entries
				// in turn: type, value, hysteresis and delay. The 16 entries run from A+34 to
				// A+49, so PIDTouchAlarmSettingsList must hold at least four items.
				int num5 = 3;
				for (int i = 0; i < 4; i++)
				{
					string text27 = mnemonicList.GetMnemonic(address).Operand.Replace("Alarm " + num5.ToString(), "").Trim();
					if (text27 != null)
					{
						// The length is checked first and the exact text second. Known type names
						// become codes 0 to 9. Other text is kept and must be numeric.
						switch (text27.Length)
						{
						case 2:
							if (text27 == "No")
							{
								text27 = Convert.ToString(0);
							}
							break;
						case 11:
							switch (text27[0])
							{
							case 'L':
								if (text27 == "Lower Limit")
								{
									text27 = "2";
								}
								break;
							case 'P':
								if (text27 == "Process Low")
								{
									text27 = "6";
								}
								break;
							case 'U':
								if (text27 == "Upper Limit")
								{
									text27 = "1";
								}
								break;
							}
							break;
						case 12:
							if (text27 == "Process High")
							{
								text27 = "5";
							}
							break;
						case 18:
							if (text27 == "Upper/Lower Limits")
							{
								text27 = "3";
							}
							break;
						case 19:
							switch (text27[0])
							{
							case 'L':
								if (text27 == "Lower Limit Standby")
								{
									text27 = "8";
								}
								break;
							case 'U':
								if (text27 == "Upper Limit Standby")
								{
									text27 = "7";
								}
								break;
							}
							break;
						case 24:
							if (text27 == "Upper/Lower Limits Range")
							{
								text27 = "4";
							}
							break;
						case 26:
							if (text27 == "Upper/Lower Limits Standby")
							{
								text27 = "9";
							}
							break;
						}
					}
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchAlarmType = Convert.ToInt32(text27.Trim());
                    address++;
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchAlarmValue = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address++;
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchHysteresis = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address++;
                    pidtouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList[i].PIDTouchDelay = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand.Trim());
                    address++;
					num5++;
				}
                // These two steps move address from A+50 to A+52, past the S1 to S3 entries that
                // were already read through num.
                address++;
                address++;
			}
		}
	}
}
