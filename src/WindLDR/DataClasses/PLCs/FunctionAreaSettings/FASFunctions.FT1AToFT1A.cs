/*
 * Converts FT1A function area settings from one FT1A model to another and reports what a
 * conversion to a smaller model drops. ModifyFAS first resets the target object. It then carries
 * each setting group across from the source, and copies the model-specific groups (input groups 5
 * and 6, port 3, network and connection settings, data log, LCD options) only when the target
 * model has them. Per-input arrays are copied only up to the target's size, and keep/clear ranges
 * pass through ConvertKeepClearAddress with both PLCs. ShowErrorInInfoWindowForFT1A writes
 * info-window warnings naming the input filter and A/D address ranges and the setting groups that
 * the target model cannot hold.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This will hold all the functions related to FAS.
    /// </summary>
    public partial class FASFunctions
    {
        /// <summary>
        /// Helps to modify the function area settings.
        /// </summary>
        /// <param name="fasFT1ANew">Function area settings to be modified.</param>
        public IFunctionAreaSettings ModifyFAS(FAS_FT1A fasFT1ANew, IPlc newPLC, FAS_FT1A fasFT1AOld, IPlc oldPLC)
        {
            // Initialized first, so any group that the model checks below skip holds what this
            // call sets rather than whatever the object held before.
            fasFT1ANew.InitializeFunctionAreaSetting();
            // Touch-only analog output and both analog cartridge settings are carried over only
            // while the global enhanced touch/analog flag is set; otherwise they keep their
            // initialized values.
            if (WindLDR.Globals.Functions.GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                fasFT1ANew.IsAnalogOutputSettingTouchOnly = fasFT1AOld.IsAnalogOutputSettingTouchOnly;
                fasFT1ANew.AnalogCartridgesSettings1 = fasFT1AOld.AnalogCartridgesSettings1;
                fasFT1ANew.AnalogCartridgesSettings2 = fasFT1AOld.AnalogCartridgesSettings2;
            }
            fasFT1ANew.StopInput = fasFT1AOld.StopInput;
            fasFT1ANew.ResetInput = fasFT1AOld.ResetInput;
            fasFT1ANew.RunStopSelectionAtError = fasFT1AOld.RunStopSelectionAtError;
            fasFT1ANew.RunStopSelectionAtPowerUp = fasFT1AOld.RunStopSelectionAtPowerUp;

            //Convert Keep Clear Address

            UInt16 startAddress = fasFT1AOld.InternalRelayFirstOperand;
            UInt16 endAddress = fasFT1AOld.InternalRelayLastOperand;
            // Start and end go in by ref and are read back, so the call can rewrite either bound
            // for the new PLC. The same two locals serve all four operand types, so each pair must
            // be loaded from the old settings just before its own call.
            ConvertKeepClearAddress(newPLC, oldPLC, ref startAddress, ref endAddress, EnumOperandTypes.InternalRelay);
            fasFT1ANew.InternalRelayFirstOperand = startAddress;
            fasFT1ANew.InternalRelayLastOperand = endAddress;

            startAddress = fasFT1AOld.DataRegisterFirstOperand;
            endAddress = fasFT1AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref startAddress, ref endAddress, EnumOperandTypes.DataRegister);
            fasFT1ANew.DataRegisterFirstOperand = startAddress;
            fasFT1ANew.DataRegisterLastOperand = endAddress;

            startAddress = fasFT1AOld.ShiftRegisterFirstOperand;
            endAddress = fasFT1AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref startAddress, ref endAddress, EnumOperandTypes.ShiftRegister);
            fasFT1ANew.ShiftRegisterFirstOperand = startAddress;
            fasFT1ANew.ShiftRegisterLastOperand = endAddress;

            startAddress = fasFT1AOld.CounterFirstOperand;
            endAddress = fasFT1AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref startAddress, ref endAddress, EnumOperandTypes.Counter);
            fasFT1ANew.CounterFirstOperand = startAddress;
            fasFT1ANew.CounterLastOperand = endAddress;

            fasFT1ANew.IsMemoryCartridgeDownloadEnable = fasFT1AOld.IsMemoryCartridgeDownloadEnable;
            // Data log and trace settings are copied only when the target is an X40 or 48KE.
            if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X40 ||
                newPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE)
            {
                fasFT1ANew.DataLogAndTraceSettings = fasFT1AOld.DataLogAndTraceSettings;
            }

            fasFT1ANew.Endian = fasFT1AOld.Endian;
            fasFT1ANew.UserProgramProtectionMode = fasFT1AOld.UserProgramProtectionMode;
            fasFT1ANew.UserProgramProtectionPassword = fasFT1AOld.UserProgramProtectionPassword;
            fasFT1ANew.Obfuscation = fasFT1AOld.Obfuscation;
            fasFT1ANew.SecurityMode = fasFT1AOld.SecurityMode;

            fasFT1ANew.SpecialInputGroup1 = fasFT1AOld.SpecialInputGroup1;
            fasFT1ANew.SpecialInputGroup2 = fasFT1AOld.SpecialInputGroup2;
            fasFT1ANew.SpecialInputGroup3 = fasFT1AOld.SpecialInputGroup3;
            fasFT1ANew.SpecialInputGroup4 = fasFT1AOld.SpecialInputGroup4;

            fasFT1ANew.ListHSCParametersGroup1 = fasFT1AOld.ListHSCParametersGroup1;
            fasFT1ANew.ListHSCParametersGroup2 = fasFT1AOld.ListHSCParametersGroup2;
            fasFT1ANew.ListHSCParametersGroup3 = fasFT1AOld.ListHSCParametersGroup3;
            fasFT1ANew.ListHSCParametersGroup4 = fasFT1AOld.ListHSCParametersGroup4;

            // A 24SA target skips input groups 5 and 6 and their HSC parameter lists, which keep
            // their initialized values.
            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_24SA)
            {
                fasFT1ANew.SpecialInputGroup5 = fasFT1AOld.SpecialInputGroup5;
                fasFT1ANew.SpecialInputGroup6 = fasFT1AOld.SpecialInputGroup6;
                fasFT1ANew.ListHSCParametersGroup5 = fasFT1AOld.ListHSCParametersGroup5;
                fasFT1ANew.ListHSCParametersGroup6 = fasFT1AOld.ListHSCParametersGroup6;
            }

            // The number of input filter entries to copy comes from the global PLC type, not from
            // newPLC. For FT1A_30 the count is 16, so entries from index 16 on keep their
            // initialized values. Any type not listed, such as 48KE or 24RM, gives 30.
            int inputFiltersLength = WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FT1A_24SA ? 8
                                    : WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FT1A_30 ? 16
                                    : WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 ? 24 : 30;
            // Array.Copy throws ArgumentException if either array holds fewer entries than the
            // count.
            Array.Copy(fasFT1AOld.InputFilters, fasFT1ANew.InputFilters, inputFiltersLength);

            // A/D entries kept per model: 2, 4, 6 and 8, with 2 for unlisted types such as 24RM.
            // ShowErrorInInfoWindowForFT1A starts its A/D warning range at these same indexes.
            int adSettingLength = WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FT1A_24SA ? 2
                                    : WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FT1A_30 ? 4
                                    : WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 ? 6
                                    : WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FT1A_48KE ? 8 : 2;
            Array.Copy(fasFT1AOld.AnalogDigitalSetting, fasFT1ANew.AnalogDigitalSetting, adSettingLength);

            fasFT1ANew.TimerInterruptInterval = fasFT1AOld.TimerInterruptInterval;
            // Port 2 settings are copied for every model, while port 3 is copied only to X40 and
            // 48KE targets.
            fasFT1ANew.CommunicationOptionsPort2 = fasFT1AOld.CommunicationOptionsPort2;
            fasFT1ANew.CommunicationSlaveNoPort2 = fasFT1AOld.CommunicationSlaveNoPort2;
            fasFT1ANew.CommunicationParametersPort2 = fasFT1AOld.CommunicationParametersPort2;
            if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X40 ||
                newPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE)
            {
                fasFT1ANew.CommunicationOptionsPort3 = fasFT1AOld.CommunicationOptionsPort3;
                fasFT1ANew.CommunicationSlaveNoPort3 = fasFT1AOld.CommunicationSlaveNoPort3;
                fasFT1ANew.CommunicationParametersPort3 = fasFT1AOld.CommunicationParametersPort3;
            }
            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_24SA)
            {
                // The address bytes are copied into the new object's existing arrays from index 0
                // rather than assigned, so the new object keeps its own array instances. CopyTo
                // throws if the source array is longer than the destination.
                fasFT1AOld.NetworkIpAddress.CopyTo(fasFT1ANew.NetworkIpAddress,0);
                fasFT1AOld.NetworkSubnetMask.CopyTo(fasFT1ANew.NetworkSubnetMask, 0);
                fasFT1AOld.NetworkDefaultGateway.CopyTo(fasFT1ANew.NetworkDefaultGateway, 0);
                fasFT1ANew.NetworkDhcpIp = fasFT1AOld.NetworkDhcpIp;
            }

            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_24SA)
            {
                // Each of the three connection settings goes through a binary round trip, so the
                // target's entries are refilled rather than replaced. Both lists need at least
                // three entries.
                byte[] generalCommunicationArr1 = fasFT1AOld.ConnectionSetting[0].GetBinaryDataForFT1A();
                byte[] generalCommunicationArr2 = fasFT1AOld.ConnectionSetting[1].GetBinaryDataForFT1A();
                byte[] generalCommunicationArr3 = fasFT1AOld.ConnectionSetting[2].GetBinaryDataForFT1A();

                fasFT1ANew.ConnectionSetting[0].SetBinaryDataForFT1A(generalCommunicationArr1);
                fasFT1ANew.ConnectionSetting[1].SetBinaryDataForFT1A(generalCommunicationArr2);
                fasFT1ANew.ConnectionSetting[2].SetBinaryDataForFT1A(generalCommunicationArr3);
               
            }
            // The DST setting uses the same binary round trip and is carried over for every model.
            byte[] dstArr = fasFT1AOld.DSTSetting.GetBinaryData();
            fasFT1ANew.DSTSetting.SetBinaryData(dstArr);
            fasFT1ANew.WatchdogTimerSetting = fasFT1AOld.WatchdogTimerSetting;
            // The ladder program editing flag is not copied to a 24RM target.
            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_24RM)
            {
                fasFT1ANew.LCDSetting.LadderProgramEditingEnabled = fasFT1AOld.LCDSetting.LadderProgramEditingEnabled;
            }
            
            // Always-on is copied for every model, but the block below resets it to false when
            // moving from a 24RM to another model.
            fasFT1ANew.LCDSetting.IsAlwaysOnChecked = fasFT1AOld.LCDSetting.IsAlwaysOnChecked;

            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_24RM)
            {
                // Coming from a 24RM, none of the old backlight, character or message settings are
                // carried over. Backlight gets a fixed two-byte value, and the rest keep their
                // initialized values.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_24RM)
                {
                    fasFT1ANew.LCDSetting.IsAlwaysOnChecked = false;
                    fasFT1ANew.LCDSetting.BackLightSettings = new byte[2] { 0x0a, 0x00 };
                }
                else
                {
                    fasFT1ANew.LCDSetting.BackLightSettings = fasFT1AOld.LCDSetting.BackLightSettings;
                    fasFT1ANew.LCDSetting.CharacterSetting = fasFT1AOld.LCDSetting.CharacterSetting;
                    fasFT1ANew.LCDSetting.SetMSGBlinkSpeed(fasFT1AOld.LCDSetting.GetMSGBlinkSpeed());
                    fasFT1ANew.LCDSetting.SetMSGScrollSpeed(fasFT1AOld.LCDSetting.GetMSGScrollSpeed());
                    fasFT1ANew.LCDSetting.SetMSGScrollUnit(fasFT1AOld.LCDSetting.GetMSGScrollUnit());
                }
            }
            else
            {
                // A 24RM target gets a two-byte backlight array of zeros in place of the old
                // setting.
                fasFT1ANew.LCDSetting.BackLightSettings = new byte[2];
            }
            // Called only after every copy and override above. The returned object is the same
            // instance that was passed in as fasFT1ANew.
            fasFT1ANew.DataMembersToFAS();
            return fasFT1ANew;
        }
    

        /// <summary>
        /// Warnings come only when the target is smaller than the source. For example, 48KE to X40
        /// reports the filter range inputChar+"0030" to inputChar+"0035" and A/D from
        /// addressList[6] onward. A same-size or larger target, or a 48KE target, produces no
        /// warnings.
        /// </summary>
        private void ShowErrorInInfoWindowForFT1A(WindLDR.CommonInterfaces.RungManagement.IPlc newPLC, WindLDR.CommonInterfaces.RungManagement.IPlc oldPLC)
        {
            // Localized message templates: the filter and A/D templates are formatted with a start
            // and an end address, and the communication template with a port number.
            string inputChar = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");
            string inputFilterError = xmlResourceManager.GetMLString("IDS_INPUT_FILTER_SETTINGS_CONV");
            string ADSetting = xmlResourceManager.GetMLString("IDS_AD_SETTINGS_CONV");
            string communicationError = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");

            // 24SA and 24RM targets share the same input filter and A/D warning ranges, which
            // differ only by source model.
            if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_24SA || newPLC.GetPLCType() == EnumPLCTypes.FT1A_24RM)
            {
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_30)
                {
                    // The prefix joined to four digits gives the first and last inputs whose
                    // filter settings are dropped; the end digits grow with the source model.
                    string fXStart = inputChar + "0010";
                    string fXend = inputChar + "0017";
                    AddFASWarningToInfoWindow(string.Format(inputFilterError, fXStart, fXend));
                    string[] addressList = new FT1AInputConfigADaddressX24().GetFormattedAddressList();
                    // addressList[2] is the first A/D address past the two entries that ModifyFAS
                    // keeps for these targets, and the list's last element closes the range.
                    AddFASWarningToInfoWindow(string.Format(ADSetting, addressList[2], addressList[addressList.Length - 1]));
                }
                else if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40)
                {
                    string fXStart = inputChar + "0010";
                    string fXend = inputChar + "0027";
                    AddFASWarningToInfoWindow(string.Format(inputFilterError, fXStart, fXend));
                    string[] addressList = new FT1AInputConfigADaddressX40().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(ADSetting, addressList[2], addressList[addressList.Length - 1]));
                }
                else if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE)
                {
                    string fXStart = inputChar + "0010";
                    string fXend = inputChar + "0035";
                    AddFASWarningToInfoWindow(string.Format(inputFilterError, fXStart, fXend));
                    string[] addressList = new FT1AInputConfigADaddressX48().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(ADSetting, addressList[2], addressList[addressList.Length - 1]));
                }
                // Any larger source triggers the port settings warning for both targets. A 24SA
                // target also gets the input group, network and connection warnings, but a 24RM
                // target does not.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_30
                    || oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40
                    || oldPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE)
                {
                    if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_24RM)
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_INPUT_GROUP_SETTINGS_CONV"));
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_COMM_NETWORK_SETTINGS_CONV"));
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_COMM_CONNECTION_SETTINGS_CONV"));
                    }
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_COMM_PORT_SETTINGS_CONV"));
                }
                // The data log and trace warning needs an X40 or 48KE source, since only those
                // models carry that group, and a target other than 24RM.
                if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_24RM
                    && (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40
                    || oldPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE))
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_DATA_LOG_AND_TRACE_SETTINGS_CONV"));
                }
            }
            else if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_30)
            {
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40)
                {
                    // From an X40 to an FT1A_30, filters start dropping past the 16 entries that
                    // ModifyFAS keeps for FT1A_30.
                    string fXStart = inputChar + "0020";
                    string fXend = inputChar + "0027";
                    AddFASWarningToInfoWindow(string.Format(inputFilterError, fXStart, fXend));
                    string[] addressList = new FT1AInputConfigADaddressX40().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(ADSetting, addressList[4], addressList[addressList.Length - 1]));
                    // Port 3 is reported as lost because ModifyFAS copies port 3 only to X40 and
                    // 48KE targets.
                    AddFASWarningToInfoWindow(string.Format(communicationError, "3"));
                }
                else if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE)
                {
                    string fXStart = inputChar + "0020";
                    string fXend = inputChar + "0035";
                    AddFASWarningToInfoWindow(string.Format(inputFilterError, fXStart, fXend));
                    string[] addressList = new FT1AInputConfigADaddressX48().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(ADSetting, addressList[4], addressList[addressList.Length - 1]));
                    AddFASWarningToInfoWindow(string.Format(communicationError, "3"));
                }
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40
                    || oldPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE)
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_DATA_LOG_AND_TRACE_SETTINGS_CONV"));
                }
            }
            else if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X40)
            {
                // From a 48KE to an X40, only the upper filters and A/D entries are reported; port
                // 3 and data log settings are kept, so no warning is raised for them.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_48KE)
                {
                    string fXStart = inputChar + "0030";
                    string fXend = inputChar + "0035";
                    AddFASWarningToInfoWindow(string.Format(inputFilterError, fXStart, fXend));
                    string[] addressList = new FT1AInputConfigADaddressX48().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(ADSetting, addressList[6], addressList[addressList.Length - 1]));
                }
            }
        }
    }
}
