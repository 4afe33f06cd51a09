/*
 * Converts the function area settings held in a FAS_FC6A_Book object into a freshly reset FAS_FC6A
 * object for the target PLC, and returns the filled target. ModifyFAS first clears the target and
 * converts the expansion modules. It then prunes modules the target does not support and writes
 * the cartridge data, so the ladder's expansion info can be rebuilt from it. Next it copies or
 * adapts each group of settings in turn: operation switch, keep/clear ranges, special inputs and
 * HSC parameters, input filters, analog inputs, network, communication ports, security, time,
 * connection and HMI module data, adding info-window warnings for settings that are dropped or
 * forced to new values. Besides the target object it writes GlobalFunctions.IsEndianUpperWord, the
 * ladder's expansion info and the ladder's protocol table list. It ends by writing the data
 * members into the FAS data in two passes and rewriting the cartridge data.
 */
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	using CommonExceptions;
	using CommonInterfaces.RungManagement;
	using DataClasses.ExpansionModules;
	using Globals.Enums;
	using Globals.Functions;
	using Globals.PLCTypeDependentFunctionalities;
	using MessageHandler;
	using System;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
	using UserControls;

	/// <summary>
	/// Base class for Function Area Setting
	/// </summary>
	public partial class FASFunctions
	{
		/// <summary>
		/// Modifies the FAS data.
		/// </summary>
		/// <param name="fasFC6ABrickNew">The fas FC6A brick new.</param>
		/// <param name="newPLC">The new PLC.</param>
		/// <param name="fasFC6ABookOld">The fas FC6A book old.</param>
		/// <param name="oldPLC">The old PLC.</param>
		/// <param name="ladder">The ladder.</param>
		public IFunctionAreaSettings ModifyFAS(FAS_FC6A fasFC6ABrickNew, IPlc newPLC, FAS_FC6A_Book fasFC6ABookOld, IPlc oldPLC, ILadder ladder)
		{
			// Clear old setting
			fasFC6ABrickNew.InitializeFunctionAreaSetting();
			// Both resets come first, so every setting not copied below keeps the target's initial
			// value, and module conversion starts from a reset module state.
			fasFC6ABrickNew.InitializeExpansionModuleSettings();
			// Convert expansion module settings
			ConvertExpansionModuleSettings(newPLC, fasFC6ABrickNew, oldPLC, fasFC6ABookOld);

			// Remove the settings of expansion modules which are not supported by the target PLC.
			if (newPLC.GetPLCType() == EnumPLCTypes.FC6A_Brick_CAN_E)
			{
				// Runs only for a CAN_E target and after ConvertExpansionModuleSettings, so the
				// modules converted just above are taken away again for that type.
				RemoveAllExpansionModule(ladder, fasFC6ABrickNew);
			}
			if (PLCTypeDependentFunctionality.GetInstance(newPLC.GetPLCType()).SupportsSafetyRelayModule() == false)
			{
				// The capability check uses the target's PLC type, so the safety relay module is
				// removed only when that type reports no support.
				RemoveSafetyRelayModule(ladder, fasFC6ABrickNew);
			}

			// Get external master settings from old PLC.
			string externalMaster = string.Empty; int externalMasterPosition = 0;
			// Both values are passed by ref and start as an empty string and 0; the booster branch
			// below runs only if this call leaves externalMaster non-empty.
			fasFC6ABookOld.GetExpansionInterfaceModuleOnExternalMasterSettings(ref externalMaster, ref externalMasterPosition);

			// Configure Booster module info to the FAS of new PLC.
			if ((FC6AExpansionModulesInfo.IsBoosterModuleSupportedForCurrentPLC() == true) && (string.IsNullOrEmpty(externalMaster) == false))
			{
				string externalMasterModel = string.Empty; 
				int externalMasterPositionOld = 0;
				// Only whether this call leaves externalMasterModel non-empty matters to the
				// position adjustment below.
				fasFC6ABookOld.GetExternalMasterModule(ref externalMasterModel, ref externalMasterPositionOld);
				// Consider EIM only otherwise NonBooster EIM, position +1.
				if (string.IsNullOrEmpty(externalMasterModel) == false)
				{
					// Worked example: an external master reported at position 3 is written to the
					// new settings as position 2 when a model string was found, and stays 3 when
					// none was.
					externalMasterPosition = externalMasterPosition - 1;
				}
				// Marks the booster as used in the target, at the adjusted position and with the
				// old external master string.
				fasFC6ABrickNew.WriteUsedInfoOfBooster(true, externalMasterPosition, externalMaster);
			}
			else
			{
				// Reached when the booster is unsupported for the current PLC or when no external
				// master was found, so any booster module is removed from the ladder and target.
				RemoveBoosterModule(ladder, fasFC6ABrickNew);
			}

			// Convert FC6A WindLDR HMI Module settings if possible.
			if (FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC() == true)
			{
				// Copy web browser setting from old to new PLC.
				fasFC6ABrickNew.FunctionAreaSettings[3294] = fasFC6ABookOld.FunctionAreaSettings[12389];
			}
			else
			{
				// Without HMI module support the web browser byte is not copied and the HMI module
				// is removed; the HMI settings block further down is decided separately by the
				// cut-down checks.
				RemoveHMIModule(fasFC6ABrickNew, ladder);
			}
			
			// Accepts cartridge IDs 0 to 3 and 9 to 11 inclusive; for example 2 and 10 pass, while
			// 5 and 0xFF fail. It gates the copy of the third cartridge setting below.
			Func<byte, bool> isCartridgeValidFor_R32_0x = (cartridgeID) => ((cartridgeID <= 3) ||
				(cartridgeID >= 9 && cartridgeID <= 11));

			// Copy Analog cartridge settings from old to new PLC.
			if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) == false || FC6AExpansionModulesInfo.IsCartridgeBaseModuleSupported() == true)
			{
				// Slot 1 cartridge data is copied unless the target is a book cut-down model and
				// cartridge base modules are unsupported.
				fasFC6ABrickNew.AnalogCartridgesSettings1 = fasFC6ABookOld.AnalogCartridgesSettings1;
			}

			if ((FC6AExpansionModulesInfo.IsCartridgeSlot2Supported(GlobalFunctions.PLCType)) ||
				FC6AExpansionModulesInfo.IsCartridgeBaseModuleSupported() == true)
			{
				// Slot 2 support is checked against GlobalFunctions.PLCType, the globally held
				// type, together with cartridge base module support.
				fasFC6ABrickNew.AnalogCartridgesSettings2 = fasFC6ABookOld.AnalogCartridgesSettings2;
			}

			if ((FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC()) && isCartridgeValidFor_R32_0x(fasFC6ABookOld.AnalogCartridgesSettings3[0]))
			{
				// The third cartridge setting is carried over only when the HMI module is
				// supported and the first byte of the old slot passes the ID check defined above.
				fasFC6ABrickNew.AnalogCartridgesSettings3 = fasFC6ABookOld.AnalogCartridgesSettings3;
			}

			// Write cartridge settings to FC6A FAS.
			fasFC6ABrickNew.WriteFC6AAnalogCartridgeToFASData();

			// Runs after the cartridge data is written, so the expansion info rebuilt from the new
			// FAS data includes the cartridges. The ladder's expansion info is replaced before the
			// communication-module removal that follows, which is given the same ladder.
			ladder.FC6AExpansionModulesInfo = ((FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo).RetriveExpansionInfoFromFASData(fasFC6ABrickNew);

			// Remove extra communication module
			RemoveExtraCommunicationModuleForFC6ABrick(ladder, fasFC6ABrickNew);

			// Stop input setting
			fasFC6ABrickNew.StopInput = fasFC6ABookOld.StopInput;

			// Reset input setting
			fasFC6ABrickNew.ResetInput = fasFC6ABookOld.ResetInput;

			// RUN/STOP selection at error
			fasFC6ABrickNew.RunStopSelectionAtError = fasFC6ABookOld.RunStopSelectionAtError;

			// RUN/STOP selection at power up
			fasFC6ABrickNew.RunStopSelectionAtPowerUp = fasFC6ABookOld.RunStopSelectionAtPowerUp;

            // Operation Switch
            if ((GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
                && (fasFC6ABookOld.OperationSwitchEnableDisable != 1 
                    || fasFC6ABookOld.OperationSwitchRunStop != 1))
            {
                // For cut-down targets both switch fields are forced to 1 whenever the old
                // settings had either field different from 1; e.g. old EnableDisable 0 and RunStop
                // 1 gives 1 and 1 plus the warning.
                fasFC6ABrickNew.OperationSwitchEnableDisable = 1;
                fasFC6ABrickNew.OperationSwitchRunStop = 1;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_FUNCTION_SWITCH_LOST_0", "The Function Switch setting has been lost."));
            }
            else
			{
                // Reached for full-size targets, or for cut-down targets whose old values were
                // already both 1, so a cut-down target ends with both fields at 1 either way.
                fasFC6ABrickNew.OperationSwitchEnableDisable = fasFC6ABookOld.OperationSwitchEnableDisable;
                fasFC6ABrickNew.OperationSwitchRunStop = fasFC6ABookOld.OperationSwitchRunStop;
			}

			// Wacthdog timer setting
			fasFC6ABrickNew.WatchdogTimerSetting = fasFC6ABookOld.WatchdogTimerSetting;

			// Internal relay
			UInt16 firstOperand = ConvertAddress32to16(fasFC6ABookOld.InternalRelayFirstOperand, string.Empty, EnumOperandTypes.InputRelay);
			// Each keep/clear range is read from the old settings as a 32-bit address pair and
			// narrowed to 16 bits. ConvertKeepClearAddress then adjusts the pair for the old and
			// new PLC. Both ends are passed by ref, so the adjusted first and last values are what
			// gets stored.
			UInt16 lastOperand = ConvertAddress32to16(fasFC6ABookOld.InternalRelayLastOperand, string.Empty, EnumOperandTypes.InputRelay);
			// The operand type given here selects the device kind whose range rules apply to this
			// pair.
			ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.InternalRelay);
			fasFC6ABrickNew.InternalRelayFirstOperand = firstOperand;
			fasFC6ABrickNew.InternalRelayLastOperand = lastOperand;

			// Shift register
			firstOperand = ConvertAddress32to16(fasFC6ABookOld.ShiftRegisterFirstOperand, string.Empty, EnumOperandTypes.InputRelay);
			lastOperand = ConvertAddress32to16(fasFC6ABookOld.ShiftRegisterLastOperand, string.Empty, EnumOperandTypes.InputRelay);
			ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.ShiftRegister);
			fasFC6ABrickNew.ShiftRegisterFirstOperand = firstOperand;
			fasFC6ABrickNew.ShiftRegisterLastOperand = lastOperand;

			// Data register 
			firstOperand = ConvertAddress32to16(fasFC6ABookOld.DataRegisterFirstOperand, string.Empty, EnumOperandTypes.InputRelay);
			lastOperand = ConvertAddress32to16(fasFC6ABookOld.DataRegisterLastOperand, string.Empty, EnumOperandTypes.InputRelay);
			ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.DataRegister);
			fasFC6ABrickNew.DataRegisterFirstOperand = firstOperand;
			fasFC6ABrickNew.DataRegisterLastOperand = lastOperand;

			// Counter
			firstOperand = ConvertAddress32to16(fasFC6ABookOld.CounterFirstOperand, string.Empty, EnumOperandTypes.InputRelay);
			lastOperand = ConvertAddress32to16(fasFC6ABookOld.CounterLastOperand, string.Empty, EnumOperandTypes.InputRelay);
			ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.Counter);
			fasFC6ABrickNew.CounterFirstOperand = firstOperand;
			fasFC6ABrickNew.CounterLastOperand = lastOperand;

			// Internal relay M10000-M17497
			firstOperand = ConvertAddress32to16(fasFC6ABookOld.InternalRelayFirstOperandM10000, string.Empty, EnumOperandTypes.InputRelay);
			lastOperand = ConvertAddress32to16(fasFC6ABookOld.InternalRelayLastOperandM17497, string.Empty, EnumOperandTypes.InputRelay);
			// The M10000 range is adjusted with the same InternalRelay operand type as the first
			// internal relay range.
			ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.InternalRelay);
			fasFC6ABrickNew.InternalRelayFirstOperandM10000 = firstOperand;
			fasFC6ABrickNew.InternalRelayLastOperandM17497 = lastOperand;

			// Data register
			if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
			{
				// For cut-down targets this range is not converted and keeps the value set by the
				// reset at the start; only the warning is added.
				AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_BACKUP_DR_FC6A_LOST_0", "The backup setting for D10000 to D55999 has been lost."));
			}
			else
			{
				// Full-size targets convert the D10000 to D55999 range the same way as the ranges
				// above, with DataRegister rules.
				firstOperand = ConvertAddress32to16(fasFC6ABookOld.DataRegisterFirstOperandD10000, string.Empty, EnumOperandTypes.InputRelay);
				lastOperand = ConvertAddress32to16(fasFC6ABookOld.DataRegisterLastOperandD55999, string.Empty, EnumOperandTypes.InputRelay);
				ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.DataRegister);
				fasFC6ABrickNew.DataRegisterFirstOperandD10000 = firstOperand;
				fasFC6ABrickNew.DataRegisterLastOperandD55999 = lastOperand;
			}

			// When the old settings use two-phase HSC x6 mode, none of the special input groups or
			// HSC parameters are copied; the target keeps its reset values and a warning is added
			// instead.
			if (fasFC6ABookOld.IsEnabledTwoPhaseHSCx6Mode() == false)
			{
				// Copy Special input setting from old to new PLC.
				fasFC6ABrickNew.SpecialInputGroup1 = fasFC6ABookOld.SpecialInputGroup1;
				// The six special input groups are copied as whole values before the HSC
				// parameters are repacked.
				fasFC6ABrickNew.SpecialInputGroup2 = fasFC6ABookOld.SpecialInputGroup2;
				fasFC6ABrickNew.SpecialInputGroup3 = fasFC6ABookOld.SpecialInputGroup3;
				fasFC6ABrickNew.SpecialInputGroup4 = fasFC6ABookOld.SpecialInputGroup4;
				fasFC6ABrickNew.SpecialInputGroup5 = fasFC6ABookOld.SpecialInputGroup5;
				fasFC6ABrickNew.SpecialInputGroup6 = fasFC6ABookOld.SpecialInputGroup6;

				// Each of the six groups is converted the same way; the index only picks the
				// source and destination property.
				for (int i = 0; i < 6; i++)
				{
					byte[] dataBuff = null;
					if (i == 0)
						dataBuff = fasFC6ABookOld.ListHSCParametersGroup1;
					else if (i == 1)
						dataBuff = fasFC6ABookOld.ListHSCParametersGroup2;
					else if (i == 2)
						dataBuff = fasFC6ABookOld.ListHSCParametersGroup3;
					else if (i == 3)
						dataBuff = fasFC6ABookOld.ListHSCParametersGroup4;
					else if (i == 4)
						dataBuff = fasFC6ABookOld.ListHSCParametersGroup5;
					else if (i == 5)
						dataBuff = fasFC6ABookOld.ListHSCParametersGroup6;
					
					// Repacks a 16-byte source group into 12 bytes. Bytes 0-1 and 8-15 move
					// unchanged to 0-1 and 4-11, and the 32-bit value at source offset 4 shrinks
					// to two bytes at 2-3. The source array must therefore hold at least 16 bytes.
					byte[] cov = new byte[12];

					cov[0] = dataBuff[0];
					cov[1] = dataBuff[1];

					cov[4] = dataBuff[8];
					cov[5] = dataBuff[9];
					cov[6] = dataBuff[10];
					cov[7] = dataBuff[11];
					cov[8] = dataBuff[12];
					cov[9] = dataBuff[13];
					cov[10] = dataBuff[14];
					cov[11] = dataBuff[15];

					// GetBytes of the int yields four bytes in machine byte order and only the
					// first two are kept; on a little-endian machine a source value of 0x00012345
					// becomes bytes 0x45, 0x23, so the upper 16 bits are dropped.
					Array.Copy(BitConverter.GetBytes(BitConverter.ToInt32(dataBuff, 4)), 0, cov, 2, 2);

					// A new cov array is built for each group, so the six target groups never
					// share one buffer.
					if (i == 0)
						fasFC6ABrickNew.ListHSCParametersGroup1 = cov;
					else if (i == 1)
						fasFC6ABrickNew.ListHSCParametersGroup2 = cov;
					else if (i == 2)
						fasFC6ABrickNew.ListHSCParametersGroup3 = cov;
					else if (i == 3)
						fasFC6ABrickNew.ListHSCParametersGroup4 = cov;
					else if (i == 4)
						fasFC6ABrickNew.ListHSCParametersGroup5 = cov;
					else if (i == 5)
						fasFC6ABrickNew.ListHSCParametersGroup6 = cov;
				}
			}
			else
			{
				AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_SPECIAL_INPUTS_LOST_0")); // The setting of the special input function HSCx6 have been lost for conversion. 
			}

			// Input Filters
			int iInputCount = 0;			// Input count of the new PLC
			// Both counts start at 0 and are always set by the two switches below, each of which
			// has a default case.
			int iInputCountOld = 0;			// Input count of the old PLC
			switch(newPLC.GetPLCType())
			{				
				case EnumPLCTypes.FC6A_Brick_MT_D:
					iInputCount = 8;	
					break;

				case EnumPLCTypes.FC6A_Brick_MT_DN:
					iInputCount = 16;
					break;

				case EnumPLCTypes.FC6A_Brick_MT_E:
				case EnumPLCTypes.FC6A_Brick_CAN_E:	
					iInputCount = 9;	
					break;
				
				case EnumPLCTypes.FC6A_Brick_MT_EN:
				case EnumPLCTypes.FC6A_Brick_CAN_EN:	
					iInputCount = 14;
					break;
				
				default:
					iInputCount = 24;
					break;
			}

			// Only PNP_D, MT_D (8 inputs) and MT_DN (16 inputs) are told apart for the old PLC;
			// every other old type falls to the default and is counted as 16 inputs.
			switch(oldPLC.GetPLCType())
			{

				case EnumPLCTypes.FC6A_Brick_PNP_D:
				case EnumPLCTypes.FC6A_Brick_MT_D:
					iInputCountOld = 8;	
					break;
				case EnumPLCTypes.FC6A_Brick_MT_DN:
					iInputCountOld = 16;
					break;
				default:
					iInputCountOld = 16;	
					break;
			}		
			
			// Get the minimum of input countes between FC6A and FC6A brick.
			int iMin = iInputCountOld;
			// Filters are copied only up to the smaller count. Example: old 16 inputs and a new
			// MT_D with 8 give iMin 8 and a warning naming inputs 9 to 16, while old 16 with a
			// 24-input target copies all 16 and adds no warning.
			if(iInputCountOld > iInputCount)
			{
				iMin = iInputCount;				
				string strCharI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");

				AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("IDS_INPUT_FILTER_SETTINGS_CONV", "Input filter settings of {0} to {1} have been lost."),
					strCharI + (iInputCount + 1).ToString(), strCharI + iInputCountOld.ToString()));
			}

			// Indexes 0 to iMin-1 in both arrays; target filters beyond iMin keep their reset
			// values.
			for (int i = 0; i < iMin; i++)
			{
				fasFC6ABrickNew.InputFilters[i] = fasFC6ABookOld.InputFilters[i];
			}

			// Analog inputs only exist FC6A brick PLC.
			if (GlobalFunctions.IsFC6ABrickCAN(newPLC.GetPLCType()))
			{
				// CAN brick targets take neither analog input channel; both keep their reset
				// values and the loss is reported.
				AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_ANALOG_INPUT_LOST_0"));				
			}
			else
			{					
				// Filters and types for analog inputs
				fasFC6ABrickNew.FilterForAI0 = fasFC6ABookOld.FilterForAI0;
				fasFC6ABrickNew.FilterForAI1 = fasFC6ABookOld.FilterForAI1;
				fasFC6ABrickNew.TypeForAI0 = fasFC6ABookOld.TypeForAI0;
				fasFC6ABrickNew.TypeForAI1 = fasFC6ABookOld.TypeForAI1;

				// Minimum values and Maximum values for analog inputs
				fasFC6ABrickNew.MinForAI0[0] = fasFC6ABookOld.MinForAI0[0];
				// Channel 0 limits are copied byte by byte, two bytes each, with no range check.
				fasFC6ABrickNew.MinForAI0[1] = fasFC6ABookOld.MinForAI0[1];
				fasFC6ABrickNew.MaxForAI0[0] = fasFC6ABookOld.MaxForAI0[0];
				fasFC6ABrickNew.MaxForAI0[1] = fasFC6ABookOld.MaxForAI0[1];

				// Channel 1 limits are range-checked instead: a minimum outside 0 to 1000 becomes
				// 0 and a maximum outside it becomes 1000, e.g. a stored maximum of 1500 is
				// written as 1000 while 600 stays 600.
				UInt16 vr = BitConverter.ToUInt16(fasFC6ABookOld.MinForAI1, 0);
				// The conditional mixes a ushort with an int literal, so its type is int and
				// GetBytes returns four bytes for the new array.
				fasFC6ABrickNew.MinForAI1 = BitConverter.GetBytes(vr >= 0 && vr <= 1000 ? vr : 0);
				vr = BitConverter.ToUInt16(fasFC6ABookOld.MaxForAI1, 0);
				fasFC6ABrickNew.MaxForAI1 = BitConverter.GetBytes(vr >= 0 && vr <= 1000 ? vr : 1000);
			}

			// Copy settings of timer interrupt intervals.
			fasFC6ABrickNew.TimerInterruptIntervals = fasFC6ABookOld.TimerInterruptIntervals;

			// Network for PLC
			if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
			{
				// Check whether network setting is default, otherwise add a warning.
				bool isDefaultSetting = fasFC6ABookOld.NetworkIpAddress.All((singleByte) => { return (singleByte == 0); }) ? true : false;

				// The old network settings count as default only if the IP address is all zero
				// bytes, the scalar fields hold 0, auto acquisition is 0x33, the SNTP port is 123
				// (the standard NTP port), and the gateway, DNS, host name, server address and
				// ping timeout arrays are all zero.
				if (fasFC6ABookOld.NetworkDhcpIp == 0 && fasFC6ABookOld.NetworkDhcpDns == 0 &&
				fasFC6ABookOld.NetworkOption == 0 && fasFC6ABookOld.SntpSetting == 0 &&
				fasFC6ABookOld.SntpAutoAcqui == 0x33 && fasFC6ABookOld.SntpTimeZone == 0 &&
				fasFC6ABookOld.SntpServerPort == 123)
				{
					// Each step checks the next array only while the flag is still true, so once
					// one array has a non-zero byte the flag stays false.
					isDefaultSetting = isDefaultSetting ? fasFC6ABookOld.NetworkDefaultGateway.All((singleByte) => { return (singleByte == 0); }) : isDefaultSetting;
					isDefaultSetting = isDefaultSetting ? fasFC6ABookOld.NetworkPrimaryDns.All((singleByte) => { return (singleByte == 0); }) : isDefaultSetting;
					isDefaultSetting = isDefaultSetting ? fasFC6ABookOld.NetworkSecondaryDns.All((singleByte) => { return (singleByte == 0); }) : isDefaultSetting;
					isDefaultSetting = isDefaultSetting ? fasFC6ABookOld.NetworkHostName.All((singleByte) => { return (singleByte == 0); }) : isDefaultSetting;
					isDefaultSetting = isDefaultSetting ? fasFC6ABookOld.SntpServerAddress.All((singleByte) => { return (singleByte == 0); }) : isDefaultSetting;
					isDefaultSetting = isDefaultSetting ? fasFC6ABookOld.PingTimeout.All((singleByte) => { return (singleByte == 0); }) : isDefaultSetting;
				}
				else
				{
					isDefaultSetting = false;
				}
				if (!isDefaultSetting)
				{
					// Cut-down targets receive none of the network values in this branch; the
					// warning is raised only when the old values were not all default.
					AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0"));
				}
			}
			else
			{
				// Full-size targets get every network and SNTP field copied, including the subnet
				// mask and SntpServerSetting, which play no part in the default check above.
				fasFC6ABrickNew.NetworkDhcpIp = fasFC6ABookOld.NetworkDhcpIp;
				fasFC6ABrickNew.NetworkDhcpDns = fasFC6ABookOld.NetworkDhcpDns;
				fasFC6ABrickNew.NetworkOption = fasFC6ABookOld.NetworkOption;
				fasFC6ABrickNew.NetworkIpAddress = fasFC6ABookOld.NetworkIpAddress;
				fasFC6ABrickNew.NetworkSubnetMask = fasFC6ABookOld.NetworkSubnetMask;
				fasFC6ABrickNew.NetworkDefaultGateway = fasFC6ABookOld.NetworkDefaultGateway;
				fasFC6ABrickNew.NetworkPrimaryDns = fasFC6ABookOld.NetworkPrimaryDns;
				fasFC6ABrickNew.NetworkSecondaryDns = fasFC6ABookOld.NetworkSecondaryDns;
				fasFC6ABrickNew.NetworkHostName = fasFC6ABookOld.NetworkHostName;
				fasFC6ABrickNew.SntpSetting = fasFC6ABookOld.SntpSetting;
				fasFC6ABrickNew.SntpServerSetting = fasFC6ABookOld.SntpServerSetting;
				fasFC6ABrickNew.SntpServerAddress = fasFC6ABookOld.SntpServerAddress;
				fasFC6ABrickNew.SntpAutoAcqui = fasFC6ABookOld.SntpAutoAcqui;
				fasFC6ABrickNew.SntpUseTheSettingInCalendarAndClock = fasFC6ABookOld.SntpUseTheSettingInCalendarAndClock;
				fasFC6ABrickNew.SntpTimeZone = fasFC6ABookOld.SntpTimeZone;
				fasFC6ABrickNew.SntpServerPort = fasFC6ABookOld.SntpServerPort;
				fasFC6ABrickNew.PingTimeout = fasFC6ABookOld.PingTimeout;
			}
			
			// Target name built from the new PLC's extension type code; it is passed to each
			// enable-setting address conversion below, and the out result of those conversions is
			// discarded.
			string plcBrickName= GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(newPLC.GetPLCType()));
			// Communication Ports
			switch (newPLC.GetPLCType())
			{
				// The cases below cover MT_D, MT_DN, MT_E, MT_EN, MT_EN_2CH, CAN_E, CAN_EN,
				// MT_EN_2CH_NONE and PNP_EN_2CH_NONE targets; any other target type copies nothing
				// for ports 1 to 3 and gets no warning about them.
				case EnumPLCTypes.FC6A_Brick_MT_D:
				case EnumPLCTypes.FC6A_Brick_MT_DN:
				{
					
					// If settings other than initial values are set, add Cartridge Base Module
					if (fasFC6ABookOld.AnalogCartridgesSettings1[0] != 0xFF || fasFC6ABookOld.AnalogCartridgesSettings2[0] != 0xFF)
					{
						// For these two types, a first byte other than 0xFF in old cartridge slot
						// 1 or 2 causes a cartridge base module to be added to the ladder and new
						// settings.
						AddCartridgeBaseModule(fasFC6ABrickNew, ladder);
					}
					// Port 1
					fasFC6ABrickNew.CommunicationParametersPort1 = fasFC6ABookOld.CommunicationParametersPort1;
					fasFC6ABrickNew.CommunicationOptionsPort1 = fasFC6ABookOld.CommunicationOptionsPort1;

					// Port 2
					fasFC6ABrickNew.CommunicationParametersPort2 = fasFC6ABookOld.CommunicationParametersPort2;
					fasFC6ABrickNew.CommunicationOptionsPort2 = fasFC6ABookOld.CommunicationOptionsPort2;

					// Unit address
					fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC6ABookOld.CommunicationSlaveNoPort1;
					fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC6ABookOld.CommunicationSlaveNoPort2;

					// Device No.
					fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC6ABookOld.CommunicationDeviceNoPort1;
					fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC6ABookOld.CommunicationDeviceNoPort2;

                    // Enable-setting device numbers for ports 1 and 2 are narrowed as data
                    // register addresses, only when the current PLC type supports enabling by data
                    // register.
                    if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                    {
                        for (int i = 0; i < 2; i++)
                        { 
                            fasFC6ABrickNew.SetEnableSettingDeviseNumber(i + 1, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(i + 1), plcBrickName, EnumOperandTypes.DataRegister, out _));
                        }
                    }

					// Port 3
					if (fasFC6ABookOld.IsBluetoothCartridgeUsed())
					{
						// Conversion is skipped because the port 3 of the source PLC is used for the port of Bluetooth module.					
						AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
					}
					else
					{
						// Port 3 is copied only when the old settings do not use a Bluetooth
						// cartridge; otherwise it keeps its reset values.
						fasFC6ABrickNew.CommunicationParametersPort3 = fasFC6ABookOld.CommunicationParametersPort3;
						fasFC6ABrickNew.CommunicationOptionsPort3 = fasFC6ABookOld.CommunicationOptionsPort3;

						// Unit address
						fasFC6ABrickNew.CommunicationSlaveNoPort3 = fasFC6ABookOld.CommunicationSlaveNoPort3;

                        if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                        { 
                            // The port 3 enable setting is converted only inside this branch, so
                            // it is skipped too when a Bluetooth cartridge is used.
                            fasFC6ABrickNew.SetEnableSettingDeviseNumber(3, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(3), plcBrickName, EnumOperandTypes.DataRegister, out _));
                        }
					}
				}
				break;

				case EnumPLCTypes.FC6A_Brick_MT_E:
				case EnumPLCTypes.FC6A_Brick_MT_EN:
				{
					// Port 1
					fasFC6ABrickNew.CommunicationParametersPort1 = fasFC6ABookOld.CommunicationParametersPort1;
					fasFC6ABrickNew.CommunicationOptionsPort1 = fasFC6ABookOld.CommunicationOptionsPort1;

					// Port 2
					fasFC6ABrickNew.CommunicationParametersPort2 = fasFC6ABookOld.CommunicationParametersPort2;
					fasFC6ABrickNew.CommunicationOptionsPort2 = fasFC6ABookOld.CommunicationOptionsPort2;

					// Unit address
					fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC6ABookOld.CommunicationSlaveNoPort1;
					fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC6ABookOld.CommunicationSlaveNoPort2;

					// Device No.
					fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC6ABookOld.CommunicationDeviceNoPort1;
					fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC6ABookOld.CommunicationDeviceNoPort2;

					// Conversion is skipped because the port 3 does not exist.
					AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));

                    // The port 3 warning above is added for every MT_E or MT_EN target, whatever
                    // the old port 3 held; enable settings are converted for ports 1 and 2 only.
                    if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                    { 
                        for (int i = 0; i < 2; i++)
                        { 
                            fasFC6ABrickNew.SetEnableSettingDeviseNumber(i + 1, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(i + 1), plcBrickName, EnumOperandTypes.DataRegister, out _));
                        }
                    }
				}
				break;

				// This is the only case that copies all three ports, with enable settings
				// converted for ports 1 to 3.
				case EnumPLCTypes.FC6A_Brick_MT_EN_2CH:
				{
					// Port 1
					fasFC6ABrickNew.CommunicationParametersPort1 = fasFC6ABookOld.CommunicationParametersPort1;
					fasFC6ABrickNew.CommunicationOptionsPort1 = fasFC6ABookOld.CommunicationOptionsPort1;

					// Port 2
					fasFC6ABrickNew.CommunicationParametersPort2 = fasFC6ABookOld.CommunicationParametersPort2;
					fasFC6ABrickNew.CommunicationOptionsPort2 = fasFC6ABookOld.CommunicationOptionsPort2;

					// Unit address
					fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC6ABookOld.CommunicationSlaveNoPort1;
					fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC6ABookOld.CommunicationSlaveNoPort2;

					// Device No.
					fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC6ABookOld.CommunicationDeviceNoPort1;
					fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC6ABookOld.CommunicationDeviceNoPort2;

					// Port 3
					fasFC6ABrickNew.CommunicationParametersPort3 = fasFC6ABookOld.CommunicationParametersPort3;
					fasFC6ABrickNew.CommunicationOptionsPort3 = fasFC6ABookOld.CommunicationOptionsPort3;

					// Unit address
					fasFC6ABrickNew.CommunicationSlaveNoPort3 = fasFC6ABookOld.CommunicationSlaveNoPort3;

                    if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                    { 
                        for (int i = 0; i < 3; i++)
                        { 
                            fasFC6ABrickNew.SetEnableSettingDeviseNumber(i + 1, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(i + 1), plcBrickName, EnumOperandTypes.DataRegister, out _));
                        }
                    }
				}
				break;

				case EnumPLCTypes.FC6A_Brick_CAN_E:
				case EnumPLCTypes.FC6A_Brick_CAN_EN:
				{
					// Conversion is skipped because the port 1 does not exist.
					if (fasFC6ABookOld.CommunicationParametersPort1 != 0)
					{
						// Port 1 loss is reported only when the old port 1 parameters are
						// non-zero, while the port 3 warning below is added unconditionally.
						AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
					}

					// Port 2
					fasFC6ABrickNew.CommunicationParametersPort2 = fasFC6ABookOld.CommunicationParametersPort2;
					fasFC6ABrickNew.CommunicationOptionsPort2 = fasFC6ABookOld.CommunicationOptionsPort2;

					// Unit address
					fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC6ABookOld.CommunicationSlaveNoPort2;

					// Device No.
					fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC6ABookOld.CommunicationDeviceNoPort2;

					if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
					{
						// Only port 2 has an enable setting converted for CAN targets.
						fasFC6ABrickNew.SetEnableSettingDeviseNumber(2, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(2), plcBrickName, EnumOperandTypes.DataRegister, out _));
					}

					// Conversion is skipped because the port 3 does not exist.
					AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
				}
				break;

				case EnumPLCTypes.FC6A_Brick_MT_EN_2CH_NONE:
				case EnumPLCTypes.FC6A_Brick_PNP_EN_2CH_NONE:
				{
					// Conversion is skipped because the port 1 does not exist.
					AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));

					// Port 2
					fasFC6ABrickNew.CommunicationParametersPort2 = fasFC6ABookOld.CommunicationParametersPort2;
					fasFC6ABrickNew.CommunicationOptionsPort2 = fasFC6ABookOld.CommunicationOptionsPort2;

					// Unit address
					fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC6ABookOld.CommunicationSlaveNoPort2;

					// Device No.
					fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC6ABookOld.CommunicationDeviceNoPort2;

					// Port 3
					fasFC6ABrickNew.CommunicationParametersPort3 = fasFC6ABookOld.CommunicationParametersPort3;
					fasFC6ABrickNew.CommunicationOptionsPort3 = fasFC6ABookOld.CommunicationOptionsPort3;

					// Unit address
					fasFC6ABrickNew.CommunicationSlaveNoPort3 = fasFC6ABookOld.CommunicationSlaveNoPort3;

                    if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                    { 
                        // Starts at 1, so i + 1 covers ports 2 and 3, matching the ports copied in
                        // this case.
                        for (int i = 1; i < 3; i++)
                        { 
                            fasFC6ABrickNew.SetEnableSettingDeviseNumber(i + 1, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(i + 1), plcBrickName, EnumOperandTypes.DataRegister, out _));
                        }
                    }
				}
				break;
			}

			// Ports 4 to 7 are copied for every target except CAN_E; ports 8 and 9 additionally
			// need a target that is not cut-down.
			if (newPLC.GetPLCType() != EnumPLCTypes.FC6A_Brick_CAN_E) // Ports 4 to 9 are not converted for this PLC type.
			{
				// Port 4
				fasFC6ABrickNew.CommunicationParametersPort4 = fasFC6ABookOld.CommunicationParametersPort4;

				// Port 5
				fasFC6ABrickNew.CommunicationParametersPort5 = fasFC6ABookOld.CommunicationParametersPort5;

				// Port 6
				fasFC6ABrickNew.CommunicationParametersPort6 = fasFC6ABookOld.CommunicationParametersPort6;

				// Port 7
				fasFC6ABrickNew.CommunicationParametersPort7 = fasFC6ABookOld.CommunicationParametersPort7;

				// Port 4
				fasFC6ABrickNew.CommunicationOptionsPort4 = fasFC6ABookOld.CommunicationOptionsPort4;

				// Port 5
				fasFC6ABrickNew.CommunicationOptionsPort5 = fasFC6ABookOld.CommunicationOptionsPort5;

				// Port 6
				fasFC6ABrickNew.CommunicationOptionsPort6 = fasFC6ABookOld.CommunicationOptionsPort6;

				// Port 7
				fasFC6ABrickNew.CommunicationOptionsPort7 = fasFC6ABookOld.CommunicationOptionsPort7;

				// Port 4
				fasFC6ABrickNew.CommunicationSlaveNoPort4 = fasFC6ABookOld.CommunicationSlaveNoPort4;

				// Port 5
				fasFC6ABrickNew.CommunicationSlaveNoPort5 = fasFC6ABookOld.CommunicationSlaveNoPort5;

				// Port 6
				fasFC6ABrickNew.CommunicationSlaveNoPort6 = fasFC6ABookOld.CommunicationSlaveNoPort6;

				// Port 7
				fasFC6ABrickNew.CommunicationSlaveNoPort7 = fasFC6ABookOld.CommunicationSlaveNoPort7;

                // Enable settings for ports 4 to 7 converted here may be overwritten with 0 by the
                // RS485 check that follows.
                if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                { 
                    for (int i = 4; i <= 7; i++)
                    { 
                        fasFC6ABrickNew.SetEnableSettingDeviseNumber(i, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(i), plcBrickName, EnumOperandTypes.DataRegister, out _));
                    }
                }

				// For CAN_EN, MT_EN_2CH_NONE, MT_D and MT_DN targets, the ports 4 to 7 just copied
				// are re-examined one by one against the old settings.
				if (newPLC.GetPLCType() == EnumPLCTypes.FC6A_Brick_CAN_EN || newPLC.GetPLCType() == EnumPLCTypes.FC6A_Brick_MT_EN_2CH_NONE
					|| newPLC.GetPLCType() == EnumPLCTypes.FC6A_Brick_MT_D || newPLC.GetPLCType() == EnumPLCTypes.FC6A_Brick_MT_DN) 
				{
					// RS485 4-Wire can only exist in the older model. FC6A brick models do not this 4-wire type RS485 port.
					// FC6A brick PLCs cannot copy the settings for the first communication ports 4/5/6/7 of older model PLCs.
					// If the port 4/5/6/7 uses 4-wire type RS485 communication, the settings of the port will be excluded from the converstion.

					string strWarningMessageRS485_4Wire = xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_PORT_RS485_4WIRE_0"); 

					for (int i = 4; i <= 7; i++)
					{
						bool isUsed4WireInterface = false;
						// Ports are numbered 4 to 7, but GetCommunicationSetting takes i - 1, so
						// indexes 3 to 6 are read.
						byte[] communicationSettings = fasFC6ABookOld.GetCommunicationSetting(i - 1);
						// A port counts as 4-wire when byte 3 equals 64 and both 0x60 bits of byte
						// 0 are set; e.g. a byte 0 of 0x61 passes (0x61 & 0x60 = 0x60) while 0x40
						// does not.
						if ((communicationSettings[3] == 64) && ((communicationSettings[0] & 0x60) == 0x60))
						{
							isUsed4WireInterface = true;
						}

						switch (i)
						{
							case 4:
							{
								if (isUsed4WireInterface == false)
								{
									// continue inside the switch moves on to the next port of the
									// for loop, so a port that is not 4-wire keeps the values
									// copied above.
									continue;
								}

 								// A 4-wire port gets the old settings' default port parameters,
 								// with options, unit address and enable setting 0, and one warning
 								// naming the port number is added.
 								fasFC6ABrickNew.CommunicationParametersPort4 = fasFC6ABookOld.GetDefaultSettingCommunicationParametersPort();
								fasFC6ABrickNew.CommunicationOptionsPort4 = 0;
								fasFC6ABrickNew.CommunicationSlaveNoPort4 = 0;
								fasFC6ABrickNew.SetEnableSettingDeviseNumber(i, 0);
								AddFASWarningToInfoWindow(string.Format(strWarningMessageRS485_4Wire, i));
							}
							break;

							case 5:
							{
								if (isUsed4WireInterface == false)
								{
									continue;
								}

								fasFC6ABrickNew.CommunicationParametersPort5 = fasFC6ABookOld.GetDefaultSettingCommunicationParametersPort();
								fasFC6ABrickNew.CommunicationOptionsPort5 = 0;
								fasFC6ABrickNew.CommunicationSlaveNoPort5 = 0;
								fasFC6ABrickNew.SetEnableSettingDeviseNumber(i, 0);
								AddFASWarningToInfoWindow(string.Format(strWarningMessageRS485_4Wire, i));
							}
							break;

							case 6:
							{
								if (isUsed4WireInterface == false)
								{
									continue;
								}

								fasFC6ABrickNew.CommunicationParametersPort6 = fasFC6ABookOld.GetDefaultSettingCommunicationParametersPort();
								fasFC6ABrickNew.CommunicationOptionsPort6 = 0;
								fasFC6ABrickNew.CommunicationSlaveNoPort6 = 0;
								fasFC6ABrickNew.SetEnableSettingDeviseNumber(i, 0);
								AddFASWarningToInfoWindow(string.Format(strWarningMessageRS485_4Wire, i));
							}
							break;

							case 7:
							{
								if (isUsed4WireInterface == false)
								{
									continue;
								}

								fasFC6ABrickNew.CommunicationParametersPort7 = fasFC6ABookOld.GetDefaultSettingCommunicationParametersPort();
								fasFC6ABrickNew.CommunicationOptionsPort7 = 0;
								fasFC6ABrickNew.CommunicationSlaveNoPort7 = 0;
								fasFC6ABrickNew.SetEnableSettingDeviseNumber(i, 0);
								AddFASWarningToInfoWindow(string.Format(strWarningMessageRS485_4Wire, i));
							}
							break;
						}
					}
				}

				// Ports 8 and 9, with their enable settings, are copied only for targets that are
				// neither brick nor book cut-down.
				if (GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()) == false &&
					GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) == false)
				{
					// Port 8
					fasFC6ABrickNew.CommunicationParametersPort8 = fasFC6ABookOld.CommunicationParametersPort8;

					// Port 9
					fasFC6ABrickNew.CommunicationParametersPort9 = fasFC6ABookOld.CommunicationParametersPort9;

					// Port 8
					fasFC6ABrickNew.CommunicationOptionsPort8 = fasFC6ABookOld.CommunicationOptionsPort8;

					// Port 9
					fasFC6ABrickNew.CommunicationOptionsPort9 = fasFC6ABookOld.CommunicationOptionsPort9;

					// Port 8
					fasFC6ABrickNew.CommunicationSlaveNoPort8 = fasFC6ABookOld.CommunicationSlaveNoPort8;

					// Port 9
					fasFC6ABrickNew.CommunicationSlaveNoPort9 = fasFC6ABookOld.CommunicationSlaveNoPort9;

                    if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                    { 
                        for (int i = 8; i <= 9; i++)
                        {
                            fasFC6ABrickNew.SetEnableSettingDeviseNumber(i, ConvertAddress32to16(fasFC6ABookOld.GetEnableSettingDeviseNumber(i), plcBrickName, EnumOperandTypes.DataRegister, out _));
                        }
                    }
				}
			}
			
			if (GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()))
			{
				// For cut-down targets the data log setting is not copied; any old value other
				// than 3 raises a warning, while 3 passes without one.
				if (fasFC6ABookOld.DataLogAndTraceSettings != 3) 
				{
					AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_EXTERNAL_MEMORY_DEVICES_LOST_0", "External Memory Devices setting has been lost."));
				}
			}
			else
			{
				//Data Log and Status Log Settings
				fasFC6ABrickNew.DataLogAndTraceSettings = fasFC6ABookOld.DataLogAndTraceSettings;
			}

			// Endian settings
			GlobalFunctions.IsEndianUpperWord = fasFC6ABookOld.IsEndianUpperWord;
			// The global endian flag just above is set from the old settings and is read outside
			// this object. The byte keeps its top three bits and sets 0x10 only for lower-word
			// order: with Endian 0xE5 and lower-word order the result is 0xE0 | 0x10 = 0xF0, and
			// with upper-word order it is 0xE0.
			fasFC6ABrickNew.Endian = (byte)(fasFC6ABrickNew.Endian & 0xE0 | (fasFC6ABookOld.IsEndianUpperWord == true ? 0 : 0x10)); // Retain the higher 3 bits of the Endian byte.

            //Security Settings
            fasFC6ABrickNew.UserProgramProtectionMode = fasFC6ABookOld.UserProgramProtectionMode;
			fasFC6ABrickNew.UserProgramProtectionPassword = fasFC6ABookOld.UserProgramProtectionPassword;
			fasFC6ABrickNew.Obfuscation = fasFC6ABookOld.Obfuscation;
			fasFC6ABrickNew.SecurityMode = fasFC6ABookOld.SecurityMode;

			// Daylight Saving
			fasFC6ABrickNew.DSTSetting.SetBinaryData(fasFC6ABookOld.DSTSetting.GetBinaryData());
			// The DST data above goes through its binary form: the old setting's bytes are loaded
			// into the target's existing DST object, whose reference is left in place.
			fasFC6ABrickNew.SpecifyTimeZone = fasFC6ABookOld.SpecifyTimeZone;
			fasFC6ABrickNew.TimeZone = fasFC6ABookOld.TimeZone;

			// Cut-down targets get the network-lost warning again here, and their connection
			// settings keep the reset values.
			if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
			{
				// In case of using cut-down model PLCs, the Network settings will be lost.
				AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0")); 
			}
			else
			{
				// Keep connection settings unless its comunication mode is 'MC Protocol Client'.
				for (int index = 0; index < fasFC6ABrickNew.ConnectionSetting.Count(); index++)
				{
					// The loop runs over the target's entries and reads the old array at the same
					// index, so the old array needs at least as many entries. A null old entry or
					// an MC Protocol Client entry leaves the target's reset entry in place.
					if (fasFC6ABookOld.ConnectionSetting[index] != null
						&& fasFC6ABookOld.ConnectionSetting[index].CommunicationModePLC != ConnectionSettings.CommunicationMode.MCProtocolClient)
					{
						fasFC6ABrickNew.ConnectionSetting[index] = fasFC6ABookOld.ConnectionSetting[index];
					}
				}
            } 

			//HMI Module Settings
			if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
			{
				// In the case of using cut-down model PLCs, the warning message is displayed.
				AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_HMI_MODULE_LOST_0"));
			}
			else
			{
				// Full-size targets get the whole HMI module group copied: LCD, HMI network, SMTP
				// and email, data register monitoring and web server settings.
				fasFC6ABrickNew.LCDSetting = fasFC6ABookOld.LCDSetting;
				fasFC6ABrickNew.NetworkDhcpIpForHMIModule = fasFC6ABookOld.NetworkDhcpIpForHMIModule;
				fasFC6ABrickNew.NetworkIpAddressForHMIModule = fasFC6ABookOld.NetworkIpAddressForHMIModule;
				fasFC6ABrickNew.NetworkSubnetMaskForHMIModule = fasFC6ABookOld.NetworkSubnetMaskForHMIModule;
				fasFC6ABrickNew.NetworkDefaultGatewayForHMIModule = fasFC6ABookOld.NetworkDefaultGatewayForHMIModule;
				fasFC6ABrickNew.NetworkDhcpDnsForHMIModule = fasFC6ABookOld.NetworkDhcpDnsForHMIModule;
				fasFC6ABrickNew.NetworkPrimaryDnsForHMIModule = fasFC6ABookOld.NetworkPrimaryDnsForHMIModule;
				fasFC6ABrickNew.NetworkSecondaryDnsForHMIModule = fasFC6ABookOld.NetworkSecondaryDnsForHMIModule;
				fasFC6ABrickNew.NetworkOptionForHMIModule = fasFC6ABookOld.NetworkOptionForHMIModule;

				fasFC6ABrickNew.SmtpServerSetting = fasFC6ABookOld.SmtpServerSetting;
				fasFC6ABrickNew.SmtpServerAddress = fasFC6ABookOld.SmtpServerAddress;
				fasFC6ABrickNew.SenderEmailAddress = fasFC6ABookOld.SenderEmailAddress;
				fasFC6ABrickNew.SenderName = fasFC6ABookOld.SenderName;
				fasFC6ABrickNew.SmtpAccountName = fasFC6ABookOld.SmtpAccountName;
				fasFC6ABrickNew.SmtpAccountPassword = fasFC6ABookOld.SmtpAccountPassword;
				fasFC6ABrickNew.IsUseDRToConfigureEmailSettingChecked = fasFC6ABookOld.IsUseDRToConfigureEmailSettingChecked;
				fasFC6ABrickNew.UseDRToConfigureEmailSetting = fasFC6ABookOld.UseDRToConfigureEmailSetting;
				fasFC6ABrickNew.EmailTextCharSet = fasFC6ABookOld.EmailTextCharSet;

				fasFC6ABrickNew.EmailTextEncoding = fasFC6ABookOld.EmailTextEncoding;
				fasFC6ABrickNew.DecimalSymbol = fasFC6ABookOld.DecimalSymbol;
				fasFC6ABrickNew.Seperator = fasFC6ABookOld.Seperator;
				fasFC6ABrickNew.SmtpServerPort = fasFC6ABookOld.SmtpServerPort;
				fasFC6ABrickNew.SmtpAuthSetting = fasFC6ABookOld.SmtpAuthSetting;

				fasFC6ABrickNew.ConnectionSettingForHMI = fasFC6ABookOld.ConnectionSettingForHMI;

				fasFC6ABrickNew.EnableDataRegisterMonitoring = fasFC6ABookOld.EnableDataRegisterMonitoring;
				fasFC6ABrickNew.MonitoringInterval = fasFC6ABookOld.MonitoringInterval;
				fasFC6ABrickNew.RedirectLocation = fasFC6ABookOld.RedirectLocation;
				fasFC6ABrickNew.TrendMonitorInterval = fasFC6ABookOld.TrendMonitorInterval;

				// HTTP Settings - Data Displaying Settings
				fasFC6ABrickNew.WebServerSelectedLanguage = fasFC6ABookOld.WebServerSelectedLanguage;

				fasFC6ABrickNew.EnableWSOptions = fasFC6ABookOld.EnableWSOptions;
				fasFC6ABrickNew.WebServerUserName = fasFC6ABookOld.WebServerUserName;
				fasFC6ABrickNew.WebServerPassword = fasFC6ABookOld.WebServerPassword;
				fasFC6ABrickNew.WebServerPortNumber = fasFC6ABookOld.WebServerPortNumber;
			}
			// FTP settings are not converted.
			AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_FTP_LOST_0", "FTP settings have been lost.")); 

			fasFC6ABrickNew.ISACCESSCTRLSETTING = fasFC6ABookOld.ISACCESSCTRLSETTING;


			// Move Bluetooth settings if there are Bluetooth modules used in the old PLC.
			if (fasFC6ABrickNew.AnalogCartridgesSettings1[0] == 12) // Bluetooth on Analog CH 0
			{
				// The Bluetooth checks read the new settings' cartridge bytes, so Bluetooth data
				// moves only for slots holding 12 in the target after the cartridge copies above;
				// indexes 0, 1 and 2 address the three slots.
				fasFC6ABrickNew.SetBluetoothSettings(0, fasFC6ABookOld.GetBluetoothSettings(0));
			}
			if (fasFC6ABrickNew.AnalogCartridgesSettings2[0] == 12) // Bluetooth on Analog CH 1
			{
				fasFC6ABrickNew.SetBluetoothSettings(1, fasFC6ABookOld.GetBluetoothSettings(1));
			}
			if (fasFC6ABrickNew.AnalogCartridgesSettings3[0] == 12)	// Bluetooth on Cartridge_Slot3
			{
				fasFC6ABrickNew.SetBluetoothSettings(2, fasFC6ABookOld.GetBluetoothSettings(2));
			}

			// Auto ping data is taken from the old settings in preserved form, converted for the
			// new PLC, then restored into the target.
			fasFC6ABrickNew.RestoreAutoPingData(ConvertAutoPingFromFC6ABook(fasFC6ABookOld.PreserveAutoPingData(), newPLC));

			// The MQTT message, like the FTP message above it, is added on every conversion,
			// whatever the old settings held.
			AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MQTT_CONVERT_0"));

			// Remove unsupported MC Protocol client settings.
			ladder.PLCProtocolTableList.Clear(); // Clear all MC Protocol Client tables.
			// The ladder's MC Protocol client tables were cleared just before this warning, in
			// line with the MC Protocol Client entries skipped by the connection loop.
			AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MC_PROTOCOL_CLIENT_0"));

			// Copy configuration setting for checking the modules of the project with the installed modules.
			EnumConfigurationValidationOfExpansionModulesTypes configurationValidationOfExpansionModulesType = fasFC6ABookOld.ReadConfigurationValidationOfExpansionModules();
			// The expansion module validation mode is read from the old settings and written into
			// the target unchanged.
			fasFC6ABrickNew.WriteConfigurationValidationOfExpansionModules(configurationValidationOfExpansionModulesType);
						
			// Data members are written into the FAS data twice, first with IsOpenedFromHMIModule
			// true and then false, so DataMembersToFAS runs under both flag values; the flag is
			// left false on return.
			fasFC6ABrickNew.IsOpenedFromHMIModule = true;
			fasFC6ABrickNew.DataMembersToFAS();
			fasFC6ABrickNew.IsOpenedFromHMIModule = false;
			fasFC6ABrickNew.DataMembersToFAS();
			// The cartridge data is written again after both passes, making it the last part
			// written before the target is returned.
			fasFC6ABrickNew.WriteFC6AAnalogCartridgeToFASData();

			return fasFC6ABrickNew;
		}
	}
}
