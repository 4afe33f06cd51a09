/*
 * Builds a side-by-side comparison tree of BACnet/IP analog output and analog value objects for
 * the FC6A function area settings. Each method takes the project (user) program and the controller
 * (PLC) program from the same compare result and casts both to ladders. It reads each side's
 * BACnet/IP data table and walks the two object tables by index, up to the larger count. For each
 * index it builds a parent row, fills child rows with the project's value on the left and the
 * controller's value on the right, and leaves a side blank when its object is missing. It then
 * attaches the parent to the caller's row. The two methods share no fields, and each reads
 * everything it needs from compareResult on every call, so they can be called in either order.
 */
using System;
using System.Xml.Serialization;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.BACNet;
using WLRNV4CommonDialog.BACNet.DataClasses;
using WLRNV4CommonDialog.Constants;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        /// <summary>
        /// Builds one "Analog Output Object" node per table index under compareResultRow, with the
        /// project's value on the left and the controller's value on the right. Objects are paired
        /// by position, not by identifier, so an object inserted in the middle of one table shifts
        /// every later pair.
        /// </summary>
        public void CompareBACnetIPAnalogOutputObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // Side 1 is always the project being edited and side 2 is always the program read from
            // the controller. Every row below keeps that left/right order. These direct casts
            // throw InvalidCastException if either program is not an ILadder.
            var userProgram = (CommonInterfaces.RungManagement.ILadder)(compareResult.UserProgram);
            var plcProgram = (CommonInterfaces.RungManagement.ILadder)(compareResult.PLCProgram);
            // The table casts are direct too, so a data table of another type throws
            // InvalidCastException. A null BACnetIPDataTableData passes the cast and then throws
            // NullReferenceException at the first count call below.
            var bacnetsetting1 = (BACnetIPDataTable)(userProgram.BACnetIPDataTableData);
            var bacnetsetting2 = (BACnetIPDataTable)(plcProgram.BACnetIPDataTableData);
            // strValue1 and strValue2 are scratch values reused by every row. Each row block below
            // resets or assigns both before the row is built, so a row never carries over text
            // from the row above it.
            string strValue1 = "";
            string strValue2 = "";

            // These labels are loaded once per call, before the loop. lblDisabled replaces the
            // coefficient text on any side whose coefficient is turned off.
            string lblEnabled = LoadString("IDS_ENABLED");
            string lblDisabled = LoadString("IDS_DISABLED");

            // intValue holds the number being switched on in the conversion-type and
            // Unsubscribed_COV blocks. It is assigned again before each switch, so its value means
            // nothing between rows.
            int intValue = 0;

            // The loop runs to the larger of the two counts, so objects that exist on only one
            // side still get a node. For example, with counts 3 and 5 the loop builds 5 nodes, and
            // nodes 3 and 4 show empty strings on the left.
            int tableCount1 = bacnetsetting1.GetBACnetIPAnalogOutputDataCount();
            int tableCount2 = bacnetsetting2.GetBACnetIPAnalogOutputDataCount();
            // tableCount ends as the larger count, and equal counts keep tableCount1. With both
            // counts 0 the loop never runs and compareResultRow gets no children from this call.
            int tableCount = tableCount1;

            if (tableCount1 < tableCount2) tableCount = tableCount2;

            // ProtocolRevision from these base settings decides whether the Min_Pres_Value,
            // Max_Pres_Value and Current_Command_Priority rows appear. Each side is checked on its
            // own.
            BACnetIPBaseData bacnetipAnalogOutputSetting1 = bacnetsetting1.GetBacnetIPBaseData();
            // Both base settings are read once, outside the loop, so the same revision decision
            // applies to every object node built in this call. If either call returned null, the
            // first ProtocolRevision check would throw, but only once the loop has at least one
            // pass.
            BACnetIPBaseData bacnetipAnalogOutputSetting2 = bacnetsetting2.GetBacnetIPBaseData();

            BACnetIPAnalogOutputData data1 = null;
            // These are declared outside the loop but set again at the start of every pass, so
            // they only ever refer to the current index.
            BACnetIPAnalogOutputData data2 = null;

            // isPresent1 and isPresent2 guard every property read below. Each row reads a data
            // object only when its flag is true, so a missing side is never dereferenced.
            bool isPresent1 = true;
            bool isPresent2 = true;

            for (int i = 0; i < tableCount; i++)
            {
                // Each pass creates a new parent row with empty values. Its label is a fixed
                // English string, while some child labels below come from resource keys.
                CompareResultRow rootNode = new CompareResultRow("Analog Output Object", string.Empty, string.Empty);

                // Reset on every pass so that a side with no object at this index cannot show the
                // previous index's values.
                data1 = null;
                data2 = null;

                isPresent1 = true;
                isPresent2 = true;

                if (i < tableCount1)
                {
                    // The cast assumes the entry at index i is a BACnetIPAnalogOutputData. An
                    // entry of another type throws InvalidCastException here and stops the whole
                    // comparison.
                    data1 = (BACnetIPAnalogOutputData)(bacnetsetting1.GetBACnetIPAnalogOutputData(i));
                }
                // The i < tableCount2 guard keeps the shorter table from being asked for an index
                // past its end. For example, with counts 5 and 3, indexes 3 and 4 are never
                // requested from the controller's table.
                if (i < tableCount2)
                {
                    data2 = (BACnetIPAnalogOutputData)(bacnetsetting2.GetBACnetIPAnalogOutputData(i));
                }

                // A null entry from the table is treated the same as an index past the end, so
                // that side shows only empty strings.
                if (data1 == null) isPresent1 = false;
                if (data2 == null) isPresent2 = false;

                // Object_Identifier
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The identifier string is copied as it is. If the property is null, the row
                    // receives null rather than an empty string.
                    strValue1 = data1.Object_Identifier;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Object_Identifier;
                }
                // Plain labels such as "Object_Identifier" are fixed strings. Rows whose labels
                // come from XMLResourceManager keys are the only ones that follow the UI language.
                rootNode.AddChildNode(new CompareResultRow("Object_Identifier", strValue1, strValue2));

                // Object_Name
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    strValue1 = data1.Object_Name;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Object_Name;
                }
                rootNode.AddChildNode(new CompareResultRow("Object_Name", strValue1, strValue2));

                // Object_Type
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    strValue1 = data1.Object_Type;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Object_Type;
                }
                rootNode.AddChildNode(new CompareResultRow("Object_Type", strValue1, strValue2));

                // Present_Value
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The row under the Present_Value heading compares the Present_Value_Device
                    // text, not a numeric present value, and its label is loaded by resource key.
                    strValue1 = data1.Present_Value_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Present_Value_Device;
                }
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1"), strValue1, strValue2));

                // Conversion type of Present_Value
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The stored conversion type maps 1 to IDS_Word, 2 to IDS_Integer, 3 to
                    // IDS_DOUBLE_0 and 4 to IDS_Long. Any other number, including 0 or a negative
                    // value, falls to BACNET_NO_CONVERSION. For example, a stored 7 shows the
                    // no-conversion text.
                    intValue = data1.Present_Value_Device_ConvType;
                    switch (intValue)
                    {
                        case 1:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_Word");
                            break;
                        case 2:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_Integer");
                            break;
                        case 3:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                            break;
                        case 4:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_Long");
                            break;
                        default:
                            strValue1 = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                            break;
                    }
                }
                if (isPresent2)
                {
                    // The right side uses the same mapping as the left. When adding a case, change
                    // both switches together, or the two columns will label the same number
                    // differently.
                    intValue = data2.Present_Value_Device_ConvType;
                    switch (intValue)
                    {
                        case 1:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_Word");
                            break;
                        case 2:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_Integer");
                            break;
                        case 3:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                            break;
                        case 4:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_Long");
                            break;
                        default:
                            strValue2 = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                            break;
                    }
                }
                // Because both sides are mapped to display text first, two different unmapped
                // numbers such as 0 and 9 show the same no-conversion text and look equal in this
                // row.
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_CONVERSION_TYPE_1"), strValue1, strValue2));

                // Coefficient
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Coefficient_Value.ToString runs first and is then replaced when
                    // UseCoefficient is false, so a turned-off coefficient shows lblDisabled
                    // whatever its stored value is. For example, a value of 10 that is turned off
                    // on the left and on on the right shows the disabled label against "10".
                    strValue1 = data1.Coefficient_Value.ToString();
                    if (data1.UseCoefficient == false) strValue1 = lblDisabled;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Coefficient_Value.ToString();
                    if (data2.UseCoefficient == false) strValue2 = lblDisabled;
                }
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_COEFFICIENT_1"), strValue1, strValue2));

                //Description
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Description is copied as it is, and its row label is a fixed string.
                    strValue1 = data1.Description;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Description;
                }
                rootNode.AddChildNode(new CompareResultRow("Description", strValue1, strValue2));

                //Device_Type
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Device_Type has a row only in the analog output comparison; the analog value
                    // method has no such row.
                    strValue1 = data1.Device_Type;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Device_Type;
                }
                rootNode.AddChildNode(new CompareResultRow("Device_Type", strValue1, strValue2));

                //Status_Flags
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Status_Flags and the following Status_Flags_Device are separate strings on
                    // the data object and get separate rows, each copied as it is.
                    strValue1 = data1.Status_Flags;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Status_Flags;
                }
                rootNode.AddChildNode(new CompareResultRow("Status_Flags", strValue1, strValue2));

                //Status_Flags_Device
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    strValue1 = data1.Status_Flags_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Status_Flags_Device;
                }
                rootNode.AddChildNode(new CompareResultRow("Status_Flags(Device)", strValue1, strValue2));

                //Event_State
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Event_State is not read from the data object. Any present object shows the
                    // fixed text "Normal", so this row differs only when an object exists on one
                    // side only, for example "Normal" against an empty right side.
                    strValue1 = "Normal";
                }
                if (isPresent2)
                {
                    strValue2 = "Normal";
                }
                rootNode.AddChildNode(new CompareResultRow("Event_State", strValue1, strValue2));

                //Reliability
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // GetReliabilityName turns the stored Reliability into display text. Both
                    // sides go through the same call, so equal stored values always show equal
                    // names.
                    strValue1 = BACnet_ReliabilityInfo.GetReliabilityName(data1.Reliability);
                }
                if (isPresent2)
                {
                    strValue2 = BACnet_ReliabilityInfo.GetReliabilityName(data2.Reliability);
                }
                rootNode.AddChildNode(new CompareResultRow("Reliability", strValue1, strValue2));

                //Reliability_Device
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Reliability_Device is copied as stored, next to the named Reliability row
                    // above.
                    strValue1 = data1.Reliability_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Reliability_Device;
                }
                rootNode.AddChildNode(new CompareResultRow("Reliability(Device)", strValue1, strValue2));

                //Out_Of_Service
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // bool.ToString gives "True" or "False" regardless of UI language.
                    strValue1 = data1.Out_Of_Service.ToString();
                }
                if (isPresent2)
                {
                    // The controller's side is formatted the same way, so equal flags always show
                    // equal text.
                    strValue2 = data2.Out_Of_Service.ToString();
                }
                rootNode.AddChildNode(new CompareResultRow("Out_Of_Service", strValue1, strValue2));

                //Out_Of_Service_Device
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Out_Of_Service_Device is a string copied as it is, unlike the bool
                    // Out_Of_Service row above it.
                    strValue1 = data1.Out_Of_Service_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Out_Of_Service_Device;
                }
                rootNode.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", strValue1, strValue2));

                //Units
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // GetUnitsName turns each side's stored Units into a display name, so the row
                    // compares names, not raw stored values.
                    strValue1 = BACnet_UnitInfo.GetUnitsName(data1.Units);
                }
                if (isPresent2)
                {
                    strValue2 = BACnet_UnitInfo.GetUnitsName(data2.Units);
                }
                rootNode.AddChildNode(new CompareResultRow("Units", strValue1, strValue2));

                //Min_Pres_Value
                if (bacnetipAnalogOutputSetting1.ProtocolRevision != 0 || bacnetipAnalogOutputSetting2.ProtocolRevision != 0)
                {
                    // Each side stays blank unless its own revision is nonzero and its object is
                    // present. For example, with left revision 0, right revision nonzero and both
                    // objects present, the left is empty and the right shows its Min_Pres_Value,
                    // so the row differs even if the stored values match.
                    strValue1 = String.Empty;
                    if (bacnetipAnalogOutputSetting1.ProtocolRevision != 0)
                    {
                        if (isPresent1)
                        {
                            // ToGeneralString formats the stored value. The same helper is used
                            // for Max_Pres_Value, Resolution, Relinquish_Default and
                            // COV_Increment, so these rows format numbers the same way.
                            strValue1 = BACnetIPCommonFunction.ToGeneralString(data1.Min_Pres_Value);
                        }
                    }
                    strValue2 = String.Empty;
                    if (bacnetipAnalogOutputSetting2.ProtocolRevision != 0)
                    {
                        if (isPresent2)
                        {
                            strValue2 = BACnetIPCommonFunction.ToGeneralString(data2.Min_Pres_Value);
                        }
                    }
                    // Always true inside the enclosing block, so the row is added whenever the
                    // block runs.
                    if (bacnetipAnalogOutputSetting1.ProtocolRevision != 0 || bacnetipAnalogOutputSetting2.ProtocolRevision != 0)
                    {
                        rootNode.AddChildNode(new CompareResultRow("Min_Pres_Value", strValue1, strValue2));
                    }
                }

                //Max_Pres_Value
                if (bacnetipAnalogOutputSetting1.ProtocolRevision != 0 || bacnetipAnalogOutputSetting2.ProtocolRevision != 0)
                {
                    // Max_Pres_Value follows exactly the same revision and presence rules as
                    // Min_Pres_Value above. The two rows are added together or not at all, before
                    // Resolution.
                    strValue1 = String.Empty;
                    if (bacnetipAnalogOutputSetting1.ProtocolRevision != 0)
                    {
                        if (isPresent1)
                        {
                            strValue1 = BACnetIPCommonFunction.ToGeneralString(data1.Max_Pres_Value);
                        }
                    }
                    strValue2 = String.Empty;
                    if (bacnetipAnalogOutputSetting2.ProtocolRevision != 0)
                    {
                        if (isPresent2)
                        {
                            strValue2 = BACnetIPCommonFunction.ToGeneralString(data2.Max_Pres_Value);
                        }
                    }
                    if (bacnetipAnalogOutputSetting1.ProtocolRevision != 0 || bacnetipAnalogOutputSetting2.ProtocolRevision != 0)
                    {
                        rootNode.AddChildNode(new CompareResultRow("Max_Pres_Value", strValue1, strValue2));
                    }
                }

                //Resolution
                strValue1 = isPresent1 ? BACnetIPCommonFunction.ToGeneralString(data1.Resolution) : String.Empty;
                // Resolution ignores ProtocolRevision. The conditional expression gives
                // String.Empty for a missing side instead of reading through a null data object.
                strValue2 = isPresent2 ? BACnetIPCommonFunction.ToGeneralString(data2.Resolution) : String.Empty;
                rootNode.AddChildNode(new CompareResultRow("Resolution", strValue1, strValue2));

                //Priority_Array
                rootNode.AddChildNode(new CompareResultRow("Priority_Array", string.Empty, string.Empty));

                // The Priority_Array row just added has empty values on both sides, so it always
                // matches. Relinquish_Default and COV_Increment follow it and, like Resolution,
                // are shown whatever the revision.
                strValue1 = isPresent1 ? BACnetIPCommonFunction.ToGeneralString(data1.Relinquish_Default) : String.Empty;
                strValue2 = isPresent2 ? BACnetIPCommonFunction.ToGeneralString(data2.Relinquish_Default) : String.Empty;
                rootNode.AddChildNode(new CompareResultRow("Relinquish_Default", strValue1, strValue2));

                // A missing side gets String.Empty here, which is the same blank as the reset rows
                // above.
                strValue1 = isPresent1 ? BACnetIPCommonFunction.ToGeneralString(data1.COV_Increment) : String.Empty;
                strValue2 = isPresent2 ? BACnetIPCommonFunction.ToGeneralString(data2.COV_Increment) : String.Empty;
                rootNode.AddChildNode(new CompareResultRow("COV_Increment", strValue1, strValue2));

                // This is a heading-only row with empty values, added under the same revision rule
                // as Min_Pres_Value and Max_Pres_Value.
                if (bacnetipAnalogOutputSetting1.ProtocolRevision != 0 || bacnetipAnalogOutputSetting2.ProtocolRevision != 0)
                {
                    rootNode.AddChildNode(new CompareResultRow("Current_Command_Priority", string.Empty, string.Empty));
                }

                //Unsubscribed_COV
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Unsubscribed_COV 0 shows the string loaded for
                    // BACNET_DISALBE_UNSUBSCRIBED_COV_0, and 1 shows the one for
                    // BACNET_ENABLE_UNSUBSCRIBED_COV_0. Any other number shows that object's own
                    // Unsubscribed_COV_Device text, so a stored 2 shows whatever that string
                    // holds.
                    intValue = data1.Unsubscribed_COV;
                    switch (intValue)
                    {
                        case 0:
                            strValue1 = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            strValue1 = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            strValue1 = data1.Unsubscribed_COV_Device;
                            break;
                    }
                }
                if (isPresent2)
                {
                    // The right side uses the same three-way choice. Keep both switches in step,
                    // or equal settings could show different text.
                    intValue = data2.Unsubscribed_COV;
                    switch (intValue)
                    {
                        case 0:
                            strValue2 = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            strValue2 = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            strValue2 = data2.Unsubscribed_COV_Device;
                            break;
                    }
                }
                // This label comes from a resource key, so it follows the UI language like the
                // conversion-type and coefficient labels.
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), strValue1, strValue2));

                // The node is attached only after all of its rows are added, and rows appear in
                // the order they are added here.
                compareResultRow.AddChildNode(rootNode);
            }

        }

        /// <summary>
        /// Builds one "Analog Value Object" node per table index under compareResultRow, with the
        /// project's value on the left and the controller's value on the right. It follows the same
        /// pairing rules as the analog output comparison, but its rows differ: it adds a
        /// priority-and-trigger device row, has no Device_Type row, and puts Min_Pres_Value and
        /// Max_Pres_Value after COV_Increment instead of before Resolution.
        /// </summary>
        public void CompareBACnetIPAnalogValueObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // The casts and the left/right order are the same as in the analog output comparison.
            // A compare result whose programs are not ILadder throws InvalidCastException here,
            // before any row is built.
            var userProgram = (CommonInterfaces.RungManagement.ILadder)(compareResult.UserProgram);
            var plcProgram = (CommonInterfaces.RungManagement.ILadder)(compareResult.PLCProgram);
            var bacnetsetting1 = (BACnetIPDataTable)(userProgram.BACnetIPDataTableData);
            var bacnetsetting2 = (BACnetIPDataTable)(plcProgram.BACnetIPDataTableData);
            string strValue1 = "";
            string strValue2 = "";

            // lblDisabled is loaded once per call and replaces the coefficient text when a side's
            // coefficient is turned off.
            string lblEnabled = LoadString("IDS_ENABLED");
            string lblDisabled = LoadString("IDS_DISABLED");

            int intValue = 0;

            // The loop runs to the larger of the two counts. For example, with counts 2 and 0 the
            // loop builds 2 nodes whose right side is entirely blank.
            int tableCount1 = bacnetsetting1.GetBACnetIPAnalogValueDataCount();
            int tableCount2 = bacnetsetting2.GetBACnetIPAnalogValueDataCount();
            // tableCount starts from the project's count and is raised only when the controller's
            // table is longer.
            int tableCount = tableCount1;

            if (tableCount1 < tableCount2) tableCount = tableCount2;

            BACnetIPBaseData bacnetipAnalogValueSetting1 = bacnetsetting1.GetBacnetIPBaseData();
            // The revision values read here decide, for every node in this call, whether the
            // Min_Pres_Value, Max_Pres_Value and Current_Command_Priority rows appear.
            BACnetIPBaseData bacnetipAnalogValueSetting2 = bacnetsetting2.GetBacnetIPBaseData();

            BACnetIPAnalogValueData data1 = null;
            BACnetIPAnalogValueData data2 = null;

            bool isPresent1 = true;
            bool isPresent2 = true;

            for (int i = 0; i < tableCount; i++)
            {
                // A new parent row is created on every pass with the fixed label "Analog Value
                // Object" and empty values of its own.
                CompareResultRow rootNode = new CompareResultRow("Analog Value Object", string.Empty, string.Empty);

                // Reset on every pass so that a side with no object at this index cannot show the
                // previous index's values.
                data1 = null;
                data2 = null;

                isPresent1 = true;
                isPresent2 = true;

                if (i < tableCount1)
                {
                    // The cast assumes the entry at i is a BACnetIPAnalogValueData. Any other type
                    // throws InvalidCastException.
                    data1 = (BACnetIPAnalogValueData)(bacnetsetting1.GetBACnetIPAnalogValueData(i));
                }
                // Indexes at or past tableCount2 leave data2 null, which makes the controller's
                // side blank for this node.
                if (i < tableCount2)
                {
                    data2 = (BACnetIPAnalogValueData)(bacnetsetting2.GetBACnetIPAnalogValueData(i));
                }

                // A null entry is treated the same as an index past the end of that side's table.
                if (data1 == null) isPresent1 = false;
                if (data2 == null) isPresent2 = false;

                // Object_Identifier
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Object_Identifier is copied as it is. Objects are paired by index, so
                    // differing identifiers here usually mean the two tables are out of step.
                    strValue1 = data1.Object_Identifier;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Object_Identifier;
                }
                rootNode.AddChildNode(new CompareResultRow("Object_Identifier", strValue1, strValue2));

                // Object_Name
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    strValue1 = data1.Object_Name;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Object_Name;
                }
                rootNode.AddChildNode(new CompareResultRow("Object_Name", strValue1, strValue2));

                // Object_Type
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    strValue1 = data1.Object_Type;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Object_Type;
                }
                rootNode.AddChildNode(new CompareResultRow("Object_Type", strValue1, strValue2));

                // Present_Value
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The row under the Present_Value heading compares the device text
                    // Present_Value_Device, under a localized label.
                    strValue1 = data1.Present_Value_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Present_Value_Device;
                }
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1"), strValue1, strValue2));

                // Priority and Trigger
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The priority-and-trigger row compares Present_Value_TopDevice. This row
                    // exists only in the analog value comparison.
                    strValue1 = data1.Present_Value_TopDevice;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Present_Value_TopDevice;
                }
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1"), strValue1, strValue2));

                // Conversion type of Present_Value
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The mapping matches the analog output comparison: 1 to IDS_Word, 2 to
                    // IDS_Integer, 3 to IDS_DOUBLE_0, 4 to IDS_Long, and anything else to
                    // BACNET_NO_CONVERSION.
                    intValue = data1.Present_Value_Device_ConvType;
                    switch (intValue)
                    {
                        case 1:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_Word");
                            break;
                        case 2:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_Integer");
                            break;
                        case 3:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                            break;
                        case 4:
                            strValue1 = XMLResourceManager.Default.GetMLString("IDS_Long");
                            break;
                        default:
                            strValue1 = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                            break;
                    }
                }
                if (isPresent2)
                {
                    // The controller's side uses the same mapping, so equal stored numbers always
                    // show equal text.
                    intValue = data2.Present_Value_Device_ConvType;
                    switch (intValue)
                    {
                        case 1:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_Word");
                            break;
                        case 2:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_Integer");
                            break;
                        case 3:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0");
                            break;
                        case 4:
                            strValue2 = XMLResourceManager.Default.GetMLString("IDS_Long");
                            break;
                        default:
                            strValue2 = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION");
                            break;
                    }
                }
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_CONVERSION_TYPE_1"), strValue1, strValue2));

                // Coefficient
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The value is formatted first and replaced by lblDisabled when UseCoefficient
                    // is false. Two turned-off coefficients therefore match even when their stored
                    // values differ, for example 2 and 5.
                    strValue1 = data1.Coefficient_Value.ToString();
                    if (data1.UseCoefficient == false) strValue1 = lblDisabled;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Coefficient_Value.ToString();
                    if (data2.UseCoefficient == false) strValue2 = lblDisabled;
                }
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_COEFFICIENT_1"), strValue1, strValue2));

                //Description
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Description is copied as it is; there is no Device_Type row after it in this
                    // method.
                    strValue1 = data1.Description;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Description;
                }
                rootNode.AddChildNode(new CompareResultRow("Description", strValue1, strValue2));

                //Status_Flags
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Status_Flags and the Status_Flags_Device row after it are separate strings,
                    // each copied as it is.
                    strValue1 = data1.Status_Flags;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Status_Flags;
                }
                rootNode.AddChildNode(new CompareResultRow("Status_Flags", strValue1, strValue2));

                //Status_Flags_Device
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    strValue1 = data1.Status_Flags_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Status_Flags_Device;
                }
                rootNode.AddChildNode(new CompareResultRow("Status_Flags(Device)", strValue1, strValue2));

                //Event_State
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // The fixed text "Normal" is shown for any present object, so this row shows a
                    // difference only when one side has no object at this index.
                    strValue1 = "Normal";
                }
                if (isPresent2)
                {
                    strValue2 = "Normal";
                }
                rootNode.AddChildNode(new CompareResultRow("Event_State", strValue1, strValue2));

                //Reliability
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Both sides go through GetReliabilityName, so the row compares display names.
                    strValue1 = BACnet_ReliabilityInfo.GetReliabilityName(data1.Reliability);
                }
                if (isPresent2)
                {
                    strValue2 = BACnet_ReliabilityInfo.GetReliabilityName(data2.Reliability);
                }
                rootNode.AddChildNode(new CompareResultRow("Reliability", strValue1, strValue2));

                //Reliability_Device
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Reliability_Device is copied as stored.
                    strValue1 = data1.Reliability_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Reliability_Device;
                }
                rootNode.AddChildNode(new CompareResultRow("Reliability(Device)", strValue1, strValue2));

                //Out_Of_Service
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // bool.ToString gives "True" or "False" whatever the UI language.
                    strValue1 = data1.Out_Of_Service.ToString();
                }
                if (isPresent2)
                {
                    strValue2 = data2.Out_Of_Service.ToString();
                }
                rootNode.AddChildNode(new CompareResultRow("Out_Of_Service", strValue1, strValue2));

                //Out_Of_Service_Device
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Out_Of_Service_Device is a string copied as it is.
                    strValue1 = data1.Out_Of_Service_Device;
                }
                if (isPresent2)
                {
                    strValue2 = data2.Out_Of_Service_Device;
                }
                rootNode.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", strValue1, strValue2));

                //Units
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // Units are shown by name through GetUnitsName on both sides.
                    strValue1 = BACnet_UnitInfo.GetUnitsName(data1.Units);
                }
                if (isPresent2)
                {
                    strValue2 = BACnet_UnitInfo.GetUnitsName(data2.Units);
                }
                rootNode.AddChildNode(new CompareResultRow("Units", strValue1, strValue2));

                //Priority_Array
                rootNode.AddChildNode(new CompareResultRow("Priority_Array", string.Empty, string.Empty));

                // The Priority_Array row above always has empty values. Relinquish_Default and
                // COV_Increment that follow ignore ProtocolRevision and are blank only for a
                // missing side.
                strValue1 = isPresent1 ? BACnetIPCommonFunction.ToGeneralString(data1.Relinquish_Default) : String.Empty;
                strValue2 = isPresent2 ? BACnetIPCommonFunction.ToGeneralString(data2.Relinquish_Default) : String.Empty;
                rootNode.AddChildNode(new CompareResultRow("Relinquish_Default", strValue1, strValue2));

                // COV_Increment comes before the revision-gated Min_Pres_Value and Max_Pres_Value
                // rows in this method.
                strValue1 = isPresent1 ? BACnetIPCommonFunction.ToGeneralString(data1.COV_Increment) : String.Empty;
                strValue2 = isPresent2 ? BACnetIPCommonFunction.ToGeneralString(data2.COV_Increment) : String.Empty;
                rootNode.AddChildNode(new CompareResultRow("COV_Increment", strValue1, strValue2));

                //Min_Pres_Value
                if (bacnetipAnalogValueSetting1.ProtocolRevision != 0 || bacnetipAnalogValueSetting2.ProtocolRevision != 0)
                {
                    // A side's value shows only when its own revision is nonzero and its object is
                    // present. For example, with both revisions 0 the whole block is skipped and
                    // the node has no Min_Pres_Value row.
                    strValue1 = String.Empty;
                    if (bacnetipAnalogValueSetting1.ProtocolRevision != 0)
                    {
                        if (isPresent1)
                        {
                            strValue1 = BACnetIPCommonFunction.ToGeneralString(data1.Min_Pres_Value);
                        }
                    }
                    // The right side is checked against its own revision, not the left's, so one
                    // nonzero revision adds the row but fills only that side.
                    strValue2 = String.Empty;
                    if (bacnetipAnalogValueSetting2.ProtocolRevision != 0)
                    {
                        if (isPresent2)
                        {
                            strValue2 = BACnetIPCommonFunction.ToGeneralString(data2.Min_Pres_Value);
                        }
                    }
                    // Always true inside the enclosing block.
                    if (bacnetipAnalogValueSetting1.ProtocolRevision != 0 || bacnetipAnalogValueSetting2.ProtocolRevision != 0)
                    {
                        rootNode.AddChildNode(new CompareResultRow("Min_Pres_Value", strValue1, strValue2));
                    }
                }

                //Max_Pres_Value
                if (bacnetipAnalogValueSetting1.ProtocolRevision != 0 || bacnetipAnalogValueSetting2.ProtocolRevision != 0)
                {
                    // Max_Pres_Value uses the same gating as Min_Pres_Value, and its row comes
                    // directly after it.
                    strValue1 = String.Empty;
                    if (bacnetipAnalogValueSetting1.ProtocolRevision != 0)
                    {
                        if (isPresent1)
                        {
                            strValue1 = BACnetIPCommonFunction.ToGeneralString(data1.Max_Pres_Value);
                        }
                    }
                    strValue2 = String.Empty;
                    if (bacnetipAnalogValueSetting2.ProtocolRevision != 0)
                    {
                        if (isPresent2)
                        {
                            strValue2 = BACnetIPCommonFunction.ToGeneralString(data2.Max_Pres_Value);
                        }
                    }
                    if (bacnetipAnalogValueSetting1.ProtocolRevision != 0 || bacnetipAnalogValueSetting2.ProtocolRevision != 0)
                    {
                        rootNode.AddChildNode(new CompareResultRow("Max_Pres_Value", strValue1, strValue2));
                    }
                }

                //Resolution
                strValue1 = isPresent1 ? BACnetIPCommonFunction.ToGeneralString(data1.Resolution) : String.Empty;
                // Resolution comes after the gated rows here and is shown whatever the revision.
                strValue2 = isPresent2 ? BACnetIPCommonFunction.ToGeneralString(data2.Resolution) : String.Empty;
                rootNode.AddChildNode(new CompareResultRow("Resolution", strValue1, strValue2));

                // This is a heading-only row with empty values, shown when either side's revision
                // is nonzero.
                if (bacnetipAnalogValueSetting1.ProtocolRevision != 0 || bacnetipAnalogValueSetting2.ProtocolRevision != 0)
                {
                    rootNode.AddChildNode(new CompareResultRow("Current_Command_Priority", string.Empty, string.Empty));
                }

                //Unsubscribed_COV
                strValue1 = "";
                strValue2 = "";
                if (isPresent1)
                {
                    // 0 and 1 select the loaded disable or enable text, and any other number shows
                    // the object's Unsubscribed_COV_Device string.
                    intValue = data1.Unsubscribed_COV;
                    switch (intValue)
                    {
                        case 0:
                            strValue1 = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            strValue1 = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            strValue1 = data1.Unsubscribed_COV_Device;
                            break;
                    }
                }
                if (isPresent2)
                {
                    // The controller's side follows the same choice.
                    intValue = data2.Unsubscribed_COV;
                    switch (intValue)
                    {
                        case 0:
                            strValue2 = LoadString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                            break;
                        case 1:
                            strValue2 = LoadString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                            break;
                        default:
                            strValue2 = data2.Unsubscribed_COV_Device;
                            break;
                    }
                }
                // This last child row's label comes from a resource key, like the other localized
                // labels in this node.
                rootNode.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), strValue1, strValue2));

                // The node is attached after all of its rows are added, and the rows keep the
                // order in which they were added.
                compareResultRow.AddChildNode(rootNode);
            }

        }

    }

}
