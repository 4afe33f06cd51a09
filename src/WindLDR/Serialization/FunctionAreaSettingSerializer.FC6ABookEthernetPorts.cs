/*
 * Writes the ethernet-port settings of an FC6A Book PLC into the settings export, along with
 * shared helpers for network management, read/write protection and serial-port protocols. Each
 * method builds a localized label, prefixes it with strTab, str2Tabs, str3Tabs or str4Tabs to give
 * its nesting depth, gets the display value from the settings object, and passes the pair to
 * ProcessValues together with the shared streamWriter. Rows come out in exactly the order of the
 * calls, and a row with an empty value acts as a group header for the deeper rows after it. Many
 * rows appear only when a controlling setting is on. Port 1 hands BACnet and MQTT details to
 * ListBACnetIP and ListMQTT, and port 2 hands EtherNet/IP details to ListEtherNETIP; those three
 * read their data from the ladder.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        #region Export Function Area Settings

        #region FC6A

        /// <summary>
        /// Writes the port 1 rows in a fixed order: addressing, network management (SNTP and ping),
        /// e-mail, web server, FTP client, FTP server, BACnet and MQTT. Almost every value comes
        /// from fas. The ladder is read only for FTP client entries, FTP server names and the
        /// BACnet and MQTT details. Moving a block of calls moves its rows in the export, because
        /// nothing here sorts or groups the output.
        /// </summary>
        private void ListEthernetPort1ForFC6ABook(FAS_FC6A_Book fas, ILadder ladder)
        {
            // Ethernet Port 1 Network Settings
            string strProperty = strTab + xmlResourceManager.GetMLString("NETWORK_SETTINGS_1");
            // The empty value makes this a header row: only the label is meaningful, and the
            // following str2Tabs rows sit one level beneath it.
            string strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // IP Address
            strProperty = str2Tabs + xmlResourceManager.GetMLString("IP_ADDRESS_0");
            // The address values are passed through exactly as the fas getters return them; this
            // method does no formatting of its own.
            strValue = fas.GetIpAddressAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Subnet Mask
            strProperty = str2Tabs + xmlResourceManager.GetMLString("SUBNET_MASK_1");
            strValue = fas.GetSubnetMaskAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Default Gateway
            strProperty = str2Tabs + xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            strValue = fas.GetDefaultGatewayAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Primary DNS Server
            strProperty = str2Tabs + xmlResourceManager.GetMLString("PRIMARY_DNS_SERVER_1");
            strValue = fas.GetPrimaryDnsServerAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Secondary DNS Server
            strProperty = str2Tabs + xmlResourceManager.GetMLString("SECONDARY_DNS_SERVER_1");
            strValue = fas.GetSecondaryDnsServerAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Network Option for D8303
            strProperty = str2Tabs + xmlResourceManager.GetMLString("ENABLE_D8303");
            strValue = fas.GetNetworkOptionForD8303();
            ProcessValues(strProperty, strValue, streamWriter);

            // Network Management Settings
            strProperty = strTab + xmlResourceManager.GetMLString("NETWORK_MANAGEMENT_1");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // Enable SNTP Adjustment
            strProperty = str2Tabs + xmlResourceManager.GetMLString("ENABLE_SNTP_ADJUSTMENT_0");
            // The SNTP enabled or disabled row is always written. The server rows below are added
            // only when GetSntpClockAdjustmentEnabled returns true, so a disabled SNTP setting
            // exports just this single row.
            strValue = fas.GetSntpClockAdjustmentEnabledAsString();
            ProcessValues(strProperty, strValue, streamWriter);
                
            // If Enable SNTP Adjustment is enabled, list the SNTP server settings
            if (fas.GetSntpClockAdjustmentEnabled())
            {
                // This reuses the IP_ADDRESS_0 label that the port address also uses, so the SNTP
                // server IP row differs from the port IP row only by its position in the SNTP
                // group.
                strProperty = str2Tabs + xmlResourceManager.GetMLString("IP_ADDRESS_0");
                strValue = fas.GetSntpServerAsString();
                ProcessValues(strProperty, strValue, streamWriter);

                strProperty = str2Tabs + xmlResourceManager.GetMLString("HOST_NAME_1");
                strValue = fas.GetSntpHostNameAsString();
                ProcessValues(strProperty, strValue, streamWriter);
                
                strProperty = str2Tabs + xmlResourceManager.GetMLString("SNTP_SERVER_PORT_1");
                strValue = fas.GetSntpServerPortAsString();
                ProcessValues(strProperty, strValue, streamWriter);

                strProperty = str2Tabs + xmlResourceManager.GetMLString("SNTP_TIME_ZONE_1");
                strValue = fas.GetSntpTimezoneAsString();
                ProcessValues(strProperty, strValue, streamWriter);

                strProperty = str2Tabs + xmlResourceManager.GetMLString("AUTOMATIC_ACQUISITION_1");
                // The automatic acquisition value is written as text, and the same text then
                // decides whether the cycle and power-on rows follow.
                strValue = fas.GetAutoAcqusition();
                ProcessValues(strProperty, strValue, streamWriter);
                // This is a string comparison, not a flag test. The text from GetAutoAcqusition
                // must equal the localized IDS_ENABLE resource exactly, or both nested rows are
                // skipped. The getter is called a second time here instead of reusing strValue.
                if (fas.GetAutoAcqusition() == xmlResourceManager.GetMLString("IDS_ENABLE"))
                {
                    // str3Tabs nests the cycle and power-on rows one level under the automatic
                    // acquisition row.
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("CYCLE_1");
                    strValue = fas.GetCycleInfo();
                    ProcessValues(strProperty, strValue, streamWriter);

                    strProperty = str3Tabs + xmlResourceManager.GetMLString("POWER_ON_1");
                    strValue = fas.GetPowerOn();
                    ProcessValues(strProperty, strValue, streamWriter);
                }
            }

            // Ping command timeout
            strProperty = str2Tabs + xmlResourceManager.GetMLString("PING_TIMEOUT_1");
            // The ping timeout sits outside the SNTP condition, so it is written whether or not
            // SNTP adjustment is enabled.
            strValue = fas.GetPingTimeoutAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_SETTINGS_0\0E-mail Settings
            strProperty = strTab + xmlResourceManager.GetMLString("EMAIL_SETTINGS_0");
            // The e-mail block opens with two header rows at successive depths (strTab, then
            // str2Tabs), and the server fields then follow at str3Tabs.
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_GENERAL_SETTINGS_0|General Settings:|0E-mail General Settings:
            strProperty = str2Tabs + xmlResourceManager.GetMLString("EMAIL_GENERAL_SETTINGS_0");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_SMTP_SERVER_1|SMTP Server:|0Specify SMTP Server:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("EMAIL_SMTP_SERVER_1");
            strValue = fas.GetSmtpServerAddressCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // SMTP_SERVER_PORT_1|SMTP Server Port:|0The TCP port number of SMTP server that is used in SSL/TLS connection:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("SMTP_SERVER_PORT_1");
            strValue = fas.GetSmtpServerPortCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_SENDER_ADDRESS_1|Sender Address:|0Specify Sender's Address:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("EMAIL_SENDER_ADDRESS_1");
            strValue = fas.GetSenderEmailAddressCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_SENDER_NAME_1|Sender Name:|0Specify Sender's Name:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("EMAIL_SENDER_NAME_1");
            strValue = fas.GetSenderNameCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_USE_SECURE_CONNECTION_0|Use Secure Connection (SSL/TLS):|0Secure Connection:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("EMAIL_USE_SECURE_CONNECTION_0");
            strValue = fas.GetUseSSLCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_SMTP_AUTH_OPTIONAL_SETTING_0|SMTP AUTH Setting:|0SMTP AUTH Setting:
            strProperty = str2Tabs + xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_OPTIONAL_SETTING_0");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_SMTP_AUTH_REQUIRED_1|Required:|0SMTP AUTH Required:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_REQUIRED_1");
            // The SMTP AUTH required row is always written. The account name, password and method
            // rows appear only when the boolean getter GetSmtpAuthenticationEnabledCPU is true,
            // and they are nested at str4Tabs.
            strValue = fas.GetSmtpAuthenticationEnabledCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            if (fas.GetSmtpAuthenticationEnabledCPU())
            {
                // EMAIL_ACCOUNT_NAME_1|Account Name:|0Account Name:
                strProperty = str4Tabs + xmlResourceManager.GetMLString("EMAIL_ACCOUNT_NAME_1");
                strValue = fas.GetSmtpAuthUserNameCPUAsString();
                ProcessValues(strProperty, strValue, streamWriter);
                
                // EMAIL_ACCOUNT_PASSWORD_1|Account Password:|0Account Password:
                strProperty = str4Tabs + xmlResourceManager.GetMLString("EMAIL_ACCOUNT_PASSWORD_1");
                // Whatever text GetSmtpAuthPasswordCPUAsString returns is written unchanged; this
                // method applies no transformation to it.
                strValue = fas.GetSmtpAuthPasswordCPUAsString();
                ProcessValues(strProperty, strValue, streamWriter);

                // EMAIL_SMTP_AUTH_METHOD_1|SMTP AUTH:|0SMTP AUTH:
                strProperty = str4Tabs + xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_METHOD_1");
                strValue = fas.GetSmtpAuthenticationMethodCPUAsString();
                ProcessValues(strProperty, strValue, streamWriter);
            }

            // DR_CONFIGUREE_MAIL_SETTINGS_1|Use DR For Configurable Mail Settings:|0Use DR For Configurable Mail Settings:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("DR_CONFIGUREE_MAIL_SETTINGS_1");
            // The data-register mail row is outside the SMTP AUTH condition, so it is written at
            // str3Tabs even when authentication is off.
            strValue = fas.GetUseDataRegisterForConfEmailSettingCPU();
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_TEXT_ENCODING_GROUP_0|Emal Text Encoding:|0E-mail Text Encoding:
            strProperty = str2Tabs + xmlResourceManager.GetMLString("EMAIL_TEXT_ENCODING_GROUP_0");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // TEXT_CHAR_SET_1|Text Character Set:|0Text Character Set:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("TEXT_CHAR_SET_1");
            strValue = fas.GetEmailTextCharacterSetCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // EMAIL_TEXT_ENCODE_TYPE_1|Text Encoding Type:|0Text Encoding Type:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("EMAIL_TEXT_ENCODE_TYPE_1");
            strValue = fas.GetEmailTextEncodingTypeCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Decimal Symbol
            strProperty = str3Tabs + xmlResourceManager.GetMLString("DECIMAL_SYMBOL_1");
            strValue = fas.GetEmailDecimalSymbolCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // SEPERATOR_1|Seperator:|0Seperator:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("SEPERATOR_1");
            strValue = fas.GetEmailSeperatingCharacterlCPUAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // WEB_SERVER|Web Server|0Web Server
            strProperty = strTab + xmlResourceManager.GetMLString("WEB_SERVER");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);


            // WEB_SERVER_SETTINGS|Web Server Settings:|0Web Server Settings:
            strProperty = str2Tabs + xmlResourceManager.GetMLString("WEB_SERVER_SETTINGS");
            // The web server state becomes localized Enabled or Disabled text here. When the
            // server is disabled, the whole block that follows is omitted: SSL, user settings,
            // user web page, replace option and HMI configuration. The next row written is then
            // the FTP client header.
            strValue = fas.IsEnableWebServerCPU() ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
            ProcessValues(strProperty, strValue, streamWriter);
            if (fas.IsEnableWebServerCPU())
            {
                //WEB_SERVER_PORT_0|Web Server Port:|0Web Server Port:
                strProperty = str3Tabs + xmlResourceManager.GetMLString("WEB_SERVER_PORT_0");
                strValue = fas.GetWebServerPortCPU();
                ProcessValues(strProperty, strValue, streamWriter);

                //FTP_SERVER_USE_SECURE_CONNECTION_0|Allow only secure connection (SSL/TLS) to connect|0Secure Connection Setting:
                strProperty = str3Tabs + xmlResourceManager.GetMLString("FTP_SERVER_USE_SECURE_CONNECTION_0", "Allow only secure connection (SSL/TLS) to connect");
                strValue = fas.WSSSSLTLS_EnableSSLTLS ? xmlResourceManager.GetMLString("IDS_ENABLED", "Enabled") : xmlResourceManager.GetMLString("IDS_DISABLED", "Disabled");
                ProcessValues(strProperty, strValue, streamWriter);

                // The certificate row exists only when SSL/TLS is on. Its value is either the "Use
                // embedded ones" text or the "Specify" text.
                if (fas.WSSSSLTLS_EnableSSLTLS)
                {
                    //WEB_SERVER_CERTIFICATE_AND_PRIVATE_KEY_0|Certificate and private key
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("WEB_SERVER_CERTIFICATE_AND_PRIVATE_KEY_0", "Certificate and private key");
                    strValue = fas.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey ? xmlResourceManager.GetMLString("WEB_SERVER_USE_EMBEDDED_ONES_1", "Use embedded ones") : xmlResourceManager.GetMLString("WEB_SERVER_SPECIFY_0", "Specify");
                    ProcessValues(strProperty, strValue, streamWriter);
                }
                // The SD card row needs SSL/TLS on and the embedded certificate off. With SSL on
                // and embedded true, only the certificate row appears, reading "Use embedded
                // ones". With SSL on and embedded false, both rows appear. With SSL off, neither
                // does.
                if (fas.WSSSSLTLS_EnableSSLTLS && !fas.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey)
                {
                    //WEB_SERVER_USE_DATA_THAT_ARE_DOWNLOADED_FROM_SD_MEMORY_CARD_0|Use data which are downloaded from SD memory card
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("WEB_SERVER_USE_DATA_THAT_ARE_DOWNLOADED_FROM_SD_MEMORY_CARD_0", "Use data that are download from SD memory card");
                    strValue = fas.WSSSSLTLS_SaveLocation ? xmlResourceManager.GetMLString("IDS_ENABLED", "Enabled") : xmlResourceManager.GetMLString("IDS_DISABLED", "Disabled");
                    ProcessValues(strProperty, strValue, streamWriter);
                }
                
                // User Settings
                strProperty = str2Tabs + xmlResourceManager.GetMLString("USER_SETTINGS");
                strValue = string.Empty;
                ProcessValues(strProperty, strValue, streamWriter);

                //COMPARISON_HMI_ACCESS_TO_WEB_SERVER_0|Comparison of HMI access to Web Server:|0Comparison of HMI access to Web Server:
                strProperty = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_HMI_ACCESS_TO_WEB_SERVER_0");
                // A true IsWSUserSettingsCPU shows the multi-user label and a false one shows the
                // single-user label. Only in the single-user case are the user name and password
                // rows written beneath it.
                strValue = fas.IsWSUserSettingsCPU() ? xmlResourceManager.GetMLString("COMPARISON_HMI_MULTI_USER_0") : xmlResourceManager.GetMLString("COMPARISON_HMI_SINGLE_USER_0");
                ProcessValues(strProperty, strValue, streamWriter);
                if (!fas.IsWSUserSettingsCPU())
                {
                    //Comparison of HMI access to Web Server
                    //USER_NAME_0|User Name:|0User Name:
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("USER_NAME_0");
                    strValue = fas.GetWebServerUserNameCPU();
                    ProcessValues(strProperty, strValue, streamWriter);

                    //IDS_PASSWORD|Password|0Password
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("IDS_PASSWORD");
                    // GetActualWebServerPasswordCPU gives one asterisk per character, so the
                    // password itself is not written into the export.
                    strValue = fas.GetActualWebServerPasswordCPU();
                    ProcessValues(strProperty, strValue, streamWriter);
                }

                // User Web Page
                strProperty = str2Tabs + xmlResourceManager.GetMLString("USER_WEB_PAGE");
                strValue = string.Empty;
                ProcessValues(strProperty, strValue, streamWriter);

                //DATA_REGISTER_MONITORING_01|Data Register Monitoring|0Data Register Monitoring
                strProperty = str3Tabs + xmlResourceManager.GetMLString("DATA_REGISTER_MONITORING_01");
                // The data register monitoring state is always written inside the web server
                // block. The two interval rows follow only when EnableDataRegisterMonitoringCPU is
                // true.
                strValue = fas.EnableDataRegisterMonitoringCPU ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                ProcessValues(strProperty, strValue, streamWriter);

                if (fas.EnableDataRegisterMonitoringCPU)
                {
                    //MONITORING_INTERVAL_01|Monitoring Interval|0Monitoring Interval
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("MONITORING_INTERVAL_01");
                    // The interval number is written with a literal, unlocalized " ms" suffix, so
                    // 500 becomes "500 ms". The trend interval below is formatted the same way.
                    strValue = fas.MonitoringIntervalCPU.ToString() + " ms";
                    ProcessValues(strProperty, strValue, streamWriter);

                    //TREND_MONITOR_INTERVAL_01|Trend Monitor Interval|0Trend Monitor Interval
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("TREND_MONITOR_INTERVAL_01");
                    strValue = fas.TrendMonitorIntervalCPU.ToString() + " ms";
                    ProcessValues(strProperty, strValue, streamWriter);
                }

                //REPLACE_OPTION_0|Replace Option:|0Replace Option:
                strProperty = str2Tabs + xmlResourceManager.GetMLString("REPLACE_OPTION_0");
                strValue = string.Empty;
                ProcessValues(strProperty, strValue, streamWriter);

                //WEB_SERVER_REQUIRE_USER_NAME_AND_PASSWORD_BEFORE_CGI_PROGRAM_IS_EXECUTED_0 | Require user name and password before CGI program is executed
                strProperty = str3Tabs + xmlResourceManager.GetMLString("WEB_SERVER_REQUIRE_USER_NAME_AND_PASSWORD_BEFORE_CGI_PROGRAM_IS_EXECUTED_0", "Require user name and password before CGI program is executed");
                // The CGI credential option is a plain boolean rendered as Enabled or Disabled. It
                // is always present when the web server block is written.
                strValue = fas.WSSOption_RequireUsernamePassBeforeCGIForCPU ? xmlResourceManager.GetMLString("IDS_ENABLED", "Enabled") : xmlResourceManager.GetMLString("IDS_DISABLED","Disabled");
                ProcessValues(strProperty, strValue, streamWriter);

                // Redirect Target
                strProperty = str3Tabs + xmlResourceManager.GetMLString("REDIRECT_TARGET_01");
                // RedirectLocationCPU is normally written as it stands. Only the two sentinel
                // values are treated differently: they double as resource keys and are replaced
                // with their translated text, so the export shows the localized wording instead of
                // the key. Any other value, such as a page location, passes through unchanged.
                strValue = fas.RedirectLocationCPU;
                if (fas.RedirectLocationCPU == "DISABLE_REDIRECT" || fas.RedirectLocationCPU == "SYSTEM_WEB_TOP_PAGE")
                {
                    strValue = xmlResourceManager.GetMLString(fas.RedirectLocationCPU);
                }
                ProcessValues(strProperty, strValue, streamWriter);

                //HMI_MODULE_CONFIGURATION_USE_SYSTEM_WEB_0|HMI Module Configuration:|0HMI Module Configuration:
                strProperty = str3Tabs + xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION_USE_SYSTEM_WEB_0");
                // The system web page state is always written. The language row appears only when
                // IsSystemWebPageUsedCPU is true, and the web page editor row after it is written
                // in either case.
                strValue = fas.IsSystemWebPageUsedCPU() ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                ProcessValues(strProperty, strValue, streamWriter);
                if (fas.IsSystemWebPageUsedCPU())
                {
                    //LANGUAGE_01|Language|0Language
                    strProperty = str3Tabs + xmlResourceManager.GetMLString("LANGUAGE_01");
                    strValue = fas.WebServerSelectedLanguageCPU;
                    ProcessValues(strProperty, strValue, streamWriter);
                }

                //HMI_MODULE_CONFIGURATION_USE_WEB_PAGE_EDITOR_0|Use Web Page Editors:|0Use Web Page Editors:
                strProperty = str3Tabs + xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION_USE_WEB_PAGE_EDITOR_0");
                strValue = fas.IsWebPageEditorUsedCPU() ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                ProcessValues(strProperty, strValue, streamWriter);
            }

            // FTP_CLIENT_TITLE_0|FTP FTP Client|0FTP(FTP Client):
            strProperty = strTab + xmlResourceManager.GetMLString("FTP_CLIENT_TITLE_0");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // FTP_CLIENT_ENABLE_0|Enable FTP Client|0Enable FTP Client:
            strProperty = str2Tabs + xmlResourceManager.GetMLString("FTP_CLIENT_ENABLE_0");
            strValue = fas.EnableFTPClient ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
            ProcessValues(strProperty, strValue, streamWriter);

            // When the FTP client is enabled, exactly 16 numbered entries are written, each with
            // source, destination and files-to-transfer rows. When it is disabled, only the enable
            // row is exported.
            if (fas.EnableFTPClient)
            {
                //local function to get FTP server name
                var getFTPServerName = new Func<int, System.Collections.Generic.List<IFTPServerInfo>, string>((no, serverList) =>
                {
                    foreach (IFTPServerInfo info in serverList)
                    {
                        if (no == info.NumberOfFTPServer)
                        {
                            return string.Format(XMLResourceManager.Default.GetMLString("FTP_CLIENT_FTP_SERVER_0", "{0}:{1}"), no.ToString(), info.ServerName);
                        }
                    }

                    return XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card");
                });

                //local function to get FTPClient file type
                var getClientFileType = new Func<IFTPClientSettingInfo, string>((setting) =>
                {
                    if (!String.IsNullOrEmpty(setting.TransferFilename))
                    {
                        return setting.TransferFilename;
                    }

                    switch(setting.TransferCondition)
                    {
                        case FTPClientSettingCondition.Eternal_All_File:
                            return XMLResourceManager.Default.GetMLString("FTP_CLIENT_ALL_FILES_0", "All files");
                        case FTPClientSettingCondition.Eternal_Only_Latest_File:
                            return XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_LATEST_FILE_0", "Only latest file");
                        case FTPClientSettingCondition.File_Updated_Within_24Hour:
                            return XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_24H_0", "Files updated within 24 hours");
                        case FTPClientSettingCondition.File_Updated_Within_7Day:
                            return XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_7D_0", "Files updated within 7 days");
                        default:
                            return XMLResourceManager.Default.GetMLString("FTP_CLIENT_ALL_FILES_0", "All files");
                    }
                });

                // The client settings are read once. Entry i+1 in the loop always shows
                // clientSettings[i], so the list order decides the entry numbers.
                var clientSettings = ladder.FTPClientSetting.GetFTPClientSetting();

                // Always exactly 16 entries are written. If the list holds fewer, the remaining
                // entries get header and field rows with empty values; if it holds more, items
                // past index 15 are not exported. For example, a Count of 3 fills entries 1 to 3
                // and leaves 4 to 16 blank.
                for (int i = 0; i < 16; i++)
                {
                    // The entry label joins the localized prefix with the 1-based number, so i = 0
                    // gives the prefix followed by "1". The empty value makes it a header for the
                    // three str4Tabs rows.
                    strProperty = str3Tabs + string.Format("{0}{1}", xmlResourceManager.GetMLString("FTP_CLIENT_NO_0"), i + 1);
                    strValue = string.Empty;
                    ProcessValues(strProperty, strValue, streamWriter);

                    // These start empty so that entries beyond the configured count still emit
                    // their three rows, with blank values.
                    string source = string.Empty;
                    string dest = string.Empty;
                    string filetype = string.Empty;

                    if (i < clientSettings.Count)
                    {
                        // The Source and Destination Target values are cast to int and looked up
                        // as server numbers. The server list is fetched again for each lookup, so
                        // twice per configured entry.
                        source = getFTPServerName((int)clientSettings[i].Source.Target, ladder.FTPServerList.GetFTPServerList());
                        dest = getFTPServerName((int)clientSettings[i].Destination.Target, ladder.FTPServerList.GetFTPServerList());
                        filetype = getClientFileType(clientSettings[i]);
                    }
                    
                    strProperty = str4Tabs + xmlResourceManager.GetMLString("FTP_CLIENT_SOURCE_0");
                    strValue = source;
                    ProcessValues(strProperty, strValue, streamWriter);

                    strProperty = str4Tabs + xmlResourceManager.GetMLString("FTP_CLIENT_DESTINATION_0");
                    strValue = dest;
                    ProcessValues(strProperty, strValue, streamWriter);

                    strProperty = str4Tabs + xmlResourceManager.GetMLString("FTP_CLIENT_FILES_TO_TRANSFER_0");
                    strValue = filetype;
                    ProcessValues(strProperty, strValue, streamWriter);
                }
            }

            // FTP_SERVER_TITLE_0|FTP Server|0FTP(FTP Server):
            strProperty = str2Tabs + xmlResourceManager.GetMLString("FTP_SERVER_TITLE_0");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // FTP_SERVER_ENABLE_0|Enable FTP Server|0Enable FTP Server:
            strProperty = str3Tabs + xmlResourceManager.GetMLString("FTP_SERVER_ENABLE_0");
            strValue = fas.EnableFTPServer ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
            ProcessValues(strProperty, strValue, streamWriter);

            if (fas.EnableFTPServer)
            {
                //FTP_SERVER_SETTINGS_TIMEOUT_MIN_1|Timeout (min) [1-60]|0Timeout (min) [1-60]:
                strProperty = str4Tabs + xmlResourceManager.GetMLString("FTP_SERVER_SETTINGS_TIMEOUT_MIN_1");
                // The timeout is divided by 60 and truncated to whole minutes: 150 gives 2, 60
                // gives 1, and anything below 60 gives 0.
                strValue = ((int)(fas.TimeoutFTPServer / 60)).ToString();
                ProcessValues(strProperty, strValue, streamWriter);

                //FTP_SERVER_USE_SECURE_CONNECTION_0|Use Secure Connection:|0 Use Secure Connection (SSL/TLS):
                strProperty = str4Tabs + xmlResourceManager.GetMLString("FTP_SERVER_USE_SECURE_CONNECTION_0");
                strValue = fas.EnableSSLFTPServer ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                ProcessValues(strProperty, strValue, streamWriter);
            }

            // BACNET_TITLE_1|BACnet Settings|0BACnet Settings
            strProperty = strTab + xmlResourceManager.GetMLString("BACNET_TITLE_1");
            // The BACnet header row carries the enabled text from GetUseBACNetAsString. The detail
            // rows depend separately on the EnableBACnet property.
            strValue = fas.GetUseBACNetAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // If Use BACnet Settings is enabled, retrieve data from ladder
            if (fas.EnableBACnet)
            {
                // ListBACnetIP takes both fas and the ladder and writes its rows directly after
                // the BACnet header.
                ListBACnetIP(fas, ladder);
            }

            // MQTT_MQTT_SETINGS_0|MQTT|0MQTT:
            strProperty = strTab + xmlResourceManager.GetMLString("MQTT_MQTT_SETINGS_0");
            // MQTT follows the same pattern: the header row carries the enabled text, and ListMQTT
            // adds details only when EnableMQTT is true.
            strValue = fas.GetUseMQTTSettingsAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // If Use MQTT Settings is enabled, retrieve data from ladder
            if (fas.EnableMQTT)
            {
                // ListMQTT takes only the ladder, so all MQTT detail values come from there and
                // not from fas.
                ListMQTT(ladder);
            }
        }

        /// <summary>
        /// Writes the port 2 rows: addressing through the Network2 getters, the network management
        /// header with its own ping timeout, and EtherNet/IP. Port 2 has no SNTP, e-mail, web
        /// server, FTP, BACnet or MQTT rows. Its labels are the same as port 1's, so the two ports'
        /// rows are told apart only by where the caller places each call in the export.
        /// </summary>
        private void ListEthernetPort2ForFC6ABook(FAS_FC6A_Book fas, ILadder ladder)
        {
            // Ethernet Port 2 Network Settings
            string strProperty = strTab + xmlResourceManager.GetMLString("NETWORK_SETTINGS_1");
            string strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // IP Address
            strProperty = str2Tabs + xmlResourceManager.GetMLString("IP_ADDRESS_0");
            strValue = fas.GetIpAddressNetwork2AsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Subnet Mask
            strProperty = str2Tabs + xmlResourceManager.GetMLString("SUBNET_MASK_1");
            strValue = fas.GetSubnetMaskNetwork2AsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Default Gateway
            strProperty = str2Tabs + xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            strValue = fas.GetDefaultGatewayNetwork2AsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Primary DNS Server
            strProperty = str2Tabs + xmlResourceManager.GetMLString("PRIMARY_DNS_SERVER_1");
            strValue = fas.GetPrimaryDnsServerNetwork2AsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Secondary DNS Server
            strProperty = str2Tabs + xmlResourceManager.GetMLString("SECONDARY_DNS_SERVER_1");
            strValue = fas.GetSecondaryDnsServerNetwork2AsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Network Option for D8630
            strProperty = str2Tabs + xmlResourceManager.GetMLString("ENABLE_D8630");
            strValue = fas.GetNetwork2OptionForD8630();
            ProcessValues(strProperty, strValue, streamWriter);

            // Network Management Settings
            strProperty = strTab + xmlResourceManager.GetMLString("NETWORK_MANAGEMENT_1");
            strValue = string.Empty;
            ProcessValues(strProperty, strValue, streamWriter);

            // Ping command timeout
            strProperty = str2Tabs + xmlResourceManager.GetMLString("PING_TIMEOUT_1");
            // Port 2 uses its own ping timeout getter, separate from the GetPingTimeoutAsString
            // used for port 1.
            strValue = fas.GetPing2TimeoutAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Enable EtherNet/IP Settings
            strProperty = strTab + xmlResourceManager.GetMLString("IPSETTINGS_ETHERNET_IP_TITLE_0", "EtherNet/IP Settings"); // EtherNet/IP Settings
            // The EtherNet/IP header row and its enabled text are written in all cases; only the
            // details below depend on the flag bit.
            strValue = fas.GetUseEtherNETIPAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Only the lowest bit of EnableEtherNetIP is tested and the higher bits are ignored.
            // For example, 0x03 lists the details and 0x02 does not.
            if((fas.EnableEtherNetIP & 0x01) == 0x01)
            {
                ListEtherNETIP(ladder);
            }
        }

        /// <summary>
        /// Writes network management settings for any IFunctionAreaSettings: the SNTP enable row,
        /// then server, port and time zone only when SNTP is enabled, then the ping timeout.
        /// Everything starts at strTab, and unlike port 1 there are no host name or automatic
        /// acquisition rows.
        /// </summary>
        private void ListNetworkManagementSettingsData(IFunctionAreaSettings fas)
        {
            // Enable SNTP Adjustment
            string strProperty = strTab + xmlResourceManager.GetMLString("ENABLE_SNTP_ADJUSTMENT_0");
            string strValue = fas.GetSntpClockAdjustmentEnabledAsString();
            ProcessValues(strProperty, strValue, streamWriter);

            if (fas.GetSntpClockAdjustmentEnabled())
            {
                // SNTP Server
                strProperty = str2Tabs + xmlResourceManager.GetMLString("SNTP_SERVER_NAME_1");
                // This variant labels the server with SNTP_SERVER_NAME_1, where port 1 uses the IP
                // address label for the same getter.
                strValue = fas.GetSntpServerAsString();
                ProcessValues(strProperty, strValue, streamWriter);

                // SNTP Server Port
                strProperty = str2Tabs + xmlResourceManager.GetMLString("SNTP_SERVER_PORT_1");
                strValue = fas.GetSntpServerPortAsString();
                ProcessValues(strProperty, strValue, streamWriter);

                // Time Zone
                strProperty = str2Tabs + xmlResourceManager.GetMLString("SNTP_TIME_ZONE_1");
                strValue = fas.GetSntpTimezoneAsString();
                ProcessValues(strProperty, strValue, streamWriter);
            }

            // Ping command timeout
            strProperty = strTab + xmlResourceManager.GetMLString("PING_TIMEOUT_1");
            strValue = fas.GetPingTimeoutAsString();
            ProcessValues(strProperty, strValue, streamWriter);
        }

        #endregion

        #region Read/Write Protect

        /// <summary>
        /// Writes the read and write protection rows using the caller's texts unchanged, so all
        /// formatting of those values happens in the caller.
        /// </summary>
        void ListReadWriteProtectProgramValues(string strRead, string strWrite)
        {
            // Read Protect
            string strProperty = str2Tabs + xmlResourceManager.GetMLString("READ_PROTECT", "Read Protect");
            string strValue = strRead;
            ProcessValues(strProperty, strValue, streamWriter);
            
            // Write Protect
            strProperty = str2Tabs + xmlResourceManager.GetMLString("WRITE_PROTECT", "Write Protect");
            strValue = strWrite;
            ProcessValues(strProperty, strValue, streamWriter);
        }

        #endregion

        #region Maintenance Protocol

        /// <summary>
        /// Lists the same serial fields as ListMaintenanceProtocol, with different labels for baud
        /// rate and device number, and never writes a mode selection row. portNumber is passed
        /// unchanged to every getter.
        /// </summary>
        void ListMaintenanceProtocolForFC6A(IFunctionAreaSettings fas, int portNumber)
        {
            //Baud Rate (bps)
            string strProperty = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_BPS_0");
            // Removes every colon from the localized baud rate label, so a label that ends with a
            // colon is written without it.
            strProperty = strProperty.Replace(":", string.Empty);
            string strValue = fas.GetPortBaudRate(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Data Bits
            strProperty = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBits(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Parity
            strProperty = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParity(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Stop Bits
            strProperty = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBit(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Receive Timeout (10ms)
            strProperty = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_5", "Receive Timeout (10ms)");
            // The receive timeout is written as the getter's number through ToString, with no
            // conversion to milliseconds.
            strValue = fas.GetPortTimeoutWith10ms(portNumber).ToString();
            ProcessValues(strProperty, strValue, streamWriter);
            
            // Device No.
            strProperty = str2Tabs + xmlResourceManager.GetMLString("DEVICE_NUMBER_2");
            // The device row uses the DEVICE_NUMBER_2 label, whereas ListMaintenanceProtocol uses
            // DEVICE_NO_0 for the same getter.
            strValue = fas.GetPortCommunicationDevice(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);
        }

        /// <summary>
        /// Writes the maintenance protocol rows for a serial port: five line settings, the device
        /// number, and a mode selection row whose presence depends on the global PLC type rather
        /// than on fas.
        /// </summary>
        void ListMaintenanceProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            // Baud Rate
            string strProperty = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string strValue = fas.GetPortBaudRate(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Data Bits
            strProperty = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBits(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Parity
            strProperty = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParity(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Stop Bits
            strProperty = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBit(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Receive Timeout (10ms)
            strProperty = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_5", "Receive Timeout (10ms)");
            strValue = fas.GetPortTimeoutWith10ms(portNumber).ToString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Device No.
            strProperty = str2Tabs + xmlResourceManager.GetMLString("DEVICE_NO_0", "Network Number:");
            strValue = fas.GetPortCommunicationDevice(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // PLCType is read from GlobalFunctions, so whether this row appears depends on the
            // currently selected PLC, not on the settings object passed in. When IsFT1A is true,
            // the row is left out.
            if ((WindLDR.Globals.Functions.GlobalFunctions.IsFT1A(WindLDR.Globals.Functions.GlobalFunctions.PLCType)) == false)  //No need to show mode Selection status in FT1A
            {
                // Mode Selection Input
                strProperty = str2Tabs + xmlResourceManager.GetMLString("IDS_MODE_SELECT_INPUT", "Mode Selection Input");
                strValue = fas.GetModeSelectionInputAsString(portNumber);
                ProcessValues(strProperty, strValue, streamWriter);
            }
        }
        
        /// <summary>
        /// Writes the user protocol rows for a serial port: the same five line settings as the
        /// maintenance methods, plus a data register row that appears only on PLC types that
        /// support it.
        /// </summary>
        void ListUserProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            // Baud Rate
            string strProperty = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string strValue = fas.GetPortBaudRate(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            //  Data Bits
            strProperty = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            strValue = fas.GetPortDataBits(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            //  Parity
            strProperty = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            strValue = fas.GetPortParity(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            //  Stop Bits
            strProperty = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            strValue = fas.GetPortStopBit(portNumber);
            ProcessValues(strProperty, strValue, streamWriter);

            // Receive Timeout (10ms)
            strProperty = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_5", "Receive Timeout (10ms)");
            strValue = fas.GetPortTimeoutWith10ms(portNumber).ToString();
            ProcessValues(strProperty, strValue, streamWriter);

            // Enables setting by data register
            if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
            {
                strProperty = str2Tabs + xmlResourceManager.GetMLString("ENABLES_SETTING_DATA_REGISTER_1", "Enables setting by data register");
                // A four-byte buffer is filled through ref by GetCommParametersPort; only its
                // first byte is inspected below.
                byte[] commparameters = new byte[4];
                fas.GetCommParametersPort(portNumber, ref commparameters);
                // Disabled is the default text, kept unless the flag bit below is set.
                strValue = xmlResourceManager.GetMLString("IDS_DISABLED");
                // Tests the top bit of the first byte. For example, 0x81 & 0x80 gives 0x80, which
                // equals 128, so the device is shown; 0x01 & 0x80 gives 0, so the value stays
                // Disabled.
                if (128 == (commparameters[0] & 0x80)) {
                    uint usDeviceNumber = fas.GetEnableSettingDeviseNumber(portNumber);
                    // The device number is prefixed with "D" before formatting, so 100 is passed
                    // to ConvertStringIntoAllocationNumberFormat as "D100".
                    strValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + usDeviceNumber.ToString());
                }
                ProcessValues(strProperty, strValue, streamWriter);
            }
        }
        #endregion

        #endregion
    }
}
