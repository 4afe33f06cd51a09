/*
 * Configures the seven serial-type communication ports of an FC6A function-area-settings object in
 * the inherited port editor. The constructor declares which interfaces each port may use and which
 * modes each interface allows. SetData loads port status, slot labels, per-port parameters,
 * Bluetooth settings and data-link slaves from the object into the base-class arrays, and GetData
 * writes the same arrays back. Port index i maps to the object's port number i + 1 for per-port
 * parameters, but to index i for the used/unused flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using FunctionAreaSettings = WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager.FC6BBook
{
    class CommunicationPortsTab : UctrlCommunicationPorts
    {
        #region Constructor(s)
        /// <summary>
        /// Standard contructor
        /// </summary>
        public CommunicationPortsTab()
        {
            // The CAN port is hidden before the port tables are handed to the base class.
            HideCANPort();

            Interface[][] interfaces = new Interface[7][];
            // Ports 0 and 1 may choose RS-232C, RS-485 two-wire or Bluetooth, while ports 2 to 6
            // get only the two wired interfaces.
            for(int i = 0; i < interfaces.Length; ++i)
                if (i <= 1)
                    interfaces[i] = new Interface[] { Interface.RS232C, Interface.RS485_2WIRE, Interface.Bluetooth };
                else
                    interfaces[i] = new Interface[] { Interface.RS232C, Interface.RS485_2WIRE };
            
            Dictionary<Interface, CommunicationMode[]> interfaceModes = new Dictionary<Interface, CommunicationMode[]>();
            interfaceModes.Add(Interface.RS232C, new CommunicationMode[] { CommunicationMode.MaintenanceProtocol,
                                                CommunicationMode.UserProtocol,
                                                CommunicationMode.DataLinkMaster,
                                                CommunicationMode.DataLinkSlave,
                                                CommunicationMode.ModbusRTUMaster,
                                                CommunicationMode.ModbusRTUSlave,
            });
            interfaceModes.Add(Interface.RS485_2WIRE, new CommunicationMode[] { CommunicationMode.MaintenanceProtocol,
                                                CommunicationMode.UserProtocol,
                                                CommunicationMode.DataLinkMaster,
                                                CommunicationMode.DataLinkSlave,
                                                CommunicationMode.ModbusRTUMaster,
                                                CommunicationMode.ModbusRTUSlave,
            });
            // Bluetooth allows only the maintenance and user protocols, while both wired
            // interfaces allow all six listed modes.
            interfaceModes.Add(Interface.Bluetooth, new CommunicationMode[] { CommunicationMode.MaintenanceProtocol,
                                                CommunicationMode.UserProtocol
            });

            InitializeCommunicationPorts(interfaces, interfaceModes);
        }
        #endregion Constructor(s)

        #region Method(s)
        /// <summary>
        /// Sets the Received FAS into the UI
        /// </summary>
        /// <param name="objFAS"> Function Area Setting object</param>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS, ILadder ladder)
        {
            
            // The field keeps the result of the ladder list's Clone until GetData assigns the
            // field back to the ladder.
            remoteBluetoothDeviceListTable = ladder.RemoteBluetoothDeviceList.Clone();
            SetCommPortsData(objFAS);
            UpdateControl();

            return true;
        }

        private void SetCommPortsData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            List<string> strSlots = new List<string>();
            // The first three labels line up with ports 0 to 2: two cartridge slots and then a
            // blank entry.
            strSlots.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_CARTRIDGE_SLOT_0", "Cartridge Slot {0}"), 1));
            strSlots.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_CARTRIDGE_SLOT_0", "Cartridge Slot {0}"), 2));
            strSlots.Add(string.Empty);

            for (int i = 0; i < 3; ++i)
            {
                // Ports 0 to 2 start enabled only when the cartridge type is one of the three
                // listed strings; entry 2 is then enabled regardless.
                if (objFAS.GetAnalogCartridgeType(i) == "FC6A-PC1" || objFAS.GetAnalogCartridgeType(i) == "FC6A-PC3" || objFAS.GetAnalogCartridgeType(i) == "FC6A-PC4")
                    arrPortStatus[i] = UctrlCommunicationPorts.PORT_STATUS.ENABLE_PORT; // RS-232
                else
                    arrPortStatus[i] = UctrlCommunicationPorts.PORT_STATUS.EMPTY_PORT;
            }

            // Ethernet port
            arrPortStatus[2] = UctrlCommunicationPorts.PORT_STATUS.ENABLE_PORT;

            // Each communication module found claims the next two port entries. If the first such
            // module is in expansion slot 3, both labels read "Slot 3", entries 3 and 4 are
            // enabled and portIndex becomes 5. The bound check stops enabling once fewer than two
            // entries remain, but labels are still added.
            int portIndex = 3; // arrPortStatus[3] to arrPortStatus[9] are slot ports.
            for (int i = 0; i < 15; ++i)
            {
                // Slots are numbered from 1, and only the first element of each slot's data is
                // used as the module type.
                FC6AExpansionModuleType emType = (FC6AExpansionModuleType)objFAS.GetExpansionModuleDataFromFAS(i + 1)[0];
                if (FC6AExpansionModulesInfo.IsCommunicationModule(emType))
                {
                    strSlots.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_SLOT_0", "Slot {0}"), i + 1));
                    strSlots.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_SLOT_0", "Slot {0}"), i + 1));
                    if (portIndex + 1 < this.arrPortStatus.Length)
                    {
                        // let's enable RS comm ports
                        this.arrPortStatus[portIndex] =
                            UctrlCommunicationPorts.PORT_STATUS.ENABLE_PORT;
                        this.arrPortStatus[portIndex + 1] =
                            UctrlCommunicationPorts.PORT_STATUS.ENABLE_PORT;
                        portIndex += 2;
                    }
                }
            }

            // One blank label is appended for every port entry that is not empty.
            for (int i = 0; i < this.arrPortStatus.Length; ++i )
            {
                if (this.arrPortStatus[i] != PORT_STATUS.EMPTY_PORT)
                {
                    strSlots.Add(string.Empty);
                }
            }

            // loop for all commnunicaion ports
            for (int i = 0; i < 7; ++i)
            {
                // value of port used or unused
                arrUsedUnusedPort[i] = objFAS.GetUsedUnusedPort(i);
                // An unused port gets fixed defaults and none of its stored parameters is read,
                // and its slot label is not assigned either.
                if (arrUsedUnusedPort[i] == false) // unused port
                {
                    // if it is unused port do not retrieve any information from memory and apply defaults

                    // set default values directly
                    arrSelectInput[i] = 0;
                    arrTimeOver[i] = 50;
                    arrFormat[i] = 23;
                    arrMode[i] = 0;
                    arrDevice[i] = 0;
                    arrOptionsModbus[i, 0] = arrOptionsModbus[i, 1] = 0;
                    arrOptionsDatalink[i] = 0x00;
                }
                else
                {
                    arrSelectInput[i] = objFAS.GetCommParametersOption(i + 1);
                    arrTimeOver[i] = objFAS.GetCommParametersTimeout(i + 1);
                    arrFormat[i] = objFAS.GetCommFormat(i + 1);
                    arrMode[i] = objFAS.GetCommModePort(i + 1);
                    // Bit 0x80 of the option value decides whether the stored device number is
                    // read and turned into a D-device allocation, so 100 yields the allocation for
                    // "D100". When the bit is clear, the previous array entry is kept.
                    if ((arrSelectInput[i] & 0x80) == 0x80)
                    {
                        arrEnableSettingDevise[i] = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(String.Format("D{0}", objFAS.GetEnableSettingDeviseNumber(i + 1).ToString()));
                    }
                    arrDevice[i] = objFAS.GetCommSlaveNumber(i + 1);
                    byte[] options = new byte[4];
                    objFAS.GetCommOptions(i + 1, ref options);
                    // Data-link modes read all four option bytes as one UInt32 in the platform's
                    // byte order. Modbus RTU master uses only the first two bytes, and every other
                    // mode clears both option stores.
                    switch (arrMode[i])
                    {
                        case (byte)CommunicationMode.DataLinkMaster:
                        case (byte)CommunicationMode.DataLinkSlave:
                            arrOptionsDatalink[i] = BitConverter.ToUInt32(options, 0);
                            break;
                        case (byte)CommunicationMode.ModbusRTUMaster:
                            arrOptionsModbus[i, 0] = options[0];
                            arrOptionsModbus[i, 1] = options[1];
                            break;
                        default:
                            arrOptionsModbus[i, 0] = arrOptionsModbus[i, 1] = 0;
                            arrOptionsDatalink[i] = 0x00;
                            break;
                    }

                    
                    // Register slot names
                    if (i < strSlots.Count)
                    {
                        // Port i takes the label at the same index, strSlots[i].
                        this.arrSlot[i] = strSlots[i];
                    }
                }
            }

            // Bluetooth
            for (int i = 0; i < BluetoothSettings.Length; ++i)
                this.BluetoothSettings[i] = objFAS.GetBluetoothSettings(i);

            // The object's data-link settings are assigned directly to arrSlaves, and GetData
            // assigns them back.
            arrSlaves = objFAS.DatalinkCommunicationSettings;
        }

        /// <summary>
        /// Saves the UI values into the given FAS
        /// </summary>
        /// <param name="objFAS"> Function Area Setting object</param>
        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS, ILadder ladder)
        {
            // The device list held since SetData, with any edits made in the dialog, replaces the
            // ladder's list.
            ladder.RemoteBluetoothDeviceList = remoteBluetoothDeviceListTable;
            
            GetCommPortsData(objFAS);
            
            return true;
        }

        private void GetCommPortsData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            // loop for all commnunicaion ports
            for (int i = 0; i < 7; ++i)
            {
                // value of port used or unused
                objFAS.SetUsedUnusedPort(i, arrUsedUnusedPort[i]);
                // An unused port is saved with zero parameters and four zero option bytes, and its
                // UI values are dropped.
                if (arrUsedUnusedPort[i] == false) // unused port
                {
                    // if it is unused port do not save any other information
                    // set all vlaues to defaults
                    objFAS.SetCommParametersOption(i + 1, 0x0);
                    objFAS.SetCommParametersTimeout(i + 1, 0x0);
                    objFAS.SetCommFormat(i + 1, 0x0);
                    objFAS.SetCommModePort(i + 1, 0x0);
                    objFAS.SetCommSlaveNumber(i + 1, 0x0);
                    objFAS.SetCommOptions(i + 1, new Byte[4]);
                }
                else
                {
                    objFAS.SetCommParametersOption(i + 1, arrSelectInput[i]);
                    objFAS.SetCommParametersTimeout(i + 1, arrTimeOver[i]);
                    objFAS.SetCommFormat(i + 1, arrFormat[i]);
                    objFAS.SetCommModePort(i + 1, arrMode[i]);
                    // An allocation value of -1 is saved as device number 0.
                    if (GlobalFunctions.GetAllocationNumberValue(arrEnableSettingDevise[i]) != -1)
                    {
                        objFAS.SetEnableSettingDeviseNumber(i + 1, GlobalFunctions.GetAllocationNumberValue(arrEnableSettingDevise[i]));
                    }
                    else
                    {
                        objFAS.SetEnableSettingDeviseNumber(i + 1, 0);
                    }
                    objFAS.SetCommSlaveNumber(i + 1, arrDevice[i]);

                    // Option bytes start as zeros, so modes other than the three handled below,
                    // such as Modbus RTU slave, save all zeros.
                    byte[] options = new byte[4];
                    switch (arrMode[i])
                    {
                        case (byte)CommunicationMode.DataLinkMaster:
                        case (byte)CommunicationMode.DataLinkSlave:
                            // GetBytes reverses the ToUInt32 used in SetData, so data-link options
                            // round-trip through the same four bytes.
                            options = BitConverter.GetBytes(arrOptionsDatalink[i]);
                            break;
                        case (byte)CommunicationMode.ModbusRTUMaster:
                            options[0] = arrOptionsModbus[i, 0];
                            options[1] = arrOptionsModbus[i, 1];
                            break;
                    }
                    objFAS.SetCommOptions(i + 1, options);
                }
            }

            // Bluetooth
            for (int i = 0; i < BluetoothSettings.Length; ++i)
                objFAS.SetBluetoothSettings(i, BluetoothSettings[i]);

            objFAS.DatalinkCommunicationSettings = arrSlaves;
        }
        #endregion Method(s)
    }
}
