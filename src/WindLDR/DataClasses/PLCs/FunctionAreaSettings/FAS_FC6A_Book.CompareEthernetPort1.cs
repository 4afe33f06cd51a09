/*
 * Builds the comparison tree for the Ethernet port 1 settings. It sets the function area settings
 * held by the program editor's PLC against the uploaded settings passed in, and hangs the finished
 * tree under compareResult.CompareFASResult. Each CompareResultRow carries a label loaded by
 * resource key, the program-side text as its second argument and the uploaded-side text as its
 * third; group headers carry two empty strings and collect child rows through AddChildNode. Rows
 * under a feature switch are mostly added when at least one side turns the feature on, and a side
 * whose own switch is off shows an empty value. FTP client entries are read from the two ladder
 * programs held by compareResult, while BACnet and MQTT details go to CompareBACnetIP and
 * CompareMQTT only when both sides enable them.
 */
using System;
using System.Collections.Generic;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.MessageHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FC6A(Book) 特有のFunctionAreaSetting
    /// </summary>
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        /// <summary>
        /// Ethernet Port 1 Setting
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareEthernetPort1(global::CommonInterfaces.IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            Func<byte[], string> ConvertBytesToStringWithDot = (bytes) =>
            {
                if (bytes != null && bytes.Length == 4)
                    return string.Format("{0}.{1}.{2}.{3}", bytes[0], bytes[1], bytes[2], bytes[3]);
                else
                    return String.Empty;
            };

            #region Function area settings

            // The program side comes from the editor's current PLC, not from this instance; both
            // casts throw InvalidCastException if either settings object is not a FAS_FC6A_Book,
            // since every accessor used below belongs to that type.
            FAS_FC6A_Book programFAS = (FAS_FC6A_Book)programEditor.GetPlc().GetFunctionAreaSettings();
            // uploadedFAS supplies the third argument of every row built below, while programFAS
            // supplies the second.
            FAS_FC6A_Book uploadedFASFC6A = (FAS_FC6A_Book)uploadedFAS;

            #region Nodes

            // Root row for the port; the nested blocks fill it, and it is attached to the result
            // only at the very end of the method.
            ICompareResultRow ethernetPort1Node = new CompareResultRow(LoadString("ETHERNET_PORT_1_1"), String.Empty, String.Empty);
            {
                #region Network Settings

                // These address rows are added unconditionally, so a difference in any of the five
                // addresses or the D8303 option shows whatever state the other features are in.
                ICompareResultRow networkSettingNode = new CompareResultRow(LoadString("NETWORK_SETTINGS_1"), String.Empty, String.Empty);
                {
                    networkSettingNode.AddChildNode(new CompareResultRow(LoadString("IP_ADDRESS_0"),
                        ConvertBytesToStringWithDot(programFAS.NetworkIpAddress),
                        ConvertBytesToStringWithDot(uploadedFASFC6A.NetworkIpAddress)));
                    networkSettingNode.AddChildNode(new CompareResultRow(LoadString("SUBNET_MASK_1"),
                        ConvertBytesToStringWithDot(programFAS.NetworkSubnetMask),
                        ConvertBytesToStringWithDot(uploadedFASFC6A.NetworkSubnetMask)));
                    networkSettingNode.AddChildNode(new CompareResultRow(LoadString("DEFAULT_GATEWAY_1"),
                        ConvertBytesToStringWithDot(programFAS.NetworkDefaultGateway),
                        ConvertBytesToStringWithDot(uploadedFASFC6A.NetworkDefaultGateway)));
                    networkSettingNode.AddChildNode(new CompareResultRow(LoadString("PRIMARY_DNS_SERVER_1"),
                        ConvertBytesToStringWithDot(programFAS.NetworkPrimaryDns),
                        ConvertBytesToStringWithDot(uploadedFASFC6A.NetworkPrimaryDns)));
                    networkSettingNode.AddChildNode(new CompareResultRow(LoadString("SECONDARY_DNS_SERVER_1"),
                        ConvertBytesToStringWithDot(programFAS.NetworkSecondaryDns),
                        ConvertBytesToStringWithDot(uploadedFASFC6A.NetworkSecondaryDns)));

                    // Compares the text each side returns from GetNetworkOptionForD8303; unlike
                    // the address rows above, it does not go through the dotted-quad helper.
                    networkSettingNode.AddChildNode(new CompareResultRow(LoadString("ENABLE_D8303"),
                        programFAS.GetNetworkOptionForD8303(),
                        uploadedFASFC6A.GetNetworkOptionForD8303()));
                }

                ethernetPort1Node.AddChildNode(networkSettingNode);

                #endregion

                #region Network management

                {
                    // Groups the SNTP rows, which depend on the clock adjustment switch, with the
                    // ping timeout row, which is added unconditionally.
                    ICompareResultRow networkMgmtNode = new CompareResultRow(LoadString("NETWORK_MANAGEMENT_1"), String.Empty, String.Empty);

                    // The switch row is listed on its own, so a difference in the switch itself
                    // shows even when the detail rows below are suppressed.
                    networkMgmtNode.AddChildNode(new CompareResultRow(LoadString("ENABLE_SNTP_ADJUSTMENT_0"),
                        programFAS.GetSntpClockAdjustmentEnabledAsString(),
                        uploadedFASFC6A.GetSntpClockAdjustmentEnabledAsString()));

                    // Detail rows appear when either side has SNTP clock adjustment on; if both
                    // are off, only the switch row and the ping timeout remain. Example: program
                    // on and uploaded off gives detail rows whose uploaded column is empty.
                    if (programFAS.GetSntpClockAdjustmentEnabled() || uploadedFASFC6A.GetSntpClockAdjustmentEnabled())
                    {
                        // Each flag decides whether its own side's value is shown in the shared
                        // rows: the program flag drives the second argument and the uploaded flag
                        // drives the third.
                        bool comparedFlag1 = false;
                        comparedFlag1 = programFAS.GetSntpClockAdjustmentEnabled();
                        bool comparedFlag2 = false;
                        comparedFlag2 = uploadedFASFC6A.GetSntpClockAdjustmentEnabled();

                        // Reuses the IP_ADDRESS_0 label from the network settings group, this time
                        // for the SNTP server address.
                        networkMgmtNode.AddChildNode(new CompareResultRow(LoadString("IP_ADDRESS_0"),
                        comparedFlag1 ? programFAS.GetSntpServerAsString() : string.Empty,
                        comparedFlag2 ? uploadedFASFC6A.GetSntpServerAsString() : string.Empty));

                        networkMgmtNode.AddChildNode(new CompareResultRow(LoadString("HOST_NAME_1"),
                            comparedFlag1 ? programFAS.GetSntpHostNameAsString() : string.Empty,
                            comparedFlag2 ? uploadedFASFC6A.GetSntpHostNameAsString() : string.Empty));

                        networkMgmtNode.AddChildNode(new CompareResultRow(LoadString("SNTP_SERVER_PORT_1"),
                            comparedFlag1 ? programFAS.GetSntpServerPortAsString() : string.Empty,
                            comparedFlag2 ? uploadedFASFC6A.GetSntpServerPortAsString() : string.Empty));

                        networkMgmtNode.AddChildNode(new CompareResultRow(LoadString("SNTP_TIME_ZONE_1"),
                            comparedFlag1 ? programFAS.GetSntpTimezoneAsString() : string.Empty,
                            comparedFlag2 ? uploadedFASFC6A.GetSntpTimezoneAsString() : string.Empty));

                        // Created before its children; the CYCLE_1 and POWER_ON_1 rows are added
                        // to it, and only then is it attached to network management.
                        ICompareResultRow aoutoAcqusition = new CompareResultRow(LoadString("AUTOMATIC_ACQUISITION_1"),
                            comparedFlag1 ? programFAS.GetAutoAcqusition() : string.Empty,
                            comparedFlag2 ? uploadedFASFC6A.GetAutoAcqusition() : string.Empty);

                        bool programAutoAcquisition = false;
                        // Enablement is decided by comparing GetAutoAcqusition's text with the
                        // loaded IDS_ENABLE text, so it counts as on only when that method returns
                        // exactly this resource text.
                        if (programFAS.GetAutoAcqusition() == LoadString("IDS_ENABLE"))
                            programAutoAcquisition = true;
                        bool uploadedAutoAcquisition = false;
                        if (uploadedFASFC6A.GetAutoAcqusition() == LoadString("IDS_ENABLE"))
                            uploadedAutoAcquisition = true;

                        // The non-short-circuit | on bools evaluates both flags. Child rows appear
                        // when either side has automatic acquisition on, and each side's value
                        // needs both its SNTP flag and its acquisition flag. For example, SNTP on
                        // with acquisition off leaves that column empty.
                        if (programAutoAcquisition | uploadedAutoAcquisition)
                        {
                            aoutoAcqusition.AddChildNode(new CompareResultRow(LoadString("CYCLE_1"),
                                                        (comparedFlag1 & programAutoAcquisition) ? programFAS.GetCycleInfo() : string.Empty,
                                                        (comparedFlag2 & uploadedAutoAcquisition) ? uploadedFASFC6A.GetCycleInfo() : string.Empty));

                            aoutoAcqusition.AddChildNode(new CompareResultRow(LoadString("POWER_ON_1"),
                                                        (comparedFlag1 & programAutoAcquisition) ? programFAS.GetPowerOn() : string.Empty,
                                                        (comparedFlag2 & uploadedAutoAcquisition) ? uploadedFASFC6A.GetPowerOn() : string.Empty));

                        }

                        networkMgmtNode.AddChildNode(aoutoAcqusition);
                    }

                    // Added after the SNTP branch, so it is the last row of network management in
                    // every SNTP state.
                    networkMgmtNode.AddChildNode(new CompareResultRow(LoadString("PING_TIMEOUT_1"),
                        programFAS.GetPingTimeoutAsString(),
                        uploadedFASFC6A.GetPingTimeoutAsString()));

                    ethernetPort1Node.AddChildNode(networkMgmtNode);

                    #region Email settings

                    {
                        // Apart from SMTP authentication, no switch gates the email rows; the
                        // general settings, data register configuration and encoding rows are
                        // listed for both sides unconditionally.
                        ICompareResultRow emailSettingsNode = new CompareResultRow(LoadString("EMAIL_SETTINGS_0"), String.Empty, String.Empty);

                        #region General settings

                        ICompareResultRow generalSettingsNode = new CompareResultRow(LoadString("EMAIL_GENERAL_SETTINGS_0"), String.Empty, String.Empty);
                        generalSettingsNode.AddChildNode(new CompareResultRow(LoadString("EMAIL_SMTP_SERVER_1"),
                            programFAS.GetSmtpServerAddressCPUAsString(),
                            uploadedFASFC6A.GetSmtpServerAddressCPUAsString()));
                        generalSettingsNode.AddChildNode(new CompareResultRow(LoadString("SMTP_SERVER_PORT_1"),
                            programFAS.GetSmtpServerPortCPUAsString(),
                            uploadedFASFC6A.GetSmtpServerPortCPUAsString()));
                        generalSettingsNode.AddChildNode(new CompareResultRow(LoadString("EMAIL_SENDER_ADDRESS_1"),
                            programFAS.GetSenderEmailAddressCPUAsString(),
                            uploadedFASFC6A.GetSenderEmailAddressCPUAsString()));
                        generalSettingsNode.AddChildNode(new CompareResultRow(LoadString("EMAIL_SENDER_NAME_1"),
                            programFAS.GetSenderNameCPUAsString(),
                            uploadedFASFC6A.GetSenderNameCPUAsString()));
                        generalSettingsNode.AddChildNode(new CompareResultRow(LoadString("EMAIL_USE_SECURE_CONNECTION_0"),
                            programFAS.GetUseSSLCPUAsString(),
                            uploadedFASFC6A.GetUseSSLCPUAsString()));

                        emailSettingsNode.AddChildNode(generalSettingsNode);

                        #endregion

                        #region SMTP authentication optional settings

                        // A container only: it holds the SMTP authentication row and the data
                        // register configuration row, and carries empty values itself.
                        ICompareResultRow smtpAuthOptionalNode = new CompareResultRow(LoadString("EMAIL_SMTP_AUTH_OPTIONAL_SETTING_0"), String.Empty, String.Empty);

                        #endregion

                        #region SMTP Authentication REQUIRED

                        // The authentication switch state is this row's own values, and the
                        // account details become its children.
                        ICompareResultRow smtpAuthRequiedNode = new CompareResultRow(LoadString("EMAIL_SMTP_AUTH_REQUIRED_1"),
                            programFAS.GetSmtpAuthenticationEnabledCPUAsString(),
                            uploadedFASFC6A.GetSmtpAuthenticationEnabledCPUAsString());

                        // Account name and password appear when either side requires
                        // authentication, with a blank for a side that does not. The method row in
                        // this block shows both sides' method text without a per-side check.
                        if (programFAS.GetSmtpAuthenticationEnabledCPU() || uploadedFASFC6A.GetSmtpAuthenticationEnabledCPU())
                        {
                            smtpAuthRequiedNode.AddChildNode(new CompareResultRow(LoadString("EMAIL_ACCOUNT_NAME_1"),
                            programFAS.GetSmtpAuthenticationEnabledCPU() ? programFAS.GetSmtpAuthUserNameCPUAsString() : string.Empty,
                            uploadedFASFC6A.GetSmtpAuthenticationEnabledCPU() ? uploadedFASFC6A.GetSmtpAuthUserNameCPUAsString() : string.Empty));

                            smtpAuthRequiedNode.AddChildNode(new CompareResultRow(LoadString("EMAIL_ACCOUNT_PASSWORD_1"),
                                programFAS.GetSmtpAuthenticationEnabledCPU() ? programFAS.GetSmtpAuthPasswordCPUAsString() : string.Empty,
                                uploadedFASFC6A.GetSmtpAuthenticationEnabledCPU() ? uploadedFASFC6A.GetSmtpAuthPasswordCPUAsString() : string.Empty));

                            smtpAuthRequiedNode.AddChildNode(new CompareResultRow(LoadString("EMAIL_SMTP_AUTH_METHOD_1"),
                                programFAS.GetSmtpAuthenticationMethodCPUAsString(),
                                uploadedFASFC6A.GetSmtpAuthenticationMethodCPUAsString()));
                        }

                        smtpAuthOptionalNode.AddChildNode(smtpAuthRequiedNode);

                        #endregion

                        #region DR Configure'mail settings

                        // Compared on the string each side returns, without any authentication
                        // gate, and placed in the optional-settings container after the
                        // authentication row.
                        ICompareResultRow drConfigureMailSettingsNode = new CompareResultRow(LoadString("DR_CONFIGUREE_MAIL_SETTINGS_1"),
                            programFAS.GetUseDataRegisterForConfEmailSettingCPU(),
                            uploadedFASFC6A.GetUseDataRegisterForConfEmailSettingCPU());

                        smtpAuthOptionalNode.AddChildNode(drConfigureMailSettingsNode);

                        #endregion

                        emailSettingsNode.AddChildNode(smtpAuthOptionalNode);

                        #region Email text encoding group

                        // Character set, encoding type, decimal symbol and separator are all
                        // compared for both sides with no gating.
                        ICompareResultRow emailTextEncodeGroup = new CompareResultRow(LoadString("EMAIL_TEXT_ENCODING_GROUP_0"), String.Empty, String.Empty);
                        emailTextEncodeGroup.AddChildNode(new CompareResultRow(LoadString("TEXT_CHAR_SET_1"),
                            programFAS.GetEmailTextCharacterSetCPUAsString(),
                            uploadedFASFC6A.GetEmailTextCharacterSetCPUAsString()));
                        emailTextEncodeGroup.AddChildNode(new CompareResultRow(LoadString("EMAIL_TEXT_ENCODE_TYPE_1"),
                            programFAS.GetEmailTextEncodingTypeCPUAsString(),
                            uploadedFASFC6A.GetEmailTextEncodingTypeCPUAsString()));
                        emailTextEncodeGroup.AddChildNode(new CompareResultRow(LoadString("DECIMAL_SYMBOL_1"),
                            programFAS.GetEmailDecimalSymbolCPUAsString(),
                            uploadedFASFC6A.GetEmailDecimalSymbolCPUAsString()));
                        emailTextEncodeGroup.AddChildNode(new CompareResultRow(LoadString("SEPERATOR_1"),
                            programFAS.GetEmailSeperatingCharacterlCPUAsString(),
                            uploadedFASFC6A.GetEmailSeperatingCharacterlCPUAsString()));

                        emailSettingsNode.AddChildNode(emailTextEncodeGroup);

                        #endregion

                        ethernetPort1Node.AddChildNode(emailSettingsNode);
                    }

                    #endregion

                    #region Web server

                    {
                        // Header for all web server rows. It receives children only inside the
                        // branch below, so when neither side enables the web server it stays empty
                        // and even the enable-state row is not attached.
                        ICompareResultRow webServerNodes = new CompareResultRow(LoadString("WEB_SERVER"), String.Empty, String.Empty);

                        // Enable-state row whose children are the port, secure connection,
                        // certificate and SD card rows.
                        ICompareResultRow webServerWebServerNode = new CompareResultRow(LoadString("WEB_SERVER_SETTINGS"),
                            programFAS.IsEnableWebServerCPU() ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED"),//これらの項目はNo Manual対象外なので、MLで作成必要なし
                            uploadedFASFC6A.IsEnableWebServerCPU() ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED"));

                        // Gate for every web server sub-group: settings, user settings, user web
                        // page and replace option are built only when at least one side has the
                        // web server on.
                        if (programFAS.IsEnableWebServerCPU() || uploadedFASFC6A.IsEnableWebServerCPU())
                        {
                            // The port is blank for a side whose web server is off.
                            webServerWebServerNode.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER_PORT_0"),
                                programFAS.IsEnableWebServerCPU() ? programFAS.GetWebServerPortCPU() : String.Empty,
                                uploadedFASFC6A.IsEnableWebServerCPU() ? uploadedFASFC6A.GetWebServerPortCPU() : String.Empty));

                            // Unlike the port row, this shows each side's WSSSSLTLS_EnableSSLTLS
                            // state even when that side's web server is off.
                            webServerWebServerNode.AddChildNode(new CompareResultRow(LoadString("FTP_SERVER_USE_SECURE_CONNECTION_0"),
                                programFAS.WSSSSLTLS_EnableSSLTLS ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED"),
                                uploadedFASFC6A.WSSSSLTLS_EnableSSLTLS ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED")));

                            // The certificate row is added only when at least one side has SSL/TLS
                            // on.
                            if (programFAS.WSSSSLTLS_EnableSSLTLS || uploadedFASFC6A.WSSSSLTLS_EnableSSLTLS)
                            {
                                // Returns empty when this side's SSL/TLS is off; otherwise it
                                // returns the certificate source selected by
                                // WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey. It is called once
                                // per side, so both columns follow the same rule.
                                Func<FAS_FC6A_Book, string> funcUseEmbeddedOnes = (fas) =>
                                {
                                    string returnValue = string.Empty;
                                    if (fas.WSSSSLTLS_EnableSSLTLS)
                                    {
                                        returnValue = fas.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey
                                            ? LoadString("WEB_SERVER_USE_EMBEDDED_ONES_1")
                                            : LoadString("WEB_SERVER_SPECIFY_0");
                                    }
                                    return returnValue;
                                };

                                webServerWebServerNode.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER_CERTIFICATE_AND_PRIVATE_KEY_0"),
                                    funcUseEmbeddedOnes(programFAS), funcUseEmbeddedOnes(uploadedFASFC6A)));
                            }

                            // The SD card row appears only when some side has SSL/TLS on without
                            // the embedded certificate. For example, a program with SSL on and
                            // embedded off, against an upload with SSL off, gives a value only in
                            // the program column.
                            if ((programFAS.WSSSSLTLS_EnableSSLTLS && programFAS.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey == false)
                                || (uploadedFASFC6A.WSSSSLTLS_EnableSSLTLS && uploadedFASFC6A.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey == false))
                            {
                                // Repeats the outer test for one side, returning
                                // WSSSSLTLS_SaveLocation as enabled or disabled text, or empty
                                // when the test fails for that side.
                                Func<FAS_FC6A_Book, string> funcSaveLocation = (fas) =>
                                {
                                    string returnValue = string.Empty;
                                    if (fas.WSSSSLTLS_EnableSSLTLS && fas.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey == false)
                                    {
                                        returnValue = fas.WSSSSLTLS_SaveLocation
                                            ? LoadString("IDS_ENABLED")
                                            : LoadString("IDS_DISABLED");
                                    }
                                    return returnValue;
                                };

                                webServerWebServerNode.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER_USE_DATA_THAT_ARE_DOWNLOADED_FROM_SD_MEMORY_CARD_0"),
                                    funcSaveLocation(programFAS), funcSaveLocation(uploadedFASFC6A)));
                            }

                            // Attached here, inside the web server gate, after all of its detail
                            // children.
                            webServerNodes.AddChildNode(webServerWebServerNode);

                            #region User Settings

                            ICompareResultRow userSettingNode = new CompareResultRow(LoadString("USER_SETTINGS"), String.Empty, String.Empty);
                            // The access mode row is added inside the gate even for a side whose
                            // web server is off, since IsWSUserSettingsCPU is read without
                            // checking the server.
                            userSettingNode.AddChildNode(new CompareResultRow(LoadString("COMPARISON_HMI_ACCESS_TO_WEB_SERVER_0"),
                                programFAS.IsWSUserSettingsCPU() ? LoadString("COMPARISON_HMI_MULTI_USER_0") : LoadString("COMPARISON_HMI_SINGLE_USER_0"),
                                uploadedFASFC6A.IsWSUserSettingsCPU() ? LoadString("COMPARISON_HMI_MULTI_USER_0") : LoadString("COMPARISON_HMI_SINGLE_USER_0")));
                            // Name and password rows are left out only when both sides are
                            // multi-user; if just one is, the rows still appear and that side's
                            // columns are empty.
                            if (programFAS.IsWSUserSettingsCPU() && uploadedFASFC6A.IsWSUserSettingsCPU())
                            {
                                // ﾏﾙﾁﾕｰｻﾞの時はﾕｰｻﾞ名/ﾊﾟｽﾜｰﾄﾞは表示しないので、比較項目の未表示の処理
                            }
                            else
                            {
                                // A side's value needs its web server on and single-user mode;
                                // otherwise the value is empty.
                                userSettingNode.AddChildNode(new CompareResultRow(LoadString("USER_NAME_0"),
                                    (programFAS.IsEnableWebServerCPU() && programFAS.IsWSUserSettingsCPU() == false) ? programFAS.GetWebServerUserNameCPU() : string.Empty,
                                    (uploadedFASFC6A.IsEnableWebServerCPU() && uploadedFASFC6A.IsWSUserSettingsCPU() == false) ? uploadedFASFC6A.GetWebServerUserNameCPU() : string.Empty));

                                userSettingNode.AddChildNode(new CompareResultRow(LoadString("IDS_PASSWORD"),
                                    (programFAS.IsEnableWebServerCPU() && programFAS.IsWSUserSettingsCPU() == false) ? programFAS.GetActualWebServerPasswordCPU() : string.Empty,
                                    (uploadedFASFC6A.IsEnableWebServerCPU() && uploadedFASFC6A.IsWSUserSettingsCPU() == false) ? uploadedFASFC6A.GetActualWebServerPasswordCPU() : string.Empty));
                            }
                            webServerNodes.AddChildNode(userSettingNode);

                            #endregion

                            #region User web page

                            // Holds the data register monitoring switch, followed by the two
                            // interval rows when monitoring is on for either side.
                            ICompareResultRow userWebPageNode = new CompareResultRow(LoadString("USER_WEB_PAGE"), String.Empty, String.Empty);

                            // Stays empty when the program's web server is off, whatever
                            // EnableDataRegisterMonitoringCPU holds; the uploaded side below
                            // follows the same rule.
                            string valueForDataMinitoringProgram = string.Empty;
                            if (programFAS.IsEnableWebServerCPU())
                            {
                                valueForDataMinitoringProgram = programFAS.EnableDataRegisterMonitoringCPU
                                    ? LoadString("IDS_ENABLED")
                                    : LoadString("IDS_DISABLED");
                            }

                            string valueForDataMinitoringUploaded = string.Empty;
                            if (uploadedFASFC6A.IsEnableWebServerCPU())
                            {
                                valueForDataMinitoringUploaded = uploadedFASFC6A.EnableDataRegisterMonitoringCPU
                                    ? LoadString("IDS_ENABLED")
                                    : LoadString("IDS_DISABLED");
                            }

                            userWebPageNode.AddChildNode(new CompareResultRow(LoadString("DATA_REGISTER_MONITORING_01"),
                                valueForDataMinitoringProgram, valueForDataMinitoringUploaded));

                            // The interval rows are added when either side's monitoring flag is
                            // set, even if that side's web server is off. The values also require
                            // the web server, so such a side shows blanks.
                            if (programFAS.EnableDataRegisterMonitoringCPU || uploadedFASFC6A.EnableDataRegisterMonitoringCPU)
                            {
                                string monitoringIntervalStrForProgram = string.Empty;
                                string trendMonitoringIntervalStrForProgram = string.Empty;
                                string monitoringIntervalStrForUploaded = string.Empty;
                                string trendMonitoringIntervalStrForUploaded = string.Empty;

                                if (programFAS.IsEnableWebServerCPU() && programFAS.EnableDataRegisterMonitoringCPU)
                                {
                                    // Intervals are printed with a " ms" suffix, e.g. 500 becomes
                                    // "500 ms".
                                    monitoringIntervalStrForProgram = programFAS.MonitoringIntervalCPU.ToString() + " ms";
                                    trendMonitoringIntervalStrForProgram = programFAS.TrendMonitorIntervalCPU.ToString() + " ms";
                                }

                                if (uploadedFASFC6A.IsEnableWebServerCPU() && uploadedFASFC6A.EnableDataRegisterMonitoringCPU)
                                {
                                    monitoringIntervalStrForUploaded = uploadedFASFC6A.MonitoringIntervalCPU.ToString() + " ms";
                                    trendMonitoringIntervalStrForUploaded = uploadedFASFC6A.TrendMonitorIntervalCPU.ToString() + " ms";
                                }

                                userWebPageNode.AddChildNode(new CompareResultRow(LoadString("MONITORING_INTERVAL_01"),
                                    monitoringIntervalStrForProgram, monitoringIntervalStrForUploaded));

                                userWebPageNode.AddChildNode(new CompareResultRow(LoadString("TREND_MONITOR_INTERVAL_01"),
                                    trendMonitoringIntervalStrForProgram, trendMonitoringIntervalStrForUploaded));

                            }
                            webServerNodes.AddChildNode(userWebPageNode);

                            #endregion

                            #region Replace Option

                            // In every replace-option row, a side whose web server is off shows an
                            // empty value.
                            ICompareResultRow replaceOptionNode = new CompareResultRow(LoadString("REPLACE_OPTION_0"), String.Empty, String.Empty);
                            string str = string.Empty;
                            if (programFAS.IsEnableWebServerCPU())
                            {
                                str = programFAS.WSSOption_RequireUsernamePassBeforeCGIForCPU
                                       ? LoadString("IDS_ENABLED")
                                       : LoadString("IDS_DISABLED");
                            }

                            string strUploadFAS = string.Empty;
                            if (uploadedFASFC6A.IsEnableWebServerCPU())
                            {
                                strUploadFAS = uploadedFASFC6A.WSSOption_RequireUsernamePassBeforeCGIForCPU
                                    ? LoadString("IDS_ENABLED")
                                    : LoadString("IDS_DISABLED");
                            }

                            replaceOptionNode.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER_REQUIRE_USER_NAME_AND_PASSWORD_BEFORE_CGI_PROGRAM_IS_EXECUTED_0"), str, strUploadFAS));

                            string programRedirectTarget = string.Empty;
                            if (programFAS.IsEnableWebServerCPU())
                            {
                                // DISABLE_REDIRECT and SYSTEM_WEB_TOP_PAGE double as resource keys
                                // and are shown as their loaded text. Any other stored value is
                                // shown as is, and the comparison is exact and case-sensitive.
                                if (programFAS.RedirectLocationCPU == "DISABLE_REDIRECT" || programFAS.RedirectLocationCPU == "SYSTEM_WEB_TOP_PAGE")
                                {
                                    programRedirectTarget = LoadString(programFAS.RedirectLocationCPU);
                                }
                                else
                                {
                                    programRedirectTarget = programFAS.RedirectLocationCPU;
                                }
                            }

                            string strUploadFAS2 = string.Empty;
                            if (uploadedFASFC6A.IsEnableWebServerCPU())
                            {
                                if (uploadedFASFC6A.RedirectLocationCPU == "DISABLE_REDIRECT" || uploadedFASFC6A.RedirectLocationCPU == "SYSTEM_WEB_TOP_PAGE")
                                {
                                    strUploadFAS2 = LoadString(uploadedFASFC6A.RedirectLocationCPU);
                                }
                                else
                                {
                                    strUploadFAS2 = uploadedFASFC6A.RedirectLocationCPU;
                                }
                            }

                            replaceOptionNode.AddChildNode(new CompareResultRow(LoadString("REDIRECT_TARGET_01"), programRedirectTarget, strUploadFAS2));

                            string strUse = string.Empty;
                            if (programFAS.IsEnableWebServerCPU())
                            {
                                // Reports IsSystemWebPageUsedCPU as enabled or disabled text; the
                                // uploaded side below follows the same pattern.
                                strUse = programFAS.IsSystemWebPageUsedCPU()
                                    ? LoadString("IDS_ENABLED")
                                    : LoadString("IDS_DISABLED");
                            }

                            string strUploadedFASFC6A = string.Empty;
                            if (uploadedFASFC6A.IsEnableWebServerCPU())
                            {
                                strUploadedFASFC6A = uploadedFASFC6A.IsSystemWebPageUsedCPU()
                                    ? LoadString("IDS_ENABLED")
                                    : LoadString("IDS_DISABLED");
                            }

                            replaceOptionNode.AddChildNode(new CompareResultRow(LoadString("HMI_MODULE_CONFIGURATION_USE_SYSTEM_WEB_0"), strUse, strUploadedFASFC6A));

                            // The language row is gated only on system web page use, but its
                            // values also require the web server, so a side with the system page
                            // set and the server off shows a blank.
                            if (programFAS.IsSystemWebPageUsedCPU() || uploadedFASFC6A.IsSystemWebPageUsedCPU())
                            {
                                replaceOptionNode.AddChildNode(new CompareResultRow(LoadString("LANGUAGE_01"),
                                    (programFAS.IsEnableWebServerCPU() && programFAS.IsSystemWebPageUsedCPU() ? programFAS.WebServerSelectedLanguage : string.Empty),
                                    (uploadedFASFC6A.IsEnableWebServerCPU() && uploadedFASFC6A.IsSystemWebPageUsedCPU() ? uploadedFASFC6A.WebServerSelectedLanguage : string.Empty)));

                            }

                            string strIsWebPageEditorUsedCPU = string.Empty;
                            if (programFAS.IsEnableWebServerCPU())
                            {
                                // Reports IsWebPageEditorUsedCPU the same way; it is empty when
                                // this side's web server is off.
                                strIsWebPageEditorUsedCPU = programFAS.IsWebPageEditorUsedCPU()
                                    ? LoadString("IDS_ENABLED")
                                    : LoadString("IDS_DISABLED");
                            }

                            string strUploadedFASFC6AIsWebPageEditorUsedCPU = string.Empty;
                            if (uploadedFASFC6A.IsEnableWebServerCPU())
                            {
                                strUploadedFASFC6AIsWebPageEditorUsedCPU = uploadedFASFC6A.IsWebPageEditorUsedCPU()
                                    ? LoadString("IDS_ENABLED")
                                    : LoadString("IDS_DISABLED");
                            }

                            replaceOptionNode.AddChildNode(new CompareResultRow(LoadString("HMI_MODULE_CONFIGURATION_USE_WEB_PAGE_EDITOR_0"),
                                strIsWebPageEditorUsedCPU, strUploadedFASFC6AIsWebPageEditorUsedCPU));

                            webServerNodes.AddChildNode(replaceOptionNode);

                            #endregion
                        }

                        // Attached whether or not any web server children were added.
                        ethernetPort1Node.AddChildNode(webServerNodes);
                    }

                    #endregion

                    #region FTP Client

                    {
                        // FTP client header. Its enable row is added unconditionally, and the
                        // numbered entries follow only when either side enables the client.
                        ICompareResultRow ftpClientNodes = new CompareResultRow(LoadString("FTP_CLIENT_TITLE_0"), string.Empty, string.Empty);
                        {
                            ftpClientNodes.AddChildNode(
                                new CompareResultRow(LoadString("FTP_CLIENT_ENABLE_0"),
                                                     programFAS.EnableFTPClient ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED"),
                                                     uploadedFASFC6A.EnableFTPClient ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED")));

                            if (programFAS.EnableFTPClient || uploadedFASFC6A.EnableFTPClient)
                            {
                                // Transfer entries and server lists come from the ladder programs
                                // held by compareResult, not from the settings objects; the casts
                                // throw if those programs are not ILadder.
                                ILadder programLadder = (ILadder) compareResult.UserProgram;
                                ILadder uploadLadder =  (ILadder) compareResult.PLCProgram;
                                
                                List<IFTPClientSettingInfo> programSettings = programLadder.FTPClientSetting.GetFTPClientSetting();
                                List<IFTPClientSettingInfo> uploadSettings = uploadLadder.FTPClientSetting.GetFTPClientSetting();

                                // Maps a server number to a label by linear search of the server
                                // list. A match yields the FTP_CLIENT_FTP_SERVER_0 text formatted
                                // with the number and server name; with "{0}:{1}", number 2 and
                                // name "Srv" give "2:Srv". A number with no matching server yields
                                // the SD memory card text.
                                Func<int, List<IFTPServerInfo>, string> convertServerType2Name = (no, serverList) =>
                                    {
                                        foreach (IFTPServerInfo serverInfo in serverList)
                                        {
                                            if (no == serverInfo.NumberOfFTPServer)
                                            {
                                                return string.Format(XMLResourceManager.Default.GetMLString("FTP_CLIENT_FTP_SERVER_0", "{0}:{1}"), no.ToString(), serverInfo.ServerName);
                                            }
                                        }
                                        return XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card");
                                    };

                                // A non-empty TransferFilename takes precedence over the
                                // condition. Otherwise each of the four listed conditions maps to
                                // its own text, and any other value falls back to the all-files
                                // text.
                                Func<IFTPClientSettingInfo, string> convertCond2Message = (setting) =>
                                    {
                                        if (!String.IsNullOrEmpty(setting.TransferFilename))
                                            return setting.TransferFilename;

                                        switch (setting.TransferCondition)
                                        {
                                            case FTPClientSettingCondition.All:
                                                return XMLResourceManager.Default.GetMLString("FTP_CLIENT_ALL_FILES_0", "All files");
                                            case FTPClientSettingCondition.Latest:
                                                return XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_LATEST_FILE_0", "Only latest file");
                                            case FTPClientSettingCondition.FileUpdateWithin24H:
                                                return XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_24H_0", "Files updated within 24 hours");
                                            case FTPClientSettingCondition.FileUpdateWithin7D:
                                                return XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_7D_0", "Files updated within 7 days");
                                        }
                                        return XMLResourceManager.Default.GetMLString("FTP_CLIENT_ALL_FILES_0", "All files");
                                    };

                                // Whenever this branch runs, exactly sixteen numbered entries are
                                // built, even if a side has fewer settings or its client off. The
                                // Count guards keep each index in range, and entries beyond the
                                // sixteenth are not compared.
                                for (int dataNo = 0; dataNo < 16; dataNo++)
                                {
                                    // The label is the FTP_CLIENT_NO_0 text followed by the
                                    // one-based number, so dataNo 0 gets a suffix of 1.
                                    ICompareResultRow ftpClientNode = new CompareResultRow(string.Format("{0}{1}", LoadString("FTP_CLIENT_NO_0"), (dataNo + 1)), string.Empty, string.Empty);

                                    string prgSource = string.Empty;
                                    string prgSrcPath = string.Empty;
                                    string prgCond = string.Empty;
                                    string upSource = string.Empty;
                                    string upSrcPath = string.Empty;
                                    string upCond = string.Empty;

                                    // A side fills its three values only when its own client is
                                    // enabled and it has an entry at this index; otherwise they
                                    // stay empty.
                                    if (programFAS.EnableFTPClient && dataNo < programSettings.Count)
                                    {
                                        // Source and destination targets both go through the same
                                        // number-to-name mapping, against this side's own server
                                        // list, which is fetched again for each lookup.
                                        prgSource = convertServerType2Name(programSettings[dataNo].Source.Target, programLadder.FTPServerList.GetFTPServerList());
                                        prgSrcPath = convertServerType2Name(programSettings[dataNo].Destination.Target, programLadder.FTPServerList.GetFTPServerList());
                                        prgCond = convertCond2Message(programSettings[dataNo]);
                                    }

                                    if (uploadedFASFC6A.EnableFTPClient && dataNo < uploadSettings.Count)
                                    {
                                        upSource = convertServerType2Name(uploadSettings[dataNo].Source.Target, uploadLadder.FTPServerList.GetFTPServerList());
                                        upSrcPath = convertServerType2Name(uploadSettings[dataNo].Destination.Target, uploadLadder.FTPServerList.GetFTPServerList());
                                        upCond = convertCond2Message(uploadSettings[dataNo]);
                                    }

                                    // Each entry gets three rows, in the order source,
                                    // destination, files to transfer.
                                    ftpClientNode.AddChildNode(new CompareResultRow(LoadString("FTP_CLIENT_SOURCE_0"), prgSource, upSource));
                                    ftpClientNode.AddChildNode(new CompareResultRow(LoadString("FTP_CLIENT_DESTINATION_0"), prgSrcPath, upSrcPath));
                                    ftpClientNode.AddChildNode(new CompareResultRow(LoadString("FTP_CLIENT_FILES_TO_TRANSFER_0"), prgCond, upCond));

                                    ftpClientNodes.AddChildNode(ftpClientNode);
                                }
                            }
                        }
                        ethernetPort1Node.AddChildNode(ftpClientNodes);
                    }

                    #endregion

                    #region FTP Server

                    {
                        // FTP server rows: the enable row is added unconditionally, while timeout
                        // and secure connection are blank for a side whose server is off.
                        ICompareResultRow ftpServerNode = new CompareResultRow(LoadString("FTP_SERVER_TITLE_0"), String.Empty, String.Empty);
                        {
                            ftpServerNode.AddChildNode(new CompareResultRow(LoadString("FTP_SERVER_ENABLE_0"),
                                programFAS.EnableFTPServer ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED"),     //これらの項目はNo Manual対象外なので、MLで作成必要なし
                                uploadedFASFC6A.EnableFTPServer ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED")));

                            // The timeout is TimeoutFTPServer's ToString text with no unit
                            // appended, unlike the web monitoring intervals.
                            ftpServerNode.AddChildNode(new CompareResultRow(LoadString("FTP_SERVER_SETTINGS_TIMEOUT_MIN_1"),
                                programFAS.EnableFTPServer ? programFAS.TimeoutFTPServer.ToString() : string.Empty,
                                uploadedFASFC6A.EnableFTPServer ? uploadedFASFC6A.TimeoutFTPServer.ToString() : string.Empty));

                            // Nested conditional: a disabled server gives an empty value;
                            // otherwise EnableSSLFTPServer is shown as enabled or disabled text.
                            ftpServerNode.AddChildNode(new CompareResultRow(LoadString("FTP_SERVER_USE_SECURE_CONNECTION_0"),
                                programFAS.EnableFTPServer ? programFAS.EnableSSLFTPServer ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED") : string.Empty,
                                uploadedFASFC6A.EnableFTPServer ? uploadedFASFC6A.EnableSSLFTPServer ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED") : string.Empty));
                        }
                        ethernetPort1Node.AddChildNode(ftpServerNode);
                    }

                    #endregion

                    #region BACnet

                    // The BACnet header row carries each side's use state as its values, so a
                    // difference in enablement shows even without detail rows.
                    ICompareResultRow ndBacnetSetting = new CompareResultRow(LoadString("BACNET_TITLE_1"), programFAS.GetUseBACNetAsString(), uploadedFASFC6A.GetUseBACNetAsString());
                    // CompareBACnetIP adds details only when both sides enable BACnet, unlike most
                    // groups here, which expand when either side does; with one side off, only the
                    // header row differs.
                    if (programFAS.EnableBACnet && uploadedFASFC6A.EnableBACnet)
                        CompareBACnetIP(ndBacnetSetting, compareResult);

                    ethernetPort1Node.AddChildNode(ndBacnetSetting);

                    #endregion

                    #region IoT

                    {
                        // MQTT follows the BACnet pattern: the header shows each side's use state,
                        // and CompareMQTT is called only when both sides enable it.
                        ICompareResultRow ndMQTTSettings = new CompareResultRow(LoadString("MQTT_MQTT_SETINGS_0"), programFAS.GetUseMQTTSettingsAsString(), uploadedFASFC6A.GetUseMQTTSettingsAsString());
                        if(programFAS.EnableMQTT && uploadedFASFC6A.EnableMQTT)
                            CompareMQTT(ndMQTTSettings, compareResult);

                        ethernetPort1Node.AddChildNode(ndMQTTSettings);
                    }

                    #endregion
                }

                #endregion
            }

            #endregion

            // The assembled port tree reaches the result only here, as a single child of
            // CompareFASResult.
            compareResult.CompareFASResult.AddChildNode(ethernetPort1Node);

            #endregion
        }

    }
}
