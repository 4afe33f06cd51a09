/*
 * Decodes this PLC model's function area settings byte array into typed properties, and writes two
 * groups back into the same array: the HMI email option byte and the analog cartridge blocks.
 * FASToDataMembers walks the array in one fixed pass, using the class's _addr offsets: operand
 * ranges, standard-model network blocks, run/stop and protection bits, clock, HSC groups, web
 * server, cartridges, two SMTP blocks, FTP and protocol flags. At the end of the SMTP decode,
 * CheckDiffCpuAndHMIforEmailSettings copies the HMI text options over the CPU ones. The remaining
 * methods report whether email settings are filled in and scan a rung for send-email coils by
 * target.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using TCE.ICore;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using System.Linq;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region FAS Processing

        /// <summary>
        /// Update for FC6ABook to jump internal relay, data reg and etc...
        /// </summary>
        public override void FASToDataMembers()
        {
            // Runs before any read so the local copies are in place; every array read below passes
            // the property's current value as the helper's third argument.
            CopyToLocalVariables();

            // Range limits for the classic operand areas, four bytes each, read in first/last
            // pairs.
            InternalRelayFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrInternalRelayFirst, InternalRelayFirstOperand);
            InternalRelayLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrInternalRelayLast, InternalRelayLastOperand);
            ShiftRegisterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrShiftRegisterFirst, ShiftRegisterFirstOperand);
            ShiftRegisterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrShiftRegisterLast, ShiftRegisterLastOperand);
            DataRegisterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrDataRegisterFirst, DataRegisterFirstOperand);
            DataRegisterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrDataRegisterLast, DataRegisterLastOperand);
            CounterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCounterFirst, CounterFirstOperand);
            CounterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCounterLast, CounterLastOperand);

            // The extended ranges have their own offsets and are read the same way into separate
            // properties.
            InternalRelayFirstOperandM10000 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrInternalRelayNewFirst, InternalRelayFirstOperandM10000);
            InternalRelayLastOperandM17497 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrInternalRelayNewLast, InternalRelayLastOperandM17497);
            DataRegisterFirstOperandD10000 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrDataRegisterNewFirst, DataRegisterFirstOperandD10000);
            DataRegisterLastOperandD55999 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrDataRegisterNewLast, DataRegisterLastOperandD55999);

            //FC6A Book , IEC
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // Only the standard model reads SNTP, ping, connection, HMI and port 2 blocks; on
                // other models those properties keep whatever value they already had.
                SntpSetting = ReadByteFromArray(arrFunctionAreaSettings, _addrSNTPSettingsGeneral, SntpSetting);
                SntpServerSetting = ReadByteFromArray(arrFunctionAreaSettings, _addrSNTPSettingsServer, SntpServerSetting);
                SntpServerPort = ReadUInt16FromArray(arrFunctionAreaSettings, _addrSNTPSettingsServerPortNo, SntpServerPort);
                SntpServerAddress = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrSNTPSettingsServerAddrss, SntpServerAddress);
                SntpAutoAcqui = ReadByteFromArray(arrFunctionAreaSettings, _addrSNTPSettingsAutoAcquitn, SntpAutoAcqui);
                // Only bit 0 counts, and the fallback is 0 rather than the current value, so the
                // flag follows the array byte; 0x03 gives true, 0x02 gives false.
                SntpUseTheSettingInCalendarAndClock = (ReadByteFromArray(arrFunctionAreaSettings, _addrSNTPUseTheSettingInCalendarAndClock, 0) & 0x01) != 0;
                SntpTimeZone = ReadByteFromArray(arrFunctionAreaSettings, _addrSNTPSettingsTimeZone, SntpTimeZone);
                PingTimeout = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrPingSettingsTimeOut, PingTimeout);
                Ping2Timeout = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrPingSettings2TimeOut, Ping2Timeout);
                for (int ix = 0; ix < ConnectionSetting.Length; ix++)
                {
                    // Each connection entry owns a 16-byte slot, so entry 3 starts 48 bytes after
                    // _addrConnectionSetting1.
                    byte[] tmparray = new byte[16];
                    Array.Copy(arrFunctionAreaSettings, _addrConnectionSetting1 + ix * 16, tmparray, 0, tmparray.Length);
                    ConnectionSetting[ix].SetBinaryDataForFC6A(tmparray);
                }

                // Called in this order: HMI module, then everything except the HMI module, then
                // port 2 network settings.
                FASToDataMembersForHMIModule();
                #region for not HMI MODULE

                FASToDataMembersExceptHMIModule();

                #endregion for not HMI MODULE

                #region for CPU CONNECTION PORT 2

                FASToDataMembersNetworkSettingforPort2();

                #endregion for CPU CONNECTION PORT 2
            }

            FASToDataMembersForInputsAndRunStop();
            OperationSwitchRunStop = ReadByteFromArray(arrFunctionAreaSettings, _addrOperationSwitchRunStop, OperationSwitchRunStop);
            // The raw byte packs two flags: bit 1 becomes OperationSwitchRunStop and bit 0 becomes
            // OperationSwitchEnableDisable. 0x03 gives 1/1, 0x02 gives 1/0, 0x01 gives 0/1, and
            // 0x00 or anything above 0x03 clears both.
            if (OperationSwitchRunStop == 0x03)
            {
                OperationSwitchRunStop = 0x01;
                OperationSwitchEnableDisable = 0x01;
            }
            else if (OperationSwitchRunStop == 0x02)
            {
                OperationSwitchEnableDisable = 0x00;
                OperationSwitchRunStop = 0x01;
            }
            else if (OperationSwitchRunStop == 0x01)
            {
                OperationSwitchEnableDisable = 0x01;
                OperationSwitchRunStop = 0x00;
            }
            else
            {
                // Fallback for 0x00 and unknown values: both properties end as zero.
                int tmp = 0;
                byte tmpval = (byte)tmp;
                OperationSwitchRunStop = (byte)tmp;
                OperationSwitchEnableDisable = tmpval;
            }
            WatchdogTimerSetting = ReadByteFromArray(arrFunctionAreaSettings, _addrWatchDogTimer, WatchdogTimerSetting);
            #region PROGRAM COMM. SETTINGS
            FASToDataMembersForCommunicationModule();
            DatalinkCommunicationSettings = ReadByteArrayFromArray(arrFunctionAreaSettings, datalinkCommunicationSettings, DatalinkCommunicationSettings);

            // One decode call per Bluetooth entry, indexed by its position in bluetoothSettings.
            for (int ix = 0; ix < bluetoothSettings.Length; ix++)
            {
                FASToDataMemberBluetoothSettings(ix);
            }
            #endregion
            //PROTECTION
            byte tmpProtectionValue = new byte();
            tmpProtectionValue = 0x00;
            // Read into a local with fallback 0x00 because the byte is split into two properties
            // below.
            tmpProtectionValue = ReadByteFromArray(arrFunctionAreaSettings, _addrProtectionMode, tmpProtectionValue);
            // Bit 7 is masked but not shifted, so this holds 0x00 or 0x80, not 0 or 1. The low
            // three bits give the mode, so 0x83 yields 0x80 and mode 3.
            IsMemoryCartridgeDownloadEnable = (byte)(tmpProtectionValue & 0x80);
            UserProgramProtectionMode = (byte)(tmpProtectionValue & 0x07);
            UserProgramProtectionPassword = ReadUInt64FromArray(arrFunctionAreaSettings, _addrUserProgProtectPassword, UserProgramProtectionPassword);
            //TIME/DATA
            Endian = ReadByteFromArray(arrFunctionAreaSettings, _addrEndian, Endian);
            // Any of the top three bits turns this on: 0x20, 0x40 or 0x80 all give true, 0x1F
            // gives false.
            Is128kbEnabled = (Endian & 0xE0) > 0; //0 for disabled; 
            // Daylight saving data is an eight-byte block handed whole to DSTSetting.
            byte[] tmpDST = new byte[8];
            Array.Copy(arrFunctionAreaSettings, _addrDaylightSavingTime, tmpDST, 0, tmpDST.Length);
            DSTSetting.SetBinaryData(tmpDST);
            // Two adjacent bytes: bit 0 of the first sets SpecifyTimeZone, and the second is read
            // as a signed offset, so 0xF7 becomes -9.
            SpecifyTimeZone = (arrFunctionAreaSettings[_addrTimeZone] & 0x01) != 0;
            TimeZone = (sbyte)arrFunctionAreaSettings[_addrTimeZone + 1];

            #region FC6A STANDARD

            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // Read only on the standard model; otherwise DataLogAndTraceSettings keeps its
                // current value.
                DataLogAndTraceSettings = ReadByteFromArray(arrFunctionAreaSettings, _addrDataLogAndTraceSettings, DataLogAndTraceSettings);
            }

            #endregion

            #region hsc detailed settings

            // Read HSC detailed settings from FAS and update the array.
            for (int ix = 0; ix < 6; ix++)
            {
                for (int ixSetting = 0; ixSetting < 16; ixSetting++)
                {
                    // Six groups of 16 bytes lie back to back, so group 2 setting 5 sits 37 bytes
                    // after _addrHSCDetailedSettingGroup1. Each byte falls back to the value
                    // already held in _listHscParameters.
                    int tStartAddr = _addrHSCDetailedSettingGroup1 + ix * 16;
                    _listHscParameters[ix][ixSetting] = ReadByteFromArray(arrFunctionAreaSettings, tStartAddr + ixSetting, _listHscParameters[ix][ixSetting]);
                }
            }

            #endregion

            #region for HMI Connection Setting

            // Decoded only when the HMI connection array has a first entry. Its slots are 16 bytes
            // each, like the CPU ones, and one buffer is refilled for every entry.
            if (ConnectionSettingForHMI[0] != null)
            {
                byte[] tmparray = new byte[16];
                for (int ix = 0; ix < ConnectionSettingForHMI.Length; ix++)
                {
                    Array.Copy(arrFunctionAreaSettings, _addrConnectionSetting1HMI + ix * 16, tmparray, 0, tmparray.Length);
                    ConnectionSettingForHMI[ix].SetBinaryDataForFC6A(tmparray);
                }
            }

            #endregion

            #region for CPU Module Web Server Settings
            // CPU web server name, password and port are byte arrays read from their own offsets,
            // each falling back to its current array.
            WebServerUserNameCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrWebServerSettingsUserNameCPU, WebServerUserNameCPU);
            WebServerPasswordCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrWebServerSettingsPasswordCPU, WebServerPasswordCPU);
            WebServerPortNumberCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrWebServerSettingsPortCPU, WebServerPortNumberCPU);
            EnableWSOptionsCPU = ReadByteFromArray(arrFunctionAreaSettings, _addrWebServerSettingsOptionsCPU, EnableWSOptionsCPU);
            // The SSL/TLS byte is taken directly from the byte right after the CPU options byte.
            WebServerSettingsSSLTLSForCPU = arrFunctionAreaSettings[_addrWebServerSettingsOptionsCPU + 1];
            #endregion

            #region for HMI module Web Server Settings
            // The HMI web server block mirrors the CPU one, but no SSL/TLS byte is read for it
            // here.
            WebServerUserName = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrWebServerSettingsUserName, WebServerUserName);
            WebServerPassword = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrWebServerSettingsPassword, WebServerPassword);
            WebServerPortNumber = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrWebServerSettingsPort, WebServerPortNumber);
            EnableWSOptions = ReadByteFromArray(arrFunctionAreaSettings, _addrWebServerSettingsOptions, EnableWSOptions);
            #endregion

            #region HMI Moudle LCD Backlight Setting

            // The buffer size comes from LCDSetting itself, so that class defines how many bytes
            // are copied from _addrLCDOptionSettings.
            byte[] lcdSettingForHMI = new byte[LCDSetting.LCDSettingsBinaryCodeSizeForHMI];
            Array.Copy(arrFunctionAreaSettings, _addrLCDOptionSettings, lcdSettingForHMI, 0, lcdSettingForHMI.Length);
            LCDSetting.SetBinaryData(lcdSettingForHMI);

            #endregion HMI Moudle LCD Backlight Setting

            #region Cartridge Setting

            // Three cartridge blocks 16 bytes apart; WriteFC6AAnalogCartridgeToFASData writes them
            // back at the same offsets.
            int tmpaddr = _addrCartridgeSettings;
            AnalogCartridgesSettings1 = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpaddr, AnalogCartridgesSettings1);
            tmpaddr += 16;
            AnalogCartridgesSettings2 = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpaddr, AnalogCartridgesSettings2);
            tmpaddr += 16;
            AnalogCartridgesSettings3 = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpaddr, AnalogCartridgesSettings3);

            #endregion

            #region SMTP Sever Setting for CPU

            // The CPU SMTP block is sequential: a setting byte, a two-byte port, one skipped byte,
            // then five byte arrays each followed by one extra byte.
            int tmpAddr = 0;
            tmpAddr = _addrEmailSettingsSMTPServerCPU;
            SmtpServerSettingCPU = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, SmtpServerSettingCPU);
            tmpAddr += 1;
            SmtpServerPortCPU = ReadUInt16FromArray(arrFunctionAreaSettings, tmpAddr, SmtpServerPortCPU);
            tmpAddr += 2;
            tmpAddr += 1;//Skip "isIPv6Address" and connection no as this time

            SmtpServerAddressCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SmtpServerAddressCPU);
            // Offsets advance by each array's current length plus one, so the array sizes define
            // the layout. With a 64-byte server address starting at base+4, the sender address
            // starts at base+69.
            tmpAddr = tmpAddr + SmtpServerAddressCPU.Length + 1;
            SenderEmailAddressCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SenderEmailAddressCPU);
            tmpAddr = tmpAddr + SenderEmailAddressCPU.Length + 1;
            SenderNameCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SenderNameCPU);
            tmpAddr = tmpAddr + SenderNameCPU.Length + 1;
            SmtpAccountNameCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SmtpAccountNameCPU);
            tmpAddr = tmpAddr + SmtpAccountNameCPU.Length + 1;
            SmtpAccountPasswordCPU = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SmtpAccountPasswordCPU);
            tmpAddr = tmpAddr + SmtpAccountPasswordCPU.Length + 1;
            SmtpAuthSettingCPU = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, SmtpAuthSettingCPU);
            tmpAddr += 1;

            IsUseDRToConfigureEmailSettingCheckedCPU = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, IsUseDRToConfigureEmailSettingCheckedCPU);
            // Two increments: one past the flag byte and one past a further byte, to reach the
            // four-byte register number.
            tmpAddr++;
            tmpAddr++;
            // Only a flag of exactly 1 reads the register number; any other value leaves
            // UseDRToConfigureEmailSettingCPU empty.
            if (IsUseDRToConfigureEmailSettingCheckedCPU == 1)
            {
                // The four bytes are read as an unsigned integer in the machine's byte order and
                // prefixed with D, so 100 becomes "D100" before formatting.
                byte[] convertArray = new byte[4];
                convertArray = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, convertArray);
                uint tmpValue = 0;
                tmpValue = BitConverter.ToUInt32(convertArray, 0);
                UseDRToConfigureEmailSettingCPU = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + tmpValue.ToString());
                tmpAddr += 4;
            }
            else
            {
                // The offset still moves four bytes, so the option byte below is found at the same
                // place whether or not the flag is set.
                UseDRToConfigureEmailSettingCPU = string.Empty;
                tmpAddr += 4;
            }

            byte settingState = 0x0;
            settingState = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, settingState);
            // The high nibble selects the character set: 2 is ISO-2022-JP, 3 is ISO-8859-1, 4 is
            // ISO-8859-16 and 5 is UTF-8. Anything else, including the 1 that
            // DataMembersToFASForHMIEmailSettings writes for ASCII, decodes as ASCII.
            byte tmpCharSetting = Convert.ToByte((settingState & 0xF0) >> 4);
            switch (tmpCharSetting)
            {
                case 0x02:
                    EmailTextCharSetCPU = EmailCharacterSet.ISO2022JP;
                    break;
                case 0x03:
                    EmailTextCharSetCPU = EmailCharacterSet.ISO88591;
                    break;
                case 0x04:
                    EmailTextCharSetCPU = EmailCharacterSet.CS_ISO_8859_16;
                    break;
                case 0x05:
                    EmailTextCharSetCPU = EmailCharacterSet.UTF8;
                    break;
                default:
                    EmailTextCharSetCPU = EmailCharacterSet.ASCII;
                    break;
            }

            // Bit 3 is the bit length, bit 1 the encoding and bit 0 the decimal symbol; bit 2 is
            // not read. For 0x5B this gives charset 5 (UTF-8), bit length 1, UTF-16 encoding and
            // Waveline.
            EmailTextBitLengthCPU = Convert.ToByte((settingState & 0x08) >> 3);
            int tmpEncodingValue = 0;
            tmpEncodingValue = (settingState & 0x02) >> 1;
            if (tmpEncodingValue != 0)
            {
                EmailTextEncodingCPU = EmailTextEncodingType.UTF_16;
            }
            else
            {
                EmailTextEncodingCPU = EmailTextEncodingType.None;
            }

            // Only bit 0 is kept: 0 means Period and 1 means Waveline.
            int decimalSettingValue = settingState & 0x01;

            switch (decimalSettingValue)
            {
                case 0x00:
                    DecimalSymbolCPU = EnumEmailDecimalSymbol.Period;
                    break;
                case 0x01:
                    DecimalSymbolCPU = EnumEmailDecimalSymbol.Waveline;
                    break;
                default:
                    DecimalSymbolCPU = EnumEmailDecimalSymbol.Period;
                    break;
            }

            #endregion

            #region SMTP Sever Setting for HMI

            // The HMI block uses the same layout and decoding as the CPU block, starting at
            // _addrEmailSettingsSMTPServer and reusing tmpAddr.
            tmpAddr = _addrEmailSettingsSMTPServer;
            SmtpServerSetting = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, SmtpServerSetting);
            tmpAddr += 1;
            SmtpServerPort = ReadUInt16FromArray(arrFunctionAreaSettings, tmpAddr, SmtpServerPort);
            tmpAddr += 2;
            tmpAddr += 1;//Skip "isIPv6Address" and connection no as this time

            SmtpServerAddress = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SmtpServerAddress);
            tmpAddr = tmpAddr + SmtpServerAddress.Length + 1;
            SenderEmailAddress = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SenderEmailAddress);
            tmpAddr = tmpAddr + SenderEmailAddress.Length + 1;
            SenderName = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SenderName);
            tmpAddr = tmpAddr + SenderName.Length + 1;
            SmtpAccountName = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SmtpAccountName);
            tmpAddr = tmpAddr + SmtpAccountName.Length + 1;
            SmtpAccountPassword = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, SmtpAccountPassword);
            tmpAddr = tmpAddr + SmtpAccountPassword.Length + 1;
            SmtpAuthSetting = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, SmtpAuthSetting);
            tmpAddr += 1;
            IsUseDRToConfigureEmailSettingChecked = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, IsUseDRToConfigureEmailSettingChecked);
            tmpAddr++;
            tmpAddr++;
            if (IsUseDRToConfigureEmailSettingChecked == 1)
            {
                byte[] convertArray = new byte[4];
                convertArray = ReadByteArrayFromArray(arrFunctionAreaSettings, tmpAddr, convertArray);
                uint tmpValue = 0;
                tmpValue = BitConverter.ToUInt32(convertArray, 0);
                UseDRToConfigureEmailSetting = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + tmpValue.ToString());
                tmpAddr += 4;
            }
            else
            {
                UseDRToConfigureEmailSetting = string.Empty;
                tmpAddr += 4;
            }
            // Reset and reread at the HMI block's option byte; the bit rules match the CPU decode
            // above.
            settingState = 0x0;
            settingState = ReadByteFromArray(arrFunctionAreaSettings, tmpAddr, settingState);
            tmpCharSetting = Convert.ToByte((settingState & 0xF0) >> 4);
            switch (tmpCharSetting)
            {
                case 0x02:
                    EmailTextCharSet = EmailCharacterSet.ISO2022JP;
                    break;
                case 0x03:
                    EmailTextCharSet = EmailCharacterSet.ISO88591;
                    break;
                case 0x04:
                    EmailTextCharSet = EmailCharacterSet.CS_ISO_8859_16;
                    break;
                case 0x05:
                    EmailTextCharSet = EmailCharacterSet.UTF8;
                    break;
                default:
                    EmailTextCharSet = EmailCharacterSet.ASCII;
                    break;
            }
            EmailTextBitLength = Convert.ToByte((settingState & 0x08) >> 3);
            tmpEncodingValue = 0;
            tmpEncodingValue = (settingState & 0x02) >> 1;
            if (tmpEncodingValue != 0)
            {
                EmailTextEncoding = EmailTextEncodingType.UTF_16;
            }
            else
            {
                EmailTextEncoding = EmailTextEncodingType.None;
            }

            decimalSettingValue = settingState & 0x01;

            switch (decimalSettingValue)
            {
                case 0x00:
                    DecimalSymbol = EnumEmailDecimalSymbol.Period;
                    break;
                case 0x01:
                    DecimalSymbol = EnumEmailDecimalSymbol.Waveline;
                    break;
                default:
                    DecimalSymbol = EnumEmailDecimalSymbol.Period; ;
                    break;
            }
            // Runs after both blocks are decoded, so the CPU character set, encoding and decimal
            // symbol end up equal to the HMI ones whatever the CPU option byte held.
            CheckDiffCpuAndHMIforEmailSettings();
            #endregion
            #region FTP Server settings

            // The port is two bytes at the block start, the timeout four bytes at +4, and the
            // flags byte at +8; the timeout falls back to 0, not to its current value.
            PortnumberFTPServer = ReadUInt16FromArray(arrFunctionAreaSettings, _addrFTPServerSettings,PortnumberFTPServer);
            TimeoutFTPServer = ReadUInt32FromArray(arrFunctionAreaSettings, _addrFTPServerSettings + 4, 0);
            // Bit 1 enables SSL and bit 0 enables the server, so 0x03 sets both and 0x02 sets only
            // SSL.
            byte val = arrFunctionAreaSettings[_addrFTPServerSettings + 8];
            if ((val & 0x02) > 0)
            {
                EnableSSLFTPServer = true;
            }
            else
            {
                EnableSSLFTPServer = false;
            }

            if ((val & 0x01) > 0)
            {
                EnableFTPServer = true;
            }
            else
            {
                EnableFTPServer = false;
            }
            #endregion
            #region FTP Client Option
            //FTP client        

            if (arrFunctionAreaSettings[_addrFTPClientSettings] == 1)
            {
                // Only a byte of exactly 1 enables the client; 0 or 2 and above leave it off.
                EnableFTPClient = true;
            }
            else
            {
                EnableFTPClient = false;
            }

            #endregion
            #region ethernet access control settings

            bAccessControlSettings = ReadAccessControlSettings();

            #endregion

            #region BACnet
            // Same exact-1 rule as the FTP client byte.
            if (arrFunctionAreaSettings[_addrBACnetIPSettings] == 1)
            {
                EnableBACnet = true;
            }
            else
            {
                EnableBACnet = false;
            }
            #endregion
            #region Ethernet/IP
            // EtherNet/IP keeps the raw byte rather than a bool.
            EnableEtherNetIP =  arrFunctionAreaSettings[_addrEtherNetIPSettings];
            #endregion
            #region MQTT
 
            // Unlike BACnet and the FTP client, MQTT is enabled by any nonzero byte.
            if (arrFunctionAreaSettings[_addrMQTTSettings] != 0x00)
            {
                EnableMQTT = true;
            }
            else
            {
                EnableMQTT = false;
            }
            #endregion
        }
        /// <summary>
        /// Copies each of the four HMI-side email options onto its CPU counterpart when they
        /// differ, so afterwards the two sides match. FASToDataMembers calls it after both SMTP
        /// blocks are read.
        /// </summary>
        public void CheckDiffCpuAndHMIforEmailSettings()
        {
            if (EmailTextCharSetCPU != EmailTextCharSet)
            {
                EmailTextCharSetCPU = EmailTextCharSet;
            }
            if (EmailTextEncodingCPU != EmailTextEncoding)
            {
                EmailTextEncodingCPU = EmailTextEncoding;
            }
            if (DecimalSymbolCPU != DecimalSymbol)
            {
                DecimalSymbolCPU = DecimalSymbol;
            }
            if (SeperatorCPU != Seperator)
            {
                SeperatorCPU = Seperator;
            }
        }

        /// <summary>
        /// Builds the HMI option byte from the current properties and writes it at offset 0xD8
        /// inside the HMI email block, the inverse of the decode in FASToDataMembers. UTF-8 (0x50),
        /// UTF-16 (0x02), bit length 1 (0x08) and Waveline (0x01) combine to 0x5B, which decodes
        /// back to the same values.
        /// </summary>
        public void DataMembersToFASForHMIEmailSettings()
        {
            int tmpValue1 = 0;
            switch (EmailTextCharSet)
            {
                case EmailCharacterSet.ASCII:
                    // ASCII is written as 1 in the high nibble; the reader maps it back to ASCII
                    // through its default case.
                    tmpValue1 = 0x10;
                    break;
                case EmailCharacterSet.ISO2022JP:
                    tmpValue1 = 0x20;
                    break;
                case EmailCharacterSet.ISO88591:
                    tmpValue1 = 0x30;
                    break;
                case EmailCharacterSet.CS_ISO_8859_16:
                    tmpValue1 = 0x40;
                    break;
                case EmailCharacterSet.UTF8:
                    tmpValue1 = 0x50;
                    break;
                default:
                    tmpValue1 = 0x10;
                    break;
            }
            int tmpValue2 = 0;
            // Any encoding other than None sets bit 1, and the reader turns that bit back into
            // UTF_16 only.
            if (EmailTextEncoding != EmailTextEncodingType.None)
            {
                tmpValue2 = 0x02;
            }
            else
            {
                tmpValue2 = 0x00;
            }

            int tmpValue3 = 0;
            switch (decimalSymbol)
            {
                case EnumEmailDecimalSymbol.Period:
                    tmpValue3 = 0x0;
                    break;
                case EnumEmailDecimalSymbol.Waveline:
                    tmpValue3 = 0x01;
                    break;
                default:
                    tmpValue3 = 0x0;
                    break;
            }
            // EmailTextBitLength is shifted into bit 3 unmasked, so only 0 or 1 keeps it from
            // touching the character set nibble.
            byte settingState = (byte)(tmpValue3 | tmpValue2 | (this.EmailTextBitLength << 3) | tmpValue1);
            int tmpOffSet = 0xD8;
            WriteToArray(arrFunctionAreaSettings, _addrEmailSettingsHMImodule + tmpOffSet, settingState, 1);
        }
        /// <summary>
        /// Writes the three cartridge arrays back into their 16-byte slots, the reverse of the read
        /// in FASToDataMembers, then calls SetCommOptionInterface for slots 0, 1 and 2 after the
        /// bytes are in place. Each array must be at most 16 bytes, or it runs into the next slot.
        /// </summary>
        public override void WriteFC6AAnalogCartridgeToFASData()
        {
            int tmpIndex = _addrCartridgeSettings;
            Array.Copy(AnalogCartridgesSettings1, 0, arrFunctionAreaSettings, tmpIndex, AnalogCartridgesSettings1.Length);
            tmpIndex += 16;
            Array.Copy(AnalogCartridgesSettings2, 0, arrFunctionAreaSettings, tmpIndex, AnalogCartridgesSettings2.Length);
            tmpIndex += 16;
            Array.Copy(AnalogCartridgesSettings3, 0, arrFunctionAreaSettings, tmpIndex, AnalogCartridgesSettings3.Length);
            
            SetCommOptionInterface(0, GetAnalogCartridgeType(0));
            SetCommOptionInterface(1, GetAnalogCartridgeType(1));
            SetCommOptionInterface(2, GetAnalogCartridgeType(2));
        }

        #endregion
        #region Smart Connection Manager
        /// <summary>
        /// Whether email settings exist for the HMI module
        /// </summary>
        /// <returns></returns>
        public bool ExistEmailSettingsHMI()
        {
            // True only when the server, sender address and sender name strings are all non-empty;
            // account name and password are not checked.
            bool bExist = false;
            if (!string.IsNullOrEmpty(GetSmtpServerAsString()) && !string.IsNullOrEmpty(GetSenderEmailAddressAsString()) && !string.IsNullOrEmpty(GetSenderNameAsString()))
            {
                bExist = true;
            }

            return bExist;
        }
        /// <summary>
        /// Whether email settings exist for the CPU
        /// </summary>
        /// <returns></returns>
        public bool ExistEmailSettingsCPU()
        {
            // Same rule as ExistEmailSettingsHMI, applied to the CPU-side getters.
            bool bExist = false;
            if (!string.IsNullOrEmpty(GetSmtpServerCPUAsString()) && !string.IsNullOrEmpty(GetSenderEmailAddressCPUAsString()) && !string.IsNullOrEmpty(GetSenderNameCPUAsString()))
            {
                bExist = true;
            }

            return bExist;
        }

        /// <summary>
        /// Scans one rung for SEND_EMAIL coils and sets isSendCPU or isSendHMI from the first
        /// operand's allocation number, "CPU" or "HMI". The flags are ref and only ever set, never
        /// cleared, so a caller can run this over many rungs to accumulate them. It returns at once
        /// when both are already true.
        /// </summary>
        protected void GetEmailPort(CommonInterfaces.RungManagement.IRung rung, ref bool isSendCPU,ref bool isSendHMI)
        {
            if (isSendCPU && isSendHMI)
            {
                return;
            }
            for (int j = 0; j < rung.GetRungElementCount(); j++)
            {
                if (rung.GetRungElement(j).GetCoilType() == CoilTypes.SEND_EMAIL)
                {
                    // Other allocation numbers leave both flags unchanged.
                    if (rung.GetRungElement(j).GetOperandList()[0].AllocationNumber == "CPU")
                    {
                        isSendCPU = true;
                    }
                    else if(rung.GetRungElement(j).GetOperandList()[0].AllocationNumber == "HMI")
                    {
                        isSendHMI = true;
                    }
                }
                // Stops scanning as soon as both targets have been seen.
                if(isSendCPU && isSendHMI)
                {
                    break;
                }
            }

        }
        #endregion
    }
}
