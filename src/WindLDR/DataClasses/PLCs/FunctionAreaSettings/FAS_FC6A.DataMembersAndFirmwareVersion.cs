/*
 * Moves FC6A function-area settings between the byte array arrFunctionAreaSettings and the class's
 * data members, and works out the lowest firmware version a ladder program needs. The
 * FASToDataMembers methods read fixed addresses into members, and DataMembersToFAS writes part of
 * them back, so both sides must agree on addresses and widths for a round trip.
 * CheckfirmwareVersion starts from a base version and raises it through UpgradeVersionNo, or by
 * direct assignment, as it finds instructions, module settings, Modbus requests and project
 * options that need newer firmware. The Modbus, AVRG and PIDD helpers below it feed those checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonExceptions;
using WindLDR.MessageHandler;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A : FAS, IFASforExpansionModule
    {
        #region FASFunctions
        #region FASToDataMembers
        /// <summary>
        /// Reads the HMI module's network settings: the DHCP, DNS-by-DHCP and option values as
        /// single bytes, then IP address, subnet mask, gateway, both DNS servers and host name as
        /// byte arrays. Each read also receives the member's current value as its third argument.
        /// FASToDataMembers does not call this method.
        /// </summary>
        protected void FASToDataMembersForHMIModule()
        {
            NetworkDhcpIpForHMIModule = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingDHCPIPAddressHMIModule, NetworkDhcpIpForHMIModule);
            NetworkDhcpDnsForHMIModule = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingDHCPDSNHMIModule, NetworkDhcpDnsForHMIModule);
            NetworkOptionForHMIModule = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingOptionHMIModule, NetworkOptionForHMIModule);
            NetworkIpAddressForHMIModule = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingIPAddressHMIModule, NetworkIpAddressForHMIModule);
            NetworkSubnetMaskForHMIModule = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingSubnetMaskHMIModule, NetworkSubnetMaskForHMIModule);
            NetworkDefaultGatewayForHMIModule = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingDefaultGWHMIModule, NetworkDefaultGatewayForHMIModule);
            NetworkPrimaryDnsForHMIModule = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingPrimaryDNSHMIModule, NetworkPrimaryDnsForHMIModule);
            NetworkSecondaryDnsForHMIModule = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingSecondryDNSHMIModule, NetworkSecondaryDnsForHMIModule);
            NetworkHostNameForHMIModule = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingHostNameHMIModule, NetworkHostNameForHMIModule);
        }

        /// <summary>
        /// Reads each port's communication parameters (32-bit), slave number (one byte) and options
        /// (16-bit). Ports 1 to 7 are read for every FC6A type. Ports 8 and 9 are read only for
        /// Brick Standard and Brick CAN, and the same type test is repeated for each of the three
        /// groups. On other types those members keep whatever they held before the call.
        /// </summary>
        protected virtual void FASToDataMembersForCommunicationModule()
        {
            CommunicationParametersPort1 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort1, CommunicationParametersPort1);
            CommunicationParametersPort2 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort2, CommunicationParametersPort2);
            CommunicationParametersPort3 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort3, CommunicationParametersPort3);
            CommunicationParametersPort4 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort4, CommunicationParametersPort4);
            CommunicationParametersPort5 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort5, CommunicationParametersPort5);
            CommunicationParametersPort6 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort6, CommunicationParametersPort6);
            CommunicationParametersPort7 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort7, CommunicationParametersPort7);
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                CommunicationParametersPort8 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort8, CommunicationParametersPort8);
                CommunicationParametersPort9 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort9, CommunicationParametersPort9);
            }

            // The nine data-register enable words lie back to back, two bytes apart: entry 0 is at
            // the base address and entry 8 at base + 16. All nine are read whenever the PLC type
            // supports the feature, independent of the port 8/9 test. Each element is cast to
            // ushort so it can be passed as the current value.
            if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
            {
                for (int i = 0; i < 9; i++)
                {
                    dynamicConfigurationofCommunicationSetting[i] = ReadUInt16FromArray(arrFunctionAreaSettings, _addrDynamicConfigurationofCommunicationSetting + i * 2, (ushort)dynamicConfigurationofCommunicationSetting[i]);
                }
            }

            // Slave numbers are one byte per port, with the same 1–7 plus 8–9 split as the
            // parameters above.
            CommunicationSlaveNoPort1 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort1, CommunicationSlaveNoPort1);
            CommunicationSlaveNoPort2 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort2, CommunicationSlaveNoPort2);
            CommunicationSlaveNoPort3 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort3, CommunicationSlaveNoPort3);
            CommunicationSlaveNoPort4 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort4, CommunicationSlaveNoPort4);
            CommunicationSlaveNoPort5 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort5, CommunicationSlaveNoPort5);
            CommunicationSlaveNoPort6 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort6, CommunicationSlaveNoPort6);
            CommunicationSlaveNoPort7 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort7, CommunicationSlaveNoPort7);
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                CommunicationSlaveNoPort8 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort8, CommunicationSlaveNoPort8);
                CommunicationSlaveNoPort9 = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort9, CommunicationSlaveNoPort9);
            }

            // Port options are 16-bit values, again with ports 8 and 9 limited to Brick Standard
            // and Brick CAN.
            CommunicationOptionsPort1 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort1, CommunicationOptionsPort1);
            CommunicationOptionsPort2 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort2, CommunicationOptionsPort2);
            CommunicationOptionsPort3 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort3, CommunicationOptionsPort3);
            CommunicationOptionsPort4 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort4, CommunicationOptionsPort4);
            CommunicationOptionsPort5 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort5, CommunicationOptionsPort5);
            CommunicationOptionsPort6 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort6, CommunicationOptionsPort6);
            CommunicationOptionsPort7 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort7, CommunicationOptionsPort7);
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                CommunicationOptionsPort8 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort8, CommunicationOptionsPort8);
                CommunicationOptionsPort9 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort9, CommunicationOptionsPort9);
            }
        }
        #endregion

        #region DataMemberUpdations
        protected void CopyToLocalVariables()
        {

        }

        /// <summary>
        /// Reads the input filters, the special input groups, the stop and reset inputs (0xFF: not used), the run/stop
        /// choices, the timer interrupt and the analog inputs from the settings bytes, as the book models read them, so
        /// that the dialog, the run/stop control and the simulator see the settings; also the ports' communication
        /// parameters and the three cartridge slots (16 bytes each, as WriteFC6AAnalogCartridgeToFASData writes them),
        /// which the program conversion checks.
        /// </summary>
        public override void FASToDataMembers()
        {
            // Reads the members that DataMembersToFAS writes first, then the port settings, which
            // DataMembersToFAS does not write back.
            FASToDataMembersForInputsAndRunStop();
            FASToDataMembersForCommunicationModule();
            // Slot 1 starts at _addrCartridgeSettings, slot 2 at +16 and slot 3 at +32, so slot 3
            // covers offsets 32 to 47. When a slot member is still null, a new 16-byte array is
            // passed as its current value.
            AnalogCartridgesSettings1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrCartridgeSettings, AnalogCartridgesSettings1 ?? new byte[16]);
            AnalogCartridgesSettings2 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrCartridgeSettings + 16, AnalogCartridgesSettings2 ?? new byte[16]);
            AnalogCartridgesSettings3 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrCartridgeSettings + 32, AnalogCartridgesSettings3 ?? new byte[16]);
        }

        /// <summary>
        /// The members that DataMembersToFAS writes, read back from the same bytes.
        /// </summary>
        protected void FASToDataMembersForInputsAndRunStop()
        {
            // The stop and reset inputs and the two run/stop choices are one byte each.
            StopInput = ReadByteFromArray(arrFunctionAreaSettings, _addrStopInput, StopInput);
            ResetInput = ReadByteFromArray(arrFunctionAreaSettings, _addrResetInput, ResetInput);
            RunStopSelectionAtError = ReadByteFromArray(arrFunctionAreaSettings, _addrRunStopMemBackup, RunStopSelectionAtError);
            RunStopSelectionAtPowerUp = ReadByteFromArray(arrFunctionAreaSettings, _addrRunStopPowerUp, RunStopSelectionAtPowerUp);
            // Filters are one byte per entry, starting at _addrInputFilters, so the number of
            // bytes read follows the length of InputFilters. With 4 entries, offsets +0 to +3 are
            // read.
            for (int ix = 0; ix < InputFilters.Length; ix++)
            {
                InputFilters[ix] = ReadByteFromArray(arrFunctionAreaSettings, _addrInputFilters + ix, InputFilters[ix]);
            }
            FASToDataMembersForSpecialInput();
            // The timer interrupt setting takes two consecutive bytes: element 0 at the base
            // address and element 1 at base + 1.
            TimerInterruptIntervals[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrTimerInterruptInterval, TimerInterruptIntervals[0]);
            TimerInterruptIntervals[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrTimerInterruptInterval + 1, TimerInterruptIntervals[1]);
            // The analog inputs: filter, type and two-byte min/max values, one byte at a time.
            filterForAI0 = ReadByteFromArray(arrFunctionAreaSettings, _addrFilterForAI0, filterForAI0);
            filterForAI1 = ReadByteFromArray(arrFunctionAreaSettings, _addrFilterForAI1, filterForAI1);
            typeForAI0 = ReadByteFromArray(arrFunctionAreaSettings, _addrTypeForAI0, typeForAI0);
            typeForAI1 = ReadByteFromArray(arrFunctionAreaSettings, _addrTypeForAI1, typeForAI1);
            // Each min and max value is a two-byte array with element 0 at the address and element
            // 1 at address + 1. DataMembersToFAS writes them back in the same order, so the pairs
            // survive a round trip.
            MinForAI0[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI0, MinForAI0[0]);
            MinForAI0[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI0 + 1, MinForAI0[1]);
            MaxForAI0[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI0, MaxForAI0[0]);
            MaxForAI0[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI0 + 1, MaxForAI0[1]);
            MinForAI1[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI1, MinForAI1[0]);
            MinForAI1[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI1 + 1, MinForAI1[1]);
            MaxForAI1[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI1, MaxForAI1[0]);
            MaxForAI1[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI1 + 1, MaxForAI1[1]);
        }

        /// <summary>
        /// Reads the six special input group bytes, each from its own address. DataMembersToFAS
        /// writes the same six back.
        /// </summary>
        protected void FASToDataMembersForSpecialInput()
        {
            _specialInputGroup1 = ReadByteFromArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup1, this._specialInputGroup1);
            _specialInputGroup2 = ReadByteFromArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup2, this._specialInputGroup2);
            _specialInputGroup3 = ReadByteFromArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup3, this._specialInputGroup3);
            _specialInputGroup4 = ReadByteFromArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup4, this._specialInputGroup4);
            _specialInputGroup5 = ReadByteFromArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup5, this._specialInputGroup5);
            _specialInputGroup6 = ReadByteFromArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup6, this._specialInputGroup6);
        }

        /// <summary>
        /// Writes the input filters, the special input groups, the stop and reset inputs, the run/stop choices, the
        /// timer interrupt and the analog inputs back into the settings bytes that FASToDataMembers reads (the book
        /// models write theirs through here too).
        /// </summary>
        public override void DataMembersToFAS()
        {
            // Each call passes 1 as its last argument, matching the single-byte reads in
            // FASToDataMembersForInputsAndRunStop. The port parameters, the HMI network settings
            // and the cartridge slots are not written here.
            for (int i = 0; i < this.InputFilters.Length; i++)
            {
                WriteToArray(this.arrFunctionAreaSettings, this._addrInputFilters + i, this.InputFilters[i], 1);
            }

            // The six special input group bytes go to the same addresses
            // FASToDataMembersForSpecialInput reads.
            WriteToArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup1, this._specialInputGroup1, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup2, this._specialInputGroup2, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup3, this._specialInputGroup3, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup4, this._specialInputGroup4, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup5, this._specialInputGroup5, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrSpecialInputGroup6, this._specialInputGroup6, 1);

            WriteToArray(this.arrFunctionAreaSettings, this._addrStopInput, StopInput, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrResetInput, ResetInput, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrRunStopMemBackup, RunStopSelectionAtError, 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrRunStopPowerUp, RunStopSelectionAtPowerUp, 1);

            // The two timer interrupt bytes and the analog min/max halves are written one byte at
            // a time, at base and base + 1.
            WriteToArray(this.arrFunctionAreaSettings, this._addrTimerInterruptInterval, this.TimerInterruptIntervals[0], 1);
            WriteToArray(this.arrFunctionAreaSettings, this._addrTimerInterruptInterval + 1, this.TimerInterruptIntervals[1], 1);
            // The analog inputs: filter, type and two-byte min/max values, one byte at a time.
            WriteToArray(this.arrFunctionAreaSettings, _addrFilterForAI0, this.filterForAI0, 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrFilterForAI1, this.filterForAI1, 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrTypeForAI0, this.typeForAI0, 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrTypeForAI1, this.typeForAI1, 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMinForAI0, this.MinForAI0[0], 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMinForAI0 + 1, this.MinForAI0[1], 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMaxForAI0, this.MaxForAI0[0], 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMaxForAI0 + 1, this.MaxForAI0[1], 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMinForAI1, this.MinForAI1[0], 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMinForAI1 + 1, this.MinForAI1[1], 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMaxForAI1, this.MaxForAI1[0], 1);
            WriteToArray(this.arrFunctionAreaSettings, _addrMaxForAI1 + 1, this.MaxForAI1[1], 1);
        }
        #endregion
        #region CheckFWVersion
        /// <summary>
        /// The start value is 10 for Book cut-down models and 2 for all others. Later steps call
        /// UpgradeVersionNo with the version each feature needs, or assign 6 or 7 directly, but
        /// only while ver is below that value.
        /// </summary>
        public override byte CheckfirmwareVersion(ILadder ladder)
        {
            byte ver = GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) ? (byte)10 : (byte)(2);
            // The web page editor / user account and digital I/O cartridge checks run first and
            // may change ver through its reference.
            CheckFWVersionForWebPageEditorOrUserAccounts(ref ver, ladder);
            CheckFWVersionForDigitalIOCartridge(ref ver);

            // Walks every rung of the ladder. Commented rungs are skipped, so instructions in them
            // never raise the version.
            foreach (IRung rung in ladder.AllRungs)
            {
                if (rung.IsRungCommented()) continue;

                for (int i = 0; i < rung.GetRungElementCount(); i++)
                {
                    IRungElement element = rung.GetRungElement(i);
                    // The coil type picks what each element needs: SEND_EMAIL 4, PIDD 5, TWWE and
                    // SCCNT_ONECHIP 6, BNR_TO_BCD 7. Other coil types ask for nothing in this
                    // switch.
                    switch (element.GetCoilType())
                    {
                        case CoilTypes.SEND_EMAIL:
                            UpgradeVersionNo(ref ver, 4);
                            break;
                        case CoilTypes.PIDD:
                            UpgradeVersionNo(ref ver,5);
                            // Both PIDD options are tested on the same element, so a PIDD with
                            // analog output and auto tuning asks for 5, then 11, then 13.
                            if (IsUsedAnalogOutputOrDigitalOutputOnPIDD(element))
                            {
                                UpgradeVersionNo(ref ver, 11);
                            }
                            if (IsUsedAutoTuningOnPIDD(element))
                            {
                                UpgradeVersionNo(ref ver, 13);
                            }
                            break;
                        case CoilTypes.TWWE:
                        case CoilTypes.SCCNT_ONECHIP:
                            UpgradeVersionNo(ref ver, 6);
                            break;
                        case CoilTypes.BNR_TO_BCD:
                            UpgradeVersionNo(ref ver, 7);
                            break;
                    }
                    // On Brick models only, an element that uses an indirect device together with
                    // an index register asks for 7, whatever its coil type.
                    if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) && IsIndirectDeviceAndIndexRegisterUsed(element))
                    {
                        UpgradeVersionNo(ref ver, 7);
                    }
                    // Once the rung scan reaches 13, the highest value it can set, both loops
                    // stop early.
                    if (ver >= 13) break;
                }
                if (ver >= 13) break;
            }
            // With the default plcversion, the AVRG check reports no errors and returns 1, or 10
            // when more than eight AVRG instructions appear outside commented rungs and macro
            // programs.
            UpgradeVersionNo(ref ver, CheckFirmwareVersionForMaxQuantity(ladder));
            // These assignments lift a value below 6 straight to 6. Any one of the following is
            // enough: an email entry configured, access control enabled, a communication module, a
            // Bluetooth cartridge, or either named analog module pair. They run only while ver is
            // under 6, so a higher result is never lowered.
            if (ver < 6)
            {
                if (ladder.Emails.IsConfigured.Contains(true))
                {
                    ver = 6;
                }
                if (ladder.GetPlc().GetFunctionAreaSettings().IsEnableAccessCtrlSetting())
                {
                    ver = 6;
                }

                if (IsCommunicationModuleUsed(ladder) ||
                    IsBluetoothCartridgeUsed() ||
                    IsSpecifiedAnalogModuleUsed(ladder, "FC6A-K2A1", "FC6A-J4CH1Y") ||
                    IsSpecifiedAnalogModuleUsed(ladder, "FC6A-K2A4", "FC6A-J4CH4Y"))
                {
                    ver = 6;
                }
            }
            // Brick models still below 7 go to 7 when a digital I/O cartridge is used.
            if (ver < 7 && GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                if (IsDigitalIOCartridgeUsed())
                {
                    ver = 7;
                }
            }
            // Expansion module numbers run from 1 to MaxExpansionModule inclusive. Neither test
            // asks for more than 12, so once ver is 12 or more the remaining modules are not
            // checked.
            for (int num = 1; num <= MaxExpansionModule; num++)
            {
                if (IsFC4ACompatibleMode(num))
                {
                    UpgradeVersionNo(ref ver, 8);
                }
                if (IsPTCthermistorThresholdandOptionalRange(num))
                {
                    UpgradeVersionNo(ref ver, 12);
                }
                if (ver >= 12) break;
            }
            // Asks for 9 when bit 0 of the network option is set.
            if (IsONForNetworkSettingsAcquisitionMode(ladder))
            {
               UpgradeVersionNo(ref ver, 9);
            }
            // Both Modbus checks cast the ladder's function area settings to FAS_FC6A, which
            // throws InvalidCastException if the PLC holds another settings type. Either finding
            // asks for 11.
            if (IsExtensionDataSizeOnModbus(ladder.GetModbusInfo(), (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()))
            {
                UpgradeVersionNo(ref ver, 11); 
            }
            if (IsExtensionSlaveNoOnModbus(ladder.GetModbusInfo(), (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()))
            {
                UpgradeVersionNo(ref ver, 11); 
            }
            // Recipes using internal memory range 1 or 2 ask for 15.
            if (IsEnabledRecipeUsingInternalMemoryOfRange1or2(ladder))
            {
                UpgradeVersionNo(ref ver, 15);
            }
            // Cut-down Book and Brick models need 14 as soon as the ladder holds any recipe. Other
            // models get no request from this test.
            if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType))
            {
                if (ladder.Recipies.Count > 0)
                {
                    UpgradeVersionNo(ref ver, 14);
                }
            }
            // SpecifyTimeZone is this instance's own setting, unlike the checks above that read
            // the ladder's PLC settings. When it is set, it asks for 16.
            if (SpecifyTimeZone)
            {
                UpgradeVersionNo(ref ver, 16);
            }
            // For Book cut-down only, using communication port 3, or connecting more than two
            // expansion modules (three, for example), asks for 14.
            if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                if (IsUsedCommunicationPort3ForFC6BBook())
                {
                    UpgradeVersionNo(ref ver, 14);
                }
                if (GetConnectedNumberOfExpansionModule() > 2)
                {
                    UpgradeVersionNo(ref ver, 14);
                }
            }
            if (IsEnabledObfuscationOfUserPrograms())
            {
                UpgradeVersionNo(ref ver, 15);
            }
            // A non-empty project password from ArchiveManager asks for 15. Null and empty both
            // count as no password.
            if (!string.IsNullOrEmpty(ArchiveManager.LoadProjectPassword()))
            {
                UpgradeVersionNo(ref ver, 15);
            }
            // Each remaining check receives ver by reference and may raise it further. The RS-485
            // four-wire check runs only on PLC types that support four-wire mode.
            CheckFWVersionForEmailSettings(ref ver);
            CheckFWVersionForSNTPSettings(ref ver);
            CheckFWVersionForConfigurationValidationOfExpansionModules(ref ver);
            CheckFWVersionForEnhancedProtectionModeSV2(ref ver);
            CheckFWVersionForSafetyRelayModule(ref ver, ladder);
            CheckEnablesSettingDataRegister(ref ver, ladder);
            CheckFWVersionForUseRealTimeFormat(ref ver,ladder);
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
            {
                CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref ver, ladder);
            }
            CheckFWVersionForPGNPDU2(ref ver, ladder);
            CheckFWVersionForSelectedCANPort500kbps(ref ver, ladder);
            return ver;
        }

        /// <summary>
        /// 【数値チェック】
        /// 以下の処理は、ラングにコメントとして記載されている命令は除外する。
        /// FC6A K3C v1.8.0以前では、AVRG命令で、使用可能なデータ点数の最大が、8点以下である。(最大9点以上使用で FC6A K3C v1.8.0以降が必要)
        /// </summary>
        /// <param name="ladder">Reading the firmware version required to use each instruction with valid program rungs.</param>
        public virtual byte CheckFirmwareVersionForMaxQuantity(ILadder ladder, int plcversion = int.MaxValue)
        {
            // Counts AVRG instructions across all programs together, not per program. User-defined
            // macro programs, commented rungs and rungs without a mnemonic list are skipped. The
            // ninth and every later AVRG set the result to 10.
            byte currentVer = 1;    // 基本は 1 

            int avrgPointCount = 0;
            foreach (IProgram program in ladder.AllPrograms)
            {
                // Programs whose ID is a key of UserDefineMacroInfoList are left out of the count.
                if (ladder.UserDefineMacroInfoList.ContainsKey(program.ID))
                    continue;

                int rungCount = program.GetRungCount();
                for (int rn = 0; rn < rungCount; rn++)
                {
                    IRung rung = program.GetRung(rn);
                    if (rung.IsRungCommented())
                        continue;       // ラングがコメントになっている場合はチェック対象外とする
                    IMnemonicList mneList = rung.GetMnemonicList();

                    if (mneList != null)
                    {
                        int mneCount = mneList.GetMnemonicCount();
                        for (int i = 0; i < mneCount; i++)
                        {
                            IMnemonic mnemonic = mneList.GetMnemonic(i);
                            #region AVRG命令の使用可能なデータ点数の最大が、8点以下であるのかをチェックする。
                            string opCode = mnemonic.MnemonicCommand;
                            // All five AVRG mnemonic forms count the same, one per occurrence,
                            // whatever type they average.
                            if (opCode == "AVRG(W)" ||      // AVRG:算出平均値(Word)
                                opCode == "AVRG(L)" ||      // AVRG:算出平均値(Long)
                                opCode == "AVRG(I)" ||       // AVRG:算出平均値(Interger)
                                opCode == "AVRG(D)" ||      // AVRG:算出平均値(DoubleInteger)
                                opCode == "AVRG(F)")       // AVRG:算出平均値(Float)
                            {
                                avrgPointCount++;

                                if (avrgPointCount > 8)
                                {
                                    // An error is added only when the caller passes a plcversion
                                    // below 180. It names the program, the rung and the mnemonic
                                    // position, and formats the message with 180. Each AVRG past
                                    // the eighth adds its own error: ten AVRGs with plcversion 170
                                    // add two errors and return 10.
                                    if (plcversion < 180)
                                    {
                                        IError err = new Error();
                                        err.ProgramName = ladder.GetProgramIDName(program);
                                        err.ProgramID = program.ID;
                                        err.ErrorMessage = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_AVRG32_ERROR_0"), 180);
                                        err.RungIndex = rung.RungIndex;
                                        err.ErrorPositionOnRung = mnemonic.Location;
                                        err.ModuleType = Facility.Version;
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                                    }
                                    currentVer = 10;
                                }
                            }
                            // With the default int.MaxValue, the scan stops at the first AVRG past
                            // the eighth, since the result can only be 1 or 10. With any other
                            // plcversion the scan continues, so every excess AVRG gets checked for
                            // an error.
                            if (plcversion == int.MaxValue && currentVer >= 10)
                            {
                                return currentVer;
                            }
                            #endregion
                        }
                    }
                }
            }
            //Return the version number with the highest number.
            //最も大きい番号のバージョンNo.を返却
            return currentVer;
        }

        #region Is ON for Network Settings Acquisition Mode
        /// <summary>
        /// Returns true when bit 0 of NetworkOption in the settings returned by the ladder's PLC is
        /// set: 0x01 and 0x03 give true, 0x02 gives false. That settings object need not be this
        /// instance.
        /// </summary>
        protected virtual bool IsONForNetworkSettingsAcquisitionMode(ILadder ladder)
        {
            bool ret = false;
            if ((((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).NetworkOption & 0x01) == 0x01)
            {
                ret = true;
            }
            return ret;
        }
        #endregion

        #region IsExtensionDataSizeOnModbus
        /// <summary>
        /// 「Data Size」の上限超過の判定
        /// ① 自ポートが MODBUS RTUマスターとなる要求
        /// ② MODBUS TCPクライアントとなる接続の要求
        /// のいずれかでファンクションコード毎のデータサイズ上限を超えている場合 true
        /// </summary>
        /// <param name="modbusInfo"></param>
        /// <returns></returns>
        public virtual bool IsExtensionDataSizeOnModbus(Hashtable modbusInfo, FAS_FC6A fas)
        {
            // First pass: keys below noOfRequestItemForModbusTcpClient name serial ports, checked
            // only when GetCommModePort returns 0x60. Each request is four words starting at index
            // 3. The function code is in the low 4 bits of word 3 + 4n, and the data size is in
            // the word after it.
            foreach (DictionaryEntry ent in modbusInfo)
            {
                int key = Convert.ToInt32(ent.Key);

                if (key < noOfRequestItemForModbusTcpClient && fas.GetCommModePort(key) == 0x60)  // =MODBUS_RTU_MASTER
                {
                    // ① 自ポート MODBUS RTUマスター
                    List<ushort> list = (List<ushort>)ent.Value;
                    // loop counts the words still to read. With 11 words, loop starts at 8, so
                    // requests at 3–4 and 7–8 are read and the loop ends at 0. A list with fewer
                    // than 7 words yields no request.
                    int loop = list.Count - 3;
                    int max = 0;

                    int data_size = 0;
                    for( ; loop > 3; loop-=4 )
                    {
                        int func_code = list[max * 4 + 3] & 15;
                        // Requests whose function code is 0 are skipped. The first request over
                        // its limit ends the whole method with true.
                        if (func_code != 0)
                        {
                            data_size = list[max * 4 + 4];
                            if (IsExtensionDataSizeOnModbus(func_code, data_size))
                            {
                                return true;
                            }
                        }
                        max++;
                    }
                }
            }

            // Second pass: keys at or above the threshold map to ConnectionSetting[key -
            // threshold] and are checked only in ModbusClient mode. Here a request is five words
            // starting at index 4, with the function code in word 4 + 5n and the data size after
            // it.
            foreach (DictionaryEntry ent in modbusInfo)
            {
                int key = Convert.ToInt32(ent.Key);

                if (key >= noOfRequestItemForModbusTcpClient &&
                    fas.ConnectionSetting[key - noOfRequestItemForModbusTcpClient].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient)  // =MODBUS_TCP_CLIENT
                {
                    // ① 自ポート MODBUSマスター
                    List<ushort> list = (List<ushort>)ent.Value;
                    // With 14 words, loop starts at 10: requests at 4–5 and 9–10 are read, then
                    // loop reaches 0. A list with fewer than 9 words yields no request.
                    int loop = list.Count - 4;
                    int max = 0;
                    int data_size = 0;
                    for (; loop > 4; loop -= 5)
                    {
                        int func_code = list[max * 5 + 4] & 15;
                        if (func_code != 0)
                        {
                            data_size = list[max * 5 + 5]; // データレンジ
                            if (IsExtensionDataSizeOnModbus(func_code, data_size))
                            {
                                return true;
                            }
                        }
                        max++;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ファンクションコード毎のデータサイズ上限を超えているかの判定。
        /// </summary>
        /// <param name="funccode">ファンクションコード</param>
        /// <param name="dataSize">データサイズ</param>
        public bool IsExtensionDataSizeOnModbus(int funccode, int dataSize)
        {
            // The limit is 128 for codes 1, 2 and 7, and 64 for codes 3, 4 and 8. Any other code,
            // 0 included, never exceeds. Only a size strictly above the limit counts: code 3 with
            // 64 gives false, with 65 gives true.
            int limitSize = 0;
            switch (funccode)
            {
                case 1:
                case 2:
                    limitSize = 128;
                    break;
                case 3:
                case 4:
                    limitSize = 64;
                    break;
                case 7:
                    limitSize = 128;
                    break;
                case 8:
                    limitSize = 64;
                    break;

                case 0:
                default:
                    return false;
            }

            if (dataSize > limitSize)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region IsExtensionSlaveNoOnModbus
        /// <summary>
        /// 「Slave No : 1-247以外」の判定
        /// 送信要求(Slave)となるEIP通信カートリッジポートのスレーブNoの設定値が、
        /// スレーブアドレスとして使用可能な「1～247」の範囲外の値(0x00以外で(SLNのB0からB7)>=0xF8またはSLNのB0からB7=0）
        /// </summary>
        /// <param name="modbusInfo"></param>
        /// <returns></returns>
        public virtual bool IsExtensionSlaveNoOnModbus(Hashtable modbusInfo, FAS_FC6A fas)
        {
            // Only TCP client requests are checked; serial port keys below the threshold are
            // ignored. One word holds the function code in its low 4 bits and the slave address in
            // its high byte. 0x0103 is code 3 to slave 1 and passes, while 0xF803 (slave 248) and
            // 0x0003 (slave 0) return true. A request with function code 0 is skipped whatever its
            // address.
            foreach (DictionaryEntry ent in modbusInfo)
            {
                int key = Convert.ToInt32(ent.Key);

                if (key >= noOfRequestItemForModbusTcpClient &&
                    fas.ConnectionSetting[key - noOfRequestItemForModbusTcpClient].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient)  // =MODBUS_TCP_CLIENT
                {
                    // ① 自ポート MODBUSマスター
                    List<ushort> list = (List<ushort>)ent.Value;
                    int loop = list.Count - 4;
                    int max = 0;
                    for (; loop > 4; loop -= 5)
                    {
                        int func_code = list[max * 5 + 4] & 15;
                        if (func_code != 0)
                        {
                            int node_address = (list[max * 5 + 4] & 0xFF00) >> 8; // スレーブアドレス
                            if (node_address > 0xF7 || node_address == 0x00)
                            {
                                return true;
                            }
                        }
                        max++;
                    }
                }
            }
            return false;
        }
        #endregion

        #region IsUsedAnalogOutputOrDigitalOutputOnPIDD
        /// <summary>
        /// 【バージョン判定】PIDD命令 (FC6A-K3C最終Ver11 , FC6A-K1K2最終Ver13 , FC6A-J8AR-1 最終Ver4)
        /// 以下の場合に、「PIDD命令」のアナログ値は電流値で出力するか、または「PIDD命令」のデジタル値の出力を使用した場合、
        /// FC6A-K3C バージョン11 ,FC6A-J8AR-1 バージョン4以降が必要
        /// </summary>
        public static bool IsUsedAnalogOutputOrDigitalOutputOnPIDD(IRungElement rungElement)
        {
            // Returns false for any element whose configuration is not a PIDDSettings, a null
            // configuration included, so it can be called on every rung element.
            // CheckfirmwareVersion turns a true result into a request for 11.
            PIDDSettings piddElement = rungElement.RungElementConfiguration as PIDDSettings;

            if (piddElement == null)
                return false;

            if (piddElement.AnalogValue || piddElement.DigitalValue)
                return true;

            return false;
        }
        #endregion

        #region IsUsedAutoTuningOnPIDD
        /// <summary>
        /// 【チェックリスト> シーケンス > チェック対象 >  バージョン判定】PIDD命令 (FC6A-K1K2 最終Ver13)
        /// 以下の場合に、「PIDD命令」の自動チューニングを使用した場合、FC6A-K1K2バージョン13以降が必要
        /// 本チェック処理は 自動チューニングbitがON設定になっている場合のチェック
        /// </summary>
        public static bool IsUsedAutoTuningOnPIDD(IRungElement rungElement)
        {
            // Uses the same cast guard as the output check above. Returns true only when
            // EnableAutoTuning is set, which CheckfirmwareVersion turns into a request for 13.
            PIDDSettings piddElement = rungElement.RungElementConfiguration as PIDDSettings;

            if (piddElement == null)
                return false;

            if (piddElement.EnableAutoTuning)
                return true;

            return false;
        }
        #endregion
        #endregion
        #endregion
    }
}
