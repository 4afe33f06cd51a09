/*
 * Writes the BACnet/IP settings held in a BACnetIPDataTable as indented title/value rows, one
 * ProcessValues call per row, always to the class's shared streamWriter. Each method first writes
 * a heading row (str3Tabs, empty value) and then property rows (str4Tabs), in the order the calls
 * appear. The base data's ProtocolRevision is read by the Device and both analog methods: when it
 * is zero, some rows are skipped and others get fixed text. The analog methods repeat their block
 * once per object index from zero to the table's count. The NetworkPort method also reads IP
 * settings from a FAS_FC6A_Book.
 */
using System;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Writes the Device object block: base data is read only for ProtocolRevision, and every
        /// other value comes from the device data. With ProtocolRevision zero the block is the
        /// heading plus 25 rows. Any other revision adds Max_Segments_Accepted,
        /// APDU_Segment_Timeout and Active_COV_Subscriptions, for the heading plus 28 rows.
        /// </summary>
        private void ListBACnetIPDevice(WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable DataTable)
        {
            string strTitle, strValue;
            // sz1 is a scratch buffer reused for each property. Each row reads it after it is
            // assigned, so no value carries over from one row into the next.
            string sz1 = "";
            string szConstEnabled = xmlResourceManager.GetMLString("IDS_ENABLED");
            string szConstDisabled = xmlResourceManager.GetMLString("IDS_DISABLED");
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPBaseData onBaseData = DataTable.GetBacnetIPBaseData();
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDeviceData onDeviceData = DataTable.GetBACnetIPDeviceData();

            //--------------------------------------------------------------------------
            // Device
            //--------------------------------------------------------------------------
            strTitle = str3Tabs + "Device Object";
            // The section heading row passes an empty value, so it only opens the group that the
            // str4Tabs rows below belong to.
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Object_Identifier
            sz1 = onDeviceData.Object_Identifier;
            strTitle = str4Tabs + "Object_Identifier";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Object_Name
            sz1 = onDeviceData.Object_Name;
            strTitle = str4Tabs + "Object_Name";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Object_Type
            sz1 = onDeviceData.Object_Type;
            strTitle = str4Tabs + "Object_Type";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // System_Status
            strTitle = str4Tabs + "System_Status";
            // System_Status does not come from the device data. It is written as the fixed text
            // "OPERATIONAL" for every table.
            strValue = "OPERATIONAL";
            ProcessValues(strTitle, strValue, streamWriter);

            // Vendor_Name
            sz1 = onDeviceData.Vendor_Name;
            strTitle = str4Tabs + "Vendor_Name";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Vendor_Identifier
            sz1 = onDeviceData.Vendor_Identifier.ToString();
            // Vendor_Identifier is a non-string member, so it is turned into text with ToString
            // before it is written.
            strTitle = str4Tabs + "Vendor_Identifier";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Model_Name
            sz1 = onDeviceData.Model_Name;
            strTitle = str4Tabs + "Model_Name";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Firmware_Revision
            sz1 = onDeviceData.Firmware_Revision;
            strTitle = str4Tabs + "Firmware_Revision";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Application_Software_Version
            sz1 = onDeviceData.Application_Software_Version;
            strTitle = str4Tabs + "Application_Software_Version";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Location
            sz1 = onDeviceData.Location;
            strTitle = str4Tabs + "Location";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Description
            sz1 = onDeviceData.Description;
            strTitle = str4Tabs + "Description";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Protocol_Version
            sz1 = onDeviceData.Protocol_Version.ToString();
            strTitle = str4Tabs + "Protocol_Version";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Protocol_Revision
            sz1 = onDeviceData.Protocol_Revision.ToString();
            strTitle = str4Tabs + "Protocol_Revision";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Protocol_Services_Supported
            strTitle = str4Tabs + "Protocol_Services_Supported";
            // Protocol_Services_Supported, Protocol_Object_Types_Supported and Object_List are
            // written as title rows with an empty value. No data from the table feeds them.
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Protocol_Object_Types_Supported
            strTitle = str4Tabs + "Protocol_Object_Types_Supported";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Object_List
            strTitle = str4Tabs + "Object_List";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Max_APDU_Length_Accepted
            sz1 = onDeviceData.Max_APDU_Length_Accepted.ToString();
            // Max_APDU_Length_Accepted is turned into text with ToString from the device data, as
            // Vendor_Identifier is.
            strTitle = str4Tabs + "Max_APDU_Length_Accepted";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Segmentation_Supported
            strTitle = str4Tabs + "Segmentation_Supported";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Max_Segments_Accepted is written only when ProtocolRevision is nonzero, and then
            // always as the fixed text "8". With revision zero the row is left out completely, not
            // written empty.
            if (onBaseData.ProtocolRevision != 0)
            {
                // Max_Segments_Accepted
                strTitle = str4Tabs + "Max_Segments_Accepted";
                strValue = "8";
                ProcessValues(strTitle, strValue, streamWriter);
            }

            // Local_Time
            strTitle = str4Tabs + "Local_Time";
            // Local_Time and Local_Date always pass an empty value. Nothing is read from the table
            // for either row.
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Local_Date
            strTitle = str4Tabs + "Local_Date";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // APDU_Segment_Timeout comes from the device data but is written only when
            // ProtocolRevision is nonzero. With revision zero the row is omitted.
            if (onBaseData.ProtocolRevision != 0)
            {
                // APDU_Segment_Timeout
                sz1 = onDeviceData.APDU_Segment_Timeout.ToString();
                strTitle = str4Tabs + "APDU_Segment_Timeout";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);
            }

            // APDU_Timeout
            if (onBaseData.ProtocolRevision == 0)
            {
                // With ProtocolRevision zero, APDU_Timeout is forced to the literal "3000" and the
                // device data's APDU_Timeout is ignored. For any other revision the stored value
                // is turned into text with ToString.
                sz1 = "3000";
            }
            else
            {
                sz1 = onDeviceData.APDU_Timeout.ToString();
            }
            strTitle = str4Tabs + "APDU_Timeout";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Number_of_APDU_Retries
            if (onBaseData.ProtocolRevision == 0)
            {
                // The retry count follows the same rule as APDU_Timeout. Revision zero writes the
                // literal "3", and any other revision writes the stored Number_of_APDU_Retries.
                sz1 = "3";
            }
            else
            {
                sz1 = onDeviceData.Number_of_APDU_Retries.ToString();
            }
            
            strTitle = str4Tabs + "Number_of_APDU_Retries";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);

            // Device_Address_Binding
            strTitle = str4Tabs + "Device_Address_Binding";
            // Device_Address_Binding and Database_Revision are title-only rows with empty values,
            // whatever the revision.
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Database_Revision
            strTitle = str4Tabs + "Database_Revision";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Active_COV_Subscriptions is the third row that exists only for a nonzero
            // ProtocolRevision. Even then it is written with an empty value.
            if (onBaseData.ProtocolRevision != 0)
            {
                // Active_COV_Subscriptions
                strTitle = str4Tabs + "Active_COV_Subscriptions";
                strValue = string.Empty;
                ProcessValues(strTitle, strValue, streamWriter);
            }

            // Profile_Name
            if (onBaseData.ProtocolRevision == 0)
            {
                // Profile_Name is blanked for revision zero even if the device data holds a name.
                // Unlike the gated rows above, the row itself is still written.
                sz1 = string.Empty;
            }
            else
            {
                sz1 = onDeviceData.Profile_Name;
            }

            strTitle = str4Tabs + "Profile_Name";
            strValue = sz1;
            ProcessValues(strTitle, strValue, streamWriter);
        }

        /// <summary>
        /// Writes the NetworkPort object block as the heading plus 24 rows. No row depends on
        /// ProtocolRevision. The four IP rows are chosen from fas.NetworkDhcpIp, and the port,
        /// network number, BBMD and lifetime rows switch between fixed values and device references
        /// in the base data.
        /// </summary>
        private void ListBACnetIPNetworkPortObject(FAS_FC6A_Book fas, WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable dataTable)
        {
            // Local helper that turns a start device address and an increment into range text
            // "start - end". The end address is whatever BACNetManager.IncreaseDeviceAddress
            // returns for that start and increment. It is used only by the FD_BBMD_Address row,
            // when the BBMD address or host name is taken from devices.
            Func<string, uint, string> GetDevice = new Func<string, uint, string>((startAddress, incrementValue) =>
            {
                var endAddress = WLRNV4CommonDialog.BACNet.BACNetManager.Instance.IncreaseDeviceAddress(startAddress, incrementValue, true, false);
                return $"{startAddress} - {endAddress}";
            });
            string szConstEnabled = xmlResourceManager.GetMLString("IDS_ENABLED");
            string szConstDisabled = xmlResourceManager.GetMLString("IDS_DISABLED");

            string strTitle;
            string strValue;
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPBaseData onBaseData = dataTable.GetBacnetIPBaseData();
            // Network-port values come from their own data object, while the network number, port,
            // BBMD and lifetime settings below are read from the base data.
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPNetworkPortData onNetworkPortData = dataTable.GetBACnetIPNetworkPortData();

            //--------------------------------------------------------------------------
            // NetworkPort Object Value
            //--------------------------------------------------------------------------
            strTitle = str3Tabs + "NetworkPort Object";
            strValue = string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Object_Identifier
            strTitle = str4Tabs + "Object_Identifier";
            strValue = onNetworkPortData.Object_Identifier;
            ProcessValues(strTitle, strValue, streamWriter);

            // Object_Name
            strTitle = str4Tabs + "Object_Name";
            strValue = onNetworkPortData.Object_Name;
            ProcessValues(strTitle, strValue, streamWriter);

            // Object_Type
            strTitle = str4Tabs + "Object_Type";
            strValue = onNetworkPortData.Object_Type;
            ProcessValues(strTitle, strValue, streamWriter);

            // Description
            strTitle = str4Tabs + "Description";
            strValue = onNetworkPortData.Description;
            ProcessValues(strTitle, strValue, streamWriter);

            // Status_Flags
            strTitle = str4Tabs + "Status_Flags";
            strValue = onNetworkPortData.Status_Flags;
            ProcessValues(strTitle, strValue, streamWriter);

            //Reliability
            strTitle = str4Tabs + "Reliability";
            // Reliability is stored as a code and written as the name that
            // BACnet_ReliabilityInfo.GetReliabilityName returns for it.
            strValue = WLRNV4CommonDialog.Constants.BACnet_ReliabilityInfo.GetReliabilityName(onNetworkPortData.Reliability);
            ProcessValues(strTitle, strValue, streamWriter);

            // Out_Of_Service
            strTitle = str4Tabs + "Out_Of_Service";
            // Out_Of_Service is written as the uppercase literals "TRUE" or "FALSE". The analog
            // methods instead write their Out_Of_Service field through ToString.
            strValue = onNetworkPortData.Out_Of_Service ? "TRUE" : "FALSE";
            ProcessValues(strTitle, strValue, streamWriter);

            // Out_Of_Service(Device)
            strTitle = str4Tabs + "Out_Of_Service(Device)";
            // The device text is shown only when Out_Of_Service_usedevice is set. Otherwise the
            // row is written with an empty value, even if Out_Of_Service_Device holds text.
            strValue = onNetworkPortData.Out_Of_Service_usedevice ? onNetworkPortData.Out_Of_Service_Device : string.Empty;
            ProcessValues(strTitle, strValue, streamWriter);

            // Network_Type
            strTitle = str4Tabs + "Network_Type";
            strValue = onNetworkPortData.Network_Type;
            ProcessValues(strTitle, strValue, streamWriter);

            // Protocol_Level
            strTitle = str4Tabs + "Protocol_Level";
            strValue = onNetworkPortData.Protocol_Level;
            ProcessValues(strTitle, strValue, streamWriter);

            strTitle = str4Tabs + "Network_Number";
            // NetworkNumberType is a uint and is compared with the FixedValue enum member cast to
            // uint. A match writes the numeric NetworkNumberValue. Any other type writes the
            // NetworkNumberDataRegister string instead.
            if (onBaseData.NetworkNumberType == (uint)WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
            {
                strValue = onBaseData.NetworkNumberValue.ToString();
            }
            else
            {
                strValue = onBaseData.NetworkNumberDataRegister;
            }
            ProcessValues(strTitle, strValue, streamWriter);

            // Network_Number_Quality
            strTitle = str4Tabs + "Network_Number_Quality";
            strValue = onNetworkPortData.Network_Number_Quality;
            ProcessValues(strTitle, strValue, streamWriter);

            // Changes_Pending
            strTitle = str4Tabs + "Changes_Pending";
            strValue = onNetworkPortData.Changes_Pending;
            ProcessValues(strTitle, strValue, streamWriter);

            // MAC_Address
            strTitle = str4Tabs + "MAC_Address";
            strValue = onNetworkPortData.MAC_Address;
            ProcessValues(strTitle, strValue, streamWriter);

            // APDU_Length
            strTitle = str4Tabs + "APDU_Length";
            strValue = onNetworkPortData.APDU_Length;
            ProcessValues(strTitle, strValue, streamWriter);

            // Link_Speed
            strTitle = str4Tabs + "Link_Speed";
            strValue = onNetworkPortData.Link_Speed;
            ProcessValues(strTitle, strValue, streamWriter);

            // BACnet_IP_Mode
            strTitle = str4Tabs + "BACnet_IP_Mode";
            strValue = onNetworkPortData.BACnet_IP_Mode;
            ProcessValues(strTitle, strValue, streamWriter);

            // IP_Address
            strTitle = str4Tabs + "IP_Address";
            // NetworkDhcpIp selects one of three forms, and the same rule repeats for the subnet
            // mask, gateway and DNS rows. 0 writes the static address from fas, 1 writes "DHCP",
            // and any other value writes fixed register-range text. For example, NetworkDhcpIp 2
            // makes the four rows read "D8330 - D8333", "D8334 - D8337", "D8338 - D8341" and
            // "D8342 - D8345".
            if (fas.NetworkDhcpIp == 0)
            {
                strValue = fas.GetIpAddressAsString();
            }
            else if (fas.NetworkDhcpIp == 1)
            {
                strValue = "DHCP";
            }
            else
            {
                strValue = "D8330 - D8333";
            }
            ProcessValues(strTitle, strValue, streamWriter);

            // BACnet_IP_UDP_Port
            strTitle = str4Tabs + "BACnet_IP_UDP_Port";
            // The UDP port follows the same fixed-or-register rule as Network_Number. It uses
            // PortNoType to choose between PortNoValue and PortNoDataRegister.
            if (onBaseData.PortNoType == (uint)WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
            {
                strValue = onBaseData.PortNoValue.ToString();
            }
            else
            {
                strValue = onBaseData.PortNoDataRegister;
            }
            ProcessValues(strTitle, strValue, streamWriter);

            // IP_Subnet_Mask
            strTitle = str4Tabs + "IP_Subnet_Mask";
            if (fas.NetworkDhcpIp == 0)
            {
                // Subnet mask, the second of the four rows that switch on NetworkDhcpIp. A static
                // setting reads the mask from fas.
                strValue = fas.GetSubnetMaskAsString();
            }
            else if (fas.NetworkDhcpIp == 1)
            {
                strValue = "DHCP";
            }
            else
            {
                strValue = "D8334 - D8337";
            }
            ProcessValues(strTitle, strValue, streamWriter);

            // IP_Default_Gateway
            strTitle = str4Tabs + "IP_Default_Gateway";
            if (fas.NetworkDhcpIp == 0)
            {
                // Default gateway, read from fas when static, otherwise "DHCP" or its fixed
                // register range.
                strValue = fas.GetDefaultGatewayAsString();
            }
            else if (fas.NetworkDhcpIp == 1)
            {
                strValue = "DHCP";
            }
            else
            {
                strValue = "D8338 - D8341";
            }
            ProcessValues(strTitle, strValue, streamWriter);

            // IP_DNS_Server
            strTitle = str4Tabs + "IP_DNS_Server";
            if (fas.NetworkDhcpIp == 0)
            {
                // Only the primary DNS server from fas is written for the static case. No
                // secondary server row exists in this block.
                strValue = fas.GetPrimaryDnsServerAsString();
            }
            else if (fas.NetworkDhcpIp == 1)
            {
                strValue = "DHCP";
            }
            else
            {
                strValue = "D8342 - D8345";
            }
            ProcessValues(strTitle, strValue, streamWriter);

            // FD_BBMD_Address
            strTitle = str4Tabs + "FD_BBMD_Address";
            // FD_BBMD_Address is empty unless EnableForeignDevice is set. When it is set, the
            // value is built in two steps: an address part, then "," and a port part.
            if (!onBaseData.EnableForeignDevice)
            {
                strValue = string.Empty;
            }
            else
            {
                // BBMDSettingType is compared with the enum member directly, unlike the uint-typed
                // fields around it. FixedValue selects the IP-address data, and any other setting
                // selects the host-name data.
                if (onBaseData.BBMDSettingType == WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
                {
                    if (onBaseData.BBMDIPAddressData.Type == 0)
                    {
                        // Type 0 means the address text is stored directly in FixedValue. Any
                        // other Type names a starting device, which is expanded to a range.
                        strValue = onBaseData.BBMDIPAddressData.FixedValue;
                    }
                    else
                    {
                        // The increment is SizeOfBBMDIPAddressDevice minus one, so the range spans
                        // from the start device to the address IncreaseDeviceAddress reports for
                        // that many steps on.
                        strValue = GetDevice(onBaseData.BBMDIPAddressData.Device, WLRNV4CommonDialog.BACNet.BACNetManager.SizeOfBBMDIPAddressDevice - 1);
                    }
                }
                else
                {
                    if (onBaseData.BBMDHostNameData.Type == 0)
                    {
                        // The host-name branch mirrors the IP-address branch but uses
                        // BBMDHostNameData and SizeOfBBMDHostNameDevice for its range.
                        strValue = onBaseData.BBMDHostNameData.FixedValue;
                    }
                    else
                    {
                        strValue = GetDevice(onBaseData.BBMDHostNameData.Device, WLRNV4CommonDialog.BACNet.BACNetManager.SizeOfBBMDHostNameDevice - 1);
                    }
                }

                // The port is appended after a comma in both address forms. A fixed port gives
                // text such as "H,P" for host text H and port P. Otherwise the port device string
                // follows the comma.
                if (onBaseData.BBMDPortNoType == (uint)WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
                {
                    strValue += "," + onBaseData.BBMDPortNoValue;
                }
                else
                {
                    strValue += "," + onBaseData.BBMDPortNoDevice;
                }
            }

            // One row carries the combined address and port, so nothing after this step can tell
            // the address part from the port part except by the comma.
            ProcessValues(strTitle, strValue, streamWriter);

            // FD_Subscription_Lifetime
            strTitle = str4Tabs + "FD_Subscription_Lifetime";
            // The subscription lifetime is empty when foreign-device registration is off.
            // Otherwise LifetimeType chooses between the numeric LifetimeForFD and the
            // LifetimeDevice string.
            if (!onBaseData.EnableForeignDevice)
            {
                strValue = string.Empty;
            }
            else
            {
                if (onBaseData.LifetimeType == (uint)WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
                {
                    strValue = onBaseData.LifetimeForFD.ToString();
                }
                else
                {
                    strValue = onBaseData.LifetimeDevice;
                }
            }
            ProcessValues(strTitle, strValue, streamWriter);
        }

        /// <summary>
        /// Writes one Analog Input block per object, in index order from 0 to the count minus one.
        /// A count of zero writes nothing, not even a heading. Each block is the heading plus 20
        /// rows, or 22 rows when ProtocolRevision is nonzero. For example, three inputs with a
        /// nonzero revision produce 3 × 23 = 69 rows.
        /// </summary>
        private void ListBACnetIPAnalogInput(WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable DataTable)
        {
            string strTitle, strValue;
            string sz1 = "";
            string szConstEnabled = xmlResourceManager.GetMLString("IDS_ENABLED");
            string szConstDisabled = xmlResourceManager.GetMLString("IDS_DISABLED");

            // n holds the raw Unsubscribed_COV code for the switch at the end of each block.
            int n = 0;

            // Holds the raw conversion-type code of each object. It is overwritten on every pass
            // before it is read.
            int nPresentValueDeviceConvType = 0;

            int nInputDataCount = DataTable.GetBACnetIPAnalogInputDataCount();
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPAnalogInputData oInputData = null;

            // The base data is read once before the loop, because ProtocolRevision applies equally
            // to every input object.
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPBaseData onBaseData = DataTable.GetBacnetIPBaseData();
            for (int i = 0; i < nInputDataCount; i++)
            {
                //--------------------------------------------------------------------------
                // Analog Input Object Value
                //--------------------------------------------------------------------------
                strTitle = str3Tabs + "Analog Input Object";
                strValue = string.Empty;
                ProcessValues(strTitle, strValue, streamWriter);

                // Objects are fetched by position inside the loop, so the heading row above is
                // already written before the object is read.
                oInputData = DataTable.GetBACnetIPAnalogInputData(i);

                // Object_Identifier
                sz1 = "";
                sz1 = oInputData.Object_Identifier;
                strTitle = str4Tabs + "Object_Identifier";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Object_Name
                sz1 = "";
                sz1 = oInputData.Object_Name;
                strTitle = str4Tabs + "Object_Name";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Object_Type
                sz1 = "";
                sz1 = oInputData.Object_Type;
                strTitle = str4Tabs + "Object_Type";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Present_Value
                strTitle = str4Tabs + "Present_Value";
                // Present_Value is formatted with BACnetIPCommonFunction.ToGeneralString. The same
                // helper formats Min/Max_Pres_Value, Resolution and COV_Increment.
                strValue = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oInputData.Present_Value);
                ProcessValues(strTitle, strValue, streamWriter);

                // 'Present Value' Device
                sz1 = "";
                sz1 = oInputData.Present_Value_Device;
                // This title comes from the localized resource table, unlike the literal property
                // names, so its text depends on the active language.
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // 'Present Value' Device Conversion Type
                sz1 = "";
                nPresentValueDeviceConvType = oInputData.Present_Value_Device_ConvType;
                // Maps the conversion-type code to a localized label for WORD, INT, REAL and DINT.
                // Any other code, including an unknown one, falls to the "no conversion" label, so
                // the row is never left without a value.
                switch (nPresentValueDeviceConvType)
                {
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.WORD):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_Word");
                        break;
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.INT):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_Integer");
                        break;
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.REAL):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                        break;
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.DINT):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_Long");
                        break;
                    default:
                        sz1 = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                        break;
                }
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_CONVERSION_TYPE_1");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Coefficient
                sz1 = "";
                // The coefficient is formatted first and then overwritten with the localized
                // "Disabled" text when UseCoefficient is false. Its number therefore appears only
                // while the coefficient is in use.
                sz1 = oInputData.Coefficient_Value.ToString();
                if (!oInputData.UseCoefficient)
                {
                    sz1 = szConstDisabled;
                }
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_COEFFICIENT_1");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Description
                sz1 = "";
                sz1 = oInputData.Description;
                strTitle = str4Tabs + "Description";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Device_Type
                sz1 = "";
                sz1 = oInputData.Device_Type;
                strTitle = str4Tabs + "Device_Type";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Status_Flags
                sz1 = "";
                sz1 = oInputData.Status_Flags;
                strTitle = str4Tabs + "Status_Flags";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Status_Flags_Device
                sz1 = "";
                sz1 = oInputData.Status_Flags_Device;
                // Status_Flags(Device) and the other "(Device)" rows write the device strings as
                // stored. No rule here blanks them, unlike the NetworkPort's
                // Out_Of_Service(Device).
                strTitle = str4Tabs + "Status_Flags(Device)";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Event_State
                sz1 = "";
                // Event_State is always written as "Normal" and is not read from the object.
                sz1 = "Normal";
                strTitle = str4Tabs + "Event_State";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Reliability
                sz1 = "";
                // The reliability code is turned into its name, as in the NetworkPort block.
                sz1 = WLRNV4CommonDialog.Constants.BACnet_ReliabilityInfo.GetReliabilityName(oInputData.Reliability);
                strTitle = str4Tabs + "Reliability";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Reliability_Device
                sz1 = "";
                sz1 = oInputData.Reliability_Device;
                strTitle = str4Tabs + "Reliability(Device)";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Out_Of_Service
                sz1 = "";
                sz1 = oInputData.Out_Of_Service.ToString();
                strTitle = str4Tabs + "Out_Of_Service";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Out_Of_Service_Device
                sz1 = "";
                sz1 = oInputData.Out_Of_Service_Device;
                strTitle = str4Tabs + "Out_Of_Service(Device)";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Units
                sz1 = "";
                // Units is stored as a code and written as the name returned by
                // BACnet_UnitInfo.GetUnitsName.
                sz1 = WLRNV4CommonDialog.Constants.BACnet_UnitInfo.GetUnitsName(oInputData.Units);
                strTitle = str4Tabs + "Units";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Min_Pres_Value and Max_Pres_Value appear only for a nonzero ProtocolRevision.
                // These are the two extra rows in the 22-row form of the block.
                if (onBaseData.ProtocolRevision != 0)
                {
                    // Min_Pres_Value
                    strTitle = str4Tabs + "Min_Pres_Value";
                    strValue = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oInputData.Min_Pres_Value);
                    ProcessValues(strTitle, strValue, streamWriter);

                    // Max_Pres_Value
                    strTitle = str4Tabs + "Max_Pres_Value";
                    strValue = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oInputData.Max_Pres_Value);
                    ProcessValues(strTitle, strValue, streamWriter);
                }

                // Resolution
                sz1 = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oInputData.Resolution);
                strTitle = str4Tabs + "Resolution";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // COV_Increment
                sz1 = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oInputData.COV_Increment);
                strTitle = str4Tabs + "COV_Increment";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Unsubscribed_COV
                sz1 = "";
                n = oInputData.Unsubscribed_COV;
                // Unsubscribed_COV is a three-way setting. DISABLE and ENABLE write localized
                // fixed labels, and any other code writes the Unsubscribed_COV_Device string
                // instead.
                switch (n)
                {
                    case (int)WLRNV4CommonDialog.BACNet.EnumUnsubscribedCOV.DISABLE:
                        sz1 = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                        break;
                    case (int)WLRNV4CommonDialog.BACNet.EnumUnsubscribedCOV.ENABLE:
                        sz1 = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                        break;
                    default:
                        sz1 = oInputData.Unsubscribed_COV_Device;
                        break;
                }
                // The Unsubscribed_COV title is also localized and is looked up once per object
                // inside the loop.
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Writes one Analog Output block per object, with the same looping and lookups as the
        /// input method. There is no Present_Value row, only its device and conversion type. It
        /// adds Priority_Array, Relinquish_Default and, for nonzero revisions,
        /// Current_Command_Priority. That makes each block the heading plus 21 rows, or 24 when
        /// ProtocolRevision is nonzero.
        /// </summary>
        private void ListBACnetIPAnalogOutput(WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable DataTable)
        {
            string strTitle, strValue;
            string sz1 = "";
            string szConstEnabled = xmlResourceManager.GetMLString("IDS_ENABLED");
            string szConstDisabled = xmlResourceManager.GetMLString("IDS_DISABLED");

            int n = 0;

            int nPresentValueDeviceConvType = 0;

            int nOutputDataCount = DataTable.GetBACnetIPAnalogOutputDataCount();
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPAnalogOutputData oOutputData = null;
            // Read once before the loop, since ProtocolRevision gates Min_Pres_Value,
            // Max_Pres_Value and Current_Command_Priority for every output.
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPBaseData onBaseData = DataTable.GetBacnetIPBaseData();

            for (int i = 0; i < nOutputDataCount; i++)
            {
                //--------------------------------------------------------------------------
                // Analog Output Object Value
                //--------------------------------------------------------------------------
                strTitle = str3Tabs + "Analog Output Object";
                strValue = string.Empty;
                ProcessValues(strTitle, strValue, streamWriter);

                // Fetched by index after the heading is written, matching the order used for
                // inputs.
                oOutputData = DataTable.GetBACnetIPAnalogOutputData(i);

                // Object_Identifier
                sz1 = oOutputData.Object_Identifier;
                strTitle = str4Tabs + "Object_Identifier";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Object_Name
                sz1 = oOutputData.Object_Name;
                strTitle = str4Tabs + "Object_Name";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Object_Type
                sz1 = oOutputData.Object_Type;
                strTitle = str4Tabs + "Object_Type";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // 'Present Value' Device
                sz1 = oOutputData.Present_Value_Device;
                // The output block starts its value rows with the Present_Value device, because
                // this method writes no Present_Value row of its own.
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // 'Present Value' Device Conversion Type
                sz1 = "";
                nPresentValueDeviceConvType = oOutputData.Present_Value_Device_ConvType;
                // Uses the same mapping as for inputs: four known categories, and any other code
                // falls to the localized "no conversion" text.
                switch (nPresentValueDeviceConvType)
                {
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.WORD):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_Word");
                        break;
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.INT):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_Integer");
                        break;
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.REAL):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                        break;
                    case ((int)WLRNV4CommonDialog.BACNet.EnumConvCategory.DINT):
                        sz1 = XMLResourceManager.Default.GetMLString("IDS_Long");
                        break;
                    default:
                        sz1 = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                        break;
                }
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_CONVERSION_TYPE_1");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Coefficient
                sz1 = "";
                // As with inputs, the formatted coefficient is replaced by the localized
                // "Disabled" text when UseCoefficient is false.
                sz1 = oOutputData.Coefficient_Value.ToString();
                if (!oOutputData.UseCoefficient)
                {
                    sz1 = szConstDisabled;
                }
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_COEFFICIENT_1");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Description
                sz1 = oOutputData.Description;
                strTitle = str4Tabs + "Description";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Device_Type
                sz1 = oOutputData.Device_Type;
                strTitle = str4Tabs + "Device_Type";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Status_Flags
                sz1 = oOutputData.Status_Flags;
                strTitle = str4Tabs + "Status_Flags";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Status_Flags_Device
                sz1 = oOutputData.Status_Flags_Device;
                strTitle = str4Tabs + "Status_Flags(Device)";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Event_State
                sz1 = "Normal";
                strTitle = str4Tabs + "Event_State";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Reliability
                sz1 = WLRNV4CommonDialog.Constants.BACnet_ReliabilityInfo.GetReliabilityName(oOutputData.Reliability);
                strTitle = str4Tabs + "Reliability";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Reliability_Device
                sz1 = oOutputData.Reliability_Device;
                strTitle = str4Tabs + "Reliability(Device)";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Out_Of_Service
                sz1 = oOutputData.Out_Of_Service.ToString();
                strTitle = str4Tabs + "Out_Of_Service";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Out_Of_Service_Device
                sz1 = oOutputData.Out_Of_Service_Device;
                strTitle = str4Tabs + "Out_Of_Service(Device)";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Units
                sz1 = WLRNV4CommonDialog.Constants.BACnet_UnitInfo.GetUnitsName(oOutputData.Units);
                strTitle = str4Tabs + "Units";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // The min/max range rows are gated by ProtocolRevision exactly as in the input
                // method.
                if (onBaseData.ProtocolRevision != 0)
                {
                    // Min_Pres_Value
                    strTitle = str4Tabs + "Min_Pres_Value";
                    strValue = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oOutputData.Min_Pres_Value);
                    ProcessValues(strTitle, strValue, streamWriter);

                    // Max_Pres_Value
                    strTitle = str4Tabs + "Max_Pres_Value";
                    strValue = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oOutputData.Max_Pres_Value);
                    ProcessValues(strTitle, strValue, streamWriter);
                }

                // Resolution
                sz1 = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oOutputData.Resolution);
                strTitle = str4Tabs + "Resolution";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Priority_Array
                strTitle = str4Tabs + "Priority_Array";
                // Priority_Array is a title-only row and passes an empty value whatever the
                // revision.
                strValue = string.Empty;
                ProcessValues(strTitle, strValue, streamWriter);

                // Relinquish_Default
                sz1 = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oOutputData.Relinquish_Default);
                // Relinquish_Default uses the same general numeric formatter as the other analog
                // values.
                strTitle = str4Tabs + "Relinquish_Default";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // COV_Increment
                sz1 = WLRNV4CommonDialog.BACNet.BACnetIPCommonFunction.ToGeneralString(oOutputData.COV_Increment);
                strTitle = str4Tabs + "COV_Increment";
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);

                // Current_Command_Priority is the third revision-gated row in the output block. It
                // is written after COV_Increment and before Unsubscribed_COV, and always with an
                // empty value.
                if (onBaseData.ProtocolRevision != 0)
                {
                    //Current_Command_Priority
                    sz1 = string.Empty;
                    strTitle = str4Tabs + "Current_Command_Priority";
                    strValue = sz1;
                    ProcessValues(strTitle, strValue, streamWriter);
                }

                // Unsubscribed_COV
                sz1 = "";
                n = oOutputData.Unsubscribed_COV;
                // Codes other than DISABLE and ENABLE write the Unsubscribed_COV_Device string, as
                // in the input method.
                switch (n)
                {
                    case (int)WLRNV4CommonDialog.BACNet.EnumUnsubscribedCOV.DISABLE:
                        sz1 = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                        break;
                    case (int)WLRNV4CommonDialog.BACNet.EnumUnsubscribedCOV.ENABLE:
                        sz1 = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                        break;
                    default:
                        sz1 = oOutputData.Unsubscribed_COV_Device;
                        break;
                }
                strTitle = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                strValue = sz1;
                ProcessValues(strTitle, strValue, streamWriter);
            }
        }
    }
}
