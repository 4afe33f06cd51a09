/*
 * Reads and writes FC6A book-version settings inside the shared byte image
 * arrFunctionAreaSettings, turning bit fields into member values or display strings and back. HSC
 * blocks, port 2 network fields, communication ports, Bluetooth, AutoPing, web server flags and
 * special inputs each sit at fixed addresses in that image. Expansion data spans three linked
 * areas: a master entry, ten four-byte external slave entries, and expansion module records whose
 * node byte is the slave index plus 0x10. InsertExternalSlaveModule and RemoveExternalSlaveModule
 * shift the slave entries and renumber those records. Interface locations depend on the
 * neighbouring module byte, so the attached module must be set before the interface module.
 */
#region Using Directives

using System;

#endregion

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function Area Settings of PLC FC6A (Book Version)
    /// </summary>
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region Methods - Inherited

        #region HSC Settings
        /// <summary>
        /// Resets HSC detail block i. Each block is 16 bytes from _addrHSCDetailedSettingGroup1, so
        /// i = 2 starts at offset 32. The first two bytes get 24 and 252 and bytes 4 to 14 are
        /// zeroed; bytes 2 and 3 keep their current values.
        /// </summary>
        protected override void SetDefaultHSCSettings(int i)
        {
            int settingSize = 16;
            int index = i * settingSize;

            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1] = 24;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 1] = 252;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 4] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 5] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 6] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 7] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 8] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 9] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 10] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 11] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 12] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 13] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + 14] = 0;
            arrFunctionAreaSettings[index + _addrHSCDetailedSettingGroup1 + maxModuleNumOfOneNode] = 0;
        }

        /// <summary>
        /// param is one HSC block laid out as above, with comparison outputs starting at byte 8:
        /// comparisonNumber 0 reads byte 8 and 1 reads byte 9, so comparisonNumber must keep the
        /// index inside param. The byte is returned as a decimal string, e.g. 3 gives "3".
        /// </summary>
        public override string GetHSCComparisonSettingOutputAsString(byte[] param, int comparisonNumber)
        {
            string result;
            int iResult = param[comparisonNumber + 8];
            result = iResult.ToString();
            return result;
        }

        /// <summary>
        /// The overflow output is byte 15 of the block, returned as its decimal value.
        /// </summary>
        public override string GetHSCOutputOfOverflowAsString(byte[] param)
        {
            string result;
            int iResult = param[15];
            result = iResult.ToString();
            return result;
        }

        /// <summary>
        /// Byte 14 holds the underflow output, one below the overflow byte read by
        /// GetHSCOutputOfOverflowAsString.
        /// </summary>
        public override string GetHSCOutputOfUnderflowAsString(byte[] param)
        {
            string result;
            int iResult = param[14];
            result = iResult.ToString();
            return result;
        }

        public override string GetHSCDeviceAddressAsString(byte[] param)
        {
            string result;
            // Reads bytes 4 to 7 of the block as one unsigned 32-bit value in the platform's byte
            // order.
            uint address = BitConverter.ToUInt32(param, 4);

            // The value 0xFFFF (65535) marks no device and yields an empty string. Any other value
            // is padded to at least four digits, so 12 becomes "0012" and 12345 stays "12345".
            if (address == 0xFFFF)
            {
                result = string.Empty;
            }
            else
            {
                result = string.Format("{0:0000}", address);
            }
            return result;
        }
        #endregion

        #region NetWorkSetting for port 2
        /// <summary>
        /// Loads the port 2 network members from their fixed addresses in the array. It reads three
        /// single bytes for the DHCP and option flags, then the address, mask, gateway, DNS and
        /// host name fields as byte arrays. It is the reverse of
        /// DataMemberToFASNetworkSettingforPort2.
        /// </summary>
        protected void FASToDataMembersNetworkSettingforPort2()
        {
            Network2DhcpIp = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSetting2DHCPIPAddress, Network2DhcpIp);
            Network2DhcpDns = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSetting2DHCPDSN, Network2DhcpDns);
            Network2Option = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSetting2Option, Network2Option);
            Network2IpAddress = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2IPAddress, Network2IpAddress);
            Network2SubnetMask = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2SubnetMask, Network2SubnetMask);
            Network2DefaultGateway = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2DefaultGW, Network2DefaultGateway);
            Network2PrimaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2PrimaryDNS, Network2PrimaryDns);
            Network2SecondaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2SecondryDNS, Network2SecondaryDns);
            Network2HostName = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2HostName, Network2HostName);
        }

        /// <summary>
        /// Writes the port 2 members back into the array. The three flag bytes go first because the
        /// DHCP IP byte decides whether the address fields come from the members or from the
        /// defaults.
        /// </summary>
        protected void DataMemberToFASNetworkSettingforPort2()
        {
            WriteToArray(arrFunctionAreaSettings, _addrNWSetting2DHCPIPAddress, Network2DhcpIp, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSetting2DHCPDSN, Network2DhcpDns, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSetting2Option, Network2Option, 1);

            // if DHCP:IP address is:Auto Aquisition or Unused then restore default values for ipAdress,subnet,dGW,pDNS,sDNS.
            if (Network2DhcpIp == 0x01
                || Network2DhcpIp == 0x02)
            {
                // In this branch the address members are not copied. The default routine writes
                // the array and then reloads the members from it, so both sides agree.
                SetDefaultValueForIPAddressOnNetworkSettingPort2();
            }
            else
            {
                // Each member must be exactly as long as its field, since the copy length comes
                // from the member and Array.Copy throws on a null source.
                Array.Copy(Network2IpAddress, 0, arrFunctionAreaSettings,
                    _addrNWSetting2IPAddress,
                    Network2IpAddress.Length);
                Array.Copy(Network2SubnetMask, 0, arrFunctionAreaSettings,
                    _addrNWSetting2SubnetMask,
                    Network2SubnetMask.Length);
                Array.Copy(Network2DefaultGateway, 0, arrFunctionAreaSettings,
                    _addrNWSetting2DefaultGW,
                    Network2DefaultGateway.Length);
                Array.Copy(Network2PrimaryDns, 0, arrFunctionAreaSettings,
                    _addrNWSetting2PrimaryDNS,
                    Network2PrimaryDns.Length);
                Array.Copy(Network2SecondaryDns, 0, arrFunctionAreaSettings,
                    _addrNWSetting2SecondryDNS,
                    Network2SecondaryDns.Length);
            }
            // The host name is copied in every case, including when the address fields were
            // replaced by defaults.
            Array.Copy(Network2HostName, 0, arrFunctionAreaSettings,
                _addrNWSetting2HostName,
                Network2HostName.Length);
        }


        #endregion

        #region Communication Settings

        /// <summary>
        /// Loads the per-port communication members for ports 0 to MaxCommunicationSettingsPort -
        /// 1. The parameter, slave number and option fields repeat every 12 bytes per port, so port
        /// 2 reads _addrCommParamPort1 + 24. The dynamic configuration words repeat every 4 bytes.
        /// </summary>
        protected override void FASToDataMembersForCommunicationModule()
        {
            for (int i = 0; i < MaxCommunicationSettingsPort; i++)
            {
                communicationParametersPort[i] = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort1 + (i * 12), communicationParametersPort[i]);
                _communicationSlavePort[i] = ReadByteFromArray(arrFunctionAreaSettings, _communicationSlaveNoPort1 + (i * 12), _communicationSlavePort[i]);
                _communicationOptionsPort[i] = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommOptionPort1 + (i * 12), _communicationOptionsPort[i]);
                dynamicConfigurationofCommunicationSetting[i] = ReadUInt32FromArray(arrFunctionAreaSettings, _addrDynamicConfigurationofCommunicationSetting + (i * 4), dynamicConfigurationofCommunicationSetting[i]);
            }
        }
        #endregion

        #region Method - SetDefaultValueforPort2
        private void SetDefaultValueForIPAddressOnNetworkSettingPort2()
        {
            arrFunctionAreaSettings[_addrNWSetting2IPAddress] = 192;
            arrFunctionAreaSettings[_addrNWSetting2IPAddress + 1] = 168;
            arrFunctionAreaSettings[_addrNWSetting2IPAddress + 2] = 1;
            arrFunctionAreaSettings[_addrNWSetting2IPAddress + 3] = 6;
            Network2IpAddress = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2IPAddress, NetworkIpAddress);

            arrFunctionAreaSettings[_addrNWSetting2SubnetMask] = 255;
            arrFunctionAreaSettings[_addrNWSetting2SubnetMask + 1] = 255;
            arrFunctionAreaSettings[_addrNWSetting2SubnetMask + 2] = 255;
            arrFunctionAreaSettings[_addrNWSetting2SubnetMask + 3] = 0;
            Network2SubnetMask = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2SubnetMask, NetworkSubnetMask);

            arrFunctionAreaSettings[_addrNWSetting2DefaultGW] = 0;
            arrFunctionAreaSettings[_addrNWSetting2DefaultGW + 1] = 0;
            arrFunctionAreaSettings[_addrNWSetting2DefaultGW + 2] = 0;
            arrFunctionAreaSettings[_addrNWSetting2DefaultGW + 3] = 0;
            Network2DefaultGateway = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2DefaultGW, NetworkDefaultGateway);

            arrFunctionAreaSettings[_addrNWSetting2PrimaryDNS] = 0;
            arrFunctionAreaSettings[_addrNWSetting2PrimaryDNS + 1] = 0;
            arrFunctionAreaSettings[_addrNWSetting2PrimaryDNS + 2] = 0;
            arrFunctionAreaSettings[_addrNWSetting2PrimaryDNS + 3] = 0;
            Network2PrimaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2PrimaryDNS, NetworkPrimaryDns);

            arrFunctionAreaSettings[_addrNWSetting2SecondryDNS] = 0;
            arrFunctionAreaSettings[_addrNWSetting2SecondryDNS + 1] = 0;
            arrFunctionAreaSettings[_addrNWSetting2SecondryDNS + 2] = 0;
            arrFunctionAreaSettings[_addrNWSetting2SecondryDNS + 3] = 0;
            Network2SecondaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSetting2SecondryDNS, NetworkSecondaryDns);
        }
        #endregion

        #region Expansion settings

        /// <summary>
        /// Finds the expansion module record for a node and slot. Only nodeNo 0 to 10 and slotNo 1
        /// to 16 are accepted; anything else returns false with fasArray null and fasSlotIndex 0.
        /// </summary>
        public bool GetExpansionModuleDataFromFAS(int nodeNo, int slotNo, out byte[] fasArray, out int fasSlotIndex)
        {
            fasArray = null;
            fasSlotIndex = 0;

            if (nodeNo < 0 || nodeNo > 10)
            {
                return false;
            }

            if (slotNo < 1 || slotNo > 16)
            {
                return false;
            }

            // One new buffer is filled for each record and the matching one is handed out, so the
            // caller gets a copy rather than a view of the array.
            byte[] buf = new byte[ExpansionModuleSettingSize];

            for (int i = 0; i < maxExpansionModule; i++)
            {
                int subAdd = startAddressOfExpansionModuleSettings + (i * ExpansionModuleSettingSize);
                Array.Copy(arrFunctionAreaSettings, subAdd, buf, 0, ExpansionModuleSettingSize);

                // A node byte of 0 means node 0; any other value is the node number plus 16, so
                // 0x12 decodes to node 2. A record whose bytes 1 and 2 are 0x12 and 5 therefore
                // matches nodeNo 2, slotNo 5.
                int tempNodeNo = (buf[1] == 0) ? 0 : buf[1] - 16;
                int tempSlotNo = buf[2];

                if (tempNodeNo == nodeNo
                    && tempSlotNo == slotNo)
                {
                    fasArray = buf;
                    // fasSlotIndex is 1-based, so the first record gives 1. If no record matches,
                    // the whole table is scanned and false is returned.
                    fasSlotIndex = i + 1;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Decodes the interface module on the master entry. Bits 4 to 6 flag an attached booster,
        /// bit 7 gives its terminal type, and the low nibble is the location minus one.
        /// </summary>
        public void GetExpansionInterfaceModuleOnExternalMasterSettings(ref string moduleType, ref int location)
        {
            int boosterDetected = (arrFunctionAreaSettings[_addrExternalMasterSettings] & 0x70) >> 4;
            Globals.Enums.FC6AExpansionModuleTerminalType terminalType = (Globals.Enums.FC6AExpansionModuleTerminalType)((arrFunctionAreaSettings[_addrExternalMasterSettings] & 0x80) >> 7);

            moduleType = string.Empty;

            if (boosterDetected != 0)
            {
                moduleType = ExpansionModules.FC6AExpansionModulesInfo.SetExpansionModuleTypeForBoosterModule(Globals.Enums.FC6AExpansionModuleType.INTERFACE_FC6AEXM2x, terminalType);
            }

            // Location is computed even when no booster is present. One more is added when the
            // next byte shows an external master (bits 4 to 6 nonzero), mirroring the -2 used when
            // writing; e.g. a stored 1 with a master present reads as 3.
            location = (arrFunctionAreaSettings[_addrExternalMasterSettings] & 0xF) + 1;
            if (((arrFunctionAreaSettings[_addrExternalMasterSettings + 1] & 0x70) >> 4) > 0)
            {
                location++;
            }
        }

        /// <summary>
        /// Decodes the external master from the byte after the master entry. An upper nibble of 1
        /// means FC6A-EXM1M; zero or any other value gives an empty type. The low nibble plus one
        /// is returned as location whether or not a module is present.
        /// </summary>
        public void GetExternalMasterModule(ref string moduleType, ref int location)
        {
            int externalMasterDetected = (arrFunctionAreaSettings[_addrExternalMasterSettings + 1] & 0xF0) >> 4;

            if (externalMasterDetected != 0)
            {
                switch (externalMasterDetected)
                {
                    case 1:
                        moduleType = "FC6A-EXM1M";
                        break;
                    default:
                        moduleType = string.Empty;
                        break;
                }
            }
            else
            {
                moduleType = string.Empty;
            }

            location = (arrFunctionAreaSettings[_addrExternalMasterSettings + 1] & 0xF) + 1;
        }

        /// <summary>
        /// Reports FC6A-HPH1 when either of two bytes 0x10 apart, starting at
        /// _addCartridgeSettings1, differs from 0xFF. When both are 0xFF the type is empty.
        /// </summary>
        public override void GetCartridgeBaseModule(ref string moduleType)
        {
            byte cartridgeDetected1 = this.arrFunctionAreaSettings[_addCartridgeSettings1];
            int cartridgeDetected2 = this.arrFunctionAreaSettings[_addCartridgeSettings1 + 0x10];

            if ((cartridgeDetected1 != 0xFF) || (cartridgeDetected2 != 0xFF))
            {
                moduleType = "FC6A-HPH1";
            }
            else
            {
                moduleType = string.Empty;
            }
        }

        /// <summary>
        /// Encodes a booster interface module into the master entry as 0x10 | location offset |
        /// terminal type in bit 7. An empty name clears the entry, and any other name returns false
        /// without changing the array.
        /// </summary>
        public bool SetExpansionInterfaceModuleOnExternalMasterSettings(string moduleType, int location)
        {
            if (ExpansionModules.FC6AExpansionModulesInfo.IsExpansionBoosterModule(moduleType))
            {
                int terminalType = (int)ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForBoosterModule(moduleType);
                // The stored location is location - 1, or location - 2 when the external master
                // byte is already set; GetExpansionInterfaceModuleOnExternalMasterSettings undoes
                // this. Call SetExternalMasterModule first, because changing the master afterwards
                // shifts the location read back by one. E.g. location 3 with a master present
                // stores 1.
                if (((arrFunctionAreaSettings[_addrExternalMasterSettings + 1] & 0x70) >> 4) == 0)
                {
                    arrFunctionAreaSettings[_addrExternalMasterSettings] = (byte)(0x10 | (location - 1) | terminalType << 7);
                }
                else
                {
                    arrFunctionAreaSettings[_addrExternalMasterSettings] = (byte)(0x10 | (location - 2) | terminalType << 7);
                }
            }
            else if (moduleType == string.Empty)
            {
                arrFunctionAreaSettings[_addrExternalMasterSettings] = 0x00;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the external master byte. FC6A-EXM1M stores 0x10 | (location - 1), so location 2
        /// stores 0x11, which GetExternalMasterModule reads back as the same name and location. An
        /// empty name clears the byte; other names return false and leave it alone.
        /// </summary>
        public bool SetExternalMasterModule(string moduleType, int location)
        {
            switch (moduleType)
            {
                case "FC6A-EXM1M": // EX-M1M
                    arrFunctionAreaSettings[_addrExternalMasterSettings + 1] = (byte)(0x10 | (location - 1));
                    break;
                case "":
                    arrFunctionAreaSettings[_addrExternalMasterSettings + 1] = 0x00;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the byte two after the master entry to 0x10 for FC6A-HPH1 or to 0 for an empty
        /// name. Other names return false without writing.
        /// </summary>
        public bool SetCartridgeBaseModule(string moduleType)
        {
            switch (moduleType)
            {
                case "FC6A-HPH1":
                    this.arrFunctionAreaSettings[_addrExternalMasterSettings + 2] = 0x10;
                    break;
                case "":
                    this.arrFunctionAreaSettings[_addrExternalMasterSettings + 2] = 0x00;
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same decoding as the master interface module, but for external slave entry
        /// slaveIndex, accepted from 1 to 10. Entries are four bytes each, so slave 3 starts at
        /// _addrExternalSlaveSettings + 8.
        /// </summary>
        public bool GetExpansionInterfaceModuleOnExternalSlaveSettings(int slaveIndex, ref string moduleName, ref int location)
        {
            if ((slaveIndex < 1) || (10 < slaveIndex))
            {
                return false;
            }

            int index = _addrExternalSlaveSettings + (slaveIndex - 1) * 4;

            int boosterDetected = (arrFunctionAreaSettings[index] & 0x70) >> 4;
            Globals.Enums.FC6AExpansionModuleTerminalType terminalType = (Globals.Enums.FC6AExpansionModuleTerminalType)((arrFunctionAreaSettings[index] & 0x80) >> 7);

            moduleName = string.Empty;

            if (boosterDetected != 0)
            {
                moduleName = ExpansionModules.FC6AExpansionModulesInfo.SetExpansionModuleTypeForBoosterModule(Globals.Enums.FC6AExpansionModuleType.INTERFACE_FC6AEXM2x, terminalType);
            }

            // Bits 4 to 6 of the entry's second byte show a slave module. When they are set, one
            // is added so the value matches what
            // SetExpansionInterfaceModuleOnExternalSlaveSettings stored with its -2 offset.
            location = (arrFunctionAreaSettings[index] & 0xF) + 1;
            if (((arrFunctionAreaSettings[index + 1] & 0x70) >> 4) > 0)
            {
                location++;
            }

            // True only means slaveIndex was in range. When no booster is fitted, an empty name is
            // returned together with a location.
            return true;
        }

        /// <summary>
        /// Reads the slave module from the second byte of entry slaveIndex, where bits 4 to 6 flag
        /// a slave and bit 7 gives its terminal type. Returns true for any slaveIndex from 1 to 10,
        /// with an empty name when nothing is flagged.
        /// </summary>
        public bool GetExternalSlaveModule(int slaveIndex, ref string moduleName)
        {
            if ((slaveIndex < 1) || (10 < slaveIndex))
            {
                return false;
            }

            int index = _addrExternalSlaveSettings + (slaveIndex - 1) * 4 + 1;

            int externalSlaveDetected = (arrFunctionAreaSettings[index] & 0x70) >> 4;
            Globals.Enums.FC6AExpansionModuleTerminalType terminalType = (Globals.Enums.FC6AExpansionModuleTerminalType)((arrFunctionAreaSettings[index] & 0x80) >> 7);

            moduleName = string.Empty;

            if (externalSlaveDetected != 0)
            {
                moduleName = ExpansionModules.FC6AExpansionModulesInfo.SetExpansionModuleTypeForSlaveModule(Globals.Enums.FC6AExpansionModuleType.INTERFACE_FC6AEXM1Sx, terminalType);
            }

            return true;
        }

        /// <summary>
        /// Writes byte 0 of slave entry slaveIndex with the same encoding as the master version.
        /// The location offset is -1 when the entry's slave byte is clear and -2 when it is set.
        /// Set the slave module with SetExternalSlaveModule before this call so the offset matches
        /// the one used when reading.
        /// </summary>
        public bool SetExpansionInterfaceModuleOnExternalSlaveSettings(int slaveIndex, string moduleName, int location)
        {
            if ((slaveIndex < 1) || (10 < slaveIndex))
            {
                return false;
            }

            int index = _addrExternalSlaveSettings + (slaveIndex - 1) * 4;

            int terminalType = (int)ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForBoosterModule(moduleName);
            if (ExpansionModules.FC6AExpansionModulesInfo.IsExpansionBoosterModule(moduleName))
            {
                if (((arrFunctionAreaSettings[index + 1] & 0x70) >> 4) == 0)
                {
                    arrFunctionAreaSettings[index] = (byte)(0x10 | (location - 1) | terminalType << 7);
                }
                else
                {
                    arrFunctionAreaSettings[index] = (byte)(0x10 | (location - 2) | terminalType << 7);
                }
            }
            else if (moduleName == string.Empty)
            {
                arrFunctionAreaSettings[index] = 0x00;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores 0x10 plus the slave's terminal type in bit 7 into the second byte of entry
        /// slaveIndex, or 0 for an empty name. Unlike InsertExternalSlaveModule, no entries move
        /// and no expansion records are renumbered.
        /// </summary>
        public bool SetExternalSlaveModule(int slaveIndex, string moduleName)
        {
            if ((slaveIndex < 1) || (10 < slaveIndex))
            {
                return false;
            }

            if (ExpansionModules.FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
            {
                int expansionSlaveModuleType = 0x10 | (((byte)(int)ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForSlaveModule(moduleName)) << 7 & 0x80);
                arrFunctionAreaSettings[_addrExternalSlaveSettings + (slaveIndex - 1) * 4 + 1] = (byte)(expansionSlaveModuleType);
            }
            else if (moduleName == string.Empty)
            {
                arrFunctionAreaSettings[_addrExternalSlaveSettings + (slaveIndex - 1) * 4 + 1] = 0x00;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens a place for a new slave at slaveIndex, shifting later entries down one and
        /// renumbering the expansion records behind it.
        /// </summary>
        public bool InsertExternalSlaveModule(int slaveIndex, string moduleName)
        {
            // 1 <= slaveIndex <= 10
            if ((slaveIndex < 1) || (10 < slaveIndex))
            {
                return false;
            }

            // Backup existing data which is after the specified slot
            byte[] backUp = new byte[(10 - slaveIndex) * 4];
            // The backup holds entries slaveIndex to 9, which is 10 - slaveIndex entries and none
            // for slaveIndex 10. They are copied back one entry later, so the old entry 10 drops
            // off the end. E.g. slaveIndex 3 saves 28 bytes starting at slave 3 and rewrites them
            // at slave 4.
            Array.Copy(arrFunctionAreaSettings, _addrExternalSlaveSettings + (slaveIndex - 1) * 4, backUp, 0, backUp.Length);

            // If the module is a slave, set data in the specified slot
            if (ExpansionModules.FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
            {
                int expansionSlaveModuleType = ((byte)(int)ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForSlaveModule(moduleName)) << 7 & 0x80;
                // Only the second byte of the opened entry is written; its other three bytes keep
                // what was there before the shift.
                arrFunctionAreaSettings[_addrExternalSlaveSettings + (slaveIndex - 1) * 4 + 1] = (byte)(0x10 | expansionSlaveModuleType);
            }
            // If the module is not a slave, return false
            else
            {
                // This return happens before the backup is written back, so a name that is not a
                // slave module leaves the array unchanged.
                return false;
            }

            // Write back the data
            Array.Copy(backUp, 0, arrFunctionAreaSettings, _addrExternalSlaveSettings + slaveIndex * 4, backUp.Length);

            // Modify NodeNo
            slaveIndex = (slaveIndex > 0) ? slaveIndex + 0x10 : slaveIndex;
            // Records are scanned until the first whose first byte is 0xFF. Node bytes at or above
            // slaveIndex + 0x10 move up one, e.g. inserting at 3 turns 0x13 into 0x14. Node 0
            // records (byte 0) and earlier slaves are untouched.
            for (int i = 0; i < maxExpansionModule; i++)
            {
                int index = startAddressOfExpansionModuleSettings + (i * ExpansionModuleSettingSize);

                // Break if the slot is empty
                if (arrFunctionAreaSettings[index] == 0xFF)
                {
                    break;
                }

                if (arrFunctionAreaSettings[index + 1] >= slaveIndex)
                {
                    arrFunctionAreaSettings[index + 1]++;
                }
            }

            return true;
        }

        /// <summary>
        /// Deletes slave entry slaveIndex, shifts later entries up, removes its expansion records
        /// and renumbers the records behind it.
        /// </summary>
        public bool RemoveExternalSlaveModule(int slaveIndex)
        {
            // 1 <= slaveIndex <= 10
            if ((slaveIndex < 1) || (10 < slaveIndex))
            {
                return false;
            }

            // Backup existing data which is after the specified slot
            byte[] backUp = new byte[(10 - (slaveIndex - 1)) * 4];
            // The buffer covers entries slaveIndex to 10, but only entries slaveIndex + 1 to 10
            // are read into it, so its last four bytes stay zero. Writing it back at slaveIndex
            // moves each later entry up one and clears entry 10. E.g. slaveIndex 3 reads 28 bytes
            // from slave 4 and writes 32 bytes at slave 3.
            Array.Copy(arrFunctionAreaSettings, _addrExternalSlaveSettings + slaveIndex * 4, backUp, 0, backUp.Length - 4);

            // Write back the data
            Array.Copy(backUp, 0, arrFunctionAreaSettings, _addrExternalSlaveSettings + (slaveIndex - 1) * 4, backUp.Length);

            // Modify NodeNo
            slaveIndex = (slaveIndex > 0) ? slaveIndex + 0x10 : slaveIndex;
            // First pass: drops every record carrying the removed node byte.
            // RemoveExpansionModuleSlotData takes the 1-based record number, and i is stepped back
            // so the same position is checked again after the call.
            for (int i = 0; i < maxExpansionModule; i++)
            {
                int index = startAddressOfExpansionModuleSettings + (i * ExpansionModuleSettingSize);

                // Break if the slot is empty
                if (arrFunctionAreaSettings[index] == 0xFF)
                {
                    break;
                }
                // Remove existing data if the NodeNo is equal to the specified slave index
                else if (arrFunctionAreaSettings[index + 1] == slaveIndex)
                {
                    RemoveExpansionModuleSlotData(i + 1, false);
                    i--;
                }
                // Break if the NodeNo is greater than the specified slave index
                else if (arrFunctionAreaSettings[index + 1] > slaveIndex)
                {
                    // Stopping at the first higher node byte relies on records being ordered by
                    // node number.
                    break;
                }
            }

            // Modify NodeNo
            for (int i = 0; i < maxExpansionModule; i++)
            {
                int index = startAddressOfExpansionModuleSettings + (i * ExpansionModuleSettingSize);

                // Break if the slot is empty
                if (arrFunctionAreaSettings[index] == 0xFF)
                {
                    break;
                }

                // Second pass: with the matching records gone, every node byte at or above
                // slaveIndex + 0x10 drops by one, e.g. 0x14 becomes 0x13 after removing slave 3.
                if (arrFunctionAreaSettings[index + 1] >= slaveIndex)
                {
                    arrFunctionAreaSettings[index + 1]--;
                }
            }

            return true;
        }
		#endregion
		#region Bluetooth setting
        /// <summary>
        /// Both Bluetooth directions pass this class's _addrBluetoothSettings to the shared
        /// overloads.
        /// </summary>
        public override void FASToDataMemberBluetoothSettings(int index)
        {
            FASToDataMemberBluetoothSettings(index, this._addrBluetoothSettings);
        }

        /// <summary>
        /// After the Bluetooth bytes are stored, writing also stores the Bluetooth cartridge's
        /// communication parameters at the port 1 parameter address.
        /// </summary>
        public override void DataMemberToFASBluetoothSettings(int index)
        {
            DataMemberToFASBluetoothSettings(index, this._addrBluetoothSettings);
            DataMemberToFASCommunicationParameterForBTcartridge(index, this._addrCommParamPort1);
        }
		#endregion

        #region AutoPing
        /// <summary>
        /// Copies the 20 AutoPing bytes starting at startAddressOfAutoPing into a new array;
        /// RestoreAutoPingData later writes that array back to the same place.
        /// </summary>
        public override byte[] PreserveAutoPingData()
        {
            byte[] autoPingData = new byte[20];

            //backup autopingdata
            Array.Copy(this.arrFunctionAreaSettings, startAddressOfAutoPing, autoPingData, 0, autoPingData.Length);
            return autoPingData;
        }

        public override void RestoreAutoPingData(byte[] autoPingData)
        {
            // autoPingData must hold at least 20 bytes or Array.Copy throws; only the first 20 are
            // used.
            Array.Copy(autoPingData, 0, this.arrFunctionAreaSettings, startAddressOfAutoPing, 20);
        }

        /// <summary>
        /// Reads the first two bytes of Ping2Timeout as an unsigned 16-bit count in 10 ms units, so
        /// 50 gives "500" followed by the localized millisecond label. The uint result cannot
        /// overflow, since 65535 * 10 fits.
        /// </summary>
        public string GetPing2TimeoutAsString()
        {
            uint dwResult = System.BitConverter.ToUInt16(Ping2Timeout, 0);
            dwResult *= 10;
            return dwResult.ToString() + " " + xmlResourceManager.GetMLString("MSECOND_0");
        }

        /// <summary>
        /// Builds the online status device from four bytes at _addrAutoPingOnlineDeviceAddr, passed
        /// to MakeDoubleWord from the highest offset to the lowest. The number gets the output
        /// relay operand prefix and is then put into allocation number format.
        /// </summary>
        public override string GetDeviceAddressForOnlineStatus()
        {
            return Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(Globals.Functions.GlobalFunctions.GetOperandTypePrefix(Globals.Enums.EnumOperandTypes.OutputRelay) +
                Globals.Functions.GlobalFunctions.MakeDoubleWord(this.arrFunctionAreaSettings[_addrAutoPingOnlineDeviceAddr + 3],
                this.arrFunctionAreaSettings[_addrAutoPingOnlineDeviceAddr + 2],
                this.arrFunctionAreaSettings[_addrAutoPingOnlineDeviceAddr + 1],
                this.arrFunctionAreaSettings[_addrAutoPingOnlineDeviceAddr]).ToString());
        }

        /// <summary>
        /// Works like the online status device but reads from _addrAutoPingOperationDeviceAddr and
        /// uses the shift register prefix.
        /// </summary>
        public override string GetDeviceAddressForOperationStatus()
        {
            return Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(Globals.Functions.GlobalFunctions.GetOperandTypePrefix(Globals.Enums.EnumOperandTypes.ShiftRegister) +
                Globals.Functions.GlobalFunctions.MakeDoubleWord(this.arrFunctionAreaSettings[_addrAutoPingOperationDeviceAddr + 3],
                this.arrFunctionAreaSettings[_addrAutoPingOperationDeviceAddr + 2],
                this.arrFunctionAreaSettings[_addrAutoPingOperationDeviceAddr + 1],
                this.arrFunctionAreaSettings[_addrAutoPingOperationDeviceAddr]).ToString());
        }
        #endregion
        /// <summary>
        /// The Function returns string for BACnet statement
        /// </summary>
        public string GetUseBACNetAsString()
        {
            // Returns the localized enabled or disabled label, chosen from EnableBACnet.
            if (this.EnableBACnet)
            {
                return xmlResourceManager.GetMLString("IDS_ENABLED");
            }
            return xmlResourceManager.GetMLString("IDS_DISABLED");
        }
        /// <summary>
        /// The Function returns string for EtherNet/IP statement
        /// </summary>
        public string GetUseEtherNETIPAsString()
        {
            // Only bit 0 of EnableEtherNetIP counts; other bits do not change the label.
            if ((EnableEtherNetIP & 0x1) == 0x1)
            {
                return xmlResourceManager.GetMLString("IDS_ENABLED");
            }
            return xmlResourceManager.GetMLString("IDS_DISABLED");
        }

        /// <summary>
        /// Read by both IsEnableMQTTSettings and GetUseMQTTSettingsAsString.
        /// </summary>
        public bool EnableMQTT { get; set; }
        public override bool IsEnableMQTTSettings()
        {
            return EnableMQTT;
        }
        /// <summary>
        /// The Function returns string for MQTT statement
        /// </summary>
        public string GetUseMQTTSettingsAsString()
        {
            if (this.EnableMQTT)
            {
                return xmlResourceManager.GetMLString("IDS_ENABLED");
            }
            return xmlResourceManager.GetMLString("IDS_DISABLED");
        }
        /// <summary>
        /// The function indicates whether MC Protocol client is used or not.
        /// </summary>
        /// <returns>True if MC Protocol is use.False if not.</returns>
        public override bool IsMCProtocolClientUsed()
        {
            // A PLC type without MC protocol support returns false before any connection is
            // checked.
            if (!Globals.Functions.GlobalFunctions.IsEnableMCProtocol(Globals.Functions.GlobalFunctions.PLCType))
            {
                return false;
            }

            // Check is connection settings
            foreach (ConnectionSettings connSets in this.ConnectionSetting)
            {
                //If connSets is MC protocol client
                if (connSets.GetCommunicationMode() == ConnectionSettings.CommunicationMode.MCProtocolClient)
                {
                    // One client connection is enough; an empty ConnectionSetting collection gives
                    // false.
                    return true;
                }
            }

            return false;
        }

        #region Web Server
        /// <summary>
        /// This override and the next three return exactly what the base method returns.
        /// </summary>
        public override bool IsEnableWebServer()
        {
            // for mxb compatible
            if (base.IsEnableWebServer())
            {
                return true;
            }

            return false;
        }

        public override bool IsWSUserSettings()
        {
            // for mxb compatible
            if (base.IsWSUserSettings())
            {
                return true;
            }

            return false;
        }

        public override bool IsSystemWebPageUsed()
        {
            // for mxb compatible
            if (base.IsSystemWebPageUsed())
            {
                return true;
            }

            return false;
        }

        public override bool IsWebPageEditorUsed()
        {
            // for mxb compatible
            if (base.IsWebPageEditorUsed())
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// The CPU web server flags are bits of EnableWSOptionsCPU. Bit 0 means enabled, bit 1 user
        /// settings, bit 2 web page editor, and bit 3 set means the system web page is not used.
        /// </summary>
        public override bool IsEnableWebServerCPU()
        {
            return ((this.EnableWSOptionsCPU & 0x1).Equals(0x1));
        }

        public override bool IsWSUserSettingsCPU()
        {
            return ((this.EnableWSOptionsCPU & 0x2).Equals(0x2));
        }

        public override bool IsSystemWebPageUsedCPU()
        {
            // This bit is inverted: 0x08 set means the system page is off, so a cleared byte
            // reports the page as used.
            if ((this.EnableWSOptionsCPU & 0x8).Equals(0x8))
            {
                return false;
            }
            return true;
        }

        public override bool IsWebPageEditorUsedCPU()
        {
            if ((this.EnableWSOptionsCPU & 0x4).Equals(0x4))
            {
                return true;
            }
            return false;
        }
        #endregion Web Server

        #region Webserver Options
        /// <summary>
        /// Webserver Settings Options bit5 for CPU 1 - Require Username/Password Before CGI
        /// </summary>
        public bool WSSOption_RequireUsernamePassBeforeCGIForCPU
        {
            get
            {
                if (((this.EnableWSOptionsCPU & 0x20)) != 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Setting or clearing touches only bit 0x20; the other option bits keep their
                // values.
                byte bytFlagBit = 0x20;
                if (value == true)
                {
                    EnableWSOptionsCPU |= bytFlagBit;
                }
                else
                {
                    EnableWSOptionsCPU &= (byte)(~bytFlagBit);
                }
            }
        }

        /// <summary>
        /// // enable WebServer SSL/TLS - use embedded Self-signed certificate/private key (bit2 in WebServerSettingsSSLTLSForCPU)
        /// </summary>
        public bool WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey
        {
            get
            {
                if (((this.WebServerSettingsSSLTLSForCPU & 0x4)) != 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // As with the other SSL/TLS flags, only this one bit of
                // WebServerSettingsSSLTLSForCPU changes.
                byte bytFlagBit = 0x4;
                if (value == true)
                {
                    WebServerSettingsSSLTLSForCPU |= bytFlagBit;
                }
                else
                {
                    WebServerSettingsSSLTLSForCPU &= (byte)(~bytFlagBit);
                }
            }
        }

        /// <summary>
        /// WebServer SSL/TLS Save Location (bit1 in WebServerSettingsSSLTLSForCPU): 0 = Internal Flash Memory; 1 = SD Memory Cart
        /// </summary>
        public bool WSSSSLTLS_SaveLocation
        {
            get
            {
                if (((this.WebServerSettingsSSLTLSForCPU & 0x2)) != 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                byte bytFlagBit = 0x2;
                if (value == true)
                {
                    WebServerSettingsSSLTLSForCPU |= bytFlagBit;
                }
                else
                {
                    WebServerSettingsSSLTLSForCPU &= (byte)(~bytFlagBit);
                }
            }
        }

        /// <summary>
        /// enable WebServer SSL/TLS (bit0 in WebServerSettingsSSLTLSForCPU)
        /// </summary>
        public bool WSSSSLTLS_EnableSSLTLS
        {
            get
            {
                if (((this.WebServerSettingsSSLTLSForCPU & 0x1)) != 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                byte bytFlagBit = 0x1;
                if (value == true)
                {
                    WebServerSettingsSSLTLSForCPU |= bytFlagBit;
                }
                else
                {
                    WebServerSettingsSSLTLSForCPU &= (byte)(~bytFlagBit);
                }
            }
        }

        /// If WebServer Option is enabled and enableSSL_TLS is enabled
        /// and saveLocation is internal memory
        /// and the embedded cert/key is not used,
        /// an HTML table containing certificate and
        /// private key needs to be available before ladder is downloaded.
        public bool NeedsAdditionalHttpsTableInstruction()
        {
            bool needHttps = false;

            // All four conditions must hold. With web server bit 0 on, an SSL/TLS byte of 0x01
            // gives true, while 0x03 (SD card) or 0x05 (embedded key) gives false.
            if (IsEnableWebServerCPU()
                && WSSSSLTLS_EnableSSLTLS
                && !WSSSSLTLS_SaveLocation
                && !WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey)
            {
                needHttps = true;
            }

            return needHttps;
        }
        #endregion

        #region TwoPhaseHSCx6mode

        /// <summary>
        /// Reads the flag that SetDefaultValueForSpecialInput sets in the first special input byte.
        /// </summary>
        public override bool IsEnabledTwoPhaseHSCx6Mode()
        {
            // Check bit 15 of special input for accepting TwoPhaseHSCx6Mode
            return (this.arrFunctionAreaSettings[this._addrSpecialInputGroup1] & 0x80) != 0;
        }
        #endregion

        #region Special Input
        /// <summary>
        /// Sets the six special input bytes to 0x01. Bit 0x80 is added to each when PLCExtension is
        /// 0xA8 and the global TwoPhaseHSCx6Mode flag is on.
        /// </summary>
        private void SetDefaultValueForSpecialInput()
        {
            for (int i = 0; i < 6; ++i)
            {
                this.arrFunctionAreaSettings[_addrSpecialInputGroup1 + i] = 0x01;
                if (this.PLCExtension == 0xA8 && Globals.Objects.GlobalObjects.TwoPhaseHSCx6Mode)
                {
                    this.arrFunctionAreaSettings[_addrSpecialInputGroup1 + i] |= 0x80;
                }
            }
        }

        public void InitializeSpecialInput()
        {
            SetDefaultValueForSpecialInput();
            // Runs after the defaults are written, so the members are loaded from the new bytes.
            FASToDataMembersForSpecialInput();
        }
        #endregion

        #region Firmware Version
        /// <summary>
        /// Raises the required firmware version if network settings acquisition mode is ON in the ladder.
        /// </summary>
        /// <param name="firmwareVersion">IN/OUT: the current required firmware version; receives the raised version.</param>
        /// <param name="ladder">Ladder that is used to check.</param>
        /// <returns>
        /// true : update firmware version
        /// false : not update firmware version
        /// </returns>
        public override bool CheckFWVersionEnableD8303(ref byte firmwareVersion, CommonInterfaces.RungManagement.ILadder ladder)
        {
            if (IsONForNetworkSettingsAcquisitionMode(ladder))
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Depends only on this object's BACnet/IP setting. The four checks in this region pass 5,
        /// 5, 9 and 10 to UpgradeVersionNo.
        /// </summary>
        public override bool CheckFWVersionForBACnetIPSetting(ref byte firmwareVersion, CommonInterfaces.RungManagement.ILadder ladder)
        {
            if (IsEnableBACnetIPSetting())
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
                return true;
            }
            return false;
        }

        /// <summary>
        /// An enabled EtherNet/IP setting passes 9 to UpgradeVersionNo.
        /// </summary>
        public override bool CheckFWVersionForEtherNetIPSetting(ref byte firmwareVersion, CommonInterfaces.RungManagement.ILadder ladder)
        {
            if (IsEnableEtherNetIPSetting())
            {
                UpgradeVersionNo(ref firmwareVersion, 9);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the ladder to see whether a recipe uses internal memory range 1 or 2, and passes 10
        /// when it does.
        /// </summary>
        public override bool CheckFWVersionForRecipeUsingInternalMemoryOfRange1or2(ref byte firmwareVersion, CommonInterfaces.RungManagement.ILadder ladder)
        {
            if (IsEnabledRecipeUsingInternalMemoryOfRange1or2(ladder))
            {
                UpgradeVersionNo(ref firmwareVersion, 10);
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// The communication parameter word a port starts with: option 0, time over 50 (500 ms),
        /// format 23 and mode 0 (maintenance), as the port defaults write them.
        /// </summary>
        public uint GetDefaultSettingCommunicationParametersPort()
        {
            // Each value is shifted into the byte given by its offset. If the format offset were 2
            // and the timeout offset 1, the word would be 0x00173200. The option and mode bytes
            // stay 0.
            return (23 << (_commFormatOffset * 8)) | (50 << (_commTimeoutOffset * 8));
        }

        #endregion
    }
}
