/*
 * Decides whether the current project may be downloaded by comparing the controller's firmware
 * version with the minimum that each used feature needs. The version is read through the given
 * protocol and normalized. It is then compared in stages: rung-level checks, FBD limits, per-model
 * hardware and settings checks, and the project password requirement. Most stages record a message
 * through AddErr or AddErrForRequiredFWVersion and clear a shared success flag, which one
 * exception turns into a stop at the end. The read failure, the FBD limits and an outdated HMI
 * expansion module throw FWVersionErrorException at once. The HMI check runs last on a protocol
 * object obtained inside the method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using FBCommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.MessageHandler;
using WLRNV4CommonDialog.MQTT.DataClasses;
using WLRNV4CommonDialog.MQTT;

namespace WindLDR.DialogManager
{
    public partial class DownloadDialog
    {
        /// <summary>
        /// Checks the controller's firmware against every feature the project uses, just before
        /// download. A missing or unreadable version throws at once. Feature mismatches are
        /// collected, one message per feature, and a single exception is thrown after all checks
        /// have run, so the user sees every blocking feature in one pass. systemVer is returned for
        /// later use and stays 0 when the check is skipped for non-MicroSmart/FT1A controllers or
        /// FT1A displays.
        /// </summary>
        public void CheckPlcSystemVersion(out int systemVer, IProtocol protocol)
        {
            // Starts true and can only become false: rung results are AND-ed into it and every
            // failed feature check assigns false. It is read once, after all stages, to decide on
            // the summary exception.
            bool success = true;
            // plc is fetched before the model test so every later stage can share it for model
            // tests and for translating version codes into the normalized version scale.
            IPlc plc = programEditor.GetPlc();
            // FAS is taken through its interface here and later cast to model-specific classes
            // such as FAS_FC6A_Book, FAS_FC6A and FAS_FC4A inside the blocks for those models.
            IFunctionAreaSettings FAS = plc.GetFunctionAreaSettings();
            // An out parameter must be assigned on every path, including the two early returns
            // below, so the value is set before any of them.
            systemVer = 0;

            // Only MicroSmart and FT1A controllers report a comparable system version. For any
            // other PLC the method returns with systemVer left at 0 and downloads without checks.
            if (!programEditor.GetPlc().IsMicroSmartOrFT1A())
            {
                // Returning here also skips ClearWeekYearCount and the rung walk, so no rung-level
                // version state is changed for these controllers and the protocol is never
                // queried.
                return;
            }

            // FT1A display models are excluded even though they pass the MicroSmart/FT1A test
            // above.
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                // Leaves before ReadPlcFirmwareVersionWrapper, so no communication with the
                // controller takes place for these display models.
                return;
            }

            // The raw firmware value is normalized before any comparison. All thresholds below are
            // in the normalized form, where 2.10 is written as 210.
            systemVer = protocol.ReadPlcFirmwareVersionWrapper();
            // Second by-ref output of the normalization call below. It starts at 0 and is only
            // filled when a positive version was read.
            int orgSystemVer = 0;
            // Normalization only runs on a positive reading, so a zero or negative read drops
            // straight into the failure branch below.
            if (systemVer > 0)
            {
                // Both arguments are passed by ref, so systemVer is replaced in place by the
                // normalized value that every numeric threshold in the rest of the method assumes.
                GlobalFunctions.GetIntValueForSystemVerAndRevision(ref systemVer, ref orgSystemVer);
            }

            // A version of 0 or less means the read failed, or normalization produced nothing
            // usable. Download stops here because no feature check below would be meaningful.
            if (systemVer <= 0)
            {
                // Failed to get the version number
                throw new FWVersionErrorException(xmlResourceManager.GetMLString("IDS_SYSTEM_VER_ERROR"), true);
            }

            // Baseline version code used to reset defaultVersion before each FC5A check. The
            // checks only ever raise this code, so each feature is measured against its own
            // minimum rather than a leftover value from the previous check.
            const byte contactVer = 1;

            // Program uses feature that needs system version checking.

            if (!GlobalFunctions.IsFBDProgram())
            {
                // Week/year usage counts are reset before the rung walk because rung checks may
                // accumulate into them. Without the reset, a second download attempt would count
                // twice.
                plc.ClearWeekYearCount();
                // The count is read once before the loop. With zero rungs no rung check runs and
                // success is still true when the per-model stage begins.
                int rungCnt = ((ILadder)programEditor).GetRungCount();
                for (int ii = 0; ii < rungCnt; ii++)
                {
                    // The editor is cast to ILadder for every rung. This branch only runs for
                    // non-FBD programs; an editor that does not implement ILadder would raise
                    // InvalidCastException here.
                    IRung rung = ((ILadder)programEditor).GetRung(ii);

                    // Commented-out rungs are not downloaded as logic, so features used only
                    // inside them must not block the download.
                    if (!rung.IsRungCommented())
                    {
                        // Don't check commented rungs
                        success &= rung.CheckPlcSystemVersion(programEditor.GetPlc(), symbolTable, systemVer);                        
                    }
                }
            }

            // FBD programs skip the rung walk. Their version limits throw immediately instead of
            // being collected.
            if (GlobalFunctions.IsFBDProgram())
            {
                // Any FBD program needs system version 2.03. The message argument is built as
                // "2.0" + "3" = "2.03".
                if (systemVer < 203)
                {
                    // The resource text is used as a format string with one argument, the required
                    // version shown to the user.
                    string errMsg = xmlResourceManager.GetMLString("DOWNLOADING_FBD_VERSION_ERROR_0");
                    // Both floats are formatted with the current culture, so the decimal separator
                    // in the shown text follows the user's locale; in a culture using a comma the
                    // text reads "2,03". The final ToString on the string returns the same text.
                    errMsg = string.Format(errMsg, (2.0F.ToString("F1") + 3.0F.ToString()).ToString());
                    // Passes false as the second argument, while the read-failure and summary
                    // exceptions pass true. Because this throws, the hardware checks and the
                    // project password check never run for an FBD program below 203.
                    throw new FWVersionErrorException(errMsg, false);
                }

                // Looks for any weekly-programmer function block with a day option of 3 in either
                // its on or off settings. The cast to YearlyTimerConfiguration assumes every such
                // block's configuration is of that type.
                if (((ICircuitDiagram)programEditor).FBPElements.Where(element => element is IFunctionBlock && element.FunctionBlockType == FBD.CommonEnumerations.FBType.WEEKTIMER).Where(s => ((YearlyTimerConfiguration)((IFunctionBlock)s).GetFBElementConfiguration()).GetParameterData().Where(p => p.OnSettingsDayOption == 3 || p.OffSettingsDayOption == 3).Count() > 0).Count() > 0)
                {
                    // This check is only reachable when systemVer is 203 or higher, because lower
                    // versions already threw above. So it cannot fail as ordered; moving the 203
                    // check would bring it back into effect.
                    if (systemVer < 202)
                    {
                        // Message key for the yearly end-of-month option, formatted with the
                        // "2.02" text built on the next line.
                        string errMsg = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_YEAR_END_OF_MONTH");
                        // Formats as "2.0" + "2" = "2.02".
                        errMsg = string.Format(errMsg, (2.0F.ToString("F1") + 2.0F.ToString()).ToString());
                        // Like the 203 limit, this throws at once with false as the second
                        // argument instead of adding to the collected messages.
                        throw new FWVersionErrorException(errMsg, false);
                    }
                }
            }

            // The function-area bytes only gate whether the hardware-specific checks run. When
            // they are null, every per-model check is skipped and only the project password check
            // remains.
            byte[] fas = FAS.GetFunctionAreaByteArray();

            // The model blocks below are separate if statements, not an else-if chain, so a
            // controller that passes more than one model test runs each matching block and may
            // collect messages from all of them.
            if (fas != null)
            {
                // FC6A "Book" CPU. The thresholds in this block differ from the Brick block
                // further down for the same features, so keep each model's numbers separate when
                // editing.
                if (plc.IsFC6ABook())
                {
                    // Below 100 the CPU upgrade message is added but nothing is thrown, so the
                    // remaining Book checks still run and can add further messages in the same
                    // pass.
                    if (systemVer < 100)
                    {
                        // The required version here is passed as the double 1.0, not in the
                        // integer form used elsewhere in this method. The overload taking a double
                        // presumably formats it directly.
                        AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("FIRMWARE_UPGRADE_FOR_CPU_REQUIRED_1"), 1.0);
                        success = false;
                    }
                    
                    // Expansion slots are numbered from 1 through MaxExpansionModule inclusive.
                    // The else-if means a slot in FC4A compatible mode never also reports the PTC
                    // range error, even if both apply.
                    for (int ii = 1; ii <= (FAS as FAS_FC6A_Book).MaxExpansionModule; ii++)
                    {
                        // The version test is part of the first condition. A compatible-mode slot
                        // at 110 or higher therefore falls through to the PTC test; at 120, for
                        // example, such a slot can still add the PTC message. Each affected slot
                        // adds its own message.
                        if ((FAS as FAS_FC6A_Book).IsFC4ACompatibleMode(ii) && systemVer < 110)
                        {
                            // The extra facility and module configuration title tie this message
                            // to the module configuration area. The PTC message below is added
                            // without them.
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_FC4A_COMPATIBLE_MODE"), 110, Facility.moduleConfiguration, xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration"));
                            success = false;
                        }
                        else if ((FAS as FAS_FC6A_Book).IsPTCthermistorThresholdandOptionalRange(ii) && systemVer < 150)
                        {
                            // The PTC range on this model needs 150; the Brick loop further down
                            // needs 210 for the same feature.
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_PTC_THERMISTOR_MINMAX_0"), 150);
                            success = false;
                        }
                    }

                    // A single version code is passed by ref through every Book check. Only the
                    // boolean results are used here; the accumulated code is never compared
                    // against.
                    byte defaultNumber = 1;
                    // Only the boolean result decides whether 120 is required. The ladder program
                    // is passed so the check can look at program content as well as settings.
                    if (FAS.CheckFWVersionEnableD8303(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 120)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_VER_ERR_ENABLE_D8303"), 120);
                            success = false;
                        }
                    }

                    // Shares the 120 minimum with the D8303 check but adds its own message, so a
                    // project using both features gets two messages.
                    if (FAS.CheckFWVersionForBACnetIPSetting(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 120)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_VER_ERR_BACNET"), 120);
                            success = false;
                        }
                    }
                    // Compares against the version required by the maximum-quantity check. This
                    // failure adds no message of its own here, so any explanation must come from
                    // inside CheckFirmwareVersionForMaxQuantity.
                    if (systemVer < plc.GetSystemVersionFromCODVersionCode((FAS as FAS_FC6A_Book).CheckFirmwareVersionForMaxQuantity((ILadder)programEditor, systemVer)))
                    {
                        // CheckFirmwareVersionForMaxQuantity receives the current systemVer as
                        // well as the ladder. Its returned version code, not a boolean, sets the
                        // requirement, which GetSystemVersionFromCODVersionCode turns into a
                        // comparable version.
                        success = false;
                    }

                    // The FAS_FC6A_Book object is both the receiver and the settings argument. The
                    // Modbus information is fetched from ladderProgram anew for each of the two
                    // Modbus checks.
                    if ((FAS as FAS_FC6A_Book).IsExtensionDataSizeOnModbus(ladderProgram.GetModbusInfo(), FAS as FAS_FC6A_Book))
                    {
                        if (systemVer < 140)
                        {
                            // On this model the extended Modbus data size needs 140. The Brick and
                            // FC6B Book blocks require 200 for the same feature and the same
                            // message.
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_DATA_SIZE_LIMIT_ERROR_0"), 140);
                            success = false;
                        }
                    }
                    
                    // Uses the same 140 threshold as the data-size check. Both conditions are
                    // tested independently, so both messages can appear together.
                    if ((FAS as FAS_FC6A_Book).IsExtensionSlaveNoOnModbus(ladderProgram.GetModbusInfo(), FAS as FAS_FC6A_Book))
                    {
                        if (systemVer < 140)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_TCP_CLIENT_SLAVE_NUMBER_ERROR_0"), 140);
                            success = false;
                        }
                    }

                    // EtherNet/IP settings need 160 on this model and are checked only in this
                    // block.
                    if (FAS.CheckFWVersionForEtherNetIPSetting(ref defaultNumber, ladderProgram))
                    {
                       if (systemVer < 160)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ETHERNET_IP_0"), 160);
                            success = false;
                        }                            
                    }
                  
                    // Recipes in internal ROM range 1 or 2 need 170 here; the Brick block asks 220
                    // for the same setting.
                    if (FAS.CheckFWVersionForRecipeUsingInternalMemoryOfRange1or2(ref defaultNumber, ladderProgram))
                    {
                      if (systemVer < 170)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_RECIPE_INTERNAL_ROM_0", "'Internal Memory (ROM-Range 1)' or 'Internal Memory (ROM-Range 2)' is available on PLC with system software version {0} or higher only."), 170);
                            success = false;
                        }   
                    }
                    // MQTT needs 1.80. The finer MQTT options are only checked when that base
                    // requirement is met, so an older PLC gets one MQTT message instead of a pile
                    // of them.
                    if (FAS.CheckFWVersionForMQTTSetting(ref defaultNumber, ladderProgram.MQTT))
                    {
                        // A PLC below 180 gets only this base message. The else branch holds every
                        // finer option, so those messages appear only when the base requirement is
                        // met but the finer one is not.
                        if (systemVer < 180)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MQTT_0"), 180);
                            success = false;
                        }
                        else
                        {
                            // The client ID and topic extensions both need 2.10 and report
                            // separately, so both can appear.
                            if (systemVer < 210)
                            {
                                // ladderProgram.MQTT is cast to MQTTTable for each query. It is
                                // the same object passed to CheckFWVersionForMQTTSetting above,
                                // which takes the MQTT settings rather than the whole program.
                                if (((MQTTTable)ladderProgram.MQTT).IsExtensionClientID())
                                {
                                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_CLIENT_ID_0"), 210);
                                    success = false;
                                }
                            }
                            if (systemVer < 210)
                            {
                                if (((MQTTTable)ladderProgram.MQTT).IsExtensionTopic())
                                {
                                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_TOPIC_0"), 210);
                                    success = false;
                                }
                            }

                            // Millisecond or UTC timestamps, republish, Azure IoT Hub/AWS IoT
                            // Core, and additional root certificates each need 2.20 and each add
                            // their own message.
                            if (systemVer < 220)
                            {
                                // Either timestamp option triggers a single shared message, so a
                                // project using both millisecond and UTC timestamps still adds it
                                // once.
                                if (((MQTTTable)ladderProgram.MQTT).IsUsedMSecOfTimestamp() ||
                                    ((MQTTTable)ladderProgram.MQTT).IsUsedUTCOfTimestamp())
                                {
                                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MQTT_1"), 220);
                                    success = false;
                                }
                            }
                            if (systemVer < 220)
                            {
                                if (((MQTTTable)ladderProgram.MQTT).IsUsedRepublish())
                                {
                                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MQTT_3"), 220);
                                    success = false;
                                }
                            }
                            if (systemVer < 220)
                            {
                                if (((MQTTTable)ladderProgram.MQTT).IsAzureIoTHubOrAWSIoTCore())
                                {
                                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MQTT_2"), 220);
                                    success = false;
                                }
                            }
                            if (systemVer < 220)
                            {
                                if (((MQTTTable)ladderProgram.MQTT).IsUsedAdditionalRootCertificate())
                                {
                                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MQTT_4"), 220);
                                    success = false;
                                }
                            }
                        }
                        // Sparkplug B is checked outside the 1.80 branch. An old PLC using it gets
                        // this message in addition to the base MQTT one.
                        if (((MQTTTable)ladderProgram.MQTT).IsSparkPlugB())
                        {
                            // Example: a PLC at 170 using Sparkplug B receives the 180 base MQTT
                            // message and this 250 message together.
                            if (systemVer < 250)
                            {
                                AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MQTT_SPARKPLUGB_0"), 250);
                                success = false;
                            }
                        }
                    }
                    // MC protocol, web server secure connection and CGI access rights share the
                    // 190 minimum but each adds its own message.
                    if (FAS.CheckFWVersionForMCProtocol(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 190)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MC_PROTOCOL_0"), 190);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForWebServerSettingsSSLTLS(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 190)
                        {
                            // The second argument to GetMLString carries the English message text
                            // for this key, with {0} for the required version.
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_HTTPS_0", "\"Allow only secure connection (SSL/TLS) to connect\" for Web server function is available on PLC with system software version {0} or higher only."), 190);
                            success = false;
                        } 
                    }
                    if (FAS.CheckFWVersionForWebServerSettingsRequrieUsernameAndPWBeforeCGI(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 190)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ACCESS_RIGHTS_CHECK_FOR_CGI_0", "\"Require user name and password before CGI program is executed\" for Web Server function is available on PLC with system software version {0} or higher only."), 190);
                            success = false;
                        }
                    }

                    // SpecifyTimeZone is a property read rather than a ref check, so it leaves
                    // defaultNumber unchanged. This model needs 220; the Brick and FC6B Book
                    // blocks need 250.
                    if (FAS.SpecifyTimeZone) {
                        if (systemVer < 220) {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_TIMEZONE_0"), 220);
                            success = false;
                        }
                    }

                    // Enhanced protection messages use a two-argument format: the mode name and a
                    // version string. That is why they go through AddErr instead of
                    // AddErrForRequiredFWVersion.
                    if (FAS.CheckFWVersionForObfuscationOfUserPrograms(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 200)
                        {
                            string protectModeErr;
                            protectModeErr = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                                       "SV1", GlobalFunctions.GetFirmwareVersionString(200));
                            // AddErr receives a finished message, so the mode name and the version
                            // text from GetFirmwareVersionString(200) are formatted into it
                            // beforehand.
                            AddErr(protectModeErr);
                            success = false;
                        }
                    }
                    
                    // The email and SNTP checks take only the version code and no program, so
                    // their result depends on the settings object alone. Both need 220 on this
                    // model.
                    if (FAS.CheckFWVersionForEmailSettings(ref defaultNumber))
                    {
                        if (systemVer < 220)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_AUTHENTICATION_METHOD_0"), 220);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForSNTPSettings(ref defaultNumber))
                    {
                        if (systemVer < 220)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_SNTP_TIMEZONE_0"), 220);
                            success = false;
                        }
                    }
                    // The two-phase high-speed counter mode is checked only in this block, and its
                    // minimum is 232.
                    if (FAS.IsEnabledTwoPhaseHSCx6Mode())
                    {
                        if (systemVer < 232)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_DUAL_PHASE_0"), 232);
                            success = false;
                        }
                    }
                    // Expansion module configuration validation needs 240 here, 260 on Brick and
                    // FC6B Book.
                    if (FAS.CheckFWVersionForConfigurationValidationOfExpansionModules(ref defaultNumber))
                    {
                        if (systemVer < 240)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_0"), 240);
                            success = false;
                        }
                    }

                    // SV2 needs 250 on this model, while the Brick and FC6B Book blocks require
                    // 270.
                    if (FAS.CheckFWVersionForEnhancedProtectionModeSV2(ref defaultNumber))
                    {
                        if (systemVer < 250)
                        {
                            string protectModeErr;
                            protectModeErr = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                                       "SV2", GlobalFunctions.GetFirmwareVersionString(250));
                            AddErr(protectModeErr);
                            success = false;
                        }
                    }

                    // The group from here to the end of the block needs 280, except the setting
                    // data register check, which needs 260.
                    if (FAS.CheckFWVersionForBACnetIPANSIASHRAEStandard135_2016(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 280)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_BACNET_STANDARD_0"), 280);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForSafetyRelayModule(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 280)
                        {
                            string ERR = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODULE_CONFIGURATION_SAFETY_RELAY_MODULE_0", "Safety Relay module is available on PLC with system software version {0} or higher only.");
                            // The facility argument tags where the message belongs. This safety
                            // relay message is tagged with Facility.moduleConfiguration.
                            AddErrForRequiredFWVersion(ERR, 280, Facility.moduleConfiguration);
                            success = false;
                        }
                    }
                    if (FAS.CheckEnablesSettingDataRegister(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 260)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENABLES_SETTING_DATA_REGISTER_0"), 260);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForOddDataSizeOnEtherNetIPSetting(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 280)
                        {
                            //E: An odd data size can be set in EtherNet/IP setting with PLC system software version 2.80 or higher.
                            string ERR = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ETHERNET_IP_DATA_SIZE_ODD_0", "An odd data size can be set in EtherNet/IP setting with PLC system software version {0} or higher.");
                            // Tagged with Facility.Comm, while the real-time format message below,
                            // also about EtherNet/IP, is tagged with Facility.moduleConfiguration.
                            AddErrForRequiredFWVersion(ERR, 280, Facility.Comm);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForUseRealTimeFormat(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 280)
                        {
                            //E: Modeless can be set in Real Time Format of OUT (O->T) in EtherNet/IP setting with PLC system software version 2.80 or higher.
                            string ERR = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ETHERNET_IP_REAL_TIME_FORMAT_0", "Modeless can be set in Real Time Format of OUT (O->T) in EtherNet/IP setting with PLC system software version {0} or higher.");
                            AddErrForRequiredFWVersion(ERR, 280, Facility.moduleConfiguration);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref defaultNumber, ladderProgram))
                    {
                        if (systemVer < 280)
                        {
                            string ERR = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_RTU_SLAVE_RS485_4WIRE_0", "RS485 (4-wire) can be set in Interface for Modbus RTU Slave with PLC system software version {0} or higher.");
                            // The four-wire interface for Modbus RTU slave needs 280 here and 290
                            // on the Brick model.
                            AddErrForRequiredFWVersion(ERR, 280, Facility.Comm);
                            success = false;
                        }
                    }
                }

                // FC6A "Brick" CPU. Many of its thresholds are higher than the Book ones for the
                // same feature.
                if (plc.IsFC6ABrick())
                {
                    // The Brick CPU minimum is 102, shown as 1.02, against 100 for the Book CPU.
                    if (systemVer < 102)
                    {
                        AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("FIRMWARE_UPGRADE_FOR_CPU_REQUIRED_0"), 102);
                        success = false;
                    }
                    
                    // number starts at code 1 and is raised by both checks. The comparison then
                    // uses the higher of the two requirements, reported under the web page
                    // editor/user accounts message.
                    byte number = 1;
                    // The boolean results of this call and the next are not used; only their
                    // effect on number matters.
                    FAS.CheckFWVersionForWebPageEditorOrUserAccounts(ref number, ladderProgram);

                    FAS.CheckFWVersionForDigitalIOCartridge(ref number);

                    if (systemVer < plc.GetSystemVersionFromCODVersionCode(number))
                    {
                        // The code is translated twice with the same number, once for the test and
                        // once for the message, so the reported version always matches the
                        // compared one.
                        AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_VER_ERR_WEBPAGEEDITOR_USERACCOUNTS"), plc.GetSystemVersionFromCODVersionCode(number));
                        success = false;
                    }

                    // Reset so the user-defined macro requirement is not inflated by the previous
                    // checks.
                    number = 1;
                    FAS.CheckFWVersionForUserDefinedMacro(ref number, ladderProgram); 

                    if (systemVer < plc.GetSystemVersionFromCODVersionCode(number))
                    { 
                        // The translated version is stored once and used for both the message and
                        // the required version argument.
                        int version = plc.GetSystemVersionFromCODVersionCode(number);            
                        // Passed to AddErrForRequiredFWVersion unformatted, unlike the HMI
                        // cartridge text below, which is formatted with the version first.
                        string strErr = xmlResourceManager.GetMLString("UMACRO_ERROR_MSG_6", "CPU module with system version {0} or later is required to use User-defined macro.");
                        AddErrForRequiredFWVersion(strErr, version);
                        success = false;
                    }

                    // Only FAS_FC6A settings support the cartridge-in-HMI check. The loop below,
                    // however, casts to FAS_FC6A without the same guard.
                    if (FAS is FAS_FC6A)
                    {
                        number = 1;
                        (FAS as FAS_FC6A).CheckFWVersionForDIOCartridgeInHMI(ref number);
                        // number was reset just above, so this comparison reflects only the
                        // cartridge-in-HMI requirement.
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(number))
                        {
                            int version = plc.GetSystemVersionFromCODVersionCode(number);
                            // The version is substituted into the text here and also passed as the
                            // required version argument.
                            string err = string.Format(
                                xmlResourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_DIOCARTRIDGE_HMI", "The PLC can not attach Digital I/O cartridge on HMI module. Requires PLC system version {0} or higher."),
                                version);
                            AddErrForRequiredFWVersion(err, version);
                            success = false;
                        }
                    }

                    // The Brick limits are 165 for compatible mode and 210 for the PTC range. As
                    // in the Book loop, a compatible-mode slot at 165 or above falls through to
                    // the PTC test.
                    for (int ii = 1; ii <= (FAS as FAS_FC6A).MaxExpansionModule; ii++)
                    {
                        if ((FAS as FAS_FC6A).IsFC4ACompatibleMode(ii) && systemVer < 165)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_FC4A_COMPATIBLE_MODE"), 165, Facility.moduleConfiguration, xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration"));
                            success = false;
                        }
                        else if ((FAS as FAS_FC6A).IsPTCthermistorThresholdandOptionalRange(ii) && systemVer < 210)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_PTC_THERMISTOR_MINMAX_0"), 210);
                            success = false;
                        }
                    }
                    
                    // From here on, number is not reset. The EnableD8303 comparison uses whatever
                    // code the earlier checks left in it, which may be higher than D8303 alone
                    // needs.
                    if (FAS.CheckFWVersionEnableD8303(ref number, ladderProgram))
                    {
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(number))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_VER_ERR_ENABLE_D8303"), plc.GetSystemVersionFromCODVersionCode(number));
                            success = false;
                        }
                    }

                    // Follows the same pattern as the Book block: the returned code sets the
                    // requirement and a failure clears success without adding a message here.
                    if (systemVer < plc.GetSystemVersionFromCODVersionCode((FAS as FAS_FC6A).CheckFirmwareVersionForMaxQuantity((ILadder)programEditor, systemVer)))
                    {
                        success = false;
                    }

                    // The Modbus data-size and slave-number extensions both need 200 on this
                    // model.
                    if ((FAS as FAS_FC6A).IsExtensionDataSizeOnModbus(ladderProgram.GetModbusInfo(), FAS as FAS_FC6A))
                    {
                        if (systemVer < 200)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_DATA_SIZE_LIMIT_ERROR_0"), 200);
                            success = false;
                        }
                    }
                    
                    if ((FAS as FAS_FC6A).IsExtensionSlaveNoOnModbus(ladderProgram.GetModbusInfo(), FAS as FAS_FC6A))
                    {
                        if (systemVer < 200)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_TCP_CLIENT_SLAVE_NUMBER_ERROR_0"), 200);
                            success = false;
                        }
                    }

                    // Only the boolean result decides; 220 is compared directly, so the value
                    // carried in number does not change this threshold.
                    if (FAS.CheckFWVersionForRecipeUsingInternalMemoryOfRange1or2(ref number, ladderProgram))
                    {
                        if (systemVer < 220)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_RECIPE_INTERNAL_ROM_0", "'Internal Memory (ROM-Range 1)' or 'Internal Memory (ROM-Range 2)' is available on PLC with system software version {0} or higher only."), 220);
                            success = false;
                        }
                    }
                    // Cut-down Brick models need 2.30 for any recipe. The UpgradeVersionNo result
                    // is not used afterward in this method.
                    if (plc.IsFC6ABrickCutDown())
                    {
                        // Any recipe at all counts. With an empty recipe list no message is added
                        // whatever the version.
                        if (ladderProgram.Recipies.Count > 0 && systemVer < 230)
                        {
                            (FAS as FAS_FC6A).UpgradeVersionNo(ref number, 14);

                            // Tagged with Facility.Recipe, the same key and facility the FC6B Book
                            // block uses for its recipe requirement.
                            AddErrForRequiredFWVersion(
                                xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_RECIPE_FC6B_0", "Recipe function is available on PLC with system software version {0} or higher only."), 230, Facility.Recipe);
                            success = false;
                        }

                    }

                    if (FAS.SpecifyTimeZone) {
                        if (systemVer < 250) {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_TIMEZONE_0"), 250);
                            success = false;
                        }
                    }

                    // SV1 needs 240 on this model and on the FC6B Book and FT1A blocks, against
                    // 200 on the Book CPU.
                    if (FAS.CheckFWVersionForObfuscationOfUserPrograms(ref number, ladderProgram))
                    {
                        if (systemVer < 240)
                        {
                            //E: The "Enhanced protection mode SV1" is available on PLC with system software version 2.40 or higher.
                            string protectModeErr;
                            protectModeErr = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                                       "SV1", GlobalFunctions.GetFirmwareVersionString(240));
                            AddErr(protectModeErr);
                            success = false;
                        }
                    }
                   
                    // Email authentication and SNTP time zone both need 250 here, against 220 on
                    // the Book CPU.
                    if (FAS.CheckFWVersionForEmailSettings(ref number))
                    {
                        if (systemVer < 250)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_AUTHENTICATION_METHOD_0"), 250);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForSNTPSettings(ref number))
                    {
                        if (systemVer < 250)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_SNTP_TIMEZONE_0"), 250);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForConfigurationValidationOfExpansionModules(ref number))
                    {
                        if (systemVer < 260)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_0"), 260);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForEnhancedProtectionModeSV2(ref number))
                    {
                        if (systemVer < 270)
                        {
                            string protectModeErr;
                            protectModeErr = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                                       "SV2", GlobalFunctions.GetFirmwareVersionString(270));
                            AddErr(protectModeErr);
                            success = false;
                        }
                    }
                    // The safety relay module needs 290 here and 280 on the Book CPU.
                    if (FAS.CheckFWVersionForSafetyRelayModule(ref number, ladderProgram))
                    {
                        if (systemVer < 290)
                        {
                            string ERR = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODULE_CONFIGURATION_SAFETY_RELAY_MODULE_0", "Safety Relay module is available on PLC with system software version {0} or higher only.");
                            AddErrForRequiredFWVersion(ERR, 290, Facility.moduleConfiguration);
                            success = false;
                        }
                    }
                    // The setting data register enables need 280 here and on the FC6B Book,
                    // against 260 on the Book CPU.
                    if (FAS.CheckEnablesSettingDataRegister(ref number, ladderProgram))
                    {
                        if (systemVer < 280)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENABLES_SETTING_DATA_REGISTER_0"), 280);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref number, ladderProgram))
                    {
                        if (systemVer < 290)
                        {
                            string ERR = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_RTU_SLAVE_RS485_4WIRE_0", "RS485 (4-wire) can be set in Interface for Modbus RTU Slave with PLC system software version {0} or higher.");
                            AddErrForRequiredFWVersion(ERR, 290, Facility.Comm);
                            success = false;
                        }
                    }
                    // CAN/J1939 options are only checked on the Brick model.
                    if (FAS.CheckFWVersionForPGNPDU2(ref number, ladderProgram))
                    {
                        if (systemVer < 290)
                           {
                               AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_PDU2_FORMATTED_PGN_FOR_DESIGNATED_CA_0"), 290);
                               success = false;
                           }
                    }
                    // Tagged with Facility.Comm, while the PGN check above passes no facility.
                    if (FAS.CheckFWVersionForSelectedCANPort500kbps(ref number, ladderProgram))
                    {
                        if (systemVer < 290)
                        {
                           string ERR = xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_J939_BAUD_RATE_01", "Selected baud rate for J1939 communication is available for PLC system software version {0} or higher.");
                            AddErrForRequiredFWVersion(ERR , 290, Facility.Comm);
                            success = false;
                        }
                    }
                }


                // FC6B Book. tempVersion starts at 10 and is only passed through for the boolean
                // results. Each threshold here is a fixed number.
                if (plc.IsFC6BBook())
                {
                    // Every threshold in this block is a fixed number, so tempVersion only feeds
                    // the ref parameters of the check calls.
                    byte tempVersion = 10;
                    
                    // Both Modbus extensions need 200 here, the same as on the Brick model.
                    if ((FAS as FAS_FC6A).IsExtensionDataSizeOnModbus(ladderProgram.GetModbusInfo(), FAS as FAS_FC6A))
                    {
                        if (systemVer < 200)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_DATA_SIZE_LIMIT_ERROR_0"), 200);
                            success = false;
                        }
                    }
                    
                    if ((FAS as FAS_FC6A).IsExtensionSlaveNoOnModbus(ladderProgram.GetModbusInfo(), FAS as FAS_FC6A))
                    {
                        if (systemVer < 200)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODBUS_TCP_CLIENT_SLAVE_NUMBER_ERROR_0"), 200);
                            success = false;
                        }
                    }
                    

                    // This loop tests only the PTC range; no compatible-mode check is made for
                    // this model.
                    for (int ii = 1; ii <= (FAS as FAS_FC6A).MaxExpansionModule; ii++)
                    {
                        if ((FAS as FAS_FC6A).IsPTCthermistorThresholdandOptionalRange(ii))
                        {
                            if (systemVer < 210)
                            {
                                AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_PTC_THERMISTOR_MINMAX_0"), 210);
                                success = false;
                            }
                        }
                    }

                    // Unlike the Brick block, this recipe requirement is not limited to a cut-down
                    // variant: any recipe needs 230.
                    if (ladderProgram.Recipies.Count > 0 && systemVer < 230)
                    {
                        AddErrForRequiredFWVersion(
                    xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_RECIPE_FC6B_0", "Recipe function is available on PLC with system software version {0} or higher only."), 230, Facility.Recipe);
                        success = false;
                    }

                    // The model test and the version test are joined in one condition, so nothing
                    // is added when port 3 is unused or the version is 230 or higher.
                    if ((FAS as FAS_FC6A).IsUsedCommunicationPort3ForFC6BBook() && systemVer < 230)
                    {
                        AddErrForRequiredFWVersion(
                        xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_COMMUNICATION_PORT3_FC6BPLUS_0", "Communication Port 3 is available on PLC with system software version {0} or higher only."), 230);
                        success = false;
                    }

                    // More than 2 connected expansion modules, meaning 3 or 4, needs 2.30.
                    if ((FAS as FAS_FC6A).GetConnectedNumberOfExpansionModule() > 2)
                    {
                        // Example: with 3 connected modules and systemVer 220, the message is
                        // added; with 2 modules nothing is checked.
                        if (systemVer < 230)
                        {
                            AddErrForRequiredFWVersion(
                                xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_AVAILABLE_NUMBER_OF_EXPANSION_MODULES_FC6BPLUS_0", "3 or 4 expansion modules is available on PLC with system software version {0} or higher only."), 230, Facility.moduleConfiguration, xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration"));
                            success = false;
                        }
                    }

                    // SV1 needs 240 here, the same as on Brick.
                    if (FAS.CheckFWVersionForObfuscationOfUserPrograms(ref tempVersion, ladderProgram))
                    {
                        if (systemVer < 240)
                        {
                            string protectModeErr;
                            protectModeErr = string.Format(
                                xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                "SV1",
                                GlobalFunctions.GetFirmwareVersionString(240));
                            AddErr(protectModeErr);
                            success = false;
                        }
                    }
					
                    if (FAS.SpecifyTimeZone) {
                        if (systemVer < 250) {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_TIMEZONE_0"), 250);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForConfigurationValidationOfExpansionModules(ref tempVersion))
                    {
                        if (systemVer < 260)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_0"), 260);
                            success = false;
                        }
                    }
                    if (FAS.CheckFWVersionForEnhancedProtectionModeSV2(ref tempVersion))
                    {
                        if (systemVer < 270)
                        {
                            string protectModeErr;
                            protectModeErr = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                                       "SV2", GlobalFunctions.GetFirmwareVersionString(270));
                            AddErr(protectModeErr);
                            success = false;
                        }
                    }
					// The setting data register enables need 280 on this model.
					if (FAS.CheckEnablesSettingDataRegister(ref tempVersion, ladderProgram))
                        {
                                if (systemVer < 280)
                                {
                                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENABLES_SETTING_DATA_REGISTER_0"), 280);
                                    success = false;
                                }
                        }
                }

                // FC5A. The D12RS model and the other FC5A models check different feature sets.
                // Each check starts from contactVer and compares the code it raised, translated
                // into a system version.
                if (plc.IsFc5a())
                {
                    // The D12RS check compares the exact type from GetPLCType; every other type
                    // that passes IsFc5a takes the else branch.
                    if (programEditor.GetPlc().GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                    {
                        // Each requirement in this branch starts from contactVer so it is measured
                        // on its own.
                        byte defaultVersion = contactVer;
                        // The return value is ignored; the requirement comes from the code left in
                        // defaultVersion.
                        FAS.CheckFWVersionForEnabledPTOverModbusRTU(ref defaultVersion, ladderProgram);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("ENABLE_PT_OVER_MODBUS_RTU_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }
                        defaultVersion = contactVer;

                        // Tagged with Facility.Email, as are the remaining messages in this D12RS
                        // branch.
                        FAS.CheckFWVersionForRemoteHost(ref defaultVersion, ladderProgram);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_EMAIL_REMOTE_HOST"), plc.GetSystemVersionFromCODVersionCode(defaultVersion), Facility.Email);
                            success = false;
                        }

                        defaultVersion = contactVer;
                        // The email address and email configuration checks share one code and one
                        // comparison, reported under the same remote host message key as the check
                        // above.
                        FAS.CheckFWVersionForEmailAddress(ref defaultVersion, ladderProgram);
                        FAS.CheckFWVersionForEmailConfigurationSettings(ref defaultVersion, ladderProgram);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_EMAIL_REMOTE_HOST"), plc.GetSystemVersionFromCODVersionCode(defaultVersion), Facility.Email);
                            success = false;
                        }

                        // A Modbus port whose error status is set to always update forces code 9.
                        // The last port that matches decides, but any single match is enough.
                        defaultVersion = contactVer;
                        // Each key is cast to int and each value to List<ushort>; an entry of any
                        // other type would raise InvalidCastException.
                        Hashtable modbusConstants = programEditor.GetModbusInfo();
                        bool found = false;
                        foreach (DictionaryEntry modbusObject in modbusConstants)
                        {
                            // A false result from GetErrorStatusUpdate is what counts as a match
                            // here.
                            if (!FAS.GetErrorStatusUpdate((int)modbusObject.Key, (List<ushort>)modbusObject.Value))
                            {
                                found = true;
                            }
                        }
                        if (found == true)
                        {
                            // The code is set to 9 directly, without going through the check
                            // methods.
                            defaultVersion = 9;
                        }
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("ERROR_STATUS_DOWNLOAD_ERROR"), plc.GetSystemVersionFromCODVersionCode(defaultVersion), Facility.Email);
                            success = false;
                        }

                        // The attachment check only runs when the error-status check did not
                        // already raise the code to 9. At 9, the comparison above has already
                        // covered this requirement.
                        if (defaultVersion < 9)
                        {
                            // The loop stops at the first email with an attachment; one is enough.
                            bool exist = false;
                            foreach (IEmail email in ladderProgram.Emails.EmailList)
                            {
                                if (email.IsEmailHasAttachment == true)
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (exist == true)
                            {
                                defaultVersion = 9;
                            }
                            // With no attachment, defaultVersion is still contactVer, so this
                            // compares against the baseline version only.
                            if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                            {
                                // The fallback text states a fixed version, but the required
                                // version passed alongside is the one translated from code 9.
                                AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("EMAIL_ATTACHMENT_DOWNLOAD_ERROR", "When file is attached in E-mail, PLC system version 130 or higher is required."), plc.GetSystemVersionFromCODVersionCode(defaultVersion), Facility.Email);
                                success = false;
                            }
                        }
                    }
                    else
                    {
                        // The communication setting mismatch posts three messages: a heading, a
                        // detail line naming the value returned by the check, and the required
                        // version line.
                        byte defaultVersion = contactVer;

                        // tempChecking is returned by the check and used only in the detail line
                        // below.
                        int tempChecking = FAS.CheckFWVersionForComSetting(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            // Heading of the three messages; added without a version.
                            AddErr(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0009"));

                            string s = string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0010"), tempChecking);

                            // The detail line is posted straight to the current message list as an
                            // Error tagged with Facility.Comm.
                            IError iName = new Error();
                            iName.ErrorMessage = s;
                            iName.ModuleType = Facility.Comm;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(iName);

                            // The last of the three messages carries the required version.
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0011"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        // Adds two messages on failure: a heading without a version, then the line
                        // with the required version.
                        FAS.CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref defaultVersion, ladderProgram);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErr(xmlResourceManager.GetMLString("IDS_MODBUS_VERSION_ERROR_04"));
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_MODBUS_VERSION_ERROR_05"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }
                       
                        defaultVersion = contactVer;
                        // The checks from here on follow one pattern: reset to contactVer, let the
                        // check raise the code, and compare the translated version.
                        FAS.CheckFWVersionFor32bitDataStorage(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0013"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForRUNLEDFlashingMode(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0014"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForRunStopSelectionAtPowerUp(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("RUN_STOP_SELECTION_AT_POWER_UP_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForModbusSlave(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("MODBUS_SLAVE_PORT1_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }
                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForModbusTCP(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("MODBUS_TCP_PORT2_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }
                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForReadProhibited(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_VER_ERR_PROHIBIT_UPLOAD"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }
                        defaultVersion = contactVer;
                        Hashtable modbusConstants = programEditor.GetModbusInfo();
                        // This check receives the Modbus information fetched from the editor as
                        // well as the code.
                        FAS.CheckFWVersionForComPort3To7(ref defaultVersion, modbusConstants);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("COMMUNICATION_SETTINGS_PORT_3TO7_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }
                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForRefreshIn10msSelected(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("COMMUNICATION_REFRESH_SETTING_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForIsClearDRsForSlaveNumber(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("CLEAR_DRS_FOR_SLAVE_NUMBER_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForKeyMatrix(ref defaultVersion);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_VER_ERR_KEY_MATRIX"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForTemperatureControlModule(ref defaultVersion, ladderProgram);
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("TEMP_MODULE_VERSION_ERROR_0"), plc.GetSystemVersionFromCODVersionCode(defaultVersion));
                            success = false;
                        }

                        defaultVersion = contactVer;
                        FAS.CheckFWVersionForProtectedSubroutine(ref defaultVersion, ladderProgram);
                        // Computed once because the same version is both substituted into the
                        // message and passed as the required version.
                        int tempVersion = plc.GetSystemVersionFromCODVersionCode(defaultVersion);
                        // Example: if the translated version is 130 and systemVer is 120, the
                        // message is formatted with 130 and 130 is passed as the required version.
                        if (systemVer < tempVersion)
                        {
                             // The version is substituted into the text here and also passed as
                             // the required version argument.
                             string strErr=string.Format(xmlResourceManager.GetMLString("SUBROUTINE_PROTECT_VERSION_ERROR_0"), tempVersion);
                             AddErrForRequiredFWVersion(strErr, tempVersion);
                             success = false;
                        }
                        // defaultVersion still holds the protected-subroutine code here, not a
                        // fresh contactVer. So the error-status requirement can be reported at
                        // that higher version even without error-status use.
                        modbusConstants = programEditor.GetModbusInfo();
                        bool modbusErrorStatus = false;
                        foreach (DictionaryEntry modbusObject in modbusConstants)
                        {
                            // Same matching rule as in the D12RS branch: a false result from
                            // GetErrorStatusUpdate counts.
                            if (!FAS.GetErrorStatusUpdate((int)modbusObject.Key, (List<ushort>)modbusObject.Value))
                            {
                                modbusErrorStatus = true;
                            }
                        }
                        if (modbusErrorStatus == true)
                        {
                            // Code 9 replaces whatever the protected-subroutine check left in
                            // defaultVersion.
                            defaultVersion = 9;
                        }
                        if (systemVer < plc.GetSystemVersionFromCODVersionCode(defaultVersion))
                        {
                            // Tagged with Facility.Comm in this branch.
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("ERROR_STATUS_DOWNLOAD_ERROR", "When you specify that Modbus communication error status is always updated, PLC system version {0} or higher is required."), plc.GetSystemVersionFromCODVersionCode(defaultVersion), Facility.Comm);
                            success = false;
                        }
                    }
                }
                
                // Only FC4A models below 2.10 are checked. Upload protect mode 1 and memory
                // cartridge download of the data memory device each add an error.
                if (plc.IsFc4a())
                {
                    // One threshold, 210, covers both checks below.
                    int fc6a4aFirmwareVerion = 210;
                    if (systemVer < fc6a4aFirmwareVerion)
                    {
                        // Reads the settings again through plc rather than using FAS. Only
                        // ProtectMode1 is tested; other modes add nothing here.
                        if (plc.GetFunctionAreaSettings().GetReadProtectProgram() == ProtectProgramMode.ProtectMode1)
                        {
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("IDS_VER_ERR_PROHIBIT_UPLOAD"), fc6a4aFirmwareVerion);

                            success = false;
                        }

                        // Masks the cartridge download flags with the data-memory-device bit. Any
                        // set bit counts as enabled.
                        if (System.Convert.ToBoolean(((FAS_FC4A)programEditor.GetPlc().GetFunctionAreaSettings()).MemoryCatridgeDownload & (byte)MemoryCartridgeSetting.dataMemoryDevice))
                        {
                            // Example: a cartridge download value with the data memory device bit
                            // set adds this message below 210; if only other bits are set, nothing
                            // is added.
                            AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_ERROR"), fc6a4aFirmwareVerion);

                            success = false;
                        }
                    }
                    
                }

                // FT1A starts at code 2, and error-status use raises it to 6. The version is
                // formatted as two decimals, so for example 210 becomes "2.10".
                if (plc.IsFT1AController())
                {
                    // number starts at 2 and becomes 6 only when a Modbus entry matches the
                    // error-status test.
                    byte number = 2;
                    Hashtable modbusConstants = programEditor.GetModbusInfo();
                    bool modbusErrorStatus = false;
                    foreach (DictionaryEntry modbusObject in modbusConstants)
                    {
                        if (!FAS.GetErrorStatusUpdate((int)modbusObject.Key, (List<ushort>)modbusObject.Value))
                        {
                            modbusErrorStatus = true;
                        }
                    }
                    if (modbusErrorStatus == true)
                    {
                        number = 6;
                    }
                    if (systemVer < plc.GetSystemVersionFromCODVersionCode(number))
                    {
                        // The {0,0:N2} format uses width 0, so no padding, and two decimals in the
                        // current culture's notation.
                        string verStr = String.Format("{0,0:N2}", plc.GetSystemVersionFromCODVersionCode(number) / 100.0);
                        string errMessage = string.Format(
                            xmlResourceManager.GetMLString("ERROR_STATUS_DOWNLOAD_ERROR", "When you specify that Modbus communication error status is always updated, PLC system version {0} or higher is required."), verStr);
                        // The message is formatted here with the version string, so AddErr
                        // receives the finished text.
                        AddErr(errMessage);
                        success = false;
                    }

                    // The support test gates only the SV1 check; the SV2 check below runs without
                    // it.
                    if (FAS.IsSupportedObfuscationOfUserPrograms())
                    {
                        // number may have been raised to 6 by the error-status check. Only the
                        // boolean result is used here.
                        if (FAS.CheckFWVersionForObfuscationOfUserPrograms(ref number, ladderProgram))
                        {
                            if (systemVer < 240)
                            {
                                string protectModeErr = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                                           "SV1", GlobalFunctions.GetFirmwareVersionString(240));
                                AddErr(protectModeErr);
                                success = false;
                            }
                        }
                    }
                    // SV2 needs 250 on this controller, against 270 on the Brick and FC6B Book
                    // blocks.
                    if (FAS.CheckFWVersionForEnhancedProtectionModeSV2(ref number))
                    {
                        if (systemVer < 250)
                        {
                            string protectModeErr = string.Format(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_ENHANCED_PROTECTION_MSG_0", "The \"Enhanced protection mode {0}\" is available on PLC with system software version {1} or higher only."),
                                                       "SV2", GlobalFunctions.GetFirmwareVersionString(250));
                            AddErr(protectModeErr);
                            success = false;
                        }
                    }
                }
            }

            // The project password applies to all supported PLC types, regardless of the
            // function-area bytes. It is only checked when a password is actually stored.
            if (GlobalFunctions.IsEnableProjectPassword(GlobalFunctions.PLCType))
            {
                // Returns the lowest version that supports a project password for this PLC type.
                int spportedVersion = GlobalFunctions.IsSupportedProjectPassword(GlobalFunctions.PLCType);
                // Example: if the supported version is 200 and systemVer is 190 with a stored
                // password, the message is added; at 200 or above nothing is added.
                if (!String.IsNullOrEmpty(ArchiveManager.LoadProjectPassword()) && spportedVersion > systemVer)
                {
                    // Tagged with Facility.ETHERCategory.
                    AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("SYSTEM_VERSION_ERROR_PROJECT_PASSWORD_0"), spportedVersion, Facility.ETHERCategory);
                    success = false;
                }
            }

            // All collected errors are already in the message list. This exception only stops the
            // download and carries a general summary.
            if (!success)
            {
                // Failed to match the version number 
                throw new FWVersionErrorException(xmlResourceManager.GetMLString("IDS_SYSTEM_VER_ERROR"), true);
            }

            // Runs only after every other check has passed. It opens a fresh protocol through the
            // selected connection to read expansion slot 0.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                // Sentinel defaults: if the module read fails or returns nothing, type 255 will
                // not match the HMI type and the check is skipped.
                byte firstExpansionModuleType = 255;
                // Starts at 0 and is filled by the slot query; it is compared against 120 only
                // when the type reads as the HMI module.
                byte firstExpansionModuleFirmwareVersion = 0;
                // Filled by the same slot query. Only the module type and firmware version are
                // compared afterward.
                byte systemMemorySize = 129;

                // This overwrites the protocol parameter. The caller's protocol object is not used
                // for this read.
                protocol = GetProtocolWithSelectedConnectionType();
                // When no protocol is obtained, the HMI check is skipped and the method returns
                // normally.
                if (protocol != null)
                {
                    // Queries expansion slot 0 only. A false result leaves the defaults in place,
                    // so nothing is checked.
                    if (protocol.GetExpansionModuleInformation(0, ref firstExpansionModuleType, ref systemMemorySize, ref firstExpansionModuleFirmwareVersion) == true)
                    {
                        // 24 is expansion module type for HMI (wirelss module)
                        if (firstExpansionModuleType == 24)
                        {
                            // Set minmum version as V1.2
                            if (firstExpansionModuleFirmwareVersion < 120)
                            {
                                // The HMI firmware requirement is given as the double 1.2. The
                                // comparison itself uses the integer form 120.
                                AddErrForRequiredFWVersion(xmlResourceManager.GetMLString("FIRMWARE_UPGRADE_FOR_HMI_REQUIRED_0"), 1.2);

                                // Unlike the collected errors above, an outdated HMI module stops
                                // the download immediately.
                                throw new FWVersionErrorException(xmlResourceManager.GetMLString("FIRMWARE_UPGRADE_FOR_HMI_REQUIRED_1"), true);
                            }
                        }
                    }
                }
            }
        }
    }
}
