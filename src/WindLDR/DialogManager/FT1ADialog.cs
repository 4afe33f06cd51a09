#region USINGS
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.UserControls;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using static WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings;
using WindLDR.CommonExceptions;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;

#endregion USINGS

namespace WindLDR.DialogManager
{
	public partial class FT1ADialog : IFASBaseTabsForFT1A, IFASCommunicationGridTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASNetworkSettingsTab, IFASConnectionsTab, IFASCalendarClockTab, IFASExternalDevicesTabForFT1A, IFASSelfDiagnosticTab, IFASLCDSettingsTab
	{
		/// <summary>
		/// Copies the four keep/clear memory ranges into the FT1A settings, in the order internal
		/// relays, shift registers, counters, data registers. 0xFFFF in both first and last operand
		/// means no range is stored for that operand type. If a typed range fails validation,
		/// canCloseBaseForm is set to false and the method returns early, so the ranges after it
		/// keep their earlier values.
		/// </summary>
		private void MemoryBackupToFunctionAreaSettingsData()
		{
			UInt16 startAdr = 0xFFFF;
			UInt16 endAdr = 0xFFFF;

			// For internal relays and shift registers, the Clear button gives the 0xFFFF pair and
			// Keep gives the whole range. For counters and data registers the buttons are swapped:
			// Keep gives the 0xFFFF pair and Clear gives the whole range.
			if (rBtnInternalRelayClear.Checked == false)
			{
				if (rBtnInternalRelayKeep.Checked == true)
				{
					// The full range runs from operand 0 to the last operand number for this type.
					startAdr = 0x0000;
					endAdr = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0);
				}
				else
				{
					string strAdr = string.Empty;
					// Only a return value of 1 means the text parsed as an M operand. Any other
					// value stops the copy here.
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtRelayStartRange, "M") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand startOperand = new MonitorOperand(strAdr);
					startAdr = (UInt16)startOperand.AllocationNumber;
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtRelayEndRange, "M") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand endOperand = new MonitorOperand(strAdr);
					endAdr = (UInt16)endOperand.AllocationNumber;
					// A range typed backwards is accepted and swapped, so M20 to M10 is stored as
					// 10 to 20.
					if (startAdr > endAdr)
					{
						Utility.Swap(ref startAdr, ref endAdr);
					}
				}
			}
			((FAS_FT1A)(objFAS)).InternalRelayFirstOperand = startAdr;
			((FAS_FT1A)(objFAS)).InternalRelayLastOperand = endAdr;

			// Resets both addresses so the shift register range starts from the 0xFFFF pair.
			startAdr = endAdr = 0xFFFF;
			if (rBtnShiftRegisterClear.Checked == false)
			{
				if (rBtnShiftRegisterKeep.Checked == true)
				{
					startAdr = 0X00;
					endAdr = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0);
				}
				else
				{
					string strAdr = string.Empty;
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtShiftRegStartRange, "R") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand startOperand = new MonitorOperand(strAdr);
					startAdr = (UInt16)startOperand.AllocationNumber;
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtShiftRegEndRange, "R") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand endOperand = new MonitorOperand(strAdr);
					endAdr = (UInt16)endOperand.AllocationNumber;
					if (startAdr > endAdr)
					{
						Utility.Swap(ref startAdr, ref endAdr);
					}
				}
			}
			((FAS_FT1A)(objFAS)).ShiftRegisterFirstOperand = startAdr;
			((FAS_FT1A)(objFAS)).ShiftRegisterLastOperand = endAdr;

			startAdr = endAdr = 0xFFFF;
			// The test is inverted here: Keep is the default that gives the 0xFFFF pair.
			if (rBtnCounterKeep.Checked == false)
			{
				if (rBtnCounterClear.Checked == true)
				{
					startAdr = 0X00;
					endAdr = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0);
				}
				else
				{
					string strAdr = string.Empty;
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtCounterStartRange, "C") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand startOperand = new MonitorOperand(strAdr);
					startAdr = (UInt16)startOperand.AllocationNumber;
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtCounterEndRange, "C") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand endOperand = new MonitorOperand(strAdr);
					endAdr = (UInt16)endOperand.AllocationNumber;
					if (startAdr > endAdr)
					{
						Utility.Swap(ref startAdr, ref endAdr);
					}
				}
			}
			((FAS_FT1A)(objFAS)).CounterFirstOperand = startAdr;
			((FAS_FT1A)(objFAS)).CounterLastOperand = endAdr;

			startAdr = endAdr = 0xFFFF;
			// The data register range follows the same inverted rule as the counter range.
			if (rBtnDataRegisterKeep.Checked == false)
			{
				if (rBtnDataRegisterClear.Checked == true)
				{
					startAdr = 0X00;
					endAdr = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0);
				}
				else
				{
					string strAdr = string.Empty;
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtDataRegStartRange, "D") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand startOperand = new MonitorOperand(strAdr);
					startAdr = (UInt16)startOperand.AllocationNumber;
					if (Utility.ValidateInput(tagValidator, ref strAdr, txtDataRegEndRange, "D") != 1)
					{
						canCloseBaseForm = false;
						return;
					}
					MonitorOperand endOperand = new MonitorOperand(strAdr);
					endAdr = (UInt16)endOperand.AllocationNumber;
					if (startAdr > endAdr)
					{
						Utility.Swap(ref startAdr, ref endAdr);
					}
				}
			}
			((FAS_FT1A)(objFAS)).DataRegisterFirstOperand = startAdr;
			((FAS_FT1A)(objFAS)).DataRegisterLastOperand = endAdr;

		}

		/// <summary>
		/// Copies special inputs, high-speed counter parameters, input filters, analog/digital
		/// modes, the timer interrupt and analog output types.
		/// </summary>
		private void InputConfigrationToFunctionAreaSettingsData()
		{
			//Special Inputs Settings
			((FAS_FT1A)(objFAS)).SpecialInputGroup1 = specialInputs[0];
			((FAS_FT1A)(objFAS)).SpecialInputGroup2 = specialInputs[1];
			((FAS_FT1A)(objFAS)).SpecialInputGroup3 = specialInputs[2];
			((FAS_FT1A)(objFAS)).SpecialInputGroup4 = specialInputs[3];
			((FAS_FT1A)(objFAS)).SpecialInputGroup5 = specialInputs[4];
			((FAS_FT1A)(objFAS)).SpecialInputGroup6 = specialInputs[5];

			// Each CopyTo call needs the target array to be at least as long as the source list.
			listHscParameters[0].CopyTo(((FAS_FT1A)(objFAS)).ListHSCParametersGroup1, 0);


			listHscParameters[1].CopyTo(((FAS_FT1A)(objFAS)).ListHSCParametersGroup2, 0);


			listHscParameters[2].CopyTo(((FAS_FT1A)(objFAS)).ListHSCParametersGroup3, 0);


			listHscParameters[3].CopyTo(((FAS_FT1A)(objFAS)).ListHSCParametersGroup4, 0);


			listHscParameters[4].CopyTo(((FAS_FT1A)(objFAS)).ListHSCParametersGroup5, 0);


			listHscParameters[5].CopyTo(((FAS_FT1A)(objFAS)).ListHSCParametersGroup6, 0);


			//Filter value
			for (int i = 0; i < ((FAS_FT1A)objFAS).InputFilters.Length; i++)
			{
				((FAS_FT1A)(objFAS)).InputFilters[i] = 3;
			}
			// Runs as one flat counter over all rows and cells, not per row. Column 0 is skipped,
			// and values beyond InputFilters.Length are dropped. Array slots with no cell keep the
			// default 3 set above.
			int numberOfColumns = 0;
			char[] separator = { ' ' };
			foreach (DataGridViewRow row in inputFilters.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.ColumnIndex == 0)
					{
						continue;
					}
					if (numberOfColumns >= ((FAS_FT1A)objFAS).InputFilters.Length)
					{
						break;
					}
					// Only the number before the first space is stored, so a cell reading "3 ms"
					// stores 3. A cell that does not start with a number makes byte.Parse throw.
					string[] value = cell.Value.ToString().Split(separator);
					((FAS_FT1A)(objFAS)).InputFilters[numberOfColumns] = byte.Parse(value[0]);
					numberOfColumns++;
				}
			}

			//Analog Digital Setting 
			numberOfColumns = 0;
			// The names are crossed: digitalAnalog holds the analog label. A cell that matches it
			// stores 0x00, and any other text stores 0x80.
			string digitalAnalog = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01");
			string analogDigital = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
			foreach (DataGridViewRow row in gridViewADInput.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.ColumnIndex == 1)
					{
						if (cell.Value.ToString() == digitalAnalog)
						{
							((FAS_FT1A)(objFAS)).AnalogDigitalSetting[numberOfColumns].selection = 0x00;
						}
						else
						{
							((FAS_FT1A)(objFAS)).AnalogDigitalSetting[numberOfColumns].selection = 0x80;
						}
					}
					else if (cell.ColumnIndex == 2)
					{
						((FAS_FT1A)(objFAS)).AnalogDigitalSetting[numberOfColumns].filter = byte.Parse(cell.Value.ToString());
						// On enhanced analog models, column 3 still has to be read for the same
						// channel, so the index moves on only after column 3.
						if (!GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
						{
							numberOfColumns++;
						}
					}
					else if (cell.ColumnIndex == 3 && GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
					{
						// Signal type 0 stores 0x00, type 1 stores 0x40, and any other value
						// stores 0x80. This overwrites the selection set from column 1.
						if (cell.Value.ToString() == xmlResourceManager.GetMLString("SIGNALTYPE_0"))
						{
							((FAS_FT1A)(objFAS)).AnalogDigitalSetting[numberOfColumns].selection = 0;
						}
						else if (cell.Value.ToString() == xmlResourceManager.GetMLString("SIGNALTYPE_1"))
						{
							((FAS_FT1A)(objFAS)).AnalogDigitalSetting[numberOfColumns].selection = 0x40;
						}
						else
						{
							((FAS_FT1A)(objFAS)).AnalogDigitalSetting[numberOfColumns].selection = 0x80;
						}
						numberOfColumns++;
					}
				}
			}
			// A value of 0 means the timer interrupt is off. The interval is rounded half away
			// from zero, so 2.5 becomes 3. The byte cast wraps any value above 255.
			if (chkUserTimerInterrupt.Checked)
			{
				((FAS_FT1A)(objFAS)).TimerInterruptInterval = (byte)(Math.Round((decimal)nudTimerInterval.Value, MidpointRounding.AwayFromZero));
			}
			else
			{
				((FAS_FT1A)(objFAS)).TimerInterruptInterval = 0x00;
			}



			// The analog output types use the same encoding: 0x00, 0x40 and 0x80.
			numberOfColumns = 0;
			if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
			{
				foreach (DataGridViewRow row in gridViewAOutput.Rows)
				{

					foreach (DataGridViewCell cell in row.Cells)
					{
						if (cell.ColumnIndex == 1)
						{
							if (cell.Value.ToString() == xmlResourceManager.GetMLString("SIGNALTYPE_0"))
							{
								((FAS_FT1A)(objFAS)).IsAnalogOutputSettingTouchOnly[numberOfColumns] = 0;
							}
							else if (cell.Value.ToString() == xmlResourceManager.GetMLString("SIGNALTYPE_1"))
							{
								((FAS_FT1A)(objFAS)).IsAnalogOutputSettingTouchOnly[numberOfColumns] = 0x40;
							}
							else
							{
								((FAS_FT1A)(objFAS)).IsAnalogOutputSettingTouchOnly[numberOfColumns] = 0x80;
							}
							numberOfColumns++;
						}
					}
				}
			}

		}

		/// <summary>
		/// Each port packs four settings into one UInt32. Only ports 2 and 3 get option words.
		/// </summary>
		private void CommPortsToFunctionAreaSettingsData()
		{
			//Communication Parameters
			((FAS_FT1A)(objFAS)).CommunicationParametersPort1 = Utility.ReturnUInt32(arrCommSelectInput[0], arrCommTimeOver[0], arrCommFormat[0], arrCommMode[0]);
			((FAS_FT1A)(objFAS)).CommunicationSlaveNoPort1 = arrCommDevice[0];

			((FAS_FT1A)(objFAS)).CommunicationParametersPort2 = Utility.ReturnUInt32(arrCommSelectInput[1], arrCommTimeOver[1], arrCommFormat[1], arrCommMode[1]);
			((FAS_FT1A)(objFAS)).CommunicationSlaveNoPort2 = arrCommDevice[1];

			((FAS_FT1A)(objFAS)).CommunicationParametersPort3 = Utility.ReturnUInt32(arrCommSelectInput[2], arrCommTimeOver[2], arrCommFormat[2], arrCommMode[2]);
			((FAS_FT1A)(objFAS)).CommunicationSlaveNoPort3 = arrCommDevice[2];
			//Comm Options only for Port2 and 3
			((FAS_FT1A)(objFAS)).CommunicationOptionsPort2 = (UInt16)(arrCommOptions[(int)EnumCommunicationOptionPortNumber.DSUB_PORT1, (int)EnumCommunicationOptionByteNumber.FIRST_BYTE] | arrCommOptions[(int)EnumCommunicationOptionPortNumber.DSUB_PORT1, (int)EnumCommunicationOptionByteNumber.SECOND_BYTE] << 8);
			((FAS_FT1A)(objFAS)).CommunicationOptionsPort3 = (UInt16)(arrCommOptions[(int)EnumCommunicationOptionPortNumber.DSUB_PORT2, (int)EnumCommunicationOptionByteNumber.FIRST_BYTE] | arrCommOptions[(int)EnumCommunicationOptionPortNumber.DSUB_PORT2, (int)EnumCommunicationOptionByteNumber.SECOND_BYTE] << 8);
		}

		/// <summary>
		/// Bit 7 (0x80) enables download from the memory cartridge. The other bits stay clear.
		/// </summary>
		private void CartridgeModuleToFunctionAreaSettingsData()
		{

			((FAS_FT1A)(objFAS)).IsMemoryCartridgeDownloadEnable = 0x00;
			if (chkDownload.Checked == true)
			{
				((FAS_FT1A)(objFAS)).IsMemoryCartridgeDownloadEnable |= 0x80;
			}

			// The data log separator and decimal settings are only written for the FT1A12_HR_D and
			// FT1A24_HR_D models.
			if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A12_HR_D ||
					GlobalFunctions.PLCType == EnumPLCTypes.FT1A24_HR_D)
			{
				string semiColon = xmlResourceManager.GetMLString("SEPARATING_CHARACTER_SEMICOLON");
				string comma = xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA");
				// Bit 1 is set when the separator is not a semicolon. Bit 0 is set when the
				// decimal symbol is not a comma. For example, comma separator with period decimal
				// gives 0x03.
				byte checkByte = 0x00;
				if (cmbSeparatingCharacter.SelectedItem.ToString() == semiColon)
				{
					checkByte = 0x00;
				}
				else
				{
					checkByte = 0x02;
				}
				if (cmbDecimalSymbol.SelectedItem.ToString() == comma)
				{
					checkByte |= 0x00;
				}
				else
				{
					checkByte |= 0x01;
				}
				((FAS_FT1A)(objFAS)).DataLogAndTraceSettings = checkByte;
			}
			// This reads rows 0 and 1 directly, so the cartridge grid must have at least two rows.
			if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
			{
				((FAS_FT1A)(objFAS)).SelectedAnalogCatridgeType1 = GridViewACartridges.Rows[0].Cells[1].Value.ToString();
				((FAS_FT1A)(objFAS)).SelectedAnalogCatridgeType2 = GridViewACartridges.Rows[1].Cells[1].Value.ToString();
				((FAS_FT1A)(objFAS)).AnalogCartridgesSettings1 = arrCartridgeSettings1;
				((FAS_FT1A)(objFAS)).AnalogCartridgesSettings2 = arrCartridgeSettings2;
			}
		}

        /// <summary>
        /// Index 1 means upper word first and stores 0x00. Any other index stores 0x10. The global
        /// flag is updated here as a side effect, so other code sees the change before the dialog
        /// closes.
        /// </summary>
        private void DeviceSettingToFunctionAreaSettingsData()
        {
            //Device setting
            if (cmbDataStorage.SelectedIndex == 1)
            {
                ((FAS_FT1A)(objFAS)).Endian = 0x00;
                GlobalFunctions.IsEndianUpperWord = true;
            }
            else
            {
                ((FAS_FT1A)(objFAS)).Endian = 0x10;
                GlobalFunctions.IsEndianUpperWord = false;
            }
        }

        /// <summary>
        /// Builds the protection mode bits and an 8-byte password packed into a UInt64.
        /// </summary>
        private void ProgramProtectionToFunctionAreaSettingsData()
        {
            // A password is stored only for the password-protected write or read modes. Otherwise
            // it stays zero.
            Boolean chkInitPassword = false;

            //Program protection
            ((FAS_FT1A)(objFAS)).UserProgramProtectionMode = 0x00;



            //bit 0 for Write protection and 1 & 2 for Read protection
            if (cmbProtectWriteProgram.SelectedIndex == 1)
            {
                ((FAS_FT1A)(objFAS)).UserProgramProtectionMode |= (1 << 0);
                chkInitPassword = true;
            }

            // Index 2 sets bits 1 and 2 and does not need a password.
            if (cmbProtectReadProgram.SelectedIndex == 2)
            {
                ((FAS_FT1A)(objFAS)).UserProgramProtectionMode |= (1 << 1) | (1 << 2);
            }
            else if (cmbProtectReadProgram.SelectedIndex == 1)
            {
                ((FAS_FT1A)(objFAS)).UserProgramProtectionMode |= (1 << 1);
                chkInitPassword = true;
            }

            //Initialize a byte array of 8 Bytes to convert
            byte[] pswdAsBytes = new byte[8];
            //If protect write or read is Protect with password only
            if (chkInitPassword)
            {

                // Each char is cut down to its low byte. Characters after the eighth are dropped,
                // and shorter passwords are padded with zeros. "AB" therefore fills bytes 0 and 1,
                // and BitConverter reads them in machine byte order.
                char[] chPwd = txtNewPassword.Text.ToCharArray();

                for (int i = 0; i < pswdAsBytes.Length; i++)
                {
                    if (i < chPwd.Length)
                    {
                        pswdAsBytes[i] = (byte)chPwd[i];

                    }
                    else
                    {
                        pswdAsBytes[i] = 0x00;
                    }
                }
            }

            ((FAS_FT1A)(objFAS)).UserProgramProtectionPassword = BitConverter.ToUInt64(pswdAsBytes, 0);

            if (objFAS.IsSupportedObfuscationOfUserPrograms() && CmbSecurityLevel != null)
			{
				if (this.CmbSecurityLevel.SelectedIndex == 0)
				{
					objFAS.Obfuscation = 0x01;
					objFAS.SecurityMode = 0x02;
				}
				else if (this.CmbSecurityLevel.SelectedIndex == 1)
				{
					objFAS.Obfuscation = 0x01;
					objFAS.SecurityMode = 0x00;
				}
				else
				{
					objFAS.Obfuscation = 0x00;
					objFAS.SecurityMode = 0x00;
				}
			}

		}

		/// <summary>
		/// The stored value is the selected index times 2, with index 0 stored as 1. Index 3 gives
		/// 6.
		/// </summary>
		private void SelfDiagnosisToFunctionAreaSettingsData()
		{
			int watchdogValue = cmbWatchdogTimerPreset.SelectedIndex * 2;
			if (watchdogValue == 0)
			{
				watchdogValue = 1;
			}
			((FAS_FT1A)(objFAS)).WatchdogTimerSetting = (byte)watchdogValue;
		}

        /// <summary>
        /// Manual entry stores 0x00 and DHCP stores 0x01, for both IP and DNS. The addresses are
        /// copied in either case.
        /// </summary>
        private void NetworkSettingToFunctionAreaSettingsData()
        {

            //IP Address and subnet mask 
            if (chkIpAddressManual.Checked == true)
            {
                ((FAS_FT1A)(objFAS)).NetworkDhcpIp = 0x00;
            }
            else
            {
                ((FAS_FT1A)(objFAS)).NetworkDhcpIp = 0x01;
            }
            ((FAS_FT1A)(objFAS)).NetworkIpAddress = txtIPAddress.GetAddressBytes();
            ((FAS_FT1A)(objFAS)).NetworkSubnetMask = txtSubnetMask.GetAddressBytes();
            ((FAS_FT1A)(objFAS)).NetworkDefaultGateway = txtDefaultGateway.GetAddressBytes();
            if (chkDnsManual.Checked)
            {
                ((FAS_FT1A)(objFAS)).NetworkDhcpDns = 0x00;
            }
            else
            {
                ((FAS_FT1A)(objFAS)).NetworkDhcpDns = 0x01;
            }
            ((FAS_FT1A)(objFAS)).NetworkPrimaryDns = txtPrimaryDns.GetAddressBytes();
            ((FAS_FT1A)(objFAS)).NetworkSecondaryDns = txtSecondaryDns.GetAddressBytes();
        }

