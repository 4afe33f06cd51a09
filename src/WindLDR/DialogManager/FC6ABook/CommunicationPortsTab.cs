/*
 * Maps the FC6A function-area settings for 33 serial communication ports to and from the shared
 * communication-ports control this class extends. The constructor sets which interfaces and modes
 * each port may offer. SetData loads the ladder's remote Bluetooth device list and each port's
 * option, timeout, format, mode, slave number and option bytes into the base-class arrays, then
 * runs UpdateControl. GetData writes the device list back to the ladder and copies the arrays into
 * the settings object. Port numbers are 1-based on the settings side and 0-based in the arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager.FC6ABook
{
    internal class CommunicationPortsTab : UctrlCommunicationPorts
    {
        public CommunicationPortsTab()
        {
            HideCANPort();

            // Ports 0 to 2 (the two cartridge slots and the HMI module slot, as SetCommPortsData
            // names them) also offer Bluetooth. Every later port offers RS232C and RS485 2-wire,
            // and adds RS485 4-wire only when the current PLC type supports it.
            Interface[][] interfaces = new Interface[33][];
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
            {
                for (int p = 0; p < interfaces.Length; p++)
                {
                    if (p < 3)
                    {
                        interfaces[p] = new[]
                        {
                            Interface.RS232C, Interface.RS485_2WIRE, Interface.Bluetooth
                        };
                    }
                    else
                    {
                        interfaces[p] = new[] { Interface.RS232C, Interface.RS485_2WIRE, Interface.RS485_4WIRE };
                    }
                }
            }
            else
            {
                for (int p = 0; p < interfaces.Length; p++)
                {
                    if (p < 3)
                    {
                        interfaces[p] = new[]
                        {
                            Interface.RS232C, Interface.RS485_2WIRE, Interface.Bluetooth
                        };
                    }
                    else
                    {
                        interfaces[p] = new[] { Interface.RS232C, Interface.RS485_2WIRE };
                    }
                }
            }

            // Bluetooth is limited to maintenance and user protocol. Each wired interface allows
            // all six modes, from maintenance protocol through Modbus RTU slave.
            Dictionary<Interface, CommunicationMode[]> communicationModes = new Dictionary<Interface, CommunicationMode[]>();
            communicationModes.Add(Interface.RS232C, new[] {CommunicationMode.MaintenanceProtocol, CommunicationMode.UserProtocol,CommunicationMode.DataLinkMaster, CommunicationMode.DataLinkSlave, CommunicationMode.ModbusRTUMaster, CommunicationMode.ModbusRTUSlave });
            communicationModes.Add(Interface.RS485_2WIRE, new[] {CommunicationMode.MaintenanceProtocol, CommunicationMode.UserProtocol, CommunicationMode.DataLinkMaster, CommunicationMode.DataLinkSlave, CommunicationMode.ModbusRTUMaster, CommunicationMode.ModbusRTUSlave });
            communicationModes.Add(Interface.Bluetooth, new[] { CommunicationMode.MaintenanceProtocol, CommunicationMode.UserProtocol});
            communicationModes.Add(Interface.RS485_4WIRE, new[] { CommunicationMode.MaintenanceProtocol, CommunicationMode.UserProtocol, CommunicationMode.DataLinkMaster, CommunicationMode.DataLinkSlave, CommunicationMode.ModbusRTUMaster, CommunicationMode.ModbusRTUSlave});

            InitializeCommunicationPorts(interfaces, communicationModes);
        }

        public bool SetData(FAS_FC6A_Book objFAS, ILadder ladder)
        {
            // The dialog edits this field rather than the ladder's list. GetData assigns the field
            // back to ladder.RemoteBluetoothDeviceList.
            remoteBluetoothDeviceListTable = ladder.RemoteBluetoothDeviceList.Clone();
            SetCommPortsData(objFAS);
            UpdateControl();
            return true;
        }

        private void SetCommPortsData(FAS_FC6A_Book objFAS)
        {
            // Names are indexed like ports. Index 0 and 1 are cartridge slots 1 and 2, index 2 is
            // the HMI module slot, and each communication expansion module adds two names after
            // them.
            List<string> slotName = new List<string>();

            slotName.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_CARTRIDGE_SLOT_0", "Cartridge Slot {0}"), 1));
            slotName.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_CARTRIDGE_SLOT_0", "Cartridge Slot {0}"), 2));
            slotName.Add(XMLResourceManager.Default.GetMLString("COM_PORT_HMI_MODULE_SLOT_0", "HMI Module Slot"));
            // A built-in port counts as present only when its position reports one of the three
            // listed cartridge types. Any other value marks it EMPTY_PORT.
            for (int i = 0; i < 3; i++)
            {
                string type = objFAS.GetAnalogCartridgeType(i);
                if (type == "FC6A-PC1" || type == "FC6A-PC3" || type == "FC6A-PC4")
                    arrPortStatus[i] = PORT_STATUS.ENABLE_PORT;
                else
                    arrPortStatus[i] = PORT_STATUS.EMPTY_PORT;
            }

            int maxSlots = 3;
            // Expansion positions are 1-based in the settings object (i + 1), and each
            // communication module supplies two ports. Example: if positions 2 and 5 hold
            // communication modules, ports 3 and 4 are named Slot 2, ports 5 and 6 are named Slot
            // 5, and maxSlots ends at 7.
            for (int i = 0; i < 63; i++)
            {
                if (FC6AExpansionModulesInfo.IsCommunicationModule((FC6AExpansionModuleType)objFAS.GetExpansionModuleDataFromFAS(i + 1)[0]))
                {
                    slotName.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_SLOT_0", "Slot {0}"), i + 1));
                    slotName.Add(string.Format(XMLResourceManager.Default.GetMLString("COM_PORT_SLOT_0", "Slot {0}"), i + 1));

                    // Statuses stop being enabled once maxSlots + 1 would fall outside
                    // arrPortStatus, but names are still added for later modules.
                    if (maxSlots + 1 < arrPortStatus.Length)
                    {
                        arrPortStatus[maxSlots] = PORT_STATUS.ENABLE_PORT;
                        arrPortStatus[maxSlots + 1] = PORT_STATUS.ENABLE_PORT;
                        maxSlots += 2;
                    }
                }
            }
            // Appends one empty name for each port whose status is not EMPTY_PORT. These entries
            // sit after the named ones and only lengthen the list checked by j < slotName.Count.
            for (int i = 0; i < arrPortStatus.Length; i++)
            {
                if (arrPortStatus[i] != PORT_STATUS.EMPTY_PORT)
                {
                    slotName.Add(string.Empty);
                }
            }

            for (int j = 0; j < 33; j++)
            {
                arrSelectInput[j] = objFAS.GetCommParametersOption(j + 1);
                // Bit 0x80 of the option byte gates the enable-setting device. Only when it is set
                // is the number read and turned into a "D"-prefixed allocation string; otherwise
                // arrEnableSettingDevise[j] keeps its prior value.
                if ((arrSelectInput[j] & 0x80) == 0x80)
                {
                    arrEnableSettingDevise[j] = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + objFAS.GetEnableSettingDeviseNumber(j + 1));
                }
                arrTimeOver[j] = objFAS.GetCommParametersTimeout(j + 1);
                arrFormat[j] = objFAS.GetCommFormat(j + 1);
                arrMode[j] = objFAS.GetCommModePort(j + 1);
                arrDevice[j] = objFAS.GetCommSlaveNumber(j + 1);
                // The four option bytes mean different things per mode. Data-link modes read all
                // four as one UInt32 in the platform byte order, and Modbus RTU master uses only
                // bytes 0 and 1. Every other mode, Modbus RTU slave included, clears both option
                // arrays for the port.
                byte[] arrOptions = new byte[4];
                objFAS.GetCommOptions(j + 1, ref arrOptions);

                switch (arrMode[j])
                {
                    case (byte)CommunicationMode.DataLinkMaster:
                    case (byte)CommunicationMode.DataLinkSlave:
                        arrOptionsDatalink[j] = BitConverter.ToUInt32(arrOptions,0);
                        break;
                    case (byte)CommunicationMode.ModbusRTUMaster:
                        arrOptionsModbus[j,0] = arrOptions[0];
                        arrOptionsModbus[j,1] = arrOptions[1];
                        break;
                    default:
                        arrOptionsModbus[j,0] = arrOptionsModbus[j,1] = 0;
                        arrOptionsDatalink[j] = 0;
                        break;
                }

                // Ports past the end of the name list keep whatever arrSlot already held.
                if (j < slotName.Count)
                    arrSlot[j] = slotName[j];
            }

            for (int i = 0; i < BluetoothSettings.Length; i++)
            {
                BluetoothSettings[i] = objFAS.GetBluetoothSettings(i);
            }

            arrSlaves = objFAS.DatalinkCommunicationSettings;
        }

        public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder)
        {
            ladder.RemoteBluetoothDeviceList = remoteBluetoothDeviceListTable;
            GetCommPortsData(objFAS);
            return true;
        }

        /// <summary>
        /// Writes the 33 ports back, with the RS485_4WIRE flag making the port right after a
        /// matching one reuse that port's entries. Example: if entry 3 has mode 0x40 and both 0x60
        /// bits set in its option, settings ports 4 and 5 (i = 3 and 4) both receive entry 3's
        /// values.
        /// </summary>
        private void GetCommPortsData(FAS_FC6A_Book objFAS)
        {
            bool includeRS485_4WIRE = false;
            for (int i = 0; i < 33; i++)
            {
                int port = i;
                if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
                {
                    if (includeRS485_4WIRE)
                        port = i - 1;
                }
                objFAS.SetCommParametersOption(i + 1, arrSelectInput[port]);
                objFAS.SetCommParametersTimeout(i + 1, arrTimeOver[port]);
                objFAS.SetCommFormat(i + 1, arrFormat[port]);
                objFAS.SetCommModePort(i + 1, arrMode[port]);
                objFAS.SetCommSlaveNumber(i + 1, arrDevice[port]);

                // Options start as four zero bytes, so modes not listed below write zeros.
                // Data-link modes use the inverse of the ToUInt32 read in SetCommPortsData.
                byte[] arrOptions = new byte[4];
                switch (arrMode[port])
                {
                    case (byte)CommunicationMode.DataLinkMaster:
                    case (byte)CommunicationMode.DataLinkSlave:
                        arrOptions = BitConverter.GetBytes(arrOptionsDatalink[port]);
                        break;
                    case (byte)CommunicationMode.ModbusRTUMaster:
                        arrOptions[0] = arrOptionsModbus[port, 0];
                        arrOptions[1] = arrOptionsModbus[port, 1];
                        break;
                    default:
                        break;
                }
                objFAS.SetCommOptions(i + 1, arrOptions);

                // When GetAllocationNumberValue yields -1 for the entry, 0 is stored as the device
                // number.
                if (GlobalFunctions.GetAllocationNumberValue(arrEnableSettingDevise[port]) != -1)
                {
                    objFAS.SetEnableSettingDeviseNumber(i + 1, GlobalFunctions.GetAllocationNumberValue(arrEnableSettingDevise[port]));
                }
                else
                {
                    objFAS.SetEnableSettingDeviseNumber(i + 1, 0);
                }

                if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
                {
                    includeRS485_4WIRE = false;
                    // The flag is reset on each iteration and tests arrMode[i] and
                    // arrSelectInput[i], not the remapped index, so it only ever affects the one
                    // following port.
                    if (arrMode[i] == 0x40 && (arrSelectInput[i] & 0x60) == 0x60)
                        includeRS485_4WIRE = true;
                }
            }

            // Bluetooth settings use 0-based indices on both sides, unlike the 1-based port
            // numbers above.
            for (int i = 0; i < BluetoothSettings.Length; i++)
            {
                objFAS.SetBluetoothSettings(i, BluetoothSettings[i]);
            }

            (objFAS).DatalinkCommunicationSettings = arrSlaves;
        }
    }
}
