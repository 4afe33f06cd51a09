namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using global::CommonInterfaces;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Structures;

    public partial class FAS_FC6A : FAS, IFASforExpansionModule
    {
        #region Nested types

        /// <summary>
        /// The relay/register numbers one slave station of the COM port data link occupies: the
        /// transmit data from startDevice, the receive data from endDevice and the completion relay.
        /// </summary>
        protected class DataLinkSlaveStationDevice
        {
            public DataLinkSlaveStationDevice(string startDevice, string endDevice, string controlRelay)
            {
                TransmitData = startDevice;
                ReceiveData = endDevice;
                CommunicationCompletionRelay = controlRelay;
            }

            public string TransmitData { get; private set; }
            public string ReceiveData { get; private set; }
            public string CommunicationCompletionRelay { get; private set; }
        }

        /// <summary>Protocol a Bluetooth cartridge port runs.</summary>
        public enum BluetoothSettingsProtocol { MaintenanceProtocol, UserProtocol }

        /// <summary>Pairing method of a Bluetooth cartridge.</summary>
        public enum BluetoothSettingsParing { Open, PinCode, SSPJustWorks, SSPKeyboard }

        /// <summary>How the remote device of a Bluetooth cartridge is given.</summary>
        public enum BluetoothSettingsSpecifyingMethod { MACAddress, DataRegister }

        /// <summary>
        /// The settings of one Bluetooth communication cartridge.
        /// </summary>
        public class BluetoothSettings
        {
            public string DeviceName { get; set; } = string.Empty;
            public BluetoothSettingsProtocol Protocol { get; set; }
            public bool ConnectionModeSwitch { get; set; }
            public BluetoothSettingsParing Paring { get; set; }
            public string PINCode { get; set; } = string.Empty;
            public byte IsBluetoothSettingCompleted { get; set; }
            public uint Status { get; set; }
            public uint OwnMACAddress { get; set; }
            public uint ConnectedDeviceMasAddress { get; set; }
            public uint ConnectRemoteMACAddress { get; set; }
            public uint ConnectionStatus { get; set; }
            public uint ConnectionTrigger { get; set; }
            public uint DisconnectionTrigger { get; set; }
            public bool MakeConnectionFromPLC { get; set; }
            public BluetoothSettingsSpecifyingMethod SpecifyingMethod { get; set; }
            public string RemoteMACAddress { get; set; } = string.Empty;
        }

        #endregion

        #region Expansion module data

        /// <summary>Size of one expansion module record in the FAS array.</summary>
        protected const int ExpansionModuleSettingSize = 128;

        /// <summary>Module names per record (0 = HMI module), kept for the terminal type.</summary>
        private string[] expansionModuleNames = new string[16];

        private string boosterModuleName = string.Empty;

        private byte[] minForAI2 = new byte[2];
        private byte[] minForAI3 = new byte[2];
        private byte[] minForAI4 = new byte[2];
        private byte[] minForAI5 = new byte[2];
        private byte[] minForAI6 = new byte[2];
        private byte[] minForAI7 = new byte[2];
        private byte[] maxForAI2 = new byte[2];
        private byte[] maxForAI3 = new byte[2];
        private byte[] maxForAI4 = new byte[2];
        private byte[] maxForAI5 = new byte[2];
        private byte[] maxForAI6 = new byte[2];
        private byte[] maxForAI7 = new byte[2];

        /// <summary>
        /// Start of the record of moduleIndex: 0 is the HMI module, 1 to MaxExpansionModule the
        /// expansion modules.
        /// </summary>
        protected int GetExpansionModuleAddress(int moduleIndex)
        {
            return (moduleIndex == 0) ? startAddressOfHMISettings
                : startAddressOfExpansionModuleSettings + ((moduleIndex - 1) * ExpansionModuleSettingSize);
        }

        /// <summary>
        /// 拡張モジュール情報をセットする
        /// </summary>
        public void SetExpansionModuleDataToFAS(int moduleIndex, byte[] settingArray, int slotNo, int lineIndex = 0, string moduleName = "")
        {
            int address = GetExpansionModuleAddress(moduleIndex);
            Array.Copy(settingArray, 0, arrFunctionAreaSettings, address, Math.Min(settingArray.Length, ExpansionModuleSettingSize));
            if (moduleIndex < expansionModuleNames.Length)
            {
                expansionModuleNames[moduleIndex] = moduleName;
            }
        }

        /// <summary>
        /// 拡張モジュール情報を取得する (a copy of the record)
        /// </summary>
        public byte[] GetExpansionModuleDataFromFAS(int moduleIndex)
        {
            byte[] data = new byte[ExpansionModuleSettingSize];
            Array.Copy(arrFunctionAreaSettings, GetExpansionModuleAddress(moduleIndex), data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// FASの拡張モジュール情報をInsertする: the records from moduleIndex move one place up
        /// (the last one drops out) and the new record is written at moduleIndex.
        /// </summary>
        public void InsertExpansionModuleSlotData(int moduleIndex, byte[] settingArray, int slotNo, int lineIndex = 0, string moduleName = "")
        {
            for (int i = maxExpansionModule; i > moduleIndex; i--)
            {
                Array.Copy(arrFunctionAreaSettings, GetExpansionModuleAddress(i - 1), arrFunctionAreaSettings, GetExpansionModuleAddress(i), ExpansionModuleSettingSize);
                expansionModuleNames[i] = expansionModuleNames[i - 1];
            }
            SetExpansionModuleDataToFAS(moduleIndex, settingArray, slotNo, lineIndex, moduleName);
        }

        /// <summary>
        /// FASの拡張モジュール情報をクリアする: the later records move one place down and the last
        /// record is cleared (first byte 0xFF: no module).
        /// </summary>
        public void RemoveExpansionModuleSlotData(int moduleIndex, bool isDragDrop = false)
        {
            for (int i = moduleIndex; i < maxExpansionModule; i++)
            {
                Array.Copy(arrFunctionAreaSettings, GetExpansionModuleAddress(i + 1), arrFunctionAreaSettings, GetExpansionModuleAddress(i), ExpansionModuleSettingSize);
                expansionModuleNames[i] = expansionModuleNames[i + 1];
            }
            int last = GetExpansionModuleAddress(maxExpansionModule);
            Array.Clear(arrFunctionAreaSettings, last, ExpansionModuleSettingSize);
            arrFunctionAreaSettings[last] = 0xFF;
            expansionModuleNames[maxExpansionModule] = string.Empty;
        }

        public FC6AExpansionModuleTerminalType GetExpansionModuleTerminalType(FC6AExpansionModuleType moduleType, int slotNumber)
        {
            string name = (slotNumber >= 0 && slotNumber < expansionModuleNames.Length) ? expansionModuleNames[slotNumber] : null;
            if (string.IsNullOrEmpty(name))
            {
                return FC6AExpansionModuleTerminalType.RemovableScrew;
            }
            if (ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(moduleType))
            {
                return ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForCommunicationModule(name);
            }
            if (ExpansionModules.FC6AExpansionModulesInfo.IsDigitalIOModule(moduleType))
            {
                return ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForDigitalModule(name);
            }
            return ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForAnalogPIDModule(name);
        }

        public FC6AExpansionModuleTerminalType GetExpansionModuleTerminalType(FC6ADigitalIOModuleType digitalIOModuleType, int slotNumber)
        {
            string name = (slotNumber >= 0 && slotNumber < expansionModuleNames.Length) ? expansionModuleNames[slotNumber] : null;
            return string.IsNullOrEmpty(name) ? FC6AExpansionModuleTerminalType.RemovableScrew
                : ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForDigitalModule(name);
        }

        public int MaxExpansionModule
        {
            get { return maxExpansionModule; }
        }

        public bool IsPendingReflectionToFAS
        {
            get { return isPendingReflectionToFAS; }
            set { isPendingReflectionToFAS = value; }
        }

        public void WriteCPUModuleType(int type)
        {
            arrFunctionAreaSettings[startAddressOfCPUModuleTypeInfo] = (byte)type;
        }

        public int ReadCPUModuleType()
        {
            return arrFunctionAreaSettings[startAddressOfCPUModuleTypeInfo];
        }

        public void WriteUsedInfoOfHMIModule(bool isUsed)
        {
            arrFunctionAreaSettings[startAddressOfHMIInfo] = (byte)(isUsed ? 1 : 0);
        }

        public bool ReadUsedInfoOfHMIModule()
        {
            return arrFunctionAreaSettings[startAddressOfHMIInfo] == 1;
        }

        /// <summary>
        /// The booster byte holds the used flag in bit 7 and the location in bits 0-6.
        /// </summary>
        public void WriteUsedInfoOfBooster(bool isUsed, int location, string moduleName)
        {
            arrFunctionAreaSettings[startAddressOfBoosterInfo] = (byte)((isUsed ? 0x80 : 0) | (location & 0x7F));
            boosterModuleName = isUsed ? moduleName : string.Empty;
        }

        public bool ReadUsedInfoOfBooster(out int location, out string moduleName)
        {
            byte info = arrFunctionAreaSettings[startAddressOfBoosterInfo];
            location = info & 0x7F;
            moduleName = boosterModuleName;
            return (info & 0x80) != 0;
        }

        public EnumConfigurationValidationOfExpansionModulesTypes ReadConfigurationValidationOfExpansionModules()
        {
            return (EnumConfigurationValidationOfExpansionModulesTypes)arrFunctionAreaSettings[StartAddressOfConfigurationValidationOfExpansionModules];
        }

        public void WriteConfigurationValidationOfExpansionModules(EnumConfigurationValidationOfExpansionModulesTypes type)
        {
            arrFunctionAreaSettings[StartAddressOfConfigurationValidationOfExpansionModules] = (byte)type;
        }

        #endregion

        #region Communication modules

        /// <summary>Start of the 8-byte settings of a communication port (1-based).</summary>
        private int GetCommunicationPortAddress(int portNo)
        {
            return _addrCommParamPort1 + ((portNo - 1) * CommunicationSettingsSize);
        }

        /// <summary>
        /// 通信モジュールの情報をFASにセットする: the work area goes to the FAS array and the
        /// Modbus information of the work area to modbusInfo.
        /// </summary>
        public void CommunicationModuleSetToFAS(Hashtable modbusInfo)
        {
            if (communicationSettingsWorkArea != null)
            {
                Array.Copy(communicationSettingsWorkArea, 0, arrFunctionAreaSettings, _addrCommParamPort1, communicationSettingsWorkArea.Length);
            }
            modbusInfo.Clear();
            foreach (DictionaryEntry entry in modbusInfoWorkArea)
            {
                modbusInfo[entry.Key] = entry.Value;
            }
        }

        /// <summary>
        /// FASから通信モジュールの情報を取得する into the work area.
        /// </summary>
        public void CommunicationModuleGetFromFAS(Hashtable modbusInfo)
        {
            communicationSettingsWorkArea = new byte[_addrCommParamUsedUnsedFlag - _addrCommParamPort1];
            Array.Copy(arrFunctionAreaSettings, _addrCommParamPort1, communicationSettingsWorkArea, 0, communicationSettingsWorkArea.Length);
            modbusInfoWorkArea = new Hashtable();
            foreach (DictionaryEntry entry in modbusInfo)
            {
                modbusInfoWorkArea[entry.Key] = new List<ushort>((List<ushort>)entry.Value);
            }
        }

        /// <summary>
        /// 通信モジュールの情報としてworkでReadする
        /// </summary>
        public void CommunicationModuleSetData(byte[] srcCommunicationSettingArray, int dstPortNo, List<ushort>[] modbusInfoArrayList)
        {
            EnsureCommunicationWorkArea();
            Array.Copy(srcCommunicationSettingArray, 0, communicationSettingsWorkArea, (dstPortNo - 1) * CommunicationSettingsSize,
                Math.Min(srcCommunicationSettingArray.Length, CommunicationSettingsSize));
            modbusInfoWorkArea.Remove(dstPortNo);
            if (modbusInfoArrayList != null && modbusInfoArrayList.Length > 0 && modbusInfoArrayList[0] != null)
            {
                modbusInfoWorkArea[dstPortNo] = new List<ushort>(modbusInfoArrayList[0]);
            }
        }

        /// <summary>
        /// 通信モジュールの情報としてdefault値をセットする
        /// </summary>
        public void CommunicationModuleSetDefaultValue(int portNo)
        {
            EnsureCommunicationWorkArea();
            int offset = (portNo - 1) * CommunicationSettingsSize;
            for (int i = 0; i < CommunicationSettingsSize; i++)
            {
                communicationSettingsWorkArea[offset + i] = 0;
            }
            modbusInfoWorkArea.Remove(portNo);
        }

        /// <summary>
        /// 通信ポート Nディレクション のModbus情報を削除する; the later ports move one place down.
        /// </summary>
        public bool CommunicationModuleDelete(int portNo)
        {
            EnsureCommunicationWorkArea();
            int ports = communicationSettingsWorkArea.Length / CommunicationSettingsSize;
            if (portNo < 1 || portNo > ports)
            {
                return false;
            }
            for (int p = portNo; p < ports; p++)
            {
                CommunicationModuleDataCopy(p + 1, p);
            }
            CommunicationModuleSetDefaultValue(ports);
            return true;
        }

        /// <summary>
        /// 通信ポート Nディレクション のModbus情報をインサートする; the ports from portNo move up.
        /// </summary>
        public void CommunicationModuleInsert(int portNo)
        {
            EnsureCommunicationWorkArea();
            int ports = communicationSettingsWorkArea.Length / CommunicationSettingsSize;
            for (int p = ports; p > portNo; p--)
            {
                CommunicationModuleDataCopy(p - 1, p);
            }
            CommunicationModuleSetDefaultValue(portNo);
        }

        public byte[] CommunicationModuleGetData(int srcPortNo)
        {
            EnsureCommunicationWorkArea();
            byte[] data = new byte[CommunicationSettingsSize];
            Array.Copy(communicationSettingsWorkArea, (srcPortNo - 1) * CommunicationSettingsSize, data, 0, data.Length);
            return data;
        }

        public void CommunicationModuleDataCopy(int srcPortNo, int dstPortNo)
        {
            List<ushort> modbus = modbusInfoWorkArea[srcPortNo] as List<ushort>;
            CommunicationModuleSetData(CommunicationModuleGetData(srcPortNo), dstPortNo,
                new List<ushort>[] { modbus });
        }

        /// <summary>
        /// 通信モジュールinfoをInsert Copyする: inserts at dstPortNo and copies the source there;
        /// srcPortNo follows the source when the insert moved it.
        /// </summary>
        public void CommunicationModuleInsertCopy(ref int srcPortNo, int dstPortNo)
        {
            CommunicationModuleInsert(dstPortNo);
            if (srcPortNo >= dstPortNo)
            {
                srcPortNo++;
            }
            CommunicationModuleDataCopy(srcPortNo, dstPortNo);
        }

        private void EnsureCommunicationWorkArea()
        {
            if (communicationSettingsWorkArea == null)
            {
                CommunicationModuleGetFromFAS(new Hashtable());
            }
        }

        public byte GetCommSlaveNumber(int no)
        {
            return _communicationSlavePort[no - 1];
        }

        public byte CommunicationSlaveNoPort1
        {
            get { return _communicationSlavePort[0]; }
            set { _communicationSlavePort[0] = value; }
        }

        public byte CommunicationSlaveNoPort2
        {
            get { return _communicationSlavePort[1]; }
            set { _communicationSlavePort[1] = value; }
        }

        public byte CommunicationSlaveNoPort3
        {
            get { return _communicationSlavePort[2]; }
            set { _communicationSlavePort[2] = value; }
        }

        #endregion

        #region Analog inputs and cartridges

        public byte FilterForAI0 { get { return filterForAI0; } set { filterForAI0 = value; } }
        public byte FilterForAI1 { get { return filterForAI1; } set { filterForAI1 = value; } }
        public byte TypeForAI0 { get { return typeForAI0; } set { typeForAI0 = value; } }
        public byte TypeForAI1 { get { return typeForAI1; } set { typeForAI1 = value; } }
        public byte[] MinForAI0 { get { return minForAI0; } set { minForAI0 = value; } }
        public byte[] MinForAI1 { get { return minForAI1; } set { minForAI1 = value; } }
        public byte[] MinForAI2 { get { return minForAI2; } set { minForAI2 = value; } }
        public byte[] MinForAI3 { get { return minForAI3; } set { minForAI3 = value; } }
        public byte[] MinForAI4 { get { return minForAI4; } set { minForAI4 = value; } }
        public byte[] MinForAI5 { get { return minForAI5; } set { minForAI5 = value; } }
        public byte[] MinForAI6 { get { return minForAI6; } set { minForAI6 = value; } }
        public byte[] MinForAI7 { get { return minForAI7; } set { minForAI7 = value; } }
        public byte[] MaxForAI0 { get { return maxForAI0; } set { maxForAI0 = value; } }
        public byte[] MaxForAI1 { get { return maxForAI1; } set { maxForAI1 = value; } }
        public byte[] MaxForAI2 { get { return maxForAI2; } set { maxForAI2 = value; } }
        public byte[] MaxForAI3 { get { return maxForAI3; } set { maxForAI3 = value; } }
        public byte[] MaxForAI4 { get { return maxForAI4; } set { maxForAI4 = value; } }
        public byte[] MaxForAI5 { get { return maxForAI5; } set { maxForAI5 = value; } }
        public byte[] MaxForAI6 { get { return maxForAI6; } set { maxForAI6 = value; } }
        public byte[] MaxForAI7 { get { return maxForAI7; } set { maxForAI7 = value; } }

        /// <summary>
        /// The 16-byte default setting of a cartridge slot: the type byte first, the rest unused
        /// (0xFF) when the cartridge is unused, else 0.
        /// </summary>
        public byte[] InitialiseDefaultCartridgeValues(string selectedCartridgeType)
        {
            byte[] data = new byte[16];
            bool unused = selectedCartridgeType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = unused ? (byte)0xFF : (byte)0;
            }
            return data;
        }

        /// <summary>
        /// Copies the three cartridge arrays into their 16-byte slots.
        /// </summary>
        public virtual void WriteFC6AAnalogCartridgeToFASData()
        {
            Array.Copy(AnalogCartridgesSettings1, 0, arrFunctionAreaSettings, _addrCartridgeSettings, AnalogCartridgesSettings1.Length);
            Array.Copy(AnalogCartridgesSettings2, 0, arrFunctionAreaSettings, _addrCartridgeSettings + 16, AnalogCartridgesSettings2.Length);
            Array.Copy(AnalogCartridgesSettings3, 0, arrFunctionAreaSettings, _addrCartridgeSettings + 32, AnalogCartridgesSettings3.Length);
        }

        /// <summary>
        /// The cartridge base module is fitted when either cartridge slot is not empty (0xFF).
        /// </summary>
        public virtual void GetCartridgeBaseModule(ref string moduleType)
        {
            bool fitted = arrFunctionAreaSettings[_addrCartridgeSettings] != 0xFF || arrFunctionAreaSettings[_addrCartridgeSettings + 16] != 0xFF;
            moduleType = fitted ? "FC6A-HPH1" : string.Empty;
        }

        #endregion

        #region HMI module network

        public byte NetworkDhcpIpForHMIModule { get { return networkDhcpIpHMIModule; } set { networkDhcpIpHMIModule = value; } }
        public byte[] NetworkIpAddressForHMIModule { get { return networkIpAddressForHMIModule; } set { networkIpAddressForHMIModule = value; } }
        public byte[] NetworkSubnetMaskForHMIModule { get { return networkSubnetMaskForHMIModule; } set { networkSubnetMaskForHMIModule = value; } }
        public byte[] NetworkDefaultGatewayForHMIModule { get { return networkDefaultGatewayForHMIModule; } set { networkDefaultGatewayForHMIModule = value; } }
        public byte[] NetworkPrimaryDnsForHMIModule { get { return networkPrimaryDnsForHMIModule; } set { networkPrimaryDnsForHMIModule = value; } }
        public byte[] NetworkSecondaryDnsForHMIModule { get { return networkSecondaryDnsForHMIModule; } set { networkSecondaryDnsForHMIModule = value; } }

        #endregion

        #region Bluetooth

        /// <summary>Size of the settings of one Bluetooth cartridge in the FAS array.</summary>
        protected const int BluetoothSettingsSize = 0x30;

        public BluetoothSettings GetBluetoothSettings(int index)
        {
            return bluetoothSettings[index];
        }

        public void SetBluetoothSettings(int index, BluetoothSettings settings)
        {
            bluetoothSettings[index] = settings;
        }

        public virtual void FASToDataMemberBluetoothSettings(int index)
        {
            FASToDataMemberBluetoothSettings(index, _addrBluetoothSettings);
        }

        public virtual void DataMemberToFASBluetoothSettings(int index)
        {
            DataMemberToFASBluetoothSettings(index, _addrBluetoothSettings);
        }

        /// <summary>
        /// Reads cartridge index from the block at startAddress + index * BluetoothSettingsSize:
        /// 0 completed flag, 1 protocol, 2 paring, 3 flags (bit 0 mode switch, bit 1 connection
        /// from PLC, bit 2 data register method), 4-11 PIN, 12-27 device name, 28-33 MAC address,
        /// then eight 2-byte device numbers (status, own MAC, connected MAC, remote MAC, relay,
        /// connection trigger, disconnection trigger).
        /// </summary>
        protected void FASToDataMemberBluetoothSettings(int index, int startAddress)
        {
            int a = startAddress + (index * BluetoothSettingsSize);
            byte[] f = arrFunctionAreaSettings;
            BluetoothSettings bt = new BluetoothSettings();
            bt.IsBluetoothSettingCompleted = f[a];
            bt.Protocol = (BluetoothSettingsProtocol)f[a + 1];
            bt.Paring = (BluetoothSettingsParing)f[a + 2];
            bt.ConnectionModeSwitch = (f[a + 3] & 0x01) != 0;
            bt.MakeConnectionFromPLC = (f[a + 3] & 0x02) != 0;
            bt.SpecifyingMethod = ((f[a + 3] & 0x04) != 0) ? BluetoothSettingsSpecifyingMethod.DataRegister : BluetoothSettingsSpecifyingMethod.MACAddress;
            bt.PINCode = System.Text.Encoding.ASCII.GetString(f, a + 4, 8).TrimEnd('\0');
            bt.DeviceName = System.Text.Encoding.ASCII.GetString(f, a + 12, 16).TrimEnd('\0');
            bt.RemoteMACAddress = (f[a + 28] == 0) ? string.Empty : BitConverter.ToString(f, a + 28, 6).Replace("-", string.Empty);
            bt.Status = BitConverter.ToUInt16(f, a + 34);
            bt.OwnMACAddress = BitConverter.ToUInt16(f, a + 36);
            bt.ConnectedDeviceMasAddress = BitConverter.ToUInt16(f, a + 38);
            bt.ConnectRemoteMACAddress = BitConverter.ToUInt16(f, a + 40);
            bt.ConnectionStatus = BitConverter.ToUInt16(f, a + 42);
            bt.ConnectionTrigger = BitConverter.ToUInt16(f, a + 44);
            bt.DisconnectionTrigger = BitConverter.ToUInt16(f, a + 46);
            bluetoothSettings[index] = bt;
        }

        /// <summary>
        /// Writes cartridge index to the FAS array in the layout FASToDataMemberBluetoothSettings reads.
        /// </summary>
        protected void DataMemberToFASBluetoothSettings(int index, int startAddress)
        {
            BluetoothSettings bt = bluetoothSettings[index] ?? new BluetoothSettings();
            int a = startAddress + (index * BluetoothSettingsSize);
            byte[] f = arrFunctionAreaSettings;
            Array.Clear(f, a, BluetoothSettingsSize);
            f[a] = bt.IsBluetoothSettingCompleted;
            f[a + 1] = (byte)bt.Protocol;
            f[a + 2] = (byte)bt.Paring;
            f[a + 3] = (byte)((bt.ConnectionModeSwitch ? 1 : 0) | (bt.MakeConnectionFromPLC ? 2 : 0)
                | (bt.SpecifyingMethod == BluetoothSettingsSpecifyingMethod.DataRegister ? 4 : 0));
            byte[] pin = System.Text.Encoding.ASCII.GetBytes(bt.PINCode ?? string.Empty);
            Array.Copy(pin, 0, f, a + 4, Math.Min(pin.Length, 8));
            byte[] name = System.Text.Encoding.ASCII.GetBytes(bt.DeviceName ?? string.Empty);
            Array.Copy(name, 0, f, a + 12, Math.Min(name.Length, 16));
            string mac = (bt.RemoteMACAddress ?? string.Empty).Replace(":", string.Empty).Replace("-", string.Empty);
            for (int i = 0; i < 6 && (i * 2) + 1 < mac.Length; i++)
            {
                f[a + 28 + i] = Convert.ToByte(mac.Substring(i * 2, 2), 16);
            }
            uint[] devices = { bt.Status, bt.OwnMACAddress, bt.ConnectedDeviceMasAddress, bt.ConnectRemoteMACAddress,
                bt.ConnectionStatus, bt.ConnectionTrigger, bt.DisconnectionTrigger };
            for (int i = 0; i < devices.Length; i++)
            {
                f[a + 34 + (i * 2)] = (byte)devices[i];
                f[a + 35 + (i * 2)] = (byte)(devices[i] >> 8);
            }
        }

        #endregion


        #region Settings held in fields

        /// <summary>
        /// The typed values of the FAS bytes, read by FASToDataMembers and written back by
        /// DataMembersToFAS.
        /// </summary>
        public uint CommunicationOptionsPort1 { get { return _communicationOptionsPort[0]; } set { _communicationOptionsPort[0] = value; } }
        public uint CommunicationOptionsPort2 { get { return _communicationOptionsPort[1]; } set { _communicationOptionsPort[1] = value; } }
        public uint CommunicationOptionsPort3 { get { return _communicationOptionsPort[2]; } set { _communicationOptionsPort[2] = value; } }
        public uint CommunicationOptionsPort4 { get { return _communicationOptionsPort[3]; } set { _communicationOptionsPort[3] = value; } }
        public uint CommunicationOptionsPort5 { get { return _communicationOptionsPort[4]; } set { _communicationOptionsPort[4] = value; } }
        public uint CommunicationOptionsPort6 { get { return _communicationOptionsPort[5]; } set { _communicationOptionsPort[5] = value; } }
        public uint CommunicationOptionsPort7 { get { return _communicationOptionsPort[6]; } set { _communicationOptionsPort[6] = value; } }
        public uint CommunicationOptionsPort8 { get { return _communicationOptionsPort[7]; } set { _communicationOptionsPort[7] = value; } }
        public uint CommunicationOptionsPort9 { get { return _communicationOptionsPort[8]; } set { _communicationOptionsPort[8] = value; } }
        public byte CommunicationSlaveNoPort4 { get { return _communicationSlavePort[3]; } set { _communicationSlavePort[3] = value; } }
        public byte CommunicationSlaveNoPort5 { get { return _communicationSlavePort[4]; } set { _communicationSlavePort[4] = value; } }
        public byte CommunicationSlaveNoPort6 { get { return _communicationSlavePort[5]; } set { _communicationSlavePort[5] = value; } }
        public byte CommunicationSlaveNoPort7 { get { return _communicationSlavePort[6]; } set { _communicationSlavePort[6] = value; } }
        public byte CommunicationSlaveNoPort8 { get { return _communicationSlavePort[7]; } set { _communicationSlavePort[7] = value; } }
        public byte CommunicationSlaveNoPort9 { get { return _communicationSlavePort[8]; } set { _communicationSlavePort[8] = value; } }
        public byte EnableWSOptions { get { return enableWSOptions; } set { enableWSOptions = value; } }
        public byte Endian { get { return _endian; } set { _endian = value; } }
        public byte IsUseDRToConfigureEmailSettingChecked { get { return isUseDRToConfigureEmailSettingChecked; } set { isUseDRToConfigureEmailSettingChecked = value; } }
        public byte NetworkOption { get { return networkOption; } set { networkOption = value; } }
        public byte NetworkDhcpDnsForHMIModule { get { return networkDhcpDnsForHMIModule; } set { networkDhcpDnsForHMIModule = value; } }
        public byte[] NetworkHostNameForHMIModule { get { return networkHostNameForHMIModule; } set { networkHostNameForHMIModule = value; } }
        public byte NetworkOptionForHMIModule { get { return networkOptionForHMIModule; } set { networkOptionForHMIModule = value; } }
        public byte[] PingTimeout { get { return pingTimeout; } set { pingTimeout = value; } }
        public byte[] SenderEmailAddress { get { return senderEmailAddress; } set { senderEmailAddress = value; } }
        public byte[] SenderName { get { return senderName; } set { senderName = value; } }
        public byte[] SmtpAccountName { get { return smtpAccountName; } set { smtpAccountName = value; } }
        public byte[] SmtpAccountPassword { get { return smtpAccountPassword; } set { smtpAccountPassword = value; } }
        public byte SmtpAuthSetting { get { return smtpAuthSetting; } set { smtpAuthSetting = value; } }
        public byte[] SmtpServerAddress { get { return smtpServerAddress; } set { smtpServerAddress = value; } }
        public ushort SmtpServerPort { get { return smtpServerPort; } set { smtpServerPort = value; } }
        public byte SmtpServerSetting { get { return smtpServerSetting; } set { smtpServerSetting = value; } }
        public byte SntpAutoAcqui { get { return sntpAutoAcqui; } set { sntpAutoAcqui = value; } }
        public byte[] SntpServerAddress { get { return sntpServerAddress; } set { sntpServerAddress = value; } }
        public ushort SntpServerPort { get { return sntpServerPort; } set { sntpServerPort = value; } }
        public byte SntpServerSetting { get { return sntpServerSetting; } set { sntpServerSetting = value; } }
        public byte SntpSetting { get { return sntpSetting; } set { sntpSetting = value; } }
        public byte SntpTimeZone { get { return sntpTimeZone; } set { sntpTimeZone = value; } }
        public byte[] WebServerPortNumber { get { return webServerPortNumber; } set { webServerPortNumber = value; } }
        public byte[] InputFilters { get { return _inputFilters; } set { _inputFilters = value; } }
        public bool IsOpenedFromHMIModule { get { return isOpenedFromHMIModule; } set { isOpenedFromHMIModule = value; } }

        public byte NetworkDhcpIp { get { return networkDhcpIp; } set { networkDhcpIp = value; } }

        /// <summary>
        /// Settings of the CPU read from and written to the FAS array (FAS_FC6A_Book keeps the CPU copies with the suffix CPU).
        /// </summary>
        public DSTSettings DSTSetting { get { return _dstSetting; } set { _dstSetting = value; } }
        public bool EnableBACnet { get; set; }
        public byte EnableEtherNetIP { get; set; }
        public byte EmailTextBitLength { get; set; }
        public byte IsMemoryCartridgeDownloadEnable { get; set; }
        public bool SntpUseTheSettingInCalendarAndClock { get; set; }
        public string UseDRToConfigureEmailSetting { get; set; } = string.Empty;
        public string WebServerSelectedLanguage { get { return webServerSelectedLanguage; } set { webServerSelectedLanguage = value; } }
        public byte[] WebServerUserName { get { return webServerUserName; } set { webServerUserName = value; } }
        public byte[] WebServerPassword { get { return webServerPassword; } set { webServerPassword = value; } }
        public int MonitoringInterval { get { return monitoringInterval; } set { monitoringInterval = value; } }
        public int TrendMonitorInterval { get { return trendMonitorInterval; } set { trendMonitorInterval = value; } }
        public bool IsHtmlUploaded { get { return isHtmlUploaded; } set { isHtmlUploaded = value; } }
        public bool ISACCESSCTRLSETTING { get; set; }

        /// <summary>
        /// Bytes as single-byte characters up to the first zero byte or the end of the array.
        /// </summary>
        public string GetStringFromByteArray(byte[] byteArray)
        {
            StringBuilder outputString = new StringBuilder();
            for (int i = 0; byteArray != null && i < byteArray.Length && byteArray[i] != 0; i++)
                outputString.Append((char)byteArray[i]);
            return outputString.ToString();
        }

        /// <summary>
        /// Dotted decimal form of the address bytes, e.g. {192, 168, 1, 5} gives "192.168.1.5".
        /// </summary>
        protected string GetIpAddressStringFromByteArray(byte[] byteArray)
        {
            return byteArray == null ? string.Empty : string.Join(".", byteArray.Select(b => b.ToString()));
        }
        public byte NetworkDhcpDns { get { return networkDhcpDns; } set { networkDhcpDns = value; } }
        public byte[] NetworkIpAddress { get { return networkIpAddress; } set { networkIpAddress = value; } }
        public byte[] NetworkSubnetMask { get { return networkSubnetMask; } set { networkSubnetMask = value; } }
        public byte[] NetworkDefaultGateway { get { return networkDefaultGateway; } set { networkDefaultGateway = value; } }
        public byte[] NetworkPrimaryDns { get { return networkPrimaryDns; } set { networkPrimaryDns = value; } }
        public byte[] NetworkSecondaryDns { get { return networkSecondaryDns; } set { networkSecondaryDns = value; } }
        public byte[] TimerInterruptIntervals { get { return timerInterruptInterval; } set { timerInterruptInterval = value; } }

        /// <summary>
        /// Byte 0 of the communication parameters of port portNo (1-based): the option bits.
        /// </summary>
        public byte GetCommParametersOption(int portNo)
        {
            return BitConverter.GetBytes(communicationParametersPort[portNo - 1])[0];
        }

        public void SetCommParametersOption(int portNo, byte option)
        {
            communicationParametersPort[portNo - 1] = (communicationParametersPort[portNo - 1] & 0xFFFFFF00u) | option;
        }

        /// <summary>
        /// Puts the option byte of port index portIndex (0-based) into its communication
        /// parameters and into the settings array (port records lie one port size apart).
        /// </summary>
        public void SetOptionOfCommunicationParameterToFASArray(int portIndex, byte option)
        {
            SetCommParametersOption(portIndex + 1, option);
            arrFunctionAreaSettings[_addrCommParamPort1 + (portIndex * (_addrCommParamPort2 - _addrCommParamPort1))] = option;
        }

        #region Protection Mode

        public void DataMemberToProtectionMode()
        {
            byte u8_Data = 0;

            // The protection mode byte is the OR of the two flag members, so their bits must not
            // overlap.
            u8_Data = (byte)(UserProgramProtectionMode | IsMemoryCartridgeDownloadEnable);
            WriteToArray(arrFunctionAreaSettings, _addrProtectionMode, u8_Data, 1);
        }
        #endregion

        #region Password
        public void DataMemberToFASPassword()
        {
            // The password field is 9 bytes.
            WriteToArray(arrFunctionAreaSettings, _addrUserProgProtectPassword, UserProgramProtectionPassword, 9);
        }
        #endregion


        /// <summary>
        /// Byte _commFormatOffset of the communication parameters of port portNo (1-based).
        /// </summary>
        public byte GetCommFormat(int portNo)
        {
            return BitConverter.GetBytes(communicationParametersPort[portNo - 1])[_commFormatOffset];
        }

        /// <summary>
        /// Whether access control is enabled in the FAS array.
        /// </summary>
        protected bool ReadAccessControlSettings()
        {
            return arrFunctionAreaSettings[_addrAccessControlSettings] == 1;
        }

        /// <summary>
        /// The number of communication ports (the 3 of the CPU and 2 per communication module,
        /// at most the ports held) and the number of expansion modules fitted.
        /// </summary>
        public void CommunicationModuleGetCommonData(out int numberOfPorts, out int numberOfModules)
        {
            numberOfPorts = 3;
            numberOfModules = 0;
            for (int i = 1; i <= maxExpansionModule; i++)
            {
                byte type = arrFunctionAreaSettings[GetExpansionModuleAddress(i)];
                if (type == 0xFF)
                {
                    continue;
                }
                numberOfModules++;
                if (ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule((FC6AExpansionModuleType)type))
                {
                    numberOfPorts += OCCUPIED_PORTNUM_PER_MODULE;
                }
            }
            numberOfPorts = Math.Min(numberOfPorts, communicationParametersPort.Length);
        }

        /// <summary>
        /// Writes the display-module network settings back to the settings block; the reverse
        /// of FASToDataMembersForHMIModule.
        /// </summary>
        protected void DataMemberToFASForHMIModule()
        {
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDHCPIPAddressHMIModule, networkDhcpIpHMIModule, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDHCPDSNHMIModule, networkDhcpDnsForHMIModule, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingOptionHMIModule, networkOptionForHMIModule, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingIPAddressHMIModule, networkIpAddressForHMIModule, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingSubnetMaskHMIModule, networkSubnetMaskForHMIModule, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDefaultGWHMIModule, networkDefaultGatewayForHMIModule, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingPrimaryDNSHMIModule, networkPrimaryDnsForHMIModule, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingSecondryDNSHMIModule, networkSecondaryDnsForHMIModule, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingHostNameHMIModule, networkHostNameForHMIModule, networkHostNameForHMIModule.Length);
        }

        /// <summary>
        /// Writes the CPU module network settings to the settings block.
        /// </summary>
        protected void DataMemberToFASExceptHMIModule()
        {
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDHCPIPAddress, networkDhcpIp, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDHCPDSN, networkDhcpDns, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingOption, networkOption, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingIPAddress, networkIpAddress, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingSubnetMask, networkSubnetMask, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDefaultGW, networkDefaultGateway, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingPrimaryDNS, networkPrimaryDns, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingSecondryDNS, networkSecondaryDns, 4);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingHostName, networkHostName, networkHostName.Length);
        }

        /// <summary>
        /// The control data register of each analog or PID expansion module fitted, read with
        /// GetDataRegister at OffsetOfAnalogModuleSettingsControlRegister of its record.
        /// </summary>
        protected List<UsedDeviceAddress> GetUsedDeviceAddressModule()
        {
            List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
            for (int i = 1; i <= maxExpansionModule; i++)
            {
                byte[] data = GetExpansionModuleDataFromFAS(i);
                FC6AExpansionModuleType type = (FC6AExpansionModuleType)data[0];
                if (data[0] != 0xFF && (ExpansionModules.FC6AExpansionModulesInfo.IsAnalogIOModule(type) || ExpansionModules.FC6AExpansionModulesInfo.IsPIDModule(type)))
                {
                    list.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration"),
                        GetDataRegister(data, OffsetOfAnalogModuleSettingsControlRegister), EnumDataTypes.NoDataType, i.ToString()));
                }
            }
            return list;
        }

        /// <summary>
        /// Whether the analog expansion module moduleNo (1 to MaxExpansionModule) runs in an FC4A
        /// compatible mode.
        /// </summary>
        public bool IsFC4ACompatibleMode(int moduleNo)
        {
            if (moduleNo < 1 || moduleNo > maxExpansionModule)
            {
                return false;
            }
            byte[] data = GetExpansionModuleDataFromFAS(moduleNo);
            Globals.Constants.Constant.FC4ACompatibleModuleType type;
            return data[0] != 0xFF && ExpansionModules.FC6AExpansionModulesInfo.IsAnalogIOModule((FC6AExpansionModuleType)data[0])
                && GetFC4ACompatibleModuleType(data, out type);
        }

        /// <summary>
        /// The FC4A compatible module of analog module settings: byte 5 holds its code in bits
        /// 0-6 (bit 7 is the query flag); false when the module is not in a compatible mode.
        /// </summary>
        public static bool GetFC4ACompatibleModuleType(byte[] settings, out Globals.Constants.Constant.FC4ACompatibleModuleType type)
        {
            type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_J2A1;
            switch (settings[5] & 0x7F)
            {
                case 0x01: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_J2A1; return true;
                case 0x03: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_J4CN1; return true;
                case 0x05: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_J8C1; return true;
                case 0x07: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_J8AT1; return true;
                case 0x09: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_K1A1; return true;
                case 0x0B: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_K2C1; return true;
                case 0x0D: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_K4A1; return true;
                case 0x0F: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_L03A1; return true;
                case 0x11: type = Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_L03AP1; return true;
                default: return false;
            }
        }

        #endregion

        #region Defaults

        /// <summary>
        /// An expansion module record without module data (slot and line 0).
        /// </summary>
        public void SetExpansionModuleDataToFAS(int moduleIndex, byte[] settingArray)
        {
            SetExpansionModuleDataToFAS(moduleIndex, settingArray, 0);
        }

        /// <summary>
        /// Default communication parameters of the port block at address: baud rate 0, timeout
        /// 50, request wait time 23.
        /// </summary>
        private void SetDefaultValueForCommunicationPort(int address)
        {
            arrFunctionAreaSettings[address] = 0x00;
            arrFunctionAreaSettings[address + 1] = 50;
            arrFunctionAreaSettings[address + 2] = 23;
            arrFunctionAreaSettings[address + 3] = 0x00;
        }

        protected void SetDefaultValueForCommunicationPort1() { SetDefaultValueForCommunicationPort(_addrCommParamPort1); }
        protected void SetDefaultValueForCommunicationPort2() { SetDefaultValueForCommunicationPort(_addrCommParamPort2); }
        protected void SetDefaultValueForCommunicationPort3() { SetDefaultValueForCommunicationPort(_addrCommParamPort3); }
        protected void SetDefaultValueForCommunicationPort4() { SetDefaultValueForCommunicationPort(_addrCommParamPort4); }
        protected void SetDefaultValueForCommunicationPort5() { SetDefaultValueForCommunicationPort(_addrCommParamPort5); }
        protected void SetDefaultValueForCommunicationPort6() { SetDefaultValueForCommunicationPort(_addrCommParamPort6); }
        protected void SetDefaultValueForCommunicationPort7() { SetDefaultValueForCommunicationPort(_addrCommParamPort7); }
        protected void SetDefaultValueForCommunicationPort8() { SetDefaultValueForCommunicationPort(_addrCommParamPort8); }
        protected void SetDefaultValueForCommunicationPort9() { SetDefaultValueForCommunicationPort(_addrCommParamPort9); }

        /// <summary>
        /// Writes the default network addresses (IP, subnet mask 255.255.255.0, gateway and DNS
        /// 0.0.0.0) at the given addresses.
        /// </summary>
        private void SetDefaultNetworkAddresses(byte lastIpByte, int ip, int mask, int gateway, int primaryDns, int secondaryDns)
        {
            WriteToArray(arrFunctionAreaSettings, ip, new byte[] { 192, 168, 1, lastIpByte }, 4);
            WriteToArray(arrFunctionAreaSettings, mask, new byte[] { 255, 255, 255, 0 }, 4);
            WriteToArray(arrFunctionAreaSettings, gateway, new byte[4], 4);
            WriteToArray(arrFunctionAreaSettings, primaryDns, new byte[4], 4);
            WriteToArray(arrFunctionAreaSettings, secondaryDns, new byte[4], 4);
        }

        protected void SetDefaultValueForIPAddressExceptHMIModule()
        {
            SetDefaultNetworkAddresses(5, _addrNWSettingIPAddress, _addrNWSettingSubnetMask, _addrNWSettingDefaultGW, _addrNWSettingPrimaryDNS, _addrNWSettingSecondryDNS);
        }

        protected void SetDefaultValueForIPAddressForHMIModule()
        {
            SetDefaultNetworkAddresses(6, _addrNWSettingIPAddressHMIModule, _addrNWSettingSubnetMaskHMIModule, _addrNWSettingDefaultGWHMIModule, _addrNWSettingPrimaryDNSHMIModule, _addrNWSettingSecondryDNSHMIModule);
        }

        #endregion

        #region Virtuals the Book model overrides

        /// <summary>
        /// Resets the 12 detailed bytes of HSC group i.
        /// </summary>
        protected virtual void SetDefaultHSCSettings(int i)
        {
            Array.Clear(arrFunctionAreaSettings, _addrHSCDetailedSettingGroup1 + (i * 12), 12);
        }

        /// <summary>The brick's 16-byte auto-ping block (its operation device, 2 bytes, at 14; the book's block is 20 bytes).</summary>
        public virtual byte[] PreserveAutoPingData()
        {
            byte[] autoPingData = new byte[16];
            Array.Copy(arrFunctionAreaSettings, startAddressOfAutoPing, autoPingData, 0, autoPingData.Length);
            return autoPingData;
        }

        public virtual void RestoreAutoPingData(byte[] autoPingData)
        {
            Array.Copy(autoPingData, 0, arrFunctionAreaSettings, startAddressOfAutoPing, 16);
        }

        /// <summary>
        /// The output relay of the online status, a 2-byte number.
        /// </summary>
        public virtual string GetDeviceAddressForOnlineStatus()
        {
            return Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(Globals.Functions.GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.OutputRelay) +
                BitConverter.ToUInt16(arrFunctionAreaSettings, _addrAutoPingOnlineDeviceAddr).ToString());
        }

        /// <summary>
        /// The output relay of the operation status, a 2-byte number.
        /// </summary>
        public virtual string GetDeviceAddressForOperationStatus()
        {
            return Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(Globals.Functions.GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.OutputRelay) +
                BitConverter.ToUInt16(arrFunctionAreaSettings, _addrAutoPingOperationDeviceAddr).ToString());
        }

        /// <summary>
        /// Reads a 2-byte register number, at least four digits.
        /// </summary>
        protected virtual string GetDataRegister(byte[] data, int start)
        {
            return "D" + BitConverter.ToUInt16(data, start).ToString("0000");
        }

        public virtual EnumEmailDecimalSymbol DecimalSymbol
        {
            get { return decimalSymbol; }
            set { decimalSymbol = value; }
        }

        public virtual EnumEmailSeperator Seperator
        {
            get { return seperator; }
            set { seperator = value; }
        }

        public override void CompareExpansionModuleSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            CompareExpansionModule(currentProgram, uploadedFAS, compareResult, plcProgram);
        }

        /// <summary>
        /// Adds one row per expansion module record whose bytes differ from the uploaded ones.
        /// </summary>
        public virtual void CompareExpansionModule(IProgramEditor currentProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult, IProgramEditor PLCcurrentProgram)
        {
            FAS_FC6A uploaded = uploadedFAS as FAS_FC6A;
            if (uploaded == null)
            {
                return;
            }
            for (int i = 1; i <= maxExpansionModule; i++)
            {
                string left = BitConverter.ToString(GetExpansionModuleDataFromFAS(i));
                string right = BitConverter.ToString(uploaded.GetExpansionModuleDataFromFAS(i));
                if (left != right)
                {
                    compareResult.CompareExpansionModuleSettingResult.AddChildNode(new CompareResultRow(i.ToString(), expansionModuleNames[i] ?? string.Empty, uploaded.expansionModuleNames[i] ?? string.Empty));
                }
            }
        }

        #endregion

        #region Settings read by the listing, compare and version checks

        /// <summary>
        /// Whether the operation (function) switch runs and stops the controller, as the listing
        /// and the compare show it.
        /// </summary>
        public string RunStopPLCbyFunctionSwitch()
        {
            return (OperationSwitchEnableDisable == 1) ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
        }

        /// <summary>
        /// Whether M8000 turns on when the operation switch runs the controller (any nonzero
        /// setting, as the run/stop tab reads it).
        /// </summary>
        public string TurnonM8000WhenFunctionWwitch()
        {
            return (OperationSwitchRunStop != 0) ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
        }

        /// <summary>
        /// The interface of port index + 1 (zero-based index), from bits 5-6 of the port's option
        /// byte: RS232C, RS485 (two-wire), Bluetooth or RS485 four-wire, named as the
        /// communication ports grid names them.
        /// </summary>
        public string GetInterface(int index)
        {
            switch ((GetCommParametersOption(index + 1) >> 5) & 0x03)
            {
                case 1:
                    return xmlResourceManager.GetMLString("RS485_TWO_WIRE_0");
                case 2:
                    return "Bluetooth";
                case 3:
                    return xmlResourceManager.GetMLString("RS485_FOUR_WIRE_0");
                default:
                    return "RS232C";
            }
        }

        /// <summary>
        /// Whether auto ping is used: its settings byte is nonzero.
        /// </summary>
        public bool IsAutoPingSettings()
        {
            return arrFunctionAreaSettings[_addrAutoPingAutoPingSettings] != 0;
        }

        /// <summary>
        /// The CPU module type code a new project of plcType starts with: the code of the relay
        /// output, DC powered CPU of that size (the first one the module list names); 0 for a
        /// type that has none.
        /// </summary>
        protected byte GetInitializeCPUModuleTypeFromPLCType(EnumPLCTypes plcType)
        {
            string name;
            switch (plcType)
            {
                case EnumPLCTypes.FC6A_C16XXXE: name = "FC6A-C16R1CE"; break;
                case EnumPLCTypes.FC6A_C24XXXE: name = "FC6A-C24R1CE"; break;
                case EnumPLCTypes.FC6A_C40XXXE: name = "FC6A-C40R1CE"; break;
                case EnumPLCTypes.FC6A_C40XXXEJ: name = "FC6A-C40R1CEJ"; break;
                case EnumPLCTypes.FC6B_C16XXX: name = "FC6B-C16R1C"; break;
                case EnumPLCTypes.FC6B_C24XXX: name = "FC6B-C24R1C"; break;
                case EnumPLCTypes.FC6B_C40XXX: name = "FC6B-C40R1C"; break;
                default: return 0;
            }
            return (byte)ExpansionModules.FC6AExpansionModulesInfo.GetCPUModuleTypeFromString(name);
        }

        /// <summary>
        /// The comparison action of high-speed counter group groupNumber (1 to 6): bits 0-1 of
        /// the options byte of its parameters (HscCompartionAction.NoAction when none, as the
        /// defaults leave it).
        /// </summary>
        public int GetHSCCompartionAction(int groupNumber)
        {
            return _listHscParameters[groupNumber - 1][1] & 0x03;
        }

        /// <summary>
        /// Whether analog expansion module moduleNo uses a PTC thermistor with threshold signal,
        /// or a PTC thermistor in the optional range, on any of its channels. Each channel has two
        /// setting bytes from offset 6; the second holds the signal type (bits 0-4, 20 threshold,
        /// 19 PTC) and the data type (bits 5-6, 1 optional range).
        /// </summary>
        public bool IsPTCthermistorThresholdandOptionalRange(int moduleNo)
        {
            if (moduleNo < 1 || moduleNo > maxExpansionModule)
            {
                return false;
            }
            byte[] data = GetExpansionModuleDataFromFAS(moduleNo);
            if (data[0] == 0xFF || !ExpansionModules.FC6AExpansionModulesInfo.IsAnalogIOModule((FC6AExpansionModuleType)data[0]))
            {
                return false;
            }
            for (int ch = 0; ch < 8; ch++)
            {
                int setting = data[6 + (ch * 2) + 1];
                int signalType = setting & 0x1F;
                if (signalType == 20 || (signalType == 19 && ((setting & 0x60) >> 5) == 1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The data registers a Bluetooth cartridge reserves: the 19-word status block from the
        /// status register of each slot that holds a set-up Bluetooth cartridge.
        /// </summary>
        protected List<UsedDeviceAddress> GetUsedDeviceAddressCartridge()
        {
            List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
            byte[][] slots = { AnalogCartridgesSettings1, AnalogCartridgesSettings2, AnalogCartridgesSettings3 };
            for (int i = 0; i < slots.Length && i < bluetoothSettings.Length; i++)
            {
                BluetoothSettings bt = bluetoothSettings[i];
                if (slots[i] == null || slots[i][0] != 0x0C || bt == null || bt.IsBluetoothSettingCompleted == 0)
                {
                    continue;
                }
                string status = Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + bt.Status.ToString());
                for (uint j = 0; j < 19; j++)
                {
                    list.Add(new UsedDeviceAddress(string.Format(xmlResourceManager.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTSTATUS", "Bluetooth Cartridge (Slot {0}) Status"), i + 1),
                        Globals.Functions.GlobalFunctions.IncrementOperand(status, j), EnumDataTypes.NoDataType, "-"));
                }
            }
            return list;
        }

        /// <summary>
        /// The name of the expansion module in record slotIndex (1-based) of fas: the name it was
        /// placed with, else the name of its module type.
        /// </summary>
        protected static string ConvertToModuleName(FAS_FC6A fas, int slotIndex)
        {
            string name = (slotIndex >= 0 && slotIndex < fas.expansionModuleNames.Length) ? fas.expansionModuleNames[slotIndex] : null;
            return string.IsNullOrEmpty(name) ? ((FC6AExpansionModuleType)fas.GetExpansionModuleDataFromFAS(slotIndex)[0]).ToString() : name;
        }

        /// <summary>
        /// Keeps the interface of the port a Bluetooth cartridge serves (port index + 1, whose
        /// parameters start at addrCommParamPort1 plus one port size per index) at Bluetooth
        /// (0x40 in bits 5-6 of its option byte) while slot index holds a Bluetooth cartridge.
        /// </summary>
        protected void DataMemberToFASCommunicationParameterForBTcartridge(int index, int addrCommParamPort1)
        {
            byte[][] slots = { AnalogCartridgesSettings1, AnalogCartridgesSettings2, AnalogCartridgesSettings3 };
            if (index < 0 || index >= slots.Length || slots[index] == null || slots[index][0] != 0x0C)
            {
                return;
            }
            int address = addrCommParamPort1 + (index * (_addrCommParamPort2 - _addrCommParamPort1));
            byte option = (byte)((arrFunctionAreaSettings[address] & 0x9F) | 0x40);
            arrFunctionAreaSettings[address] = option;
            SetCommParametersOption(index + 1, option);
        }

        /// <summary>
        /// Reads the CPU module network settings from the settings block, in the layout
        /// DataMemberToFASExceptHMIModule writes.
        /// </summary>
        protected void FASToDataMembersExceptHMIModule()
        {
            networkDhcpIp = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingDHCPIPAddress, networkDhcpIp);
            networkDhcpDns = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingDHCPDSN, networkDhcpDns);
            networkOption = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingOption, networkOption);
            networkIpAddress = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingIPAddress, networkIpAddress);
            networkSubnetMask = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingSubnetMask, networkSubnetMask);
            networkDefaultGateway = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingDefaultGW, networkDefaultGateway);
            networkPrimaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingPrimaryDNS, networkPrimaryDns);
            networkSecondaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingSecondryDNS, networkSecondaryDns);
            networkHostName = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingHostName, networkHostName);
        }

        /// <summary>
        /// Writes whether access control is enabled (1) or not (0), as ReadAccessControlSettings
        /// reads it.
        /// </summary>
        protected void WriteAccessControlSettings(bool isEnabled)
        {
            arrFunctionAreaSettings[_addrAccessControlSettings] = (byte)(isEnabled ? 1 : 0);
        }

        /// <summary>
        /// The SNTP server host name, when the server is given by name (server setting 1).
        /// </summary>
        public string GetSntpHostNameAsString()
        {
            return (SntpServerSetting == 0x01) ? GetStringFromByteArray(SntpServerAddress) : string.Empty;
        }

        /// <summary>
        /// Port parameters of port (1-based), as the communication ports grid reads them: the
        /// format byte gives the baud rate (bits 0-2, 1200 to 115200), 8 data bits (bit 5), the
        /// parity (bits 3-4: 0 none, 8 odd, 16 even) and 2 stop bits (bit 6); the time over is in
        /// 10 ms, the retry cycle is bits 0-3 of the option byte, the device is the slave number.
        /// </summary>
        public override string GetPortBaudRate(int port)
        {
            int[] baudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
            return baudRates[GetCommFormat(port) & 0x07].ToString();
        }

        public override string GetPortDataBits(int port)
        {
            return ((GetCommFormat(port) & 0x20) != 0) ? "8" : "7";
        }

        public override string GetPortParity(int port)
        {
            switch (GetCommFormat(port) & 0x18)
            {
                case 0x08: return LoadString("IDS_ODD");
                case 0x10: return LoadString("IDS_EVEN");
                default: return LoadString("IDS_FAS_NONE");
            }
        }

        public override string GetPortStopBit(int port)
        {
            return ((GetCommFormat(port) & 0x40) != 0) ? "2" : "1";
        }

        public override string GetPortTimeout(int port)
        {
            return GetPortTimeoutWith10ms(port).ToString();
        }

        public override int GetPortTimeoutWith10ms(int port)
        {
            return GetCommParametersTimeout(port) * 10;
        }

        public override string GetPortCommunicationDevice(int port)
        {
            return GetCommSlaveNumber(port).ToString();
        }

        public override string GetPortRetryCycle(int port)
        {
            return (GetCommParametersOption(port) & 0x0F).ToString();
        }

        /// <summary>
        /// Network settings of the CPU as the listing and the compare show them.
        /// </summary>
        public override string GetHostNameAsString() { return GetStringFromByteArray(NetworkHostName); }
        public override string GetIpAddressAsString() { return string.Join(".", NetworkIpAddress); }
        public override string GetSubnetMaskAsString() { return string.Join(".", NetworkSubnetMask); }
        public override string GetDefaultGatewayAsString() { return string.Join(".", NetworkDefaultGateway); }
        public override string GetPrimaryDnsServerAsString() { return string.Join(".", NetworkPrimaryDns); }
        public override string GetSecondaryDnsServerAsString() { return string.Join(".", NetworkSecondaryDns); }

        /// <summary>
        /// Whether the controller type of these settings obfuscates (encrypts) the user program
        /// it receives; the current project's type when these settings name none.
        /// </summary>
        public override bool IsSupportedObfuscationOfUserPrograms()
        {
            EnumPLCTypes type = GetPLCTypeAsEnum();
            return ((type == EnumPLCTypes.Undefined)
                ? Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance
                : Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(type)).SupportsCODfileEncryption();
        }

        /// <summary>
        /// Cartridge name of slot index + 1 (zero-based index).
        /// </summary>
        public override string GetAnalogCartridgeType(int index)
        {
            switch (index)
            {
                case 0: return SelectedAnalogCatridgeType1;
                case 1: return SelectedAnalogCatridgeType2;
                case 2: return SelectedAnalogCatridgeType3;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// SNTP clock adjustment, as the network management tab stores it: setting 1 enabled, the
        /// server by IP address (server setting 0) or host name, the zone in signed quarter hours
        /// (shown in whole hours) or the calendar and clock zone, automatic acquisition bit 0x01,
        /// at power-on bit 0x20.
        /// </summary>
        public override bool GetSntpClockAdjustmentEnabled()
        {
            return SntpSetting == 0x01;
        }

        public override string GetSntpClockAdjustmentEnabledAsString()
        {
            return GetSntpClockAdjustmentEnabled() ? LoadString("IDS_ENABLE") : LoadString("IDS_DISABLE");
        }

        public override string GetSntpServerAsString()
        {
            return (SntpServerSetting == 0x00) ? string.Join(".", SntpServerAddress.Take(4)) : string.Empty;
        }

        public override string GetSntpServerPortAsString()
        {
            return SntpServerPort.ToString();
        }

        public override string GetSntpTimezoneAsString()
        {
            if (SntpUseTheSettingInCalendarAndClock)
            {
                return LoadString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0");
            }
            int timeZone = ((sbyte)SntpTimeZone) / 4;
            return string.Format(LoadString("UTC_0"), (timeZone < 0) ? timeZone.ToString() : "+" + timeZone.ToString());
        }

        public override string GetAutoAcqusition()
        {
            return ((SntpAutoAcqui & 0x01) == 0x01) ? LoadString("IDS_ENABLE") : LoadString("IDS_DISABLE");
        }

        public override string GetPowerOn()
        {
            return ((SntpAutoAcqui & 0x20) == 0x20) ? LoadString("IDS_ENABLE") : LoadString("IDS_DISABLE");
        }

        /// <summary>
        /// The automatic acquisition cycle: bits 2-4 of the auto acquisition byte index the five
        /// cycles of the network management tab.
        /// </summary>
        public string GetCycleInfo()
        {
            string[] cycles = { "EVERY_TEN_MINUTES_0", "EVERY_HOUR_0", "EVERY_DAY_0", "EVERY_WEEK_0", "EVERY_30_DAYS_0" };
            int index = (SntpAutoAcqui & 0x1C) >> 2;
            return (index < cycles.Length) ? LoadString(cycles[index]) : string.Empty;
        }

        /// <summary>
        /// Whether D8303 switches the IP and DNS settings (bit 0 of the network option byte).
        /// </summary>
        public string GetNetworkOptionForD8303()
        {
            return ((NetworkOption & 0x01) == 1) ? LoadString("IDS_ENABLE") : LoadString("IDS_DISABLE");
        }

        /// <summary>
        /// The authentication method of an SMTP authentication setting byte: bits 1-3 give
        /// CRAM-MD5 (2), DIGEST-MD5 (4), LOGIN (6) or PLAIN (8), as the e-mail settings tab writes
        /// them; empty for no method.
        /// </summary>
        protected string GetSmtpAuthenticationMethodAsString(byte setting)
        {
            switch (setting & 0x0E)
            {
                case 0x02: return xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_CRAM_MD5_0");
                case 0x04: return xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_DIGEST_MD5_0");
                case 0x06: return xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_LOGIN_0");
                case 0x08: return xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_PLAIN_0");
                default: return string.Empty;
            }
        }

        #endregion
        #region Members the dialogs, the serializers and the conversions use

        public byte SpecialInputGroup1 { get { return _specialInputGroup1; } set { _specialInputGroup1 = value; } }
        public byte SpecialInputGroup2 { get { return _specialInputGroup2; } set { _specialInputGroup2 = value; } }
        public byte SpecialInputGroup3 { get { return _specialInputGroup3; } set { _specialInputGroup3 = value; } }
        public byte SpecialInputGroup4 { get { return _specialInputGroup4; } set { _specialInputGroup4 = value; } }
        public byte SpecialInputGroup5 { get { return _specialInputGroup5; } set { _specialInputGroup5 = value; } }
        public byte SpecialInputGroup6 { get { return _specialInputGroup6; } set { _specialInputGroup6 = value; } }

        public byte[] ListHSCParametersGroup6 { get { return _listHscParameters[5]; } set { _listHscParameters[5] = value; } }

        public byte[] NetworkHostName { get { return networkHostName; } set { networkHostName = value; } }

        /// <summary>
        /// Web server: whether the data register monitor page is enabled, and the page the top page
        /// redirects to (a resource key such as SYSTEM_WEB_TOP_PAGE).
        /// </summary>
        public bool EnableDataRegisterMonitoring { get { return enableDataRegisterMonitoring; } set { enableDataRegisterMonitoring = value; } }
        public string RedirectLocation { get { return redirectLocation; } set { redirectLocation = value; } }

        public override bool GetEnableDataRegisterMonitoring() { return enableDataRegisterMonitoring; }
        public override void SetEnableDataRegisterMonitoring(bool value) { enableDataRegisterMonitoring = value; }
        public override string GetMonitoringInterval() { return monitoringInterval.ToString(); }
        public override void SetMonitoringInterval(int value) { monitoringInterval = value; }
        public override string GetTrendMonitorInterval() { return trendMonitorInterval.ToString(); }
        public override void SetTrendMonitorInterval(int value) { trendMonitorInterval = value; }
        public override string GetRedirectLocation() { return redirectLocation; }
        public override string GetWebServerSelectedLanguage() { return webServerSelectedLanguage; }
        public override void SetWebServerSelectedLanguage(string value) { webServerSelectedLanguage = value; }

        /// <summary>
        /// One byte of the communication parameters of port portNo (1-based): 0 option,
        /// _commTimeoutOffset time over (10 ms), _commFormatOffset format, _commModeOffset mode.
        /// </summary>
        private void SetCommParameterByte(int portNo, int offset, byte value)
        {
            int shift = offset * 8;
            communicationParametersPort[portNo - 1] = (communicationParametersPort[portNo - 1] & ~(0xFFu << shift)) | ((uint)value << shift);
        }

        public byte GetCommParametersTimeout(int portNo)
        {
            return BitConverter.GetBytes(communicationParametersPort[portNo - 1])[_commTimeoutOffset];
        }

        public void SetCommParametersTimeout(int portNo, byte value) { SetCommParameterByte(portNo, _commTimeoutOffset, value); }
        public void SetCommFormat(int portNo, byte value) { SetCommParameterByte(portNo, _commFormatOffset, value); }
        public void SetCommModePort(int portNo, byte value) { SetCommParameterByte(portNo, _commModeOffset, value); }

        public void SetCommSlaveNumber(int no, byte value)
        {
            _communicationSlavePort[no - 1] = value;
        }

        /// <summary>
        /// The four option bytes of port portNo (1-based), lowest first.
        /// </summary>
        public void GetCommOptions(int portNo, ref byte[] options)
        {
            options = BitConverter.GetBytes(_communicationOptionsPort[portNo - 1]);
        }

        public void SetCommOptions(int portNo, byte[] options)
        {
            byte[] value = new byte[4];
            Array.Copy(options, value, Math.Min(options.Length, 4));
            _communicationOptionsPort[portNo - 1] = BitConverter.ToUInt32(value, 0);
        }

        /// <summary>
        /// The data register number that sets port no (1-based) when bit 0x80 of its option byte
        /// is on.
        /// </summary>
        public override uint GetEnableSettingDeviseNumber(int no)
        {
            return (no >= 1 && no <= enableSettingDeviseNumbers.Length) ? enableSettingDeviseNumbers[no - 1] : 0;
        }

        public void SetEnableSettingDeviseNumber(int no, int value)
        {
            if (no >= 1 && no <= enableSettingDeviseNumbers.Length)
            {
                enableSettingDeviseNumbers[no - 1] = (uint)value;
            }
        }

        private uint[] enableSettingDeviseNumbers = new uint[33];

        /// <summary>
        /// Empties every expansion module record (first byte 0xFF, the rest 0) and forgets the
        /// module names.
        /// </summary>
        public void InitializeExpansionModuleSettings()
        {
            for (int i = 1; i <= maxExpansionModule; i++)
            {
                byte[] data = new byte[ExpansionModuleSettingSize];
                data[0] = 0xFF;
                SetExpansionModuleDataToFAS(i, data, 0);
            }
        }

        /// <summary>
        /// A copy of all expansion module records, 128 bytes each.
        /// </summary>
        public byte[] PreserveAllExpansionModules()
        {
            byte[] buffer = new byte[maxExpansionModule * ExpansionModuleSettingSize];
            Array.Copy(arrFunctionAreaSettings, startAddressOfExpansionModuleSettings, buffer, 0, buffer.Length);
            return buffer;
        }

        public void RestoreAllExpansionModules(byte[] buffer)
        {
            Array.Copy(buffer, 0, arrFunctionAreaSettings, startAddressOfExpansionModuleSettings, Math.Min(buffer.Length, maxExpansionModule * ExpansionModuleSettingSize));
        }

        #endregion

    }
}
