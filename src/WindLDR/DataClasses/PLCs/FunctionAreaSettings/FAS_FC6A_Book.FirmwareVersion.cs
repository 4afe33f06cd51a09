/*
 * Works out the lowest FC6A system (firmware) version a project needs and fills default values
 * into the function area byte array. CheckfirmwareVersion starts from version 2 and runs a series
 * of feature checks: rung elements, instruction usage counts, expansion module options, network,
 * Modbus, protocol and security settings. Each check that fires hands its required version to
 * UpgradeVersionNo, which updates the running value by reference. The static rung-element helpers
 * read positional communication-data strings. The Modbus checks walk per-port ushort lists in
 * six-word records. The default-value methods write cells of arrFunctionAreaSettings at offsets
 * measured from stored base addresses.
 */
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    #region Using Directives
    using System;
    using System.Collections;
    using WindLDR.CommonExceptions;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using LadderCompiler;
    using System.Collections.Generic;
    using WindLDR.MessageHandler;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DataClasses.ExpansionModules;
    #endregion Using Directives


    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region Fields

        #endregion

        #region Public Properties



        #endregion

        #region Protected Methods

        /// <summary>
        /// Writes e-mail defaults as one sequential run that starts at
        /// _addrEmailSettingsSMTPServer, with addrFAS advancing one cell per byte. Every later
        /// offset therefore depends on the write order and on the Length of each string property
        /// used as a field width. Inserting or reordering a write shifts every field after it.
        /// </summary>
        protected override void SetDefaultValueForEmailForHMIModule()
        {
            int addrFAS = _addrEmailSettingsSMTPServer;	// FA_SmtpServerAddress
            // Layout from a start address A: A gets 1, then the port number 25 is stored low byte
            // first in A+1 and A+2. After the two increments below, addrFAS is A+4, so A+3 is
            // stepped over without being written.
            arrFunctionAreaSettings[addrFAS++] = 1;
            arrFunctionAreaSettings[addrFAS] = 25; arrFunctionAreaSettings[addrFAS + 1] = 0;     // FA_SmtpPortNumber
            addrFAS += 2;       // FA_SmtpPortNumber is the ushort type.
            addrFAS++;
            // Zero-fills as many cells as SmtpServerAddress is long. The increment after each of
            // these string loops steps over one more cell that stays unwritten.
            for (int i = 0; i < SmtpServerAddress.Length; i++)
            {
                arrFunctionAreaSettings[addrFAS++] = 0;
            }                           // FA_SmtpAuthenticationEncryption
            addrFAS++;
            for (int i = 0; i < SenderEmailAddress.Length; i++)
            {
                arrFunctionAreaSettings[addrFAS++] = 0;
            }                           // FA_SenderEmailAddress
            addrFAS++;
            for (int i = 0; i < SenderName.Length; i++)
            {
                arrFunctionAreaSettings[addrFAS++] = 0;
            }                           // FA_SenderName
            addrFAS++;
            for (int i = 0; i < SmtpAccountName.Length; i++)
            {
                arrFunctionAreaSettings[addrFAS++] = 0;
            }                           // FA_SmtpAccountName
            addrFAS++;
            for (int i = 0; i < SmtpAccountPassword.Length; i++)
            {
                arrFunctionAreaSettings[addrFAS++] = 0;
            }                           // FA_SmtpAccountPassword
            addrFAS++;
            // Eleven single-cell fields follow, all zeroed except the one set to 90 below. addrFAS
            // ends one past the last reserved cell.
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_EmailDestinationCPU
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_EmailDestinationCPURegisterType
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_EmailDestination1
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_EmailDestinationType1
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_EmailDestination2
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_EmailDestinationType2
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_EmailDestination3
            arrFunctionAreaSettings[addrFAS++] = 90;    // FA_EmailDestinationType3
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_ResponseWaitingTime
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_Reserved
            arrFunctionAreaSettings[addrFAS++] = 0;     // FA_Reserved
        }

        /// <summary>
        /// Each communication port owns a 12-cell block starting at _addrCommParamPort1, and index
        /// picks the block. Only the first four cells of the block are written. For example, index
        /// 1 writes cells base+12 through base+15 and leaves base+16 through base+23 as they were.
        /// </summary>
        private void SetDefaultValueForCommunicationPort(int index)
        {
            arrFunctionAreaSettings[_addrCommParamPort1 + (index * 12 + 0)] = 0x00;	  // FA_CommParamPort1, baud rate
            arrFunctionAreaSettings[_addrCommParamPort1 + (index * 12 + 1)] = 50;      // FA_CommParamPort1Data, Timeout
            arrFunctionAreaSettings[_addrCommParamPort1 + (index * 12 + 2)] = 23;     // FA_CommParamPort1Request wait time
            arrFunctionAreaSettings[_addrCommParamPort1 + (index * 12 + 3)] = 0x00;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Result is the version after every check has had a chance to raise it. Rung checks run
        /// first and can stop early. Later checks run unconditionally, so a setting-based
        /// requirement still applies even after the rung scan broke out at 10. Checks that take
        /// currPlcVer by ref update it directly instead of going through this method's own
        /// UpgradeVersionNo calls.
        /// </summary>
        public override byte CheckfirmwareVersion(ILadder ladder)
        {
            // Baseline returned when no feature check asks for more.
            byte currPlcVer = 2;

            // Check programs
            foreach (IRung rung in ladder.AllRungs)
            {
                // Features inside commented-out rungs do not count toward the required version.
                if (rung.IsRungCommented())
                {
                    continue;
                }
                int count = rung.GetRungElementCount();
                for (int i = 0; i < count; ++i)
                {
                    IRungElement rungelement = rung.GetRungElement(i);
                    if (IsSelectedSshapedCurveOnRAMP(rungelement))
                    {
                        UpgradeVersionNo(ref currPlcVer, 3);				// FC6A, Sinusoidal waveform
                    }
                    // DLOG_16 can require 2, 6 or 8, depending on its settings (see
                    // GetRequiredSystemVersionForDLOG).
                    if (rungelement.GetCoilType() == WindLDR.Globals.Enums.CoilTypes.DLOG_16)
                    {
                        //FC6A, Data Log: Logging, Group
                        UpgradeVersionNo(ref currPlcVer, GetRequiredSystemVersionForDLOG(rungelement));
                    }
                    if (FAS_FC6A.IsUsedAnalogOutputOrDigitalOutputOnPIDD(rungelement))
                    {
                        // FC6A, PID Loop Control:Analog output, Digital output
                        UpgradeVersionNo(ref currPlcVer, 7);	
                    }
                    if (FAS_FC6A.IsUsedAutoTuningOnPIDD(rungelement))
                    {
                        // FC6A, PID Loop Control: AutoTuning
                        UpgradeVersionNo(ref currPlcVer, 10);	            
                    }
                    // The rung scan stops as soon as version 10 is reached, since no rung check
                    // asks for more than 10.
                    if (10 <= currPlcVer)
                    {
                        break;
                    }
                }
                // Carries the inner break out to the rung loop, so no further rungs are scanned
                // once 10 is reached.
                if (10 <= currPlcVer)
                {
                    break;
                }
            }

            // FC6A, Instruction with upper limit on the number of usage
            UpgradeVersionNo(ref currPlcVer, CheckFirmwareVersionForMaxQuantity(ladder));

            // Module numbers run from 1 to MaxExpansionModule inclusive. The loop ends once the
            // version is 8 or higher, including when an earlier check already pushed it there.
            for (int opno = 1; opno <= MaxExpansionModule; opno++)
            {
                // FC6A, FC4A compatible mode
                if (IsFC4ACompatibleMode(opno))
                {
                    UpgradeVersionNo(ref currPlcVer, 3);
                }
                //FC6A Analog I/O module, Sensor selection : Setting of thermistor threshold and optional range
                if (IsPTCthermistorThresholdandOptionalRange(opno))
                {
                    UpgradeVersionNo(ref currPlcVer, 8);
                }
                if (8 <= currPlcVer)
                {
                    break;
                }
            }

            //FC6A BACnet/IP
            if (IsEnableBACnetIPSetting())
            {
                // BACnet/IP enabled and the acquisition-mode check below both require 5.
                UpgradeVersionNo(ref currPlcVer, 5);
            }

            //FC6A , Network settings/Acquisition mode ON
            if (IsONForNetworkSettingsAcquisitionMode(ladder))
            {
                UpgradeVersionNo(ref currPlcVer, 5);
            }

            //FC6A, Extension data size in Modbus
            if (IsExtensionDataSizeOnModbus(ladder.GetModbusInfo(), (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()))
            {
                // The Modbus checks read settings taken from the ladder's PLC rather than from
                // this instance. The cast throws if those settings are not an FAS_FC6A.
                UpgradeVersionNo(ref currPlcVer, 7);
            }

            //FC6A, Extension Slave No. in Modbus
            if (IsExtensionSlaveNoOnModbus(ladder.GetModbusInfo(), (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()))
            {
                UpgradeVersionNo(ref currPlcVer, 7);
            }

            //FC6A, EtherNetIP
            if (IsEnableEtherNetIPSetting())
            {
                UpgradeVersionNo(ref currPlcVer, 9);
            }

            //FC6A, Enabled recipes using internal memory of range 1or2
            if (IsEnabledRecipeUsingInternalMemoryOfRange1or2(ladder))
            {
                UpgradeVersionNo(ref currPlcVer, 10);
            }

            // FC6A, MQTT diagnosis
            CheckFWVersionForMQTTSetting(ref currPlcVer, ladder.MQTT);

            // Enabling the CPU web server alone does not raise the version. Only SSL/TLS or
            // requiring a user name and password before CGI raises it to 12.
            if (IsEnableWebServerCPU())
            {
                //FC6A, WebServerCPU, w/adding the SSL function
                if (WSSSSLTLS_EnableSSLTLS || WSSOption_RequireUsernamePassBeforeCGIForCPU)
                {
                    UpgradeVersionNo(ref currPlcVer, 12);
                }
            }

            // FC6A, MCProtocolClient
            if (IsMCProtocolClientUsed())
            {
                UpgradeVersionNo(ref currPlcVer, 12);
            }

            // FC6A, Specify time zone
            if (SpecifyTimeZone)
            {
                UpgradeVersionNo(ref currPlcVer, 15);
            }

            // FC6A, enabled obfuscation
            if (IsEnabledObfuscationOfUserPrograms())
            {
                UpgradeVersionNo(ref currPlcVer, 13);
            }

            // FC6A, Use measures against program leakage
            if (!string.IsNullOrEmpty(Globals.ArchiveManager.LoadProjectPassword()))
            {
                // A non-empty project password loaded from the archive manager requires 13. This
                // is independent of anything stored in these settings.
                UpgradeVersionNo(ref currPlcVer, 13);
            }

            //FC6A, E-mail settings.
            CheckFWVersionForEmailSettings(ref currPlcVer);

            //FC6A, SNTP settings.
            CheckFWVersionForSNTPSettings(ref currPlcVer);

            // FC6A, Enable TwoPhase HSCx6 Mode
            if (IsEnabledTwoPhaseHSCx6Mode())
            {
                UpgradeVersionNo(ref currPlcVer, 16);
            }

            // FC6A, Configuration validation of expansion modules.
            CheckFWVersionForConfigurationValidationOfExpansionModules(ref currPlcVer);

            // FC6A, EnhancedProtectionMode.
            CheckFWVersionForEnhancedProtectionModeSV2(ref currPlcVer);

            //FC6A, BACnet enhancement, ANSI/ASHRAE Standard 135-2016 and Default for COV Subscription Lifetime
            CheckFWVersionForBACnetIPANSIASHRAEStandard135_2016(ref currPlcVer, ladder);

            // FC6A, SafetyRelayModule
            CheckFWVersionForSafetyRelayModule(ref currPlcVer, ladder);

            // FC6A, EnablesSettingDataRegister.
            this.CheckEnablesSettingDataRegister(ref currPlcVer, ladder);

            //FC6A, Odd data size on Process – read and Process – write settings of EtherNet/IP
            CheckFWVersionForOddDataSizeOnEtherNetIPSetting(ref currPlcVer, ladder);

            //FC6A, use real time format.
            CheckFWVersionForUseRealTimeFormat(ref currPlcVer, ladder);

            //FC6A, Communication mode setting which is Modbus RTU slave RS-485 (4-wire) .
            CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref currPlcVer, ladder);

            // Final value after all checks, as left by UpgradeVersionNo and the by-ref check
            // methods.
            return currPlcVer;
        }

        /// <summary>
        /// Counts AVRG mnemonics of all five operand variants across every program that is not a
        /// user-defined macro, skipping commented rungs. A count above 8 requires version 6. With
        /// the default plcversion, it returns 6 at the ninth AVRG. With an explicit plcversion
        /// below 130, it scans everything and queues one error per AVRG beyond the eighth. For
        /// example, ten AVRGs with plcversion 120 give two errors and a result of 6.
        /// </summary>
        public override byte CheckFirmwareVersionForMaxQuantity(ILadder ladder, int plcversion = int.MaxValue)
        {
            byte version = 2;
            int countAVRG = 0;

            foreach (IProgram program in ladder.AllPrograms)
            {
                // Programs whose ID is registered as a macro are left out of the count entirely.
                if (ladder.UserDefineMacroInfoList.ContainsKey(program.ID))
                {
                    continue; //Don't check program registered as macro.
                }
                int rungCount = program.GetRungCount();
                for (int i = 0; i < rungCount; ++i)
                {
                    IRung rung = program.GetRung(i);
                    if (rung.IsRungCommented()) continue;
                    IMnemonicList mnList = rung.GetMnemonicList();
                    // Rungs without a mnemonic list contribute nothing.
                    if (mnList == null) continue;


                    int mnListCount = mnList.GetMnemonicCount();
                    for (int j = 0; j < mnListCount; j++)
                    {
                        IMnemonic mn = mnList.GetMnemonic(j);

                        switch (mn.MnemonicCommand)
                        {
                            case "AVRG(W)":
                            case "AVRG(L)":
                            case "AVRG(I)":
                            case "AVRG(D)":
                            case "AVRG(F)":
                                countAVRG++;
                                // countAVRG is shared across all programs, so the limit of 8
                                // applies to the whole project, not to each program.
                                if (countAVRG > 8)
                                {
                                    //FC6A, Max instruction use quantity over.
                                    if (plcversion < 130)
                                    {
                                        IError err = new Error();
                                        err.ProgramName = ladder.GetProgramIDName(program);
                                        err.ProgramID = program.ID;
                                        // The message is formatted with the version number 130.
                                        err.ErrorMessage = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_AVRG32_ERROR_0"), 130);
                                        err.RungIndex = rung.RungIndex;
                                        err.ErrorPositionOnRung = mn.Location;
                                        err.ModuleType = Facility.FAS_FC6A;
                                        MessageHandler.GetCurrentMessageList().AddMessage(err);
                                    }
                                    version = 6;
                                }
                                break;
                        }

                        // Early return only in the default-parameter case. Explicit callers get
                        // the full scan so that every excess use is reported.
                        if (plcversion == int.MaxValue) // if next compiling phase is really compiling...
                        {
                            if (version >= 6)
                            {
                                return version;
                            }
                        }
                    }
                }
            }

            return version;
        }
        /// <summary>
        /// True when bit 0 is set in either NetworkOption or Network2Option on the settings of the
        /// ladder's PLC. For example, NetworkOption 0x05 has bit 0 set, so the result is true. The
        /// cast throws if those settings are not FAS_FC6A_Book.
        /// </summary>
        protected override bool IsONForNetworkSettingsAcquisitionMode(ILadder ladder)
        {
            bool isHttpTurnedOn = false;
            FAS_FC6A_Book fas = (FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings();

            // Network
            if ((fas.NetworkOption & (1 << 0)) == (1 << 0)
                || (fas.Network2Option & (1 << 0)) == (1 << 0))
            {
                isHttpTurnedOn = true;
            }
            return isHttpTurnedOn;
        }

        /// <summary>
        /// True only for a RAMP coil whose communication data slot 10 is exactly "1"; any other
        /// element gives false.
        /// </summary>
        public static bool IsSelectedSshapedCurveOnRAMP(IRungElement rungElement)
        {
            if (rungElement.GetCoilType() == (int)WindLDR.Globals.Enums.EnumProgramInstruction.RAMP_INSTRUCTION)
            {
                if ("1" == rungElement.GetCommunicationData(10))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True whenever the DLOG element needs more than the baseline, meaning
        /// GetRequiredSystemVersionForDLOG returned 6 or 8.
        /// </summary>
        public static bool Is2ndVersionOnDLOG(IRungElement rungElement)
        {
            if (2 != GetRequiredSystemVersionForDLOG(rungElement))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Slot 2 selects the mode. In "Basic" mode, slot 9 set to "Enabled" is checked first and
        /// gives 8. Otherwise any of slots 3 to 8 differing from its listed default gives 6, and
        /// all defaults fall through to 2. In "Advanced" mode, slot 17 "Enabled" gives 8, and
        /// anything else gives 6. Any other mode gives 2.
        /// </summary>
        public static byte GetRequiredSystemVersionForDLOG(IRungElement rungElement)
        {
            if (rungElement.GetCommunicationData(2) == "Basic")
            {
                if (rungElement.GetCommunicationData(9) == "Enabled")
                {
                    return 8;
                }
                
                if (rungElement.GetCommunicationData(3) != "-")
                {
                    // Grouping.
                    return 6;
                }
                if (rungElement.GetCommunicationData(4) != "Output")
                {
                    // Trigger(Input).
                    return 6;
                }
                if (rungElement.GetCommunicationData(5) == "For web page editor")
                {
                    // Log Data(Trend logging).
                    return 6;
                }
                // Strips the word Optional and surrounding spaces before comparing, so a value of
                // "Time" followed by Optional still counts as the default.
                if (rungElement.GetCommunicationData(5).Replace("Optional", string.Empty).Trim() != "\"Time\"")
                {
                    // Log Data(Datalog).
                    return 6;
                }
                if (rungElement.GetCommunicationData(6) != "Device address")
                {
                    // Fine sampling period.
                    return 6;
                }
                if (rungElement.GetCommunicationData(7) != "ASCII")
                {
                    // Log Data File Format.
                    return 6;
                }
                if (rungElement.GetCommunicationData(8) != "-")
                {
                    // Automatic Delta Upload.
                    return 6;
                }
            }
            else if (rungElement.GetCommunicationData(2) == "Advanced")
            {
                if (rungElement.GetCommunicationData(17) == "Enabled")
                {
                    return 8;
                }
                return 6;
            }
            return 2;
        }

        /// <summary>
        /// Makes two passes over modbusInfo. Keys below 34 are CPU ports, used only when
        /// GetCommModePort returns 96. Keys 34 and above index ConnectionSetting at port - 34 and
        /// need ModbusClient mode. Each port's list holds six-word records: the low nibble of a
        /// record's first word is its module count, and the next word is passed to the two-argument
        /// overload. The method returns true at the first record that overload accepts.
        /// </summary>
        public override bool IsExtensionDataSizeOnModbus(Hashtable modbusInfo, FAS_FC6A fas)
        {
            //Cpu port
            foreach (DictionaryEntry item in modbusInfo)
            {
                // Hashtable keys are converted to int, and this value decides the CPU or expansion
                // branch.
                int port = Convert.ToInt32(item.Key);
                if (port >= 34)
                {
                    continue; 
                }

                if (fas.GetCommModePort(port) != 96)
                {
                    continue;
                }

                List<ushort> dataModbus = (List<ushort>)item.Value;

                // CPU-port records begin at index 7, and j counts the words left after the current
                // record start. The loop runs while more than five remain. For example, Count 19
                // gives j 12 and then 6, which visits records at indices 7 and 13 before j reaches
                // 0.
                int j = dataModbus.Count - 7;
                int i = 0;
                while (j > 5)
                {
                    // Get setted module count
                    int totalModules = dataModbus[(i * 6) + 7] & 0x0F;

                    if (totalModules != 0)
                    {
                        int dataExtension = dataModbus[(i * 6) + 8];
                        if (IsExtensionDataSizeOnModbus(totalModules, dataExtension))
                        {
                            return true;
                        }
                    }

                    j -= 6;
                    i++;
                }
            }
            //Expansion port
            foreach (DictionaryEntry item in modbusInfo)
            {
                int port = Convert.ToInt32(item.Key);
                if (port < 34)
                {
                    continue;
                }
                // Port 34 maps to ConnectionSetting[0]. The list must hold an entry for every
                // expansion port key present.
                if (fas.ConnectionSetting[port - 34].GetCommunicationMode() != ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    continue;
                }

                List<ushort> dataModbus = (List<ushort>)item.Value;

                // Expansion-port records start one word later, at index 8, so the walk and indices
                // are shifted by one from the CPU pass.
                int j = dataModbus.Count - 8;
                int i = 0;
                while (j > 5)
                {
                    // Get setted module count
                    int totalModules = dataModbus[(i * 6) + 8] & 0x0F;

                    if (totalModules != 0)
                    {
                        int dataExtension = dataModbus[(i * 6) + 9];
                        if (IsExtensionDataSizeOnModbus(totalModules, dataExtension))
                        {
                            return true;
                        }
                    }

                    j -= 6;
                    i++;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks only expansion ports in ModbusClient mode. A record whose module count, the low
        /// nibble, is non-zero carries its slave ID in the high byte of the same word. An ID
        /// outside the standard Modbus range 1 to 247 returns true. For example, word 0x0003 gives
        /// 3 modules and ID 0, so the result is true; 0x0A02 gives ID 10, which is in range.
        /// </summary>
        public override bool IsExtensionSlaveNoOnModbus(Hashtable modbusInfo, FAS_FC6A fas)
        {
            foreach (DictionaryEntry item in modbusInfo)
            {
                int port = Convert.ToInt32(item.Key);
                if (port < 34)
                {
                    continue;
                }
                if (fas.ConnectionSetting[port - 34].GetCommunicationMode() != ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    continue;
                }

                List<ushort> dataModbus = (List<ushort>)item.Value;

                int j = dataModbus.Count - 8;
                int i = 0;
                while (j > 5)
                {
                    // Get setted module count
                    int totalModules = dataModbus[(i * 6) + 8] & 0x0F;

                    if (totalModules != 0)
                    {
                        // Masks the high byte and shifts it down eight bits, so the ID can be 0 to
                        // 255.
                        int modbusId = (dataModbus[(i * 6) + 8] & 0xFF00) >> 8;
                        if (!(1 <= modbusId && modbusId <= 247))
                        {
                            return true;
                        }
                    }

                    j -= 6;
                    i++;
                }
            }
            return false;
        }

        #endregion
    }
}
