/*
 * Checks the FC6A function area settings before a program is converted and reports each problem it
 * finds as a PLC error in the current message list. It also holds the port helpers that read and
 * write fields in arrFunctionAreaSettings and communicationParametersPort.
 * CheckFunctionAreaSettings runs its checks in a fixed order: password format, SMTP,
 * connection-setting remote hosts, Modbus client switch tables, per-port data register and data
 * bit/parity checks, time zone, data link duplication and the analog filter. Most checks read port
 * modes through GetCommModePort and GetCommunicationPrt. The Modbus step also rebuilds the byte
 * tables that the program keeps in its Modbus info code hashtable.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.MessageHandler;
using WindLDR.CommonExceptions;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	/// <summary>
	/// Function Area Settings for the FC6A PLCs.
	/// </summary>
	public partial class FAS_FC6A : FAS, IFASforExpansionModule
	{
		#region Public Methods

        /// <summary>
        /// Does not stop at the first problem; each failing check adds its own Error with
        /// Facility.PLC. Besides reporting, it assigns FWVersionCode, and it clears and refills the
        /// hashtable returned by program.GetModbusInfoCode(). The cast to ILadder assumes the
        /// editor passed in also implements ILadder.
        /// </summary>
        public override void CheckFunctionAreaSettings(global::CommonInterfaces.IProgramEditor program, CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            ILadder ladder = (ILadder)program;
            Hashtable modbusInfo = program.GetModbusInfo();

            // The firmware version code is stored on this object before any other check runs.
            FWVersionCode = CheckfirmwareVersion(ladder);

            if (!CheckProgramProtectPasswordFormat())
            {
                string mlString = xmlResourceManager.GetMLString("PASSWORD_ERROR_LENGTH_CHAR");
                IError err = new MessageHandler.Error();
                err.ErrorMessage = mlString;
                err.ModuleType = Facility.PLC;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
            }

			//SMTP Server Configuration
            if (ladder.Emails.IsConfigured.Contains(true))
            {
                if (string.IsNullOrEmpty(GetSmtpServerAsString()) && string.IsNullOrEmpty(GetSenderEmailAddressAsString()) && string.IsNullOrEmpty(GetSenderNameAsString()))
                {
                    string mlString = xmlResourceManager.GetMLString("SMTP_SETTINGS_ARE_NOT_CONFIGURED");
                    IError err = new MessageHandler.Error();
                    err.ErrorMessage = mlString;
                    err.ModuleType = Facility.PLC;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                }
            }

            int i;
            // Walks eight 16-byte connection-setting blocks starting at _addrConnectionSetting1;
            // byte 3 of each block holds a remote host number. For example, i =
            // _addrConnectionSetting1 + 0x20 is connection 3. Any number above the count of
            // registered remote hosts is reported; 0 never is.
            for (i = _addrConnectionSetting1; i < _addrConnectionSetting1 + (16 * 8); i = i + 16)
            {
                int port = arrFunctionAreaSettings[i + 0x03];
                if (port > program.RemoteHostList.GetNumberOfRemoteHosts())
                {
                    string mlString = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_2");
                    // The message arguments are the host number and the 1-based connection number
                    // derived from the block offset.
                    mlString = string.Format(mlString, port, ((i - _addrConnectionSetting1) / 0x10) + 1);
                    IError err = new MessageHandler.Error();
                    err.ErrorMessage = mlString;
                    err.ModuleType = Facility.PLC;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                }
            }

            // When the program returns no code table, the whole Modbus client step is skipped.
            Hashtable switchesCode = program.GetModbusInfoCode();
            if (switchesCode != null)
            {
                switchesCode.Clear();
                var arlSwitches = new ArrayList(modbusInfo.Keys);
                // The keys are sorted so switch IDs are handled in ascending order; the casts that
                // follow require every key to be an int.
                arlSwitches.Sort();
                for (i = 0; i < arlSwitches.Count; i++)    // check each switch stored in modbus hashtbl.
                {
                    // Only switch IDs 8 to 15 are treated as connection-setting entries.
                    if (IsConnectionSettings(arlSwitches, i))    // look for ConnectionSettings-entry.
                    {
                        int switchID = (int)arlSwitches[i];
                        bool isModbusClientPort;
                        // IDs below 10 are never Modbus client ports. IDs 10 to 15 index
                        // ConnectionSetting[0] to [5], and only a client/server-mix host in Modbus
                        // client mode qualifies.
                        if (switchID < 10)
                        {
                            isModbusClientPort = false;
                        }
                        else
                        {
                            ConnectionSettings cs = ConnectionSetting[switchID - 10];
                            if (cs.GetHostType() == ConnectionSettings.HostType.ClientServerMix &&
                                cs.GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient)
                            {
                                isModbusClientPort = true;
                            }
                            else
                            {
                                isModbusClientPort = false;
                            }
                        }

                        // Base offset used later to find each entry's remote host byte inside the
                        // built table.
                        int combined = 11;
                        var switches = (List<ushort>)modbusInfo[arlSwitches[i]];// found out which switches are set
                        if (switches != null)
                        {
                            var switchesCheck = new List<byte>();
                            if (isModbusClientPort)
                            {
                                // Byte 0 of the table is the area code: 0x75 for IDs 1 to 7 and
                                // 0x91 for all others. Later steps change the layout and sizing
                                // depending on whether this byte is 0x91.
                                switch ((int)arlSwitches[i])
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 7:
                                        switchesCheck.Add(0x75);      // R-memory
                                        break;
                                    default:
                                        switchesCheck.Add(0x91);      // D-register
                                        break;
                                }
                                // Byte 1 is zero. Bytes 2 and 3 are placeholders for the length in
                                // units that is written after sizing.
                                switchesCheck.Add(00);
                                // With three or fewer values, the partly built list is dropped and
                                // this switch gets no table or host check.
                                int addrCountPos = (switches.Count);
                                if (addrCountPos <= 3)
                                {
                                    switchesCheck.Add(00);
                                    switchesCheck.Add(00);
                                    continue;
                                }
                                // Bytes 4 and 5 are zero. Byte 6 is the port number, ID minus 7;
                                // ID 10 gives port 3.
                                switchesCheck.Add(0x00);
                                switchesCheck.Add(0x00);

                                int port = (int)arlSwitches[i] - 7;
                                switchesCheck.Add((byte)port);
                                // A reserved zero byte at index 7 is added only for the non-0x91
                                // layout.
                                if(switchesCheck[0] != 0x91)
                                    switchesCheck.Add(00);        // reserved
                                // Each value is appended low byte first. For 0x91 the first value
                                // adds only its low byte, which takes the place of the reserved
                                // byte, so entry data starts at index 7 in both layouts.
                                for (int swCode = 0; swCode < addrCountPos; swCode++)
                                {
                                    UInt16 s = switches[swCode];
                                    if (swCode == 0 && switchesCheck[0] == 0x91)
                                        switchesCheck.Add((byte)(s & 0x00FF));
                                    else
                                    {
                                        switchesCheck.Add((byte)(s & 0x00FF));
                                        switchesCheck.Add((byte)((s & 0xFF00) >> 8));
                                    }
                                }
                                // Two zero bytes close the table.
                                switchesCheck.Add(00);
                                switchesCheck.Add(00);

                                int jumpSize = switchesCheck.Count;
                                GlobalFunctions.AdjustJumpSize(switchesCheck, ref jumpSize);
                                int count = 0;
                                int unitLengthOfWord = 0;
                                // The entry count is the number of values divided by 4 for
                                // non-0x91 tables and by 5 for 0x91 tables, ignoring any
                                // remainder. Non-0x91 example: 8 values give count 2 and (16 + 12)
                                // / 4 = 7. For 0x91, count*10 + 10 is always even, so adding 2
                                // when it is not a multiple of 4 rounds up. Count 2 gives 30,
                                // which becomes 32 / 4 = 8; count 1 gives 20 / 4 = 5.
                                if (switchesCheck[0] != 0x91)
                                {
                                    count = switches.Count / 4;
                                    unitLengthOfWord = ((count * 8) + 8 + 2 + 2) / 4;
                                }
                                else
                                {
                                    count = switches.Count / 5;
                                    if (((count * 10) + 8 + 2) % 4 != 0) // remainder
                                    {
                                        unitLengthOfWord = ((count * 10) + 8 + 2 + 2) / 4;
                                    }
                                    else
                                    {
                                        unitLengthOfWord = ((count * 10) + 8 + 2) / 4;
                                    }
                                }
                                // Writes the computed length into the placeholders at bytes 2 and
                                // 3, low byte first.
                                switchesCheck[2] = GlobalFunctions.LOWBYTE(Convert.ToUInt16(unitLengthOfWord));
                                switchesCheck[3] = GlobalFunctions.HIBYTE(Convert.ToUInt16(unitLengthOfWord));
                                // The host byte of entry j sits at 11 + 9j + (j - 1) = 10 + 10j,
                                // so index 20 for the first entry and 30 for the second. Any host
                                // number above the registered count is reported together with the
                                // port number.
                                for (int j = 1; j <= count; j++)
                                {
                                    int port2 = switchesCheck[combined + (9 * j) + (j - 1)];
                                    if (port2 > program.RemoteHostList.GetNumberOfRemoteHosts())
                                    {
                                        string mlString = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_3");
                                        mlString = string.Format(mlString, port2, port);
                                        IError err = new MessageHandler.Error();
                                        err.ErrorMessage = mlString;
                                        err.ModuleType = Facility.PLC;
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                                    }
                                }

                                // A table is stored only if this switch ID has no entry yet.
                                if (!switchesCode.ContainsKey(switchID))
                                    switchesCode.Add(switchID, switchesCheck);
                            }
                        }
                    }
                }
            }
            // Per PLC type, three flags say whether built-in ports 1 to 3 get the per-port checks
            // below. Types not listed are checked on all three ports.
            Dictionary<EnumPLCTypes, bool[]> dicConfigurableDataRegFCtoBK = new Dictionary<EnumPLCTypes, bool[]>()
            {
                { EnumPLCTypes.FC6A_B40TR, new bool[]{ true, true, false }},
                { EnumPLCTypes.FC6A_B40TN, new bool[]{ true, true, false }},
                { EnumPLCTypes.FC6A_B40TE, new bool[]{ true, true, true }},

                { EnumPLCTypes.FC6A_C24R2RRS, new bool[]{ false, true, false }},
                { EnumPLCTypes.FC6A_C24R2RTS, new bool[]{ false, true, false }},
                { EnumPLCTypes.FC6A_C24RMRRS, new bool[]{ false, true, true }},
                { EnumPLCTypes.FC6A_C24RMRTS, new bool[]{ false, true, true }},

                { EnumPLCTypes.FC6A_C40TE, new bool[]{ true, true, true }},
                { EnumPLCTypes.FC6A_D40TE, new bool[]{ true, true, true }},
            };

            // Three built-in ports, plus two more for each expansion slot holding a communication
            // module. For example, two such modules give seven ports, checked as indexes 0 to 6.
            int maxConfigurableDataRegIndex = 3;
            int allMaxPortCount = MaxExpansionModule;
            for (int i1 = 1; i1 <= allMaxPortCount; i1++)
            {
                if (FC6AExpansionModulesInfo.IsCommunicationModule((FC6AExpansionModuleType)(GetExpansionModuleDataFromFAS(i1)[0])))
                {
                    maxConfigurableDataRegIndex += 2;
                }
            }

            for (int i2 = 0; i2 < maxConfigurableDataRegIndex; i2++)
            {
                // Ports beyond the third, which belong to expansion modules, are always checked;
                // built-in ports follow the table above.
                if (i2 >= 3 || !dicConfigurableDataRegFCtoBK.ContainsKey(GlobalFunctions.PLCType) || dicConfigurableDataRegFCtoBK[GlobalFunctions.PLCType][i2])
                {
                    if (!CheckDynamicConfigurationOfCommunicationSettings(i2 + 1))
                    {
                        IError err = new MessageHandler.Error()
                        {
                            ErrorMessage = String.Format(xmlResourceManager.GetMLString("ERROR_ENABLE_SETTING_DATA_REGISTER_ON_CONVERT"), (i2 + 1)),
                            ModuleType = Facility.PLC
                        };
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                    }

                    // The data register check above still runs for these skipped ports; only the
                    // data bit/parity check is skipped, for port 1 on standard brick types and for
                    // port 3 on cut-down book types.
                    if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) && i2 == 0)
                    {
                        continue;
                    }

                    if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) && i2 == 2)
                    {
                        continue;
                    }

                    var lineProtocol = GetCommunicationPrt(i2 + 1);
                    if (lineProtocol == Communication.Maintenance || lineProtocol == Communication.MEWTOCOLSlave)
                    {
                        // Maintenance and MEWTOCOL slave ports may not use 7 data bits with no
                        // parity. Parity is compared against the localized "none" text, so it must
                        // come from the same resource.
                        if (GetPortDataBits(i2 + 1) == "7" && GetPortParity(i2 + 1) == xmlResourceManager.GetMLString("IDS_FAS_NONE"))
                        {
                            IError err = new MessageHandler.Error();
                            err.ErrorMessage = String.Format(xmlResourceManager.GetMLString("DATABIT_PARITY_ERROR_ON_CONVERT"), (i2 + 1));
                            err.ModuleType = Facility.PLC;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                        }
                    }
                }
            }

            // Reported when SNTP setting 1 is selected and used for the calendar and clock but no
            // time zone is specified.
            if (SpecifyTimeZone == false && SntpSetting == 1 && SntpUseTheSettingInCalendarAndClock == true)
            {
                IError err = new MessageHandler.Error();
                err.ErrorMessage = xmlResourceManager.GetMLString("FAS_TIMEZONE_ERROR_0");
                err.ModuleType = Facility.PLC;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
            }

            // The return value is ignored; the method posts its own error.
            CheckDuplicatedDataLinkMasterAndSlave();

            // Analog filter.
            CheckFiltersOnAnalogInputCartridge();
        }
		/// <summary>
		/// Applies only to mode bytes 0x10, 0x40 and 0x60. When bit 0x80 of the port's option byte
		/// is set, the enable-setting device number is turned into a D operand name, and it must
		/// resolve to a DWord operand and pass the range check with argument 8. Every other mode,
		/// or a clear bit, returns true.
		/// </summary>
		protected bool CheckDynamicConfigurationOfCommunicationSettings(int portNo)
        {
            byte protocol = GetCommModePort(portNo);
            switch (protocol)
            {
                case 0x10://Protocol Macro
                case 0x40://RTU mode
                case 0x60://Modbus serial client
                    {
                        if (0x80 == (GetCommParametersOption(portNo) & 0x80))
                        {
                            string deviceName = "D" + GetEnableSettingDeviseNumber(portNo).ToString();
                            var operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(deviceName);
                            if (EnumOperandTypes.DWord != operandType || (TagValidator.Instance.OperandRangeCheck(deviceName, EnumDataTypes.AllDataTypes, 8) == false))
                            {
                                return false;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Fails when the ports hold more than one data link role in total. For example, one master
        /// plus one slave, or two masters, both fail. The error is filed under the module
        /// configuration name with ProgramID -2.
        /// </summary>
        protected virtual bool CheckDuplicatedDataLinkMasterAndSlave()
        {
            bool ret = true;

            // Check to make sure that a Data Communication Master or a Data Communication Slave can only exist on one port per configuration
            int maxCommunicationPortNum = 0;
            int maxExpansionModuleNum = 0;
            // Only the communication port count is used from this call.
            CommunicationModuleGetCommonData(out maxCommunicationPortNum, out maxExpansionModuleNum);
            int countDataLinkMaster = 0;
            int countDataLinkSlave = 0;
            GetUsedNumForDataLinkMasterSlaveSettings(maxCommunicationPortNum, out countDataLinkMaster, out countDataLinkSlave);
            if ((countDataLinkMaster + countDataLinkSlave) > 1)
            {
                IError err = new MessageHandler.Error();
                err.SeverityType = Severity.Error;
                err.ModuleType = Facility.PLC;
                err.ProgramName = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                err.ProgramID = -2;
                err.ErrorMessage = XMLResourceManager.Default.GetMLString("DATALINK_ALREADY_USED", "Data Link Communication is already used on another port.");
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);

                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Get the number of pieces which have taken the Master function and the Slave function of  Data Communication.
        /// </summary>
        /// <param name="maxCommunicationPortNum">number of communication ports to check</param>
        /// <param name="countMaster">number of ports set as data link master</param>
        /// <param name="countSlave">number of ports set as data link slave</param>
        public virtual void GetUsedNumForDataLinkMasterSlaveSettings(int maxCommunicationPortNum, out int countMaster, out int countSlave)
        {
            // Ports are 1-based. A mode byte is counted only when it is exactly 0x20 or 0x30, so a
            // byte such as 0x21, which GetCommunicationPrt reports as Port, counts as neither.
            countMaster = 0;
            countSlave = 0;

            for (int i = 0; i < maxCommunicationPortNum; i++)
            {
                int portNo = i + 1;
                byte protocol = GetCommModePort(portNo);

                switch (protocol)
                {
                    case 0x20://Data link(master)
                        countMaster++;
                        break;
                    case 0x30://Data link(slave)
                        countSlave++;
                        break;
                    default:
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// The password is checked only for the four blocked protection modes; all other modes
        /// pass.
        /// </summary>
        protected bool CheckProgramProtectPasswordFormat()
        {
            ProtectProgramMode protect = GetProtectProgram();
            if (protect == ProtectProgramMode.OutputBlocked || protect == ProtectProgramMode.PerformTasksBlocked 
                || protect == ProtectProgramMode.AllBlocked || protect == ProtectProgramMode.AccessRcBlocked)
            {
                // The lookaheads require at least six characters, at least one digit and at least
                // one ASCII letter. For example, "abc123" matches and "abcdef" does not.
                Regex regex = new Regex(@"^.*(?=.{6,8})(?=.*\d)(?=.*[a-zA-Z]).*$");
                if (!regex.IsMatch((this.GetUserProgramProtectCodeAsString())))
                    return false;
            }
            return true;
        }

		/// <summary>
		/// Scans every rung that is not commented out and stops at the first element whose coil
		/// type is 0x562.
		/// </summary>
		private bool IsTherePIDD(ILadder ladder)
		{
			bool isPIDD = false;

			foreach (IRung rung in ladder.AllRungs)
			{
				if (rung.IsRungCommented() == true)
					continue;

				for (int elem = 0; elem < rung.GetRungElementCount(); elem++)
				{
					var coil = rung.GetRungElement(elem);
					if (coil.GetCoilType() == 0x562)
					{
						isPIDD = true;
						break;
					}
				}
				if (isPIDD)
					break;
			}
			return isPIDD;
		}

        /// <summary>
        /// Same scan as IsTherePIDD, looking for coil type 0x640.
        /// </summary>
        private bool IsThrereRAMPL(ILadder ladder)
        {
            bool bisRAMPL = false;

            foreach (IRung rung in ladder.AllRungs)
            {
                if (rung.IsRungCommented() == true)
                    continue;

                for (int elem = 0; elem < rung.GetRungElementCount(); elem++)
                {
                    var coil = rung.GetRungElement(elem);
                    if (coil.GetCoilType() == 0x640)
                    {
                        bisRAMPL = true;
                        break;
                    }
                }
                if (bisRAMPL)
                    break;
            }
            return bisRAMPL;
        }

        /// <summary>
        /// Same scan, true on the first element with coil type 0x548 or 0x566.
        /// </summary>
        private bool IsThereEMAILorMOVC(ILadder ladder)
        {
            bool bisThereEMAILorMOVC = false;

            foreach (IRung rung in ladder.AllRungs)
            {
                if (rung.IsRungCommented() == true)
                    continue;

                for (int elem = 0; elem < rung.GetRungElementCount(); elem++)
                {
                    IRungElement coil = rung.GetRungElement(elem);
                    if (coil.GetCoilType() == 0x548 || coil.GetCoilType() == 0x566)
                    {
                        bisThereEMAILorMOVC = true;
                        break;
                    }
                }
                if (bisThereEMAILorMOVC)
                    break;
            }
            return bisThereEMAILorMOVC;
        }

        /// <summary>
        /// Accepts switch IDs 8 to 15 inclusive; the entry must be a boxed int or the cast throws.
        /// </summary>
        private static bool IsConnectionSettings(ArrayList modbusInfoEntries, int i)
        {
            int switchID = (int)modbusInfoEntries[i];
            if (8 <= switchID && switchID <= 15)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Update version number.
        /// </summary>
        /// <param name="updated_version"></param>
        /// <param name="version"></param>
        public override void UpgradeVersionNo(ref byte updated_version, int version)
        {
            // No need to take care about multiple version upgrade: The latest version will be always stored.
            if (updated_version < version)
            {
                // The cast keeps only the low eight bits, so a version above 255 wraps; 300 would
                // be stored as 44.
                updated_version = (byte)version;
            }
        }

        /// <summary>
        /// Cut-down brick and book types report 7 communication ports; all other types report 9.
        /// </summary>
        public override int GetPlcComPortCount()
        {
            if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                return 7;
            return 9;
        }

        /// <summary>
        /// Port numbers are 1-based. The mode is byte 3 of BitConverter's output for the port's
        /// parameter word, which is the most significant byte on little-endian systems.
        /// </summary>
        public override byte GetCommModePort(int index)
        {
            return BitConverter.GetBytes(communicationParametersPort[index - 1])[3];
        }

        /// <summary>Whether it makes the port of "index" use it.</summary>
        /// <remarks>"index" is zero based and less than the count of communication ports.</remarks>
        public bool GetUsedUnusedPort(int index)
        {
            // Only cut-down book types keep used/unused flags. Other types, and indexes out of
            // range, always count as used.
            if (GlobalFunctions.IsFC6ABookCutDown(GetPLCTypeAsEnum()))
            {
                if (0 <= index && index < GetPlcComPortCount())
                {
                    // ORing the flag byte with 0xFB forces every bit except bit 2 to 1. So only
                    // index 2 (port 3) can read as unused, and it does so when bit 2 of the flag
                    // byte is clear.
                    byte mask = 0xFB;
                    byte portBit = (byte)(1 << index);
                    if (((arrFunctionAreaSettings[_addrCommParamUsedUnsedFlag + 1] | mask) & portBit) != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>Makes the port of "index" communication available/unavailable.</summary>
        public void SetUsedUnusedPort(int index, bool flag)
        {
            // Has an effect only on cut-down book types with an in-range index.
            if (GlobalFunctions.IsFC6ABookCutDown(GetPLCTypeAsEnum()))
            {
                if (0 <= index && index < GetPlcComPortCount())
                {
                    byte setOption = (byte)(1 << index);
                    byte unsetOption = 0xFB;
                    // Masking with ~0xFB leaves only bit 2, so only index 2 changes the flag byte;
                    // any other index writes back the same value.
                    setOption &= ((byte)~unsetOption);
                    if (flag)
                    {
                        arrFunctionAreaSettings[_addrCommParamUsedUnsedFlag + 1] |= setOption;
                    }
                    else
                    {
                        arrFunctionAreaSettings[_addrCommParamUsedUnsedFlag + 1] &= (byte)~setOption;
                    }
                }
            }
        }

        public bool IsUsedCommunicationPort3ForFC6BBook()
        {
            // Index 2 is the zero-based index of port 3.
            return GetUsedUnusedPort(2);
        }  

        /// <summary>
        /// Walks slots 1 to MaxExpansionModule and counts each slot whose first data value parses
        /// as a module type and is not 0xFF.
        /// </summary>
        public virtual int GetConnectedNumberOfExpansionModule()
        {
            int Cnt = 0;
            for (int i = 1; i <= this.MaxExpansionModule; i++)
            {
                FC6AExpansionModuleType result;
                string strResult = this.GetExpansionModuleDataFromFAS(i)[0].ToString();

                bool b = Enum.TryParse<FC6AExpansionModuleType>(strResult, out result);

                if (b && (int)result != 0xFF)
                    Cnt += 1;
            }
            return Cnt;
        }

        /// <summary>
        /// Indexes 0 to 2 select the parameter byte of ports 1 to 3; any other index returns
        /// without a change.
        /// </summary>
        protected void SetCommOptionInterface(int index, String cartridgeType)
        {
            int CommParamPort = 0;
            switch (index)
            {
                case 0:
                    CommParamPort = _addrCommParamPort1;
                    break;
                case 1:
                    CommParamPort = _addrCommParamPort2;
                    break;
                case 2:
                    CommParamPort = _addrCommParamPort3;
                    break;
                default:
                    return;
            }

            // Setting the optional communication cartridge type
            byte option = GetCommParametersOption(index + 1);
            // Bits 5 and 6 hold the cartridge type and are cleared in both the settings byte and
            // the option byte, so the two stay in step. FC6A-PC3 then sets 0x20 and FC6A-PC4 sets
            // 0x40. Any other string leaves both bits clear, and the option is written back to the
            // same 1-based port.
            arrFunctionAreaSettings[CommParamPort] &= 0x9F;
            option &= 0x9F;

            if (cartridgeType == "FC6A-PC3")
            {
                arrFunctionAreaSettings[CommParamPort] |= 0x20;
                option |= 0x20;
            }
            else if (cartridgeType == "FC6A-PC4")
            {
                arrFunctionAreaSettings[CommParamPort] |= 0x40;
                option |= 0x40;
            }
            SetCommParametersOption(index + 1, option);
        }

        /// <summary>
        /// Port numbers here start at 0. Brick, C40 and D40 types enable ports 0 to
        /// GetPlcComPortCount() - 1. C24 types start at 1, so port 0 is disabled; with 9 ports that
        /// means 1 to 8. Unlisted types have no enabled port.
        /// </summary>
        public override bool IsEnablePort(int portNo)
        {
            int maxPortNo = GetPlcComPortCount();
            switch (GetPLCTypeAsEnum())
            {
                case EnumPLCTypes.FC6A_B16TR:
                case EnumPLCTypes.FC6A_B16TE:
                case EnumPLCTypes.FC6A_B40TR:
                case EnumPLCTypes.FC6A_B40TN:
                case EnumPLCTypes.FC6A_B40TE:
                case EnumPLCTypes.FC6A_C40TE:
                case EnumPLCTypes.FC6A_D40TE:
                    {
                        if (0 <= portNo && portNo < maxPortNo)
                        {
                            return true;
                        }
                    }
                    break;
                case EnumPLCTypes.FC6A_C24R2RRS:
                case EnumPLCTypes.FC6A_C24R2RTS:
                case EnumPLCTypes.FC6A_C24RMRRS:
                case EnumPLCTypes.FC6A_C24RMRTS:
                    {
                        if (1 <= portNo && portNo < maxPortNo)
                        {
                            return true;
                        }
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Takes a 1-based port. A cut-down book port flagged unused yields NoPort, and a port
        /// above the port count yields InvalidPort.
        /// </summary>
        public override Communication GetCommunicationPrt(int port)
        {
            if(GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) && !GetUsedUnusedPort(port -1))
                return Communication.NoPort;
            if (port > GetPlcComPortCount())
                return Communication.InvalidPort;

            byte mode = GetCommModePort(port);
            // Any nonzero low nibble means Port regardless of the high nibble; for example, 0x65
            // gives Port while 0x60 gives Client.
            if ((mode & 0xF) != 0)
            {
                return Communication.Port;
            }
            switch (mode & 0xF0)
            {
                case 0x00:
                    return Communication.Maintenance;
                case 0x10:
                    return Communication.MEWTOCOLSlave;
                case 0x20:
                    return Communication.DataLinkMaster;
                case 0x30:
                    return Communication.DataLinkSlave;
                case 0x40:
                    return Communication.ModbusRTUSlave;
                case 0x50:
                    return Communication.SxSocket;
                case 0x60:
                    return Communication.Client;
                case 0x70:
                    return Communication.BACnetRS485;
                case 0x80:
                    return Communication.BACnetTcp;
                case 0x90:
                    return Communication.FileTransfer;
                default:
                    break;
            }
            // High nibbles 0xA0 and above fall through to Maintenance, the same result as a zero
            // mode byte.
            return Communication.Maintenance;
        }
		#endregion
	}
}
