/*
 * Runs the conversion-time checks of the function area settings for this FC6A model and reports
 * each problem found as an FAS error in the current message list. None of the checks stops the
 * method, so every problem found is reported in one pass. It compares the stored settings with the
 * ladder program: the email instructions used in the main rungs and subroutines, the Modbus info
 * table, the registered remote hosts and the MQTT time stamp settings. The checks for data links
 * and analog cartridge filters are delegated to helper methods at the end.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.MessageHandler;
using WLRNV4CommonDialog.MQTT.DataClasses;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region ~CheckFunctionAreaSettings
        /// <summary>
        /// ファンクションエリア設定チェック
        /// </summary>
        /// <param name="program">プログラム</param>
        /// <param name="symbolTable">シンボルテーブル</param>
        public override void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable)
        {
            ILadder prog = (ILadder)program;
            Hashtable modbusInfo = prog.GetModbusInfo();

            // The firmware version code is stored on the instance before the other checks run.
            FWVersionCode = CheckfirmwareVersion(prog);

            #region パスワードレングスチェック
            if (!CheckProgramProtectPasswordFormat())
            {
                string msg = xmlResourceManager.GetMLString("PASSWORD_ERROR_LENGTH_CHAR");
                IError error = new Error();
                error.ErrorMessage = msg;
                error.ModuleType = Facility.FAS;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
            }
            #endregion
            #region check exsit email port
            // These flags gather whether any rung uses an email port of the CPU or of the HMI.
            // GetEmailPort can only set them, so the scan is cumulative.
            bool isUsedEmailCpuPort = false;
            bool isUsedEmailHmiPort = false;
            for (int rungI = 0; rungI < prog.GetRungCount(); rungI++)
            {
                GetEmailPort(prog.GetRung(rungI), ref isUsedEmailCpuPort, ref isUsedEmailHmiPort);
            }
            // Subroutines are scanned only while at least one of the two flags is still false. If
            // the main rungs already use both ports, nothing more can change.
            if (!isUsedEmailCpuPort || !isUsedEmailHmiPort)
            {
                for (int i = 0; i < prog.SubroutineCount; i++)
                {
                    for (int rungI = 0; rungI < prog.Subroutines[i].GetRungCount(); rungI++)
                    {
                        GetEmailPort(prog.Subroutines[i].GetRung(rungI), ref isUsedEmailCpuPort, ref isUsedEmailHmiPort);
                    }
                }
            }
            // The SMTP check runs only if at least one email is configured. It fails when neither
            // SMTP setting exists, or when a port that is used has no setting of its own.
            if (prog.Emails.IsConfigured.Contains(true)) // 1つ以上configuredなメールが存在する
            {
                if ((
                    !ExistEmailSettingsHMI()
                    && !ExistEmailSettingsCPU())
                    ||
                    (isUsedEmailCpuPort
                    && !ExistEmailSettingsCPU())
                    || (
                    isUsedEmailHmiPort
                    && !ExistEmailSettingsHMI()))
                {
                    string msg = xmlResourceManager.GetMLString("SMTP_SETTINGS_ARE_NOT_CONFIGURED");
                    IError error = new Error();
                    error.ErrorMessage = msg;
                    error.ModuleType = Facility.FAS;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
            }
            #endregion

            #region ポートデータビット/パリティビットチェック
            // The base has 3 ports, and each communication module adds 2. For example, two
            // communication modules give ports 1 to 7.
            int commPortNum = 3; // ベースの通信ポート数
            for (int unit = 1; unit <= MaxExpansionModule; unit++)
            {
                // Element 0 of the module data read from the settings holds the expansion module
                // type.
                if (FC6AExpansionModulesInfo.IsCommunicationModule((FC6AExpansionModuleType)GetExpansionModuleDataFromFAS(unit)[0]))
                {
                    // 拡張通信モジュールごとに通信ポートが2つ追加される
                    commPortNum += 2;
                }
            }

            for (int port = 1; port <= commPortNum; port++)
            {
                // The dynamic configuration check covers every port, whatever its type. The data
                // bit and parity check that follows covers only RS232C ports.
                if (!CheckDynamicConfigurationOfCommunicationSettings(port))
                {
                    IError error = new Error()
                    {
                        ErrorMessage = string.Format(xmlResourceManager.GetMLString("ERROR_ENABLE_SETTING_DATA_REGISTER_ON_CONVERT"), port),
                        ModuleType = Facility.FAS
                    };
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }

                Communication port_type = GetCommunicationPrt(port);
                if (port_type == Communication.RS232C || port_type == Communication.RS232CandRS485)
                {
                    string dataBit = GetPortDataBits(port);
                    string parity = GetPortParity(port);
                    // Seven data bits with no parity is rejected. The parity value is compared
                    // with the localized "none" string, because the setting is held as display
                    // text.
                    if (dataBit == "7" && parity == xmlResourceManager.GetMLString("IDS_FAS_NONE"))
                    {
                        IError error = new Error();
                        error.ErrorMessage =
                            string.Format(xmlResourceManager.GetMLString("DATABIT_PARITY_ERROR_ON_CONVERT"), port);
                        error.ModuleType = Facility.FAS;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
            }
            #endregion
            #region Check Remote Host

            // There are 16 connection settings, each 16 words long, and the remote host number is
            // at offset 3. For example, setting 3 (i = 2) is read at _addrConnectionSetting1 + 35.
            // Any number greater than the count of registered remote hosts is reported, with its
            // 1-based setting number.
            for (int i = 0; i < 16; i++)
            {
                int mindex = _addrConnectionSetting1 + i * 16 + 3;
                int remotehost = arrFunctionAreaSettings[mindex];
                if (remotehost > program.RemoteHostList.GetNumberOfRemoteHosts())
                {
                    string msg = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_2");
                    msg = string.Format(msg, remotehost, i + 1);
                    IError error = new Error();
                    error.ErrorMessage = msg;
                    error.ModuleType = Facility.FAS;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                }
            }

            // Send Settingsのリモートホストの登録チェック
            ArrayList entries = new ArrayList(modbusInfo.Keys);
            // The keys are sorted so that connection settings are checked and reported in
            // ascending order.
            entries.Sort();
            for (int modbusInfoIndex = 0; modbusInfoIndex < entries.Count; modbusInfoIndex++)
            {
                if (IsConnectionSettings(entries, modbusInfoIndex))
                {
                    // Subtracting MaxCommunicationSettingsPort from the key gives the 1-based
                    // connection setting number. Index portNo - 1 then selects the matching
                    // ConnectionSetting entry.
                    int portNo = (int)entries[modbusInfoIndex] - MaxCommunicationSettingsPort;
                    ConnectionSettings connectTo = ConnectionSetting[portNo - 1];
                    // Only client/server mix settings in Modbus client mode have send settings
                    // with remote host numbers to check.
                    if (connectTo.GetHostType() == ConnectionSettings.HostType.ClientServerMix &&
                        connectTo.GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient)
                    {
                        List<ushort> settingData = (List<ushort>)modbusInfo[entries[modbusInfoIndex]];
                        // The send entries begin at index 8 and are 6 words each, with the remote
                        // host number in the last word. Entries at 8, 14 and 20 read their remote
                        // hosts at 13, 19 and 25.
                        for (int i = 8; settingData.Count > i; i += 6)
                        {
                            int remotehost = settingData[i + 5];
                            if (remotehost > program.RemoteHostList.GetNumberOfRemoteHosts())
                            {
                                string msg = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_3");
                                msg = string.Format(msg, remotehost, portNo);
                                IError error = new Error();
                                error.ErrorMessage = msg;
                                error.ModuleType = Facility.FAS;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                            }
                        }
                    }
                }
            }

            #endregion

            #region Modbus TCP to RTU Gateway Warning

            // Each Modbus server setting that has pass-through over Modbus RTU enabled is
            // collected. If several match, tcpRtuGatewayPort keeps the port of the last one.
            int tcpRtuGatewayPort = 0;
            List<int> serverHostSettingNo = new List<int>();
            for (int i = 0; i < ConnectionSetting.Length; i++)
            {
                if (ConnectionSetting[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusServer &&
                    ConnectionSetting[i].PTOverModbusRTUEnabled)
                {
                    tcpRtuGatewayPort = ConnectionSetting[i].PortNumberOfPassThrough;
                    serverHostSettingNo.Add(i + 1);
                }
            }

            // A value of 0 means no setting matched, so the check is skipped. Only port numbers
            // from 1 to MaxCommunicationSettingsPort are checked against the port's mode.
            if (1 <= tcpRtuGatewayPort && tcpRtuGatewayPort <= MaxCommunicationSettingsPort)
            {
                // When the gateway port's mode is not 96, one warning is added for each collected
                // server setting. These are the only messages here whose severity is set to
                // Warning.
                if (GetCommModePort(tcpRtuGatewayPort) != 96)
                {
                    for (int i = 0; i < serverHostSettingNo.Count; i++)
                    {
                        IError error = new Error();
                        error.SeverityType = Severity.Warning;
                        error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("MODBUS_TCP_RTU_GW_WARNING_0"), serverHostSettingNo[i], tcpRtuGatewayPort);
                        error.ModuleType = Facility.FAS;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
            }

            #endregion
            #region タイムゾーン設定の有無(WUXGA対応)
            // When no user time zone is given, any feature that depends on a time zone is an
            // error. This applies to SNTP setting 1 used for the calendar and clock, and to MQTT
            // time stamps that use the common time zone setting.
            if (!SpecifyTimeZone)//ファンクション・エリア設定自体において、「ユーザ独自のタイムゾーンを指定」していないか。
            {
                if ((SntpSetting == 1 && SntpUseTheSettingInCalendarAndClock)
                    || ((MQTTTable)(object)prog.MQTT).IsUsedCommonTimeZoneSettingInTimestamp())
                {
                    IError error = new Error();
                    error.ErrorMessage = xmlResourceManager.GetMLString("FAS_TIMEZONE_ERROR_0");
                    error.ModuleType = Facility.FAS;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
            }
            #endregion
            #region データリンクメモリにより自身をスレーブ登録できるか
            CheckDuplicatedDataLinkMasterAndSlave();
            #endregion
            #region 4ch入力カートリッジの入力端子ROM設定個数チェック
            CheckFiltersOnAnalogInputCartridge();
            #endregion
        }
        #endregion
        #region 静的関数
        /// <summary>
        /// ファンクション・エリア設定のアドレスがConnection Settingかどうか判断する
        /// </summary>
        /// <param name="modbusInfoEntries">modbusInfo.Keysを配列に変換し、キーの昇順で並び替えたもの</param>
        /// <param name="i">modbusInfoEntries内にあるインデックス</param>
        /// <returns>Connection Settingであればtrue</returns>
        private static bool IsConnectionSettings(ArrayList modbusInfoEntries, int i)
        {
            // Keys 34 to 49 inclusive are treated as connection settings, 16 keys in all, the same
            // count as the connection settings checked above. The caller uses them to work out the
            // setting number. Any other key returns false.
            if (34 <= (int)modbusInfoEntries[i] &&
                (int)modbusInfoEntries[i] < 50)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
