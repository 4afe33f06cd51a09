/*
 * Finds controllers on the local network by UDP broadcast. When a found unit lies outside the
 * subnets of the chosen local adapter, the class offers to add a matching IP address to that
 * adapter. A search sends one request frame from the adapter held in currentAdapter, collects
 * datagrams until 500 ms pass without one, and parses each into an IPAddressSearchingCDC, keeping
 * only types that match the current PLC type. Subnet ranges are handled as 32-bit unsigned values
 * spanning the usable host addresses between the network and broadcast addresses. Local adapters
 * are read from WMI, and address checks and additions are made by running
 * NetworkAdapterConfig.exe, with the add step elevated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using System.Diagnostics;
using System.Threading;

using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using CommonClasses.DataClasses.ErrorLogHandler;

namespace WindLDR.PLCCommunication
{
    #region Class SearchMICROIManager
    /// <summary>
    ///  Class SearchMICROIManager
    /// </summary>
    public class SearchMICROIManager
    {
        #region Constants
        /// <summary>
        /// Start transmission reception character
        /// </summary>
        public const byte STX = 0x02;
        /// <summary>
        /// End transmission reception character
        /// </summary>
        public const byte CR = 0x0D;
        /// <summary>
        /// Don't care
        /// </summary>
        public const byte DUMMY = 0x00;
        /// <summary>
        /// Command
        /// </summary>
        public const string COMMAND_SH = "SH";
        /// <summary>
        /// Port number
        /// </summary>
        public const int IPADDRESS_SEARCH_PORT_NUMBER = 52945;
        /// <summary>
        /// Size of the receive buffer for one search response
        /// </summary>
        public const int IPADDRESS_SEARCH_MAX_LENGTH = 64;
        /// <summary>
        /// Two-digit uppercase hex, used both for MAC text and for building the hex strings parsed
        /// in GetDECFromHEX.
        /// </summary>
        public const string HEXADECIMAL_FORMAT_X2 = "X2";
        public const string COLON_CHARACTER = ":";
        /// <summary>
        /// NUL padding trimmed from the end of the 32-byte type name field.
        /// </summary>
        public const char CHAR_ZERO = '\0';
        #endregion Constants
        #region Members
        /// <summary>
        /// Created lazily by Default on first access, with no locking; every caller of Default
        /// shares this one object and its currentAdapter.
        /// </summary>
        private static SearchMICROIManager instance = null;
        /// <summary>
        /// Shared by all instances. SearchMICROISendRequest replaces it with a new socket on each
        /// search and SearchMICROIReceive closes it, so the two must run in that order.
        /// </summary>
        private static Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        /// <summary>
        /// The adapter the search binds to; set by setCurrentAdapter, IsSelectedAdapterAlive,
        /// DoesIpaddressAccessible and CheckAndAddIPAddress. If it is null when a search starts,
        /// the send step fails inside its try and only logs the error.
        /// </summary>
        private ManagementObject currentAdapter = null;
        /// <summary>
        /// Type-name prefixes: the first 9 and the first 8 characters of the display names PLCNames
        /// returns. Replies are matched against them with StartsWith. A display name shorter than
        /// the length taken would make Substring throw while the object is built.
        /// </summary>
        private string nameofFT2J = PLCNames.GetDifferentDisplayNames("FT2A Touch").Substring(0, 9);
        private string nameofFT1J = PLCNames.GetDifferentDisplayNames("FT1J").Substring(0, 8);
        #endregion Members

        #region Default
        /// <summary>
        /// Default instance
        /// </summary>
        public static SearchMICROIManager Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new SearchMICROIManager();
                }
                return instance;
            }
        }
        #endregion Default

        #region Private Methods
        /// <summary>
        /// Send request to search unit
        /// </summary>
        private void SearchMICROISendRequest()
        {
            // Any failure here, such as a null currentAdapter or a port already bound, is logged
            // as critical and swallowed, so SearchMICROI still goes on to the receive step.
            try
            {
                // Create socket
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Set option
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                // LocalEndPoint
                IPEndPoint sender = new IPEndPoint(IPAddress.Parse(((string[])this.currentAdapter["IPAddress"])[0]), IPADDRESS_SEARCH_PORT_NUMBER);
                // Bind
                socket.Bind(sender);

                // Builds the 8-byte request frame: STX, the two ASCII bytes of SH, four 0x00
                // filler bytes, then CR. The socket above is bound to the first address of
                // currentAdapter on port 52945 with broadcast enabled, so the frame goes out from
                // that address and replies come back to the same port.
                List<byte> dummyList = new List<byte>();
                // STX
                dummyList.Add(STX);
                // Command
                for (int i = 0; i < COMMAND_SH.Length; i++)
                {
                    dummyList.Add(Convert.ToByte(COMMAND_SH[i]));
                }
                // Dummy data
                byte[] dummy = new byte[4];
                // Only the length of dummy, 4, is used; it sets how many filler bytes are added.
                for (int i = 0; i < dummy.Length; i++)
                {
                    dummyList.Add(DUMMY);
                }
                // CR
                dummyList.Add(CR);

                byte[] SearchMICROISendRequestBuffer = new byte[dummyList.Count];
                for (int i = 0; i < dummyList.Count; i++)
                {
                    SearchMICROISendRequestBuffer[i] = dummyList[i];
                }

                // Destination address
                sender = new IPEndPoint(IPAddress.Broadcast, IPADDRESS_SEARCH_PORT_NUMBER);
                // Send
                socket.SendTo(SearchMICROISendRequestBuffer, sender);
            }
            catch (Exception exp)
            {
                // Inputting Critical error to log
                ErrorLog exceptionErrorLog = new ErrorLog(exp.Message, exp.StackTrace,
                                  WindLDR.Globals.Enums.ErrorType.Critical);
                ErrorLogHandler.Instance.AddErrorLog(exceptionErrorLog);
                return;
            }
        }

        /// <summary>
        /// Receive response from search unit
        /// </summary>
        /// <returns>search result</returns>
        /// <example>
        /// |** STX;Command SH**|** PLC Information **|**  CR  **|
        /// |** 1 byte  **|** 2 bytes :SH **|** 57 bytes **|** 1 byte **|
        /// </example>
        private List<byte[]> SearchMICROIReceive()
        {
            // Collects raw replies on the socket the send step left bound. The loop never exits
            // normally: the first receive that waits 500 ms without a datagram throws a TimedOut
            // SocketException, which is the expected end and is not logged. The finally closes the
            // shared socket however collection ended, and whatever was gathered up to then is
            // returned, possibly empty.
            List<byte[]> revList = new List<byte[]>();

            // receive packet
            revList = new List<byte[]>();

            // Set waiting time for response
            socket.ReceiveTimeout = 500;

            // Sender
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, IPADDRESS_SEARCH_PORT_NUMBER);

            try
            {
                while (true)
                {
                    byte[] SourceIPAddress = new byte[4];
                    string strDeviceAddress = String.Empty;

                    // Destination address
                    EndPoint remote = sender;

                    // A new 64-byte buffer for each datagram, so arrays already stored in revList
                    // are not overwritten by later receives; bytes past the datagram's length stay
                    // zero.
                    byte[] revBuf = new byte[IPADDRESS_SEARCH_MAX_LENGTH];

                    if (socket.ReceiveFrom(revBuf, ref remote) > 0)
                    {
                        for (int j = 0; j < SourceIPAddress.Length; j++)
                        {
                            SourceIPAddress[j] = revBuf[j + 3];
                        }

                        strDeviceAddress = GetAddressStringFromBytes(SourceIPAddress);

                        if (((IPEndPoint)remote).Address.ToString() == strDeviceAddress)
                        {
                            revList.Add(revBuf);
                        }
                    }
                }
            }
            catch (SocketException e)
            {
                // A timeout is the normal end of collection; any other socket error is logged as
                // critical.
                if (e.SocketErrorCode != SocketError.TimedOut)
                {
                    #region Log
                    // Inputting Critical error to log
                    ErrorLog exceptionErrorLog = new ErrorLog(e.Message, e.StackTrace,
                                      WindLDR.Globals.Enums.ErrorType.Critical);
                    ErrorLogHandler.Instance.AddErrorLog(exceptionErrorLog);
                    #endregion
                }
            }
            catch (Exception exp)
            {
                #region Log
                // Inputting Critical error to log
                ErrorLog exceptionErrorLog = new ErrorLog(exp.Message, exp.StackTrace,
                                  WindLDR.Globals.Enums.ErrorType.Critical);
                ErrorLogHandler.Instance.AddErrorLog(exceptionErrorLog);
                #endregion
            }
            finally
            {
                // Close socket
                socket.Close();
            }

            return revList;
        }
        /// <summary>
        /// Convert the received responses into search results
        /// </summary>
        /// <param name="list">received responses</param>
        /// <returns>search result</returns>
        private List<IPAddressSearchingCDC> AddRevDataToCDC(List<byte[]> list)
        {
            // Decodes each kept reply by fixed offsets: bytes 3-6 IP address, 7-12 MAC address,
            // 13-14 port, 15-46 type name, 47-48 version and 51-54 subnet mask. Replies are
            // handled in arrival order, and one whose IP address is already in the result is
            // skipped, so the first accepted reply from each unit wins.
            IPAddressSearchingCDC iPAddressSearchingInfo = null;
            List<IPAddressSearchingCDC> cdcList = new List<IPAddressSearchingCDC>();
            byte[] revData = new byte[IPADDRESS_SEARCH_MAX_LENGTH];

            for (int i = 0; i < list.Count; i++)
            {
                revData = list[i];
                iPAddressSearchingInfo = new IPAddressSearchingCDC();
                // Get IP address
                byte[] ipArray = new byte[4];
                for (int j = 0; j < ipArray.Length; j++)
                {
                    ipArray[j] = revData[j + 3];
                }
                iPAddressSearchingInfo.IPAddress = GetAddressStringFromBytes(ipArray);


                // skip duplicate responses
                if (cdcList.FindIndex(item => item.IPAddress == iPAddressSearchingInfo.IPAddress) == -1)
                {
                    // Get MAC address
                    ipArray = new byte[6];
                    for (int j = 0; j < ipArray.Length; j++)
                    {
                        ipArray[j] = revData[j + 7];
                    }
                    iPAddressSearchingInfo.MACAddress = GetMACAddressStringFromBytes(ipArray).ToUpperInvariant();

                    // Get Port
                    ipArray = new byte[2];
                    for (int j = 0; j < ipArray.Length; j++)
                    {
                        ipArray[j] = revData[j + 13];
                    }
                    // The port is two bytes with the high byte first; for example 0x20 0x00 gives
                    // 8192.
                    iPAddressSearchingInfo.TargetPortNumber = GetDECFromHEX(ipArray);

                    // Get Typename
                    ipArray = new byte[32];
                    for (int j = 0; j < ipArray.Length; j++)
                    {
                        ipArray[j] = revData[j + 15];
                    }
                    // Encoding.Default decodes the 32 bytes, and trailing NUL padding is trimmed
                    // so the name can be matched by prefix.
                    iPAddressSearchingInfo.TypeNumber = System.Text.Encoding.Default.GetString(ipArray).TrimEnd(CHAR_ZERO);
                    // Only type names that start with one of the two prefixes are kept, and each
                    // prefix only while GlobalFunctions.PLCType is its matching type: nameofFT2J
                    // needs FT2A_TOUCH and nameofFT1J needs FT1J. Any other reply is dropped
                    // without a result entry.
                    if (iPAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT2J) ||
                        iPAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT1J))
                    {
                        if (iPAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT2J) &&
                           GlobalFunctions.PLCType != EnumPLCTypes.FT2A_TOUCH)
                        {
                            continue;
                        }

                        if (iPAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT1J) &&
                           GlobalFunctions.PLCType != EnumPLCTypes.FT1J)
                        {
                            continue;
                        }

                        // Get Version
                        ipArray = new byte[2];
                        for (int j = 0; j < ipArray.Length; j++)
                        {
                            ipArray[j] = revData[j + 47];
                        }
                        // The version is two bytes with the high byte first: 0x00 0x66 gives 102,
                        // the lowest value the later checks accept.
                        iPAddressSearchingInfo.Version = GetDECFromHEX(ipArray);

                        // Bytes 49-50 are not read; the subnet mask comes from bytes 51-54.
                        ipArray = new byte[4];
                        for (int j = 0; j < ipArray.Length; j++)
                        {
                            ipArray[j] = revData[j + 51];
                        }
                        iPAddressSearchingInfo.SubnetMask = GetAddressStringFromBytes(ipArray);

                        cdcList.Add(iPAddressSearchingInfo);
                    }
                }
            }

            return cdcList;
        }

        /// <summary>
        /// Formats six bytes as colon-separated two-digit uppercase hex, so 0A 1B 2C 3D 4E 5F gives
        /// 0A:1B:2C:3D:4E:5F; the array must hold at least six bytes.
        /// </summary>
        private string GetMACAddressStringFromBytes(byte[] bytes)
        {
            return bytes[0].ToString(HEXADECIMAL_FORMAT_X2, CultureInfo.CurrentCulture) + COLON_CHARACTER.ToString() +
                   bytes[1].ToString(HEXADECIMAL_FORMAT_X2, CultureInfo.CurrentCulture) + COLON_CHARACTER.ToString() +
                   bytes[2].ToString(HEXADECIMAL_FORMAT_X2, CultureInfo.CurrentCulture) + COLON_CHARACTER +
                   bytes[3].ToString(HEXADECIMAL_FORMAT_X2, CultureInfo.CurrentCulture) + COLON_CHARACTER +
                   bytes[4].ToString(HEXADECIMAL_FORMAT_X2, CultureInfo.CurrentCulture) + COLON_CHARACTER.ToString() +
                   bytes[5].ToString(HEXADECIMAL_FORMAT_X2, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Turns the bytes into one big-endian number by joining their two-digit hex forms and
        /// parsing the text in base 16: 0x01 0xF6 gives "01F6", which is 502. With the two-byte
        /// inputs used here the result runs from 0 to 65535.
        /// </summary>
        private int GetDECFromHEX(byte[] bytes)
        {
            string result = string.Empty;
            for (int i = 0; i < bytes.Length; ++i)
            {
                result += bytes[i].ToString(HEXADECIMAL_FORMAT_X2, CultureInfo.CurrentCulture);
            }
            return Convert.ToInt32(result, 16);
        }

        /// <summary>
        /// Sets the adapter the next search binds to; an unknown or not IP-enabled name stores
        /// null.
        /// </summary>
        public void setCurrentAdapter(string adapter)
        {
            this.currentAdapter = this.GetAdapter(adapter);
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Search system units
        /// </summary>
        /// <returns>search result</returns>
        public List<IPAddressSearchingCDC> SearchMICROI()
        {
            // Send request to search unit
            SearchMICROISendRequest();

            // Receive response from search unit
            List<byte[]> revList = SearchMICROIReceive();

            // Return search result
            return AddRevDataToCDC(revList);
        }

        /// <summary>
        /// Makes sure each listed controller can be reached from the named adapter, offering to add
        /// a local address inside the controller's subnet where it cannot. Returns 1 when no listed
        /// address gives a valid target, 2 when the adapter is not found, -1 when the user declines
        /// a prompt, -2 when the only listed address could not be served, and 0 otherwise,
        /// including when nothing needs adding or some of several targets failed.
        /// </summary>
        public int CheckAndAddIPAddress(IWin32Window owner, string adapter, List<string> addressList)
        {
            // The search run here binds to currentAdapter as it already stands, because the
            // adapter argument replaces it only below; a caller therefore sets it first, for
            // example through setCurrentAdapter.
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> accessRangeList = this.GetMICROIAccessRange(addressList);
            if (accessRangeList == null || accessRangeList.Count == 0)
            {
                ErrorLog exceptionErrorLog = new ErrorLog("Invalid Host name or IP address in addressList.", string.Empty,
                                  WindLDR.Globals.Enums.ErrorType.Information);
                ErrorLogHandler.Instance.AddErrorLog(exceptionErrorLog);
                return 1;
            }
            this.currentAdapter = this.GetAdapter(adapter);
            if (this.currentAdapter == null)
            {
                ErrorLog exceptionErrorLog = new ErrorLog("The network adapter is invalid.", string.Empty,
                                  WindLDR.Globals.Enums.ErrorType.Information);
                ErrorLogHandler.Instance.AddErrorLog(exceptionErrorLog);
                return 2;
            }
            // Keeps only targets that do not already share a subnet with one of the adapter's
            // addresses; the WMI IPAddress and IPSubnet arrays are passed as index-paired lists.
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList = this.GetAddAddressList(accessRangeList,
                                                                            (string[])this.currentAdapter[NetworkAdapterConstants.MANAGEMENTOBJECT_IPADDRESS],
                                                                            (string[])this.currentAdapter[NetworkAdapterConstants.MANAGEMENTOBJECT_IPSUBNET]);
            // With nothing to add, the method returns 0 without asking anything.
            if (addList.Count > 0 && (bool)this.currentAdapter[NetworkAdapterConstants.MANAGEMENTOBJECT_IPENABLED])
            {
                string wholeIpAddress = string.Empty;
                string ipAddress = string.Empty;
                string errorSubnet = string.Empty;
                string macAddress;
                NetworkAdapterConfigResult networkResult;
                bool addResult = false;
                bool deleResult = false;
                bool isFind = false;
                // Maps each address added in this call, as a 32-bit value, to its usable host
                // range under the mask it was added with; later targets already covered by one of
                // these are skipped.
                Dictionary<uint, Tuple<uint, uint>> deleteList = new Dictionary<uint, Tuple<uint, uint>>();
                macAddress = (string)this.currentAdapter[NetworkAdapterConstants.MANAGEMENTOBJECT_MACADDRESS];
                // Target addresses are excluded as candidates so that no added address equals a
                // controller's address; fromIpAddress is only shown in the prompt.
                List<string> ready2AddIpList = this.GetReady2AddIpList(addList);
                string fromIpAddress = this.GetCurrentIPAddress(adapter);

                foreach (KeyValuePair<Tuple<string, string>, Tuple<uint, uint>> item in addList)
                {
                    String MSG = XMLResourceManager.Default.GetMLString("CONFIRM_ADD_IPADDRESS_0", "IP address of this computer (\"{0}\") and the target IP address (\"{1}\") are not in the same subnet. Do you want to add an IP address that can join the same subnet to the computer?\r\nNote: It will require Administrator privilege and will take about 5 seconds.");
                    var repMsg = string.Format(MSG, fromIpAddress, item.Key.Item1);

                    // Declining any prompt ends the method with -1 at once; addresses added for
                    // earlier targets stay, and the 5-second wait is skipped.
                    if (MessageBox.Show(owner, repMsg, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return -1;
                    }

                    addResult = false;
                    deleResult = false;
                    isFind = false;
                    // The prompt comes before this check, so a target covered by an address added
                    // earlier in this loop is still asked about and then passed over. A target
                    // counts as covered when the earlier address lies in the target's host range
                    // and the target lies in the earlier address's range.
                    if (deleteList.Count > 0)
                    {
                        foreach (KeyValuePair<uint, Tuple<uint, uint>> deleItem in deleteList)
                        {
                            uint destIPAddressValue = IpArray2Uint(item.Key.Item1.Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries));
                            if (item.Value.Item1 <= deleItem.Key &&
                                item.Value.Item2 >= deleItem.Key &&
                                deleItem.Value.Item1 <= destIPAddressValue &&
                                deleItem.Value.Item2 >= destIPAddressValue)
                            {
                                isFind = true;
                                break;
                            }
                        }

                        if (isFind)
                        {
                            continue;
                        }
                    }

                    uint startValue = item.Value.Item1;

                    for (; startValue <= item.Value.Item2; ++startValue)
                    {
                        // IPAddress(long) expects network byte order, so the host-order value is
                        // swapped first, and the (uint) cast keeps the long non-negative;
                        // 0xC0A80A01 becomes 192.168.10.1.
                        ipAddress = new IPAddress((long)(uint)IPAddress.HostToNetworkOrder((int)startValue)).ToString();

                        // find an enable address
                        if (!ready2AddIpList.Contains(ipAddress) && !deleteList.ContainsKey(
                            startValue))
                        {
                            // check it whether it be added
                            networkResult = this.ExecuteNetworkAdapterConfig(true,
                                                                            macAddress,
                                                                            ipAddress);
                            // It had be added or one of same group had be added.
                            if (networkResult == NetworkAdapterConfigResult.Success)
                            {
                                // The first candidate whose /Check run returns Success is chosen;
                                // break leaves both startValue and ipAddress holding it.
                                addResult = true;
                                break;
                            }
                            else if (networkResult == NetworkAdapterConfigResult.ArgumentError ||
                                    networkResult == NetworkAdapterConfigResult.ConnectionError)
                            {
                                // An argument or launch error stops the search for this target;
                                // any other result moves on to the next value.
                                addResult = false;
                                break;
                            }
                            else
                            {
                                // ipaddress not assigned to nic continue look for ips.
                                addResult = false;
                            }
                        }
                    }

                    // Adds the chosen address with the target's subnet mask through the elevated
                    // /Add run; it is recorded in deleteList only when that run succeeds.
                    if (addResult)
                    {
                        // add IP address(ForAdd)
                        // ==========================================================================
                        deleResult = this.ExecuteNetworkAdapterConfig(false,
                                                      macAddress,
                                                      ipAddress,
                                                      item.Key.Item2) == NetworkAdapterConfigResult.Success;
                        // ==========================================================================

                        if (deleResult)
                        {
                            deleteList.Add(startValue,
                                    this.GetAccessRange(ipAddress.Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries),
                                                        item.Key.Item2.Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries)));
                        }
                    }

                    // errorSubnet ends up holding the IP address of the last target that failed
                    // and wholeIpAddress the last address added; a covered target changes neither.
                    if (!addResult || !deleResult)
                    {
                        errorSubnet = item.Key.Item1;
                    }
                    else
                    {
                        wholeIpAddress = ipAddress;
                    }
                }

                // Waiting for the changes to take effect.
                if (deleteList.Count > 0)
                {
                    // Gives the adapter 5 seconds to apply added addresses; skipped when none was
                    // added.
                    Thread.Sleep(5000);
                }

                // Results are reported only when a single address was listed, and then an error
                // message takes precedence over the success message; with several addresses the
                // method returns 0 silently, whatever happened.
                if (addressList.Count == 1)
                {
                    if (!string.IsNullOrEmpty(errorSubnet))
                    {
                        // {0} is a subnet address that can access the target controller. Could you change the subnet mask of the network address in the Windows network setting manually?
                        String msg = XMLResourceManager.Default.GetMLString("ERROR_ADD_IPADDRESS_0");
                        msg = string.Format(msg, errorSubnet);
                        MessageBox.Show(owner, msg, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -2;
                    }
                    else if (!string.IsNullOrEmpty(wholeIpAddress))
                    {
                        String msg = XMLResourceManager.Default.GetMLString("INFO_ADD_IPADDRESS_0");
                        msg = string.Format(msg, wholeIpAddress, adapter);
                        MessageBox.Show(owner, msg, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Collects the target IP addresses so that candidate addresses never equal one of them.
        /// </summary>
        private List<string> GetReady2AddIpList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList)
        {
            List<string> ready2AddIpList = new List<string>();

            foreach (KeyValuePair<Tuple<string, string>, Tuple<uint, uint>> item in addList)
            {
                ready2AddIpList.Add(item.Key.Item1);
            }

            return ready2AddIpList;
        }

        /// <summary>
        /// Get the target network settings
        /// </summary>
        /// <param name="address">target ip address</param>
        /// <returns>IPAddressSearchingInfo</returns>
        public IPAddressSearchingCDC GetTargetNetworkInfo(string address)
        {
            // Returns null when port 52945 already has a UDP listener, when the search finds
            // nothing, when the address is not among the results, or when the unit's version is
            // below 102 or its type does not match the current PLC type.
            if (this.GetAvailableUDPPort())
            {
                return null;
            }

            // Search units
            List<IPAddressSearchingCDC> iPAddressSearchingInfoList = SearchMICROI();

            if (iPAddressSearchingInfoList == null || iPAddressSearchingInfoList.Count == 0)
            {
                return null;
            }

            // Get the target network information
            IPAddressSearchingCDC ipAddressSearchingInfo = null;

            foreach (IPAddressSearchingCDC item in iPAddressSearchingInfoList)
            {
                // An exact, case-sensitive match against the dotted address the unit reported.
                if (string.Equals(address, item.IPAddress))
                {
                    ipAddressSearchingInfo = item;
                    break;
                }
            }

            if (ipAddressSearchingInfo != null)
            {
                if(ipAddressSearchingInfo.Version < 102)
                {
                    return null;
                }

                if(!ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT2J) &&
                   !ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT1J))
                {
                    return null;
                }

                if (ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT2J) &&
                    GlobalFunctions.PLCType != EnumPLCTypes.FT2A_TOUCH)
                {
                    return null;
                }

                if (ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT1J) &&
                    GlobalFunctions.PLCType != EnumPLCTypes.FT1J)
                {
                    return null;
                }
            }

            return ipAddressSearchingInfo;
        }

        /// <summary>
        /// Get the accessible address ranges of the valid target units
        /// </summary>
        /// <param name="addressList">target ip addresses</param>
        /// <returns>access range of each target, keyed by ip address and subnet mask</returns>
        private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetMICROIAccessRange(List<string> addressList)
        {
            // Applies the same refusals as GetTargetNetworkInfo, but per listed address: an
            // address that is not found or fails a check is left out instead of ending the call.
            // Null comes only from a busy port or an empty search.
            if (this.GetAvailableUDPPort())
            {
                return null;
            }

            // Search units
            List<IPAddressSearchingCDC> iPAddressSearchingInfoList = SearchMICROI();

            if (iPAddressSearchingInfoList == null || iPAddressSearchingInfoList.Count == 0)
            {
                return null;
            }

            Dictionary<Tuple<string, string>, Tuple<uint, uint>> accessRangeList = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();
            foreach (string item in addressList)
            {
                IPAddressSearchingCDC ipAddressSearchingInfo = null;
                foreach (IPAddressSearchingCDC localAddress in iPAddressSearchingInfoList)
                {
                    if (string.Equals(item, localAddress.IPAddress))
                    {
                        ipAddressSearchingInfo = localAddress;
                        break;
                    }
                }

                if (ipAddressSearchingInfo != null)
                {
                    if (ipAddressSearchingInfo.Version < 102)
                    {
                        continue;
                    }

                    if (!ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT2J) &&
                       !ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT1J))
                    {
                        continue;
                    }

                    if (ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT2J) &&
                        GlobalFunctions.PLCType != EnumPLCTypes.FT2A_TOUCH)
                    {
                        continue;
                    }

                    if (ipAddressSearchingInfo.TypeNumber.StartsWith(this.nameofFT1J) &&
                        GlobalFunctions.PLCType != EnumPLCTypes.FT1J)
                    {
                        continue;
                    }

                    string[] subnetMask = ipAddressSearchingInfo.SubnetMask.Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                    string[] ipAddress = ipAddressSearchingInfo.IPAddress.Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                    // Both texts must split into exactly four dotted parts before they are turned
                    // into numbers.
                    if (subnetMask.Length == 4 && ipAddress.Length == 4)
                    {
                        Tuple<uint, uint> addressValueRange = this.GetAccessRange(ipAddress, subnetMask);
                        // Masks leaving fewer than two usable hosts are dropped. A /30 mask gives
                        // network+1 to network+2 and is kept; a /31 mask gives a start above its
                        // end, and a /32 mask gives ip+1 to ip-1, so both are dropped. An address
                        // listed twice produces the same key again, and Dictionary.Add throws
                        // ArgumentException.
                        if (addressValueRange.Item1 < addressValueRange.Item2)
                        {
                            accessRangeList.Add(Tuple.Create(ipAddressSearchingInfo.IPAddress, ipAddressSearchingInfo.SubnetMask), addressValueRange);
                        }
                    }
                }
            }

            return accessRangeList;
        }

        private Tuple<uint, uint> GetAccessRange(string[] ipAddress, string[] subnetMask)
        {
            uint subnetValue = IpArray2Uint(subnetMask);
            uint minValue = IpArray2Uint(ipAddress) & subnetValue;
            uint maxValue = GetMaxIpAddress(minValue, subnetValue);

            return Tuple.Create(minValue + 1, maxValue - 1);
        }

        /// <summary>
        /// Returns true only when the adapter is found, is IP-enabled, and the /Check run for the
        /// address returns Success; it replaces currentAdapter with the lookup result, null
        /// included.
        /// </summary>
        private bool DoesIpaddressAccessible(string adapter, string ipaddress)
        {
            bool accessible = false;

            if (string.IsNullOrEmpty(adapter))
            {
                return accessible;
            }

            this.currentAdapter = this.GetAdapter(adapter);
            if (this.currentAdapter != null && (bool)this.currentAdapter[NetworkAdapterConstants.MANAGEMENTOBJECT_IPENABLED])
            {
                string macAddress = (string)this.currentAdapter[NetworkAdapterConstants.MANAGEMENTOBJECT_MACADDRESS];

                accessible = this.ExecuteNetworkAdapterConfig(true,
                                                    macAddress,
                                                    ipaddress) == NetworkAdapterConfigResult.Success;
            }

            return accessible;
        }

        /// <summary>
        /// Runs NetworkAdapterConfig.exe with the application startup folder as working directory
        /// and waits for it to exit. Check mode passes /Check, the MAC and the address, and runs
        /// hidden without the shell. Add mode passes /Add, the MAC, the address and the mask, and
        /// uses the shell with the RunAs verb, which raises an elevation prompt. The exit code is
        /// cast straight to NetworkAdapterConfigResult, so an unlisted code passes through as an
        /// undefined value.
        /// </summary>
        public NetworkAdapterConfigResult ExecuteNetworkAdapterConfig(bool checkOrAdd, string macAddress, string ipAddress, string subnetMask = "")
        {
            NetworkAdapterConfigResult results = NetworkAdapterConfigResult.Failure;

            // Any exception, such as a missing executable or a declined elevation prompt, is
            // reported as ConnectionError.
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.CreateNoWindow = true;
                // CheckOrAdd
                // 1:check whether one of some nic had been assigned with the ip address.
                // 0:add ip address
                processStartInfo.UseShellExecute = !checkOrAdd;
                processStartInfo.FileName = "NetworkAdapterConfig.exe";
                processStartInfo.WorkingDirectory = Application.StartupPath;
                if (checkOrAdd)
                {
                    // check ip address is used or not
                    processStartInfo.Arguments = "\"/Check\"" + " " + QuoteArgument(macAddress) + " " + QuoteArgument(ipAddress);
                }
                else
                {
                    // add ip address
                    processStartInfo.Arguments = "\"/Add\"" + " " + QuoteArgument(macAddress) +
                                          " " + QuoteArgument(ipAddress) + " " + QuoteArgument(subnetMask);
                    // The RunAs verb takes effect only with UseShellExecute set, which add mode
                    // does above.
                    processStartInfo.Verb = "RunAs";
                }
                Process process = Process.Start(processStartInfo);
                process.WaitForExit();
                results = (NetworkAdapterConfigResult)process.ExitCode;
            }
            catch
            {
                // start network setting tool fail
                results = NetworkAdapterConfigResult.ConnectionError;
            }

            return results;
        }

        /// <summary>
        /// Removes every double quote and any trailing backslashes, then wraps the value in quotes,
        /// so a value can neither close its quotes early nor escape the closing one; null becomes
        /// an empty quoted argument. For example ab"c\ becomes "abc".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            string safeValue = (value ?? string.Empty).Replace("\"", string.Empty).TrimEnd('\\');
            return "\"" + safeValue + "\"";
        }

        /// <summary>
        /// Lists IP-enabled adapters by their Caption with the first 11 characters removed, the
        /// same form GetAdapter and IsSelectedAdapterAlive match against; a shorter caption makes
        /// Substring throw. cableNetwork receives the first listed adapter whose Description
        /// contains PCI but not Wireless, both matched case-sensitively, or stays empty.
        /// </summary>
        public List<string> GetAdapterName(out string cableNetwork)
        {
            cableNetwork = string.Empty;
            List<string> adapterNameList = new List<string>();

            string adaperName = string.Empty;
            string description = string.Empty;
            // Get Management
            ManagementClass networkCfgClass = new ManagementClass(NetworkAdapterConstants.MANAGEMENT_CLASS);
            foreach (ManagementObject adapterConfig in networkCfgClass.GetInstances())
            {
                if ((bool)adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_IPENABLED])
                {
                    adaperName = (string)adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_CAPTION];
                    adapterNameList.Add(adaperName.Substring(11));
                    if (string.IsNullOrEmpty(cableNetwork))
                    {
                        description = (string)adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_DESCRIPTION];
                        if (description.Contains(NetworkAdapterConstants.MANAGEMENTOBJECT_PCI) &&
                            !description.Contains(NetworkAdapterConstants.MANAGEMENTOBJECT_WIRELESS))
                        {
                            cableNetwork = adaperName.Substring(11);
                        }
                    }
                }
            }

            return adapterNameList;
        }

        /// <summary>
        /// Queries WMI afresh on each call and returns the first IP-enabled adapter whose trimmed
        /// caption equals the name, or null.
        /// </summary>
        public ManagementObject GetAdapter(string adapter)
        {
            // Get Management
            ManagementClass networkCfgClass = new ManagementClass(NetworkAdapterConstants.MANAGEMENT_CLASS);
            foreach (ManagementObject adapterConfig in networkCfgClass.GetInstances())
            {
                if ((bool)adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_IPENABLED] && string.Equals(adapter, ((string)adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_CAPTION]).Substring(11)))
                {
                    return adapterConfig;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches like GetAdapter, but an empty name never matches, and a match is also stored in
        /// currentAdapter; with no match currentAdapter is left as it was.
        /// </summary>
        public bool IsSelectedAdapterAlive(string adapter)
        {
            bool isAlive = false;

            // Get Management
            ManagementClass networkCfgClass = new ManagementClass(NetworkAdapterConstants.MANAGEMENT_CLASS);
            foreach (ManagementObject adapterConfig in networkCfgClass.GetInstances())
            {
                if (!string.IsNullOrEmpty(adapter) && string.Equals(adapter, ((string)adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_CAPTION]).Substring(11)) && (bool)adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_IPENABLED])
                {
                    isAlive = true;
                    this.currentAdapter = adapterConfig;
                    break;
                }
            }

            return isAlive;
        }
        #endregion Public Methods

        private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetAddAddressList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addressList, string[] localIpList, string[] localSubnetList)
        {
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();

            string[] addIP;
            string[] addSubnet;
            uint addIPValue;
            uint ipValue;
            bool isAdd = true;
            foreach (KeyValuePair<Tuple<string, string>, Tuple<uint, uint>> item in addressList)
            {
                isAdd = true;

                ipValue = IpArray2Uint(item.Key.Item1.Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries));

                for (int k = 0; k < localIpList.Length; k++)
                {
                    addIP = localIpList[k].Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                    if (addIP.Length == 4)
                    {
                        addSubnet = localSubnetList[k].Split(new[] { NetworkAdapterConstants.IP_ADDRESS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);

                        addIPValue = IpArray2Uint(addIP);

                        Tuple<uint, uint> result = GetAccessRange(addIP, addSubnet);
                        if (item.Value.Item1 <= addIPValue && item.Value.Item2 >= addIPValue &&
                            result.Item1 < result.Item2 &&
                            result.Item1 <= ipValue && result.Item2 >= ipValue)
                        {
                            isAdd = false;
                            break;
                        }
                    }
                }

                if (isAdd)
                {
                    addList.Add(item.Key, item.Value);
                }
            }

            return addList;
        }

        /// <summary>
        /// Returns true when any active UDP listener on this machine uses port 52945, meaning the
        /// port is taken; callers then skip the search, since the send step binds that port.
        /// </summary>
        public bool GetAvailableUDPPort()
        {
            bool results = false;

            IPEndPoint[] iPEndPointList = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
            foreach (IPEndPoint item in iPEndPointList)
            {
                if (item.Port == SearchMICROIManager.IPADDRESS_SEARCH_PORT_NUMBER)
                {
                    results = true;
                    break;
                }
            }

            return results;
        }

        /// <summary>
        /// Packs four dotted parts into one value with the first part in the top byte, so 192, 168,
        /// 10, 5 gives 0xC0A80A05. Needs at least four parts and uses only the first four;
        /// uint.Parse throws on non-numeric text, and a part above 255 spills into the next higher
        /// byte.
        /// </summary>
        public static uint IpArray2Uint(string[] ipAddress)
        {
            uint accessResults = 0;

            for (int i = 4; i > 0; --i)
            {
                accessResults |= (uint.Parse(ipAddress[4 - i]) << ((i - 1) * 8));
            }

            return accessResults;
        }

        /// <summary>
        /// Formats the first four bytes as dotted decimal, so 192, 168, 10, 5 gives 192.168.10.5.
        /// </summary>
        public static string GetAddressStringFromBytes(byte[] bytes)
        {
            return bytes[0].ToString(CultureInfo.CurrentCulture) + NetworkAdapterConstants.IP_ADDRESS_SEPARATOR + bytes[1].ToString(CultureInfo.CurrentCulture) + NetworkAdapterConstants.IP_ADDRESS_SEPARATOR +
                      bytes[2].ToString(CultureInfo.CurrentCulture) + NetworkAdapterConstants.IP_ADDRESS_SEPARATOR + bytes[3].ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Adds the host bits of the mask to the network value to give the broadcast value: network
        /// 0xC0A80A00 with mask 0xFFFFFF00 gives 0xC0A80AFF. This assumes minValue has its host
        /// bits clear, as GetAccessRange supplies.
        /// </summary>
        public static uint GetMaxIpAddress(uint minValue, uint subnetValue)
        {
            return minValue + (~subnetValue);
        }

        /// <summary>
        /// Returns the first entry of the adapter's WMI IPAddress array, used as the local address
        /// in the add prompt; empty for an empty or unknown adapter name.
        /// </summary>
        public string GetCurrentIPAddress(string adapter)
        {
            if (string.IsNullOrEmpty(adapter))
            {
                return string.Empty;
            }

            ManagementObject adapterConfig = GetAdapter(adapter);
            if (adapterConfig != null)
            {
                return ((string[])adapterConfig[NetworkAdapterConstants.MANAGEMENTOBJECT_IPADDRESS])[0];
            }
            else
            {
                return string.Empty;
            }
        }
    }
    #endregion Class SearchMICROIManager
}
