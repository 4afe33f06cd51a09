/*
 * Lets the user set the communication mode of each serial port and each network client or server
 * connection of an FC5A controller, and moves settings between the function area settings object
 * and the dialog. A port's Configure action enters DoItComPortConfigure, which opens a settings
 * dialog for the chosen mode. Only when that dialog is accepted does it write the results into
 * parallel per-port byte arrays indexed by grid row, and then it asks the communication grid tab
 * to redisplay that row. Connection grids take a similar path through ConfigureConnectionSetting,
 * whose boolean result decides whether a combo box change is kept or rolled back. Modbus master
 * device lists for serial ports and for client connections share one table, htModbusInfoLocal,
 * keyed by port number or by client row plus 8.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;

namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog : Form, IFASBaseTabs, IFASCommunicationGridTab, IFASKeyMatrixTab,
                                  IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab,
                                  IFASSelfDiagnosticTab, IFASNetworkSettingsTab, IFASEmailSettingsTab,
                                  IFASNetworkManagementTab, IFASConnectionsTab, IFASWebServerTabCode
    {
        /// <summary>
        /// Opens the settings dialog that matches the selected mode for the port on the grid's
        /// current row and commits the result into arrCommMode, arrCommFormat, arrCommSelectInput,
        /// arrCommTimeOver, arrCommDevice and, for ports 3 to 7, arrCommOptions. The row index is
        /// zero-based and the port number is row + 1, so row 2 is port 3. When no dialog result is
        /// accepted, the per-port arrays stay as they were.
        /// </summary>
        private void DoItComPortConfigure(string strSelMode)
        {
            int intCurrentRow;
            bool boolAllowRefresh = false;
            int intModeID = 0;

            // CurrentCell must be non-null, because its row identifies the port being edited.
            intCurrentRow = dgvPortCommunicationMode.CurrentCell.RowIndex;

            // Maps the localized mode text to the numeric mode ID passed to
            // CommunicationParameterSettingsDialog. The IDs do not follow list order: Modbus RTU
            // Master gives 8 and Modbus ASCII Slave gives 5. Text that matches none of the entries
            // gives 0.
            if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_USER_PROTOCOL")))
                intModeID = 1;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODEM_PROTOCOL")))
                intModeID = 2;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER")))
                intModeID = 3;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE")))
                intModeID = 4;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER")))
                intModeID = 8;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE")))
                intModeID = 6;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER")))
                intModeID = 7;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE")))
                intModeID = 5;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_MASTER")))
                intModeID = 9;
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE")))
                intModeID = 10;
            else
                intModeID = 0;//no protocol

            // Builds the dialog caption from the mode text, the localized port word and the
            // one-based port number in parentheses, so row 2 shows port number 3.
            string strModeWithPort = strSelMode + " (" + xmlResourceManager.GetMLString("IDS_PORT")
                + Convert.ToString((intCurrentRow + 1)) + ")";

            // Ports 3 through 7 (rows 2 to 6) get the refresh-capable dialog variants, and they
            // are the only ports whose two option bytes are stored.
            if ((intCurrentRow + 1) >= 3 && (intCurrentRow + 1) <= 7)
                boolAllowRefresh = true;

            if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER")))
            {
                // Only one port may use data link, in either role. Any other row already set to
                // DataLinkMaster or to the data link slave mode blocks the selection with an
                // error. The current row is skipped, so the port that already holds data link can
                // be reconfigured.
                bool boolIsDataLinkMasterInUse = false;
                for (int i = 0; i < arrCommMode.Length; i++)
                {
                    if ((arrCommMode[i] == (byte)EnumCommunicationMode.DataLinkMaster)
                        || (arrCommMode[i] == (byte)EnumCommunicationMode._048_DataLinkSlave_Loop_CPU))
                    {
                        if (i != intCurrentRow)
                        {
                            boolIsDataLinkMasterInUse = true;
                            break;
                        }
                    }
                }

                if (!boolIsDataLinkMasterInUse)
                {
                    // Rebuilds the 16-bit option word from the two stored option bytes, with the
                    // first byte as the low byte on little-endian hosts. This matches how the word
                    // is split again on acceptance.
                    ushort options = BitConverter.ToUInt16(new byte[]{arrCommOptions[intCurrentRow, 0], arrCommOptions[intCurrentRow, 1]}, 0);
                    // The port's format byte is passed by ref, and the shared arrSlaves array is
                    // passed as well; the edited slave list is read back from the dialog only
                    // after OK.
                    DataLinkMasterSettingsDialog dataLinkMasterSettings = new DataLinkMasterSettingsDialog(ref arrCommFormat[intCurrentRow],
                        arrSlaves, strModeWithPort, options, (intCurrentRow + 1), tagManager);
                    dataLinkMasterSettings.StatusOfStausDR(intCurrentRow + 1);
                    if (dataLinkMasterSettings.ShowDialog() == DialogResult.OK)
                    {
                        // Once the port is set to data link, any Modbus master device list kept
                        // under this port number is dropped.
                        if (htModbusInfoLocal.ContainsKey((intCurrentRow + 1)))
                            htModbusInfoLocal.Remove((intCurrentRow + 1));

                        // Copies the first 31 slave entries back into arrSlaves, which requires
                        // both arrays to hold at least 31 elements.
                        Array.Copy(dataLinkMasterSettings.arrSlaves, 0, arrSlaves, 0, 31);

                        if ((intCurrentRow + 1) >= 3 && (intCurrentRow + 1) <= 7)
                        {
                            // Splits the status word into its low and high bytes, low first, so
                            // 0x1234 is stored as 0x34 then 0x12.
                            arrCommOptions[intCurrentRow, 0] = (byte)(dataLinkMasterSettings.statusDR & 0x00ff);
                            arrCommOptions[intCurrentRow, 1] = (byte)((dataLinkMasterSettings.statusDR & 0xff00) >> 8);
                        }

                        // Select input and timeout are set to 0xff and 0x32, the same defaults
                        // used for a new Modbus master record below. The device byte is cleared
                        // here, while the slave branch stores its station number in it.
                        arrCommSelectInput[intCurrentRow] = 0xff;
                        arrCommTimeOver[intCurrentRow] = 0x32;
                        arrCommMode[intCurrentRow] = (byte)(EnumCommunicationMode.DataLinkMaster);
                        arrCommDevice[intCurrentRow] = 0x00;
                        arrCommFormat[intCurrentRow] = dataLinkMasterSettings.byteCommFormat;

                        // Redisplays only the edited row, using the updated arrays.
                        this.fasCommunicationGridTabCode.DisplayPortSetting2(intCurrentRow);
                    }
                }
                else
                {
                    // Error path: the port's arrays are left unchanged.
                    MessageBox.Show(xmlResourceManager.GetMLString("DATALINK_ALREADY_USED", "Data Link Communication is already used on another port."), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE")))
            {
                // Applies the same single data link check as the master branch, again skipping the
                // current row.
                bool boolIsDataLinkMasterInUse = false;
                for (int i = 0; i < arrCommMode.Length; i++)
                {
                    if ((arrCommMode[i] == (byte)EnumCommunicationMode.DataLinkMaster)
                        || (arrCommMode[i] == (byte)EnumCommunicationMode._048_DataLinkSlave_Loop_CPU))
                    {
                        if (i != intCurrentRow)
                        {
                            boolIsDataLinkMasterInUse = true;
                            break;
                        }
                    }
                }

                if (!boolIsDataLinkMasterInUse)
                {
                    ushort options = BitConverter.ToUInt16(new byte[]{arrCommOptions[intCurrentRow, 0], arrCommOptions[intCurrentRow, 1]}, 0);
                    // The slave dialog receives the current format and device bytes by value; its
                    // results are read from its fields after OK.
                    DataLinkSlaveSettingsDialog dataLinkSlaveSettings = new DataLinkSlaveSettingsDialog(arrCommFormat[intCurrentRow],
                        arrCommDevice[intCurrentRow], strModeWithPort, options, (intCurrentRow + 1), tagManager);
                    dataLinkSlaveSettings.StatusOfStausDR(intCurrentRow + 1);
                    if (dataLinkSlaveSettings.ShowDialog() == DialogResult.OK)
                    {
                        if (htModbusInfoLocal.ContainsKey((intCurrentRow + 1)))
                            htModbusInfoLocal.Remove((intCurrentRow + 1));

                        if ((intCurrentRow + 1) >= 3 && (intCurrentRow + 1) <= 7)
                        {
                            arrCommOptions[intCurrentRow, 0] = (byte)(dataLinkSlaveSettings.statusDR & 0x00ff);
                            arrCommOptions[intCurrentRow, 1] = (byte)((dataLinkSlaveSettings.statusDR & 0xff00) >> 8);
                        }

                        arrCommSelectInput[intCurrentRow] = 0xff;
                        arrCommTimeOver[intCurrentRow] = 0x32;
                        arrCommFormat[intCurrentRow] = dataLinkSlaveSettings.byteCommFormat;
                        arrCommMode[intCurrentRow] = (byte)(EnumCommunicationMode._048_DataLinkSlave_Loop_CPU);
                        // For a data link slave, the device byte holds the station number chosen
                        // in the dialog.
                        arrCommDevice[intCurrentRow] = (byte)(dataLinkSlaveSettings.stationNo);

                        this.fasCommunicationGridTabCode.DisplayPortSetting2(intCurrentRow);
                    }
                }
                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("DATALINK_ALREADY_USED", "Data Link Communication is already used on another port."), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER"))
                || strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER"))
                || strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_MASTER")))
            {
                //Get FAS Off byte array
                byte[] outputByteArray = this.objFAS.GetFunctionAreaByteArray();
                // Saves byte 87 of the function area byte array before bit 7 is set or cleared
                // from chkEnableDataRegisters for the Modbus dialog. The saved value is written
                // back at the end of this branch, whether or not the dialog result is stored.
                byte fasByteArray = outputByteArray[87];

                if (chkEnableDataRegisters.Checked)
                    outputByteArray[87] |= 0x80;
                else
                    outputByteArray[87] &= 0x7f;

                strModeWithPort = strSelMode + " " + xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_STRING04") + " ("
                    + xmlResourceManager.GetMLString("IDS_PORT") + Convert.ToString((intCurrentRow + 1)) + ")";

                // For an existing record, the retry count is the low nibble of the select-input
                // byte; the high nibble carries the status error flag read further down.
                byte retryCount = (byte)(arrCommSelectInput[intCurrentRow] & 0x0f);
                byte commTimeOut = arrCommTimeOver[intCurrentRow];
                byte commFormat = arrCommFormat[intCurrentRow];

                List<ushort> arrayModbusMasterDevices = new List<ushort>();
                bool newRecord = false;

                // An existing device list for this port is copied into a new list, so the stored
                // list object is not handed to the dialog. Without a stored list the record is
                // new, and retry, timeout and format take the defaults 0xff, 0x32 and 0x13.
                if (htModbusInfoLocal.Count != 0 && htModbusInfoLocal.ContainsKey(intCurrentRow + 1))
                {
                    List<ushort> arrayTempDevices = (List<ushort>)htModbusInfoLocal[intCurrentRow + 1];
                    arrayModbusMasterDevices.AddRange(arrayTempDevices);
                }
                else
                {
                    newRecord = true;
                    retryCount = 0xff;
                    commTimeOut = 0x32;
                    commFormat = 0x13;
                }

                FC5AModbusMasterSettingsDialog modbusMasterSettings;
                ModbusComSettingInfo settingInfo = new ModbusComSettingInfo(retryCount, commTimeOut, commFormat, this.objFAS,
                    arrayModbusMasterDevices, null, null);

                // Ports 3 to 7 use the Port3 dialog type; every other port uses the Port2 type.
                modbusMasterSettings = new FC5AModbusMasterSettingsDialog(ladder, tagManager);
                if (boolAllowRefresh)
                    modbusMasterSettings.SetDialogType(FC5AModbusMasterSettingsDialog.DialogType.ModbusMasterPort3);
                else
                    modbusMasterSettings.SetDialogType(FC5AModbusMasterSettingsDialog.DialogType.ModbusMasterPort2);

                if ((boolAllowRefresh && strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER")) || strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER"))))
                {
                    // For a new record the option word stays zero, since a new byte[2] is already
                    // zeroed. Otherwise it is rebuilt from the two stored option bytes.
                    byte[] options = new byte[2];
                    if (newRecord)
                        options.Initialize();
                    else
                    {
                        options[0] = arrCommOptions[intCurrentRow, 0];
                        options[1] = arrCommOptions[intCurrentRow, 1];
                    }
                    modbusMasterSettings.CommOptions = BitConverter.ToUInt16(options, 0);
                }

                // Status error reporting is on unless the select-input high nibble is exactly
                // 0x10. The store step below writes the inverse, so 0x13 loads as reporting off
                // with retry 3 and is saved back as 0x13.
                modbusMasterSettings.CommStatusErrorOptions = ((arrCommSelectInput[intCurrentRow] & 0xf0) == 0x10) ? false : true;
                modbusMasterSettings.LoadSettings(strModeWithPort, settingInfo, -1);

                bool boolCheckStatusCommunication = true;
                // The status communication checkbox is shown unless the mode is Modbus TCP master
                // (ID 9) on a PLC that is neither FC5A_D20RS4 nor an FT1A type.
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D20RS4 || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)
                      || intModeID != 9)
                {
                    boolCheckStatusCommunication = true;
                }
                else
                {
                    boolCheckStatusCommunication = false;
                }

                // For serial master modes on port 2, the status communication checkbox is moved to
                // where the single status DR checkbox sits.
                if (intModeID != 9 && intCurrentRow == 1)
                {
                    modbusMasterSettings.chkStatusCommuncation.Location = modbusMasterSettings.chkSingleStatusDR.Location;
                }
                modbusMasterSettings.chkStatusCommuncation.Visible = boolCheckStatusCommunication;

                // With a null result, nothing is stored, and the only step that still runs is
                // writing byte 87 back.
                settingInfo = modbusMasterSettings.GetModbusComSettingInfo();

                if (settingInfo != null)
                {
                    // Removes the port's old device list before adding the new one, since Add
                    // throws on a duplicate key. A new record has no entry to remove.
                    if (!newRecord)
                        htModbusInfoLocal.Remove(intCurrentRow + 1);

                    htModbusInfoLocal.Add(intCurrentRow + 1, arrayModbusMasterDevices);

                    if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER")))
                    {
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode._096_ModbusMaster;
                        // The RTU bit in the format byte tells RTU from ASCII: it is set for RTU
                        // and TCP masters and cleared for ASCII.
                        arrCommFormat[intCurrentRow] = (byte)(settingInfo.Format | (byte)EnumFCOMFormatBitMap.RTU);

                        if ((intCurrentRow + 1) >= 3 && (intCurrentRow + 1) <= 7)
                        {
                            // Option bytes are stored only for ports 3 to 7, low byte first,
                            // matching how they are read back on the next open.
                            arrCommOptions[intCurrentRow, 0] = (byte)(modbusMasterSettings.CommOptions & 0x00ff);
                            arrCommOptions[intCurrentRow, 1] = (byte)((modbusMasterSettings.CommOptions & 0xff00) >> 8);
                        }
                    }
                    else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER")))
                    {
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode.ModbusAsciiMaster;
                        arrCommFormat[intCurrentRow] = (byte)(settingInfo.Format & ~(byte)(EnumFCOMFormatBitMap.RTU));

                        if ((intCurrentRow + 1) >= 3 && (intCurrentRow + 1) <= 7)
                        {
                            arrCommOptions[intCurrentRow, 0] = (byte)(modbusMasterSettings.CommOptions & 0x00ff);
                            arrCommOptions[intCurrentRow, 1] = (byte)((modbusMasterSettings.CommOptions & 0xff00) >> 8);
                        }
                    }
                    else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_MASTER")))
                    {
                        // A TCP master stores no option bytes.
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode.ModbusTcpMaster;
                        arrCommFormat[intCurrentRow] = (byte)(settingInfo.Format | (byte)EnumFCOMFormatBitMap.RTU);
                    }

                    int retryCycle = settingInfo.RetryCycle;
                    // Encodes the status flag back into the high nibble: reporting enabled gives
                    // 0x00 and disabled gives 0x10, so retry cycle 3 with reporting disabled is
                    // stored as 0x13.
                    int noCommStatusError = modbusMasterSettings.CommStatusErrorOptions ? 0x00 : 0x10;

                    arrCommSelectInput[intCurrentRow] = (byte)(retryCycle | noCommStatusError);

                    arrCommTimeOver[intCurrentRow] = settingInfo.ReceiveTimeOut;
                    arrCommDevice[intCurrentRow] = 0x00;

                    this.fasCommunicationGridTabCode.DisplayPortSetting2(intCurrentRow);
                }
                // Restores byte 87 to the value it had before the checkbox state was applied.
                outputByteArray[87] = fasByteArray;
            }
            else
            {
                bool boolNewRecord = false;
                // The record counts as new when the chosen mode differs from the mode text
                // currently shown in the row's Col_Mode cell, rather than being the mode the row
                // already has.
                if (strSelMode != dgvPortCommunicationMode.Rows[intCurrentRow].Cells["Col_Mode"].Value.ToString())
                {
                    boolNewRecord = true;
                }

                // The port's current bytes are handed over as starting values, together with the
                // numeric mode ID and the one-based port number.
                CommunicationParameterSettingsDialog communicationParameterSettingsDialog = new CommunicationParameterSettingsDialog(
                    arrCommSelectInput[intCurrentRow], arrCommTimeOver[intCurrentRow], arrCommFormat[intCurrentRow],
                    arrCommDevice[intCurrentRow], intModeID, boolNewRecord, strModeWithPort, boolAllowRefresh, (intCurrentRow + 1), false, "", tagManager,false);

                // Passes the one-based port number to the dialog's 115200 baud check.
                communicationParameterSettingsDialog.ShowBaudRate115200ForFC5A(intCurrentRow + 1);

                if (communicationParameterSettingsDialog.ShowDialog() == DialogResult.OK)
                {
                    // The port now runs a mode without a Modbus master device list, so any list
                    // stored under its port number is removed.
                    if (htModbusInfoLocal.ContainsKey((intCurrentRow + 1)))
                        htModbusInfoLocal.Remove((intCurrentRow + 1));

                    // Text that matches none of the listed modes falls through to NoProtocol.
                    if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_USER_PROTOCOL")))
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode._016_UserCommunication;
                    else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODEM_PROTOCOL")))
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode.Modem;
                    else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE")))
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode._064_ModbusSlave_CPU;
                    else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE")))
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode.ModbusAsciiSlave;
                    else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE")))
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode.ModbusTcpSlave;
                    else
                        arrCommMode[intCurrentRow] = (byte)EnumCommunicationMode.NoProtocol;

                    // All four per-port bytes come from the dialog; arrCommOptions is left as it
                    // was.
                    arrCommSelectInput[intCurrentRow] = communicationParameterSettingsDialog.byteCommSelectInput;
                    arrCommTimeOver[intCurrentRow] = communicationParameterSettingsDialog.byteCommTimeOver;
                    arrCommFormat[intCurrentRow] = communicationParameterSettingsDialog.byteCommFormat;
                    arrCommDevice[intCurrentRow] = communicationParameterSettingsDialog.byteCommDevice;

                    this.fasCommunicationGridTabCode.DisplayPortSetting2(intCurrentRow);
                }
            }
        }
        
        /// <summary>
        /// Handles the Configure button of a connection grid. It reads the mode from the row's
        /// communication type combo, runs the configuration and then moves the current cell back to
        /// that combo. Any exception, such as one from a null combo value, is shown in a message
        /// box instead of propagating.
        /// </summary>
        private void connectionGrid_OnGridConfigureButtonClickEvent(object sender, EventArgs e)
        {
            try
            {
                DataGridViewX connectionGrid = (DataGridViewX)sender;
                int currentRow = connectionGrid.CurrentCell.RowIndex;

                string modeString = ((DataGridViewComboBoxCell)connectionGrid.Rows[currentRow].Cells[this.ColConnectionCommunicationType]).Value.ToString();
                this.ConfigureConnectionSetting(connectionGrid, modeString);
                connectionGrid.CurrentCell = (DataGridViewComboBoxCell)connectionGrid.Rows[currentRow].Cells[ColConnectionCommunicationType];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Turns localized combo text into a CommunicationMode. The client grid offers User and
        /// Modbus; any other grid is treated as the server grid, which also offers Maintenance.
        /// Text that matches nothing maps to None.
        /// </summary>
        private ConnectionSettings.CommunicationMode GetConnectionCommunicationMode(DataGridViewX grid, string mode)
        {
            ConnectionSettings.CommunicationMode commMode;
            if (grid == this.dgvClientConnections)
            {
                if (mode == xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0"))
                {
                    commMode = ConnectionSettings.CommunicationMode.User;
                }
                else if (mode == xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0"))
                {
                    commMode = ConnectionSettings.CommunicationMode.Modbus;
                }
                else
                {
                    commMode = ConnectionSettings.CommunicationMode.None;
                }
            }
            else
            {
                if (mode == xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0"))
                {
                    commMode = ConnectionSettings.CommunicationMode.Maintenance;
                }
                else if (mode == xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0"))
                {
                    commMode = ConnectionSettings.CommunicationMode.User;
                }
                else if (mode == xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_0"))
                {
                    commMode = ConnectionSettings.CommunicationMode.Modbus;
                }
                else
                {
                    commMode = ConnectionSettings.CommunicationMode.None;
                }
            }
            return commMode;
        }

        /// <summary>
        /// Applies the selected mode to the current row of the client or server connection grid and
        /// returns false only when a settings dialog returns no result. Choosing None always
        /// succeeds and resets the row without a dialog. The combo handler uses false to roll the
        /// combo box back.
        /// </summary>
        private bool ConfigureConnectionSetting(DataGridViewX grid, string modeString)
        {
            int currentRow = grid.CurrentCell.RowIndex;

            ConnectionSettings.CommunicationMode commMode = this.GetConnectionCommunicationMode(grid, modeString);
            bool bRet = true;

            if (grid == this.dgvClientConnections)
            {
                if (commMode == ConnectionSettings.CommunicationMode.None)
                {
                    // Client Modbus device lists share htModbusInfoLocal with the serial ports,
                    // keyed by row plus 8, so client row 0 uses key 8.
                    if (htModbusInfoLocal.ContainsKey(currentRow + 8))
                        htModbusInfoLocal.Remove(currentRow + 8);

                    clientConnections[currentRow].Initialize(commMode, null);
                }
                else if (commMode == ConnectionSettings.CommunicationMode.User)
                {
                    // The user connection dialog receives the whole client list, the row and the
                    // local remote host list. On OK, its settings replace the row's entry and any
                    // Modbus device list for the row is dropped.
                    using (ConnectionSettingsDialog connectionSettingsDialog = new ConnectionSettingsDialog(clientConnections[currentRow], commMode, this.remoteHostListLocal, clientConnections, currentRow, this.tagManager))
                    {
                        if (connectionSettingsDialog.ShowDialog() == DialogResult.OK)
                        {
                            clientConnections[currentRow] = connectionSettingsDialog.CurrentConnectionSettings;

                            if (htModbusInfoLocal.ContainsKey(currentRow + 8))
                                htModbusInfoLocal.Remove(currentRow + 8);
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                }
                else
                {
                    List<ushort> arrayModbusDevices = new List<ushort>();
                    bool newRecord = true;
                    if (htModbusInfoLocal.Count != 0)
                    {
                        if (htModbusInfoLocal.ContainsKey(currentRow + 8))
                        {
                            List<ushort> arrayTempDevices = (List<ushort>)htModbusInfoLocal[currentRow + 8];
                            // GetRange copies the stored list, so the dialog works on a separate
                            // list object.
                            arrayModbusDevices = arrayTempDevices.GetRange(0, arrayTempDevices.Count);
                            newRecord = false;
                        }
                    }
                    // Edits go to a deep clone, so the stored connection changes only when the
                    // dialog returns settings. A row switching over from another mode has its
                    // clone reinitialized for Modbus.
                    ConnectionSettings connectionnSetting = clientConnections[currentRow].DeepClone();
                    if (commMode != connectionnSetting.GetCommunicationMode())
                    {
                        connectionnSetting.Initialize(commMode, null);
                    }

                    FC5AModbusMasterSettingsDialog modbusMasterSettings = new FC5AModbusMasterSettingsDialog(ladder, tagManager);
                    modbusMasterSettings.SetDialogType(FC5AModbusMasterSettingsDialog.DialogType.ModbusTcpClient);
                    // Serial retry, timeout and format are passed as zero for a client connection.
                    // The remote host list is passed as a deep clone, and the returned list
                    // replaces the local one only when settings come back.
                    ModbusComSettingInfo settingInfo = new ModbusComSettingInfo(0, 0, 0, this.objFAS, arrayModbusDevices, this.remoteHostListLocal.DeepClone(), connectionnSetting);
                    modbusMasterSettings.LoadSettings(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0"), settingInfo, -1);

                    settingInfo = modbusMasterSettings.GetModbusComSettingInfo();
                    if (settingInfo != null)
                    {
                        this.remoteHostListLocal = settingInfo.RemoteHostList;
                        clientConnections[currentRow] = settingInfo.ConnectionSettings;

                        if (!newRecord)
                            htModbusInfoLocal.Remove(currentRow + 8);

                        // Stores the device list under row plus 8, after any earlier entry was
                        // removed.
                        htModbusInfoLocal.Add(currentRow + 8, arrayModbusDevices);
                    }
                    else
                    {
                        bRet = false;
                    }
                }
            }
            else
            {
                if (commMode == ConnectionSettings.CommunicationMode.None)
                {
                    // Server rows keep no Modbus device list, so None only resets the row's
                    // settings.
                    serverConnections[currentRow].Initialize(commMode, null);
                }
                else
                {
                    // The server dialog receives all server connections, the row, the maintenance
                    // server port number and whether the maintenance server is enabled.
                    using (ConnectionSettingsDialog connectionSettingsDialog = new ConnectionSettingsDialog(this.serverConnections, currentRow, commMode, (int)this.maintenanceServer.PortNumber, this.chkMaintenanceServer.Checked, false, this.tagManager))
                    {
                        if (connectionSettingsDialog.ShowDialog() == DialogResult.OK)
                        {
                            serverConnections[currentRow] = connectionSettingsDialog.CurrentConnectionSettings;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Sets the row's configuration button and mode combo to match the mode. None shows a flat,
        /// silver, blank button; any other mode shows a standard white button labelled with the
        /// localized Configure text.
        /// </summary>
        private void UpdateConfigurationButtonForConnection(DataGridViewX grid, string mode, int row)
        {
            int configColumn = this.ColConnectionConfiguration;
            ConnectionSettings.CommunicationMode commMode = this.GetConnectionCommunicationMode(grid, mode);

            if (commMode == ConnectionSettings.CommunicationMode.None)
            {
                grid.Rows[row].Cells[configColumn].Style.BackColor = Color.Silver;
                ((DataGridViewButtonCell)grid.Rows[row].Cells[configColumn]).FlatStyle = FlatStyle.Flat;
                ((DataGridViewButtonCell)grid.Rows[row].Cells[configColumn]).Value = string.Empty;
            }
            else
            {
                grid.Rows[row].Cells[configColumn].Style.BackColor = Color.White;
                ((DataGridViewButtonCell)grid.Rows[row].Cells[configColumn]).FlatStyle = FlatStyle.Standard;
                ((DataGridViewButtonCell)grid.Rows[row].Cells[configColumn]).Value = xmlResourceManager.GetMLString("CONFIGURE_0");
            }

            ((DataGridViewComboBoxCell)grid.Rows[row].Cells[ColConnectionCommunicationType]).Value = mode;
        }

        /// <summary>
        /// Reacts to a mode change in a connection grid combo only when its list is closed, so
        /// moving through an open list opens no dialog. An accepted configuration updates the row's
        /// button and combo. A rejected one sets the editing control's text back to the cell's
        /// current value. repeatFlagConnection is set in either case.
        /// </summary>
        private void connectionGrid_OnGridComboSelectedIndexChangedEvent(object sender, EventArgs e)
        {
            try
            {
                if (!((DataGridViewComboBoxEditingControl)sender).DroppedDown)
                {
                    string modeString = ((DataGridViewComboBoxEditingControl)sender).SelectedItem.ToString();
                    bool commited = ConfigureConnectionSetting(this.SelectedGrid, modeString);
                    this.repeatFlagConnection = true;

                    //apply new cell value make PLC module cells donot change
                    if (commited)
                        UpdateConfigurationButtonForConnection(this.selectedGrid, modeString, selectedGrid.CurrentCell.RowIndex);
                    else
                        ((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue = selectedGrid.CurrentCell.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The maintenance server settings are replaced only when the dialog returns OK; the server
        /// connections are passed in with them.
        /// </summary>
        private void btnEditMaintenanceServer_Click(object sender, EventArgs e)
        {
            using (MaintenanceServerSettingsDialog msSettingsDialog = new MaintenanceServerSettingsDialog(this.maintenanceServer, this.serverConnections))
            {
                if (msSettingsDialog.ShowDialog() == DialogResult.OK)
                {
                    this.maintenanceServer = msSettingsDialog.MaintenanceServerSettings;
                }
            }
        }

        /// <summary>
        /// Loads the function area settings into the dialog. FC5A_C24R2 uses its own loader and
        /// every other PLC type uses the book loader; key matrix settings are loaded last in both
        /// cases.
        /// </summary>
        private void FunctionAreaSettingsDataToDialogData()
        {
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C24R2)
            {
                this.FunctionAreaSettingsDataToDialogDataForFC5AC24R2();
            }
            else
            {
                this.FunctionAreaSettingsDataToDialogDataForBook();
            }

            this.KeyMatrixSettingsToDialogData();      
        }

        /// <summary>
        /// Writes dialog values back. Book models fill their data members and then push them into
        /// the FAS object through DataMembersToFAS; all other types go through the C24R2 writer and
        /// the brick FAS object. Key matrix settings are written last.
        /// </summary>
        private void DialogDataToFunctionAreaSettingsData()
        {
            if (DataClasses.PLCs.PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                this.DialogDataToFunctionAreaSettingsDataForBook();
                (objFAS as FAS_FC5A_Book).DataMembersToFAS();
            }
            else
            {
                this.DialogDataToFunctionAreaSettingsDataForFC5AC24R2();
                (objFAS as FAS_FC5A_Brick).DataMembersToFAS();
            }

            this.DialogDataToKeyMatrixSettings();      
        }

    }
}
