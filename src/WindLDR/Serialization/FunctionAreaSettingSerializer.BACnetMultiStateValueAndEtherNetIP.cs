/*
 * Writes the BACnet multi-state value objects and the EtherNet/IP settings of a ladder program
 * into a text listing, one labelled line per setting, by handing a title and a value to
 * ProcessValues along with the shared streamWriter field. Nesting is shown only by prefixing each
 * title with the str2Tabs, str3Tabs or str4Tabs strings, so a heading line written with an empty
 * value groups the deeper lines after it. Both methods repeat one pattern: set Title, set
 * strValue, call ProcessValues, reusing the same locals as scratch. The EtherNet/IP listing walks
 * the base settings, then each connection point with its device list, then each scan target with
 * its nested connections and their IN and OUT sides. Most labels come from the resource manager
 * with an English fallback, while enum values are turned into fixed English text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WLRNV4CommonDialog;
using WLRNV4CommonDialog.Constants;
using WLRNV4CommonDialog.EIP.DataClasses;
using WLRNV4CommonDialog.BACNet.DataClasses;
using System.IO.Compression;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Emits one block per multi-state value object in the table: a heading line with an empty
        /// value, then a fixed sequence of property lines one level deeper. Every property line is
        /// written for every object, even when its value is blank, so each block has the same
        /// number of rows. Device-bound columns hold the device name only when the matching
        /// _usedevice flag is set and are empty otherwise. When the table returns no items, nothing
        /// is written.
        /// </summary>
        private void ListBACnetMultiStateValueObject(BACnetIPDataTable dataTable)
        {
            foreach (BACnetIPMultiStateValueData item in dataTable.GetBACnetIPMultiStateValueDataList())
            {
                // Heading line for the object; its empty value and the shallower str3Tabs prefix
                // set it apart from the str4Tabs property lines that follow.
                string Title = str3Tabs + "Multi-state Value Object";
                string strValue = string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Object_Identifier";
                strValue = item.Object_Identifier;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Object_Name";
                strValue = item.Object_Name;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Object_Type";
                strValue = item.Object_Type;
                ProcessValues(Title, strValue, streamWriter);

                // Present_Value is written as a label with an empty value; the device lines that
                // follow carry the content for it.
                Title = str4Tabs + "Present_Value";
                strValue = string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                // This label is read through XMLResourceManager.Default, not the
                // xmlResourceManager field used further down, and falls back to the English text
                // given here.
                Title = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for Present_Value");
                strValue = item.Present_Value_usedevice ? item.Present_Value_Device : string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1");
                // The top-device line is gated on the same Present_Value_usedevice flag as the
                // device line above, so the two are either both filled or both blank.
                strValue = item.Present_Value_usedevice ? item.Present_Value_TopDevice : string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Description";
                strValue = item.Description;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Status_Flags";
                strValue = item.Status_Flags;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Status_Flags(Device)";
                strValue = item.Status_Flags_usedevice ? item.Status_Flags_Device : string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Event_State";
                // Event_State is written as the fixed text "Normal" for every object; nothing from
                // the item is consulted.
                strValue = "Normal";
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Reliability";
                // The stored reliability code is turned into its display name by
                // BACnet_ReliabilityInfo rather than being printed as a number.
                strValue = BACnet_ReliabilityInfo.GetReliabilityName(item.Reliability);
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Reliability(Device)";
                strValue = item.Reliability_usedevice ? item.Reliability_Device : string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Out_Of_Service";
                // The boolean is printed in upper case, TRUE or FALSE, not through bool.ToString,
                // which would give "True" or "False".
                strValue = item.Out_Of_Service ? "TRUE" : "FALSE";
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Out_Of_Service(Device)";
                strValue = item.Out_Of_Service_usedevice ? item.Out_Of_Service_Device : string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Number_of_States";
                strValue = item.Number_Of_States.ToString();
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "State_Text";
                // State_Text is formatted by CreateStateTextData, a helper of this partial class,
                // before being written as a single value.
                strValue = CreateStateTextData(item.State_Text);
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Priority_Array";
                // Priority_Array and Current_Command_Priority below are written as labels with
                // empty values, as Present_Value is.
                strValue = string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Relinquish_Default";
                strValue = item.Relinquish_Default.ToString();
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + "Current_Command_Priority";
                strValue = string.Empty;
                ProcessValues(Title, strValue, streamWriter);

                Title = str4Tabs + xmlResourceManager.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Send Unsubscribed COV");
                // Three-way choice on Unsubscribed_COV: 1 writes the localized Enable text, 2
                // writes the device name held in Unsubscribed_COV_Device, and any other value,
                // including 0, writes the localized Disable text. For example, a value of 2 with a
                // device name of "A" writes "A".
                strValue = item.Unsubscribed_COV == 1 ? xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable") :
                    item.Unsubscribed_COV == 2 ? item.Unsubscribed_COV_Device : xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable");
                ProcessValues(Title, strValue, streamWriter);
            }
        }
        /// <summary>
        /// Lists the EtherNet/IP section of the ladder. The direct cast requires
        /// EtherNetIPDataTableData to be an EtherNetIPDataTable and throws InvalidCastException
        /// otherwise. Base settings are written first, then the connection points, then the scan
        /// targets. List headings are numbered from 1, and every nested list is walked by index so
        /// that the displayed number can be derived from it.
        /// </summary>
        private void ListEtherNETIP(ILadder ladder)
        {
            EtherNetIPDataTable etherNetIP = (EtherNetIPDataTable)ladder.EtherNetIPDataTableData;
            EtherNetIPDataBase EtherNetIPBase = etherNetIP.GetEtherNetIPBaseData();
            string Title, strValue;

            string strData = "";
            // The localized Enabled and Disabled texts are fetched once here and reused for the
            // auto-connect line, each target's use flag, and the configuration instance of
            // connections that do not use a configuration.
            string strEnabled = xmlResourceManager.GetMLString("IDS_ENABLED", "Enabled");
            string strDisabled = xmlResourceManager.GetMLString("IDS_DISABLED", "Disabled");

            // Section heading written with an empty value; the base settings below are indented
            // one step further with str3Tabs.
            Title = str2Tabs + xmlResourceManager.GetMLString("IPSETTINGS_ETHERNET_IP_TITLE_0", "EtherNet/IP Settings");
            ProcessValues(Title, "", streamWriter);

            // Turn ON EtherNet/IP Communication bit automatically
            if (EtherNetIPBase.AutoConnect != (int)EtherNetIP_AutoConnect.AUTO_DISABLE) { strData = strEnabled; } else { strData = strDisabled; }
            // Any AutoConnect value other than AUTO_DISABLE is reported as Enabled, so new or
            // unexpected values also show as Enabled.
            Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_TURN_ON_EIP_AUTO_0", "Turn ON EtherNet/IP Communication bit automatically");
            strValue = strData;
            ProcessValues(Title, strValue, streamWriter);

            // Refresh upper limit
            strData = EtherNetIPBase.RefleshUpperLimit.ToString();
            // The refresh upper limit is printed as a plain number with no unit.
            Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_REFRESH_UPPER_LIMIT_1", "Refresh upper limit");
            strValue = strData;
            ProcessValues(Title, strValue, streamWriter);

            string tabName;

            // ConnectionPoint
            List<EtherNetIPConnectionPoint> ConnectionPointList = etherNetIP.GetEtherNetIPConnectionPointListData();
            // Each connection point gets its own heading at the str2Tabs level, at the same depth
            // as the section heading, with its settings at str3Tabs. An index of 0 produces
            // "Connection Point #1".
            for (int idx = 0; idx < ConnectionPointList.Count; idx++)
            {
                // The localized pattern must keep the {0} placeholder, or string.Format will not
                // insert the number.
                tabName = string.Format(xmlResourceManager.GetMLString("ETHERNET_IP_CONNECTION_POINT_SETTING_LIST_TAB_1", "Connection Point #{0}"), (idx + 1));
                Title = str2Tabs + tabName;
                ProcessValues(Title, "", streamWriter);
                EtherNetIPConnectionPoint data = ConnectionPointList[idx];

                // Instance Number
                strData = data.InstanceNumber.ToString();
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_INSTANCE_ID_0", "Instance ID");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // TagName
                strData = string.Empty;
                // strData was cleared just above, so an unused tag name writes an empty value
                // instead of the previous setting's text.
                if (data.TagNameUse)
                {
                    strData = data.TagName;
                }
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_TAG_NAME_0", "Tag Name");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Type
                if (data.Type == (int)EtherNetIP_Type.T_2_O)
                {
                    // Only T_2_O is labelled IN; every other Type value, known or not, falls
                    // through to OUT.
                    strData = "IN (T->O)";
                }
                else
                {
                    strData = "OUT (O->T)";
                }
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_CONNECTION_POINT_TYPE_0", "Type");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Device + Size List
                for (int con = 0; con < data.DeviceList.Count; con++)
                {
                    // Each entry is written as the device followed by its size in parentheses,
                    // with no unit, for example device "A" with size 10 gives "A(10)". The
                    // scan-list device lines further down append a word unit instead.
                    strData = data.DeviceList[con].Device + "(" + data.DeviceList[con].Size.ToString() + ")";
                    tabName = string.Format(xmlResourceManager.GetMLString("IPSETTINGS_ETHERNET_IP_DEVICE_AND_SIZE_1", "Device address and size #{0}"), (con + 1));
                    Title = str3Tabs + tabName;
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);
                }
            }

            // Scan List
            List<EtherNetIPScan> ScanList = etherNetIP.GetEtherNetIPScanListData();
            // Scan targets follow the connection points, each under a "Target #n" heading at the
            // str2Tabs level with n counted from 1.
            for (int idx = 0; idx < ScanList.Count; idx++)
            {
                tabName = string.Format(xmlResourceManager.GetMLString("IPSETTINGS_ETHERNET_IP_SCAN_LIST_0", "Target #{0}"), (idx + 1));
                Title = str2Tabs + tabName;
                ProcessValues(Title, "", streamWriter);
                EtherNetIPScan data = ScanList[idx];

                // Use Target
                if (data.UseTarget != (int)EtherNetIP_UseTarget.DISABLE_TARGET) { strData = strEnabled; } else { strData = strDisabled; }
                // Any UseTarget value other than DISABLE_TARGET is reported as Enabled.
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_USE_TARGET_0", "Use this target");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Node Name
                strData = data.NodeName;
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_NODE_NAME_1", "Node name");
                strValue = strData;
                // Node name and IP address are written exactly as stored, with no formatting or
                // validation.
                ProcessValues(Title, strValue, streamWriter);

                // IP Address
                strData = data.IpAddress;
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_IP_ADDRESS_1", "IP Address");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Compability Check
                if (data.CompatibleCheck == EtherNetIP_CompatibilityCheck.DISABLE)
                {
                    strData = xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DISABLE_0", "Disable");
                }
                else if (data.CompatibleCheck == EtherNetIP_CompatibilityCheck.COMPATIBLE)
                {
                    strData = xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_COMPATI_0", "Compatible");
                }
                else
                {
                    // Any CompatibleCheck value that is neither DISABLE nor COMPATIBLE is reported
                    // as Exact match.
                    strData = xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_EXACT_0", "Exact match");
                }
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_1", "Compatibility Check");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Elekey Vendor ID
                strData = data.EleckeyVendorID.ToString();
                // The electronic key fields (vendor, device type, product code) are each printed
                // as decimal numbers through ToString.
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_VENDOR_1", "Vendor ID");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Elekey Device Type
                strData = data.EleckeyDeviceType.ToString();
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DEVICE_TYPE_1", "Device Type");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Elekey Product Code
                strData = data.EleckeyProductCode.ToString();
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_PRODUCT_1", "Product Code");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // Elekey Revision
                strData = data.EleckeyMajorRevision.ToString() + "." + data.EleckeyMinorRevision.ToString();
                Title = str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_REVBISION_1", "Revision(Major.Minor)");
                strValue = strData;
                ProcessValues(Title, strValue, streamWriter);

                // ConList
                for (int con = 0; con < data.ConList.Count; con++)
                {
                    // Each connection gets a heading at str3Tabs under its target, with its own
                    // settings at str4Tabs. Its IN and OUT details go one level deeper through the
                    // str2Tabs + str3Tabs prefix.
                    tabName = string.Format(xmlResourceManager.GetMLString("IPSETTINGS_ETHERNET_IP_CONNECTION_LIST_0", "Connection #{0}"), (con + 1));
                    Title = str3Tabs + tabName;
                    ProcessValues(Title, "", streamWriter);

                    // Connection Name Type
                    if (data.ConList[con].Name == EtherNetIP_NameType.INPUT_ONLY_TAG)
                    {
                        strData = "Input Only (CIP Tag)";
                    }
                    else if (data.ConList[con].Name == EtherNetIP_NameType.INPUT_ONLY_ASSEMBLY)
                    {
                        strData = "Input Only (ID)";
                    }
                    else if (data.ConList[con].Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                    {
                        strData = "Exclusive Owner (CIP Tag)";
                    }
                    else if (data.ConList[con].Name == EtherNetIP_NameType.LISTEN_ONLY_ASSEMBLY)
                    {
                        strData = "Listen Only (ID)";
                    }
                    else
                    {
                        // Every Name value not tested above, including EXCLUSIVE_OWNER_ASSEMBLY,
                        // is reported as "Exclusive Owner (ID)".
                        strData = "Exclusive Owner (ID)";
                    }

                    Title = str4Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_CONNECTION_NAME_1", "Connection name");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // TimeOut
                    switch (data.ConList[con].Timeout)
                    {
                        case (int)EtherNetIP_Timeout.RPI_X_4: strData = "RPI x 4"; break;
                        case (int)EtherNetIP_Timeout.RPI_X_8: strData = "RPI x 8"; break;
                        case (int)EtherNetIP_Timeout.RPI_X_16: strData = "RPI x 16"; break;
                        case (int)EtherNetIP_Timeout.RPI_X_32: strData = "RPI x 32"; break;
                        case (int)EtherNetIP_Timeout.RPI_X_64: strData = "RPI x 64"; break;
                        case (int)EtherNetIP_Timeout.RPI_X_128: strData = "RPI x 128"; break;
                        case (int)EtherNetIP_Timeout.RPI_X_256: strData = "RPI x 256"; break;
                        case (int)EtherNetIP_Timeout.RPI_X_512: strData = "RPI x 512"; break;
                        // An unrecognized timeout value is shown as "RPI x 16", the same text as
                        // RPI_X_16, so the listing cannot tell the two apart.
                        default: strData = "RPI x 16"; break;
                    }
                    Title = str4Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_TIMEOUT_1", "Timeout");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // Trigger
                    if (data.ConList[con].Trigger == (int)EtherNetIP_COS.CYCLIC)
                    {
                        // Only CYCLIC is reported as Cyclic; every other trigger value is shown as
                        // Change Of State.
                        strData = xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_CYCLIC_0", "Cyclic");
                    }
                    else
                    {
                        strData = xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COS_0", "Change Of State (COS)");
                    }

                    Title = str4Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_TRIG_SEND_1", "Trigger of send");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // COS Inhibit Time
                    if (data.ConList[con].Trigger != (int)EtherNetIP_COS.CYCLIC)
                    {
                        // The COS inhibit time row is written only for non-cyclic triggers. For
                        // cyclic connections the row is left out completely, unlike the
                        // empty-value rows used elsewhere.
                        strData = data.ConList[con].COSInhibitTime.ToString();
                        Title = str4Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_COS_INHIBIT_TIME_1", "COS Inhibit Time");
                        strValue = strData;
                        ProcessValues(Title, strValue, streamWriter);
                    }

                    // Control Register
                    strData = data.ConList[con].ControlRegister;
                    // The control register is written as stored text.
                    Title = str4Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_CIP_STATUS_1", "Control Register");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // Config Instance ID
                    if (!data.ConList[con].UseConfigration)
                    {
                        // Without a configuration the instance line shows the localized Disabled
                        // text, and the parameter line below shows "-".
                        strData = strDisabled;
                    }
                    else
                    {
                        strData = data.ConList[con].ConfigInstanceID.ToString();
                    }

                    Title = str4Tabs + "Configuration Instance";
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    //  Config Data
                    if (!data.ConList[con].UseConfigration)
                    {
                        strData = "-";
                    }
                    else
                    {
                        // The parameter line is a hex dump of at most the first 18 configuration
                        // bytes, each as two upper-case hex digits followed by a space. For
                        // example, bytes 0x01, 0xAB and 0x10 give "01 AB 10 " with a trailing
                        // space, and 20 bytes give 18 pairs followed by "...". An empty array
                        // gives an empty value.
                        strData = "";
                        bool bSplit = false;
                        int loopNum = data.ConList[con].ConfigDataArr.Count;
                        if (loopNum > 18)
                        {
                            loopNum = 18;
                            bSplit = true;
                        }
                        for (int x = 0; x < loopNum; x++)
                        {
                            strData = strData + data.ConList[con].ConfigDataArr[x].ToString("X2") + " ";
                        }

                        if (bSplit)
                        {
                            strData = strData + "...";
                        }
                    }
                    Title = str4Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_CONFIG_PARAMETER_0", "parameter");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // IN

                    Title = str4Tabs + "IN (T->O)";
                    // Heading for the IN (T->O) direction, written with an empty value; its
                    // details are indented one step further.
                    ProcessValues(Title, "", streamWriter);

                    // The IN-side RPI is printed as a raw number with no unit.
                    strData = data.ConList[con].RpiIN.ToString();
                    Title = str2Tabs + str3Tabs + "RPI";
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // Only POINT2POINT is reported as Point to point; every other connection type
                    // is reported as Multicast.
                    if (data.ConList[con].ConTypeIN == (int)EtherNetIP_ConType.POINT2POINT)
                    {
                        strData = "Point to point";
                    }
                    else
                    {
                        strData = "Multicast";
                    }

                    Title = str2Tabs + str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_CONNECTION_TYPE_1", "Connection type");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // Tag-based connection names take the IN connection point from its string
                    // field, while ID-based names take it from the numeric field.
                    if (data.ConList[con].Name == EtherNetIP_NameType.INPUT_ONLY_TAG ||
                        data.ConList[con].Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                    {
                        strData = data.ConList[con].ConPointStrIN;
                    }
                    else
                    {
                        strData = data.ConList[con].ConPointValIN.ToString();
                    }

                    Title = str2Tabs + str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_CONNECTION_POINT_1", "Connection point");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // Modeless is the default, so any real-time format other than RTF_HEARTBEAT or
                    // RTF_IDLE is reported as Modeless.
                    strData = "Modeless";
                    if (data.ConList[con].RealTimeFormatIN == EtherNetIP_RealTimeFormat.RTF_HEARTBEAT)
                    {
                        strData = "Heartbeat";
                    }
                    else if (data.ConList[con].RealTimeFormatIN == EtherNetIP_RealTimeFormat.RTF_IDLE)
                    {
                        strData = "32bit-header";
                    }

                    Title = str2Tabs + str3Tabs + "Real Time Format";
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    Title = str2Tabs + str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_TO_SIZE_1", "T->O Size");
                    strData = data.ConList[con].DataSizeIN.ToString();
                    // The total T->O size is labelled in bytes, while the device entries below it
                    // are labelled in words.
                    strValue = strData + " " + xmlResourceManager.GetMLString("ETHERNET_IP_DATA_SIZE_BYTE_0", "[byte]");
                    ProcessValues(Title, strValue, streamWriter);

                    // The word label is fetched once before the loop and reused for each device
                    // entry.
                    string dataSizeWord = xmlResourceManager.GetMLString("ETHERNET_IP_DATA_SIZE_WORD_0", "[word]");
                    for (int x = 0; x < data.ConList[con].DeviceListIN.Count; x++)
                    {
                        // Each IN device entry combines the address and its size in words, for
                        // example device "A" with size 4 gives "A(4 [word])".
                        strData = data.ConList[con].DeviceListIN[x].Device + "(" + data.ConList[con].DeviceListIN[x].Size.ToString() + " " + dataSizeWord + ")";
                        tabName = string.Format(xmlResourceManager.GetMLString("IPSETTINGS_ETHERNET_IP_DEVICE_AND_SIZE_1", "Device address and size #{0}"), (x + 1));
                        Title = str2Tabs + str3Tabs + tabName;
                        strValue = strData;
                        ProcessValues(Title, strValue, streamWriter);
                    }

                    // OUT

                    Title = str4Tabs + "OUT (O->T)";
                    ProcessValues(Title, "", streamWriter);

                    // The OUT side repeats the IN layout with its own RPI and connection type.
                    strData = data.ConList[con].RpiOUT.ToString();
                    Title = str2Tabs + str3Tabs + "RPI";
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    if (data.ConList[con].ConTypeOUT == (int)EtherNetIP_ConType.POINT2POINT)
                    {
                        strData = "Point to point";
                    }
                    else
                    {
                        strData = "Multicast";
                    }

                    Title = str2Tabs + str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_CONNECTION_TYPE_1", "Connection type");
                    strValue = strData;
                    ProcessValues(Title, strValue, streamWriter);

                    // The OUT connection point is written for every connection name except
                    // INPUT_ONLY_TAG, and it always comes from the numeric ConPointValOUT field,
                    // even for EXCLUSIVE_OWNER_TAG, whose IN side uses the string field.
                    if (data.ConList[con].Name != EtherNetIP_NameType.INPUT_ONLY_TAG)
                    {
                        strData = data.ConList[con].ConPointValOUT.ToString();
                        Title = str2Tabs + str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_SETTING_CONNECTION_POINT_1", "Connection point");
                        strValue = strData;
                        ProcessValues(Title, strValue, streamWriter);
                    }

                    // Real Time Format and O->T size are written only for the two exclusive-owner
                    // names; input-only and listen-only connections leave both rows out.
                    if (data.ConList[con].Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_ASSEMBLY ||
                        data.ConList[con].Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                    {
                        strData = "Modeless";
                        if (data.ConList[con].RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RTF_HEARTBEAT)
                        {
                            strData = "Heartbeat";
                        }
                        else if (data.ConList[con].RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RTF_IDLE)
                        {
                            strData = "32bit-header";
                        }

                        Title = str2Tabs + str3Tabs + "Real Time Format";
                        strValue = strData;
                        ProcessValues(Title, strValue, streamWriter);

                        Title = str2Tabs + str3Tabs + xmlResourceManager.GetMLString("ETHERNET_IP_OT_SIZE_1", "O->T Size");
                        strData = data.ConList[con].DataSizeOUT.ToString();
                        strValue = strData + " " + xmlResourceManager.GetMLString("ETHERNET_IP_DATA_SIZE_BYTE_0", "[byte]");
                        ProcessValues(Title, strValue, streamWriter);
                    }

                    // The OUT device list is written for every connection whatever its name, so an
                    // input-only or listen-only connection still lists any OUT devices it holds.
                    dataSizeWord = xmlResourceManager.GetMLString("ETHERNET_IP_DATA_SIZE_WORD_0", "[word]");
                    for (int x = 0; x < data.ConList[con].DeviceListOUT.Count; x++)
                    {
                        strData = data.ConList[con].DeviceListOUT[x].Device + "(" + data.ConList[con].DeviceListOUT[x].Size.ToString() + " " + dataSizeWord + ")";
                        tabName = string.Format(xmlResourceManager.GetMLString("IPSETTINGS_ETHERNET_IP_DEVICE_AND_SIZE_1", "Device address and size #{0}"), (x + 1));
                        Title = str2Tabs + str3Tabs + tabName;
                        strValue = strData;
                        ProcessValues(Title, strValue, streamWriter);
                    }
                }
            }
        }
    }
}
