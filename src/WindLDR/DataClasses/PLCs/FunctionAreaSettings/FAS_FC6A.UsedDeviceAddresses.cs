using System;
using System.Collections;
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.PLCs;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A : FAS, IFASforExpansionModule
    {
        /// <summary>
        /// Collects every device address the function area settings reserve, tagged with the
        /// localized name of the setting that claims it. The list is rebuilt on each call and may
        /// hold duplicates when two settings claim the same address. The module and cartridge
        /// addresses are always appended last.
        /// </summary>
        public override List<UsedDeviceAddress> GetUsedDeviceAddress(IProgramEditor program)
		{
			List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
			// Holds the localized group name for the entries added next. Each section reassigns it
			// before using it.
			string text = string.Empty;
			if (StopInput != byte.MaxValue)
			{
				list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("RUN_STOP_CONTROL_0"), "I" + StopInput, EnumDataTypes.NoDataType, "-"));
			}
			if (ResetInput != byte.MaxValue)
			{
				list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("RUN_STOP_CONTROL_0"), "I" + ResetInput, EnumDataTypes.NoDataType, "-"));
			}
			for (int i = 0; i < 6; i++)
			{
				// Only groups set as a high-speed counter or a comparison input with a non-zero
				// comparison action reserve a block. All other groups are skipped.
				if (GetSpecialInputGroup(i + 1) != SpecialInput.HighSpeedCounterInput && GetSpecialInputGroup(i + 1) != SpecialInput.Comparison)
				{
					continue;
				}
				if (GetHSCCompartionAction(i + 1) == 0)
				{
					continue;
				}
				// The counter block holds four header words and then two words for each
				// comparison. With three comparisons, for example, it runs from D+0 to D+9.
				int num = int.Parse(GetHSCNumOfComparisonAsString(_listHscParameters[i]));
				string text2 = "D" + GetHSCDeviceAddressAsString(_listHscParameters[i]);
				list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), text2, EnumDataTypes.NoDataType, "-"));
				list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(text2, 1u), EnumDataTypes.NoDataType, "-"));
				list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(text2, 2u), EnumDataTypes.NoDataType, "-"));
				list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(text2, 3u), EnumDataTypes.NoDataType, "-"));
				for (uint num2 = 0u; num2 < num; num2++)
				{
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(text2, 4 + num2 * 2), EnumDataTypes.NoDataType, "-"));
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(text2, 4 + num2 * 2 + 1), EnumDataTypes.NoDataType, "-"));
				}
			}
			bool flag = false;
			// Only the first numOfPort ports are walked, and port numbers are counted from 1.
			CommunicationModuleGetCommonData(out var numOfPort, out var drtransDevice);
			for (int j = 0; j < numOfPort; j++)
			{
				byte commParametersOption = GetCommParametersOption(j + 1);
				byte commModePort = GetCommModePort(j + 1);
				switch (commModePort)
				{
				case 0:
				case 48:
				case 64:
					int num9;
					// Bit 0x80 of the port format turns on the port-status register. The group
					// name depends on the port mode.
					if ((GetCommFormat(j + 1) & 0x80) == 128)
					{
						if (GetCommModePort(j + 1) == 48)
						{
							text = xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS");
						}
						else if (GetCommModePort(j + 1) != 0)
						{
							text = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
						}
						else
						{
							text = xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL");
						}
						// Only one port-status register is listed per port. It is skipped when the
						// previous port set the flag.
						if (!flag)
						{
							num9 = j + 1;
							switch (num9)
							{
							// Ports 1 to 3 use fixed status registers D8100, D8102 and D8103; the
							// address D8101 is not used here.
							case 1:
								list.Add(new UsedDeviceAddress(text, "D8100", EnumDataTypes.NoDataType, "-"));
								break;
							case 2:
								list.Add(new UsedDeviceAddress(text, "D8102", EnumDataTypes.NoDataType, "-"));
								break;
							case 3:
								list.Add(new UsedDeviceAddress(text, "D8103", EnumDataTypes.NoDataType, "-"));
                                break;
                            default:
                                {
                                    // Ports 4 to 9 are numbered on from D8040 by order, so port 6
                                    // gives D8042. Port numbers outside 1 to 9 add nothing.
                                    if (4 <= num9 && num9 <= 9)
                                    {
                                        // The operand is order number, start at D8040
                                        uint startNo = (uint)(num9 - 4);
                                        list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand("D8040", startNo), EnumDataTypes.NoDataType, "-"));
                                    }
                                    break;
                                }
                            }
                        }
					}
					if (GetCommModePort(j + 1) == 48)
					{
						if (GetPortStatusDR(j + 1) != string.Empty)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"), GetPortStatusDR(j + 1), EnumDataTypes.NoDataType, "-"));
						}
						// A slave port always reserves six transmit words and six receive words,
						// taken from the first slave station entry.
						for (int k = 0; k < 6; k++)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[0].TransmitData, (uint)k), EnumDataTypes.NoDataType, "-"));
						}
						for (int l = 0; l < 6; l++)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[0].ReceiveData, (uint)l), EnumDataTypes.NoDataType, "-"));
						}
					}
					if (GetCommModePort(j + 1) == 64)
					{
						text = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
						// Skipped while the flag from the previous port is set, because that port
						// already covers this block.
						if (128 == (commParametersOption & 0x80) && !flag)
						{
							uint enableSettingDeviseNumber = GetEnableSettingDeviseNumber(j + 1);
							string text2 = "D" + enableSettingDeviseNumber.ToString("0000");
							list.Add(new UsedDeviceAddress(text, text2, EnumDataTypes.NoDataType, "-"));
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text2, 1u), EnumDataTypes.NoDataType, "-"));
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text2, 2u), EnumDataTypes.NoDataType, "-"));
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text2, 3u), EnumDataTypes.NoDataType, "-"));
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text2, 4u), EnumDataTypes.NoDataType, "-"));
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text2, 5u), EnumDataTypes.NoDataType, "-"));
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text2, 6u), EnumDataTypes.NoDataType, "-"));
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text2, 7u), EnumDataTypes.NoDataType, "-"));
						}
					}
					break;
				case 16:
				case 96:
					if (GetCommModePort(j + 1) == 16)
					{
						text = xmlResourceManager.GetMLString("IDS_USER_PROTOCOL");
					}
					else
					{
						text = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
					}
					// Bit 0x80 of the port option reserves eight consecutive words, starting at
					// the enable-setting device number.
					if (128 == (commParametersOption & 0x80))
					{
						uint enableSettingDeviseNumber2 = GetEnableSettingDeviseNumber(j + 1);
						string text3 = "D" + enableSettingDeviseNumber2.ToString("0000");
						list.Add(new UsedDeviceAddress(text, text3, EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text3, 1u), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text3, 2u), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text3, 3u), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text3, 4u), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text3, 5u), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text3, 6u), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text3, 7u), EnumDataTypes.NoDataType, "-"));
					}
					break;
				case 32:
				{
					int num2 = 0;
					// Slaves are counted up to the last non-zero setting, not by how many are set,
					// so zero settings in between are still walked.
					for (int m = 0; m < DatalinkCommunicationSettings.Length; m++)
					{
						if (DatalinkCommunicationSettings[m] != 0)
						{
							num2 = m + 1;
						}
					}
					for (int n = 0; n < num2; n++)
					{
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), GlobalFunctions.IncrementOperand(GetPortStatusDR(j + 1), (uint)n), EnumDataTypes.NoDataType, "-"));
						// The low nibble is the transmit word count and the high nibble is the
						// receive count. For example, 0x32 gives 2 transmit words and 3 receive
						// words.
						int num3 = DatalinkCommunicationSettings[n] & 0xF;
						for (int num4 = 0; num4 < num3; num4++)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[n].TransmitData, (uint)num4), EnumDataTypes.NoDataType, "-"));
						}
						int num5 = (DatalinkCommunicationSettings[n] >> 4) & 0xF;
						for (int num6 = 0; num6 < num5; num6++)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[n].ReceiveData, (uint)num6), EnumDataTypes.NoDataType, "-"));
						}
						// The completion relay is claimed only by a slave that moves data in at
						// least one direction.
						if (num3 != 0 || num5 != 0)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), SlaveStationDevice[n].CommunicationCompletionRelay, EnumDataTypes.NoDataType, "-"));
						}
					}
					// M8117 is claimed whenever a port runs in mode 32, even when no slave is
					// configured.
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), "M8117", EnumDataTypes.NoDataType, "-"));
					break;
				}
				}
				// The flag only ever covers the port right after the one that set it. A port in
				// mode 64 with both option bits 0x60 set makes the next port skip its port-status
				// register and its eight-word enable-setting block. Those checks are at the !flag
				// tests above. The flag is then cleared, so a third port is never affected.
				if (flag)
				{
					flag = false;
				}
				else if (commModePort == 64 && (commParametersOption & 0x60) == 96)
				{
					flag = true;
				}
			}
			// J1939 addresses apply only to the CAN brick type, and only when a CAN port object
			// exists.
			if (GlobalFunctions.IsFC6ABrickCAN(program.GetPlc().GetPLCType()) && CanPort != null)
			{
				int start = 0;
				if (CanPort.TypeOfBaudRate == CanPortJ1939.DATA_REGISTER)
				{
					start = 0;
					// start is a ref cursor into the byte array, so it is reset to 0 before each
					// decode. Otherwise the next operand would be read from the wrong offset.
					string operand = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.BaudRateRegister), 0, ref start, 0);
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0", "J1939 Communication Settings"), operand, EnumDataTypes.NoDataType, "-"));
				}
				start = 0;
				string operand2 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAAddress), 0, ref start, 0);
				// The CA block holds five words for the header and five for each CA entry. Two
				// entries, for example, take 15 consecutive words.
				for (int num7 = 0; num7 < CanPort.CAList.Count * 5 + 5; num7++)
				{
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(operand2, (uint)num7), EnumDataTypes.NoDataType, "-"));
				}
				for (int num8 = 0; num8 < CanPort.CAList.Count; num8++)
				{
					start = 0;
					string text4 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].SendControlRegister), 0, ref start, 0);
					start = 0;
					string text5 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].SendTrigger), 0, ref start, 0);
					start = 0;
					string text6 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].SendFlag), 0, ref start, 0);
					for (int num9 = 0; num9 < CanPort.CAList[num8].SendMsgList.Count; num9++)
					{
						start = 0;
						string operand3 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].SendMsgList[num9].DataStorage), 0, ref start, 0);
						// MaxLength is in bytes and storage is in words, so it is rounded up. A
						// length of 5 bytes takes 3 words; a length of 0 takes none.
						int num10 = CanPort.CAList[num8].SendMsgList[num9].MaxLength / 2 + ((CanPort.CAList[num8].SendMsgList[num9].MaxLength % 2 != 0) ? 1 : 0);
						for (int num11 = 0; num11 < num10; num11++)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(operand3, (uint)num11), EnumDataTypes.NoDataType, "-"));
						}
						for (int num12 = 0; num12 < 5; num12++)
						{
							// Each message owns five consecutive control words, at offsets msg*5
							// to msg*5+4. Each message also owns one trigger bit and one flag bit,
							// at offset msg.
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text4, (uint)(num9 * 5 + num12)), EnumDataTypes.NoDataType, "-"));
						}
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text5, (uint)num9), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text6, (uint)num9), EnumDataTypes.NoDataType, "-"));
					}
					start = 0;
					text4 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].RecvControlRegister), 0, ref start, 0);
					start = 0;
					text5 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].RecvReqTrigger), 0, ref start, 0);
					start = 0;
					text6 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].RecvAlartFlag), 0, ref start, 0);
					for (int num13 = 0; num13 < CanPort.CAList[num8].RecvMsgList.Count; num13++)
					{
						start = 0;
						string operand4 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[num8].RecvMsgList[num13].DataStorage), 0, ref start, 0);
						int num14 = CanPort.CAList[num8].RecvMsgList[num13].MaxLength / 2 + ((CanPort.CAList[num8].RecvMsgList[num13].MaxLength % 2 != 0) ? 1 : 0);
						for (int num15 = 0; num15 < num14; num15++)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(operand4, (uint)num15), EnumDataTypes.NoDataType, "-"));
						}
						for (int num16 = 0; num16 < 5; num16++)
						{
							list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text4, (uint)(num13 * 5 + num16)), EnumDataTypes.NoDataType, "-"));
						}
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text5, (uint)num13), EnumDataTypes.NoDataType, "-"));
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text6, (uint)num13), EnumDataTypes.NoDataType, "-"));
					}
				}
				start = 0;
				// The undesignated CA follows the same send and receive layout as each listed CA,
				// but it adds no five-word header block.
				string text7 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendControlRegister), 0, ref start, 0);
				start = 0;
				string text8 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendTrigger), 0, ref start, 0);
				start = 0;
				string text9 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendFlag), 0, ref start, 0);
				for (int num17 = 0; num17 < CanPort.UndesignatedCA.SendMsgList.Count; num17++)
				{
					start = 0;
					string operand5 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendMsgList[num17].DataStorage), 0, ref start, 0);
					int num18 = CanPort.UndesignatedCA.SendMsgList[num17].MaxLength / 2 + ((CanPort.UndesignatedCA.SendMsgList[num17].MaxLength % 2 != 0) ? 1 : 0);
					for (int num19 = 0; num19 < num18; num19++)
					{
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(operand5, (uint)num19), EnumDataTypes.NoDataType, "-"));
					}
					for (int num20 = 0; num20 < 5; num20++)
					{
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text7, (uint)(num17 * 5 + num20)), EnumDataTypes.NoDataType, "-"));
					}
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text8, (uint)num17), EnumDataTypes.NoDataType, "-"));
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text9, (uint)num17), EnumDataTypes.NoDataType, "-"));
				}
				start = 0;
				text7 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvControlRegister), 0, ref start, 0);
				start = 0;
				text8 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvReqTrigger), 0, ref start, 0);
				start = 0;
				text9 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvAlartFlag), 0, ref start, 0);
				for (int num21 = 0; num21 < CanPort.UndesignatedCA.RecvMsgList.Count; num21++)
				{
					start = 0;
					string operand6 = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvMsgList[num21].DataStorage), 0, ref start, 0);
					int num22 = CanPort.UndesignatedCA.RecvMsgList[num21].MaxLength / 2 + ((CanPort.UndesignatedCA.RecvMsgList[num21].MaxLength % 2 != 0) ? 1 : 0);
					for (int num23 = 0; num23 < num22; num23++)
					{
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(operand6, (uint)num23), EnumDataTypes.NoDataType, "-"));
					}
					for (int num24 = 0; num24 < 5; num24++)
					{
						list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text7, (uint)(num21 * 5 + num24)), EnumDataTypes.NoDataType, "-"));
					}
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text8, (uint)num21), EnumDataTypes.NoDataType, "-"));
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(text9, (uint)num21), EnumDataTypes.NoDataType, "-"));
				}
			}
			Hashtable modbusInfo = program.GetModbusInfo();
			text = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
			foreach (DictionaryEntry item in modbusInfo)
			{
				int num25 = Convert.ToInt32(item.Key);
				// Keys below noOfRequestItemForModbusTcpClient are serial port numbers. Only ports
				// in mode 96 add request addresses here. Higher keys are network connections and
				// are handled further down.
				if (num25 >= noOfRequestItemForModbusTcpClient || GetCommModePort(num25) != 96)
				{
					continue;
				}
				List<ushort> list2 = (List<ushort>)item.Value;
				string text10 = string.Empty;
				string text11 = string.Empty;
				uint num26 = 0u;
				// In the first word, 65534 means the trigger bits are D register bits starting at
				// the register held in word 2. 65535 means there is no trigger. Any other value is
				// the starting M number.
				if (65534 == list2[0])
				{
					num26 = list2[2];
					text10 = "D" + list2[2];
				}
				else if (65535 != list2[0])
				{
					text10 = "M" + list2[0];
				}
				// In word 1, 65535 means there is no status register.
				if (65535 != list2[1])
				{
					text11 = "D" + list2[1];
				}
				// A D-register trigger also reserves its base word. M triggers reserve only the
				// bits for each request, inside the loop.
				if (text10 != string.Empty && text10.StartsWith("D"))
				{
					list.Add(new UsedDeviceAddress(text, text10, EnumDataTypes.NoDataType, "-"));
				}
				// Requests start at index 3 as groups of four values: type, count, address and one
				// more. The loop keeps going while a full group remains.
				int num27 = list2.Count - 3;
				int num28 = 0;
				while (num27 > 3)
				{
					int num29 = list2[num28 * 4 + 3];
					if (num29 != 0)
					{
						int num30 = list2[num28 * 4 + 4];
						// The low nibble selects the data type. Bit 0x80 picks D registers, while
						// a clear bit picks M bits.
						EnumDataTypes dataType = ModbusComSettingInfo.GetDataType((byte)(num29 & 0xF));
						string text12;
						if ((num29 & 0x80) == 128)
						{
							text12 = "D" + list2[num28 * 4 + 5];
							// For BCD data, the base word is listed once, and the remaining
							// entries are then counted in bits from .00.
							if (dataType == EnumDataTypes.BCD)
							{
								list.Add(new UsedDeviceAddress(text, text12, EnumDataTypes.NoDataType, "-"));
								text12 += ".00";
							}
						}
						else
						{
							text12 = "M" + list2[num28 * 4 + 5];
							// A Bool count on M is given in words, so it becomes 16 bits per word.
							// A count of 2, for example, covers 32 M bits.
							if (dataType == EnumDataTypes.Bit)
							{
								num30 *= 16;
							}
						}
						for (int i2 = 0; i2 < num30; i2++)
						{
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text12, (uint)i2), EnumDataTypes.NoDataType, "-"));
						}
					}
					if (text10 != string.Empty)
					{
						if (text10.StartsWith("M"))
						{
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text10, (uint)num28), EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							int startRegister = (int)num26;
							int startBit = 0;
							// Request n uses bit n counted on from the D trigger register.
							// IncrementBitAddress carries the bit over into the following
							// registers.
							GlobalFunctions.IncrementBitAddress(EnumOperandTypes.DataRegister, ref startRegister, ref startBit, num28);
							list.Add(new UsedDeviceAddress(text, "D" + startRegister + "." + startBit, EnumDataTypes.NoDataType, "-"));
						}
					}
					if (text11 != string.Empty)
					{
						// When a single status register is shared, every request lists that same
						// register. Otherwise request n uses status register base+n.
						if (GetPortSingleDrRequest(num25))
						{
							list.Add(new UsedDeviceAddress(text, text11, EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text11, (uint)num28), EnumDataTypes.NoDataType, "-"));
						}
					}
					num28++;
					num27 -= 4;
				}
			}
			// A value of 2 is the only one that reserves the twelve IP setting words starting at
			// D8304.
			if (NetworkDhcpIp == 2)
			{
				for (uint num31 = 0u; num31 < 12; num31++)
				{
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("NETWORK_SETTINGS_0"), GlobalFunctions.IncrementOperand("D8304", num31), EnumDataTypes.NoDataType, "-"));
				}
			}
			// A value of 2 is the only one that reserves the eight DNS words starting at D8316.
			if (NetworkDhcpDns == 2)
			{
				for (uint num32 = 0u; num32 < 8; num32++)
				{
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("NETWORK_SETTINGS_0"), GlobalFunctions.IncrementOperand("D8316", num32), EnumDataTypes.NoDataType, "-"));
				}
			}
			// Bit 0 of the network option reserves D8303.
			if ((NetworkOption & 1) == 1)
			{
				list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("NETWORK_SETTINGS_0"), "D8303", EnumDataTypes.NoDataType, "-"));
			}
			text = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_0");
			foreach (DictionaryEntry item2 in modbusInfo)
			{
				int num33 = Convert.ToInt32(item2.Key);
				if (num33 < noOfRequestItemForModbusTcpClient)
				{
					continue;
				}
				List<ushort> list3 = (List<ushort>)item2.Value;
				string text13 = string.Empty;
				string text14 = string.Empty;
				uint num34 = 0u;
				// Network keys map to connections at key minus noOfRequestItemForModbusTcpClient.
				// Only Modbus client connections reserve addresses here.
				if (ConnectionSetting[num33 - noOfRequestItemForModbusTcpClient].GetCommunicationMode() != ConnectionSettings.CommunicationMode.ModbusClient)
				{
					continue;
				}
				// The client layout is shifted one place along from the serial one. The trigger is
				// in word 1, its D register is in word 3 and the status register is in word 2.
				// Requests start at index 4 as groups of five values.
				if (65534 == list3[1])
				{
					num34 = list3[3];
					text13 = "D" + list3[3];
				}
				else if (65535 != list3[1])
				{
					text13 = "M" + list3[1];
				}
				if (text13 != string.Empty && text13.StartsWith("D"))
				{
					list.Add(new UsedDeviceAddress(text, text13, EnumDataTypes.NoDataType, "-"));
				}
				if (65535 != list3[2])
				{
					text14 = "D" + list3[2];
				}
				int num35 = list3.Count - 4;
				int num36 = 0;
				while (num35 > 4)
				{
					int num37 = list3[num36 * 5 + 4];
					if (num37 != 0)
					{
						int num38 = list3[num36 * 5 + 5];
						EnumDataTypes dataType2 = ModbusComSettingInfo.GetDataType((byte)(num37 & 0xF));
						string text15;
						if ((num37 & 0x80) == 128)
						{
							text15 = "D" + list3[num36 * 5 + 6];
							if (dataType2 == EnumDataTypes.BCD)
							{
								list.Add(new UsedDeviceAddress(text, text15, EnumDataTypes.NoDataType, "-"));
								text15 += ".00";
							}
						}
						else
						{
							text15 = "M" + list3[num36 * 5 + 6];
							if (dataType2 == EnumDataTypes.Bit)
							{
								num38 *= 16;
							}
						}
						for (int j2 = 0; j2 < num38; j2++)
						{
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text15, (uint)j2), EnumDataTypes.NoDataType, "-"));
						}
					}
					if (text13 != string.Empty)
					{
						if (text13.StartsWith("M"))
						{
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text13, (uint)num36), EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							int startRegister2 = (int)num34;
							int startBit2 = 0;
							GlobalFunctions.IncrementBitAddress(EnumOperandTypes.DataRegister, ref startRegister2, ref startBit2, num36);
							list.Add(new UsedDeviceAddress(text, "D" + startRegister2 + "." + startBit2, EnumDataTypes.NoDataType, "-"));
						}
					}
					if (text14 != string.Empty)
					{
						// CommonDrEnabled plays the same role as the single status register option
						// for serial ports.
						if (ConnectionSetting[num33 - noOfRequestItemForModbusTcpClient].CommonDrEnabled)
						{
							list.Add(new UsedDeviceAddress(text, text14, EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							list.Add(new UsedDeviceAddress(text, GlobalFunctions.IncrementOperand(text14, (uint)num36), EnumDataTypes.NoDataType, "-"));
						}
					}
					num36++;
					num35 -= 5;
				}
			}
			// The HMI module uses its own blocks in the same way: twelve IP words from D8437 and
			// eight DNS words from D8449.
			if (NetworkDhcpIpForHMIModule == 2)
			{
				for (uint num39 = 0u; num39 < 12; num39++)
				{
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"), GlobalFunctions.IncrementOperand("D8437", num39), EnumDataTypes.NoDataType, "-"));
				}
			}
			if (NetworkDhcpDnsForHMIModule == 2)
			{
				for (uint num40 = 0u; num40 < 8; num40++)
				{
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"), GlobalFunctions.IncrementOperand("D8449", num40), EnumDataTypes.NoDataType, "-"));
				}
			}
			// The email settings take a fixed block of 108 words, starting at the configured
			// register.
			if (IsUseDRToConfigureEmailSettingChecked == 1)
			{
				for (uint num41 = 0u; num41 < 108; num41++)
				{
					list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"), GlobalFunctions.IncrementOperand(UseDRToConfigureEmailSetting, num41), EnumDataTypes.NoDataType, "-"));
				}
			}
			list.AddRange(GetUsedDeviceAddressModule());
			list.AddRange(GetUsedDeviceAddressCartridge());
			return list;
		}
    }
}
