/*
 * Packs the controller's in-memory settings into the byte image arrFunctionAreaSettings, putting
 * each value at its fixed address with WriteToArray, Array.Copy or a direct index. Some sections
 * are written only when IsFC6ABookStandard is true for the current PLC type. Within those, CPU
 * connection settings and port-2 network settings are written only when the dialog was not opened
 * from the HMI module; HMI connection, LCD, web and email settings are written only when it was.
 * The base class fills the general settings partway through, and then this method writes its own
 * operation switch and watchdog bytes. The two email blocks use a running address cursor, so each
 * field's position depends on the lengths of the strings before it.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;
using WindLDR.UserControls;
using WindLDR.MessageHandler;
using System.Text;
using System.Globalization;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        public override void DataMembersToFAS()
        {
            #region FAS-Inputs

            #region FAS-Inputs-Timer

            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // The data log and trace byte is written only for the standard book model; on
                // other models its address keeps whatever it already held.
                WriteToArray(this.arrFunctionAreaSettings, _addrDataLogAndTraceSettings, DataLogAndTraceSettings, 1);
            }


            #endregion

            #region FAS-Inputs-HSC
            //HSC 1-6
            for (int i = 0; i < 6; i++)
            {
                // Each of the six HSC parameter groups fills a 16-byte slot, so group i starts at
                // the group-1 address plus i*16; for example, the third group (i=2) starts at
                // base+32.
                WriteToArray(this.arrFunctionAreaSettings, _addrHSCDetailedSettingGroup1 + (i * 16), this._listHscParameters[i], 16);
            }
            #endregion

            #endregion

            #region FAS-Ethernet

            #region FAS-Network Setting port 1

            // Everything in this block is skipped for non-standard models: SNTP, ping, CPU
            // connection settings and the port-2 network settings.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                #region SNTP
                WriteToArray(this.arrFunctionAreaSettings, this._addrSNTPSettingsGeneral, this.SntpSetting, 1);
                WriteToArray(this.arrFunctionAreaSettings, this._addrSNTPSettingsServer, this.SntpServerSetting, 1);
                WriteToArray(this.arrFunctionAreaSettings, this._addrSNTPSettingsServerPortNo, this.SntpServerPort, 2);
                // The 40-byte server address field is cleared first, so a shorter address does not
                // leave bytes from an earlier, longer address after it.
                Array.Copy(new byte[40], 0, this.arrFunctionAreaSettings, this._addrSNTPSettingsServerAddrss, 40);
                Array.Copy(this.SntpServerAddress, 0, this.arrFunctionAreaSettings, this._addrSNTPSettingsServerAddrss, this.SntpServerAddress.Length);
                WriteToArray(this.arrFunctionAreaSettings, this._addrSNTPSettingsAutoAcquitn, this.SntpAutoAcqui, 1);
                WriteToArray(this.arrFunctionAreaSettings, this._addrSNTPUseTheSettingInCalendarAndClock, Convert.ToByte(this.SntpUseTheSettingInCalendarAndClock), 1);
                WriteToArray(this.arrFunctionAreaSettings, this._addrSNTPSettingsTimeZone, this.SntpTimeZone, 1);
                #endregion
                #region Ping
                // Both ping timeouts are copied as exactly two bytes each, whatever the length of
                // the source arrays.
                Array.Copy(this.PingTimeout, 0, this.arrFunctionAreaSettings, this._addrPingSettingsTimeOut, 2);
                Array.Copy(this.Ping2Timeout, 0, this.arrFunctionAreaSettings, this._addrPingSettings2TimeOut, 2);
                #endregion

                #region ConnectionSettings
                // When opened from the HMI module, the HMI connection settings are written
                // instead, in the FAS-HMI block near the end of this method.
                if (!this.IsOpenedFromHMIModule)
                {
                    for (int i = 0; i < ConnectionSetting.Length; i++)
                    {
                        byte[] temp = this.ConnectionSetting[i].GetBinaryDataForFC6A();
                        // Each connection setting gets a 16-byte stride; the whole array returned
                        // by GetBinaryDataForFC6A is copied, so its length decides how much of the
                        // slot is filled.
                        Array.Copy(temp, 0, this.arrFunctionAreaSettings, _addrConnectionSetting1 + (i * 16), temp.Length);
                    }
                    DataMemberToFASExceptHMIModule();
                    DataMemberToFASNetworkSettingforPort2();
                }
                #endregion
            }
            #endregion
            #endregion

            #region FAS-Operands
            #region Add-DataRegister
            //Operand M
            WriteToArray(this.arrFunctionAreaSettings, _addrInternalRelayFirst, this.InternalRelayFirstOperand, 4);
            // Each operand range is stored as a pair of 4-byte values, the first operand number
            // followed by the last.
            WriteToArray(this.arrFunctionAreaSettings, _addrInternalRelayLast, this.InternalRelayLastOperand, 4);

            WriteToArray(this.arrFunctionAreaSettings, _addrShiftRegisterFirst, this.ShiftRegisterFirstOperand, 4);
            WriteToArray(this.arrFunctionAreaSettings, _addrShiftRegisterLast, this.ShiftRegisterLastOperand, 4);

            //Operand D
            WriteToArray(this.arrFunctionAreaSettings, _addrDataRegisterFirst, this.DataRegisterFirstOperand, 4);
            WriteToArray(this.arrFunctionAreaSettings, _addrDataRegisterLast, this.DataRegisterLastOperand, 4);

            //Operand C
            WriteToArray(this.arrFunctionAreaSettings, _addrCounterFirst, this.CounterFirstOperand, 4);
            WriteToArray(this.arrFunctionAreaSettings, _addrCounterLast, this.CounterLastOperand, 4);
            #endregion
            #region DataRegisterForExpand
            // The expanded ranges for internal relays and data registers have their own first/last
            // address pairs, separate from the basic ranges above.
            WriteToArray(this.arrFunctionAreaSettings, _addrInternalRelayNewFirst, InternalRelayFirstOperandM10000, 4);
            WriteToArray(this.arrFunctionAreaSettings, _addrInternalRelayNewLast, InternalRelayLastOperandM17497, 4);
            WriteToArray(this.arrFunctionAreaSettings, _addrDataRegisterNewFirst, DataRegisterFirstOperandD10000, 4);
            WriteToArray(this.arrFunctionAreaSettings, _addrDataRegisterNewLast, DataRegisterLastOperandD55999, 4);
            #endregion
            #endregion

            #region FAS-General

            // The input filters, special inputs, stop/reset inputs, run/stop choices, timer interrupt and analog inputs.
            base.DataMembersToFAS();

            // Maps the two flags onto one byte. Enable=1 with RunStop=0 gives 1; Enable=0 with
            // RunStop=1 gives 2; both 1 gives 3 (1&1 == 1). Both 0 matches no branch and leaves 0.
            byte tempOperationSwitch = 0;
            /*
             * Operation switch 00: Enabled 11: Disabled 10: Run status 01:
             * Stop status
             */
            // Enable/Stop
            if ((OperationSwitchEnableDisable == 1) && (OperationSwitchRunStop == 0))
            {
                tempOperationSwitch = 1;
            }
            // Diable/Run
            else if ((OperationSwitchEnableDisable == 0) && (OperationSwitchRunStop == 1))
            {
                tempOperationSwitch = 2;
            }
            // Disable/Stop
            else if ((OperationSwitchRunStop & OperationSwitchEnableDisable) == 1)
            {
                tempOperationSwitch = 3;
            }

            // The operation switch and the watchdog timer byte are written after the base call, so
            // they are set last at their addresses.
            WriteToArray(this.arrFunctionAreaSettings, this._addrOperationSwitchRunStop, System.Convert.ToByte(tempOperationSwitch), 1);

            WriteToArray(this.arrFunctionAreaSettings, this._addrWatchDogTimer, WatchdogTimerSetting, 1);

            #endregion

            #region FAS - Communications

            // Every communication port uses a 12-byte record, holding 4 bytes of parameters, 1
            // slave-number byte and 4 option bytes. The dynamic configuration values use a
            // separate table with a 4-byte stride. For port 2 (i=1), the parameters go to the
            // port-1 address +12 and the dynamic configuration to its base +4.
            for (int i = 0; i < MaxCommunicationSettingsPort; i++)
            {
                WriteToArray(this.arrFunctionAreaSettings, this._addrCommParamPort1 + (i * 12), this.communicationParametersPort[i], 4);
                WriteToArray(this.arrFunctionAreaSettings, this._communicationSlaveNoPort1 + (i * 12), this._communicationSlavePort[i], 1);
                WriteToArray(this.arrFunctionAreaSettings, this._addrCommOptionPort1 + (i * 12), this._communicationOptionsPort[i], 4);
                /* In the Communication settings, Head address will always be Port;
                         * and based on the port, the below address & value written*/
                WriteToArray(this.arrFunctionAreaSettings, this._addrDynamicConfigurationofCommunicationSetting + (i * 4), this.dynamicConfigurationofCommunicationSetting[i], 4);
            }

            // The data link settings fill a 31-byte field.
            WriteToArray(this.arrFunctionAreaSettings, this.datalinkCommunicationSettings, this.DatalinkCommunicationSettings, 31);

            // DataMemberToFASBluetoothSettings is called once per element of bluetoothSettings,
            // with the index selecting the element.
            for (int i = 0; i < this.bluetoothSettings.Length; i++)
            {
                DataMemberToFASBluetoothSettings(i);
            }

            #endregion

            #region FAS-Program
            // The protection mode and the memory-cartridge download flag are ORed into one byte,
            // so each must use its own bits for both to survive.
            byte securityControlForUserProgram = 0;
            securityControlForUserProgram =
                Convert.ToByte(this.UserProgramProtectionMode | this.IsMemoryCartridgeDownloadEnable);

            WriteToArray(this.arrFunctionAreaSettings, this._addrProtectionMode, securityControlForUserProgram, 1);
            // The user program password takes a 9-byte field.
            WriteToArray(this.arrFunctionAreaSettings, this._addrUserProgProtectPassword, this.UserProgramProtectionPassword, 9);
            #endregion

            #region FAS-HMI
            WriteToArray(this.arrFunctionAreaSettings, this._addrEndian, this.Endian, 1);
            #endregion

            #region FAS-Calendar and Clock
            // The DST block's length comes from the array returned by GetBinaryData. The time zone
            // flag (1 or 0) and the time zone value cast to a byte follow at their own address and
            // the next one.
            byte[] dstSettings = this.DSTSetting.GetBinaryData();
            Array.Copy(dstSettings, 0, this.arrFunctionAreaSettings, this._addrDaylightSavingTime, dstSettings.Length);
            this.arrFunctionAreaSettings[this._addrTimeZone] = Convert.ToByte(this.SpecifyTimeZone ? 1 : 0);
            this.arrFunctionAreaSettings[this._addrTimeZone + 1] = (byte)this.TimeZone;
            #endregion

            #region FAS-FTP

            // The FTP server record uses offsets from one base: port number at +0 (2 bytes),
            // timeout at +4 (4 bytes), flag byte at +8.
            WriteToArray(this.arrFunctionAreaSettings, this._addrFTPServerSettings, this.PortnumberFTPServer, 2);
            WriteToArray(this.arrFunctionAreaSettings, this._addrFTPServerSettings + 4, this.TimeoutFTPServer, 4);

            // The flag byte holds SSL in bit 1 and server enable in bit 0. With both enabled it is
            // 0x03; with SSL only it is 0x02.
            byte tempFtpSetting = 0x00;
            
            if (this.EnableSSLFTPServer)
                tempFtpSetting += 0x02;
            if (this.EnableFTPServer)
                tempFtpSetting += 0x01;

            this.arrFunctionAreaSettings[_addrFTPServerSettings + 8] = tempFtpSetting; 
            
            if (this.EnableFTPClient)
                this.arrFunctionAreaSettings[this._addrFTPClientSettings] = 0x01;
            else 
                this.arrFunctionAreaSettings[this._addrFTPClientSettings] = 0x00;

            #endregion

            #region FAS -Email -CPU
            // Each web server array is copied at its full length, so the array sizes decide how
            // many bytes land at each address.
            Array.Copy(this.WebServerUserNameCPU, 0, this.arrFunctionAreaSettings, this._addrWebServerSettingsUserNameCPU, this.WebServerUserNameCPU.Length);
            Array.Copy(this.WebServerPasswordCPU, 0, this.arrFunctionAreaSettings, this._addrWebServerSettingsPasswordCPU, this.WebServerPasswordCPU.Length);
            Array.Copy(this.WebServerPortNumberCPU, 0, this.arrFunctionAreaSettings, this._addrWebServerSettingsPortCPU, this.WebServerPortNumberCPU.Length);

            WriteToArray(this.arrFunctionAreaSettings, this._addrWebServerSettingsOptionsCPU, this.EnableWSOptionsCPU, 1);
            // The SSL/TLS byte sits directly after the CPU web server options byte.
            this.arrFunctionAreaSettings[this._addrWebServerSettingsOptionsCPU + 1] = this.WebServerSettingsSSLTLSForCPU;

            // The CPU email block is written with a moving cursor. The order is SMTP setting (1
            // byte), port (2 bytes) and one reserved byte. Then come five strings, each followed
            // by one byte that the cursor skips. After them: the auth byte, the DR flag byte, one
            // reserved byte, 4 DR bytes and the text-format byte.
            int tempStartAddress = _addrEmailSettingsSMTPServerCPU;

            // SMTP Server
            WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.SmtpServerSettingCPU, 1);
            tempStartAddress++;

            // SMTP Port
            WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.SmtpServerPortCPU, 2);
            tempStartAddress += 2;

            tempStartAddress++;//reserved 1 byte

            // SMTP Server name
            Array.Copy(this.SmtpServerAddressCPU, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SmtpServerAddressCPU.Length);
            // The +1 skips one byte after each string without writing it. A 40-byte server address
            // moves the cursor 41 bytes.
            tempStartAddress += this.SmtpServerAddressCPU.Length + 1;

            // Sender Email address
            Array.Copy(this.SenderEmailAddressCPU, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SenderEmailAddressCPU.Length);
            tempStartAddress += this.SenderEmailAddressCPU.Length + 1;

            // Sender Name
            Array.Copy(this.SenderNameCPU, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SenderNameCPU.Length);
            tempStartAddress += this.SenderNameCPU.Length + 1;

            // SMTP Account name
            Array.Copy(this.SmtpAccountNameCPU, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SmtpAccountNameCPU.Length);
            tempStartAddress += this.SmtpAccountNameCPU.Length + 1;

            // SMTP Account password
            Array.Copy(this.SmtpAccountPasswordCPU, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SmtpAccountPasswordCPU.Length);
            tempStartAddress += this.SmtpAccountPasswordCPU.Length + 1;

            // SMTP Authentication setting
            WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.SmtpAuthSettingCPU, 1);
            tempStartAddress++;
            WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.IsUseDRToConfigureEmailSettingCheckedCPU, 1);
            tempStartAddress++;

            tempStartAddress++; //reserved 1 byte
            // Specified DR for settings
            if (IsUseDRToConfigureEmailSettingCheckedCPU == 1)
            {
                // When the DR option is on, the allocation number from GetAllocationNumberValue is
                // converted with BitConverter, which uses the platform's byte order, and its first
                // 4 bytes are copied. Otherwise 4 zero bytes are written, so the cursor moves by 4
                // either way.
                Array.Copy(BitConverter.GetBytes(GlobalFunctions.GetAllocationNumberValue(UseDRToConfigureEmailSettingCPU)),
                           0,
                           this.arrFunctionAreaSettings, tempStartAddress, 4);
                tempStartAddress += 4;
            }
            else
            {
                uint uintZero = 0;
                WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, uintZero, 4);
                tempStartAddress += 4;
            }

            // Email Text encoding, 
            // Charcters
            byte tempByte = 0;
            // The character set takes bits 4 to 6: 16, 32, 48, 64 and 80 are the values 1 to 5
            // shifted left by 4. Any value not listed falls back to 16, the ASCII value.
            switch (this.EmailTextCharSetCPU)
            {
                case EmailCharacterSet.ASCII:
                    tempByte = 16;
                    break;
                case EmailCharacterSet.Table1:
                    tempByte = 32;
                    break;
                case EmailCharacterSet.Table2:
                    tempByte = 48;
                    break;
                case EmailCharacterSet.LatinAlphabetNumbers:
                    tempByte = 64;
                    break;
                case EmailCharacterSet.CyrillicAlphabetNumbers:
                    tempByte = 80;
                    break;
                default:
                    tempByte = 16;
                    break;
            }

            // Encoding
            byte temptByte2 = 0;
            // Any encoding other than the enum's default value sets the value 2 (bit 1).
            if (this.EmailTextEncodingCPU != default(EmailTextEncodingType))
                temptByte2 = 2;
            else
                temptByte2 = 0;

            // Decimal
            byte tempByte3 = 0;
            // The decimal symbol is bit 0: a comma gives 1, and a period or any other value gives
            // 0.
            switch (this.DecimalSymbolCPU)
            {
                case EnumEmailDecimalSymbol.Period:
                    tempByte3 = 0;
                    break;
                case EnumEmailDecimalSymbol.Comma:
                    tempByte3 = 1;
                    break;
                default:
                    tempByte3 = 0;
                    break;
            }
            // Email Text
            tempByte = (byte)(tempByte3 | temptByte2 | (this.EmailTextBitLengthCPU << 3) | tempByte);

            WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, tempByte, 1);
            tempStartAddress++;


            #endregion

            #region FAS-HMI
            // HMI connection settings use their own base address and the same 16-byte stride as
            // the CPU ones.
            if (this.IsOpenedFromHMIModule)
            {
                for (int i = 0; i < this.ConnectionSettingForHMI.Length; i++)
                {
                    byte[] temp = this.ConnectionSettingForHMI[i].GetBinaryDataForFC6A();
                    Array.Copy(temp, 0, this.arrFunctionAreaSettings, _addrConnectionSetting1HMI + (i * 16), temp.Length);
                }

                Array.Copy(this.WebServerUserName, 0, this.arrFunctionAreaSettings, this._addrWebServerSettingsUserName, this.WebServerUserName.Length);
                Array.Copy(this.WebServerPassword, 0, this.arrFunctionAreaSettings, this._addrWebServerSettingsPassword, this.WebServerPassword.Length);
                Array.Copy(this.WebServerPortNumber, 0, this.arrFunctionAreaSettings, this._addrWebServerSettingsPort, this.WebServerPortNumber.Length);
                WriteToArray(this.arrFunctionAreaSettings, this._addrWebServerSettingsOptions, this.EnableWSOptions, 1);

                // The LCD option block is copied at whatever length LCDSetting.GetBinaryData
                // returns.
                byte[] lcdSettings = this.LCDSetting.GetBinaryData();
                Array.Copy(lcdSettings, 0, this.arrFunctionAreaSettings, this._addrLCDOptionSettings, lcdSettings.Length);

                DataMemberToFASForHMIModule();

                // The HMI email block repeats the CPU layout from its own start address. It reads
                // the HMI-side fields, and for the decimal symbol it reads decimalSymbol. It
                // reuses tempStartAddress and the temporary byte variables from the CPU block.
                tempStartAddress = _addrEmailSettingsSMTPServer;
                // SMTP Server
                WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.SmtpServerSetting, 1);
                tempStartAddress++;

                // SMTP Port
                WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.SmtpServerPort, 2);
                tempStartAddress += 2;

                tempStartAddress++;//reserved 1 byte

                // SMTP Server name
                Array.Copy(this.SmtpServerAddress, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SmtpServerAddress.Length);
                tempStartAddress += this.SmtpServerAddress.Length + 1;

                // Sender Email address
                Array.Copy(this.SenderEmailAddress, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SenderEmailAddress.Length);
                tempStartAddress += this.SenderEmailAddress.Length + 1;

                // Sender Name
                Array.Copy(this.SenderName, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SenderName.Length);
                tempStartAddress += this.SenderName.Length + 1;

                // SMTP Account name
                Array.Copy(this.SmtpAccountName, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SmtpAccountName.Length);
                tempStartAddress += this.SmtpAccountName.Length + 1;

                // SMTP Account password
                Array.Copy(this.SmtpAccountPassword, 0, this.arrFunctionAreaSettings, tempStartAddress, this.SmtpAccountPassword.Length);
                tempStartAddress += this.SmtpAccountPassword.Length + 1;

                // SMTP Authentication setting
                WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.SmtpAuthSetting, 1);
                tempStartAddress++;
                WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, this.IsUseDRToConfigureEmailSettingChecked, 1);
                tempStartAddress++;

                tempStartAddress++; //reserved 1 byte
                // Specified DR for settings
                if (IsUseDRToConfigureEmailSettingChecked == 1)
                {
                    // Same rule as the CPU block: 4 bytes of the DR allocation number if the
                    // option is on, otherwise 4 zero bytes.
                    Array.Copy(System.BitConverter.GetBytes(GlobalFunctions.GetAllocationNumberValue(UseDRToConfigureEmailSetting))
                              , 0,
                               this.arrFunctionAreaSettings, tempStartAddress, 4);
                    tempStartAddress += 4;
                }
                else
                {
                    uint uintZero = 0;
                    WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, uintZero, 4);
                    tempStartAddress += 4;
                }

                // Email Text encoding, 
                // Charcters
                tempByte = 0;
                switch (this.EmailTextCharSet)
                {
                    case EmailCharacterSet.ASCII:
                        tempByte = 16;
                        break;
                    case EmailCharacterSet.Table1:
                        tempByte = 32;
                        break;
                    case EmailCharacterSet.Table2:
                        tempByte = 48;
                            break;
                    case EmailCharacterSet.LatinAlphabetNumbers:
                        tempByte = 64;
                        break;
                    case EmailCharacterSet.CyrillicAlphabetNumbers:
                        tempByte = 80;
                        break;
                    default:
                        tempByte = 16;
                        break;
                }

                // Encoding
                temptByte2 = 0;
                if (this.EmailTextEncoding != default(EmailTextEncodingType))
                    temptByte2 = 2;
                else
                    temptByte2 = 0;

                // Decimal
                tempByte3 = 0;
                switch (decimalSymbol)
                {
                    case EnumEmailDecimalSymbol.Period:
                        tempByte3 = 0;
                        break;
                    case EnumEmailDecimalSymbol.Comma:
                        tempByte3 = 1;
                        break;
                    default:
                        tempByte3 = 0;
                        break;
                }
                // Email Text
                tempByte = (byte)(tempByte3 | temptByte2 | (this.EmailTextBitLength << 3) | tempByte);

                WriteToArray(this.arrFunctionAreaSettings, tempStartAddress, tempByte, 1);
                tempStartAddress++;
            }
            #endregion

            #region  Access-Control
            // The access control settings are written from bAccessControlSettings by
            // WriteAccessControlSettings.
            WriteAccessControlSettings(bAccessControlSettings);
            #endregion

            #region FAS-BACnet/EtherNetIP/MQTT
            // BACnet and MQTT are each stored as 0x01 or 0x00. The EtherNet/IP byte is copied
            // directly from EnableEtherNetIP.
            if (EnableBACnet)
                this.arrFunctionAreaSettings[_addrBACnetIPSettings] = 0x01;
            else
                this.arrFunctionAreaSettings[_addrBACnetIPSettings] = 0x00;

            this.arrFunctionAreaSettings[_addrEtherNetIPSettings] = EnableEtherNetIP;

            if (EnableMQTT)
                this.arrFunctionAreaSettings[_addrMQTTSettings] = 0x01;
            else
                this.arrFunctionAreaSettings[_addrMQTTSettings] = 0x00;
            #endregion
        }
    }
}
