/*
 * Works out, setting by setting, which firmware level the configured features of this PLC need,
 * and exposes CPU-side web server, email, second network and keep/clear range values together with
 * their display strings. Each CheckFWVersion… override tests one feature. When that feature is in
 * use, the override passes a level number to UpgradeVersionNo on the caller's ref byte and returns
 * true; otherwise it returns false without touching the byte, so a caller can run many checks
 * against one byte. Several checks reach data through the ILadder argument, including this PLC's
 * function area settings cast back to this class. The email format properties pair a CPU field
 * with a base-class field, and the setters on both sides write both fields. The *AsString helpers
 * turn stored bytes and flags into text through LoadString, GetStringFromByteArray and
 * GetIpAddressStringFromByteArray.
 */
using System;
using WindLDR.CommonExceptions;
using CommonInterfaces;
using WindLDR.UserControls;
using CommonClasses;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WLRNV4CommonDialog.BACNet.DataClasses;
using WindLDR.DataClasses.PLCs;
using WLRNV4CommonDialog.MQTT.DataClasses;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        /// <summary>
        /// Returns true whenever MQTT settings are enabled, even if none of the optional features
        /// below is used. In that case only the level 11 request is made.
        /// </summary>
        public override bool CheckFWVersionForMQTTSetting(ref byte firmwareVersion, WLRNV4CommonDialog.MQTT.Interface.IMQTTTable mqtt)
        {
            // All the feature checks run inside this guard, so a disabled MQTT configuration
            // requests no level, whatever the table holds.
            if (IsEnableMQTTSettings())
            {
                // The base level 11 is requested first. The option checks that follow do not
                // return early, so every option that is in use gets its own request, and several
                // options can request the same number.
                UpgradeVersionNo(ref firmwareVersion, 11);
                // Each check casts mqtt to MQTTTable. An IMQTTTable of any other concrete type
                // makes the cast throw InvalidCastException instead of returning false.
                if (((MQTTTable)mqtt).IsAzureIoTHubOrAWSIoTCore())
                {
                    UpgradeVersionNo(ref firmwareVersion, 15);
                }
                if (((MQTTTable)mqtt).IsUsedAdditionalRootCertificate())
                {
                    UpgradeVersionNo(ref firmwareVersion, 15);
                }
                if (((MQTTTable)mqtt).IsExtensionClientID())
                {
                    UpgradeVersionNo(ref firmwareVersion, 14);
                }
                if (((MQTTTable)mqtt).IsExtensionTopic())
                {
                    UpgradeVersionNo(ref firmwareVersion, 14);
                }
                if (((MQTTTable)mqtt).IsUsedMSecOfTimestamp())
                {
                    UpgradeVersionNo(ref firmwareVersion, 15);
                }
                if (((MQTTTable)mqtt).IsUsedUTCOfTimestamp())
                {
                    UpgradeVersionNo(ref firmwareVersion, 15);
                }
                if (((MQTTTable)mqtt).IsUsedRepublish())
                {
                    UpgradeVersionNo(ref firmwareVersion, 15);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Depends only on whether the MC protocol client is used. The ladder argument is not read.
        /// </summary>
        public override bool CheckFWVersionForMCProtocol(ref byte firmwareVersion, ILadder ladder)
        {
            if (IsMCProtocolClientUsed())
            {
                UpgradeVersionNo(ref firmwareVersion, 12);
                return true;
            }
            return false;
        }

        public override bool CheckFWVersionForWebServerSettingsSSLTLS(ref byte firmwareVersion, ILadder ladder)
        {
            // Both conditions must hold: the CPU web server must be enabled and its SSL/TLS flag
            // must be set. An SSL/TLS flag left on while the web server is off requests nothing.
            if (IsEnableWebServerCPU() && this.WSSSSLTLS_EnableSSLTLS)
            {
                UpgradeVersionNo(ref firmwareVersion, 12);
                return true;
            }
            return false;
        }

        public override bool CheckFWVersionForWebServerSettingsRequrieUsernameAndPWBeforeCGI(ref byte firmwareVersion, ILadder ladder)
        {
            // As with SSL/TLS, the credential-before-CGI option counts only while the CPU web
            // server itself is enabled.
            if (IsEnableWebServerCPU() && this.WSSOption_RequireUsernamePassBeforeCGIForCPU)
            {
                UpgradeVersionNo(ref firmwareVersion, 12);
                return true;
            }
            return false;
        }

        public override bool CheckFWVersionForObfuscationOfUserPrograms(ref byte firmwareVersion, ILadder ladder)
        {
            // Requests level 13 when the user-program option tested here is on, and otherwise
            // leaves the version alone.
            if (IsEnabledObfuscationOfUserPrograms())
            {
                UpgradeVersionNo(ref firmwareVersion, 13);
                return true;
            }
            return false;
        }

        public override bool CheckFWVersionForEmailSettings(ref byte firmwareVersion)
        {
            // The HMI-side authentication check is tried first. The CPU-side bits are read only
            // when it returns false, and either path requests the same level 15.
            if (IsUsedAuthenticationMethodOfEmailSettingsOnHMI())
            {
                UpgradeVersionNo(ref firmwareVersion, 15);
                return true;
            }
            else if (this.SmtpAuthSettingCPU.IsBitOn(0) && (this.SmtpAuthSettingCPU & 0x0E) != 0)
            {
                // Reached when bit 0 of SmtpAuthSettingCPU is on and at least one of bits 1 to 3
                // (mask 0x0E) is set. For example, 0x03 gives 0x03 & 0x0E = 0x02 and matches,
                // while 0x01 gives 0 and falls through to false.
                UpgradeVersionNo(ref firmwareVersion, 15);
                return true;
            }
            return false;
        }

        public override bool CheckFWVersionForSNTPSettings(ref byte firmwareVersion)
        {
            // Both values must match exactly. SntpSetting 1 with any other time zone, or time zone
            // 56 with any other SntpSetting, returns false.
            if(this.SntpSetting == 1 && this.SntpTimeZone == 56)
            {
                UpgradeVersionNo(ref firmwareVersion, 15);
                return true;
            }

            return false;
        }

        public override bool CheckFWVersionForConfigurationValidationOfExpansionModules(ref byte firmwareVersion)
        {
            // Only the Disabled value of the configuration validation setting requests level 18's
            // predecessor 17. Every other enum value returns false.
            EnumConfigurationValidationOfExpansionModulesTypes enumConfigurationValidationOfExpansionModulesTypes = ReadConfigurationValidationOfExpansionModules();
            if (enumConfigurationValidationOfExpansionModulesTypes == EnumConfigurationValidationOfExpansionModulesTypes.Disabled)
            {
                UpgradeVersionNo(ref firmwareVersion, 17);
                return true;
            }
            return false;
        }

        public override bool CheckFWVersionForEnhancedProtectionModeSV2(ref byte firmwareVersion)
        {
            // Requests level 18 only when the enhanced protection mode tested here is enabled.
            if (IsEnabledEnhancedModeSV2())
            {
                UpgradeVersionNo(ref firmwareVersion, 18);
                return true;
            }
            return false;
        }

        /// <summary>
        /// FTP client and server settings default to off, with port and timeout 0, until they are
        /// loaded or set by a caller.
        /// </summary>
        public bool EnableFTPClient { get; set; } = false;
        public ushort PortnumberFTPServer { get; set; } = 0;
        public uint TimeoutFTPServer { get; set; } = 0;
        public bool EnableSSLFTPServer { get; set; } = false;
        public bool EnableFTPServer { get; set; } = false;

        /// <summary>
        /// Reports the stored EnableFTPServer flag as it is, without looking at the port, timeout
        /// or SSL values.
        /// </summary>
        public override bool IsEnableFTPServer()
        {
            return this.EnableFTPServer;
        }

        public override bool CheckFWVersionForBACnetIPANSIASHRAEStandard135_2016(ref byte firmwareVersion, ILadder ladder)
        {
            // The BACnet table is read only after IsEnableBACnetIPSetting returns true, thanks to
            // && short-circuiting. The cast to BACnetIPDataTable throws if ladder holds another
            // type. A ProtocolRevision other than 1 returns false.
            if (IsEnableBACnetIPSetting() && ((BACnetIPDataTable)ladder.BACnetIPDataTableData).GetBacnetIPBaseData().ProtocolRevision == 1)
            {
                UpgradeVersionNo(ref firmwareVersion, 20);
                return true;
            }
            return false;
        }

        public override bool CheckFWVersionForSafetyRelayModule(ref byte firmwareVersion, ILadder ladder)
        {
            // The test for a safety relay module is delegated to
            // ExistsSafetyRelayModuleInExpansionModuleSettings with the same ladder.
            if (ExistsSafetyRelayModuleInExpansionModuleSettings(ladder))
            {
                UpgradeVersionNo(ref firmwareVersion, 20);
                return true;
            }
            return false;
        }

        public override bool CheckEnablesSettingDataRegister(ref byte firmwareVersion, ILadder ladder)
        {
            // Reads the settings object that the ladder's PLC reports rather than this instance.
            // The cast throws if that object is not an FAS_FC6A_Book.
            FAS_FC6A_Book thisObj = (FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings();
            // Ports are numbered from 1, so loop index i is passed as i + 1 and ports 1 to
            // MaxCommunicationSettingsPort are checked.
            for(int i = 0; i < MaxCommunicationSettingsPort; ++i)
            {
                byte commMode = thisObj.GetCommParametersOption(i + 1);
                // Bit 7 of the port's parameter option byte is the trigger. For example, 0x81 &
                // 0x80 = 0x80 matches, while 0x7F does not. The first matching port returns, so
                // later ports are never read.
                if (0x80 == (commMode & 0x80))
                {
                    UpgradeVersionNo(ref firmwareVersion, 19);
                    return true;
                }
            }
            return false;
        }

        public override bool CheckFWVersionForOddDataSizeOnEtherNetIPSetting(ref byte firmwareVersion, ILadder ladder)
        {
            // Any nonzero remainder counts as odd, which also covers negative sizes: -3 % 2 is -1
            // in C#.
            bool IsOddDataSize(int dataSize) => 0 != dataSize % 2;

            // Scan lists are read only while EtherNet/IP is enabled. With it disabled the method
            // returns false, even if the table holds odd sizes.
            if (IsEnableEtherNetIPSetting())
            {
                foreach(var eipscan in ((WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable)ladder.EtherNetIPDataTableData).GetEtherNetIPScanListData())
                {
                    foreach(var eip in eipscan.ConList)
                    {
                        // Either direction is enough. For example, DataSizeIN 10 with DataSizeOUT
                        // 7 matches because 7 % 2 = 1. The first odd connection returns at once.
                        if(IsOddDataSize(eip.DataSizeIN) || IsOddDataSize(eip.DataSizeOUT))
                        {
                            UpgradeVersionNo(ref firmwareVersion, 20);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Walks every connection of every scan list in the same way as the odd-size check, but it
        /// tests the output real-time format instead.
        /// </summary>
        public override bool CheckFWVersionForUseRealTimeFormat(ref byte firmwareVersion, ILadder ladder)
        {
            if (IsEnableEtherNetIPSetting())
            {
                foreach (var eipscan in ((WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable)ladder.EtherNetIPDataTableData).GetEtherNetIPScanListData())
                {
                    foreach (var eip in eipscan.ConList)
                    {
                        // Only RealTimeFormatOUT equal to Unused triggers the request. The input
                        // format is not examined.
                        if (eip.RealTimeFormatOUT == WLRNV4CommonDialog.EIP.DataClasses.EtherNetIP_RealTimeFormat.Unused)
                        {
                            UpgradeVersionNo(ref firmwareVersion, 20);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public override bool CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref byte firmwareVersion, ILadder ladder)
        {
            // Like CheckEnablesSettingDataRegister, this reads the ladder's PLC settings cast to
            // this class, so the cast can throw for another settings type.
            FAS_FC6A_Book thisObj = (FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings();
            for (int i = 0; i < MaxCommunicationSettingsPort; ++i)
            {
                byte commMode = thisObj.GetCommModePort(i + 1);
                byte commParam = thisObj.GetCommParametersOption(i + 1);
                // A port matches only when bit 6 of its mode byte is set and both bits 5 and 6 of
                // its parameter byte are set. For example, a parameter byte of 0x20 gives 0x20 &
                // 0x60 = 0x20, which is not 0x60, so that port is skipped.
                if ((commMode & 0x40) == 0x40
                     && (commParam & 0x60) == 0x60)
                {
                    UpgradeVersionNo(ref firmwareVersion, 20);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// CPU web server values start empty or zero, and the user name and password arrays start
        /// as null until they are assigned.
        /// </summary>
        public bool EnableDataRegisterMonitoringCPU { get; set; } = false;
        public int MonitoringIntervalCPU { get; set; } = 0;
        public string RedirectLocationCPU { get; set; } = "";
        public bool IsRedirectTargetCPU { get; set; } = false;
        public string WebServerSelectedLanguageCPU { get; set; } = "";
        public int TrendMonitorIntervalCPU { get; set; } = 0;
        public byte EnableWSOptionsCPU { get; set; } = 0;

        public byte[] WebServerUserNameCPU { get; set; } = null;
        public byte[] WebServerPasswordCPU { get; set; } = null;
        /// <summary>
        /// The port is stored as two raw bytes, which GetWebServerPortCPU decodes. The default {0,
        /// 0} reads as port 0.
        /// </summary>
        public byte[] WebServerPortNumberCPU { get; set; } = { 0, 0 };
        public byte WebServerSettingsSSLTLSForCPU { get; set; }
        public bool IsHtmlUploadedCPU { get; set; }

        /// <summary>
        /// BitConverter.ToUInt16 uses the machine's byte order, so on a little-endian host {0x50,
        /// 0x00} yields 80. An array shorter than two bytes, or a null array, makes the call throw.
        /// </summary>
        public string GetWebServerPortCPU()
        {
            string strToReturn = string.Empty;

            strToReturn = BitConverter.ToUInt16(this.WebServerPortNumberCPU, 0).ToString();
            return strToReturn;
        }

        public string GetWebServerUserNameCPU()
        {
            string strToReturn = string.Empty;

            strToReturn = GetStringFromByteArray(this.WebServerUserNameCPU);
            return strToReturn;
        }

        /// <summary>
        /// Never returns the password text, only one asterisk per character of the decoded string.
        /// For example, "abc" becomes "***" and an empty password becomes "".
        /// </summary>
        public string GetActualWebServerPasswordCPU()
        {
            string strPassword = string.Empty;
            string strActualPassword = string.Empty;
            strPassword = GetStringFromByteArray(this.WebServerPasswordCPU);
            if (strPassword.Length != 0)
            {
                for (int i = 0; i < strPassword.Length; ++i)
                {
                    strActualPassword += "*";
                }
            }
            return strActualPassword;
        }

        public byte SmtpServerSettingCPU { get; set; }
        /// <summary>
        /// SSL use is read from bit 1 of SmtpServerSettingCPU. Bit 0 of the same byte selects how
        /// the server address is shown.
        /// </summary>
        public bool GetUseSSLCPU()
        {
            if (this.SmtpServerSettingCPU.IsBitOn(1))
                return true;
            return false;
        }
        public byte[] SmtpServerAddressCPU { get; set; }
        /// <summary>
        /// Always decodes the address bytes as text, unlike GetSmtpServerAddressCPUAsString, which
        /// can format them as an IP address.
        /// </summary>
        public string GetSmtpServerCPUAsString()
        {
            string strToReturn = string.Empty;

            strToReturn = GetStringFromByteArray(this.SmtpServerAddressCPU);
            return strToReturn;
        }

        public string GetSmtpServerAddressCPUAsString()
        {
            // With bit 0 on, the bytes are treated as a host name string. With bit 0 off, they are
            // formatted as an IP address.
            if (this.SmtpServerSettingCPU.IsBitOn(0))
            {
                return GetStringFromByteArray(this.SmtpServerAddressCPU);
            }
            else
            {
                return GetIpAddressStringFromByteArray(this.SmtpServerAddressCPU);
            }
        }
        public ushort SmtpServerPortCPU { get; set; }
        public string GetSmtpServerPortCPUAsString()
        {
            string strToReturn = string.Empty;

            strToReturn = this.SmtpServerPortCPU.ToString();
            return strToReturn;
        }

        public byte[] SenderEmailAddressCPU { get; set; }
        public string GetSenderEmailAddressCPUAsString()
        {
            string strToReturn = string.Empty;

            strToReturn = GetStringFromByteArray(this.SenderEmailAddressCPU);
            return strToReturn;
        }

        public byte[] SenderNameCPU { get; set; }
        public string GetSenderNameCPUAsString()
        {
            string strToReturn = string.Empty;

            strToReturn = GetStringFromByteArray(this.SenderNameCPU);
            return strToReturn;
        }

        public string GetUseSSLCPUAsString()
        {
            // The disabled text is the starting value, so only a set SSL bit changes the result.
            string strToShow = LoadString("IDS_DISABLED");
            if (GetUseSSLCPU())
            {
                strToShow = LoadString("IDS_ENABLED");
            }

            return strToShow;
        }

        public byte SmtpAuthSettingCPU { get; set; }
        public string GetSmtpAuthenticationEnabledCPUAsString()
        {
            string strToReturn = string.Empty;

            if (GetSmtpAuthenticationEnabledCPU())
            {
                strToReturn = LoadString("IDS_ENABLED");
            }
            else
            {
                strToReturn = LoadString("IDS_DISABLED");
            }
            return strToReturn;
        }

        public bool GetSmtpAuthenticationEnabledCPU()
        {
            // Bit 0 alone decides whether authentication counts as enabled here. The method bits
            // tested in CheckFWVersionForEmailSettings are not consulted.
            return this.SmtpAuthSettingCPU.IsBitOn(0);
        }
        public string GetSmtpAuthenticationMethodCPUAsString()
        {
            // Passes the whole authentication byte, bit 0 included, to the shared formatter.
            return GetSmtpAuthenticationMethodAsString(this.SmtpAuthSettingCPU);
        }

        public byte[] SmtpAccountNameCPU { get; set; }
        public string GetSmtpAuthUserNameCPUAsString()
        {
            string strToReturn = string.Empty;

            strToReturn = GetStringFromByteArray(this.SmtpAccountNameCPU);
            return strToReturn;
        }

        public byte[] SmtpAccountPasswordCPU { get; set; }
        /// <summary>
        /// Masks the SMTP password the same way as the web server password: one asterisk per
        /// decoded character, never the text itself.
        /// </summary>
        public string GetSmtpAuthPasswordCPUAsString()
        {
            string strPassword = string.Empty;
            string strActualPassword = string.Empty;
            strPassword = GetStringFromByteArray(this.SmtpAccountPasswordCPU);
            if (strPassword.Length != 0)
            {
                for (int i = 0; i < strPassword.Length; ++i)
                {
                    strActualPassword += "*";
                }
            }
            return strActualPassword;
        }

        public byte IsUseDRToConfigureEmailSettingCheckedCPU { get; set; }
        public string UseDRToConfigureEmailSettingCPU { get; set; }
        /// <summary>
        /// The result depends only on UseDRToConfigureEmailSettingCPU: null or empty shows the
        /// disabled text, and anything else is returned trimmed.
        /// IsUseDRToConfigureEmailSettingCheckedCPU is not read here.
        /// </summary>
        public string GetUseDataRegisterForConfEmailSettingCPU()
        {
            string strToReturn = string.Empty;

            if (string.IsNullOrEmpty(this.UseDRToConfigureEmailSettingCPU))
            {
                return LoadString("IDS_DISABLED");
            }

            strToReturn = this.UseDRToConfigureEmailSettingCPU.ToString().Trim();
            return strToReturn;
        }
        public EmailCharacterSet EmailTextCharSetCPU
        {
            get { return this.emailTextCharSetCPU; }
            // Assigns the base emailTextCharSet too, so reading EmailTextCharSet afterwards
            // returns the same value. The override below does the reverse.
            set { this.emailTextCharSet = this.emailTextCharSetCPU = value; }
        }
        public string GetEmailTextCharacterSetCPUAsString()
        {
            string strToReturn = string.Empty;

            // Only five character sets have a text. Any other value, such as UTF8 or
            // Unicode_BEBom, leaves the result as an empty string.
            switch (EmailTextCharSetCPU)
            {
                case EmailCharacterSet.ASCII:
                    strToReturn = LoadString("EMAIL_CHAR_SET_ASCII");
                    break;
                case EmailCharacterSet.ISO2022JP:
                    strToReturn = LoadString("EMAIL_CHAR_SET_JAPANESE");
                    break;
                case EmailCharacterSet.GB2312:
                    strToReturn = LoadString("CHAR_SET_CHINESE");
                    break;
                case EmailCharacterSet.ISO88591:
                    strToReturn = LoadString("CHAR_SET_EUROPEAN");
                    break;
                case EmailCharacterSet.Unicode:
                    strToReturn = LoadString("EMAIL_CHAR_SET_UNICODE");
                    break;
            }

            return strToReturn;
        }

        public EmailTextEncodingType EmailTextEncodingCPU
        {
            get { return this.emailTextEncodingCPU; }
            set { this.emailTextEncoding = this.emailTextEncodingCPU = value; }
        }
        public string GetEmailTextEncodingTypeCPUAsString()
        {
            string strToReturn = string.Empty;

            // Encodings other than None and Base64 produce an empty string.
            switch (this.EmailTextEncodingCPU)
            {
                case EmailTextEncodingType.None:
                    strToReturn = LoadString("EMAIL_ENCODING_NONE");
                    break;
                case EmailTextEncodingType.Base64:
                    strToReturn = LoadString("EMAIL_ENCODING_BASE64");
                    break;
            }

            return strToReturn;
        }

        public EnumEmailDecimalSymbol DecimalSymbolCPU
        {
            get { return this.decimalSymbolCPU; }
            set { this.decimalSymbol = this.decimalSymbolCPU = value; }
        }
        public EnumEmailSeperator SeperatorCPU
        {
            get { return this.seperatorCPU; }
            set { this.seperator = this.seperatorCPU = value; }
        }
        /// <summary>
        /// Decimal symbols other than Period and Comma produce an empty string.
        /// </summary>
        public string GetEmailDecimalSymbolCPUAsString()
        {
            string strToReturn = string.Empty;

            switch (this.DecimalSymbolCPU)
            {
                case EnumEmailDecimalSymbol.Period:
                    strToReturn = LoadString("DECIMAL_SYMBOL_PERIOD");
                    break;
                case EnumEmailDecimalSymbol.Comma:
                    strToReturn = LoadString("DECIMAL_SYMBOL_COMMA");
                    break;
            }

            return strToReturn;
        }

        public string GetEmailSeperatingCharacterlCPUAsString()
        {
            string strToReturn = string.Empty;

            // The separator text is chosen from the decimal symbol, not from SeperatorCPU. Period
            // shows comma and Comma shows semicolon, so the separator shown never matches the
            // decimal symbol.
            switch (this.DecimalSymbolCPU)
            {
                case EnumEmailDecimalSymbol.Period:
                    strToReturn = LoadString("DECIMAL_SYMBOL_COMMA");
                    break;
                case EnumEmailDecimalSymbol.Comma:
                    strToReturn = LoadString("SEPARATING_CHARACTER_SEMICOLON");
                    break;
            }

            return strToReturn;
        }

        /// <summary>
        /// Setting either the base property or its CPU twin writes both backing fields. The same
        /// pairing holds for encoding, decimal symbol and separator.
        /// </summary>
        public override EmailCharacterSet EmailTextCharSet
        {
            get { return this.emailTextCharSet; }
            set { this.emailTextCharSet = this.emailTextCharSetCPU = value; }
        }
        public override EmailTextEncodingType EmailTextEncoding
        {
            get { return this.emailTextEncoding; }
            set { this.emailTextEncoding = this.emailTextEncodingCPU = value; }
        }

        public override EnumEmailDecimalSymbol DecimalSymbol
        {
            get { return this.decimalSymbol; }
            set { this.decimalSymbol = this.decimalSymbolCPU = value; }
        }
        public override EnumEmailSeperator Seperator
        {
            get { return this.seperator; }
            set { this.seperator = this.seperatorCPU = value; }
        }

        public byte EmailTextBitLengthCPU
        {
            get
            {
                // GB2312, ISO88591 and Unicode give 8. ASCII, ISO2022JP, Unicode_BEBom, UTF8 and
                // any other value give 0.
                if (EmailTextCharSetCPU == EmailCharacterSet.ASCII ||
                   EmailTextCharSetCPU == EmailCharacterSet.ISO2022JP ||
                   EmailTextCharSetCPU == EmailCharacterSet.Unicode_BEBom ||
                   EmailTextCharSetCPU == EmailCharacterSet.UTF8)
                {
                    return 0;
                }
                else if (EmailTextCharSetCPU == EmailCharacterSet.GB2312
                     || EmailTextCharSetCPU == EmailCharacterSet.ISO88591
                     || EmailTextCharSetCPU == EmailCharacterSet.Unicode)
                {
                    return 8;
                }
                else
                {
                    return 0;
                }
            }
            // The setter discards its value, so the length always follows EmailTextCharSetCPU.
            set { }
        }

        /// <summary>
        /// Network2DhcpIp selects how the address, subnet mask and gateway are shown, and
        /// Network2DhcpDns does the same for both DNS servers. Bit 0 of Network2Option is the flag
        /// shown by GetNetwork2OptionForD8630.
        /// </summary>
        public byte Network2DhcpIp { get; set; }
        public byte Network2DhcpDns { get; set; }
        public byte Network2Option { get; set; }

        public byte[] Network2IpAddress
        {
            get { return this.network2IpAddress; }
            set { this.network2IpAddress = value; }
        }
        public string GetIpAddressNetwork2AsString()
        {
            string IpAddress = string.Empty;
            // A value of 0 formats the stored bytes, 1 shows the DHCP text and 2 shows the data
            // register text. Any other value returns an empty string.
            switch (this.Network2DhcpIp)
            {
                case 0:
                    IpAddress = GetIpAddressStringFromByteArray(this.Network2IpAddress);
                    break;
                case 1:
                    IpAddress = LoadString("IP_SETTING_DHCP");
                    break;
                case 2:
                    IpAddress = LoadString("IP_SETTING_DATA_REGISTER");
                    break;
            }
            return IpAddress;
        }

        public byte[] Network2SubnetMask
        {
            get { return this.network2SubnetMask; }
            set { this.network2SubnetMask = value; }
        }
        public string GetSubnetMaskNetwork2AsString()
        {
            string SubnetMask = string.Empty;
            // Uses the same address mode as the IP address, so the subnet mask never shows DHCP
            // while the address is static.
            switch (this.Network2DhcpIp)
            {
                case 0:
                    SubnetMask = GetIpAddressStringFromByteArray(this.Network2SubnetMask);
                    break;
                case 1:
                    SubnetMask = LoadString("IP_SETTING_DHCP");
                    break;
                case 2:
                    SubnetMask = LoadString("IP_SETTING_DATA_REGISTER");
                    break;
            }
            return SubnetMask;
        }

        public byte[] Network2DefaultGateway
        {
            get { return this.network2DefaultGateway; }
            set { this.network2DefaultGateway = value; }
        }
        public string GetDefaultGatewayNetwork2AsString()
        {
            string DefaultGateway = string.Empty;
            // The gateway follows Network2DhcpIp as well: 0 formats the bytes, 1 and 2 show the
            // DHCP or data register text, and anything else returns "".
            switch (this.Network2DhcpIp)
            {
                case 0:
                    DefaultGateway = GetIpAddressStringFromByteArray(this.Network2DefaultGateway);
                    break;
                case 1:
                    DefaultGateway = LoadString("IP_SETTING_DHCP");
                    break;
                case 2:
                    DefaultGateway = LoadString("IP_SETTING_DATA_REGISTER");
                    break;
            }
            return DefaultGateway;
        }

        public byte[] Network2PrimaryDns
        {
            get { return this.network2PrimaryDns; }
            set { this.network2PrimaryDns = value; }
        }
        public string GetPrimaryDnsServerNetwork2AsString()
        {
            string PrimaryDns = string.Empty;
            // The DNS servers use Network2DhcpDns, not Network2DhcpIp, so DNS can come from DHCP
            // while the address is static.
            switch (this.Network2DhcpDns)
            {
                case 0:
                    PrimaryDns = GetIpAddressStringFromByteArray(this.Network2PrimaryDns);
                    break;
                case 1:
                    PrimaryDns = LoadString("IP_SETTING_DHCP");
                    break;
                case 2:
                    PrimaryDns = LoadString("IP_SETTING_DATA_REGISTER");
                    break;
            }
            return PrimaryDns;
        }

        public byte[] Network2SecondaryDns
        {
            get { return this.network2SecondaryDns; }
            set { this.network2SecondaryDns = value; }
        }
        public string GetSecondaryDnsServerNetwork2AsString()
        {
            string SecondaryDns = string.Empty;

            // Follows the same Network2DhcpDns switch as the primary server, with other values
            // returning an empty string.
            switch (Network2DhcpDns)
            {
                case 0:
                    SecondaryDns = GetIpAddressStringFromByteArray(this.Network2SecondaryDns);
                    break;
                case 1:
                    SecondaryDns = LoadString("IP_SETTING_DHCP");
                    break;
                case 2:
                    SecondaryDns = LoadString("IP_SETTING_DATA_REGISTER");
                    break;
            }
            return SecondaryDns;
        }

        public byte[] Network2HostName
        {
            get { return this.network2HostName; }
            set { this.network2HostName = value; }
        }
        public string GetNetwork2OptionForD8630()
        {
            string strReturn;

            // Only bit 0 is tested. For example, 0x03 shows enabled and 0x02 shows disabled.
            if ((this.Network2Option & 0x01) == 0x01)
            {
                strReturn = LoadString("IDS_ENABLED");
            }
            else
            {
                strReturn = LoadString("IDS_DISABLED");
            }

            return strReturn;
        }

        /// <summary>
        /// The keep/clear ranges are held here as 4-byte numbers.
        /// </summary>
        protected override void GetKeepClearRange(EnumOperandTypes operandType, out uint first, out uint last)
        {
            // DataRegister, and any operand type not listed, falls to the default branch, so an
            // unexpected type gets the data register range rather than an error. The M10000 and
            // D10000-style properties below are not read here.
            switch (operandType)
            {
                case EnumOperandTypes.InternalRelay: first = InternalRelayFirstOperand; last = InternalRelayLastOperand; break;
                case EnumOperandTypes.ShiftRegister: first = ShiftRegisterFirstOperand; last = ShiftRegisterLastOperand; break;
                case EnumOperandTypes.Counter: first = CounterFirstOperand; last = CounterLastOperand; break;
                default: first = DataRegisterFirstOperand; last = DataRegisterLastOperand; break;
            }
        }

        /// <summary>
        /// Each range property is a plain pass-through to its backing field, with no check that
        /// first is at most last.
        /// </summary>
        public uint InternalRelayFirstOperand
        {
            get { return this.internalRelayFirstOperand; }
            set { this.internalRelayFirstOperand = value; }
        }

        public uint InternalRelayLastOperand
        {
            get { return this.internalRelayLastOperand; }
            set { this.internalRelayLastOperand = value; }
        }

        public uint ShiftRegisterFirstOperand
        {
            get { return this.shiftRegisterFirstOperand; }
            set { this.shiftRegisterFirstOperand = value; }
        }

        public uint ShiftRegisterLastOperand
        {
            get { return this.shiftRegisterLastOperand; }
            set { this.shiftRegisterLastOperand = value; }
        }

        public uint CounterFirstOperand
        {
            get { return this.counterFirstOperand; }
            set { this.counterFirstOperand = value; }
        }

        public uint CounterLastOperand
        {
            get { return this.counterLastOperand; }
            set { this.counterLastOperand = value; }
        }

        public uint DataRegisterLastOperand
        {
            get { return this.dataRegisterLastOperand; }
            set { this.dataRegisterLastOperand = value; }
        }

        public uint DataRegisterFirstOperand
        {
            get { return this.dataRegisterFirstOperand; }
            set { this.dataRegisterFirstOperand = value; }
        }

        /// <summary>
        /// These extended-range bounds are stored separately from the four ranges that
        /// GetKeepClearRange returns.
        /// </summary>
        public uint InternalRelayFirstOperandM10000
        {
            get { return this.internalRelayFirstOperandM10000; }
            set { this.internalRelayFirstOperandM10000 = value; }
        }

        public uint InternalRelayLastOperandM17497
        {
            get { return this.internalRelayLastOperandM17497; }
            set { this.internalRelayLastOperandM17497 = value; }
        }

        public uint DataRegisterFirstOperandD10000
        {
            get { return this.dataRegisterFirstOperandD10000; }
            set { this.dataRegisterFirstOperandD10000 = value; }
        }

        public uint DataRegisterLastOperandD55999
        {
            get { return this.dataRegisterLastOperandD55999; }
            set { this.dataRegisterLastOperandD55999 = value; }
        }
        public uint DataRegisterFirstOperandD70000
        {
            get { return this.dataRegisterFirstOperandD70000; }
            set { this.dataRegisterFirstOperandD70000 = value; }
        }
        public uint DataRegisterLastOperandD89999
        {
            get { return this.dataRegisterLastOperandD89999; }
            set { this.dataRegisterLastOperandD89999 = value; }
        }

        /// <summary>
        /// The getter returns the backing array itself rather than a copy, so changing its elements
        /// changes the stored timeout.
        /// </summary>
        public byte[] Ping2Timeout
        {
            get { return this.pingSettings2Timeout; }
            set { this.pingSettings2Timeout = value; }
        }

    }
}
