/*
 * Builds a side-by-side comparison tree of EtherNet/IP scanner settings, one column from the user
 * program's ladder and one from the PLC's ladder, and appends it under the row passed in. Scan
 * list entries are paired by position, and within each entry the connection lists and the IN and
 * OUT device lists are paired the same way. Each level walks up to the longer of its two lists, so
 * an entry that only one side has still gets rows, with an empty string in the column of the side
 * that lacks it. Each raw setting is turned into display text, from loaded strings or fixed
 * labels, before its row is added. Some rows are added only when at least one side has text to
 * show.
 */
using System;
using System.Collections.Generic;
using WLRNV4CommonDialog.EIP;
using WLRNV4CommonDialog.EIP.DataClasses;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        /// <summary>
        /// Adds one "scan list" row per scan index under compareResultRow. Each of those rows holds
        /// the target settings, then one row per connection, and each connection row holds an IN
        /// (T-&gt;O) row and an OUT (O-&gt;T) row. Child rows are fully filled before they are
        /// attached to their parents. Nothing is returned; the only effect is the rows added to
        /// compareResultRow.
        /// </summary>
        public void CompareEtherNetIPTarget(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // These are direct casts, so if the compare result's programs or their EtherNet/IP
            // table data are not of these types, an InvalidCastException is thrown before any row
            // is added.
            ILadder ladUser = (ILadder)compareResult.UserProgram;
            ILadder ladPlc = (ILadder)compareResult.PLCProgram;
            EtherNetIPDataTable entUser = (EtherNetIPDataTable)ladUser.EtherNetIPDataTableData;
            EtherNetIPDataTable entPlc = (EtherNetIPDataTable)ladPlc.EtherNetIPDataTableData;
            // The two lists are read once and then indexed by position; element i of the user list
            // is compared with element i of the PLC list, whatever their contents.
            List<EtherNetIPScan> listEtherNetIPScanListUser = entUser.GetEtherNetIPScanListData();
            List<EtherNetIPScan> listEtherNetIPScanListPlc = entPlc.GetEtherNetIPScanListData();

            // charUser and charPlc are reused for every row below. Each block resets them to ""
            // first, so a side that is missing or skipped shows an empty cell rather than the
            // previous row's text.
            string charUser = "";
            string charPlc = "";

            // Loaded once and reused for the UseTarget rows and for the configuration instance row
            // when configuration is off.
            string enabled_str = LoadString("IDS_ENABLED");
            string disabled_str = LoadString("IDS_DISABLED");

            // The loop bound is the larger count. For example, 3 user entries and 1 PLC entry give
            // 3 scan rows, and rows 2 and 3 have an empty PLC column.
            int userCnt = listEtherNetIPScanListUser.Count;
            int plcCnt = listEtherNetIPScanListPlc.Count;
            int scanCntMax = userCnt;
            if (userCnt < plcCnt)
            {
                scanCntMax = plcCnt;
            }

            // isUserValid and isPLCValid mark whether each side has an entry at the current index.
            // Every field read below is guarded by them, so a missing side is never dereferenced.
            EtherNetIPScan etherNetIPScanUser = null;
            EtherNetIPScan etherNetIPScanPlc = null;
            bool isUserValid = true;
            bool isPLCValid = true;

            for (int scan_index = 0; scan_index < scanCntMax; scan_index++)
            {
                // The row label is the loaded format string filled with a 1-based index, so
                // scan_index 0 is shown as entry 1.
                ICompareResultRow childNodeScan = new CompareResultRow(
                    string.Format(LoadString("IPSETTINGS_ETHERNET_IP_SCAN_LIST_0"), scan_index + 1),
                    string.Empty, string.Empty);
                // Reset on every pass so that an entry from the previous index does not carry over
                // when one list is shorter.
                etherNetIPScanUser = null;
                etherNetIPScanPlc = null;
                isUserValid = true;
                isPLCValid = true;
                // The index checks keep the list access in range; a side past its end stays null
                // and is then marked invalid.
                if (scan_index < userCnt)
                {
                    etherNetIPScanUser = listEtherNetIPScanListUser[scan_index];
                }
                if (scan_index < plcCnt)
                {
                    etherNetIPScanPlc = listEtherNetIPScanListPlc[scan_index];
                }
                if (etherNetIPScanUser == null)
                {
                    isUserValid = false;
                }
                if (etherNetIPScanPlc == null)
                {
                    isPLCValid = false;
                }

                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    // Any nonzero UseTarget is shown as enabled; only 0 is shown as disabled.
                    if (etherNetIPScanUser.UseTarget != 0)
                    {
                        charUser = enabled_str;
                    }
                    else
                    {
                        charUser = disabled_str;
                    }
                }
                if (isPLCValid)
                {
                    if (etherNetIPScanPlc.UseTarget != 0)
                    {
                        charPlc = enabled_str;
                    }
                    else
                    {
                        charPlc = disabled_str;
                    }
                }
                // The UseTarget, node name, IP address, compatibility check, vendor, device type,
                // product and revision rows are always added, even when one side is empty.
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_USE_TARGET_0"), charUser, charPlc));

                // Node name and IP address are copied as stored strings, with no formatting.
                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    charUser = etherNetIPScanUser.NodeName;
                }
                if (isPLCValid)
                {
                    charPlc = etherNetIPScanPlc.NodeName;
                }
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_NODE_NAME_1"), charUser, charPlc));

                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    charUser = etherNetIPScanUser.IpAddress;
                }
                if (isPLCValid)
                {
                    charPlc = etherNetIPScanPlc.IpAddress;
                }
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_IP_ADDRESS_1"), charUser, charPlc));

                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    // DISABLE and COMPATIBLE get their own labels, and every other CompatibleCheck
                    // value falls through to the exact-match label.
                    if (etherNetIPScanUser.CompatibleCheck == EtherNetIP_CompatibilityCheck.DISABLE)
                    {
                        charUser = LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DISABLE_0");
                    }
                    else if (etherNetIPScanUser.CompatibleCheck == EtherNetIP_CompatibilityCheck.COMPATIBLE)
                    {
                        charUser = LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_COMPATI_0");
                    }
                    else
                    {
                        charUser = LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_EXACT_0");
                    }
                }
                if (isPLCValid)
                {
                    if (etherNetIPScanPlc.CompatibleCheck == EtherNetIP_CompatibilityCheck.DISABLE)
                    {
                        charPlc = LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DISABLE_0");
                    }
                    else if (etherNetIPScanPlc.CompatibleCheck == EtherNetIP_CompatibilityCheck.COMPATIBLE)
                    {
                        charPlc = LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_COMPATI_0");
                    }
                    else
                    {
                        charPlc = LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_EXACT_0");
                    }
                }
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_1"), charUser, charPlc));

                // Vendor ID, device type and product code are shown with their default ToString,
                // so they appear in decimal.
                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    charUser = etherNetIPScanUser.EleckeyVendorID.ToString();
                }
                if (isPLCValid)
                {
                    charPlc = etherNetIPScanPlc.EleckeyVendorID.ToString();
                }
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_VENDOR_1"), charUser, charPlc));

                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    charUser = etherNetIPScanUser.EleckeyDeviceType.ToString();
                }
                if (isPLCValid)
                {
                    charPlc = etherNetIPScanPlc.EleckeyDeviceType.ToString();
                }
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DEVICE_TYPE_1"), charUser, charPlc));

                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    charUser = etherNetIPScanUser.EleckeyProductCode.ToString();
                }
                if (isPLCValid)
                {
                    charPlc = etherNetIPScanPlc.EleckeyProductCode.ToString();
                }
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_PRODUCT_1"), charUser, charPlc));

                charUser = "";
                charPlc = "";
                if (isUserValid)
                {
                    // Revision is shown as major.minor; for example, major 2 and minor 5 give
                    // "2.5".
                    charUser = etherNetIPScanUser.EleckeyMajorRevision.ToString() + "." + etherNetIPScanUser.EleckeyMinorRevision.ToString();
                }
                if (isPLCValid)
                {
                    charPlc = etherNetIPScanPlc.EleckeyMajorRevision.ToString() + "." + etherNetIPScanPlc.EleckeyMinorRevision.ToString();
                }
                childNodeScan.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_REVBISION_1"), charUser, charPlc));

                // A side with no scan entry counts as 0 connections, so conCntMax comes only from
                // the side that exists and no connection list is read through a null entry.
                int userConCnt = 0;
                int plcConCnt = 0;
                if (isUserValid)
                {
                    userConCnt = etherNetIPScanUser.ConList.Count;
                }
                if (isPLCValid)
                {
                    plcConCnt = etherNetIPScanPlc.ConList.Count;
                }
                int conCntMax = userConCnt;
                if (userConCnt < plcConCnt)
                {
                    conCntMax = plcConCnt;
                }

                // These hold the pair of connections at con_index and are reset at the start of
                // each pass.
                EtherNetIPConnection etherNetIPConnectionUser = null;
                EtherNetIPConnection etherNetIPConnectionPlc = null;
                // Each pass builds one connection row with its setting rows, an IN subtree and an
                // OUT subtree, and then attaches it to the scan row.
                for (int con_index = 0; con_index < conCntMax; con_index++)
                {
                    ICompareResultRow childNodeConnection = new CompareResultRow(
                        string.Format(LoadString("IPSETTINGS_ETHERNET_IP_CONNECTION_LIST_0"), con_index + 1),
                        string.Empty, string.Empty);
                    etherNetIPConnectionUser = null;
                    etherNetIPConnectionPlc = null;
                    // The scan-level validity flags are reused here for the connection level. This
                    // is sound because a missing scan entry gives a count of 0, so the index test
                    // below leaves that side's connection null and the flag is set back to false.
                    isUserValid = true;
                    isPLCValid = true;
                    if (isUserValid && con_index < userConCnt)
                    {
                        etherNetIPConnectionUser = etherNetIPScanUser.ConList[con_index];
                    }
                    if (isPLCValid && con_index < plcConCnt)
                    {
                        etherNetIPConnectionPlc = etherNetIPScanPlc.ConList[con_index];
                    }
                    // From here to the end of the pass, isUserValid and isPLCValid mean "this side
                    // has a connection at con_index".
                    if (etherNetIPConnectionUser == null)
                    {
                        isUserValid = false;
                    }
                    if (etherNetIPConnectionPlc == null)
                    {
                        isPLCValid = false;
                    }

                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        // Four name types get their own labels; EXCLUSIVE_OWNER_ASSEMBLY and any
                        // other value fall to the last branch, "Exclusive Owner (ID)".
                        if (etherNetIPConnectionUser.Name == EtherNetIP_NameType.INPUT_ONLY_TAG)
                        {
                            charUser = "Input Only (CIP Tag)";
                        }
                        else if (etherNetIPConnectionUser.Name == EtherNetIP_NameType.INPUT_ONLY_ASSEMBLY)
                        {
                            charUser = "Input Only (ID)";
                        }
                        else if (etherNetIPConnectionUser.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            charUser = "Exclusive Owner (CIP Tag)";
                        }
                        else if (etherNetIPConnectionUser.Name == EtherNetIP_NameType.LISTEN_ONLY_ASSEMBLY)
                        {
                            charUser = "Listen Only (ID)";
                        }
                        else
                        {
                            charUser = "Exclusive Owner (ID)";
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.Name == EtherNetIP_NameType.INPUT_ONLY_TAG)
                        {
                            charPlc = "Input Only (CIP Tag)";
                        }
                        else if (etherNetIPConnectionPlc.Name == EtherNetIP_NameType.INPUT_ONLY_ASSEMBLY)
                        {
                            charPlc = "Input Only (ID)";
                        }
                        else if (etherNetIPConnectionPlc.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            charPlc = "Exclusive Owner (CIP Tag)";
                        }
                        else if (etherNetIPConnectionPlc.Name == EtherNetIP_NameType.LISTEN_ONLY_ASSEMBLY)
                        {
                            charPlc = "Listen Only (ID)";
                        }
                        else
                        {
                            charPlc = "Exclusive Owner (ID)";
                        }
                    }
                    childNodeConnection.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_CONNECTION_NAME_1"), charUser, charPlc));

                    charUser = "";
                    charPlc = "";

                    // data is a shared scratch int, assigned just before each use and converted to
                    // text.
                    int data;
                    if (isUserValid)
                    {
                        data = etherNetIPConnectionUser.Timeout;
                        // The timeout code is shown as a multiple of the RPI, with codes 0 to 7
                        // giving factors 4 to 512 by powers of two. For example, 3 gives "RPI x
                        // 32". Any value outside 0 to 7 takes the default label, "RPI x 16", the
                        // same text as code 2.
                        switch (data)
                        {
                            case 0: charUser = "RPI x 4"; break;
                            case 1: charUser = "RPI x 8"; break;
                            case 2: charUser = "RPI x 16"; break;
                            case 3: charUser = "RPI x 32"; break;
                            case 4: charUser = "RPI x 64"; break;
                            case 5: charUser = "RPI x 128"; break;
                            case 6: charUser = "RPI x 256"; break;
                            case 7: charUser = "RPI x 512"; break;
                            default: charUser = "RPI x 16"; break;
                        }
                    }
                    if (isPLCValid)
                    {
                        data = etherNetIPConnectionPlc.Timeout;
                        switch (data)
                        {
                            case 0: charPlc = "RPI x 4"; break;
                            case 1: charPlc = "RPI x 8"; break;
                            case 2: charPlc = "RPI x 16"; break;
                            case 3: charPlc = "RPI x 32"; break;
                            case 4: charPlc = "RPI x 64"; break;
                            case 5: charPlc = "RPI x 128"; break;
                            case 6: charPlc = "RPI x 256"; break;
                            case 7: charPlc = "RPI x 512"; break;
                            default: charPlc = "RPI x 16"; break;
                        }

                    }
                    childNodeConnection.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_TIMEOUT_1"), charUser, charPlc));

                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        // A Trigger of 0 is labeled cyclic, and every nonzero value gets the COS
                        // label.
                        if (etherNetIPConnectionUser.Trigger == 0)
                        {
                            charUser = LoadString("ETHERNET_IP_SETTING_CYCLIC_0");
                        }
                        else
                        {
                            charUser = LoadString("ETHERNET_IP_SETTING_COS_0");
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.Trigger == 0)
                        {
                            charPlc = LoadString("ETHERNET_IP_SETTING_CYCLIC_0");
                        }
                        else
                        {
                            charPlc = LoadString("ETHERNET_IP_SETTING_COS_0");
                        }
                    }
                    childNodeConnection.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_TRIG_SEND_1"), charUser, charPlc));

                    // The COS inhibit time is read only for a side whose Trigger is nonzero. The
                    // row is added only if at least one side qualifies, so two cyclic connections
                    // produce no inhibit-time row.
                    charUser = "";
                    charPlc = "";
                    if (isUserValid && etherNetIPConnectionUser.Trigger != 0)
                    {
                        data = etherNetIPConnectionUser.COSInhibitTime;
                        charUser = data.ToString();
                    }
                    if (isPLCValid && etherNetIPConnectionPlc.Trigger != 0)
                    {
                        data = etherNetIPConnectionPlc.COSInhibitTime;
                        charPlc = data.ToString();
                    }
                    if (!String.IsNullOrEmpty(charUser) || !String.IsNullOrEmpty(charPlc))
                    {
                        childNodeConnection.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_COS_INHIBIT_TIME_1"), charUser, charPlc));
                    }

                    // The control register row is skipped when both sides' strings are null or
                    // empty.
                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        charUser = etherNetIPConnectionUser.ControlRegister;
                    }
                    if (isPLCValid)
                    {
                        charPlc = etherNetIPConnectionPlc.ControlRegister;
                    }
                    if (!String.IsNullOrEmpty(charUser) || !String.IsNullOrEmpty(charPlc))
                    {
                        childNodeConnection.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_CIP_STATUS_1"), charUser, charPlc));
                    }

                    // With configuration on, the instance ID is shown as a number; with it off,
                    // the disabled text is shown. So any present side gives nonempty text, and the
                    // row is skipped only when neither connection exists.
                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        if (etherNetIPConnectionUser.UseConfigration)
                        {
                            data = etherNetIPConnectionUser.ConfigInstanceID;
                            charUser = data.ToString();
                        }
                        else
                        {
                            charUser = disabled_str;
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.UseConfigration)
                        {
                            data = etherNetIPConnectionPlc.ConfigInstanceID;
                            charPlc = data.ToString();
                        }
                        else
                        {
                            charPlc = disabled_str;
                        }
                    }
                    if (!String.IsNullOrEmpty(charUser) || !String.IsNullOrEmpty(charPlc))
                    {
                        childNodeConnection.AddChildNode(new CompareResultRow("Configuration Instance", charUser, charPlc));
                    }

                    // The configuration data is listed only for sides that use configuration.
                    charUser = "";
                    charPlc = "";
                    if (isUserValid && etherNetIPConnectionUser.UseConfigration)
                    {
                        for (int i = 0; i < etherNetIPConnectionUser.ConfigDataArr.Count; i++)
                        {
                            // Each element becomes two uppercase hex digits followed by a space.
                            // For example, elements 1 and 171 give "01 AB ", with the trailing
                            // space kept. An empty array leaves "", and if both sides end up empty
                            // the row is skipped.
                            charUser = charUser + etherNetIPConnectionUser.ConfigDataArr[i].ToString("X2") + " ";
                        }
                    }
                    if (isPLCValid && etherNetIPConnectionPlc.UseConfigration)
                    {
                        for (int i = 0; i < etherNetIPConnectionPlc.ConfigDataArr.Count; i++)
                        {
                            charPlc = charPlc + etherNetIPConnectionPlc.ConfigDataArr[i].ToString("X2") + " ";
                        }
                    }
                    if (!String.IsNullOrEmpty(charUser) || !String.IsNullOrEmpty(charPlc))
                    {
                        childNodeConnection.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_CONFIG_PARAMETER_0"), charUser, charPlc));
                    }

                    // The IN subtree gathers the T->O settings and device rows, and is attached to
                    // the connection row only after its device loop finishes.
                    ICompareResultRow childNodeIn = new CompareResultRow("IN (T->O)", String.Empty, String.Empty);
                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        data = etherNetIPConnectionUser.RpiIN;
                        charUser = data.ToString();
                    }
                    if (isPLCValid)
                    {
                        data = etherNetIPConnectionPlc.RpiIN;
                        charPlc = data.ToString();
                    }
                    childNodeIn.AddChildNode(new CompareResultRow("RPI", charUser, charPlc));

                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        // A ConTypeIN of 0 is shown as point to point, and any other value as
                        // multicast.
                        if (etherNetIPConnectionUser.ConTypeIN == 0)
                        {
                            charUser = "Point to point";
                        }
                        else
                        {
                            charUser = "Multicast";
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.ConTypeIN == 0)
                        {
                            charPlc = "Point to point";
                        }
                        else
                        {
                            charPlc = "Multicast";
                        }
                    }
                    childNodeIn.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_CONNECTION_TYPE_1"), charUser, charPlc));

                    charUser = "";
                    charPlc = "";

                    if (isUserValid)
                    {
                        // The two CIP tag name types show the tag string as the connection point.
                        // All other name types show the numeric value.
                        if (etherNetIPConnectionUser.Name == EtherNetIP_NameType.INPUT_ONLY_TAG || etherNetIPConnectionUser.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            charUser = etherNetIPConnectionUser.ConPointStrIN;
                        }
                        else
                        {
                            data = etherNetIPConnectionUser.ConPointValIN;
                            charUser = data.ToString();
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.Name == EtherNetIP_NameType.INPUT_ONLY_TAG || etherNetIPConnectionPlc.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            charPlc = etherNetIPConnectionPlc.ConPointStrIN;
                        }
                        else
                        {
                            data = etherNetIPConnectionPlc.ConPointValIN;
                            charPlc = data.ToString();
                        }
                    }
                    childNodeIn.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_CONNECTION_POINT_1"), charUser, charPlc));

                    charUser = "";
                    charPlc = "";
                    // "Modeless" is the fallback label; only the heartbeat and idle formats
                    // replace it, and idle is shown as "32bit-header".
                    if (isUserValid)
                    {
                        charUser = "Modeless";
                        if (etherNetIPConnectionUser.RealTimeFormatIN == EtherNetIP_RealTimeFormat.RTF_HEARTBEAT)
                        {
                            charUser = "Heartbeat";
                        }
                        else if (etherNetIPConnectionUser.RealTimeFormatIN == EtherNetIP_RealTimeFormat.RTF_IDLE)
                        {
                            charUser = "32bit-header";
                        }
                    }
                    if (isPLCValid)
                    {
                        charPlc = "Modeless";
                        if (etherNetIPConnectionPlc.RealTimeFormatIN == EtherNetIP_RealTimeFormat.RTF_HEARTBEAT)
                        {
                            charPlc = "Heartbeat";
                        }
                        else if (etherNetIPConnectionPlc.RealTimeFormatIN == EtherNetIP_RealTimeFormat.RTF_IDLE)
                        {
                            charPlc = "32bit-header";
                        }
                    }
                    childNodeIn.AddChildNode(new CompareResultRow("Real Time Format", charUser, charPlc));

                    // The data size is shown with the byte unit text appended after a space.
                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        data = etherNetIPConnectionUser.DataSizeIN;
                        charUser = data.ToString() + " " + LoadString("ETHERNET_IP_DATA_SIZE_BYTE_0");
                    }
                    if (isPLCValid)
                    {
                        data = etherNetIPConnectionPlc.DataSizeIN;
                        charPlc = data.ToString() + " " + LoadString("ETHERNET_IP_DATA_SIZE_BYTE_0");
                    }
                    childNodeIn.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_TO_SIZE_1"), charUser, charPlc));

                    // The device lists are paired by position, with the same max-count and
                    // null-slot scheme as the scan and connection lists.
                    int userInCnt = 0;
                    int plcInCnt = 0;
                    if (isUserValid)
                    {
                        userInCnt = etherNetIPConnectionUser.DeviceListIN.Count;
                    }
                    if (isPLCValid)
                    {
                        plcInCnt = etherNetIPConnectionPlc.DeviceListIN.Count;
                    }
                    int inCntMax = userInCnt;
                    if (userInCnt < plcInCnt)
                    {
                        inCntMax = plcInCnt;
                    }

                    // Device-level flags are kept separate from isUserValid and isPLCValid,
                    // because those flags still guard the connection-level reads after this loop.
                    bool isUserDeviceValid = true;
                    bool isPLCDeviceValid = true;
                    EtherNetIPDevice etherNetIPDeviceUser = null;
                    EtherNetIPDevice etherNetIPDevicePlc = null;

                    // The word unit label is loaded once here and used for every IN device row.
                    string charWord = LoadString("ETHERNET_IP_DATA_SIZE_WORD_0");
                    for (int in_index = 0; in_index < inCntMax; in_index++)
                    {
                        isUserDeviceValid = true;
                        isPLCDeviceValid = true;
                        etherNetIPDeviceUser = null;
                        etherNetIPDevicePlc = null;

                        // Both the connection flag and the index bound are checked, so a missing
                        // connection counts as an empty device list.
                        if (isUserValid && in_index < userInCnt)
                        {
                            etherNetIPDeviceUser = etherNetIPConnectionUser.DeviceListIN[in_index];
                        }
                        if (isPLCValid && in_index < plcInCnt)
                        {
                            etherNetIPDevicePlc = etherNetIPConnectionPlc.DeviceListIN[in_index];
                        }
                        if (etherNetIPDeviceUser == null)
                        {
                            isUserDeviceValid = false;
                        }
                        if (etherNetIPDevicePlc == null)
                        {
                            isPLCDeviceValid = false;
                        }

                        charUser = "";
                        charPlc = "";

                        // Each device is shown as its device name followed by its size and the
                        // word unit in parentheses.
                        if (isUserDeviceValid)
                        {
                            charUser = etherNetIPDeviceUser.Device + "(" + etherNetIPDeviceUser.Size.ToString() + " " + charWord + ")";
                        }
                        if (isPLCDeviceValid)
                        {
                            charPlc = etherNetIPDevicePlc.Device + "(" + etherNetIPDevicePlc.Size.ToString() + " " + charWord + ")";
                        }
                        // The label is filled with con_index + 1, so every device row under one
                        // connection gets the same label text.
                        string Device_and_Size = string.Format(LoadString("IPSETTINGS_ETHERNET_IP_DEVICE_AND_SIZE_1"), con_index + 1);
                        childNodeIn.AddChildNode(new CompareResultRow(Device_and_Size, charUser, charPlc));
                    }

                    childNodeConnection.AddChildNode(childNodeIn);

                    // The OUT subtree mirrors the IN subtree, but some of its rows depend on the
                    // connection name type.
                    ICompareResultRow childNodeOut = new CompareResultRow("OUT (O->T)", String.Empty, String.Empty);
                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        data = etherNetIPConnectionUser.RpiOUT;
                        charUser = data.ToString();
                    }
                    if (isPLCValid)
                    {
                        data = etherNetIPConnectionPlc.RpiOUT;
                        charPlc = data.ToString();
                    }
                    childNodeOut.AddChildNode(new CompareResultRow("RPI", charUser, charPlc));

                    // A ConTypeOUT of 0 is shown as point to point, and any other value as
                    // multicast.
                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        if (etherNetIPConnectionUser.ConTypeOUT == 0)
                        {
                            charUser = "Point to point";
                        }
                        else
                        {
                            charUser = "Multicast";
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.ConTypeOUT == 0)
                        {
                            charPlc = "Point to point";
                        }
                        else
                        {
                            charPlc = "Multicast";
                        }
                    }
                    childNodeOut.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_CONNECTION_TYPE_1"), charUser, charPlc));

                    // The OUT connection point row is added unless every present side is
                    // INPUT_ONLY_TAG. A side that is INPUT_ONLY_TAG, or missing, gets an empty
                    // cell.
                    if ((isUserValid && etherNetIPConnectionUser.Name != EtherNetIP_NameType.INPUT_ONLY_TAG) || (isPLCValid && etherNetIPConnectionPlc.Name != EtherNetIP_NameType.INPUT_ONLY_TAG))
                    {
                        charUser = "";
                        charPlc = "";
                        if (isUserValid && etherNetIPConnectionUser.Name != EtherNetIP_NameType.INPUT_ONLY_TAG)
                        {
                            // The OUT point is always the numeric value, even for tag types,
                            // unlike the IN point.
                            data = etherNetIPConnectionUser.ConPointValOUT;
                            charUser = data.ToString();
                        }
                        if (isPLCValid && etherNetIPConnectionPlc.Name != EtherNetIP_NameType.INPUT_ONLY_TAG)
                        {
                            data = etherNetIPConnectionPlc.ConPointValOUT;
                            charPlc = data.ToString();
                        }
                        childNodeOut.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_CONNECTION_POINT_1"), charUser, charPlc));
                    }

                    charUser = "";
                    charPlc = "";
                    if (isUserValid)
                    {
                        // The OUT real time format is shown only for the two exclusive-owner
                        // types. Input-only and listen-only sides stay empty, and if both sides
                        // are empty the row is skipped.
                        if (etherNetIPConnectionUser.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_ASSEMBLY || etherNetIPConnectionUser.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            charUser = "Modeless";
                            if (etherNetIPConnectionUser.RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RTF_HEARTBEAT)
                            {
                                charUser = "Heartbeat";
                            }
                            else if (etherNetIPConnectionUser.RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RTF_IDLE)
                            {
                                charUser = "32bit-header";
                            }
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_ASSEMBLY || etherNetIPConnectionPlc.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            charPlc = "Modeless";
                            if (etherNetIPConnectionPlc.RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RTF_HEARTBEAT)
                            {
                                charPlc = "Heartbeat";
                            }
                            else if (etherNetIPConnectionPlc.RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RTF_IDLE)
                            {
                                charPlc = "32bit-header";
                            }
                        }
                    }
                    if (charUser != "" || charPlc != "")
                    {
                        childNodeOut.AddChildNode(new CompareResultRow("Real Time Format", charUser, charPlc));
                    }

                    charUser = "";
                    charPlc = "";

                    // The O->T data size follows the same rule: it is filled only for
                    // exclusive-owner sides, and the row is skipped when both sides are empty.
                    if (isUserValid)
                    {
                        if (etherNetIPConnectionUser.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_ASSEMBLY || etherNetIPConnectionUser.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            data = etherNetIPConnectionUser.DataSizeOUT;
                            charUser = data.ToString() + " " + LoadString("ETHERNET_IP_DATA_SIZE_BYTE_0");
                        }
                    }
                    if (isPLCValid)
                    {
                        if (etherNetIPConnectionPlc.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_ASSEMBLY || etherNetIPConnectionPlc.Name == EtherNetIP_NameType.EXCLUSIVE_OWNER_TAG)
                        {
                            data = etherNetIPConnectionPlc.DataSizeOUT;
                            charPlc = data.ToString() + " " + LoadString("ETHERNET_IP_DATA_SIZE_BYTE_0");
                        }
                    }
                    if (charUser != "" || charPlc != "")
                    {
                        childNodeOut.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_OT_SIZE_1"), charUser, charPlc));
                    }

                    // The OUT device rows are paired by index with the same scheme as the IN
                    // devices, and a missing connection counts as 0 devices.
                    int userOutCnt = 0;
                    int plcOutCnt = 0;
                    if (isUserValid)
                    {
                        userOutCnt = etherNetIPConnectionUser.DeviceListOUT.Count;
                    }
                    if (isPLCValid)
                    {
                        plcOutCnt = etherNetIPConnectionPlc.DeviceListOUT.Count;
                    }
                    int outCntMax = userOutCnt;
                    if (userOutCnt < plcOutCnt)
                    {
                        outCntMax = plcOutCnt;
                    }

                    bool isUserDeviceOutValid = true;
                    bool isPLCDeviceOutValid = true;
                    EtherNetIPDevice etherNetIPDeviceUserOut = null;
                    EtherNetIPDevice etherNetIPDevicePlcOut = null;

                    // The same word unit key is loaded again for the OUT device rows.
                    charWord = LoadString("ETHERNET_IP_DATA_SIZE_WORD_0");
                    for (int out_index = 0; out_index < outCntMax; out_index++)
                    {
                        isUserDeviceOutValid = true;
                        isPLCDeviceOutValid = true;
                        etherNetIPDeviceUserOut = null;
                        etherNetIPDevicePlcOut = null;

                        if (isUserValid && out_index < userOutCnt)
                        {
                            etherNetIPDeviceUserOut = etherNetIPConnectionUser.DeviceListOUT[out_index];
                        }
                        if (isPLCValid && out_index < plcOutCnt)
                        {
                            etherNetIPDevicePlcOut = etherNetIPConnectionPlc.DeviceListOUT[out_index];
                        }
                        if (etherNetIPDeviceUserOut == null)
                        {
                            isUserDeviceOutValid = false;
                        }
                        if (etherNetIPDevicePlcOut == null)
                        {
                            isPLCDeviceOutValid = false;
                        }

                        charUser = "";
                        charPlc = "";

                        if (isUserDeviceOutValid)
                        {
                            charUser = etherNetIPDeviceUserOut.Device + "(" + etherNetIPDeviceUserOut.Size.ToString() + " " + charWord + ")";
                        }
                        if (isPLCDeviceOutValid)
                        {
                            charPlc = etherNetIPDevicePlcOut.Device + "(" + etherNetIPDevicePlcOut.Size.ToString() + " " + charWord + ")";
                        }
                        // As in the IN loop, the label is built from con_index + 1, not from
                        // out_index.
                        string Device_and_Size = string.Format(LoadString("IPSETTINGS_ETHERNET_IP_DEVICE_AND_SIZE_1"), con_index + 1);
                        childNodeOut.AddChildNode(new CompareResultRow(Device_and_Size, charUser, charPlc));
                    }
                    // The OUT subtree is attached after the IN subtree, so each connection row
                    // lists its settings first, then IN, then OUT.
                    childNodeConnection.AddChildNode(childNodeOut);
                    childNodeScan.AddChildNode(childNodeConnection);
                }
                // The scan row is attached only after all its connections are built, so the rows
                // under compareResultRow appear in scan index order.
                compareResultRow.AddChildNode(childNodeScan);
            }
        }
    }
}
