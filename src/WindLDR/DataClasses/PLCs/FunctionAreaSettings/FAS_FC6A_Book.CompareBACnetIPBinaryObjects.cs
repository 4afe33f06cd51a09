/*
 * Builds side-by-side comparison rows for the BACnet/IP binary input, binary output and binary
 * value objects held in two ladder programs, one labeled the user program and one the PLC program.
 * Each of the three public methods reads the BACnet/IP data table from both programs and walks
 * object indices up to the larger of the two object counts. For each index it appends one group
 * row under the caller's row. Each group holds property rows whose two columns carry the user-side
 * and PLC-side display text, with an empty string for a side that has no object at that index. The
 * methods share no state beyond resource string lookups, so they can be called in any order.
 */
using System;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.BACNet.DataClasses;
using WLRNV4CommonDialog.Constants;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {

        #region For Comparing
        #region CompareBACnetIPBinaryInputObject
        /// <summary>
        /// Appends one "Binary Input Object" group per index to compareResultRow and returns
        /// nothing. Each group gets 16 property rows in a fixed order. compareResultRow is only
        /// added to, never cleared, so calling this twice on the same row appends a second full set
        /// of groups. Every value is turned into display text before it goes into a row, so the
        /// rows compare strings rather than the underlying data types.
        /// </summary>
        public void CompareBACnetIPBinaryInputObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            ILadder userProgram = compareResult.UserProgram as ILadder;
            ILadder plcProgram = compareResult.PLCProgram as ILadder;

            // The two tables are read independently and matched purely by position. Object v of
            // the user table is compared with object v of the PLC table, whatever their
            // identifiers are, so a reordered list shows differences on every shifted index.
            BACnetIPDataTable tmpTableFromUserProgram = userProgram.BACnetIPDataTableData as BACnetIPDataTable;
            BACnetIPDataTable tmpTableFromPLCProgram = plcProgram.BACnetIPDataTableData as BACnetIPDataTable;

            string valueFromUserProgram = "";
            string valueFromPLCProgram = "";

            string strEnable = LoadString("IDS_ENABLED");
            string strDisable = LoadString("IDS_DISABLED");

            int enableDisableUnsubCovFlagFromUserProgram;

            // Both counts are read once, before the loop, and the loop bounds and index guards
            // below depend only on these two numbers.
            int dataCountFromUser = tmpTableFromUserProgram.GetBACnetIPBinaryInputDataCount();
            int dataCountFromPLC = tmpTableFromPLCProgram.GetBACnetIPBinaryInputDataCount();
            // maxDataCount ends up as the larger count. For example, with 2 user objects and 4 PLC
            // objects the loop runs 4 times, and groups 2 and 3 show empty user columns. With both
            // counts at 0 the loop does not run and nothing is appended.
            int maxDataCount = dataCountFromUser;

            if (dataCountFromUser < dataCountFromPLC)
            {
                maxDataCount = dataCountFromPLC;
            }

            BACnetIPBinaryInputData tmpDataFromUser = null;
            BACnetIPBinaryInputData tmpDataFromPLC = null;

            bool isExistDataFromUser = true;
            bool isExistDataFromPLC = true;

            for (int v = 0; v < maxDataCount; v++)
            {
                // A fresh group row per index. Its own two columns stay empty because the
                // comparison values live only in the child rows added below.
                ICompareResultRow childNode1 = new CompareResultRow("Binary Input Object", string.Empty, string.Empty);

                // The object references and existence flags are reset at the top of every
                // iteration, so an object fetched for the previous index cannot be shown again for
                // a side that has no object at this index.
                tmpDataFromUser = null;
                tmpDataFromPLC = null;

                isExistDataFromUser = true;
                isExistDataFromPLC = true;

                // The getter is called only for indices below that table's own count. Past the
                // end, the reference stays null and that side is treated as absent.
                if (v < dataCountFromUser)
                {
                    tmpDataFromUser = tmpTableFromUserProgram.GetBACnetIPBinaryInputData(v);
                }

                if (v < dataCountFromPLC)
                {
                    tmpDataFromPLC = tmpTableFromPLCProgram.GetBACnetIPBinaryInputData(v);
                }

                // Existence is decided by the null check alone. A getter that returns null for an
                // index inside the range gives the same result as an index past the end: that
                // side's columns are empty for the whole group.
                if (tmpDataFromUser == null)
                {
                    isExistDataFromUser = false;
                }

                if (tmpDataFromPLC == null)
                {
                    isExistDataFromPLC = false;
                }

                // Every property uses the same steps: reset both strings to empty, fill a side
                // only if its object exists, then add the row. The reset is what keeps an absent
                // side empty; without it, that column would repeat the previous property's text.
                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Identifier;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Identifier;
                }


                // Most row labels in this method are literal property names. Only the device rows
                // and the unsubscribed COV row take their labels from the multi-language resource.
                childNode1.AddChildNode(new CompareResultRow("Object_Identifier", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Name;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Name;
                }

                childNode1.AddChildNode(new CompareResultRow("Object_Name", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Type;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Type;
                }

                childNode1.AddChildNode(new CompareResultRow("Object_Type", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                // Present_Value is a flag shown as "ACTIVE" when true and "INACTIVE" otherwise. A
                // false value ("INACTIVE") therefore still differs from an absent object (empty
                // string).
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = "INACTIVE";
                    if (tmpDataFromUser.Present_Value == true)
                    {
                        valueFromUserProgram = "ACTIVE";
                    }
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "INACTIVE";
                    if (tmpDataFromPLC.Present_Value == true)
                    {
                        valueFromPLCProgram = "ACTIVE";
                    }
                }

                childNode1.AddChildNode(new CompareResultRow("Present_Value", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Present_Value_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Present_Value_Device;
                }

                // The device associated with the present value is compared as stored text, under a
                // label read from the multi-language resource.
                childNode1.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1"), valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Description;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Description;
                }

                childNode1.AddChildNode(new CompareResultRow("Description", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Device_Type;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Device_Type;
                }

                childNode1.AddChildNode(new CompareResultRow("Device_Type", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Status_Flags;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Status_Flags;
                }

                childNode1.AddChildNode(new CompareResultRow("Status_Flags", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Status_Flags_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Status_Flags_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Status_Flags(Device)", valueFromUserProgram, valueFromPLCProgram));

                // Event_State is not read from the object. Any side whose object exists shows the
                // fixed text "Normal", so this row differs only when exactly one side has an
                // object at this index.
                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = "Normal";
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "Normal";
                }

                childNode1.AddChildNode(new CompareResultRow("Event_State", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Reliability is stored as a code and converted to its name through
                    // BACnet_ReliabilityInfo.GetReliabilityName before the compare. Two codes that
                    // map to the same name therefore show as equal.
                    valueFromUserProgram = BACnet_ReliabilityInfo.GetReliabilityName(tmpDataFromUser.Reliability);
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = BACnet_ReliabilityInfo.GetReliabilityName(tmpDataFromPLC.Reliability);
                }

                childNode1.AddChildNode(new CompareResultRow("Reliability", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Reliability_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Reliability_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Reliability(Device)", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Out_Of_Service is shown through its type's ToString, so the displayed text
                    // follows that type's default string form rather than a resource string.
                    valueFromUserProgram = tmpDataFromUser.Out_Of_Service.ToString();
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Out_Of_Service.ToString();
                }

                childNode1.AddChildNode(new CompareResultRow("Out_Of_Service", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Out_Of_Service_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Out_Of_Service_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                // Polarity is shown as "reverse" when the flag is true and "normal" otherwise.
                // Unlike Present_Value, these texts are lowercase.
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = "normal";

                    if (tmpDataFromUser.Polarity == true)
                    {
                        valueFromUserProgram = "reverse";
                    }
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "normal";

                    if (tmpDataFromPLC.Polarity == true)
                    {
                        valueFromPLCProgram = "reverse";
                    }
                }

                childNode1.AddChildNode(new CompareResultRow("Polarity", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // The unsubscribed COV setting is an integer mapped to text. A value of 0
                    // shows the resource's disabled text and 1 shows the enabled text. Any other
                    // value, for example 2, shows the object's Unsubscribed_COV_Device string
                    // instead, so that row compares a device text rather than an on/off state.
                    enableDisableUnsubCovFlagFromUserProgram = tmpDataFromUser.Unsubscribed_COV;

                    switch (enableDisableUnsubCovFlagFromUserProgram)
                    {
                        case 0:
                            valueFromUserProgram = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            valueFromUserProgram = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            valueFromUserProgram = tmpDataFromUser.Unsubscribed_COV_Device;
                            break;
                    }
                }

                if (isExistDataFromPLC)
                {
                    // The same local is reused for the PLC side. It is assigned before the switch,
                    // so the user-side value cannot carry over into the PLC column.
                    enableDisableUnsubCovFlagFromUserProgram = tmpDataFromPLC.Unsubscribed_COV;

                    switch (enableDisableUnsubCovFlagFromUserProgram)
                    {
                        case 0:
                            valueFromPLCProgram = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            valueFromPLCProgram = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            valueFromPLCProgram = tmpDataFromPLC.Unsubscribed_COV_Device;
                            break;
                    }
                }

                // This label comes from the multi-language resource, like the device rows, rather
                // than being a literal property name.
                childNode1.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), valueFromUserProgram, valueFromPLCProgram));

                // The group is attached to the caller's row only after all of its property rows
                // are in place, so groups appear in index order 0, 1, 2 and so on.
                compareResultRow.AddChildNode(childNode1);
            }
        }
        #endregion
        #region CompareBACnetIPBinaryOutputObject
        /// <summary>
        /// Appends one "Binary Output Object" group per index, using the same position matching,
        /// empty-string rules and text conversions as the binary input compare. It differs in which
        /// rows it adds. There is no Present_Value row, only its device row. After Polarity it adds
        /// a Priority_Array row and a Relinquish_Default row, plus a Current_Command_Priority row
        /// that depends on the protocol revision. This gives 17 property rows per group, or 18 when
        /// the revision row is included.
        /// </summary>
        public void CompareBACnetIPBinaryOutputObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            ILadder userProgram = compareResult.UserProgram as ILadder;
            ILadder plcProgram = compareResult.PLCProgram as ILadder;

            BACnetIPDataTable tmpTableFromUserProgram = userProgram.BACnetIPDataTableData as BACnetIPDataTable;
            BACnetIPDataTable tmpTableFromPLCProgram = plcProgram.BACnetIPDataTableData as BACnetIPDataTable;

            string valueFromUserProgram = "";
            string valueFromPLCProgram = "";

            string strEnable = LoadString("IDS_ENABLED");
            string strDisable = LoadString("IDS_DISABLED");

            int enableDisableUnsubCovFlagFromUserProgram;

            // The group count is the larger of the two binary output counts. For example, 3 user
            // objects and 1 PLC object produce 3 groups, and groups 1 and 2 have empty PLC
            // columns.
            int dataCountFromUser = tmpTableFromUserProgram.GetBACnetIPBinaryOutputDataCount();
            int dataCountFromPLC = tmpTableFromPLCProgram.GetBACnetIPBinaryOutputDataCount();
            int maxDataCount = dataCountFromUser;

            // The base data of each table is fetched once, outside the loop. Its only use here is
            // the ProtocolRevision test that decides whether the Current_Command_Priority row is
            // added.
            BACnetIPBaseData tmpTableFromUserProgramBaseData = tmpTableFromUserProgram.GetBacnetIPBaseData();
            BACnetIPBaseData tmpTableFromPLCProgramBaseData = tmpTableFromPLCProgram.GetBacnetIPBaseData();

            if (dataCountFromUser < dataCountFromPLC)
            {
                maxDataCount = dataCountFromPLC;
            }

            BACnetIPBinaryOutputData tmpDataFromUser = null;
            BACnetIPBinaryOutputData tmpDataFromPLC = null;

            bool isExistDataFromUser = true;
            bool isExistDataFromPLC = true;

            for (int v = 0; v < maxDataCount; v++)
            {
                // Each index gets its own group row with empty columns; its children carry the
                // compared values.
                ICompareResultRow childNode1 = new CompareResultRow("Binary Output Object", string.Empty, string.Empty);

                // Resetting the references and flags per iteration keeps an absent side empty
                // instead of showing the previous index's object.
                tmpDataFromUser = null;
                tmpDataFromPLC = null;

                isExistDataFromUser = true;
                isExistDataFromPLC = true;

                // The getter runs only for indices inside each table's count. Beyond it, the side
                // stays null and is reported as absent through the flags below.
                if (v < dataCountFromUser)
                {
                    tmpDataFromUser = tmpTableFromUserProgram.GetBACnetIPBinaryOutputData(v);
                }

                if (v < dataCountFromPLC)
                {
                    tmpDataFromPLC = tmpTableFromPLCProgram.GetBACnetIPBinaryOutputData(v);
                }

                // A null result, whether past the end or returned by the getter, turns off every
                // read for that side in this group. Each property row then shows an empty string
                // in that column.
                if (tmpDataFromUser == null)
                {
                    isExistDataFromUser = false;
                }

                if (tmpDataFromPLC == null)
                {
                    isExistDataFromPLC = false;
                }

                // The reset, fill and add steps repeat for every property so that an absent side
                // never inherits the previous row's text.
                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Identifier;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Identifier;
                }


                childNode1.AddChildNode(new CompareResultRow("Object_Identifier", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Name;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Name;
                }

                childNode1.AddChildNode(new CompareResultRow("Object_Name", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Type;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Type;
                }

                childNode1.AddChildNode(new CompareResultRow("Object_Type", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                // Only the device associated with the present value is compared for output
                // objects. No row shows an ACTIVE/INACTIVE present value.
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Present_Value_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Present_Value_Device;
                }

                childNode1.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1"), valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Description;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Description;
                }

                childNode1.AddChildNode(new CompareResultRow("Description", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Device_Type;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Device_Type;
                }

                childNode1.AddChildNode(new CompareResultRow("Device_Type", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Status_Flags;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Status_Flags;
                }

                childNode1.AddChildNode(new CompareResultRow("Status_Flags", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Status_Flags_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Status_Flags_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Status_Flags(Device)", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                // Event_State is the fixed text "Normal" for any existing side. It can differ only
                // when one side has no object at this index.
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = "Normal";
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "Normal";
                }

                childNode1.AddChildNode(new CompareResultRow("Event_State", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Reliability codes are compared by the names GetReliabilityName returns, not
                    // by their raw values.
                    valueFromUserProgram = BACnet_ReliabilityInfo.GetReliabilityName(tmpDataFromUser.Reliability);
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = BACnet_ReliabilityInfo.GetReliabilityName(tmpDataFromPLC.Reliability);
                }

                childNode1.AddChildNode(new CompareResultRow("Reliability", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Reliability_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Reliability_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Reliability(Device)", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Out_Of_Service is shown through ToString, in that type's default string
                    // form.
                    valueFromUserProgram = tmpDataFromUser.Out_Of_Service.ToString();
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Out_Of_Service.ToString();
                }

                childNode1.AddChildNode(new CompareResultRow("Out_Of_Service", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Out_Of_Service_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Out_Of_Service_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Polarity true shows "reverse", false shows "normal", and an absent side
                    // shows empty.
                    valueFromUserProgram = "normal";

                    if (tmpDataFromUser.Polarity == true)
                    {
                        valueFromUserProgram = "reverse";
                    }
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "normal";

                    if (tmpDataFromPLC.Polarity == true)
                    {
                        valueFromPLCProgram = "reverse";
                    }
                }

                childNode1.AddChildNode(new CompareResultRow("Polarity", valueFromUserProgram, valueFromPLCProgram));

                // Priority_Array is added with both columns empty. The row appears in every group
                // but never shows a difference between the two programs.
                childNode1.AddChildNode(new CompareResultRow("Priority_Array", string.Empty, string.Empty));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                // Relinquish_Default is a flag shown as "ACTIVE" when true and "INACTIVE"
                // otherwise, the same convention the binary input compare uses for Present_Value.
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = "INACTIVE";
                    if (tmpDataFromUser.Relinquish_Default == true)
                    {
                        valueFromUserProgram = "ACTIVE";
                    }
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "INACTIVE";
                    if (tmpDataFromPLC.Relinquish_Default == true)
                    {
                        valueFromPLCProgram = "ACTIVE";
                    }
                }

                childNode1.AddChildNode(new CompareResultRow("Relinquish_Default", valueFromUserProgram, valueFromPLCProgram));

                // The Current_Command_Priority row is added when either table's ProtocolRevision
                // is nonzero. Because the base data was read once before the loop, the decision is
                // the same for every group. For example, revision 0 on the user side and a nonzero
                // revision on the PLC side adds the row to every group, even to groups where only
                // one side has an object. Its columns are always empty, so it only changes the row
                // count: 17 rows per group without it, 18 with it.
                if (tmpTableFromUserProgramBaseData.ProtocolRevision != 0 || tmpTableFromPLCProgramBaseData.ProtocolRevision != 0)
                {
                    childNode1.AddChildNode(new CompareResultRow("Current_Command_Priority", string.Empty, string.Empty));
                }

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // The unsubscribed COV integer maps to text: 0 gives the disabled text, 1
                    // gives the enabled text, and any other value shows the object's
                    // Unsubscribed_COV_Device string.
                    enableDisableUnsubCovFlagFromUserProgram = tmpDataFromUser.Unsubscribed_COV;

                    switch (enableDisableUnsubCovFlagFromUserProgram)
                    {
                        case 0:
                            valueFromUserProgram = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            valueFromUserProgram = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            valueFromUserProgram = tmpDataFromUser.Unsubscribed_COV_Device;
                            break;
                    }
                }

                if (isExistDataFromPLC)
                {
                    // The shared local is overwritten with the PLC object's value before the
                    // switch, so the user side's value has no effect here.
                    enableDisableUnsubCovFlagFromUserProgram = tmpDataFromPLC.Unsubscribed_COV;

                    switch (enableDisableUnsubCovFlagFromUserProgram)
                    {
                        case 0:
                            valueFromPLCProgram = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            valueFromPLCProgram = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            valueFromPLCProgram = tmpDataFromPLC.Unsubscribed_COV_Device;
                            break;
                    }
                }

                // The COV row is always the last property row of a binary output group, after the
                // conditional revision row.
                childNode1.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), valueFromUserProgram, valueFromPLCProgram));

                // Appending after the property rows keeps each group complete when it is attached,
                // with groups in ascending index order.
                compareResultRow.AddChildNode(childNode1);
            }
        }
        #endregion
        #region CompareBACnetIPBinaryValueObject
        /// <summary>
        /// Appends one "Binary Value Object" group per index, using the same position matching and
        /// text conversions as the other two compares. It adds a top-device row right after the
        /// present-value device row. It has no Device_Type row and no Polarity row. Like the output
        /// compare, it adds Priority_Array, Relinquish_Default and the revision-dependent
        /// Current_Command_Priority row. This gives 16 property rows per group, or 17 with the
        /// revision row.
        /// </summary>
        public void CompareBACnetIPBinaryValueObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            ILadder userProgram = compareResult.UserProgram as ILadder;
            ILadder plcProgram = compareResult.PLCProgram as ILadder;

            BACnetIPDataTable tmpTableFromUserProgram = userProgram.BACnetIPDataTableData as BACnetIPDataTable;
            BACnetIPDataTable tmpTableFromPLCProgram = plcProgram.BACnetIPDataTableData as BACnetIPDataTable;

            string valueFromUserProgram = "";
            string valueFromPLCProgram = "";

            string strEnable = LoadString("IDS_ENABLED");
            string strDisable = LoadString("IDS_DISABLED");

            int enableDisableUnsubCovFlagFromUserProgram;

            // The group count is the larger of the two binary value counts. Equal counts give one
            // group per object with both columns filled, unless a getter returns null.
            int dataCountFromUser = tmpTableFromUserProgram.GetBACnetIPBinaryValueDataCount();
            int dataCountFromPLC = tmpTableFromPLCProgram.GetBACnetIPBinaryValueDataCount();
            int maxDataCount = dataCountFromUser;

            // Both base data objects are read once and used only for the ProtocolRevision test
            // near the end of each group.
            BACnetIPBaseData tmpTableFromUserProgramBaseData = tmpTableFromUserProgram.GetBacnetIPBaseData();
            BACnetIPBaseData tmpTableFromPLCProgramBaseData = tmpTableFromPLCProgram.GetBacnetIPBaseData();

            if (dataCountFromUser < dataCountFromPLC)
            {
                maxDataCount = dataCountFromPLC;
            }

            BACnetIPBinaryValueData tmpDataFromUser = null;
            BACnetIPBinaryValueData tmpDataFromPLC = null;

            bool isExistDataFromUser = true;
            bool isExistDataFromPLC = true;

            for (int v = 0; v < maxDataCount; v++)
            {
                // One group row per index; its own columns are empty.
                ICompareResultRow childNode1 = new CompareResultRow("Binary Value Object", string.Empty, string.Empty);

                // Resetting per iteration keeps an earlier index's object from appearing on a side
                // that has none at this index.
                tmpDataFromUser = null;
                tmpDataFromPLC = null;

                isExistDataFromUser = true;
                isExistDataFromPLC = true;

                // Each getter is called only for indices within that table's own count.
                if (v < dataCountFromUser)
                {
                    tmpDataFromUser = tmpTableFromUserProgram.GetBACnetIPBinaryValueData(v);
                }

                if (v < dataCountFromPLC)
                {
                    tmpDataFromPLC = tmpTableFromPLCProgram.GetBACnetIPBinaryValueData(v);
                }

                // A null reference on either side blanks every property column for that side in
                // this group.
                if (tmpDataFromUser == null)
                {
                    isExistDataFromUser = false;
                }

                if (tmpDataFromPLC == null)
                {
                    isExistDataFromPLC = false;
                }

                // Each property repeats the reset, fill and add steps, so absent sides stay empty
                // strings.
                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Identifier;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Identifier;
                }


                childNode1.AddChildNode(new CompareResultRow("Object_Identifier", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Name;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Name;
                }

                childNode1.AddChildNode(new CompareResultRow("Object_Name", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Object_Type;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Object_Type;
                }

                childNode1.AddChildNode(new CompareResultRow("Object_Type", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // The present value is compared only through its associated device text. No
                    // ACTIVE/INACTIVE row exists for binary value objects.
                    valueFromUserProgram = tmpDataFromUser.Present_Value_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Present_Value_Device;
                }

                childNode1.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1"), valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // The top device is compared as stored text under a label read from the
                    // multi-language resource. This row appears only in binary value groups.
                    valueFromUserProgram = tmpDataFromUser.Present_Value_TopDevice;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Present_Value_TopDevice;
                }

                childNode1.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1"), valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Description;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Description;
                }

                childNode1.AddChildNode(new CompareResultRow("Description", valueFromUserProgram, valueFromPLCProgram));

                // Status flags follow Description directly here, because binary value groups have
                // no Device_Type row.
                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Status_Flags;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Status_Flags;
                }

                childNode1.AddChildNode(new CompareResultRow("Status_Flags", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Status_Flags_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Status_Flags_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Status_Flags(Device)", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Event_State is the fixed text "Normal" for any existing side, so it differs
                    // only when one side is absent.
                    valueFromUserProgram = "Normal";
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "Normal";
                }

                childNode1.AddChildNode(new CompareResultRow("Event_State", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Reliability is compared through the names GetReliabilityName returns for
                    // each code.
                    valueFromUserProgram = BACnet_ReliabilityInfo.GetReliabilityName(tmpDataFromUser.Reliability);
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = BACnet_ReliabilityInfo.GetReliabilityName(tmpDataFromPLC.Reliability);
                }

                childNode1.AddChildNode(new CompareResultRow("Reliability", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Reliability_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Reliability_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Reliability(Device)", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Out_Of_Service uses its type's ToString form. No Polarity row follows it for
                    // binary value objects.
                    valueFromUserProgram = tmpDataFromUser.Out_Of_Service.ToString();
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Out_Of_Service.ToString();
                }

                childNode1.AddChildNode(new CompareResultRow("Out_Of_Service", valueFromUserProgram, valueFromPLCProgram));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = tmpDataFromUser.Out_Of_Service_Device;
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = tmpDataFromPLC.Out_Of_Service_Device;
                }

                childNode1.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", valueFromUserProgram, valueFromPLCProgram));

                // Priority_Array is a label-only row with both columns empty, so it never shows a
                // difference.
                childNode1.AddChildNode(new CompareResultRow("Priority_Array", string.Empty, string.Empty));

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                // Relinquish_Default shows "ACTIVE" when true and "INACTIVE" otherwise, and an
                // absent side shows empty.
                if (isExistDataFromUser)
                {
                    valueFromUserProgram = "INACTIVE";
                    if (tmpDataFromUser.Relinquish_Default == true)
                    {
                        valueFromUserProgram = "ACTIVE";
                    }
                }

                if (isExistDataFromPLC)
                {
                    valueFromPLCProgram = "INACTIVE";
                    if (tmpDataFromPLC.Relinquish_Default == true)
                    {
                        valueFromPLCProgram = "ACTIVE";
                    }
                }

                childNode1.AddChildNode(new CompareResultRow("Relinquish_Default", valueFromUserProgram, valueFromPLCProgram));

                // The Current_Command_Priority row follows the same rule as in the output compare:
                // it is present in every group when either revision is nonzero and absent from all
                // groups when both are 0. Its columns are always empty.
                if (tmpTableFromUserProgramBaseData.ProtocolRevision != 0 || tmpTableFromPLCProgramBaseData.ProtocolRevision != 0)
                {
                    childNode1.AddChildNode(new CompareResultRow("Current_Command_Priority", string.Empty, string.Empty));
                }

                valueFromUserProgram = "";
                valueFromPLCProgram = "";
                if (isExistDataFromUser)
                {
                    // Unsubscribed COV maps 0 to the disabled text and 1 to the enabled text. Any
                    // other value shows the Unsubscribed_COV_Device string.
                    enableDisableUnsubCovFlagFromUserProgram = tmpDataFromUser.Unsubscribed_COV;

                    switch (enableDisableUnsubCovFlagFromUserProgram)
                    {
                        case 0:
                            valueFromUserProgram = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            valueFromUserProgram = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            valueFromUserProgram = tmpDataFromUser.Unsubscribed_COV_Device;
                            break;
                    }
                }

                if (isExistDataFromPLC)
                {
                    // The shared local is reassigned from the PLC object before its switch, so the
                    // two sides are mapped independently.
                    enableDisableUnsubCovFlagFromUserProgram = tmpDataFromPLC.Unsubscribed_COV;

                    switch (enableDisableUnsubCovFlagFromUserProgram)
                    {
                        case 0:
                            valueFromPLCProgram = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            valueFromPLCProgram = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            valueFromPLCProgram = tmpDataFromPLC.Unsubscribed_COV_Device;
                            break;
                    }
                }

                childNode1.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), valueFromUserProgram, valueFromPLCProgram));

                // The finished group is attached last, so the caller's row receives the binary
                // value groups in ascending index order.
                compareResultRow.AddChildNode(childNode1);
            }
        }
        #endregion
        #endregion
    }
}
