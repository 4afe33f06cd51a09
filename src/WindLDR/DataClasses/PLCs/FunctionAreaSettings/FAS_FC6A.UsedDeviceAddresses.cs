/*
 * Builds the list of device addresses that the FC6A function area settings reserve, so each
 * address can be shown with the settings group that claims it. GetUsedDeviceAddress works through
 * the settings in a fixed order: run/stop inputs, high-speed counters, serial communication ports,
 * the J1939 CAN port on brick CAN types, Modbus RTU master requests, network settings, Modbus TCP
 * client connections and HMI module settings, and it then appends the results of
 * GetUsedDeviceAddressModule and GetUsedDeviceAddressCartridge. Each entry pairs a group label
 * from xmlResourceManager.GetMLString with an operand string, always with NoDataType and "-".
 * Blocks of consecutive words are expanded into one entry per word or bit through
 * GlobalFunctions.IncrementOperand. The only state carried from one port to the next is the
 * coveredByPreviousPort flag, and the program's Modbus table is read once and walked twice, split
 * by key.
 */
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
        /// Returns a new list on each call and changes no settings. Entries appear in the order the
        /// sections below run. No duplicates are removed, so the same operand can appear more than
        /// once, for example when one status register is listed for every request.
        /// </summary>
        public override List<UsedDeviceAddress> GetUsedDeviceAddress(IProgramEditor program)
		{
			List<UsedDeviceAddress> usedAddresses = new List<UsedDeviceAddress>();
			// Reused as the current group label by the serial-port, Modbus master and
			// network-connection sections, each of which sets it before use.
			string groupName = string.Empty;
			// byte.MaxValue marks the input as not assigned. Otherwise the input number is
			// appended to I, so a StopInput of 3 gives I3. Stop and reset inputs share one group
			// label.
			if (StopInput != byte.MaxValue)
			{
				usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("RUN_STOP_CONTROL_0"), "I" + StopInput, EnumDataTypes.NoDataType, "-"));
			}
			if (ResetInput != byte.MaxValue)
			{
				usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("RUN_STOP_CONTROL_0"), "I" + ResetInput, EnumDataTypes.NoDataType, "-"));
			}
			// Six special-input groups are checked. The getters take the group number starting at
			// 1, while _listHscParameters is indexed from 0, hence i + 1 beside i.
			for (int i = 0; i < 6; i++)
			{
				// Only groups set as a high-speed counter or comparison input take part. Any other
				// kind of group reserves no registers.
				if (GetSpecialInputGroup(i + 1) != SpecialInput.HighSpeedCounterInput && GetSpecialInputGroup(i + 1) != SpecialInput.Comparison)
				{
					continue;
				}
				// A comparison action of 0 reserves nothing for the group, even when the group is
				// configured as a counter.
				if (GetHSCCompartionAction(i + 1) == 0)
				{
					continue;
				}
				// int.Parse throws if the stored comparison count is not numeric, and that ends
				// the whole call.
				int comparisonCount = int.Parse(GetHSCNumOfComparisonAsString(_listHscParameters[i]));
				string counterBlockStart = "D" + GetHSCDeviceAddressAsString(_listHscParameters[i]);
				// The counter block starts with four words at offsets 0 to 3, which are listed one
				// by one.
				usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), counterBlockStart, EnumDataTypes.NoDataType, "-"));
				usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(counterBlockStart, 1u), EnumDataTypes.NoDataType, "-"));
				usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(counterBlockStart, 2u), EnumDataTypes.NoDataType, "-"));
				usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(counterBlockStart, 3u), EnumDataTypes.NoDataType, "-"));
				// Each comparison takes two more words after the first four: comparison c uses
				// offsets 4 + 2c and 5 + 2c. With two comparisons the block covers offsets 0
				// through 7, eight words in all.
				for (uint comparison = 0u; comparison < comparisonCount; comparison++)
				{
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(counterBlockStart, 4 + comparison * 2), EnumDataTypes.NoDataType, "-"));
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"), GlobalFunctions.IncrementOperand(counterBlockStart, 4 + comparison * 2 + 1), EnumDataTypes.NoDataType, "-"));
				}
			}
			// Declared outside the port loop so its value survives from one port to the next.
			// Because it starts false, port 1 is never skipped.
			bool coveredByPreviousPort = false;
			CommunicationModuleGetCommonData(out var numOfPort, out var drtransDevice);
			// Every getter numbers ports from 1, so j + 1 is passed throughout.
			for (int j = 0; j < numOfPort; j++)
			{
				// The option byte and the mode are read once here. The mode is compared again
				// after the switch to decide whether the next port is covered.
				byte commParametersOption = GetCommParametersOption(j + 1);
				byte commModePort = GetCommModePort(j + 1);
				switch (commModePort)
				{
				// Modes 0, 48 and 64 share the port-status and slave handling. The mode is read
				// again inside the case to choose what applies.
				case 0:
				case 48:
				case 64:
					int portNumber;
					// Bit 0x80 of the port format gates the port-status register. The label
					// follows the mode: 48 gives the datalink slave label, 64 the Modbus RTU slave
					// label, and 0 the maintenance protocol label.
					if ((GetCommFormat(j + 1) & 0x80) == 128)
					{
						if (GetCommModePort(j + 1) == 48)
						{
							groupName = xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS");
						}
						else if (GetCommModePort(j + 1) != 0)
						{
							groupName = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
						}
						else
						{
							groupName = xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL");
						}
						if (!coveredByPreviousPort)
						{
							portNumber = j + 1;
							// Ports 1 to 3 have fixed registers. Ports 4 to 9 count up from D8040,
							// so port 6 maps to offset 2. A port number above 9 gets no entry.
							switch (portNumber)
							{
							case 1:
								usedAddresses.Add(new UsedDeviceAddress(groupName, "D8100", EnumDataTypes.NoDataType, "-"));
								break;
							case 2:
								usedAddresses.Add(new UsedDeviceAddress(groupName, "D8102", EnumDataTypes.NoDataType, "-"));
								break;
							case 3:
								usedAddresses.Add(new UsedDeviceAddress(groupName, "D8103", EnumDataTypes.NoDataType, "-"));
                                break;
                            default:
                                {
                                    if (4 <= portNumber && portNumber <= 9)
                                    {
                                        // The operand is order number, start at D8040
                                        uint startNo = (uint)(portNumber - 4);
                                        usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand("D8040", startNo), EnumDataTypes.NoDataType, "-"));
                                    }
                                    break;
                                }
                            }
                        }
					}
					// Mode 48 lists its port-status register whenever one is set, without the
					// format-bit or covered-port checks above. It then lists six transmit words
					// and six receive words.
					if (GetCommModePort(j + 1) == 48)
					{
						// An empty string from GetPortStatusDR is skipped, so no entry with an
						// empty operand is added.
						if (GetPortStatusDR(j + 1) != string.Empty)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"), GetPortStatusDR(j + 1), EnumDataTypes.NoDataType, "-"));
						}
						// The slave words always come from SlaveStationDevice[0], whatever the
						// port number. They start at its TransmitData operand and then at its
						// ReceiveData operand.
						for (int k = 0; k < 6; k++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[0].TransmitData, (uint)k), EnumDataTypes.NoDataType, "-"));
						}
						for (int l = 0; l < 6; l++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[0].ReceiveData, (uint)l), EnumDataTypes.NoDataType, "-"));
						}
					}
					// Mode 64 lists an eight-word enable-setting block only when option bit 0x80
					// is set.
					if (GetCommModePort(j + 1) == 64)
					{
						groupName = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
						if (128 == (commParametersOption & 0x80) && !coveredByPreviousPort)
						{
							uint enableSettingDeviseNumber = GetEnableSettingDeviseNumber(j + 1);
							// The device number is padded to at least four digits, so 25 becomes
							// D0025. Offsets 1 to 7 follow it.
							string enableSettingBlockStart = "D" + enableSettingDeviseNumber.ToString("0000");
							usedAddresses.Add(new UsedDeviceAddress(groupName, enableSettingBlockStart, EnumDataTypes.NoDataType, "-"));
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 1u), EnumDataTypes.NoDataType, "-"));
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 2u), EnumDataTypes.NoDataType, "-"));
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 3u), EnumDataTypes.NoDataType, "-"));
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 4u), EnumDataTypes.NoDataType, "-"));
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 5u), EnumDataTypes.NoDataType, "-"));
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 6u), EnumDataTypes.NoDataType, "-"));
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 7u), EnumDataTypes.NoDataType, "-"));
						}
					}
					break;
				// Modes 16 and 96 get the same eight-word block when option bit 0x80 is set, but
				// they ignore coveredByPreviousPort.
				case 16:
				case 96:
					if (GetCommModePort(j + 1) == 16)
					{
						groupName = xmlResourceManager.GetMLString("IDS_USER_PROTOCOL");
					}
					else
					{
						groupName = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
					}
					if (128 == (commParametersOption & 0x80))
					{
						uint enableSettingDeviseNumber2 = GetEnableSettingDeviseNumber(j + 1);
						string enableSettingBlockStart = "D" + enableSettingDeviseNumber2.ToString("0000");
						usedAddresses.Add(new UsedDeviceAddress(groupName, enableSettingBlockStart, EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 1u), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 2u), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 3u), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 4u), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 5u), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 6u), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(enableSettingBlockStart, 7u), EnumDataTypes.NoDataType, "-"));
					}
					break;
				case 32:
				{
					// slaveCount becomes one past the last nonzero entry, not the number of
					// nonzero entries. With settings 0x21, 0, 0x03 and zeros after, slaveCount is
					// 3, and slave 2 still gets its status word.
					int slaveCount = 0;
					for (int m = 0; m < DatalinkCommunicationSettings.Length; m++)
					{
						if (DatalinkCommunicationSettings[m] != 0)
						{
							slaveCount = m + 1;
						}
					}
					for (int n = 0; n < slaveCount; n++)
					{
						// Each slave up to slaveCount takes one status word, at offset n from the
						// port's status register.
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), GlobalFunctions.IncrementOperand(GetPortStatusDR(j + 1), (uint)n), EnumDataTypes.NoDataType, "-"));
						// The low nibble is the transmit word count and the next nibble is the
						// receive word count, so 0x21 gives one transmit word and two receive
						// words.
						int transmitWordCount = DatalinkCommunicationSettings[n] & 0xF;
						for (int word = 0; word < transmitWordCount; word++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[n].TransmitData, (uint)word), EnumDataTypes.NoDataType, "-"));
						}
						int receiveWordCount = (DatalinkCommunicationSettings[n] >> 4) & 0xF;
						for (int word = 0; word < receiveWordCount; word++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), GlobalFunctions.IncrementOperand(SlaveStationDevice[n].ReceiveData, (uint)word), EnumDataTypes.NoDataType, "-"));
						}
						// The completion relay is listed only for slaves that move at least one
						// word.
						if (transmitWordCount != 0 || receiveWordCount != 0)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), SlaveStationDevice[n].CommunicationCompletionRelay, EnumDataTypes.NoDataType, "-"));
						}
					}
					// M8117 is listed for every port in this mode, even when no slave is
					// configured.
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"), "M8117", EnumDataTypes.NoDataType, "-"));
					break;
				}
				}
				// The flag only ever covers the port right after the one that set it. A port in
				// mode 64 with both option bits 0x60 set makes the next port skip its port-status
				// register and its eight-word enable-setting block. Those checks are at the
				// !coveredByPreviousPort tests above. The flag is then cleared, so a third port is never affected.
				if (coveredByPreviousPort)
				{
					coveredByPreviousPort = false;
				}
				else if (commModePort == 64 && (commParametersOption & 0x60) == 96)
				{
					coveredByPreviousPort = true;
				}
			}
			// This section runs only on the brick CAN PLC types and only when a CAN port object
			// exists. The PLC is cast to PLCFC6ABrick so that stored operand values can be turned
			// into mnemonic strings.
			if (GlobalFunctions.IsFC6ABrickCAN(program.GetPlc().GetPLCType()) && CanPort != null)
			{
				// start is passed by ref to GetMnemonicOperand, so it is reset to 0 before every
				// call. Each decode then reads its own byte array from the first byte, whatever
				// the previous call left in start.
				int start = 0;
				// The baud-rate register is listed only when the baud rate is taken from a data
				// register.
				if (CanPort.TypeOfBaudRate == CanPortJ1939.DATA_REGISTER)
				{
					start = 0;
					string operand = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.BaudRateRegister), 0, ref start, 0);
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0", "J1939 Communication Settings"), operand, EnumDataTypes.NoDataType, "-"));
				}
				start = 0;
				string caBlockStart = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAAddress), 0, ref start, 0);
				// The CA block holds five words for each entry in CAList plus five more, so two
				// entries reserve 15 consecutive words.
				for (int word = 0; word < CanPort.CAList.Count * 5 + 5; word++)
				{
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(caBlockStart, (uint)word), EnumDataTypes.NoDataType, "-"));
				}
				// For each CA, send messages are listed first and receive messages second. The
				// same three local operands are reused for both directions.
				for (int caIndex = 0; caIndex < CanPort.CAList.Count; caIndex++)
				{
					start = 0;
					string controlRegister = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].SendControlRegister), 0, ref start, 0);
					start = 0;
					string triggerDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].SendTrigger), 0, ref start, 0);
					start = 0;
					string flagDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].SendFlag), 0, ref start, 0);
					for (int messageIndex = 0; messageIndex < CanPort.CAList[caIndex].SendMsgList.Count; messageIndex++)
					{
						start = 0;
						string dataStorage = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].SendMsgList[messageIndex].DataStorage), 0, ref start, 0);
						// Bytes are rounded up to whole words: a MaxLength of 7 gives 3 + 1 = 4
						// words, 8 gives 4 words, and 0 gives none.
						int storageWordCount = CanPort.CAList[caIndex].SendMsgList[messageIndex].MaxLength / 2 + ((CanPort.CAList[caIndex].SendMsgList[messageIndex].MaxLength % 2 != 0) ? 1 : 0);
						for (int word = 0; word < storageWordCount; word++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(dataStorage, (uint)word), EnumDataTypes.NoDataType, "-"));
						}
						// Every message owns five control words, starting at messageIndex * 5 from
						// the control register, so message 2 uses offsets 10 to 14.
						for (int controlWord = 0; controlWord < 5; controlWord++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(controlRegister, (uint)(messageIndex * 5 + controlWord)), EnumDataTypes.NoDataType, "-"));
						}
						// The trigger and the flag each take one device per message, at offset
						// messageIndex.
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(triggerDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(flagDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
					}
					start = 0;
					controlRegister = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].RecvControlRegister), 0, ref start, 0);
					start = 0;
					triggerDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].RecvReqTrigger), 0, ref start, 0);
					start = 0;
					flagDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].RecvAlartFlag), 0, ref start, 0);
					for (int messageIndex = 0; messageIndex < CanPort.CAList[caIndex].RecvMsgList.Count; messageIndex++)
					{
						start = 0;
						string dataStorage = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.CAList[caIndex].RecvMsgList[messageIndex].DataStorage), 0, ref start, 0);
						int storageWordCount = CanPort.CAList[caIndex].RecvMsgList[messageIndex].MaxLength / 2 + ((CanPort.CAList[caIndex].RecvMsgList[messageIndex].MaxLength % 2 != 0) ? 1 : 0);
						for (int word = 0; word < storageWordCount; word++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(dataStorage, (uint)word), EnumDataTypes.NoDataType, "-"));
						}
						for (int controlWord = 0; controlWord < 5; controlWord++)
						{
							usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(controlRegister, (uint)(messageIndex * 5 + controlWord)), EnumDataTypes.NoDataType, "-"));
						}
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(triggerDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(flagDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
					}
				}
				// The undesignated CA follows the same send-then-receive layout as each listed CA,
				// but it adds nothing to the CA block.
				start = 0;
				string undesignatedControlRegister = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendControlRegister), 0, ref start, 0);
				start = 0;
				string undesignatedTriggerDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendTrigger), 0, ref start, 0);
				start = 0;
				string undesignatedFlagDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendFlag), 0, ref start, 0);
				for (int messageIndex = 0; messageIndex < CanPort.UndesignatedCA.SendMsgList.Count; messageIndex++)
				{
					start = 0;
					string dataStorage = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.SendMsgList[messageIndex].DataStorage), 0, ref start, 0);
					int storageWordCount = CanPort.UndesignatedCA.SendMsgList[messageIndex].MaxLength / 2 + ((CanPort.UndesignatedCA.SendMsgList[messageIndex].MaxLength % 2 != 0) ? 1 : 0);
					for (int word = 0; word < storageWordCount; word++)
					{
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(dataStorage, (uint)word), EnumDataTypes.NoDataType, "-"));
					}
					for (int controlWord = 0; controlWord < 5; controlWord++)
					{
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(undesignatedControlRegister, (uint)(messageIndex * 5 + controlWord)), EnumDataTypes.NoDataType, "-"));
					}
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(undesignatedTriggerDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(undesignatedFlagDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
				}
				start = 0;
				undesignatedControlRegister = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvControlRegister), 0, ref start, 0);
				start = 0;
				undesignatedTriggerDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvReqTrigger), 0, ref start, 0);
				start = 0;
				undesignatedFlagDevice = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvAlartFlag), 0, ref start, 0);
				for (int messageIndex = 0; messageIndex < CanPort.UndesignatedCA.RecvMsgList.Count; messageIndex++)
				{
					start = 0;
					string dataStorage = ((PLCFC6ABrick)program.GetPlc()).GetMnemonicOperand(BitConverter.GetBytes(CanPort.UndesignatedCA.RecvMsgList[messageIndex].DataStorage), 0, ref start, 0);
					int storageWordCount = CanPort.UndesignatedCA.RecvMsgList[messageIndex].MaxLength / 2 + ((CanPort.UndesignatedCA.RecvMsgList[messageIndex].MaxLength % 2 != 0) ? 1 : 0);
					for (int word = 0; word < storageWordCount; word++)
					{
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(dataStorage, (uint)word), EnumDataTypes.NoDataType, "-"));
					}
					for (int controlWord = 0; controlWord < 5; controlWord++)
					{
						usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(undesignatedControlRegister, (uint)(messageIndex * 5 + controlWord)), EnumDataTypes.NoDataType, "-"));
					}
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(undesignatedTriggerDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("J1939_COMMUNICATION_SETTINGS_0"), GlobalFunctions.IncrementOperand(undesignatedFlagDevice, (uint)messageIndex), EnumDataTypes.NoDataType, "-"));
				}
			}
			// The Modbus table is read once and walked twice. Keys below
			// noOfRequestItemForModbusTcpClient are handled here as serial ports, and keys at or
			// above it are handled further down as network connections.
			Hashtable modbusInfo = program.GetModbusInfo();
			groupName = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
			foreach (DictionaryEntry portEntry in modbusInfo)
			{
				int portKey = Convert.ToInt32(portEntry.Key);
				// The key is used as the port number for the mode check. Only ports in mode 96 are
				// expanded, under the Modbus RTU master label.
				if (portKey >= noOfRequestItemForModbusTcpClient || GetCommModePort(portKey) != 96)
				{
					continue;
				}
				// Index 0 holds the trigger, index 1 the status register and index 2 the trigger
				// register number. Each request then takes four entries starting at index 3, of
				// which the type, the count and the data start are read here.
				List<ushort> requestSettings = (List<ushort>)portEntry.Value;
				string triggerStart = string.Empty;
				string statusRegister = string.Empty;
				uint triggerRegister = 0u;
				// 65534 switches the trigger to a data register taken from index 2, 65535 leaves
				// the trigger empty, and any other value is an internal relay number. The value
				// 65535 at index 1 likewise leaves the status register empty.
				if (65534 == requestSettings[0])
				{
					triggerRegister = requestSettings[2];
					triggerStart = "D" + requestSettings[2];
				}
				else if (65535 != requestSettings[0])
				{
					triggerStart = "M" + requestSettings[0];
				}
				if (65535 != requestSettings[1])
				{
					statusRegister = "D" + requestSettings[1];
				}
				// A data-register trigger lists its register once here. The per-request bits
				// inside that register are listed in the loop.
				if (triggerStart != string.Empty && triggerStart.StartsWith("D"))
				{
					usedAddresses.Add(new UsedDeviceAddress(groupName, triggerStart, EnumDataTypes.NoDataType, "-"));
				}
				// The loop runs while more than three entries remain after the header and consumes
				// four per request. With 11 entries, remaining goes 8, 4, 0, giving requests 0 and
				// 1; with 10 entries it goes 7, 3, giving only request 0.
				int remaining = requestSettings.Count - 3;
				int request = 0;
				while (remaining > 3)
				{
					int requestType = requestSettings[request * 4 + 3];
					// A type of 0 lists no data range, but the request still gets its trigger and
					// status entries below.
					if (requestType != 0)
					{
						int dataCount = requestSettings[request * 4 + 4];
						// The low nibble of the type selects the data type. Bit 0x80 chooses a
						// data register start instead of an internal relay start.
						EnumDataTypes dataType = ModbusComSettingInfo.GetDataType((byte)(requestType & 0xF));
						string dataStart;
						if ((requestType & 0x80) == 128)
						{
							dataStart = "D" + requestSettings[request * 4 + 5];
							// For BCD the start register itself is listed, and then the start
							// becomes its .00 bit form before the count loop steps from it.
							if (dataType == EnumDataTypes.BCD)
							{
								usedAddresses.Add(new UsedDeviceAddress(groupName, dataStart, EnumDataTypes.NoDataType, "-"));
								dataStart += ".00";
							}
						}
						else
						{
							dataStart = "M" + requestSettings[request * 4 + 5];
							// A Bit count is multiplied by 16 on the relay side, so a count of 3
							// reserves 48 relays.
							if (dataType == EnumDataTypes.Bit)
							{
								dataCount *= 16;
							}
						}
						for (int offset = 0; offset < dataCount; offset++)
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(dataStart, (uint)offset), EnumDataTypes.NoDataType, "-"));
						}
					}
					if (triggerStart != string.Empty)
					{
						// A relay trigger uses one relay per request, at offset request. A
						// register trigger uses one bit per request, counted from bit 0 of
						// triggerRegister by IncrementBitAddress.
						if (triggerStart.StartsWith("M"))
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(triggerStart, (uint)request), EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							int startRegister = (int)triggerRegister;
							int startBit = 0;
							GlobalFunctions.IncrementBitAddress(EnumOperandTypes.DataRegister, ref startRegister, ref startBit, request);
							usedAddresses.Add(new UsedDeviceAddress(groupName, "D" + startRegister + "." + startBit, EnumDataTypes.NoDataType, "-"));
						}
					}
					if (statusRegister != string.Empty)
					{
						// When the port uses a single status register, that same register is
						// listed once per request. Otherwise each request has its own register, at
						// offset request.
						if (GetPortSingleDrRequest(portKey))
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, statusRegister, EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(statusRegister, (uint)request), EnumDataTypes.NoDataType, "-"));
						}
					}
					request++;
					remaining -= 4;
				}
			}
			// A DHCP IP setting of 2 reserves 12 words from D8304, a DNS setting of 2 reserves
			// eight words from D8316, and bit 0 of NetworkOption reserves D8303.
			if (NetworkDhcpIp == 2)
			{
				for (uint word = 0u; word < 12; word++)
				{
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("NETWORK_SETTINGS_0"), GlobalFunctions.IncrementOperand("D8304", word), EnumDataTypes.NoDataType, "-"));
				}
			}
			if (NetworkDhcpDns == 2)
			{
				for (uint word = 0u; word < 8; word++)
				{
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("NETWORK_SETTINGS_0"), GlobalFunctions.IncrementOperand("D8316", word), EnumDataTypes.NoDataType, "-"));
				}
			}
			if ((NetworkOption & 1) == 1)
			{
				usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("NETWORK_SETTINGS_0"), "D8303", EnumDataTypes.NoDataType, "-"));
			}
			groupName = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_0");
			// Only keys at or above noOfRequestItemForModbusTcpClient are taken here. The key
			// minus that threshold indexes ConnectionSetting, so the key threshold + 2 reads
			// connection 2.
			foreach (DictionaryEntry connectionEntry in modbusInfo)
			{
				int connectionKey = Convert.ToInt32(connectionEntry.Key);
				if (connectionKey < noOfRequestItemForModbusTcpClient)
				{
					continue;
				}
				List<ushort> requestSettings = (List<ushort>)connectionEntry.Value;
				string triggerStart = string.Empty;
				string statusRegister = string.Empty;
				uint triggerRegister = 0u;
				// Connections that are not in Modbus client mode are skipped.
				if (ConnectionSetting[connectionKey - noOfRequestItemForModbusTcpClient].GetCommunicationMode() != ConnectionSettings.CommunicationMode.ModbusClient)
				{
					continue;
				}
				// The header is one entry longer than for serial ports: the trigger is at index 1,
				// the status register at index 2 and the trigger register number at index 3, with
				// the same 65534 and 65535 rules. Each request takes five entries starting at
				// index 4.
				if (65534 == requestSettings[1])
				{
					triggerRegister = requestSettings[3];
					triggerStart = "D" + requestSettings[3];
				}
				else if (65535 != requestSettings[1])
				{
					triggerStart = "M" + requestSettings[1];
				}
				if (triggerStart != string.Empty && triggerStart.StartsWith("D"))
				{
					usedAddresses.Add(new UsedDeviceAddress(groupName, triggerStart, EnumDataTypes.NoDataType, "-"));
				}
				if (65535 != requestSettings[2])
				{
					statusRegister = "D" + requestSettings[2];
				}
				// remaining starts at Count - 4 and drops by five per request while it is above
				// four. With 14 entries it goes 10, 5, 0, giving two requests.
				int remaining = requestSettings.Count - 4;
				int request = 0;
				while (remaining > 4)
				{
					int requestType = requestSettings[request * 5 + 4];
					if (requestType != 0)
					{
						int dataCount = requestSettings[request * 5 + 5];
						EnumDataTypes dataType = ModbusComSettingInfo.GetDataType((byte)(requestType & 0xF));
						string dataStart;
						if ((requestType & 0x80) == 128)
						{
							dataStart = "D" + requestSettings[request * 5 + 6];
							if (dataType == EnumDataTypes.BCD)
							{
								usedAddresses.Add(new UsedDeviceAddress(groupName, dataStart, EnumDataTypes.NoDataType, "-"));
								dataStart += ".00";
							}
						}
						else
						{
							dataStart = "M" + requestSettings[request * 5 + 6];
							if (dataType == EnumDataTypes.Bit)
							{
								dataCount *= 16;
							}
						}
						for (int offset = 0; offset < dataCount; offset++)
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(dataStart, (uint)offset), EnumDataTypes.NoDataType, "-"));
						}
					}
					if (triggerStart != string.Empty)
					{
						if (triggerStart.StartsWith("M"))
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(triggerStart, (uint)request), EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							int startRegister = (int)triggerRegister;
							int startBit = 0;
							GlobalFunctions.IncrementBitAddress(EnumOperandTypes.DataRegister, ref startRegister, ref startBit, request);
							usedAddresses.Add(new UsedDeviceAddress(groupName, "D" + startRegister + "." + startBit, EnumDataTypes.NoDataType, "-"));
						}
					}
					if (statusRegister != string.Empty)
					{
						// CommonDrEnabled takes the place of the single status register option
						// used for serial ports.
						if (ConnectionSetting[connectionKey - noOfRequestItemForModbusTcpClient].CommonDrEnabled)
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, statusRegister, EnumDataTypes.NoDataType, "-"));
						}
						else
						{
							usedAddresses.Add(new UsedDeviceAddress(groupName, GlobalFunctions.IncrementOperand(statusRegister, (uint)request), EnumDataTypes.NoDataType, "-"));
						}
					}
					request++;
					remaining -= 5;
				}
			}
			// The HMI module repeats the network pattern at its own registers: 12 words from
			// D8437, eight words from D8449, and 108 words from the email setting register when
			// that option is 1.
			if (NetworkDhcpIpForHMIModule == 2)
			{
				for (uint word = 0u; word < 12; word++)
				{
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"), GlobalFunctions.IncrementOperand("D8437", word), EnumDataTypes.NoDataType, "-"));
				}
			}
			if (NetworkDhcpDnsForHMIModule == 2)
			{
				for (uint word = 0u; word < 8; word++)
				{
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"), GlobalFunctions.IncrementOperand("D8449", word), EnumDataTypes.NoDataType, "-"));
				}
			}
			if (IsUseDRToConfigureEmailSettingChecked == 1)
			{
				for (uint word = 0u; word < 108; word++)
				{
					usedAddresses.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"), GlobalFunctions.IncrementOperand(UseDRToConfigureEmailSetting, word), EnumDataTypes.NoDataType, "-"));
				}
			}
			// Module and cartridge entries are appended last, after all the function area
			// settings.
			usedAddresses.AddRange(GetUsedDeviceAddressModule());
			usedAddresses.AddRange(GetUsedDeviceAddressCartridge());
			return usedAddresses;
		}
    }
}
