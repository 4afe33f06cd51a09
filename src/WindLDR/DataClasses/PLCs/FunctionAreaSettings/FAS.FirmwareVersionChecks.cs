using System.Collections;
using System.Collections.Generic;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS : CommonInterfaces.RungManagement.IFunctionAreaSettings
    {
        #region Methods

        /// <summary>
        /// Here this interface getter always returns an empty string. Derived classes do not
        /// override it, because it is an explicit interface implementation.
        /// </summary>
        string IFunctionAreaSettings.GetKeyMatrixInternalRelayAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetUserProgramProtectModeAsString()
        {
            return string.Empty;
        }
        string IFunctionAreaSettings.GetUseUserProgramPartProtectAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetUserProgramPartProtectPasswordAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This explicit implementation always returns 0, whatever the arguments are.
        /// </summary>
        byte IFunctionAreaSettings.GetModuleID(int moduleNumber, int n)
        {
            return 0;
        }

        byte IFunctionAreaSettings.GetDataLinkTransmitSize(int slave)
        {
            return 0;
        }

        byte IFunctionAreaSettings.GetDataLinkReceiveSize(int slave)
        {
            return 0;
        }

        ushort IFunctionAreaSettings.GetOpenBusSlaveTransmitSize(int slave)
        {
            return 0;
        }

        ushort IFunctionAreaSettings.GetOpenBusSlaveRecieveSize(int slave)
        {
            return 0;
        }

        /// <summary>
        /// This always returns 0 cast to ModuleType, for any module number.
        /// </summary>
        ModuleType IFunctionAreaSettings.GetModuleType(int moduleNumber)
        {
            return 0;
        }

        ushort IFunctionAreaSettings.GetCatchInputCH(int module)
        {
            return 0;
        }

        byte IFunctionAreaSettings.GetInputFilterCH(int ch, int filterNumber)
        {
            return 0;
        }

        string IFunctionAreaSettings.GetInputFilterAsString(int module, int inputFilter)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetCatchInputAsString(int module, int catchInput)
        {
            return string.Empty;
        }

        /// <summary>
        /// Check FW version in FAS for Run or Stop Selection At Power Up
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW version in FAS for RUN LED Flashing Mode during Duplex Communications. 
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW version in FAS for 32-bit Data Storage
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW version in FAS for Request execution device of Modbus Master
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// Check FW version in FAS for Communcation Setting @ Com port 3 -7
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual int CheckFWVersionForComSetting(ref byte firmwareVersion)
        {
            // The base class reports no configured port and leaves the version unchanged. Derived
            // classes that support ports 3 to 7 override it.
            return 0;
        }

        /// <summary>
        /// Check FW version in FAS for Com Port 1 for Modbus Slave settings.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForModbusSlave(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW version in FAS for Communication Port 2 is Modbus TCP Settings.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForModbusTCP(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW Version in FAS for Read Prohibited Settings.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForReadProhibited(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW Version in FAS for Com Port 3, 4, 5, 6, 7 Settings.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
        }

        /// <summary>
        /// Check FW Version in FAS for Refresh in interrupt input & high speed Counter selection at 10ms Refresh
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW Version in FAS for acquire only Data Register of Device Connected to Modbus Slave
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Check FW Version in FAS for key Marix
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
        }
        /// <summary>
        /// Check FW Version in FAS for TSX.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder)
        {
        }
        public virtual void CheckFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder)
        {
        }
        /// <summary>
        /// Check FW Version in FAS for Subroutine Comment new settings.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        public virtual void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// Fw 9: Host: Register support
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        public virtual void CheckFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// Fw 9: E-mail Address: Register Number support
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        public virtual void CheckFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder)
        {
        }
        /// <summary>
        /// Fw 9: E-mail: Use Data Registers to Change Settings support
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        public virtual void CheckFWVersionForEmailConfigurationSettings(ref byte firmwareVersion, ILadder ladder)
        {
        }
        /// <summary>
        /// Fw 3: Enable the Web Server Settings: Time out support
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        public virtual void CheckFWVersionForWebPageEditorOrUserAccounts(ref byte firmwareVersion, ILadder ladder)
        {
        }
        /// <summary>
        /// Fw 4: User-defined Macro support for FC6A
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        public virtual void CheckFWVersionForUserDefinedMacro(ref byte firmwareVersion, ILadder ladder)
        {
        }

        public virtual void CheckFWVersionForDigitalIOCartridge(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// Fw 4: Enable D8303RUN (Card Preparing to Stop) support
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionEnableD8303(ref byte firmwareVersion, ILadder ladder)
        {
            // Each base check below returns false and leaves the version unchanged. Controller
            // classes override the checks they support.
            return false;
        }

        /// <summary>
        /// Fw 6: Add setting of BACnet/IP from V6.0 efective
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForBACnetIPSetting(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 7: Add setting of EtherNet/IP from V7.0
        /// Fw 8  EtherNet/IP write from v8.0
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForEtherNetIPSetting(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 8: Add enhancements to the function for accessing recipe data.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForRecipeUsingInternalMemoryOfRange1or2(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// FW 11: MQTT settings
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="mqtt"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForMQTTSetting(ref byte firmwareVersion, IMQTTTable mqtt)
        {
            return false;
        }

        /// <summary>
        /// Fw 10: MC Protocol Upgrade Effective
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForMCProtocol(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 12: Web server SSL/TLS settings
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForWebServerSettingsSSLTLS(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 12: Web server settings: Require user name and Passward to execute CGI program
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForWebServerSettingsRequrieUsernameAndPWBeforeCGI(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 12: Obfuscation of user programs.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForObfuscationOfUserPrograms(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 13: Enhanced Security Mode
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForEnhancedProtectionModeSV2(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// Fw 10: E-mail settings
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForEmailSettings(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// Fw 10: SNTP Settings
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForSNTPSettings(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// Check if authentication method of "Email settings" on HMI is used
        /// </summary>
        public virtual bool IsUsedAuthenticationMethodOfEmailSettingsOnHMI()
        {
            return false;
        }

        /// <summary>
        /// Fw 13: Configuration Validation of Expansion Modules settings
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForConfigurationValidationOfExpansionModules(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// Fw 14: BACnet/IP (ANSI/ASHRAE Standard 135-2016)
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForBACnetIPANSIASHRAEStandard135_2016(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 14: Safety Relay Module
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForSafetyRelayModule(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 15: Change use Data Registers to Change Settings
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckEnablesSettingDataRegister(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 16: Change the safety of the parameter functions of WindLDR
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForOddDataSizeOnEtherNetIPSetting(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 17:コメントファイルの使用を許可
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForUseRealTimeFormat(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 18:Modbus社のモードラインエクスプレスの接続機能を追加する 
        /// Fw 19:Modbus社のモードラインエクスプレスの以上機能の追加の影響による変更
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 20:CC-LINKローカル局のRUNモード時ユーザプログラム切替え機能追加/PGN追加
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForPGNPDU2(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Fw 21:CANユニットのボーレート変更500KBPSを追加
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public virtual bool CheckFWVersionForSelectedCANPort500kbps(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Analyze FW version of Run Stop selection at power up setting
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {
            byte runStop = this.RunStopSelectionAtPowerUp;
            // Run needs version 1, while Stop and Last Status need version 5. Any other stored
            // value leaves the version unchanged.
            if (runStop == (byte)RunStopOption.RunOption)  // Run
            {
                UpgradeVersionNo(ref firmwareVersion, 1);
            }
            else if (runStop == (byte)RunStopOption.StopOption ||
                     runStop == (byte)RunStopOption.LastStatusOption)     // Stop or Last Status
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
            }
        }

        /// <summary>
        /// Analyze FW version of RUN LED Flashing Mode during Duplex Communications.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
            // Bit 0x08 of settings byte 87 is the flag for this feature. It shares byte 87 with
            // the 0x10 flag used by the 32-bit data storage check.
            if (((arrFunctionAreaSettings[87] & 0x08)) > 0)
            {
                UpgradeVersionNo(ref firmwareVersion, 3);
            }
        }


        /// <summary>
        /// Analyze FW version of 32-bit Data Storage
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {
            // Bit 0x10 of settings byte 87 needs version 2. The other bits in that byte do not
            // affect this check.
            if (((arrFunctionAreaSettings[87] & 0x10)) > 0)
            {
                UpgradeVersionNo(ref firmwareVersion, 2);
            }
        }

        /// <summary>
        /// Analyze FW Version of Fixed Addressing –One Command Mode
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder)
        {
            // This check looks only at port 2. Modbus RTU master and ASCII master are the two
            // modes that make the Modbus info lookup necessary.
            if (GetCommunicationPrt(2) == Communication.ModbusRTUMaster
                 || GetCommunicationPrt(2) == Communication.ModbusASCIIMaster)
            {
                // An empty Modbus info table can't be checked. The method reports a FAS conversion
                // error to the current message list and leaves the version unchanged, so the
                // result can come out lower than the settings need.
                if (ladder.GetModbusInfo().Count.Equals(0))
                {
                    string message = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                    Error error = new Error();
                    error.ErrorMessage = message;
                    error.ModuleType = Facility.FAS;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
                else
                {
                    // Only the Modbus entry stored under key 2 is examined. It is cast to a list
                    // of ushort, so that entry must hold that type or the cast throws. A null
                    // entry is skipped, and so is a list shorter than three values.
                    List<ushort> lstModbusInfo = (List<ushort>)ladder.GetModbusInfo()[2];
                    // Version 2 is needed only when the list has at least three values and the
                    // first one equals 65534. Any other first value leaves the version as it is.
                    if (lstModbusInfo != null && lstModbusInfo.Count >= 3 && lstModbusInfo[0] == 65534)
                    {
                        UpgradeVersionNo(ref firmwareVersion, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Analyze FW Version of Communication Setting in FAS for Com 3 ~ Com 7
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected int CalFWVersionForComSetting(ref byte firmwareVersion)
        {
            int comPortCount = GetPlcComPortCount();
            int compPortOfCom3To7 = 0;
            // The loop starts at port 3, so ports 1 and 2 never affect this result. When the
            // controller has fewer than three ports, the loop does not run and the method returns
            // 0.
            for (int i = 3; i <= comPortCount; i++)
            {
                // A port counts as untouched only when all eight values match the defaults: not
                // used, 9600 baud, 7 data bits, even parity, 1 stop bit, 500 timeout, device 0 and
                // the default retry cycle. A change to any one of them makes the port count as
                // configured. Parity and retry cycle are compared with localized resource strings,
                // so those strings must match the text the getters return.
                if (!(GetCommunicationPrt(i) == Communication.Unused &&
                        GetPortBaudRate(i).Equals("9600") &&
                        GetPortDataBits(i).Equals("7") &&
                        GetPortParity(i).Equals(xmlResourceManager.GetMLString("IDS_EVEN")) &&
                        GetPortStopBit(i).Equals("1") &&
                        GetPortTimeout(i).Equals("500") &&
                        GetPortCommunicationDevice(i).Equals("0") &&
                        GetPortRetryCycle(i).Equals(xmlResourceManager.GetMLString("IDS_M97FASMessage_021"))))
                {
                    // Finding one configured port is enough to need version 2, so the loop stops
                    // there. The return value is the number of the first configured port among
                    // ports 3 and up, or 0 if none is configured. For example, if port 3 is
                    // untouched and port 4 changed its baud rate, the method returns 4.
                    UpgradeVersionNo(ref firmwareVersion, 2);
                    compPortOfCom3To7 = i;
                    break;
                }
            }
            return compPortOfCom3To7;
        }

        /// <summary>
        /// Analyze FW Version of Com port 1 is Modbus Slave Setting
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForModbusSlave(ref byte firmwareVersion)
        {
            // Port 1 needs version 4 only in the RS485 slave modes: RTU two-wire, ASCII, and RTU
            // four-wire.
            Communication com1 = GetCommunicationPrt(1);
            if (com1 == Communication.ModbusRTUSlaveRS485
                || com1 == Communication.ModbusASCIISlaveRS485
                || com1 == Communication.ModbusRTUSlaveRS485FourWire)
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        /// <summary>
        /// Analyze FW Version of com port 2 is Modbus TCP Setting
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForModbusTCP(ref byte firmwareVersion)
        {
            // Port 2 needs version 4 when it is set to Modbus TCP, either as master or as slave.
            Communication com2 = GetCommunicationPrt(2);
            if (com2 == Communication.ModbusTCPMaster
                || com2 == Communication.ModbusTCPSlave)
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        /// <summary>
        /// Analyze FW Version of Read Prohibited Setting
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForReadProhibited(ref byte firmwareVersion)
        {
            // Bit 0x04 of settings byte 75 needs version 4. The other bits in that byte are not
            // checked.
            if ((0x04 == (arrFunctionAreaSettings[75] & 0x04)))
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        /// <summary>
        /// Analyze FW Version of Communication Setting in FAS for Com 3, 4, 5, 6, 7
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
            int comPortCount = GetPlcComPortCount();
            // Every port from 3 to the port count is checked, even after one has already needed
            // version 5. This is harmless because each port asks for the same version.
            for (int i = 3; i <= comPortCount; i++)
            {
                switch (GetCommunicationPrt(i))
                {
                    case Communication.ModbusRTUMaster:
                    case Communication.ModbusASCIIMaster:
                        // Here the Modbus info table comes in as a parameter instead of from the
                        // ladder. An empty table is reported as a conversion error and does not
                        // raise the version. A non-empty table needs version 5, whatever it
                        // contains.
                        if (htModbusInfo.Count.Equals(0))
                        {
                            string message = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                            Error error = new Error();
                            error.ErrorMessage = message;
                            error.ModuleType = Facility.FAS;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                        }
                        else
                        {
                            UpgradeVersionNo(ref firmwareVersion, 5);
                        }
                        break;
                    case Communication.ModbusRTUSerial:
                    case Communication.ModbusASCIISerial:
                    case Communication.ModbusRTUSlaveRS232C:
                    case Communication.ModbusASCIISlaveRS232C:
                        UpgradeVersionNo(ref firmwareVersion, 5);
                        break;
                    // A port that is not used, or set to Ethernet, still needs version 5 if its
                    // baud rate is 57600 or 115200. The baud rate is compared as a string, so the
                    // exact text matters.
                    case Communication.Unused:
                    case Communication.Ethernet:
                        if (GetPortBaudRate(i).Equals("57600") || GetPortBaudRate(i).Equals("115200"))
                        {
                            UpgradeVersionNo(ref firmwareVersion, 5);
                        }
                        break;
                    // Any other communication mode on ports 3 and up leaves the version unchanged.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Analyze FW Version of Refresh in interrupt input & high speed Counter selection at 10ms Refresh
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
            if (IsRefreshIn10msSelected)
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
            }
        }

        /// <summary>
        /// Analyze FW Version of acquire only Data Register of Device Connected to Modbus Slave
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
            if (IsClearDRsForSlaveAddresses)
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
            }
        }

        /// <summary>
        /// Analyze FW Version of Key Matrix Settings
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
            if (KeyMatrix.KeyMatrixSettingsExist())
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        /// <summary>
        /// Analyze FW Version of TSX
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder)
        {
            IExpansionModulesInfo expansionModuleInfo = ladder.ExpansionModulesInfo;
            // A null expansion module info object counts as no temperature module.
            if (expansionModuleInfo != null && expansionModuleInfo.IsTemperatureControlModuleUsed() == true)
            {
                UpgradeVersionNo(ref firmwareVersion, 6);
            }
        }

        /// <summary>
        /// Analyze FW Version of Enabled of PT over Modbus RTU
        /// </summary>
        /// <param name="firmwareVersion"></param>
        protected void CalFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder)
        {
            IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();
            // The eight server connections are read through a FAS_FC5A_Book cast. The function
            // area settings of the ladder's controller must be that type, with at least eight
            // connections, or this throws.
            for (int connection = 0; connection < 8; connection++)
            {
                if (((FAS_FC5A_Book)fas).ServerConnections[connection].PTOverModbusRTUEnabled)
                {
                    // There is no break here, so the request for version 8 can repeat once for
                    // each enabled connection. Each request asks for the same version.
                    UpgradeVersionNo(ref firmwareVersion, 8);
                }
            }

        }

        /// <summary>
        /// Analyze FW Version of Subroutine Comment setting
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        protected void CalFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder)
        {
            // One protected subroutine is enough to need version 7, so the loop stops there. An
            // empty subroutine list leaves the version unchanged.
            foreach (ISubroutine subroutine in ladder.Subroutines)
            {
                if (subroutine.IsProtected)
                {
                    UpgradeVersionNo(ref firmwareVersion, 7);
                    break;
                }
            }
        }

        /// <summary>
        /// Analyze FW Version of Remote Host
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        protected void CalFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder)
        {
            for (int i = 0; i < ladder.RemoteHostList.GetNumberOfRemoteHosts(); i++)
            {
                // A remote host whose text is a data register reference needs version 9. Hosts
                // given as literal values do not.
                if (GlobalFunctions.IsStringOfTypeDataRegister(ladder.RemoteHostList.GetRemoteHost(i).Host))
                {
                    UpgradeVersionNo(ref firmwareVersion, 9);
                    break;
                }
            }
        }

        /// <summary>
        /// Analyze FW Version of E-Mail Address: Register Number
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        protected void CalFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder)
        {
            for (int i = 0; i < ladder.EmailAddressBook.GetNumberOfEmailRecipients(); i++)
            {
                // Only recipients in the register number category need version 9, and the first
                // one found ends the search.
                if (ladder.EmailAddressBook.GetEmailRecipient(i).Category == EmailRecipientCategory.DataRegister)
                {
                    UpgradeVersionNo(ref firmwareVersion, 9);
                    break;
                }
            }
        }

        /// <summary>
        /// Analyze FW Version of Use Data Registers to Change Settings of E-Mail
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        protected virtual void CalFWVersionForEmailConfiguration(ref byte firmwareVersion, ILadder ladder)
        {
            IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();
            // Brick controllers skip this check completely. The FAS_FC5A_Book cast is reached only
            // for controllers that are not bricks.
            if (!ladder.GetPlc().IsFc5aBrick())
            {
                // The flag is compared with 1, so any other stored value counts as unchecked.
                if (((FAS_FC5A_Book)fas).IsUseDRToConfigureEmailSettingChecked == 1)
                {
                    UpgradeVersionNo(ref firmwareVersion, 9);
                }
            }
        }

        /// <summary>
        /// Analyze FW Version of Enable the Web Server Settings: Time out & User Account
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        protected virtual void CalFWVersionForWebPageEditorOrUserAccounts(ref byte firmwareVersion, ILadder ladder)
        {
            IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();
            // The web server must be enabled, and user settings or the web page editor must be in
            // use. Even then, FC6A cut-down bricks do not raise the version.
            if (fas.IsEnableWebServer())
            {
                if (fas.IsWSUserSettings() || fas.IsWebPageEditorUsed())
                {
                    if (!GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType))
                    {
                        UpgradeVersionNo(ref firmwareVersion, 3);
                    }
                }
            }
        }

        /// <summary>
        /// Analyze FW Version of User defined Macro
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="ladder"></param>
        protected virtual void CalFWVersionForUserDefinedMacro(ref byte firmwareVersion, ILadder ladder)
        {
            // No user macro call in the program means nothing is needed. The method returns before
            // the controller type is checked.
            if (!CheckUseUmacroInstruction(ladder))
            {
                return;
            }

            // For FC6A
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
                return;
            }
        }

        /// <summary>
        /// This scans every program for a rung element with the user macro coil type. The ladder's
        /// program and macro lists must not be null.
        /// </summary>
        protected bool CheckUseUmacroInstruction(ILadder ladder)
        {
            IEnumerator enumerator = ladder.AllPrograms.GetEnumerator();
            while (enumerator.MoveNext())
            {
                IProgram tmpProgram = (IProgram)enumerator.Current;
                // Programs whose ID is a key in the user macro info list are skipped. Only
                // programs outside that list can make this return true.
                if (!ladder.UserDefineMacroInfoList.ContainsKey(tmpProgram.ID))
                {
                    for (int i = 0; i < tmpProgram.GetRungCount(); i++)
                    {
                        IRung rung = tmpProgram.GetRung(i);
                        // Commented-out rungs are ignored, so a disabled macro call does not raise
                        // the version.
                        if (!rung.IsRungCommented())
                        {
                            for (int j = 0; j < rung.GetRungElementCount(); j++)
                            {
                                // FC6A User macro coil type: 1500
                                if (rung.GetRungElement(j).GetCoilType() == 1500)
                                {
                                    // The search stops at the first matching element in any rung.
                                    // It returns false when no program has such an element,
                                    // including when there are no programs.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region "Inger Classes"
        /// <summary>
        /// These byte values are fixed. Changing them changes how the stored value is read.
        /// </summary>
        public enum EnumObfuscation : byte
        {
            Obfusucated = 1,
            NotObfusucated = 0,
        }

        /// <summary>
        /// Value 1 is not defined in this enum, so the compatibility mode and SV1 share 0, and SV2
        /// is 2.
        /// </summary>
        public enum EnumSecurityMode : byte
        {
            CompatibilityModeOrEnhancedModeSV1 = 0,
            EnhancedModeSV2 = 2,
        }

        /// <summary>
        /// Valteren PLC enum
        /// </summary>
        enum ValterenTypeCode : int
        {
            /// <summary>
            /// These values are not in ascending order, and some numbers between them are not used.
            /// Each name keeps its own fixed value.
            /// </summary>
            FC4A_C10R2 = 16,
            FC4A_C16R2 = 17,
            FC4A_D20 = 18,
            FC4A_C24R2 = 19,
            FC4A_D40 = 20,
            Reserved = 21,
            FC4A_D20R = 22,
            FC4A_D20_RUNA = 26,
            FC4A_C24R2_RUNA = 27,
            FC4A_D40_RUNA = 28,
            FC4A_D20R_RUNA = 30,
            FC5A_C10R2 = 8,
            FC5A_C16R2 = 9,
            FC5A_C24R2 = 11
        }

        #endregion
    }
}