#if FT1A_COMMUNICATION_PAGES
        // The connection page needs the Modbus and connection sub-dialogs, which are not in the build yet.
        /// <summary>
        /// Only the first three client connection rows are processed.
        /// </summary>
        private void ConnectionSettingToFunctionAreaSettingsData()
        {
            for (int connectionIndex = 0; connectionIndex < 3; connectionIndex++)
            {
                String connectionType = dgvClientConnections.Rows[connectionIndex].Cells[ColConnectionCommunicationType].Value.ToString();
                ConnectionSettings.CommunicationMode connectionMode = GetConnectionCommunicationMode(dgvClientConnections, connectionType);
                if (ConnectionSettings.CommunicationMode.PORT == connectionMode)
                {
                    // PORT connections are reset with no extra settings.
                    Connections[connectionIndex].Initialize(connectionMode, null);
                }
                if (ConnectionSettings.CommunicationMode.MODBUS != connectionMode)
                {
                    // Modbus info for connections 0 to 2 is stored under keys 8 to 10. The entry
                    // is dropped when a connection is not Modbus.
                    this.htModbusInfoLocal.Remove(connectionIndex + 8);
                }
            }

            ((FAS_FT1A)(objFAS)).ConnectionSetting = Connections;
        }

#endif
        /// <summary>
        /// When daylight saving time is off, the setting is reset rather than left with old values.
        /// </summary>
        private void CalendarClockToFunctionAreaSettingsData()
        {
            if (chkEnableDaylightSavingTime.Checked)
            {
                ((FAS_FT1A)(objFAS)).DSTSetting.DstEnabled = true;
                ((FAS_FT1A)(objFAS)).DSTSetting.SetDSTRegion(cmbRegion.SelectedItem.ToString());
                ((FAS_FT1A)(objFAS)).DSTSetting.SetDSTStartWeek(DgvDaylightSavingTime["colWeek", 0].Value.ToString());
                ((FAS_FT1A)(objFAS)).DSTSetting.SetDSTEndWeek(DgvDaylightSavingTime["colWeek", 1].Value.ToString());
                ((FAS_FT1A)(objFAS)).DSTSetting.SetDSTStartMonth(DgvDaylightSavingTime["colMonth", 0].Value.ToString());
                ((FAS_FT1A)(objFAS)).DSTSetting.SetDSTEndMonth(DgvDaylightSavingTime["colMonth", 1].Value.ToString());
                ((FAS_FT1A)(objFAS)).DSTSetting.SetDSTStartDayOfWeek(DgvDaylightSavingTime["colDayOfTheWeek", 0].Value.ToString());
                ((FAS_FT1A)(objFAS)).DSTSetting.SetDSTEndDayOfWeek(DgvDaylightSavingTime["colDayOfTheWeek", 1].Value.ToString());

                // Only the hour part of each "hh:mm" cell is stored. The minutes are ignored.
                String[] startArr = DgvDaylightSavingTime["colTime", 0].Value.ToString().Split(':');
                String[] endArr = DgvDaylightSavingTime["colTime", 1].Value.ToString().Split(':');
                const int HOUR_INDEX = 0;
                ((FAS_FT1A)(objFAS)).DSTSetting.DstStartTime = Int32.Parse(startArr[HOUR_INDEX]);

                ((FAS_FT1A)(objFAS)).DSTSetting.DstEndTime = Int32.Parse(endArr[HOUR_INDEX]);

            }
            else
            {
                ((FAS_FT1A)(objFAS)).DSTSetting.Initialize();
            }
        }

    }
}
