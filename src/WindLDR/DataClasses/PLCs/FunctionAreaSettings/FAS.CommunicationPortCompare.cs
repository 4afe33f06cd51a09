/*
 * Builds comparison rows that set this function area settings object's communication port, key
 * matrix and Modbus master settings beside those of an uploaded one, with the current value and
 * the uploaded value side by side in each row. ComparePort creates one row per port, labeled with
 * the two protocol names. Only when both sides use the same protocol does it pass that row to the
 * matching protocol method, which appends child rows such as baud rate, data bits and timeout.
 * Which child rows appear depends on the PLC type in GlobalFunctions.PLCType and on the port
 * number. The byte accessors at the end read fixed offsets of arrFunctionAreaSettings, and the
 * data link master rows are built from them.
 */
using System;
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS : IFunctionAreaSettings
    {
        /// <summary>
        /// Always appends exactly one row for the port under communicationPortSettings, whether or
        /// not the protocols match. A backup index other than -1 replaces that side's protocol name
        /// with the four-wire Modbus RTU slave text, and it sends the maintenance case to the slave
        /// comparison. Child rows are added only when both sides report the same protocol and both
        /// backup indexes are equal, so a port whose protocols differ shows just the two names.
        /// Example: current Maintenance with backup index 0 against uploaded Maintenance with -1
        /// gives only the name row, because the indexes differ.
        /// </summary>
        protected virtual void ComparePort(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResultRow communicationPortSettings, int portNumber, int backupModbusRTUSlaveIndex = -1, int backupUploadModbusRTUSlaveIndex = -1)
        {
            String currentFASPortValue = GetCommunicationPortAsString(portNumber);
            String uploadedFASPortValue = uploadedFAS.GetCommunicationPortAsString(portNumber);

            if (backupModbusRTUSlaveIndex != -1)
            {
                currentFASPortValue = xmlResourceManager.GetMLString("MODBUS_RTU_SLAVE_FOUR_WIRE_0");
            }

            if (backupUploadModbusRTUSlaveIndex != -1)
            {
                uploadedFASPortValue = xmlResourceManager.GetMLString("MODBUS_RTU_SLAVE_FOUR_WIRE_0");
            }

            ICompareResultRow port = new CompareResultRow(LoadString("IDS_PORT") + portNumber.ToString(), currentFASPortValue, uploadedFASPortValue);

            Communication protocol = GetCommunicationPrt(portNumber);
            if ((protocol == uploadedFAS.GetCommunicationPrt(portNumber)) && backupModbusRTUSlaveIndex == backupUploadModbusRTUSlaveIndex)
            {
                List<UInt16> currentLadderModbusInfo = new List<ushort>();
                List<UInt16> uploadedLadderModbusInfo = new List<ushort>();

                switch (protocol)
                {
                    case Communication.Maintenance:
                        if (backupModbusRTUSlaveIndex != -1) //four wire modbus rtu slave (not support maintenance protocol)
                        {
                            CompareModBusSlaveProtocol(uploadedFAS, port, portNumber, false);
                        }
                        else
                        {
                            CompareMaintenanceProtocol(uploadedFAS, port, portNumber);
                        }
                        break;
                    case Communication.User:
                        CompareUserProtocol(uploadedFAS, port, portNumber);
                        break;
                    case Communication.Modem:
                        CompareModemProtocol(uploadedFAS, port, portNumber);
                        break;
                    case Communication.DataLinkMaster:
                        CompareDataLinkMaster(uploadedFAS, port, portNumber);
                        break;
                    case Communication.DataLinkSlave:
                        CompareDataLinkSlave(uploadedFAS, port, portNumber);
                        break;
                    case Communication.ModbusRTUSlave:
                    case Communication.ModbusASCIISlave:
                        CompareModBusSlaveProtocol(uploadedFAS, port, portNumber, false);
                        break;
                    case Communication.ModbusTCPSlave:
                        // Modbus TCP slave and master get child rows only on FC5A types; on any
                        // other PLC type the port row keeps just the two protocol names.
                        if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                        {
                            CompareModBusSlaveProtocol(uploadedFAS, port, portNumber, true);
                        }
                        break;
                    case Communication.ModbusRTUMaster:
                    case Communication.ModbusASCIIMaster:
                        // Ladder Modbus data is taken from the programs only when both hold an
                        // entry for this port. If either lacks it, both lists stay empty and the
                        // master comparison runs on empty ladder data for both sides.
                        if (currentProgram.GetModbusInfo().ContainsKey(portNumber) && plcProgram.GetModbusInfo().ContainsKey(portNumber))
                        {
                            currentLadderModbusInfo = (List<UInt16>)currentProgram.GetModbusInfo()[portNumber];
                            uploadedLadderModbusInfo = (List<UInt16>)plcProgram.GetModbusInfo()[portNumber];
                        }
                        CompareModBusMasterProtocol(currentLadderModbusInfo, uploadedLadderModbusInfo, uploadedFAS, port, portNumber, currentProgram);
                        break;
                    case Communication.ModbusTCPMaster:
                        if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                        {
                            if (currentProgram.GetModbusInfo().ContainsKey(portNumber) && plcProgram.GetModbusInfo().ContainsKey(portNumber))
                            {
                                currentLadderModbusInfo = (List<UInt16>)currentProgram.GetModbusInfo()[portNumber];
                                uploadedLadderModbusInfo = (List<UInt16>)plcProgram.GetModbusInfo()[portNumber];
                            }
                            CompareModBusMasterProtocol(currentLadderModbusInfo, uploadedLadderModbusInfo, uploadedFAS, port, portNumber, currentProgram);
                        }
                        break;
                }
            }
            
            communicationPortSettings.AddChildNode(port);
        }

        /// <summary>
        /// Compares one Modbus master port in this order: the error status update mode, serial
        /// parameters chosen by PLC type, the number of commands and, when the counts match, each
        /// command as a parent row with its remaining fields as children. ListCommandRequestData
        /// fills parallel description and value lists for each side. The rows below pair the two
        /// sides purely by list index, so both lists must line up entry for entry.
        /// </summary>
        protected virtual void CompareModBusMasterProtocol(List<UInt16> currentLadderModbusInfo, List<UInt16> uploadedLadderModbusInfo, IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber, IProgramEditor programEditor)
        {
            string currentOnlineStatus, uploadedOnlineStatus;
            int indexCurrent, indexUploaded;

            ModbusComSettingInfo modbusInfo = new ModbusComSettingInfo(0x01, 0x01, 1, this, currentLadderModbusInfo, programEditor);
            List<String> dataDescription = new List<String>();
            List<String> dataValue = new List<String>();
            modbusInfo.ListCommandRequestData(out dataDescription, out dataValue, GetPortSingleDrRequest(portNumber));
            // Each online status entry is removed from the description list and from the value
            // list at the same index, so the two lists stay parallel for the index-based reads
            // below.
            do
            {
                int index = dataDescription.IndexOf(xmlResourceManager.GetMLString("ONLINE_STATUS_0"));
                dataDescription.Remove(xmlResourceManager.GetMLString("ONLINE_STATUS_0"));
                dataValue.RemoveAt(index);
            } while (dataDescription.Contains(xmlResourceManager.GetMLString("ONLINE_STATUS_0")));

            // The uploaded side is listed the same way from the uploaded settings and the uploaded
            // program's ladder data, while programEditor, the current program passed in by
            // ComparePort, is used for both sides.
            ModbusComSettingInfo uploadedModbusInfo = new ModbusComSettingInfo(0x01, 0x01, 1, uploadedFAS, uploadedLadderModbusInfo, programEditor);
            List<string> uploadedDataDescription = new List<string>();
            List<string> uploadedDataValue = new List<string>();
            uploadedModbusInfo.ListCommandRequestData(out uploadedDataDescription, out uploadedDataValue, uploadedFAS.GetPortSingleDrRequest(portNumber));
            do
            {
                int index = uploadedDataDescription.IndexOf(xmlResourceManager.GetMLString("ONLINE_STATUS_0"));
                uploadedDataDescription.Remove(xmlResourceManager.GetMLString("ONLINE_STATUS_0"));
                uploadedDataValue.RemoveAt(index);
            } while (uploadedDataDescription.Contains(xmlResourceManager.GetMLString("ONLINE_STATUS_0")));

            // If a side's error status entry reads as unused, the row shows "-" for that side.
            // Otherwise GetErrorStatusUpdate chooses between the at-error-only text and the
            // always-update text.
            indexUploaded = uploadedDataDescription.FindIndex(a => a == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
            if (uploadedDataValue[indexUploaded] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
            {
                uploadedOnlineStatus = "-";
            }
            else
            {
                uploadedOnlineStatus = uploadedFAS.GetErrorStatusUpdate(portNumber, uploadedLadderModbusInfo) ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
            }

            indexCurrent = dataDescription.FindIndex(a => a == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
            if (dataValue[indexCurrent] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
            {
                currentOnlineStatus = "-";
            }
            else
            {
                currentOnlineStatus = GetErrorStatusUpdate(portNumber, currentLadderModbusInfo) ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
            }

            port.AddChildNode(new CompareResultRow(LoadString("ERROR_STATUS_UPDATE_1"), currentOnlineStatus, uploadedOnlineStatus));

            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            // Data bits are left out for FC5A book types and parity is shown only for FC6A types,
            // so the set of child rows varies with GlobalFunctions.PLCType.
            if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
            {
                port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            }
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            }
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            // FC6A and FT1A types show the retry cycle under its own label, except FT1A_HT, which
            // gets no row. Every other type shows the same retry cycle value under the mode select
            // input label.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_HT)
                {
                    port.AddChildNode(new CompareResultRow(LoadString("RETRY_CYCLE_0").Replace(":", string.Empty), GetPortRetryCycle(portNumber), uploadedFAS.GetPortRetryCycle(portNumber)));
                }
            }
            else
            {
                port.AddChildNode(new CompareResultRow(LoadString("IDS_MODE_SELECT_INPUT"), GetPortRetryCycle(portNumber), uploadedFAS.GetPortRetryCycle(portNumber)));
            }
            port.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_5"), GetPortTimeoutWith10ms(portNumber).ToString(), uploadedFAS.GetPortTimeoutWith10ms(portNumber).ToString()));
            // Transmission wait time is compared only for ports 3 through 7; port 2, for example,
            // gets no such row.
            if (portNumber >= 3 && portNumber <= 7)
            {
                port.AddChildNode(new CompareResultRow(LoadString("TRANSMISSION_WAIT_TIME"), GetPortTransmissionWaitTime(portNumber), uploadedFAS.GetPortTransmissionWaitTime(portNumber)));
            }

            UInt16 operationNumber, uploadOperationNumber;
            operationNumber = (UInt16)modbusInfo.GetNumberofCommands();
            uploadOperationNumber = (UInt16)uploadedModbusInfo.GetNumberofCommands();

            port.AddChildNode(new CompareResultRow(LoadString("IDS_NUMBER_OF_COMMAND"), operationNumber.ToString(), uploadOperationNumber.ToString()));
            // When the command counts differ, the per-command rows are skipped, because the
            // index-based pairing below would match unrelated commands or read past the shorter
            // list.
            if (operationNumber != uploadOperationNumber) //number of commands is different
            {
                return;
            }
            CompareResultRow inner;
            // Each command is read as a block of eight consecutive entries, and the first entry of
            // a block becomes the parent row with the next seven as its children. Example: command
            // 0 uses entries 0 to 7 and command 1 uses entries 8 to 15, since the inner loop stops
            // at 8 * (i + 1).
            int numofThingsinACommand = 8;
            int totalToCheck = 0;
            for (UInt16 i = 0; i < operationNumber; i++)
            {
                inner = new CompareResultRow(dataDescription[totalToCheck], dataValue[totalToCheck], uploadedDataValue[totalToCheck]);
                totalToCheck++;
                for (; totalToCheck < numofThingsinACommand * (i + 1); totalToCheck++)
                {
                    inner.AddChildNode(new CompareResultRow(dataDescription[totalToCheck], dataValue[totalToCheck], uploadedDataValue[totalToCheck]));
                }
                port.AddChildNode(inner);
            }
        }

        /// <summary>
        /// Compares a Modbus slave port by baud rate, data bits, parity, stop bits and slave
        /// number. When tcp is true, as on the FC5A Modbus TCP slave path in ComparePort, the
        /// receive timeout is compared as well.
        /// </summary>
        protected virtual void CompareModBusSlaveProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber, bool tcp)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            if (tcp)
            {
                port.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_5"), GetPortTimeoutWith10ms(portNumber).ToString(), uploadedFAS.GetPortTimeoutWith10ms(portNumber).ToString()));
            }
            port.AddChildNode(new CompareResultRow(LoadString("IDS_SLAVE_NO"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
        }

        /// <summary>
        /// Adds a key matrix section directly under compareResult.CompareFASResult rather than
        /// under a port. It returns without a section only when neither program's PLC supports key
        /// matrices, so support on one side is enough.
        /// </summary>
        protected void CompareKeyMatrix(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            if (!((PLC)currentProgram.GetPlc()).IsKeyMatrixSupported() && !((PLC)plcProgram.GetPlc()).IsKeyMatrixSupported())
            {
                return;
            }
            string keyMatrixStr = xmlResourceManager.GetMLString("IDS_KEY_MATRIX");
            ICompareResultRow root = new CompareResultRow("[" + keyMatrixStr + "]", string.Empty, string.Empty);

            string enabled = xmlResourceManager.GetMLString("IDS_ENABLED");
            string disabled = xmlResourceManager.GetMLString("IDS_DISABLED");
            // Five key sets are compared. A set enabled on both sides gets a header row with empty
            // values and five child rows of operands and counts. In every other case, a single row
            // shows enabled or disabled for each side and the loop moves on.
            for (int i = 0; i < 5; i++)
            {
                string title = keyMatrixStr + " " + (i + 1).ToString();
                ICompareResultRow node = null;
                if (keyMatrix.KeySetEnabled[i] && uploadedFAS.KeyMatrix != null && uploadedFAS.KeyMatrix.KeySetEnabled[i])
                {
                    node = new CompareResultRow(title, string.Empty, string.Empty);
                }
                else
                {
                    // A missing uploaded key matrix is shown as disabled on the uploaded side.
                    // Example: current set 3 enabled with no uploaded matrix gives a row reading
                    // enabled against disabled.
                    if (uploadedFAS.KeyMatrix == null)
                    {
                        node = new CompareResultRow(title, keyMatrix.KeySetEnabled[i] ? enabled : disabled, disabled);
                    }
                    else
                    {
                        node = new CompareResultRow(title, keyMatrix.KeySetEnabled[i] ? enabled : disabled, uploadedFAS.KeyMatrix.KeySetEnabled[i] ? enabled : disabled);
                    }
                    root.AddChildNode(node);
                    continue;
                }
                // This point is reached only when both sides have the set enabled, so
                // uploadedFAS.KeyMatrix is not null here.
                node.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_INPUT"), keyMatrix.GetInputRelayOperandString(i), uploadedFAS.KeyMatrix.GetInputRelayOperandString(i)));
                node.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_INPUT"), keyMatrix.NumberOfInputs[i].ToString(), uploadedFAS.KeyMatrix.NumberOfInputs[i].ToString()));
                node.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_OUTPUT"), keyMatrix.GetOutputRelayOperandString(i), uploadedFAS.KeyMatrix.GetOutputRelayOperandString(i)));
                node.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_OUTPUT"), keyMatrix.NumberOfOutputs[i].ToString(), uploadedFAS.KeyMatrix.NumberOfOutputs[i].ToString()));
                node.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_IR"), keyMatrix.GetInternalRelayOperandString(i), uploadedFAS.KeyMatrix.GetInternalRelayOperandString(i)));
                root.AddChildNode(node);
            }
            compareResult.CompareFASResult.AddChildNode(root);
        }

        /// <summary>
        /// Compares a data link slave port by the communication device value, under the data link
        /// slave label, and by baud rate. The status data register is compared as well, but only on
        /// ports 3 to 7.
        /// </summary>
        public virtual void CompareDataLinkSlave(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_LINK_SLAVE"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            if (portNumber >= 3 && portNumber <= 7)
            {
                port.AddChildNode(new CompareResultRow(LoadString("IDS_STATUS_DR"), GetPortStatusDR(portNumber), uploadedFAS.GetPortStatusDR(portNumber)));
            }
        }

        /// <summary>
        /// Compares a data link master port by baud rate and, on ports 3 to 7, by the status data
        /// register. It then adds one row for each of the 31 slaves.
        /// </summary>
        protected void CompareDataLinkMaster(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            if (portNumber >= 3 && portNumber <= 7)
            {
                port.AddChildNode(new CompareResultRow(LoadString("IDS_STATUS_DR"), GetPortStatusDR(portNumber), uploadedFAS.GetPortStatusDR(portNumber)));
            }

            string file = LoadString("IDS_SLAVE_SETTINGS");
            string slaveNodeStr = string.Empty;
            // Slaves are numbered 1 to 31 in the labels but read with zero-based indexes 0 to 30,
            // so slave 1 uses GetSlaveDataPort(0). Each value joins the transmit size and the
            // receive size with five spaces.
            for (int i = 1; i <= 31; i++)
            {
                // The slave number is formatted with two digits into the resource format string;
                // for example, 7 becomes "07".
                slaveNodeStr = string.Format(file, i.ToString("00"));
                port.AddChildNode(new CompareResultRow(slaveNodeStr, this.GetDataLinkMasterTXDSizeAsString(i - 1) + "     " + this.GetDataLinkMasterRXDSizeAsString(i - 1),
                                                          uploadedFAS.GetDataLinkMasterTXDSizeAsString(i - 1) + "     " + uploadedFAS.GetDataLinkMasterRXDSizeAsString(i - 1)));
            }
        }

        /// <summary>
        /// Compares a modem port by baud rate, data bits, parity, stop bits, receive timeout and
        /// device number.
        /// </summary>
        protected void CompareModemProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_5"), GetPortTimeoutWith10ms(portNumber).ToString(), uploadedFAS.GetPortTimeoutWith10ms(portNumber).ToString()));
            port.AddChildNode(new CompareResultRow(LoadString("DEVICE_NUMBER_1"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
        }

        /// <summary>
        /// A user protocol port is compared on the same five serial values as a modem port, without
        /// a device number.
        /// </summary>
        protected virtual void CompareUserProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_5"), GetPortTimeoutWith10ms(portNumber).ToString(), uploadedFAS.GetPortTimeoutWith10ms(portNumber).ToString()));
        }

        /// <summary>
        /// Compares a maintenance port by serial values, device number and retry cycle. On FC6A
        /// brick standard types an interface row follows: port 1 reads the interface from both
        /// sides through a FAS_FC6A cast, and any other port shows "-" on both sides.
        /// </summary>
        protected virtual void CompareMaintenanceProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_5"), GetPortTimeoutWith10ms(portNumber).ToString(), uploadedFAS.GetPortTimeoutWith10ms(portNumber).ToString()));
            port.AddChildNode(new CompareResultRow(LoadString("DEVICE_NUMBER_1"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_MODE_SELECT_INPUT"), GetPortRetryCycle(portNumber), uploadedFAS.GetPortRetryCycle(portNumber)));
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType))
            {
                if (portNumber == 1)
                {
                    port.AddChildNode(new CompareResultRow(LoadString("COMM_PORT_INTERFACE"), ((FAS_FC6A)this).GetInterface(portNumber), ((FAS_FC6A)uploadedFAS).GetInterface(portNumber)));
                }
                else
                {
                    port.AddChildNode(new CompareResultRow(LoadString("COMM_PORT_INTERFACE"), "-", "-"));
                }
            }
        }

        /// <summary>
        /// Maps this object's protocol for the port to its localized display name. A protocol value
        /// without a case here gives an empty string.
        /// </summary>
        public string GetCommunicationPortAsString(int port)
        {
            Communication protocol = GetCommunicationPrt(port);

            switch (protocol)
            {
                case Communication.Maintenance:
                    return (LoadString("IDS_MAINTENANCE_PROTOCOL"));

                case Communication.User:
                    return (LoadString("IDS_USER_PROTOCOL"));

                case Communication.Modem:
                    return (LoadString("IDS_MODEM_PROTOCOL"));

                case Communication.DataLinkMaster:
                    return (LoadString("IDS_DATA_LINK_MASTER"));

                case Communication.DataLinkSlave:
                    return (LoadString("IDS_DATA_LINK_SLAVE"));

                case Communication.ModbusRTUSlave:
                    return (LoadString("IDS_MODBUS_RTU_SLAVE"));

                case Communication.ModbusASCIISlave:
                    return (LoadString("IDS_MODBUS_ASCII_SLAVE"));

                case Communication.ModbusRTUMaster:
                    return (LoadString("IDS_MODBUS_RTU_MASTER"));
                case Communication.ModbusASCIIMaster:

                    return (LoadString("IDS_MODBUS_ASCII_MASTER"));

                case Communication.ModbusTCPMaster:
                    return (LoadString("IDS_MODBUS_TCP_MASTER"));

                case Communication.ModbusTCPSlave:
                    return (LoadString("IDS_MODBUS_TCP_SLAVE"));

                case Communication.USB:
                    return (LoadString("USB_0"));

                case Communication.Unused:
                    return (LoadString("IDS_UNUSED_1"));
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the Modbus master command count from bytes 132 and 133, combined by
        /// GlobalFunctions.MakeWord.
        /// </summary>
        public virtual UInt16 GetPortNumberOfCommand()
        {
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[132], arrFunctionAreaSettings[133]);
        }

        /// <summary>
        /// Each command takes eight bytes starting at offset 134, so command index 2 starts at 134
        /// + 16 = 150. The function code is the low four bits of the command's first byte.
        /// </summary>
        public virtual UInt16 GetPortFunctionCode(UInt16 index)
        {
            UInt16 functionCode = (UInt16)(arrFunctionAreaSettings[134 + (index * 8)] & 0x0F);

            // Stored codes 7 and 8 are raised by 8 to give 15 and 16. For example, a low nibble of
            // 8 returns 16 (0x10), which GetPortSlaveAddress groups with codes 3 and 6.
            if (functionCode == 7 || functionCode == 8)
            {
                functionCode += 0x08;
            }

            return functionCode;
        }

        public string GetPortFunctionCodeAsString(UInt16 index)
        {
            return GetPortFunctionCode(index).ToString();
        }

        public string GetPortSettingSwitchAsString(int portNumber)
        {
            return string.Empty;
        }
        public string GetPortBaudRateAsString(int portNumber)
        {
            return string.Empty;
        }
        public string GetPortDataBitsAsString(int portNumber)
        {
            return string.Empty;
        }
		public string GetPortParityAsString(int portNumber)
        {
            return string.Empty;
        }
        public string GetPortStopBitsAsString(int portNumber)
        {
            return string.Empty;
        }
        public string GetPortTerminatorCodeAsString(int portNumber)
        {
            return string.Empty;
        }
        public string GetPortTimeoutAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// Reports bit 7 of the same byte that holds the function code; for example, 0x83 returns
        /// true here and gives function code 3.
        /// </summary>
        protected virtual bool GetPortOperandType(UInt16 index)
        {
            if ((arrFunctionAreaSettings[134 + (index * 8)] & 0x80) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Within a command block, byte 1 holds the slave number, bytes 2 and 3 the data size,
        /// bytes 4 and 5 the allocation number and bytes 6 and 7 the slave address.
        /// </summary>
        public virtual UInt16 GetPortAllocationNumber(UInt16 index)
        {
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[(index * 8) + 138], arrFunctionAreaSettings[(index * 8) + 139]);
        }

        public virtual UInt16 GetPortDataSize(UInt16 index)
        {
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[(index * 8) + 136], arrFunctionAreaSettings[(index * 8) + 137]);
        }

        public virtual UInt16 GetPortSlaveNumber(UInt16 index)
        {
            return arrFunctionAreaSettings[(index * 8) + 135];
        }

        /// <summary>
        /// The raw slave address is shifted by an offset that depends on the function code: 100000
        /// for code 2, 300000 for code 4 and 400000 for codes 3, 6 and 16. Any other code leaves it
        /// unchanged. Example: raw address 5 with function code 3 returns 400005.
        /// </summary>
        public virtual int GetPortSlaveAddress(UInt16 index)
        {
            int slaveAddress = GlobalFunctions.MakeWord(arrFunctionAreaSettings[(index * 8) + 140], arrFunctionAreaSettings[(index * 8) + 141]);

            switch (GetPortFunctionCode(index))
            {
                case 0x02:
                    slaveAddress += 100000;
                    break;
                case 0x04:
                    slaveAddress += 300000;
                    break;
                case 0x03:
                case 0x06:
                case 0x10:
                    slaveAddress += 400000;
                    break;
                default:
                    break;
            }

            return slaveAddress;
        }

        /// <summary>
        /// This method and GetPortErrorStatus read fixed words at bytes 126-127 and 128-129, just
        /// ahead of the command count at 132.
        /// </summary>
        public virtual UInt16 GetPortComRelay(UInt16 index)
        {
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[126], arrFunctionAreaSettings[127]);
        }

        public virtual UInt16 GetPortErrorStatus(UInt16 index)
        {
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[128], arrFunctionAreaSettings[129]);
        }

        /// <summary>
        /// Each data link master slave has one byte from GetSlaveDataPort, with the transmit size
        /// in the low four bits and the receive size in the high four bits. Example: 0x35 gives a
        /// transmit suffix of 5 and a receive suffix of 3.
        /// </summary>
        public string GetDataLinkMasterTXDSizeAsString(int slave)
        {
            return LoadString("IDS_TXD") + Convert.ToString(GetSlaveDataPort(slave) & 0x0F);
        }

        public string GetDataLinkMasterRXDSizeAsString(int slave)
        {
            return LoadString("IDS_RXD") + Convert.ToString((GetSlaveDataPort(slave) >> 4) & 0x0F);
        }

        /// <summary>
        /// Slave bytes begin at offset 43, so slave indexes 0 to 30 read offsets 43 to 73.
        /// </summary>
        public virtual byte GetSlaveDataPort(int slave)
        {
            return arrFunctionAreaSettings[43 + slave];
        }

    }
}
