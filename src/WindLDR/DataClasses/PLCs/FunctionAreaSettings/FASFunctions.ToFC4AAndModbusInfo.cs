/*
 * Converts the settings of a project that is moving to another PLC model: function area settings
 * from an FC5A Book or FC6A source into an FC4A settings object, the expansion module list, and
 * the hashtables of Modbus tables. The FC5A Book conversion first runs ModifyCommonEntities on the
 * pair. It then walks each settings group, clearing or clamping values it does not carry over and
 * posting a localized message through AddFASWarningToInfoWindow for each loss. Last, it calls
 * DataMembersToFAS and returns the same object. The FC6A conversions carry nothing over. Modbus
 * tables are pruned for each source and target pair by ModifyModusInfo, and renumbered for FC6A
 * targets by ConvertModbusInfoFC5AtoFC6A, which also reads the shared isModbusConfigured lookup.
 */
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DataClasses.ExpansionModules;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    public partial class FASFunctions
    {
        /// <summary>
        /// Conversion from FC5A BOOK to FC4A Book
        /// </summary>
        /// <param name="fasFC4ANew"></param>
        /// <param name="fasFC5ABookOld"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC, FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC)
        {
            // fasFC4ANew is passed by ref, so this call may replace the object that the rest of
            // the method edits and returns. Later checks on the timer interval, the port 1 and 2
            // parameters and ASInterfaceMaster read fasFC4ANew itself, so they see whatever this
            // call left there.
            ModifyCommonEntities(ref fasFC4ANew, fasFC5ABookOld);

            // One scratch string holds each localized message just before it is posted, and it is
            // reused for every warning below.
            string warning = string.Empty;

            #region Run/Stop Selection At Power Up

            // Any nonzero power-up selection becomes 0 on the FC4A side and posts one warning. A
            // zero value is left as ModifyCommonEntities set it.
            if (fasFC5ABookOld.RunStopSelectionAtPowerUp != 0)
            {
                fasFC4ANew.RunStopSelectionAtPowerUp = 0;
                warning = xmlResourceManager.GetMLString(@"RUN/STOP_SELECTION_AT_POWERUP_WARNING", "Run/Stop Selection at Power Up setting has been lost.");
                AddFASWarningToInfoWindow(warning);
            }

            #endregion

            #region Keep And Clear Address

            //Internal Relay Start and End Operands.
            ushort firstOperand = fasFC5ABookOld.InternalRelayFirstOperand;
            ushort lastOperand = fasFC5ABookOld.InternalRelayLastOperand;
            // ConvertKeepClearAddress receives both ends of the range by ref and may rewrite
            // either one for the new model. The results are copied into the FC4A settings
            // afterward, and the same pair of locals is reused for each operand type.
            this.ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.InternalRelay);
            fasFC4ANew.InternalRelayFirstOperand = firstOperand;
            fasFC4ANew.InternalRelayLastOperand = lastOperand;

            //Shift Register Start and End Operands.
            firstOperand = fasFC5ABookOld.ShiftRegisterFirstOperand;
            lastOperand = fasFC5ABookOld.ShiftRegisterLastOperand;
            this.ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.ShiftRegister);
            // Shift register and counter ends are stored as bytes on the FC4A side, so only the
            // low 8 bits of each converted value survive the unchecked cast. For example, 300
            // (0x12C) would be stored as 44 (0x2C).
            fasFC4ANew.ShiftRegisterFirstOperand = (byte)firstOperand;
            fasFC4ANew.ShiftRegisterLastOperand = (byte)lastOperand;

            //Counter Ram Start and End Operands.
            firstOperand = fasFC5ABookOld.CounterFirstOperand;
            lastOperand = fasFC5ABookOld.CounterLastOperand;
            this.ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.Counter);
            fasFC4ANew.CounterFirstOperand = (byte)firstOperand;
            fasFC4ANew.CounterLastOperand = (byte)lastOperand;

            //Data register Start and End Operands.
            firstOperand = fasFC5ABookOld.DataRegisterFirstOperand;
            lastOperand = fasFC5ABookOld.DataRegisterLastOperand;
            this.ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.DataRegister);
            // Data register ends keep their full ushort width, as internal relay ends do.
            fasFC4ANew.DataRegisterFirstOperand = firstOperand;
            fasFC4ANew.DataRegisterLastOperand = lastOperand;

            #endregion

            #region Special Input Groups and Comparison Input Groups

            warning = string.Empty;

            // Only the byte at index 0 of the old value is used. BitConverter follows the platform
            // byte order, so on little-endian machines this is the low-order byte and any higher
            // bytes are dropped.
            byte[] specialInputGroup = System.BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup1);

            // Handling conversion of AI pointers. (x and y bits should not be set).
            if ((specialInputGroup[0] & 0xC0) == 0xC0)
            {
                // A group is cleared only when both bit 0x80 and bit 0x40 are set. For example,
                // 0xC5 becomes 0, while 0x85 or 0x45 is copied unchanged. The comparison output
                // group is set to 0xFF on both branches.
                fasFC4ANew.SpecialInputGroup1  = 0;
                fasFC4ANew.HSCComparisonOutputGroup1 = 0xFF;
                warning = xmlResourceManager.GetMLString(@"HSC_WARNING");
                // The HSC_WARNING text is formatted with the group number as its first argument,
                // so each cleared group posts its own message.
                warning = string.Format(warning, "1");
                AddFASWarningToInfoWindow(warning);
            }
            else
            {
                fasFC4ANew.SpecialInputGroup1 = specialInputGroup[0];
                fasFC4ANew.HSCComparisonOutputGroup1 = 0xFF;
            }

            // Groups 2 to 4 apply the group 1 rule to their own old value and pass their own
            // number to the warning.
            specialInputGroup = System.BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup2);

            // Handling conversion of AI pointers. (x and y bits should not be set).
            if ((specialInputGroup[0] & 0xC0) == 0xC0)
            {
                fasFC4ANew.SpecialInputGroup2  = 0;
                fasFC4ANew.HSCComparisonOutputGroup2 = 0xFF;
                warning = xmlResourceManager.GetMLString(@"HSC_WARNING");
                warning = string.Format(warning, "2");
                AddFASWarningToInfoWindow(warning);
            }
            else
            {
                fasFC4ANew.SpecialInputGroup2  = specialInputGroup[0];
                fasFC4ANew.HSCComparisonOutputGroup2 = 0xFF;
            }

            specialInputGroup = System.BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup3);

            // Handling conversion of AI pointers. (x and y bits should not be set).
            if ((specialInputGroup[0] & 0xC0) == 0xC0)
            {
                fasFC4ANew.SpecialInputGroup3  = 0;
                fasFC4ANew.HSCComparisonOutputGroup3 = 0xFF;
                warning = xmlResourceManager.GetMLString(@"HSC_WARNING");
                warning = string.Format(warning, "3");
                AddFASWarningToInfoWindow(warning);
            }
            else
            {
                fasFC4ANew.SpecialInputGroup3  = specialInputGroup[0];
                fasFC4ANew.HSCComparisonOutputGroup3 = 0xFF;
            }

            specialInputGroup = System.BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup4);

            // Handling conversion of AI pointers. (x and y bits should not be set).
            if ((specialInputGroup[0] & 0xC0) == 0xC0)
            {
                fasFC4ANew.SpecialInputGroup4  = 0;
                fasFC4ANew.HSCComparisonOutputGroup4 = 0xFF;
                warning = xmlResourceManager.GetMLString(@"HSC_WARNING");
                warning = string.Format(warning, "4");
                AddFASWarningToInfoWindow(warning);
            }
            else
            {
                fasFC4ANew.SpecialInputGroup4  = specialInputGroup[0];
                fasFC4ANew.HSCComparisonOutputGroup4 = 0xFF;
            }

            #endregion

            // Only these four FC4A types lose the timer interrupt. The value tested is the one
            // already on fasFC4ANew, not the FC5A setting, and a nonzero interval is reset to 0
            // with a warning.
            if (newPLC.GetPLCType()  == EnumPLCTypes.FC4A_S1 || newPLC.GetPLCType() == EnumPLCTypes.FC4A_S2 || newPLC.GetPLCType() == EnumPLCTypes.FC4A_TN11 ||
                newPLC.GetPLCType()  == EnumPLCTypes.FC4A_ETHERNET_THIN)
            {
                if (fasFC4ANew.TimerInterruptInterval != 0x0)
                {
                    fasFC4ANew.TimerInterruptInterval = 0;
                    warning = xmlResourceManager.GetMLString(@"TIMER_INTERRUPT_SETTING_WARNING");
                    AddFASWarningToInfoWindow(warning);
                }
            }

            #region Communication Parameters

            // The port 1 parameters are split into four bytes in platform order and edited in
            // place. They are packed back with ToUInt32 further down, so bytes that no branch
            // changes pass through unchanged.
            byte[] arrCommunicationParametersPort1 = System.BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort1);
            // Byte 3 only decides whether a warning is posted. When it is 0 the clamp is reported;
            // for any other value the same clamp happens silently.
            if (arrCommunicationParametersPort1[3] == 0)
            {
                if ((arrCommunicationParametersPort1[2] & 0x7) >= 0x5)
                {
                    // This keeps the upper five bits of byte 2 and replaces a low three-bit field
                    // of 5, 6 or 7 with 3. For example, 0x16 has field 6, so it becomes (0x16 &
                    // 0xF8) | 3 = 0x13. Fields 0 to 4 are left alone.
                    arrCommunicationParametersPort1[2] = (byte)((arrCommunicationParametersPort1[2] & 0xf8) |0x3);
                    warning = xmlResourceManager.GetMLString(@"BAUD_RATE_WARNING");
                    warning = string.Format(warning, "1");
                    AddFASWarningToInfoWindow(warning);
                }
            }
            else
            {
                if ((arrCommunicationParametersPort1[2] & 0x7) >= 0x5)
                {
                    arrCommunicationParametersPort1[2] = (byte)((arrCommunicationParametersPort1[2] & 0xf8) |0x3);
                }
            }

            // The edited bytes are repacked with the same byte order used to split them, then
            // stored back on the FC4A settings.
            uint u4CommParameter = BitConverter.ToUInt32(arrCommunicationParametersPort1, 0);
            fasFC4ANew.CommunicationParametersPort1 = u4CommParameter;

            // Port 2 is split the same way. The checks below run in order on the same byte array
            // and may each overwrite it.
            byte[] arrCommunicationParametersPort2 = System.BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort2);

            // On FC4A_TN11, port 2 is forced to one fixed four-byte pattern with device number 0.
            // The warning is posted only if some byte or the device number actually differed.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC4A_TN11)
            {
                if (arrCommunicationParametersPort2[0] != 0xff ||
                    arrCommunicationParametersPort2[1] != 0x32 ||
                    arrCommunicationParametersPort2[2] != 0x13 ||
                    arrCommunicationParametersPort2[3] != 0x0 ||
                    fasFC4ANew.CommunicationDeviceNoPort2 != 0)
                {
                    arrCommunicationParametersPort2[0] = 0xff;
                    arrCommunicationParametersPort2[1] = 0x32;
                    arrCommunicationParametersPort2[2] = 0x13;
                    arrCommunicationParametersPort2[3] = 0x0;
                    fasFC4ANew.CommunicationDeviceNoPort2 = 0;

                    warning = xmlResourceManager.GetMLString(@"COMMUNICATION_SETTING_WARNING");
                    warning = string.Format(warning, "2");
                    AddFASWarningToInfoWindow(warning);
                }
            }
            // For any model, a Modbus slave protocol in byte 3 (RTU or ASCII) resets port 2 to the
            // same fixed pattern and warns. After this reset byte 3 is 0 and the field in byte 2
            // is 3. As a result, the master check does not match and the final clamp posts no baud
            // warning.
            if (arrCommunicationParametersPort2[3] == (int)EnumCommunicationProtocol.MODBUS_SLAVE_RTU ||
                arrCommunicationParametersPort2[3] == (int)EnumCommunicationProtocol.MODBUS_SLAVE_ASCII)
            {
                arrCommunicationParametersPort2[0] = 0xff;
                arrCommunicationParametersPort2[1] = 0x32;
                arrCommunicationParametersPort2[2] = 0x13;
                arrCommunicationParametersPort2[3] = 0x0;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0;
                warning = xmlResourceManager.GetMLString(@"IDS_MODBUS_SLAVE_TO_MAINTENANCE_PROTOCOL");
                warning = string.Format(warning, "2");
                AddFASWarningToInfoWindow(warning);
            }

            // Modbus master protocols get the same reset, with their own message.
            if (arrCommunicationParametersPort2[3] == (int)EnumCommunicationProtocol.MODBUS_MASTER_RTU ||
                arrCommunicationParametersPort2[3] == (int)EnumCommunicationProtocol.MODBUS_MASTER_ASCII)
            {
                arrCommunicationParametersPort2[0] = 0xff;
                arrCommunicationParametersPort2[1] = 0x32;
                arrCommunicationParametersPort2[2] = 0x13;
                arrCommunicationParametersPort2[3] = 0x0;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0;
                warning = xmlResourceManager.GetMLString(@"IDS_MODBUS_MASTER_TO_MAINTENANCE_PROTOCOL");
                warning = string.Format(warning, "2");
                AddFASWarningToInfoWindow(warning);
            }

            // The final clamp depends on byte 3. A value of 0 clamps fields 5 to 7 down to 3 with
            // a warning. A value of 32 or 48 clamps only fields 6 and 7, to 4, silently. Any other
            // value clamps fields 5 to 7 to 3 silently. For example, a byte 2 of 0x07 becomes 0x04
            // under 32 or 48, but 0x03 otherwise.
            if (arrCommunicationParametersPort2[3] == 0)
            {
                if ((arrCommunicationParametersPort2[2] & 0x7) >= 0x5)
                {
                    arrCommunicationParametersPort2[2] = (byte)((arrCommunicationParametersPort2[2] & 0xf8) |0x3);
                    warning = xmlResourceManager.GetMLString(@"BAUD_RATE_WARNING");
                    warning = string.Format(warning, "2");
                    AddFASWarningToInfoWindow(warning);
                }
            }
            // Handling conversion from 2 wire RS422 to 2 wire RS485
            else if (arrCommunicationParametersPort2[3] == 32 || arrCommunicationParametersPort2[3] == 48)
            {
                if ((arrCommunicationParametersPort2[2] & 0x7) >= 0x6)
                {
                    arrCommunicationParametersPort2[2] = (byte)((arrCommunicationParametersPort2[2] & 0xF8) | 0x4);

                }
            }
            // Handling conversion to RS232
            else
            {
                if ((arrCommunicationParametersPort2[2] & 0x7) >= 0x5)
                {
                    arrCommunicationParametersPort2[2] = (byte)((arrCommunicationParametersPort2[2] & 0xF8) | 0x3);
                }
            }

            // Port 2 is repacked and stored only after every port 2 rule has run.
            u4CommParameter = BitConverter.ToUInt32(arrCommunicationParametersPort2, 0);
            fasFC4ANew.CommunicationParametersPort2 = u4CommParameter;

            // One flag per port collects both of that port's checks, so each port posts at most
            // one warning. The flag is reset before each following port.
            bool isCommunicationSettingLost = false;

            // Ports 3 to 7 read their bytes from the FC5A Book settings. The settings array must
            // have at least five elements and the options array at least two. A settings array
            // that differs anywhere from the fixed pattern is overwritten with it, and an options
            // array with any nonzero byte is zeroed. Either case sets the flag.
            byte[] commSettingsPort = fasFC5ABookOld.CommunicationSettingsPort3;

            if (commSettingsPort[0] != 0xFF || commSettingsPort[1] != 0x32 || commSettingsPort[2] != 0x13 || commSettingsPort[3] != 0x0 || commSettingsPort[4] != 0x0)
            {
                commSettingsPort[0] = 0xFF;
                commSettingsPort[1] = 0x32;
                commSettingsPort[2] = 0x13;
                commSettingsPort[3] = 0x0;
                commSettingsPort[4] = 0x0;
                isCommunicationSettingLost = true;
            }

            commSettingsPort = fasFC5ABookOld.CommunicationOptions3;
            if (commSettingsPort[0] != 0 || commSettingsPort[1] != 0)
            {
                commSettingsPort[0] = 0x0;
                commSettingsPort[1] = 0x0;
                isCommunicationSettingLost = true;
            }

            if (isCommunicationSettingLost)
            {
                warning = xmlResourceManager.GetMLString(@"COMMUNICATION_SETTING_WARNING");
                warning = string.Format(warning, "3");
                AddFASWarningToInfoWindow(warning);
            }

            isCommunicationSettingLost = false;

            // Port 4 repeats the port 3 checks. The same block follows for ports 5, 6 and 7, and
            // each passes its own number to the warning.
            commSettingsPort = fasFC5ABookOld.CommunicationSettingsPort4;

            if (commSettingsPort[0] != 0xFF || commSettingsPort[1] != 0x32 || commSettingsPort[2] != 0x13 || commSettingsPort[3] != 0x0 || commSettingsPort[4] != 0x0)
            {
                commSettingsPort[0] = 0xFF;
                commSettingsPort[1] = 0x32;
                commSettingsPort[2] = 0x13;
                commSettingsPort[3] = 0x0;
                commSettingsPort[4] = 0x0;
                isCommunicationSettingLost = true;
            }

            commSettingsPort = fasFC5ABookOld.CommunicationOptions4;
            if (commSettingsPort[0] != 0 || commSettingsPort[1] != 0)
            {
                commSettingsPort[0] = 0x0;
                commSettingsPort[1] = 0x0;
                isCommunicationSettingLost = true;
            }

            if (isCommunicationSettingLost)
            {
                warning = xmlResourceManager.GetMLString(@"COMMUNICATION_SETTING_WARNING");
                warning = string.Format(warning, "4");
                AddFASWarningToInfoWindow(warning);
            }

            isCommunicationSettingLost = false;

            commSettingsPort = fasFC5ABookOld.CommunicationSettingsPort5;

            if (commSettingsPort[0] != 0xFF || commSettingsPort[1] != 0x32 || commSettingsPort[2] != 0x13 || commSettingsPort[3] != 0x0 || commSettingsPort[4] != 0x0)
            {
                commSettingsPort[0] = 0xFF;
                commSettingsPort[1] = 0x32;
                commSettingsPort[2] = 0x13;
                commSettingsPort[3] = 0x0;
                commSettingsPort[4] = 0x0;
                isCommunicationSettingLost = true;
            }

            commSettingsPort = fasFC5ABookOld.CommunicationOptions5;
            if (commSettingsPort[0] != 0 || commSettingsPort[1] != 0)
            {
                commSettingsPort[0] = 0x0;
                commSettingsPort[1] = 0x0;
                isCommunicationSettingLost = true;
            }

            if (isCommunicationSettingLost)
            {
                warning = xmlResourceManager.GetMLString(@"COMMUNICATION_SETTING_WARNING");
                warning = string.Format(warning, "5");
                AddFASWarningToInfoWindow(warning);
            }

            isCommunicationSettingLost = false;

            commSettingsPort = fasFC5ABookOld.CommunicationSettingsPort6;

            if (commSettingsPort[0] != 0xFF || commSettingsPort[1] != 0x32 || commSettingsPort[2] != 0x13 || commSettingsPort[3] != 0x0 || commSettingsPort[4] != 0x0)
            {
                commSettingsPort[0] = 0xFF;
                commSettingsPort[1] = 0x32;
                commSettingsPort[2] = 0x13;
                commSettingsPort[3] = 0x0;
                commSettingsPort[4] = 0x0;
                isCommunicationSettingLost = true;
            }

            commSettingsPort = fasFC5ABookOld.CommunicationOptions6;
            if (commSettingsPort[0] != 0 || commSettingsPort[1] != 0)
            {
                commSettingsPort[0] = 0x0;
                commSettingsPort[1] = 0x0;
                isCommunicationSettingLost = true;
            }

            if (isCommunicationSettingLost)
            {
                warning = xmlResourceManager.GetMLString(@"COMMUNICATION_SETTING_WARNING");
                warning = string.Format(warning, "6");
                AddFASWarningToInfoWindow(warning);
            }

            isCommunicationSettingLost = false;

            commSettingsPort = fasFC5ABookOld.CommunicationSettingsPort7;

            if (commSettingsPort[0] != 0xFF || commSettingsPort[1] != 0x32 || commSettingsPort[2] != 0x13 || commSettingsPort[3] != 0x0 || commSettingsPort[4] != 0x0)
            {
                commSettingsPort[0] = 0xFF;
                commSettingsPort[1] = 0x32;
                commSettingsPort[2] = 0x13;
                commSettingsPort[3] = 0x0;
                commSettingsPort[4] = 0x0;
                isCommunicationSettingLost = true;
            }

            commSettingsPort = fasFC5ABookOld.CommunicationOptions7;
            if (commSettingsPort[0] != 0 || commSettingsPort[1] != 0)
            {
                commSettingsPort[0] = 0x0;
                commSettingsPort[1] = 0x0;
                isCommunicationSettingLost = true;
            }

            if (isCommunicationSettingLost)
            {
                warning = xmlResourceManager.GetMLString(@"COMMUNICATION_SETTING_WARNING");
                warning = string.Format(warning, "7");
                AddFASWarningToInfoWindow(warning);
            }

            // When the old project selected the 10 ms refresh, it is turned off on the FC4A side,
            // and one message covers ports 3 through 7.
            if (fasFC5ABookOld.IsRefreshIn10msSelected)
            {
                fasFC4ANew.IsRefreshIn10msSelected = false;
                warning = xmlResourceManager.GetMLString(@"COMMUNICATION_REFRESH_WARNING", "The setting for Communication Refresh for Port 3 through 7 has been lost.");
                AddFASWarningToInfoWindow(warning);
            }

            #endregion

            // The option is turned off on the FC4A side. The message key depends on whether the
            // source was an FC5A_D12, because that model reports the setting with different text.
            if (fasFC5ABookOld.IsClearDRsForSlaveAddresses)
            {
                fasFC4ANew.IsClearDRsForSlaveAddresses = false;
				if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12))
				{
					warning = xmlResourceManager.GetMLString(@"CLEAR_DR_FOR_SLAVE_ADDRESS_WARNING_FC5AD12X1E_PLC", "The setting of 'Clear slave numbers and IP address' has been lost.");
				}
				else
				{
					warning = xmlResourceManager.GetMLString(@"CLEAR_DR_FOR_SLAVE_ADDRESS_WARNING", "The setting of 'Clear slave numbers in D8100 and D8040 to D8044' has been lost.");
				}
                AddFASWarningToInfoWindow(warning);
            }

            // An enabled 128 kB option is turned off on the FC4A side with its own message.
            if (fasFC5ABookOld.Is128kbEnabled)
            {
                fasFC4ANew.Is128kbEnabled = false;
                warning = xmlResourceManager.GetMLString(@"IDS_FC5A_FAS_128KB_CONV");
                AddFASWarningToInfoWindow(warning);
            }

			// FC5A_D12 sources always get a warning that their Ethernet settings are not
			// converted, followed by a watchdog check. Any old watchdog value other than 4 sets
			// the FC4A value to 0 and warns. A value of 4 leaves whatever fasFC4ANew already
			// holds.
			if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12))
			{
				warning = xmlResourceManager.GetMLString(@"IDS_FC5A_ALL_ETHERNET_SETTINGS_CONV");
				AddFASWarningToInfoWindow(warning);

				if (fasFC5ABookOld.WatchdogTimerSetting != 0x4)
				{
					fasFC4ANew.WatchdogTimerSetting = 0;
					warning = xmlResourceManager.GetMLString(@"FC5A_FAS_WDT_CONV");
					AddFASWarningToInfoWindow(warning);
				}

				// This scans the first eight server connections, so ServerConnections must have at
				// least eight entries. The loop stops at the first connection with PT over Modbus
				// RTU enabled, so the warning appears at most once however many connections have
				// it.
				for (int nIndex = 0; nIndex < 8; nIndex++)
				{
					if (fasFC5ABookOld.ServerConnections[nIndex].PTOverModbusRTUEnabled)
					{
						warning = xmlResourceManager.GetMLString(@"IDS_FC5A_PT_OVER_MODBUS_RTU_CONV");
						AddFASWarningToInfoWindow(warning);
						break;
					}
				}

			}

            // Setting the Extra register to '0' is the simulation mode is on.
            if ((fasFC4ANew.ASInterfaceMaster & 0x80) != 0)
            {
                // The bits are tested and cleared one at a time on the new settings, each with its
                // own warning: 0x80 here, then 0x40, 0x10 and 0x08. Masking with the complement
                // keeps every other bit. For example, 0xD5 becomes 0x55 here, 0x15 after the 0x40
                // step and 0x05 after the 0x10 step.
                fasFC4ANew.ASInterfaceMaster &= 0x7F;
                warning = xmlResourceManager.GetMLString(@"EXTRA_REGISTER_WARNING");
                AddFASWarningToInfoWindow(warning);
            }

            // Setting the clock cartridge setting to '0'.
            if ((fasFC4ANew.ASInterfaceMaster & 0x40) != 0)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xBF;
                warning = xmlResourceManager.GetMLString(@"CLOCK_CARTRIDGE_SETTING_WARNING");
                AddFASWarningToInfoWindow(warning);
            }

            // Setting the ASIM endian to '0'.
            if ((fasFC4ANew.ASInterfaceMaster & 0x10) != 0)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xEF;
                warning = xmlResourceManager.GetMLString(@"ENDIAN_SETTING_WARNING");
                AddFASWarningToInfoWindow(warning);
            }

            // Setting the ASIM flashing mode to '0'.
            if ((fasFC4ANew.ASInterfaceMaster & 0x08) != 0)
            {
                // This is the last bit cleared. Bits 0x20, 0x04, 0x02 and 0x01 pass through
                // unchanged.
                fasFC4ANew.ASInterfaceMaster &= 0xF7;
                warning = xmlResourceManager.GetMLString(@"FLASHING_MODE_SETTING_WARNING");
                AddFASWarningToInfoWindow(warning);
            }

            // It receives only the two PLC objects, not the settings objects. It runs after the
            // settings edits above and before the protect settings below.
            this.TransferKeyMatrixSettings(newPLC, oldPLC);

            #region Protect Settings

            // MemoryCatridgeDownload is rebuilt from bit 0x80 of the old protection mode alone, so
            // it starts as 0 or 0x80 and any earlier value is replaced. Bit 0x40 may be added
            // below.
            fasFC4ANew.MemoryCatridgeDownload = (byte)(fasFC5ABookOld.UserProgramProtectionMode & 0x80);

            // When bit 0x80 is set, it is always removed from the FC4A protection mode. Whether it
            // stays in MemoryCatridgeDownload depends on model support.
            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x80) > 0)
            {
                fasFC4ANew.UserProgramProtectionMode &= 0x7F;
                // If the new model cannot download from a memory cartridge, the 0x80 copied above
                // is cleared from MemoryCatridgeDownload and a warning is raised. The bit is set
                // again only when the feature is supported.
                if (false == fasFC4ANew.IsMemoryCartridgeDownloadSupported())
                {
                    fasFC4ANew.MemoryCatridgeDownload &= 0x7F;
                    warning = xmlResourceManager.GetMLString(@"MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST");
                    AddFASWarningToInfoWindow(warning);
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x80;
                }
            }

            // Bit 0x04 of the old mode depends on upload prohibition support. Without support,
            // mask 0xF9 clears bits 0x04 and 0x02 from the FC4A mode and the password is
            // rewritten. With support, only bit 0x04 is cleared and bit 0x40 is set in
            // MemoryCatridgeDownload instead. For example, an old mode of 0x84 on a model
            // supporting both features ends with MemoryCatridgeDownload at 0xC0.
            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x4) > 0)
            {
                if (false == fasFC4ANew.IsProhibitingUploadSupported())
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xF9;

                    byte[] password = BitConverter.GetBytes(fasFC5ABookOld.UserProgramProtectionPassword);

                    // The password is taken from the old settings, and only bit 0x80 of its byte
                    // at index 0 is cleared, keeping the other seven bytes. For example, a first
                    // byte of 0x85 becomes 0x05.
                    password[0] = (byte)(password[0] & 0x7F);
                    fasFC4ANew.UserProgramProtectionPassword = BitConverter.ToUInt64(password, 0);

                    warning = xmlResourceManager.GetMLString(@"PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST");
                    AddFASWarningToInfoWindow(warning);
                }
                else
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xFB;
                    fasFC4ANew.MemoryCatridgeDownload |= 0x40;
                }
            }

            #endregion

            // This is called after every edit above, so all of them are present when
            // DataMembersToFAS runs. The same object is then returned as IFunctionAreaSettings.
            fasFC4ANew.DataMembersToFAS();
            return fasFC4ANew;
        }

        /// <summary>
        /// Conversion from FC6A to FC4A Book
        /// </summary>
        /// <param name="fasFC4ANew"></param>
        /// <param name="fasFC6ABrickOld"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC, FAS_FC6A fasFC6ABrickOld, IPlc oldPLC)
        {
            // Nothing is taken from the FC6A brick source. Its HMI settings are reset, an HMI
            // module message is posted through AddFASWarningToInfoHMIModule, and fasFC4ANew is
            // reinitialized before DataMembersToFAS runs.
            fasFC6ABrickOld.InitializeHMISettings();
            AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString(@"WARNING_MSG_HMI_MODULE_LOST_0"));

            fasFC4ANew.InitializeFunctionAreaSetting();
            fasFC4ANew.DataMembersToFAS();
            return fasFC4ANew;
        }

        /// <summary>
        /// Conversion from FC6A to FC4A Book
        /// </summary>
        /// <param name="fasFC4ANew"></param>
        /// <param name="fasFC6ABookOld"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC, FAS_FC6A_Book fasFC6ABookOld, IPlc oldPLC)
        {
            // This is the same handling as the FC6A brick overload, applied to the FC6A Book
            // source.
            fasFC6ABookOld.InitializeHMISettings();
            AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString(@"WARNING_MSG_HMI_MODULE_LOST_0"));

            fasFC4ANew.InitializeFunctionAreaSetting();
            fasFC4ANew.DataMembersToFAS();
            return fasFC4ANew;
        }

        #region "Expansion Module Information Conversion"

        /// <summary>
        /// Adapts the expansion module list to the target model in two steps. First, temperature
        /// control modules in a model-dependent slot range are retyped; then the module count is
        /// capped. Slot numbers are 0-based here.
        /// </summary>
        public void ModifyExpansionModuleInformation(IPlc newPLC, IPlc oldPLC, IExpansionModulesInfo expansionModulesInfo)
        {
            // These are the starting values: no type check, slots 0 to 6 and a cap of one module.
            // Each switch branch overrides some of them.
            bool isExpansionModuleTypeCheckRequired = false;
            int firstModuleNumber = 0;
            int lastModuleNumber = 6;
            int maxModules = 1;

            // The default label shares its section with the listed FC4A and FC5A types, so those
            // types and any type not named elsewhere check slots 0 to 6 and keep the cap of 1.
            // FC4A_TN11 checks only slots 4 to 6 and caps at 4. FC6A_T14XM, FC6A_TR14XM and
            // FC5A_D12 skip the type check and cap at 7.
            switch (newPLC.GetPLCType())
            {
                case EnumPLCTypes.FC4A_TN11:
                    isExpansionModuleTypeCheckRequired = true;
                    firstModuleNumber = 4;
                    lastModuleNumber = 6;
                    maxModules = 4;
                    break;

                case EnumPLCTypes.FC4A_S2:
                case EnumPLCTypes.FC4A_S1:
                case EnumPLCTypes.FC4A_ETHERNET:
                case EnumPLCTypes.FC4A_ETHERNET_THIN:
                case EnumPLCTypes.FC5A_ECOM:
                case EnumPLCTypes.FC5AT12X:
                case EnumPLCTypes.FC5AT14X:
                case EnumPLCTypes.FC5ATR12X2L:
                case EnumPLCTypes.FC5ATR14X2L:
                default:
                    isExpansionModuleTypeCheckRequired = true;
                    firstModuleNumber = 0;
                    lastModuleNumber = 6;
                    break;
                case EnumPLCTypes.FC6A_T14XM:
                case EnumPLCTypes.FC6A_TR14XM:
                case EnumPLCTypes.FC5A_D12:
                    maxModules = 7;
                    break;
            }

            if (isExpansionModuleTypeCheckRequired)
            {
                // The range includes both ends, so FC4A_TN11 visits slots 4, 5 and 6.
                for (int moduleNumber = firstModuleNumber; moduleNumber <= lastModuleNumber; moduleNumber++)
                {
                    // A temperature control module is replaced with an IO_MODULES type
                    // rather than removed, so the slot count stays the same. The warning gives the
                    // slot as 1-based.
                    if (ExpansionModulesInfo.IsTemperatureControlModule(expansionModulesInfo.GetModuleType(moduleNumber)))
                    {
                        expansionModulesInfo.SetModuleType(moduleNumber, MicroSmartExpansionModuleType.IO_MODULES);
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString(@"TEMP_MODULE_SETTINGS_CLEARED"), (moduleNumber + 1).ToString()));
                    }
                }
            }

            // The cap applies to every model after the type check, and a count at or below it is
            // left alone. For example, 5 modules on FC4A_TN11 become 4.
            if (expansionModulesInfo.QuantityOfModules > maxModules)
            {
                expansionModulesInfo.QuantityOfModules = maxModules;
            }
        }
        #endregion

        #region "Modbus Information Conversion"
        /// <summary>
        /// Prunes the table-number-keyed Modbus hashtable in place in two passes. The first pass
        /// handles FC6A sources and the Master6 to Master8 tables. The second pass is an if/else
        /// chain that applies at most one rule chosen by the target and source families. Nothing is
        /// returned, so callers see the changes through the hashtable they passed.
        /// </summary>
        public void ModifyModusInfo(IPlc newPLC, IPlc oldPLC, Hashtable htModbusInfo)
        {
            // Modbus Information is valid on
            // 1. FT1A to FT1A transfer, when CPU Type is C14/C16R/C24 | C30 | C30RE | C40FT | C60FT
            if ((!oldPLC.IsFT1A() || !newPLC.IsFT1A()))
            {
                // This block is skipped only when both models are FT1A. Moving from FC6A to any
                // non-FC6A model empties the table. Otherwise, for targets other than FC5A_D12 and
                // the FC6A family, the Master6, Master7 and Master8 tables are removed when
                // present.
                if (oldPLC.IsFc6a() && !newPLC.IsFc6a())
                {
                    htModbusInfo.Clear();
                }
                else if (newPLC.GetPLCType() != EnumPLCTypes.FC5A_D12 && !GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
                {
                    if (htModbusInfo.ContainsKey((int)ModbusMasterComDriveTableNumbers.MODBUS_MASTER6_TABLE))
                    {
                        htModbusInfo.Remove((int)ModbusMasterComDriveTableNumbers.MODBUS_MASTER6_TABLE);
                    }

                    if (htModbusInfo.ContainsKey((int)ModbusMasterComDriveTableNumbers.MODBUS_MASTER7_TABLE))
                    {
                        htModbusInfo.Remove((int)ModbusMasterComDriveTableNumbers.MODBUS_MASTER7_TABLE);
                    }

                    if (htModbusInfo.ContainsKey((int)ModbusMasterComDriveTableNumbers.MODBUS_MASTER8_TABLE))
                    {
                        htModbusInfo.Remove((int)ModbusMasterComDriveTableNumbers.MODBUS_MASTER8_TABLE);
                    }
                }
            }

            // 2. Any to FC4A
            if (newPLC.IsFc4a() || newPLC.IsFc3a())
            {
                // For FC4A and FC3A targets, the table is emptied whatever the source, which
                // discards anything the first pass kept.
                htModbusInfo.Clear();
            }

            // 3. Any To FC5A
            else if (newPLC.IsFc5aBrick())
            {
                // For an FC5A brick target, the source decides. FC4A, FC3A and FT1A sources are
                // emptied. FC5A Book sources lose the RTU2 Client6 and Client7 tables. FC5A Book
                // and brick sources both lose keys 3, 4 and 5 when the target is FC5A_CID1_AND_AIO
                // or FC5A_CID2. Any other source keeps what the first pass left.
                if (oldPLC.IsFc4a() || oldPLC.IsFc3a())
                {
                    htModbusInfo.Clear();
                }
                // 3.1. Book to Brick
                else if (oldPLC.IsFc5aBook())
                {
                    // Every thing is supported so removing modbus client 6, 7 information.
                    if (htModbusInfo.ContainsKey((int)ModbusMasterComDriveTableNumbers.MODBUS_RTU2_CLIENT6_TABLE))
                    {
                        htModbusInfo.Remove((int)ModbusMasterComDriveTableNumbers.MODBUS_RTU2_CLIENT6_TABLE);
                    }

                    if (htModbusInfo.ContainsKey((int)ModbusMasterComDriveTableNumbers.MODBUS_RTU2_CLIENT7_TABLE))
                    {
                        htModbusInfo.Remove((int)ModbusMasterComDriveTableNumbers.MODBUS_RTU2_CLIENT7_TABLE);
                    }

                    // Others are supported in C12/C16 ADR
                    if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_CID1_AND_AIO) || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_CID2))
                    {
                        // These plain int keys match only entries stored under boxed int keys with
                        // the same values, because Hashtable compares keys with Equals.
                        if (htModbusInfo.ContainsKey(3))
                        {
                            htModbusInfo.Remove(3);
                        }

                        if (htModbusInfo.ContainsKey(4))
                        {
                            htModbusInfo.Remove(4);
                        }

                        if (htModbusInfo.ContainsKey(5))
                        {
                            htModbusInfo.Remove(5);
                        }
                    }
                }
                // 3.2. Brick to Brick (Only FT1A Exception)
                else if (oldPLC.IsFc5aBrick())
                {
                    // Others are supported in C12/C16 ADR
                    if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_CID1_AND_AIO) || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_CID2))
                    {
                        if (htModbusInfo.ContainsKey(3))
                        {
                            htModbusInfo.Remove(3);
                        }

                        if (htModbusInfo.ContainsKey(4))
                        {
                            htModbusInfo.Remove(4);
                        }

                        if (htModbusInfo.ContainsKey(5))
                        {
                            htModbusInfo.Remove(5);
                        }
                    }
                }
                // 3.3. FT1A To FC5A Book CPU TYPE
                else if (oldPLC.IsFT1A())
                {
                    htModbusInfo.Clear();
                }
            }

            else if (oldPLC.IsFT1A() && newPLC.IsFT1A())
            {
                // When both models are FT1A, only the plain FT1A target type is emptied; other
                // FT1A types keep the table unchanged.
                if (newPLC.GetPLCType() == EnumPLCTypes.FT1A)
                {
                    htModbusInfo.Clear();
                }
            }
            // When the opened project CPU is FT1A
            else if (((oldPLC.IsFT1A() && !newPLC.IsFT1A()) || (!oldPLC.IsFT1A() && newPLC.IsFT1A())))
            {
                // When exactly one side is FT1A, the table is emptied. A move from FT1A into an
                // FC5A brick never reaches this branch, because the earlier brick branch matches
                // first.
                htModbusInfo.Clear();
            }
            // FC6A TO FC5A(ETHERNET TYPE)
            else if (newPLC.GetPLCType() == EnumPLCTypes.FC5A_D12 && oldPLC.IsFc6a())
            {
                // This is reached only when none of the earlier target checks matched.
                htModbusInfo.Clear();
            }
        }

        /// <summary>
        /// Convert Modbus info(FC5A) to FC6A Modbus info
        /// </summary>
        /// <param name="newPLC"></param>
        /// <param name="oldPLC"></param>
        /// <param name="htModbusInfo"></param>
        /// <returns></returns>
        public Hashtable ConvertModbusInfoFC5AtoFC6A(IPlc newPLC, IPlc oldPLC, Hashtable htModbusInfo)
        {
            // A renumbered copy is built only when the target is FC6A, the input has entries and
            // the shared isModbusConfigured lookup is not empty. In every other case the input
            // hashtable itself is returned unchanged, so callers may get either a new object or
            // the one they passed.
            Hashtable hash = new Hashtable();
            if (newPLC.IsFc6a() && htModbusInfo.Count > 0 && isModbusConfigured.Count > 0)
            {
                Hashtable hashModbusInfo = htModbusInfo;
                int key = 0;
                // This offset is added to client table keys below: the NoneOfModbusClient value by
                // default, EnableDisableModbusTable for FC6A bricks and 34 for FC6A Books.
                int numberOfExtraREGofFC6ABrick = (int)ExtraREGAddrFC6A.NoneOfModbusClient;
                if (GlobalFunctions.IsFC6ABrick(newPLC.GetPLCType()))
                {
                    numberOfExtraREGofFC6ABrick = (int)ExtraREGAddrFC6A.EnableDisableModbusTable;
                }
                else if (GlobalFunctions.IsFC6ABook(newPLC.GetPLCType()))
                {
                    numberOfExtraREGofFC6ABrick = 34;
                }
                foreach (DictionaryEntry entry in hashModbusInfo)
                {
                    // Keys of 7 and below take the master path and higher keys the client path.
                    // The key is converted to int for the comparisons, but bricks reuse entry.Key
                    // itself as the new key.
                    key = Convert.ToInt32(entry.Key);
                    if (key <= 7)
                    {
                        // A master table is copied only if isModbusConfigured holds its key as a
                        // string value; for example, key 2 needs the value "2". Masters without a
                        // match are left out of the result.
                        if (isModbusConfigured.ContainsValue(entry.Key.ToString()))
                        {
                            if (GlobalFunctions.IsFC6ABook(newPLC.GetPLCType()))
                            {
                                // On FC6A Books, keys at or above MODBUS_CLIENT2_TABLE move up by
                                // one while lower keys keep their number, so if that constant were
                                // k, key k would become k+1.
                                if (ModbusClientComDriveTableNumbersFC6A.MODBUS_CLIENT2_TABLE <= (ModbusClientComDriveTableNumbersFC6A)key)
                                {
                                    key++;
                                }
                                if (GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType()))
                                {
                                    // Standard Books get a list converted by
                                    // ConvertModbusMasterToFC6ABook. Other Books and all bricks
                                    // get the same List instance rather than a copy, so later
                                    // changes to it show in both hashtables. The cast throws if a
                                    // value is not a List<ushort>.
                                    hash.Add(key, ConvertModbusMasterToFC6ABook((List<ushort>)entry.Value, newPLC));
                                }
                                else
                                {
                                    hash.Add(key, (List<ushort>)entry.Value);
                                }
                            }
                            else
                            {
                                hash.Add(entry.Key, (List<ushort>)entry.Value);
                            }
                        }
                    }
                    else
                    {
                        // Client tables are left out entirely for cut-down FC6A bricks and Books.
                        // For the rest, with N as NUMBER_OF_BYTES_USED_BY_MODBUS_PARAMETER,
                        // standard Books use key + N + offset and other models use key - N +
                        // offset. For example, key 40 on a non-standard Book with offset 34
                        // becomes 74 - N.
                        if (!(GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType())))
                        {
                            if (GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType()))
                            {
                                key = (key + (int)ModbusMasterComDriveTableNumbers.NUMBER_OF_BYTES_USED_BY_MODBUS_PARAMETER + numberOfExtraREGofFC6ABrick);
                            }
                            else
                            {
                                key = (key - (int)ModbusMasterComDriveTableNumbers.NUMBER_OF_BYTES_USED_BY_MODBUS_PARAMETER + numberOfExtraREGofFC6ABrick);
                            }
                            // Each client table gets a new list that starts with 0 followed by the
                            // source values, so the FC6A entry is one element longer. For example,
                            // [5, 6] becomes [0, 5, 6].
                            List<ushort> modbusClientFC6A = new List<ushort>();
                            modbusClientFC6A.Clear();
                            modbusClientFC6A.Add(0);
                            modbusClientFC6A.AddRange((List<ushort>)entry.Value);
                            if (GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType()))
                            {
                                // Standard Books pass the extended list through
                                // ConvertModbusClientToFC6ABook, and other models store it as
                                // built.
                                hash.Add(key, ConvertModbusClientToFC6ABook(modbusClientFC6A, newPLC));
                            }
                            else
                            {
                                hash.Add(key, modbusClientFC6A);
                            }
                        }
                    }
                }
                // Hashtable.Add throws ArgumentException if two source entries end up with the
                // same new key, and in that case no partial hashtable is returned.
                return hash;
            }
            return htModbusInfo;
        }
        #endregion
    }
}
