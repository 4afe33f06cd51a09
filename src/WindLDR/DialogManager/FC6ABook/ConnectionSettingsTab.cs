/*
 * Maps the FC6A Ethernet connection settings between the settings object and the shared connection
 * grid this class extends. The constructor numbers connections from 34 and gives
 * InitializeConnections two identical mode lists along with the two Ethernet port types. SetData
 * hands the settings' connection array to the control. GetData reads each row's mode back from the
 * grid, normalizes the connection for that mode, and drops Modbus client and MC protocol client
 * data for rows not in those modes. It then stores the array and the protocol table list back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager.FC6ABook
{
    internal class ConnectionSettingsTab : UctrlConnectionSettings
    {
        public ConnectionSettingsTab()
        {
            // During GetData, connection i is keyed as i + 34 in htModbusInfoLocal, matching this
            // start number.
            ConnectionStartPortNumber = 34;
            List<ConnectionSettings.CommunicationMode[]> arrModes = new List<ConnectionSettings.CommunicationMode[]>();
            arrModes.Add(new[]
                {
                    ConnectionSettings.CommunicationMode.Maintenance,
                    ConnectionSettings.CommunicationMode.UserServer,
                    ConnectionSettings.CommunicationMode.ModbusServer,
                    ConnectionSettings.CommunicationMode.ModbusClient,
                    ConnectionSettings.CommunicationMode.MCProtocolClient
                });
            arrModes.Add(new[]
                {
                    ConnectionSettings.CommunicationMode.Maintenance,
                    ConnectionSettings.CommunicationMode.UserServer,
                    ConnectionSettings.CommunicationMode.ModbusServer,
                    ConnectionSettings.CommunicationMode.ModbusClient,
                    ConnectionSettings.CommunicationMode.MCProtocolClient
                });

            ConnectionSettings.EthernetPortType[] modes = { ConnectionSettings.EthernetPortType.EthernetPort1, ConnectionSettings.EthernetPortType.EthernetPort2 };
            InitializeConnections(16, arrModes, modes);
        }

        public bool SetData(FAS_FC6A_Book objFAS)
        {
            Connections = objFAS.ConnectionSetting;
            // The pass-through port number is shown as one value taken from the first connection.
            // GetData copies it to every non-maintenance connection.
            PortNumberOfPassThrough = Connections[0].PortNumberOfPassThrough;
            UpdateControl();
            return true;
        }

        public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder)
        {
            for (int i = 0; i < objFAS.ConnectionSetting.Length; i++)
            {
                // The grid cell holds the enum member name, and Enum.Parse throws if it is not
                // one. Row i is read for connection i.
                ConnectionSettings.CommunicationMode mode = (ConnectionSettings.CommunicationMode)Enum.Parse(typeof(ConnectionSettings.CommunicationMode),dgvConnections.Rows[i].Cells["colConnectionMode"].Value.ToString());

                if (ConnectionSettings.CommunicationMode.Maintenance == mode)
                {
                    // EthernetPort is saved before Initialize and restored after it, so a
                    // maintenance connection keeps its selected port whatever Initialize sets.
                    ConnectionSettings.EthernetPortType savedPort = Connections[i].EthernetPort;
                    Connections[i].Initialize(ConnectionSettings.CommunicationMode.Maintenance);
                    Connections[i].EthernetPort = savedPort;
                }
                else
                {
                    Connections[i].PortNumberOfPassThrough = PortNumberOfPassThrough;
                }

                // Cleanup uses two numberings: Modbus info is keyed by connection number (i + 34),
                // and the PLC protocol table by 1-based index (i + 1).
                if (ConnectionSettings.CommunicationMode.ModbusClient != mode)
                {
                    htModbusInfoLocal.Remove(i + 34);
                };
                if (ConnectionSettings.CommunicationMode.MCProtocolClient != mode)
                {
                    PLCProtocolTable.RemovePLCProtocolTable(PLCProtocolTableList, i + 1);
                }
            }
            ladder.PLCProtocolTableList = PLCProtocolTableList;
            objFAS.ConnectionSetting = Connections;
            return true;
        }
    }
}
