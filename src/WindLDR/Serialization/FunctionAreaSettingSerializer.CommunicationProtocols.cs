/*
 * Writes the communication-port and web-server sections of a function area settings listing as
 * rows of a label and a value. Each method gets a localized label from xmlResourceManager and puts
 * an indent string (strTab, str2Tabs or str3Tabs) in front of it. It reads the matching value for
 * the port from the IFunctionAreaSettings object and passes the pair to ProcessValues with the
 * shared streamWriter, so rows come out in the order of the calls. Which rows appear depends on
 * the protocol method called, the PLC type from GlobalFunctions, PLCTypeDependentFunctionality,
 * and for some rows whether the port number is between 3 and 7. Several methods cast fas to a
 * concrete settings class, so they need an object of that class.
 */
namespace WindLDR.Serialization
{
    using System;
    using System.Collections.Generic;
    using global::CommonInterfaces;
    using Globals.Enums;
    using Globals.Functions;
    using Globals.ResourceManagement;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;

    /// <summary>
    /// Serializer for FAs.
    /// </summary>
    public partial class FunctionAreaSettingSerializer
    {
        #region FAS Serialization Methods

        /// <summary>
        /// Lists the modem protocol settings of a port.
        /// </summary>
        /// <param name="fas">The FA settings object.</param>
        /// <param name="portNumber">The selected port number.</param>
        private void ListModemProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            // A modem port gets six rows in fixed order: baud rate, data bits, parity, stop bits,
            // receive timeout and the communication device value.
            string name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string value = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            value = fas.GetPortDataBits(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            value = fas.GetPortParity(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            value = fas.GetPortStopBit(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_5", "Receive Timeout (10ms)");
            // The timeout getter's result is converted with ToString, while the other getters here
            // already return strings.
            value = fas.GetPortTimeoutWith10ms(portNumber).ToString();
            this.ProcessValues(name, value, this.streamWriter);

            // The value is whatever GetPortCommunicationDevice returns, shown under the
            // DEVICE_NO_0 label.
            name = str2Tabs + xmlResourceManager.GetMLString("DEVICE_NO_0", "Network Number:");
            value = fas.GetPortCommunicationDevice(portNumber);
            this.ProcessValues(name, value, this.streamWriter);
        }

        /// <summary>
        /// Lists an FC6A data link master port: baud rate, Status DR, then 31 slave rows. The slave
        /// rows carry their TX and RX numbers in the label and have an empty value. fas is cast to
        /// FAS_FC6A, so any other settings object makes the cast throw InvalidCastException.
        /// </summary>
        private void ListDataLinkMasterProtocolForFC6A(IFunctionAreaSettings fas, int portNumber)
        {
            string name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_BPS_0", "Baud Rate (bps):");
            // Colons are stripped from the label, so the fallback "Baud Rate (bps):" becomes "Baud
            // Rate (bps)".
            name = name.Replace(":", string.Empty);
            string value = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("IDS_STATUS_DR", "Status DR");
            value = fas.GetPortStatusDR(portNumber);
            this.ProcessValues(name, value, this.streamWriter);
            // These labels are fetched once and reused for all 31 slave rows below.
            var slave = xmlResourceManager.GetMLString("IDS_AsiSlave", "Slave");
            var tx = xmlResourceManager.GetMLString("IDS_TX", "TX:");
            var rx = xmlResourceManager.GetMLString("IDS_RX", "RX:");
            // BASIC_SETTINGS is looked up without a fallback text, unlike the labels above it.
            var basicSettings = xmlResourceManager.GetMLString("BASIC_SETTINGS");

            //shown slave ports list
            {
                // Slaves are numbered 1 to 31 in the output, while GetSlaveDataPort is indexed
                // from 0, hence i - 1.
                for (int i = 1; i <= 31; i++)
                {
                    // The low four bits of the slave's byte give the TX number and the next four
                    // bits give the RX number; for example 0x35 gives TX 5 and RX 3.
                    string tmpTX = Convert.ToString(((FAS_FC6A)fas).GetSlaveDataPort(i - 1) & 0x0f);
                    string tmpRX = Convert.ToString((((FAS_FC6A)fas).GetSlaveDataPort(i - 1) >> 4) & 0x0f);
                    // The "00" format pads the slave number, so slave 7 prints as "07". The
                    // settings are part of the label and the value stays empty.
                    name = str2Tabs + slave + i.ToString("00") + " " + basicSettings + " " + tx + tmpTX.ToString() + "  " + rx + tmpRX;
                    value = string.Empty;
                    this.ProcessValues(name, value, this.streamWriter);
                }
            }
        }

        /// <summary>
        /// Lists a data link master port for PLCs that use the FAS class. A "Slaves" header row
        /// with an empty value comes before the 31 slave rows. fas is cast to FAS for the slave
        /// data.
        /// </summary>
        private void ListDataLinkMasterProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            string name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            string value = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(name, value, this.streamWriter);
            // Status DR is only listed for ports 3 to 7 inclusive. Other port numbers go straight
            // to the slave list.
            if (portNumber >= 3 && portNumber <= 7)
            {
                name = str2Tabs + xmlResourceManager.GetMLString("IDS_STATUS_DR", "Status DR");
                value = fas.GetPortStatusDR(portNumber);
                this.ProcessValues(name, value, this.streamWriter);
            }

            name = str2Tabs + xmlResourceManager.GetMLString("SLAVES_0", "Slaves:");
            value = string.Empty;
            this.ProcessValues(name, value, this.streamWriter);
            var slave = xmlResourceManager.GetMLString("IDS_AsiSlave", "Slave");
            var tx = xmlResourceManager.GetMLString("IDS_TX", "TX:");
            var rx = xmlResourceManager.GetMLString("IDS_RX", "RX:");

            //shown slave ports list
            {
                // Uses the same split of each slave byte as the FC6A listing, without the basic
                // settings text. With the fallback texts, slave 7 with byte 0x35 prints as
                // "Slave07: TX:5  RX:3".
                for (int i = 1; i <= 31; i++)
                {
                    string tmpTX = Convert.ToString(((FAS)fas).GetSlaveDataPort(i - 1) & 0x0f);
                    string tmpRX = Convert.ToString((((FAS)fas).GetSlaveDataPort(i - 1) >> 4) & 0x0f);
                    name = str2Tabs + slave + i.ToString("00") + ": " + tx + tmpTX.ToString() + "  " + rx + tmpRX;
                    value = string.Empty;
                    this.ProcessValues(name, value, this.streamWriter);
                }
            }
        }

        /// <summary>
        /// Lists an FC6A data link slave port: Status DR first, then baud rate, then the device
        /// number read through a FAS_FC6A cast.
        /// </summary>
        private void ListDataLinkSlaveProtocolForFC6A(IFunctionAreaSettings fas, int portNumber)
        {
            string name = str2Tabs + xmlResourceManager.GetMLString("STATUS_DR_0", "Status DR");
            string value = fas.GetPortStatusDR(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            value = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            // DEVICE_NUMBER_2 is looked up without a fallback text.
            name = str2Tabs + xmlResourceManager.GetMLString("DEVICE_NUMBER_2");

            // The device number is read through the FAS_FC6A cast rather than the interface, so
            // fas must be an FAS_FC6A here.
            value = ((FAS_FC6A)fas).GetPortCommunicationDevice(portNumber);
            this.ProcessValues(name, value, this.streamWriter);
        }

        /// <summary>
        /// Lists a data link slave port for other PLCs. The slave number
        /// (GetPortCommunicationDevice) comes first, then baud rate. Status DR is added only for
        /// ports 3 to 7.
        /// </summary>
        private void ListDataLinkSlaveProtocol(IFunctionAreaSettings fas, int portNumber)
        {
            string name = str2Tabs + xmlResourceManager.GetMLString("IDS_SLAVE_NUMBER_1", "Slave Number");
            string value = fas.GetPortCommunicationDevice(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
            value = fas.GetPortBaudRate(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            if (portNumber >= 3 && portNumber <= 7)
            {
                name = str2Tabs + xmlResourceManager.GetMLString("IDS_STATUS_DR", "Status DR");
                value = fas.GetPortStatusDR(portNumber);
                this.ProcessValues(name, value, this.streamWriter);
            }
        }

        /// <summary>
        /// Lists a Modbus slave port. The tcp flag adds a receive timeout row, and the data
        /// register row depends on PLC support. The slave number row is always written last.
        /// </summary>
        private void ListModbusSlaveProtocol(IFunctionAreaSettings fas, int portNumber, bool tcp)
        {
            string name;
            string value;

            // FC6A uses the "(bps)" baud label with its colons removed; every other PLC uses the
            // plain "Baud Rate" label.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_BPS_0");
                name = name.Replace(":", string.Empty);
                value = fas.GetPortBaudRate(portNumber);
                this.ProcessValues(name, value, this.streamWriter);
            }
            else
            {
                name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
                value = fas.GetPortBaudRate(portNumber);
                this.ProcessValues(name, value, this.streamWriter);
            }

            name = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
            value = fas.GetPortDataBits(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
            value = fas.GetPortParity(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
            value = fas.GetPortStopBit(portNumber);
            this.ProcessValues(name, value, this.streamWriter);

            // The receive timeout row is written only when the caller passes tcp as true.
            if (tcp)
            {
                name = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_5", "Receive Timeout (10ms)");
                value = fas.GetPortTimeoutWith10ms(portNumber).ToString();
                this.ProcessValues(name, value, this.streamWriter);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
            {
                name = str2Tabs + xmlResourceManager.GetMLString("ENABLES_SETTING_DATA_REGISTER_1", "Enables setting by data register");
                // GetCommParametersPort fills the four-byte buffer passed by ref; only its first
                // byte is tested here.
                byte[] commParameters = new byte[4];
                fas.GetCommParametersPort(portNumber, ref commParameters);

                value = xmlResourceManager.GetMLString("IDS_DISABLED");
                // Bit 7 (mask 128) of the first byte turns the data register setting on. When the
                // bit is clear, the value stays the localized "disabled" text.
                if (128 == (commParameters[0] & 128))
                {
                    uint iEnableSettingDeviseNumber = fas.GetEnableSettingDeviseNumber(portNumber);
                    // The register number is padded to four digits and prefixed with D, so 25
                    // becomes "D0025".
                    value = "D" + iEnableSettingDeviseNumber.ToString("0000");
                }

                this.ProcessValues(name, value, this.streamWriter);
            }

            name = str2Tabs + xmlResourceManager.GetMLString("IDS_SLAVE_NO", "Slave No.");
            value = fas.GetPortCommunicationDevice(portNumber);
            this.ProcessValues(name, value, this.streamWriter);
        }

        /// <summary>
        /// Lists a Modbus master port. It builds a ModbusComSettingInfo from the port's entry in
        /// htModbusInfo and gets back two lists of command request labels and values. It then
        /// writes the port settings, and finally the command rows if htModbusInfo has an entry for
        /// the port.
        /// </summary>
        private void ListModBusMasterProtocol(IFunctionAreaSettings fas, int portNumber, IProgramEditor programEditor)
        {

            string name;
            string value;
            // The list stored for this port is given both to ModbusComSettingInfo and to
            // GetErrorStatusUpdate below.
            List<ushort> preTranslationSPs = (List<ushort>)htModbusInfo[portNumber];
            ModbusComSettingInfo modbusObj = new ModbusComSettingInfo(1, 1, 1, fas, preTranslationSPs, programEditor);
            List<string> listForAdditionalInfo = new List<string>();
            List<string> listForAdditionalInfoData = new List<string>();
            // ListCommandRequestData fills two parallel lists: listForAdditionalInfo holds labels
            // and listForAdditionalInfoData holds the value at the same index. The port's single
            // DR request setting is passed in.
            modbusObj.ListCommandRequestData(out listForAdditionalInfo, out listForAdditionalInfoData, fas.GetPortSingleDrRequest(portNumber));

            // Remove online switch options from the data.
            while (listForAdditionalInfo.Contains(xmlResourceManager.GetMLString("ONLINE_STATUS_0")))
            {
                // Each pass removes the first online status label and the value at the same index,
                // which keeps the two lists aligned. The loop stops when no such label is left.
                int index = listForAdditionalInfo.IndexOf(xmlResourceManager.GetMLString("ONLINE_STATUS_0"));
                listForAdditionalInfo.Remove(xmlResourceManager.GetMLString("ONLINE_STATUS_0"));
                listForAdditionalInfoData.RemoveAt(index);
            }

            try
            {
                name = str2Tabs + WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_STATUS_UPDATE_1", "Error Status Update");
                // If no label equals the error status text, FindIndex gives -1 and the indexer on
                // the next line throws ArgumentOutOfRangeException.
                int indexOfErrorStatusUpdate = listForAdditionalInfo.FindIndex(delegate(string item)
                {
                    return item == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS");
                });
                // An unused error status shows as "-". Otherwise GetErrorStatusUpdate picks the
                // "at error only" text when true and the "always update" text when false.
                if (listForAdditionalInfoData[indexOfErrorStatusUpdate] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
                {
                    value = "-";
                }
                else
                {
                    value = fas.GetErrorStatusUpdate(portNumber, preTranslationSPs) ?
                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") :
                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
                }

                // The error status row is worked out for every PLC but written only for FC5A_DL14,
                // FT1A PLCs, or ports set to RemoteMaster or RemoteSlave.
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_DL14 || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || fas.GetCommunicationPrt(portNumber) == Communication.RemoteMaster
                    || fas.GetCommunicationPrt(portNumber) == Communication.RemoteSlave)
                {
                    this.ProcessValues(name, value, this.streamWriter);
                }

                // FC6A lists the "(bps)" baud label followed by parity; other PLCs list baud rate
                // only, with no parity row.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_BPS_0");
                    name = name.Replace(":", string.Empty);
                    value = fas.GetPortBaudRate(portNumber);
                    this.ProcessValues(name, value, this.streamWriter);
                    name = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
                    value = fas.GetPortParity(portNumber);
                    this.ProcessValues(name, value, this.streamWriter);
                }
                else
                {
                    name = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
                    value = fas.GetPortBaudRate(portNumber);
                    this.ProcessValues(name, value, this.streamWriter);
                }

                name = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
                value = fas.GetPortStopBit(portNumber);
                this.ProcessValues(name, value, this.streamWriter);

                // On FC6A and FT1A, except FT1A_S14MAT, GetPortRetryCycle is shown as the retry
                // cycle. On other PLCs the same getter is shown as the mode selection input.
                // FT1A_S14MAT gets neither row.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_S14MAT)
                    {
                        name = str2Tabs + xmlResourceManager.GetMLString("RETRY_CYCLE_0", "Retry Cycle");
                        name = name.Replace(":", "");
                        value = fas.GetPortRetryCycle(portNumber);
                        this.ProcessValues(name, value, this.streamWriter);
                    }
                }
                else
                {
                    name = str2Tabs + xmlResourceManager.GetMLString("IDS_MODE_SELECT_INPUT", "Mode Selection Input");
                    value = fas.GetPortRetryCycle(portNumber);
                    this.ProcessValues(name, value, this.streamWriter);
                }

                name = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_5", "Receive Timeout (10ms)");
                value = fas.GetPortTimeoutWith10ms(portNumber).ToString();
                this.ProcessValues(name, value, this.streamWriter);
                // FC6A and FT1A always list the transmission wait time, and only FC6A strips the
                // colon from its label. Other PLCs list it only for ports 3 to 7.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    name = str2Tabs + xmlResourceManager.GetMLString("TRANSMISSION_WAIT_TIME", "Transmission Wait Time (ms):");
                    name = name.Replace(":", string.Empty);
                    value = fas.GetPortTransmissionWaitTime(portNumber);
                    this.ProcessValues(name, value, this.streamWriter);
                }
                //FT1A
                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    name = str2Tabs + xmlResourceManager.GetMLString("TRANSMISSION_WAIT_TIME", "Transmission Wait Time (ms):");
                    value = fas.GetPortTransmissionWaitTime(portNumber);
                    this.ProcessValues(name, value, this.streamWriter);
                }
                else if (portNumber >= 3 && portNumber <= 7)
                {
                    name = str2Tabs + xmlResourceManager.GetMLString("TRANSMISSION_WAIT_TIME", "Transmission Wait Time (ms):");
                    value = fas.GetPortTransmissionWaitTime(portNumber);
                    this.ProcessValues(name, value, this.streamWriter);
                }

                // Uses the same bit 7 test and "D" plus four-digit format as the Modbus slave
                // listing.
                if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                {
                    name = str2Tabs + xmlResourceManager.GetMLString("ENABLES_SETTING_DATA_REGISTER_1", "Enables setting by data register");
                    byte[] commParameters = new byte[4];
                    fas.GetCommParametersPort(portNumber, ref commParameters);

                    value = xmlResourceManager.GetMLString("IDS_DISABLED");
                    if (128 == (commParameters[0] & 128))
                    {
                        uint iEnableSettingDeviseNumber = fas.GetEnableSettingDeviseNumber(portNumber);
                        value = "D" + iEnableSettingDeviseNumber.ToString("0000");
                    }

                    this.ProcessValues(name, value, this.streamWriter);
                }

                // The command count and the request rows are written only when htModbusInfo has an
                // entry for this port.
                if (htModbusInfo.ContainsKey(portNumber))
                {
                    int commandNumber = modbusObj.GetNumberofCommands();
                    name = str2Tabs + xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number");
                    value = Convert.ToString(commandNumber);
                    this.ProcessValues(name, value, this.streamWriter);

                    string compare = xmlResourceManager.GetMLString("IDS_REQ_NO");
                    if (listForAdditionalInfo.Count > 0)
                    {
                        for (int count = 0; count < listForAdditionalInfo.Count; count++)
                        {
                            // Labels that contain the request number text are indented two tabs
                            // and the rest three tabs, so each request's detail rows sit below its
                            // header row.
                            if (listForAdditionalInfo[count].Contains(compare))
                            {
                                name = str2Tabs + listForAdditionalInfo[count];
                            }
                            else
                            {
                                name = str3Tabs + listForAdditionalInfo[count];
                            }

                            // The value is read at the same index as the label, which relies on
                            // the two lists still being aligned after the removals above.
                            value = listForAdditionalInfoData[count];
                            this.ProcessValues(name, value, this.streamWriter);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception from the steps above goes on to the caller.
                throw error;
            }
        }

        /// <summary>
        /// Writes the remote host list: a title row with an empty value, the host count, then a
        /// host row and a port row for each host, all indented one tab.
        /// </summary>
        private void ListRemoteHostList(IRemoteHostList remoteHostList)
        {
            string name = xmlResourceManager.GetMLString("REMOTE_HOST_LIST_TITLE", "[Remote Host List]");
            string value = string.Empty;
            this.ProcessValues(name, value, this.streamWriter);

            name = strTab + xmlResourceManager.GetMLString("NUMBER_OF_REMOTE_HOSTS", "Number of Remote Hosts");
            value = remoteHostList.GetNumberOfRemoteHosts().ToString();
            this.ProcessValues(name, value, this.streamWriter);

            // Indexes start at 0, but the printed host number starts at 1, so the first host
            // prints as "Remote Host 1".
            for (int index = 0; index < remoteHostList.GetNumberOfRemoteHosts(); index++)
            {
                IRemoteHost remoteHost = remoteHostList.GetRemoteHost(index);

                name = strTab + xmlResourceManager.GetMLString("REMOTE_HOST", "Remote Host") + " " + (index + 1).ToString();
                value = remoteHost.Host;
                this.ProcessValues(name, value, this.streamWriter);

                name = strTab + xmlResourceManager.GetMLString("PORT_2", "Port");
                value = remoteHost.Port.ToString();
                this.ProcessValues(name, value, this.streamWriter);
            }
        }

        /// <summary>
        /// Writes the web server section. The port, user name and password rows appear only when
        /// the web server is on. The data register monitoring, redirect and language rows need fas
        /// cast to FAS_FC5A_Book, so any other settings object makes the cast throw.
        /// </summary>
        private void ListWebServerSettings(IFunctionAreaSettings fas)
        {
            string name = xmlResourceManager.GetMLString("WEB_SERVER_TITLE");
            string value = string.Empty;
            this.ProcessValues(name, value, this.streamWriter );

            name = strTab + xmlResourceManager.GetMLString("WEB_SERVER");
            value = fas.IsEnableWebServer() ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
            this.ProcessValues(name, value, this.streamWriter);

            if (fas.IsEnableWebServer())
            {
                name = strTab + xmlResourceManager.GetMLString("WEB_SERVER_PORT_0");
                value = fas.GetWebServerPort();
                this.ProcessValues(name, value, this.streamWriter);

                name = strTab + xmlResourceManager.GetMLString("USER_NAME_0");
                value = fas.GetWebServerUserName();
                this.ProcessValues(name, value, this.streamWriter);
                
                name = strTab + xmlResourceManager.GetMLString("IDS_PASSWORD");
                value = fas.GetWebServerPassword();
                this.ProcessValues(name, value, this.streamWriter);
            }

            //Data register monitoring settings
            name = strTab + xmlResourceManager.GetMLString("DATA_REGISTER_MONITORING_01", "Data Register Monitoring");
            // Reads the monitoring flag once and uses it both for the row text and to decide
            // whether the interval rows follow.
            bool isDataRegistermonitoringEnable = ((FAS_FC5A_Book)fas).EnableDataRegisterMonitoring == true ? true : false;
            value = isDataRegistermonitoringEnable ? xmlResourceManager.GetMLString("IDS_ENABLED") :
                                                     xmlResourceManager.GetMLString("IDS_DISABLED");
            this.ProcessValues(name, value, this.streamWriter);

            if (isDataRegistermonitoringEnable)
            {
                name = strTab + xmlResourceManager.GetMLString("MONITORING_INTERVAL_01", "Monitoring interval (MS)");
                // The monitoring interval gets a " ms" suffix; the trend monitor interval below is
                // written with no unit.
                value = ((FAS_FC5A_Book)fas).MonitoringInterval.ToString() + " ms";
                this.ProcessValues(name, value, this.streamWriter);

                name = strTab + xmlResourceManager.GetMLString("TREND_MONITOR_INTERVAL_01", "Trend monitor interval");
                value = ((FAS_FC5A_Book)fas).TrendMonitorInterval.ToString();
                this.ProcessValues(name, value, this.streamWriter);
            }

            //To serialize the option redirect common library for FC5A_Book
            name = strTab + xmlResourceManager.GetMLString("REPLACE_OPTION_0");
            // The replace option row is a header with an empty value; the two rows after it use
            // two tabs so they sit below it.
            value = string.Empty;
            this.ProcessValues(name, value, this.streamWriter);

            name = str2Tabs + xmlResourceManager.GetMLString("REDIRECT_TARGET_01", "Redirect Target");
            value = ((FAS_FC5A_Book)fas).RedirectLocation;
            // RedirectLocation is used as a resource key, and the row shows the localized string
            // returned for that key.
            value = xmlResourceManager.GetMLString(value);
            this.ProcessValues(name, value, this.streamWriter);

            name= str2Tabs + xmlResourceManager.GetMLString("LANGUAGE_01", "Language");
            // The selected language is written with ToString, without a resource lookup.
            value = ((FAS_FC5A_Book)fas).WebServerSelectedLanguage.ToString();
            this.ProcessValues(name, value, this.streamWriter);
        }

        #endregion
    }
}
