/*
 * Builds the BACnet/IP part of a program comparison, showing the project being edited (user side)
 * next to the program read from the PLC (PLC side) as a tree of labelled rows. Both methods cast
 * the compare result's UserProgram and PLCProgram to ILadder and read each side's
 * BACnetIPDataTable. They then add child rows that carry a property label, the user text and the
 * PLC text under the parent row they are given. The network port method builds one fixed set of
 * rows and blanks a side whose base data has ProtocolRevision 0. The analog input method builds
 * one object row per index up to the larger of the two object counts and blanks a side that has no
 * object at that index. Neither method keeps state between calls; everything comes from the two
 * arguments.
 */
using System;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.Constants;
using WLRNV4CommonDialog.BACNet.DataClasses;
using WLRNV4CommonDialog.BACNet;


namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region ICompareEx

        #region Compare
        /// <summary>
        /// Adds one "NetworkPort Object" row under compareResultRow, with a fixed list of child
        /// rows in the order they are created here. A side whose ProtocolRevision is 0 shows empty
        /// text in every child, but the child rows are still created, so both sides always have the
        /// same set of labels. Values come from three sources: the network port data, the BACnet/IP
        /// base data, and the function area settings for the IP-related rows.
        /// </summary>
        private void CompareBACnetIPNetworkPortObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // Turns a start device and an increment into "start - finish" text, where finish comes
            // from BACNetManager.IncreaseDeviceAddress. Every caller passes a block size minus one
            // as the increment, so the increment counts the steps after the start address. The two
            // flag arguments are passed as true and false in every call.
            Func<string, uint, string> GetComparedValue = (startAddress, incrementValue) =>
            {
                string finishAddress = BACNetManager.Instance.IncreaseDeviceAddress(startAddress, incrementValue, true, false);
                return string.Format("{0} - {1}", startAddress, finishAddress);
            };


            // Get Common Data

            ILadder userProgram = (ILadder)compareResult.UserProgram;
            // The user side comes from compareResult.UserProgram and the PLC side from
            // compareResult.PLCProgram. Every pair of values below keeps that order, user value
            // before PLC value.
            ILadder plcProgram = (ILadder)compareResult.PLCProgram;
            // The 'as' casts give null when the settings object is not an FAS_FC6A_Book. The two
            // settings objects are read only in the IP address, subnet mask, gateway and DNS rows,
            // and only inside the branches where the protocol revision is enabled.
            FAS_FC6A_Book userFAS = userProgram.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book;
            FAS_FC6A_Book plcFAS = plcProgram.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book;

            // These are direct casts, so a data table of another type throws InvalidCastException
            // instead of yielding null.
            BACnetIPDataTable userBACnetIPDataTabledata = (BACnetIPDataTable)userProgram.BACnetIPDataTableData;
            BACnetIPDataTable plcBACnetIPDataTabledata = (BACnetIPDataTable)plcProgram.BACnetIPDataTableData;

            BACnetIPBaseData userBACnetIPBaseData = userBACnetIPDataTabledata.GetBacnetIPBaseData();
            BACnetIPBaseData plcBACnetIPBaseData = plcBACnetIPDataTabledata.GetBacnetIPBaseData();

            BACnetIPNetworkPortData userBACnetIPNetworkPortData = userBACnetIPDataTabledata.GetBACnetIPNetworkPortData();
            BACnetIPNetworkPortData plcBACnetIPNetworkPortData = plcBACnetIPDataTabledata.GetBACnetIPNetworkPortData();

            // ProtocolRevision 0 is the only value that turns a side off. Any non-zero revision
            // enables that side for every row in this method.
            bool userProtocolRevisionEnable = userBACnetIPBaseData.ProtocolRevision == 0 ? false : true;
            bool plcProtocolRevisionEnable = plcBACnetIPBaseData.ProtocolRevision == 0 ? false : true;

            // BACNetIP Network Port
            string userValue = null;
            string plcValue = null;

            // This parent row carries no values of its own. It is attached to compareResultRow
            // only at the end, after all of its children have been added.
            ICompareResultRow row = new CompareResultRow("NetworkPort Object", string.Empty, string.Empty);

            #region Network port property list
            // Every property uses the same pattern: show the side's value when its revision is
            // enabled, otherwise show empty text. The two sides are decided separately, so one
            // side can be blank while the other shows data.
            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Object_Identifier : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Object_Identifier : string.Empty;
            row.AddChildNode(new CompareResultRow("Object_Identifier", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Object_Name : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Object_Name : string.Empty;
            row.AddChildNode(new CompareResultRow("Object_Name", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Object_Type : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Object_Type : string.Empty;
            row.AddChildNode(new CompareResultRow("Object_Type", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Description : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Description : string.Empty;
            row.AddChildNode(new CompareResultRow("Description", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Status_Flags : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Status_Flags : string.Empty;
            row.AddChildNode(new CompareResultRow("Status_Flags", userValue, plcValue));

            // Reliability is stored as a code and is turned into display text by
            // BACnet_ReliabilityInfo.GetReliabilityName, so both sides compare as names.
            userValue = (userProtocolRevisionEnable == true ? BACnet_ReliabilityInfo.GetReliabilityName(userBACnetIPNetworkPortData.Reliability) : string.Empty);
            plcValue = (plcProtocolRevisionEnable == true ? BACnet_ReliabilityInfo.GetReliabilityName(plcBACnetIPNetworkPortData.Reliability) : string.Empty);
            row.AddChildNode(new CompareResultRow("Reliability", userValue, plcValue));

            // The boolean is written out as the literal uppercase words "TRUE" or "FALSE".
            userValue = userProtocolRevisionEnable == true ? (userBACnetIPNetworkPortData.Out_Of_Service == true ? "TRUE" : "FALSE") : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? (plcBACnetIPNetworkPortData.Out_Of_Service == true ? "TRUE" : "FALSE") : string.Empty;
            row.AddChildNode(new CompareResultRow("Out_Of_Service", userValue, plcValue));

            // The device text appears only when Out_Of_Service_usedevice is true. When that flag
            // is false the cell is empty even though the revision is enabled.
            userValue = userProtocolRevisionEnable == true ? (userBACnetIPNetworkPortData.Out_Of_Service_usedevice == true ? userBACnetIPNetworkPortData.Out_Of_Service_Device : string.Empty) : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? (plcBACnetIPNetworkPortData.Out_Of_Service_usedevice == true ? plcBACnetIPNetworkPortData.Out_Of_Service_Device : string.Empty) : string.Empty;
            row.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Network_Type : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Network_Type : string.Empty;
            row.AddChildNode(new CompareResultRow("Network_Type", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Protocol_Level : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Protocol_Level : string.Empty;
            row.AddChildNode(new CompareResultRow("Protocol_Level", userValue, plcValue));

            // NetworkNumberType 0 means a fixed number, formatted with ToString; any other type
            // shows the data register text instead. For example, type 0 with value 5 gives "5",
            // while a non-zero type shows NetworkNumberDataRegister as it is stored.
            if (userProtocolRevisionEnable == true)
            {
                if (userBACnetIPBaseData.NetworkNumberType == 0)
                {
                    userValue = userBACnetIPBaseData.NetworkNumberValue.ToString();
                }
                else
                {
                    userValue = userBACnetIPBaseData.NetworkNumberDataRegister;
                }
            }
            else
            {
                userValue = string.Empty;
            }

            if (plcProtocolRevisionEnable == true)
            {
                if (plcBACnetIPBaseData.NetworkNumberType == 0)
                {
                    plcValue = plcBACnetIPBaseData.NetworkNumberValue.ToString();
                }
                else
                {
                    plcValue = plcBACnetIPBaseData.NetworkNumberDataRegister;
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("Network_Number", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Network_Number_Quality : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Network_Number_Quality : string.Empty;
            row.AddChildNode(new CompareResultRow("Network_Number_Quality", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Changes_Pending : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Changes_Pending : string.Empty;
            row.AddChildNode(new CompareResultRow("Changes_Pending", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.MAC_Address : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.MAC_Address : string.Empty;
            row.AddChildNode(new CompareResultRow("MAC_Address", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.APDU_Length : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.APDU_Length : string.Empty;
            row.AddChildNode(new CompareResultRow("APDU_Length", userValue, plcValue));

            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.Link_Speed : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.Link_Speed : string.Empty;
            row.AddChildNode(new CompareResultRow("Link_Speed", userValue, plcValue));

            // BACnet_IP_Mode is the last row taken straight from the network port data. The IP
            // rows that follow read the function area settings instead.
            userValue = userProtocolRevisionEnable == true ? userBACnetIPNetworkPortData.BACnet_IP_Mode : string.Empty;
            plcValue = plcProtocolRevisionEnable == true ? plcBACnetIPNetworkPortData.BACnet_IP_Mode : string.Empty;
            row.AddChildNode(new CompareResultRow("BACnet_IP_Mode", userValue, plcValue));

            // NetworkDhcpIp selects the source of the address. 0 shows the address stored in the
            // settings, 1 shows "DHCP", and any other value shows a fixed range of four data
            // registers. The subnet mask, gateway and DNS rows below use the same three-way
            // choice, each with its own block of four registers.
            if (userProtocolRevisionEnable == true)
            {
                if (userFAS.NetworkDhcpIp == 0)
                {
                    userValue = userFAS.GetIpAddressAsString();
                }
                else if (userFAS.NetworkDhcpIp == 1)
                {
                    userValue = "DHCP";
                }
                else
                {
                    userValue = "D8330 - D8333";
                }
            }
            else
            {
                userValue = string.Empty;
            }

            if (plcProtocolRevisionEnable == true)
            {
                if (plcFAS.NetworkDhcpIp == 0)
                {
                    plcValue = plcFAS.GetIpAddressAsString();
                }
                else if (plcFAS.NetworkDhcpIp == 1)
                {
                    plcValue = "DHCP";
                }
                else
                {
                    plcValue = "D8330 - D8333";
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("IP_Address", userValue, plcValue));

            // PortNoType 0 shows the fixed UDP port number; any other type shows the data register
            // that holds it.
            if (userProtocolRevisionEnable == true)
            {
                if (userBACnetIPBaseData.PortNoType == 0)
                {
                    userValue = userBACnetIPBaseData.PortNoValue.ToString();
                }
                else
                {
                    userValue = userBACnetIPBaseData.PortNoDataRegister;
                }
            }
            else
            {
                userValue = string.Empty;
            }

            if (plcProtocolRevisionEnable == true)
            {
                if (plcBACnetIPBaseData.PortNoType == 0)
                {
                    plcValue = plcBACnetIPBaseData.PortNoValue.ToString();
                }
                else
                {
                    plcValue = plcBACnetIPBaseData.PortNoDataRegister;
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("BACnet_IP_UDP_Port", userValue, plcValue));

            // The subnet mask follows the same choice as the IP address, and its register range is
            // the next block of four after the address registers.
            if (userProtocolRevisionEnable == true)
            {
                if (userFAS.NetworkDhcpIp == 0)
                {
                    userValue = userFAS.GetSubnetMaskAsString();
                }
                else if (userFAS.NetworkDhcpIp == 1)
                {
                    userValue = "DHCP";
                }
                else
                {
                    userValue = "D8334 - D8337";
                }
            }
            else
            {
                userValue = string.Empty;
            }

            if (plcProtocolRevisionEnable == true)
            {
                if (plcFAS.NetworkDhcpIp == 0)
                {
                    plcValue = plcFAS.GetSubnetMaskAsString();
                }
                else if (plcFAS.NetworkDhcpIp == 1)
                {
                    plcValue = "DHCP";
                }
                else
                {
                    plcValue = "D8334 - D8337";
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("IP_Subnet_Mask", userValue, plcValue));

            // The default gateway uses the block of four registers after the subnet mask range.
            if (userProtocolRevisionEnable == true)
            {
                if (userFAS.NetworkDhcpIp == 0)
                {
                    userValue = userFAS.GetDefaultGatewayAsString();
                }
                else if (userFAS.NetworkDhcpIp == 1)
                {
                    userValue = "DHCP";
                }
                else
                {
                    userValue = "D8338 - D8341";
                }
            }
            else
            {
                userValue = string.Empty;
            }

            if (plcProtocolRevisionEnable == true)
            {
                if (plcFAS.NetworkDhcpIp == 0)
                {
                    plcValue = plcFAS.GetDefaultGatewayAsString();
                }
                else if (plcFAS.NetworkDhcpIp == 1)
                {
                    plcValue = "DHCP";
                }
                else
                {
                    plcValue = "D8338 - D8341";
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("IP_Default_Gateway", userValue, plcValue));

            // The DNS server uses the block of four registers after the gateway range.
            if (userProtocolRevisionEnable == true)
            {
                if (userFAS.NetworkDhcpIp == 0)
                {
                    userValue = userFAS.GetPrimaryDnsServerAsString();
                }
                else if (userFAS.NetworkDhcpIp == 1)
                {
                    userValue = "DHCP";
                }
                else
                {
                    userValue = "D8342 - D8345";
                }
            }
            else
            {
                userValue = string.Empty;
            }

            if (plcProtocolRevisionEnable == true)
            {
                if (plcFAS.NetworkDhcpIp == 0)
                {
                    plcValue = plcFAS.GetPrimaryDnsServerAsString();
                }
                else if (plcFAS.NetworkDhcpIp == 1)
                {
                    plcValue = "DHCP";
                }
                else
                {
                    plcValue = "D8342 - D8345";
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("IP_DNS_Server", userValue, plcValue));

            // This cell has text only when foreign device registration is enabled. BBMDSettingType
            // FixedValue selects the IP address data; any other setting selects the host name
            // data. Either one is then a fixed string (Type 0) or a device range built by
            // GetComparedValue. A comma and the port are then appended. For example, a fixed
            // address text A with port type 0 and port value 1000 gives "A,1000".
            if (userProtocolRevisionEnable == true)
            {
                if (userBACnetIPBaseData.EnableForeignDevice == false)
                {
                    userValue = string.Empty;
                }
                else
                {
                    if (userBACnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.FixedValue)
                    {
                        if (userBACnetIPBaseData.BBMDIPAddressData.Type == 0)
                        {
                            userValue = userBACnetIPBaseData.BBMDIPAddressData.FixedValue;
                        }
                        else
                        {
                            userValue = GetComparedValue(userBACnetIPBaseData.BBMDIPAddressData.Device, BACNetManager.SizeOfBBMDIPAddressDevice - 1);
                        }
                    }
                    else
                    {
                        if (userBACnetIPBaseData.BBMDHostNameData.Type == 0)
                        {
                            userValue = userBACnetIPBaseData.BBMDHostNameData.FixedValue;
                        }
                        else
                        {
                            userValue = GetComparedValue(userBACnetIPBaseData.BBMDHostNameData.Device, BACNetManager.SizeOfBBMDHostNameDevice - 1);
                        }

                    }

                    // The port is appended in both branches above, so an enabled foreign device
                    // always shows a comma followed by either the numeric port or the port device.
                    if (userBACnetIPBaseData.BBMDPortNoType == 0)
                    {
                        userValue += "," + userBACnetIPBaseData.BBMDPortNoValue.ToString();
                    }
                    else
                    {
                        userValue += "," + userBACnetIPBaseData.BBMDPortNoDevice;
                    }
                }
            }
            else
            {
                userValue = string.Empty;
            }

            // The PLC side repeats the user side's logic exactly, so both cells have the same
            // format and can be compared directly.
            if (plcProtocolRevisionEnable == true)
            {
                if (plcBACnetIPBaseData.EnableForeignDevice == false)
                {
                    plcValue = string.Empty;
                }
                else
                {
                    if (plcBACnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.FixedValue)
                    {
                        if (plcBACnetIPBaseData.BBMDIPAddressData.Type == 0)
                        {
                            plcValue = plcBACnetIPBaseData.BBMDIPAddressData.FixedValue;
                        }
                        else
                        {
                            plcValue = GetComparedValue(plcBACnetIPBaseData.BBMDIPAddressData.Device, BACNetManager.SizeOfBBMDIPAddressDevice - 1);
                        }
                    }
                    else
                    {
                        if (plcBACnetIPBaseData.BBMDHostNameData.Type == 0)
                        {
                            plcValue = plcBACnetIPBaseData.BBMDHostNameData.FixedValue;
                        }
                        else
                        {
                            plcValue = GetComparedValue(plcBACnetIPBaseData.BBMDHostNameData.Device, BACNetManager.SizeOfBBMDHostNameDevice - 1);
                        }
                    }

                    if (plcBACnetIPBaseData.BBMDPortNoType == 0)
                    {
                        plcValue += "," + plcBACnetIPBaseData.BBMDPortNoValue.ToString();
                    }
                    else
                    {
                        plcValue += "," + plcBACnetIPBaseData.BBMDPortNoDevice;
                    }
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("FD_BBMD_Address", userValue, plcValue));

            // The subscription lifetime is also shown only for an enabled foreign device.
            // LifetimeType 0 shows the numeric lifetime; any other type shows the device that
            // holds it.
            if (userProtocolRevisionEnable == true)
            {
                if (userBACnetIPBaseData.EnableForeignDevice == false)
                {
                    userValue = string.Empty;
                }
                else
                {
                    if (userBACnetIPBaseData.LifetimeType == 0)
                    {
                        userValue = userBACnetIPBaseData.LifetimeForFD.ToString();
                    }
                    else
                    {
                        userValue = userBACnetIPBaseData.LifetimeDevice;
                    }
                }
            }
            else
            {
                userValue = string.Empty;
            }

            if (plcProtocolRevisionEnable == true)
            {
                if (plcBACnetIPBaseData.EnableForeignDevice == false)
                {
                    plcValue = string.Empty;
                }
                else
                {
                    if (plcBACnetIPBaseData.LifetimeType == 0)
                    {
                        plcValue = plcBACnetIPBaseData.LifetimeForFD.ToString();
                    }
                    else
                    {
                        plcValue = plcBACnetIPBaseData.LifetimeDevice;
                    }
                }
            }
            else
            {
                plcValue = string.Empty;
            }

            row.AddChildNode(new CompareResultRow("FD_Subscription_Lifetime", userValue, plcValue));
            #endregion
            // The finished network port subtree is attached last, so the parent row receives it
            // complete.
            compareResultRow.AddChildNode(row);
        }
        /// <summary>
        /// Adds one "Analog Input Object" row under compareResultRow for each index from 0 up to
        /// the larger of the user and PLC object counts. Objects are paired by position, not by
        /// identifier. For example, with 3 user objects and 5 PLC objects this gives 5 rows, and
        /// rows 3 and 4 have every user cell empty. When both counts are 0, nothing is added.
        /// </summary>
        public void CompareBACnetIPAnalogInputObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            ILadder userProgram = (ILadder)compareResult.UserProgram;
            ILadder plcProgram = (ILadder)compareResult.PLCProgram;
            BACnetIPDataTable userBACnetIPDataTabledata = (BACnetIPDataTable)userProgram.BACnetIPDataTableData;
            BACnetIPDataTable plcBACnetIPDataTabledata = (BACnetIPDataTable)plcProgram.BACnetIPDataTableData;
            string userValue = "";
            string plcValue = "";
            string strEnabled = LoadString("IDS_ENABLED");
            // This text replaces the coefficient value in the coefficient row whenever
            // UseCoefficient is false.
            string strDisabled = LoadString("IDS_DISABLED");
            // This is scratch storage for the conversion type code. It is overwritten for each
            // side before it is read, so no value carries over from one side or object to the
            // next.
            int nAnalogInputDataType = 0;
            
            int userBACnetIPAnalogInputCount = userBACnetIPDataTabledata.GetBACnetIPAnalogInputDataCount();
            int plcBACnetIPAnalogInputCount = plcBACnetIPDataTabledata.GetBACnetIPAnalogInputDataCount();

            // The loop bound is the larger of the two counts, so an object that exists on only one
            // side still gets its own row.
            int MaxBACnetIPAnalogInputCount = userBACnetIPAnalogInputCount;

            if (userBACnetIPAnalogInputCount < plcBACnetIPAnalogInputCount)
            {
                MaxBACnetIPAnalogInputCount = plcBACnetIPAnalogInputCount;
            }

            BACnetIPBaseData userBACnetIPBaseData = userBACnetIPDataTabledata.GetBacnetIPBaseData();
            BACnetIPBaseData plcBACnetIPBaseData = plcBACnetIPDataTabledata.GetBacnetIPBaseData();

            BACnetIPAnalogInputData userAnalogInputData = null;
            BACnetIPAnalogInputData plcAnalogInputData = null;

            // Despite their name, these flags mean "an object exists on this side at the current
            // index". Protocol revision is checked separately, and only for the min and max
            // present value rows.
            bool bUserProtocolRevisionEnable = true;
            bool bPlcProtocolRevisionEnable = true;

            for (int i = 0; i < MaxBACnetIPAnalogInputCount; i++)
            {
                ICompareResultRow row = new CompareResultRow("Analog Input Object", string.Empty, string.Empty);

                // Both references are cleared on every pass, so an index beyond one side's count
                // leaves that side null instead of reusing the previous object.
                userAnalogInputData = null;
                plcAnalogInputData = null;

                bUserProtocolRevisionEnable = true;
                bPlcProtocolRevisionEnable = true;

                if (i < userBACnetIPAnalogInputCount)
                {
                    userAnalogInputData = userBACnetIPDataTabledata.GetBACnetIPAnalogInputData(i);
                }

                if (i < plcBACnetIPAnalogInputCount)
                {
                    plcAnalogInputData = plcBACnetIPDataTabledata.GetBACnetIPAnalogInputData(i);
                }

                // A missing object turns its side off, so every later cell for that side stays
                // empty instead of dereferencing null.
                if (userAnalogInputData == null)
                {
                    bUserProtocolRevisionEnable = false;
                }

                if (plcAnalogInputData == null)
                {
                    bPlcProtocolRevisionEnable = false;
                }
                // Both values are reset before each property, so a side that is turned off shows
                // empty text rather than the previous property's value.
                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Object_Identifier;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Object_Identifier;
                }

                row.AddChildNode(new CompareResultRow("Object_Identifier", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Object_Name;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Object_Name;
                }

                row.AddChildNode(new CompareResultRow("Object_Name", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Object_Type;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Object_Type;
                }

                row.AddChildNode(new CompareResultRow("Object_Type", userValue, plcValue));

                // Present_Value is formatted with BACnetIPCommonFunction.ToGeneralString, the same
                // helper used below for Min_Pres_Value, Resolution and COV_Increment.
                userValue = (bUserProtocolRevisionEnable == true ? BACnetIPCommonFunction.ToGeneralString(userAnalogInputData.Present_Value) : string.Empty);
                plcValue = (bPlcProtocolRevisionEnable == true ? BACnetIPCommonFunction.ToGeneralString(plcAnalogInputData.Present_Value) : string.Empty);

                row.AddChildNode(new CompareResultRow("Present_Value", userValue, plcValue));

                userValue = "";
                plcValue = "";
                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Present_Value_Device;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Present_Value_Device;
                }

                // Labels built with XMLResourceManager come from the localized string resources,
                // unlike the fixed property names used elsewhere.
                row.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1"), userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    // Present_Value_Device_ConvType maps to a localized type name: 1 is word, 2
                    // integer, 3 double and 4 long. Any other value, including 0, shows the "no
                    // conversion" text.
                    nAnalogInputDataType = userAnalogInputData.Present_Value_Device_ConvType;
                    switch (nAnalogInputDataType)
                    {
                        case 1:
                            userValue = XMLResourceManager.Default.GetMLString("IDS_Word");
                            break;
                        case 2:
                            userValue = XMLResourceManager.Default.GetMLString("IDS_Integer");
                            break;
                        case 3:
                            userValue = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                            break;
                        case 4:
                            userValue = XMLResourceManager.Default.GetMLString("IDS_Long");
                            break;
                        default:
                            userValue = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                            break;
                    }
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    nAnalogInputDataType = plcAnalogInputData.Present_Value_Device_ConvType;
                    switch (nAnalogInputDataType)
                    {
                        case 1:
                            plcValue = XMLResourceManager.Default.GetMLString("IDS_Word");
                            break;
                        case 2:
                            plcValue = XMLResourceManager.Default.GetMLString("IDS_Integer");
                            break;
                        case 3:
                            plcValue = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                            break;
                        case 4:
                            plcValue = XMLResourceManager.Default.GetMLString("IDS_Long");
                            break;
                        default:
                            plcValue = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                            break;
                    }
                }

                row.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_CONVERSION_TYPE_1"), userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    // The coefficient is formatted first and then replaced with the disabled text
                    // when UseCoefficient is false. The number is therefore shown only while the
                    // coefficient is in use.
                    userValue = userAnalogInputData.Coefficient_Value.ToString();
                    if (userAnalogInputData.UseCoefficient == false)
                    {
                        userValue = strDisabled;
                    }
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Coefficient_Value.ToString();
                    if (plcAnalogInputData.UseCoefficient == false)
                    {
                        plcValue = strDisabled;
                    }
                }

                row.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_COEFFICIENT_1"), userValue, plcValue));


                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Description;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Description;
                }

                row.AddChildNode(new CompareResultRow("Description", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Device_Type;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Device_Type;
                }

                row.AddChildNode(new CompareResultRow("Device_Type", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Status_Flags;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Status_Flags;
                }

                row.AddChildNode(new CompareResultRow("Status_Flags", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Status_Flags_Device;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Status_Flags_Device;
                }

                row.AddChildNode(new CompareResultRow("Status_Flags(Device)", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    // Event_State is not read from the object data; any side that has an object
                    // always shows "Normal".
                    userValue = "Normal";
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = "Normal";
                }

                row.AddChildNode(new CompareResultRow("Event_State", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    // As in the network port row, the reliability code is shown as its name.
                    userValue = BACnet_ReliabilityInfo.GetReliabilityName(userAnalogInputData.Reliability);
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = BACnet_ReliabilityInfo.GetReliabilityName(plcAnalogInputData.Reliability);
                }

                row.AddChildNode(new CompareResultRow("Reliability", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Reliability_Device;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Reliability_Device;
                }

                row.AddChildNode(new CompareResultRow("Reliability(Device)", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Out_Of_Service.ToString();
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Out_Of_Service.ToString();
                }

                row.AddChildNode(new CompareResultRow("Out_Of_Service", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    userValue = userAnalogInputData.Out_Of_Service_Device;
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = plcAnalogInputData.Out_Of_Service_Device;
                }

                row.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    // Units are stored as a code and shown through BACnet_UnitInfo.GetUnitsName.
                    userValue = BACnet_UnitInfo.GetUnitsName(userAnalogInputData.Units);
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    plcValue = BACnet_UnitInfo.GetUnitsName(plcAnalogInputData.Units);
                }

                row.AddChildNode(new CompareResultRow("Units", userValue, plcValue));

                // Min_Pres_Value needs a non-zero protocol revision on that side as well as an
                // existing object. For example, with a user revision of 0 and a non-zero PLC
                // revision, the row is added with an empty user cell.
                userValue = string.Empty;
                if (userBACnetIPBaseData.ProtocolRevision != 0)
                {
                    if (bUserProtocolRevisionEnable == true)
                    {
                        userValue = BACnetIPCommonFunction.ToGeneralString(userAnalogInputData.Min_Pres_Value);
                    }
                }
                plcValue = string.Empty;
                if (plcBACnetIPBaseData.ProtocolRevision != 0)
                {
                    if (bPlcProtocolRevisionEnable == true)
                    {
                        plcValue = BACnetIPCommonFunction.ToGeneralString(plcAnalogInputData.Min_Pres_Value);
                    }
                }
                // This row is added only when at least one side has a non-zero revision. When both
                // revisions are 0 the row is omitted, so the number of child rows depends on the
                // revisions.
                if (userBACnetIPBaseData.ProtocolRevision != 0 || plcBACnetIPBaseData.ProtocolRevision != 0)
                {
                    row.AddChildNode(new CompareResultRow("Min_Pres_Value", userValue, plcValue));
                }

                // Max_Pres_Value uses the same revision and existence rules as Min_Pres_Value,
                // including leaving out the row when both revisions are 0.
                userValue = string.Empty;
                if (userBACnetIPBaseData.ProtocolRevision != 0)
                {
                    if (bUserProtocolRevisionEnable == true)
                    {
                        userValue = userAnalogInputData.Max_Pres_Value.ToString();
                    }
                }
                plcValue = string.Empty;
                if (plcBACnetIPBaseData.ProtocolRevision != 0)
                {
                    if (bPlcProtocolRevisionEnable == true)
                    {
                        plcValue = plcAnalogInputData.Max_Pres_Value.ToString();
                    }
                }
                if (userBACnetIPBaseData.ProtocolRevision != 0 || plcBACnetIPBaseData.ProtocolRevision != 0)
                {
                    row.AddChildNode(new CompareResultRow("Max_Pres_Value", userValue, plcValue));
                }
                // Resolution and COV_Increment depend only on whether the object exists, not on
                // the protocol revision.
                userValue = (bUserProtocolRevisionEnable == true ? BACnetIPCommonFunction.ToGeneralString(userAnalogInputData.Resolution) : string.Empty);
                plcValue = (bPlcProtocolRevisionEnable == true ? BACnetIPCommonFunction.ToGeneralString(plcAnalogInputData.Resolution) : string.Empty);

                row.AddChildNode(new CompareResultRow("Resolution", userValue, plcValue));

                userValue = (bUserProtocolRevisionEnable == true ? BACnetIPCommonFunction.ToGeneralString(userAnalogInputData.COV_Increment) : string.Empty);
                plcValue = (bPlcProtocolRevisionEnable == true ? BACnetIPCommonFunction.ToGeneralString(plcAnalogInputData.COV_Increment) : string.Empty);

                row.AddChildNode(new CompareResultRow("COV_Increment", userValue, plcValue));

                userValue = "";
                plcValue = "";

                if (bUserProtocolRevisionEnable == true)
                {
                    // Unsubscribed_COV 0 shows the disabled text and 1 shows the enabled text. Any
                    // other value shows the device string stored in Unsubscribed_COV_Device.
                    int nUserCOVFlag = userAnalogInputData.Unsubscribed_COV;
                    switch (nUserCOVFlag)
                    {
                        case 0:
                            userValue = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            userValue = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            userValue = userAnalogInputData.Unsubscribed_COV_Device;
                            break;
                    }
                }

                if (bPlcProtocolRevisionEnable == true)
                {
                    int nPlcCOVFlag = plcAnalogInputData.Unsubscribed_COV;
                    switch (nPlcCOVFlag)
                    {
                        case 0:
                            plcValue = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            plcValue = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            plcValue = plcAnalogInputData.Unsubscribed_COV_Device;
                            break;
                    }
                }

                row.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), userValue, plcValue));
                // Each object row is attached at the end of its own pass, so the object rows
                // appear in index order under the parent.
                compareResultRow.AddChildNode(row);
            }
        }
        #endregion
        #endregion
    }
}
