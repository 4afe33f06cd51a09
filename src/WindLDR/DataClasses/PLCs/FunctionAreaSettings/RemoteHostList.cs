/*
 * Keeps an ordered list of at most 255 remote hosts, together with a common auto-ping flag and
 * settings. Each host is an IP address, a data-register reference or a host name, with a port, a
 * comment and an Ethernet port number. GenerateBinaryCodes encodes the list into a byte block with
 * a function-code header, host count, offset table and per-host records, and BinaryCodes returns
 * whatever the last call produced. Static helpers check whether a host text is a usable
 * data-register span or an IP address, and whether any connection setting uses auto-ping.
 * GetUsedDeviceAddress reports the device addresses taken by the hosts and the auto-ping status
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using System.Text;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.TagManager;
using System.Collections;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class RemoteHostList : IRemoteHostList
    {
        /// <summary>
        /// Both AddRemoteHost overloads enforce this limit; ReplaceRemoteHost does not change the
        /// count.
        /// </summary>
        public const int MAX_HOSTS_COUNT = 255;
        /// <summary>
        /// The longest host name, in UTF-8 bytes, that GenerateBinaryCodes writes; longer names are
        /// cut to this many bytes.
        /// </summary>
        public const int MAX_HOST_NAME = 40;
        /// <summary>
        /// A data-register host occupies 4 consecutive registers: IsValidDataRegisterForRemoteHost
        /// checks the start through start + 3, and GetUsedDeviceAddress reports all 4.
        /// </summary>
        public const int HOST_NAME_DATAREGISTER_SIZE = 2 * 2;

        List<IRemoteHost> remoteHostList = new List<IRemoteHost>();
        /// <summary>
        /// Holds the output of the last GenerateBinaryCodes call; list edits do not update it, so
        /// it is stale until generation runs again.
        /// </summary>
        List<byte> binaryCodes = new List<byte>();
        private bool isAutoPingSettingsEnabled = false;
        private IAutoPingSettings autoPingSettings = new AutoPingSettings();

        public RemoteHostList()
        {

        }

        /// <summary>
        /// A host text counts as a data register only if it is a valid allocation number of
        /// data-register type and the whole 4-register span from it fits the current PLC's range.
        /// </summary>
        static public bool IsValidDataRegisterForRemoteHost(string remoteHost)
        {
            return GlobalFunctions.IsValidAllocationNumber(remoteHost) &&
                GlobalFunctions.IsStringOfTypeDataRegister(remoteHost) &&
                IsValidDataRegisterRange(remoteHost, HOST_NAME_DATAREGISTER_SIZE - 1);
        }

        static public bool IsValidDataRegisterRange(string dataRegister, uint range)
        {
            CommonInterfaces.TagManager.ITagValidator tagValidator = TagValidator.Instance;

            try
            {
                // Check allocation number
                string beginAllocationNumber = dataRegister;
                // This is the end of the span: with range 3, the span is the start register plus
                // the next three.
                string endAllocationNumber = GlobalFunctions.IncrementOperand(dataRegister, range);

                // Derived from same address type
                EnumOperandTypes beginType = GlobalFunctions.GetOperandTypeFromAllocationNumber(beginAllocationNumber);
                EnumOperandTypes endType = GlobalFunctions.GetOperandTypeFromAllocationNumber(endAllocationNumber);
                // A span that runs from one operand area into another, for instance past the last
                // register of one type, is rejected.
                if (beginType != endType)
                {
                    return false;
                }
                
                switch (beginType)
                {
                    // expansion data registers and timer/counter current values
                    case EnumOperandTypes.T_CURRENT_VALUE:
                    case EnumOperandTypes.C_CURRENT_VALUE:
                    case EnumOperandTypes.RegularDataRegister:
                    case EnumOperandTypes.SpecialDataRegister:
                        {
                            // Only the two ends are checked against the current PLC's range, and
                            // both must return 1.
                            if ((tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref beginAllocationNumber) == 1)
                                 && (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref endAllocationNumber) == 1))
                            {
                                // define valid range.
                                return true;
                            }
                            return false;
                        }
                    // input range check
                    default:
                        {
                            // Any other operand type, table and array data included, is rejected;
                            // an exception from the helpers above also gives false.
                            if (beginType == EnumOperandTypes.TableData || beginType == EnumOperandTypes.ArrayData)
                            {
                                // Table Data and Array Data are only specified by system register
                                return false;
                            }
                            // other range check error
                            return false;
                        }
                }
            }
            catch
            {
                // error
                return false;
            }
        }

        static public bool IsIPAddressString(string ipString) {
            Regex regexIP = new Regex(@"^\d+\.\d+\.\d+\.\d+$");
            return regexIP.IsMatch(ipString);
        }

        /// <summary>
        /// Returns true if any checked connection uses auto-ping: either a Modbus client whose
        /// settings word has bit 0 set, or an MC protocol client whose table has
        /// SynchronizeWithAutoPing. noCheckConnectionNo is 1-based and skips that one connection;
        /// the default -1 skips none. A null modbusInfo or plcProtocolTableList skips that kind of
        /// check.
        /// </summary>
        static public bool IsUsedAutoPing(
            ConnectionSettings[] connectionSettings,
            Hashtable modbusInfo = null,
            List<IPLCProtocolTable> plcProtocolTableList = null,
            int noCheckConnectionNo = -1) {

            for (int i = 0; i < connectionSettings.Length; i++) {
                if (noCheckConnectionNo - 1 != i) {
                    ConnectionSettings connInfo = connectionSettings[i];
                    switch (connInfo.CommunicationModePLC) {
                        case ConnectionSettings.CommunicationMode.ModbusClient:
                            int modbusIndex = 0;
                            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType)) {
                                // Modbus settings are keyed by the connection index plus an offset
                                // that depends on the PLC type: connection index 0 is key 34 on
                                // FC6A Book standard and key 10 otherwise.
                                modbusIndex = i + 34;
                            }
                            else {
                                modbusIndex = i + 10;
                            }
                            if (modbusInfo != null && modbusInfo.ContainsKey(modbusIndex)) {
                                List<ushort> data;
                                data = modbusInfo[modbusIndex] as List<ushort>;
                                // Only the lowest bit of the first word in the stored list is
                                // tested.
                                if ((data[0] & 0x0001) != 0) {
                                    return true;
                                }
                            }
                            break;
                        case ConnectionSettings.CommunicationMode.MCProtocolClient:
                            if (plcProtocolTableList != null) {
                                // Protocol tables are looked up by 1-based connection number,
                                // hence i + 1.
                                PLCProtocolTable table = PLCProtocolTable.GetPLCProtocolTable(plcProtocolTableList, i + 1) as PLCProtocolTable;
                                if (table != null && table.SynchronizeWithAutoPing) {
                                    return true;
                                }
                            }
                            break;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Builds new RemoteHost objects from each host's text, port, comment and Ethernet port
        /// number, so edits to the clone's hosts do not reach this list. The auto-ping flag and
        /// settings are copied as well, but binaryCodes is not, so the clone has no bytes until
        /// GenerateBinaryCodes runs on it.
        /// </summary>
        public IRemoteHostList DeepClone()
        {
            RemoteHostList cloneList = new RemoteHostList();

            for (int i = 0; i < remoteHostList.Count; i++)
            {
                IRemoteHost remoteHost = GetRemoteHost(i);
                IRemoteHost cloneHost = new RemoteHost((String)remoteHost.Host.Clone(), remoteHost.Port, (String)remoteHost.Comment.Clone(), remoteHost.EthernetPortNumber);  
                cloneList.AddRemoteHost(cloneHost);
            }
            cloneList.IsCommonAutoPingSettingsEnabled = IsCommonAutoPingSettingsEnabled;
            cloneList.AutoPingSettings = this.autoPingSettings.DeepClone();
            return cloneList;
        }

        public int GetNumberOfRemoteHosts()
        {
            return remoteHostList.Count;
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside 0 to count - 1.
        /// </summary>
        public IRemoteHost GetRemoteHost(int index)
        {
            IRemoteHost remoteHost = null;
            if ((0 <= index) && (index < remoteHostList.Count))
            {
                remoteHost = remoteHostList[index];
            }
            return remoteHost;
        }

        /// <summary>
        /// Parses dotted text into 4 bytes; each part is cut to its low byte, so 300 becomes 44,
        /// and text that does not match leaves all four bytes 0.
        /// </summary>
        public byte[] GetIPAddressFromString(string ipString)
        {
            byte[] address = new byte[4];

            Regex regexIP = new Regex(@"^(\d+)\.(\d+)\.(\d+)\.(\d+)$");
            Match matchIP = regexIP.Match(ipString);
            int temp;
            int.TryParse(matchIP.Groups[1].Value, out temp);
            address[0] = (byte)temp;
            int.TryParse(matchIP.Groups[2].Value, out temp);
            address[1] = (byte)temp;
            int.TryParse(matchIP.Groups[3].Value, out temp);
            address[2] = (byte)temp;
            int.TryParse(matchIP.Groups[4].Value, out temp);
            address[3] = (byte)temp;

            return address;
        }

        /// <summary>
        /// Rebuilds binaryCodes from the current hosts. Before the final header insert, the layout
        /// is two zero bytes, the 16-bit host count, one 16-bit offset per host, then the host
        /// records, with record offsets measured from the count field. Every 16-bit value is
        /// written low byte first. An empty list leaves binaryCodes empty, with no header at all.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryCodes.Clear();
            if (this.GetNumberOfRemoteHosts() == 0)
            {
                return;
            }

            binaryCodes.Add(0x00);
            binaryCodes.Add(0x00);
            // The add methods keep this at 255 or less, so the high byte written below is zero for
            // any list built through them.
            UInt16 hostCount = (ushort)this.GetNumberOfRemoteHosts();
            binaryCodes.Add((Byte)((hostCount) & 0x00ff));
            binaryCodes.Add((Byte)(((hostCount) & 0xff00) >> 8));

            List<Int32> hostSizeList = new List<Int32>();
            List<byte> remoteHostCodes = new List<byte>();
            for (int hostIndex = 0; hostIndex < remoteHostList.Count; hostIndex++) {
                IRemoteHost remoteHost = remoteHostList[hostIndex];
                int hostSize = 0;

                UInt16 port = remoteHost.Port;
                remoteHostCodes.Add((Byte)((port) & 0x00ff));   //port number : low byte
                remoteHostCodes.Add((Byte)(((port) & 0xff00) >> 8)); //port number : high byte
                hostSize += 2;

                // In the host type byte, 0x04 marks auto-ping and 0x08 marks Ethernet port 2; the
                // low bits give the address kind (0x00 IP, 0x02 data register, 0x01 host name).
                byte hostType = 0x00;

                if (remoteHost.IsAutoPingSelected) {
                    hostType = Convert.ToByte(4);
                }
                else {
                    hostType = 0x00;
                }

                byte ethernetPortFlag = (remoteHost.EthernetPortNumber == 2) ? (byte)0x08 : (byte)0x00;
                hostType |= ethernetPortFlag;

                IPAddress ipAddress;
                // Both tests must pass: IPAddress.TryParse rejects parts over 255, and the regex
                // rejects forms other than four dotted numbers.
                if (IPAddress.TryParse(remoteHost.Host, out ipAddress) && IsIPAddressString(remoteHost.Host) ) {
                    // IP Address
                    hostType |= 0x00;
                    remoteHostCodes.Add(hostType);  //host type : 0x00 -> IP address
                    hostSize += 1;

                    byte[] address = GetIPAddressFromString(remoteHost.Host);
                    remoteHostCodes.AddRange(address);    //IP address : 4 byte
                    // An IP record totals 2 port bytes + 1 type byte + 4 address bytes = 7 bytes.
                    hostSize += 4;
                }
                else if (IsValidDataRegisterForRemoteHost(remoteHost.Host))
                {
                    // device name
                    hostType |= 0x02;
                    remoteHostCodes.Add(hostType);  //host type : 0x02 -> device name
                    hostSize += 1;

                    string address = remoteHost.Host;
                    // Drops the first character of the register text and stores the remaining
                    // number as a 4-byte unsigned value in BitConverter's machine byte order.
                    byte[] deviceType = BitConverter.GetBytes(uint.Parse(address.Substring(1, address.Length - 1)));

                    remoteHostCodes.AddRange(deviceType); //allocation number : 4 byte
                    hostSize += 4;
                }
                else
                {
                    // host name
                    hostType |= 0x01;
                    remoteHostCodes.Add(hostType);  //host type : 0x01 -> host name
                    hostSize += 1;

                    // hostLen is capped at MAX_HOST_NAME, and only that many name bytes are
                    // written, so hostSize matches the bytes actually added.
                    int hostLen = Encoding.UTF8.GetByteCount(remoteHost.Host);
                    if (MAX_HOST_NAME < hostLen) {
                        // リモート装置名の最大文字数を超えている場合は切り詰める
                        hostLen = MAX_HOST_NAME;
                    }
                    byte[] nameChar = Encoding.UTF8.GetBytes(remoteHost.Host);
                    // Resize keeps the first hostLen bytes of the encoded name, so a name longer
                    // than 40 UTF-8 bytes is cut at byte 40.
                    Array.Resize(ref nameChar, hostLen);
                    remoteHostCodes.AddRange(nameChar); //remote host name : n + 1 byte
                    remoteHostCodes.Add(0x00);          //terminate code : 1 = 0x00
                    hostSize += hostLen + 1;
                }
                
                hostSizeList.Add(hostSize);
            }

            //offset table
            int offsetTableSize = 2 * remoteHostList.Count;
            // Offsets count the count field's own 2 bytes plus the table: with two hosts, the
            // first record is at 2 + 4 = 6, and if that is a 7-byte IP record, the second is at
            // 13.
            int offset = 2 + offsetTableSize;
            for (int i = 0; i < remoteHostList.Count; i++)
            {
                binaryCodes.Add((Byte)((offset) & 0x00ff));
                binaryCodes.Add((Byte)(((offset) & 0xff00) >> 8));
                offset += hostSizeList[i];
            }
            binaryCodes.AddRange(remoteHostCodes);

            // FC6A output gets two extra zero bytes after the records, before the padding step.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {
                binaryCodes.Add(0x00);
                binaryCodes.Add(0x00);
            }
            if ( binaryCodes.Count % 2 == 1) 
            {   // align to 2 byte boundary
                binaryCodes.Add(0x00);
            }

            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {
                int codesSize = binaryCodes.Count;
                // For FT1A and FC6A, AdjustJumpSize is applied to the whole list before its size
                // is measured below.
                GlobalFunctions.AdjustJumpSize(binaryCodes, ref codesSize);
            }

            // The size counts the body built so far, not the 4 header bytes inserted next: in
            // 4-byte units on FT1A and FC6A and in 2-byte units otherwise, so a 20-byte body on
            // other types gives 10.
            UInt16 instructionHeaderWordSize = (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) ? (UInt16)(binaryCodes.Count / 4) : (UInt16)(binaryCodes.Count / 2);
            // Inserting at positions 0 to 3 puts the function code 0x008f and then the size in
            // front of the body, both low byte first.
            binaryCodes.Insert(0, 0x8f);   //FUNC => 0x008f
            binaryCodes.Insert(1, 0x00);   //FUNC => 0x0000

            binaryCodes.Insert(2, (Byte)((instructionHeaderWordSize) & 0x00ff));
            binaryCodes.Insert(3, (Byte)(((instructionHeaderWordSize) & 0xff00) >> 8));
        }

        public bool AddRemoteHost(IRemoteHost host)
        {
            bool retVal = false;
            if (remoteHostList.Count < MAX_HOSTS_COUNT)
            {
                remoteHostList.Add(host);
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Same limit as the other overload; ethernetPort defaults to 1.
        /// </summary>
        public bool AddRemoteHost(string host, ushort port, string comment, ushort ethernetPort = 1)
        {
            bool retVal = false;
            if (remoteHostList.Count < MAX_HOSTS_COUNT)
            {
                remoteHostList.Add(new RemoteHost(host, port, comment, ethernetPort));
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Edits the stored host object in place, so references obtained earlier through
        /// GetRemoteHost see the new values; an index at or past the end returns false.
        /// </summary>
        public bool ReplaceRemoteHost(int index, string host, ushort port, string comment, ushort ethernetPort)
        {
            bool retVal = false;
            if (index < remoteHostList.Count)
            {
                IRemoteHost remoteHost = remoteHostList[index];
                remoteHost.Host = host;
                remoteHost.Port = port;
                remoteHost.Comment = comment;
                remoteHost.EthernetPortNumber = ethernetPort;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Host text is compared exactly, case included, together with the port. The Ethernet port
        /// number is compared only on FC6A Book standard, so on other types the same host and port
        /// on different Ethernet ports count as a duplicate.
        /// </summary>
        public bool IsRemoteHostExist(string host, int portNo, int ethernetPortNumber)
        {
            bool retVal = false;

            for (int i = 0; i < remoteHostList.Count; i++)
            {
                IRemoteHost temp = remoteHostList[i];
                if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType)) {
                    if ((temp.Host == host) && (temp.Port == portNo) && (temp.EthernetPortNumber == ethernetPortNumber)) {
                        retVal = true;
                        break;
                    }
                }
                else {
                    if ((temp.Host == host) && (temp.Port == portNo)) {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }

        public bool RemoveRemoteHostAt(int index)
        {
            bool retVal = false;
            if (index < remoteHostList.Count)
            {
                remoteHostList.RemoveAt(index);
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Removes hosts one at a time through RemoveRemoteHostAt; binaryCodes keeps its old bytes
        /// until GenerateBinaryCodes runs again.
        /// </summary>
        public void ClearAllRemoteHosts()
        {
            while (remoteHostList.Count > 0)
            {
                RemoveRemoteHostAt(0);
            }
        }

        public List<byte> BinaryCodes
        {
            get { return binaryCodes; }
        }

        /// <summary>
        /// True only when both lists have the same count and each pair at the same index compares
        /// equal, so the same hosts in another order differ; auto-ping settings are not compared.
        /// </summary>
        public bool CompareTo(IRemoteHostList otherRemoteHostList)
        {
            bool retVal = (remoteHostList.Count.Equals(otherRemoteHostList.GetNumberOfRemoteHosts()));
            if (retVal)
            {
                for (int i = 0; i < remoteHostList.Count; i++)
                {
                    retVal = remoteHostList[i].CompareTo(otherRemoteHostList.GetRemoteHost(i));
                    if (!retVal)
                    {
                        break;
                    }
                }
            }
            return retVal;
        }
        
        public bool IsCommonAutoPingSettingsEnabled {
            get { return isAutoPingSettingsEnabled; }
            set { isAutoPingSettingsEnabled = value; }
        }

        public IAutoPingSettings AutoPingSettings {
            get { return autoPingSettings; }
            set { autoPingSettings = value; }
        }

        /// <summary>
        /// Lists the device addresses in use: 4 consecutive addresses for each host whose text is a
        /// valid allocation number, plus one online-status and one operation-status address per
        /// host index. Both status addresses count up from base addresses, which come from the FC6A
        /// function area settings only when their auto-ping settings are on.
        /// </summary>
        public List<UsedDeviceAddress> GetUsedDeviceAddress(CommonInterfaces.RungManagement.ILadder ladder) {
            List<UsedDeviceAddress> usedDeviceAddresList = new List<UsedDeviceAddress>();
            string enableDeviceAddress = string.Empty;
            string statusDeviceAddress = string.Empty;
            FAS_FC6A funcSetting = ladder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A;
            if (funcSetting != null && funcSetting.IsAutoPingSettings()) {
                enableDeviceAddress = funcSetting.GetDeviceAddressForOnlineStatus();
                statusDeviceAddress = funcSetting.GetDeviceAddressForOperationStatus();
            }

            int numberOfHost = this.GetNumberOfRemoteHosts();
            if (numberOfHost == 0) {
                // リモート装置名をクリアした場合、オンラインステータスとデバイス有効は使用状況から削除するためのデータ設定
                if (!string.IsNullOrEmpty(enableDeviceAddress)) {
                    usedDeviceAddresList.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("AUTO_PING_SETTINGS_0"), enableDeviceAddress, EnumDataTypes.DataTypeUnknown, "-"));
                }
                if (!string.IsNullOrEmpty(statusDeviceAddress)) {
                    usedDeviceAddresList.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("AUTO_PING_SETTINGS_0"), statusDeviceAddress, EnumDataTypes.DataTypeUnknown, "-"));
                }
            } else {
                // Host index n uses base + n for both status addresses, so three hosts use base,
                // base + 1 and base + 2.
                for (int index = 0; index < numberOfHost; index++) {
                    var host = this.GetRemoteHost(index);
                    // Only IsValidAllocationNumber is checked here, not the data-register type and
                    // range tests of IsValidDataRegisterForRemoteHost.
                    if (GlobalFunctions.IsValidAllocationNumber(host.Host)) {
                        for (uint i = 0; i < (RemoteHostList.HOST_NAME_DATAREGISTER_SIZE); i++) {
                            usedDeviceAddresList.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("REMOTE_HOST"), GlobalFunctions.IncrementOperand(host.Host, i), EnumDataTypes.DataTypeUnknown, "-"));
                        }
                    }
                    if (!string.IsNullOrEmpty(enableDeviceAddress)) {
                        usedDeviceAddresList.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("AUTO_PING_SETTINGS_0"), GlobalFunctions.IncrementOperand(enableDeviceAddress, (uint)index), EnumDataTypes.DataTypeUnknown, "-"));
                    }
                    if (!string.IsNullOrEmpty(statusDeviceAddress)) {
                        usedDeviceAddresList.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("AUTO_PING_SETTINGS_0"), GlobalFunctions.IncrementOperand(statusDeviceAddress, (uint)index), EnumDataTypes.DataTypeUnknown, "-"));
                    }
                }
            }
            return usedDeviceAddresList;
        }
    }
}
