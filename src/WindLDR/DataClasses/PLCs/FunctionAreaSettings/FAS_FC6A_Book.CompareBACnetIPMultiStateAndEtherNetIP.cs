/*
 * Builds compare-tree nodes that place a project's BACnet/IP multi-state objects and its
 * EtherNet/IP base settings beside the same settings read from the controller. Each method takes
 * the caller's row and the compare result, casts both programs to ILadder, and pulls the matching
 * data table from each. It then turns each property into a child row holding a caption, the
 * project text and the controller text. The three BACnet methods pair objects by list index and
 * leave blank any side that has no object at that index. The EtherNet/IP method compares one base
 * record per side and then passes the same parent row to the connection-point and target
 * comparisons. Nothing is returned; the only output is the nodes added to the caller's row, in the
 * order the calls are made.
 */
using System;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.EIP.DataClasses;
using WLRNV4CommonDialog.BACNet.DataClasses;
using WLRNV4CommonDialog.Constants;
using WindLDR.ConfigurationManagement;


namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region CompareBacnetIP
        /// <summary>
        /// Builds one "Multi-state Input Object" node per index, holding a child row for each
        /// property. Each child row carries the project value and the controller value as display
        /// strings. A missing side shows as empty.
        /// </summary>
        public void CompareBACnetIPMultiStateInputObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // Both programs are cast to ILadder. The compare result is expected to hold ladder
            // programs on both sides, or the cast throws.
            ILadder ILforUser = (ILadder)compareResult.UserProgram;
            // The controller side goes through the same cast, so a compare result whose controller
            // program is not a ladder program fails here, before any row is built.
            ILadder ILforPLC = (ILadder)compareResult.PLCProgram;

            // A table of another type makes this cast throw. A null table passes the cast but then
            // throws at the count call below, because the count is read straight from it.
            BACnetIPDataTable bacnet_ip_user = (BACnetIPDataTable)ILforUser.BACnetIPDataTableData;
            BACnetIPDataTable bacnet_ip_plc = (BACnetIPDataTable)ILforPLC.BACnetIPDataTableData;

            // Both counts are read once, before the loop. Every index test below is made against
            // these stored values rather than by asking the tables again.
            int userCount = bacnet_ip_user.GetBACnetIPMultiStateInputDataCount();
            int plcCount = bacnet_ip_plc.GetBACnetIPMultiStateInputDataCount();

            // Iterating to the larger of the two counts pairs objects by position, so an object
            // present on only one side still gets a row. With 3 user objects and 5 read from the
            // controller, indices 3 and 4 show the user column blank.
            int maxCount = Math.Max(userCount, plcCount);

            // When both tables hold no multi-state input objects, the loop never runs and the
            // caller's row gets no child for this object type.
            for (int i = 0; i < maxCount; i++)
            {
                // The object node carries empty value columns, so any difference for an object
                // shows only in its property rows and never on the node itself.
                ICompareResultRow rowRoom = new CompareResultRow("Multi-state Input Object", string.Empty, string.Empty);
                // Past the end of a list the side is set to null rather than indexed, so the
                // getter is never called with an index at or beyond its own count.
                BACnetIPMultiStateInputData bacnetIPMultiStateInputData_user = i < userCount ? bacnet_ip_user.GetBACnetIPMultiStateInputData(i) : null;
                // An in-range index whose getter returns null is treated like an index past the
                // end, through the flags below, so that side shows blank.
                BACnetIPMultiStateInputData bacnetIPMultiStateInputData_plc = i < plcCount ? bacnet_ip_plc.GetBACnetIPMultiStateInputData(i) : null;
                // Every later field is read only through these flags, so a missing object on
                // either side yields empty strings instead of a null dereference.
                bool isUserHasData = (bacnetIPMultiStateInputData_user != null);
                bool isPLCHasData = (bacnetIPMultiStateInputData_plc != null);

                // Object_Identifier is the first property row. The sequence of AddChildNode calls
                // below is the sequence in which the properties are listed under the object node,
                // so moving a block moves its row.
                string strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Object_Identifier : string.Empty;
                string strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Object_Identifier : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Identifier", strUserValue, strPLCValue));


                // Object_Name, Object_Type and Description are taken as stored strings with no
                // formatting, so each side shows exactly the text it holds.
                strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Object_Name : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Object_Name : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Name", strUserValue, strPLCValue));



                strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Object_Type : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Object_Type : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Type", strUserValue, strPLCValue));



                // Present_Value is compared for input objects, but output and value objects leave
                // this row empty on both sides.
                strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Present_Value.ToString() : string.Empty;
                // The controller side is formatted with the same ToString call, so equal present
                // values give equal text on both sides.
                strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Present_Value.ToString() : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Present_Value", strUserValue, strPLCValue));

                // The device column is shown only when its use-device flag is set. With the flag
                // off, any stored device text is not compared, so two objects that differ only in
                // an unused device show no difference.
                strUserValue = (isUserHasData && bacnetIPMultiStateInputData_user.Present_Value_usedevice) ? bacnetIPMultiStateInputData_user.Present_Value_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateInputData_plc.Present_Value_usedevice) ? bacnetIPMultiStateInputData_plc.Present_Value_Device : string.Empty;

                // This caption is looked up through XMLResourceManager.Default with a default text
                // argument, while the Enable and Disable words further down go through the
                // xmlResourceManager member.
                rowRoom.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for Present_Value"), strUserValue, strPLCValue));



                strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Description : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Description : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Description", strUserValue, strPLCValue));



                // Device_Type appears for input and output objects. The value-object comparison
                // has no such row, so its nodes are one row shorter.
                strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Device_Type : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Device_Type : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Device_Type", strUserValue, strPLCValue));



                // Status_Flags is shown as stored text. The device row that follows uses the same
                // flag-gated pattern as the Present_Value device row.
                strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Status_Flags : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Status_Flags : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Status_Flags", strUserValue, strPLCValue));

                // With Status_Flags_usedevice false, a side shows blank even when
                // Status_Flags_Device holds text. If one side has the flag on and the other off,
                // the row differs even when the device texts are equal.
                strUserValue = (isUserHasData && bacnetIPMultiStateInputData_user.Status_Flags_usedevice) ? bacnetIPMultiStateInputData_user.Status_Flags_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateInputData_plc.Status_Flags_usedevice) ? bacnetIPMultiStateInputData_plc.Status_Flags_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Status_Flags(Device)", strUserValue, strPLCValue));



                // Event_State is not read from the data. Any object that exists shows the fixed
                // text, so this row differs only when the object is missing on one side.
                strUserValue = isUserHasData ? "Normal" : string.Empty;
                // The controller side gets the same fixed text, so two existing objects always
                // match on Event_State whatever else differs.
                strPLCValue = isPLCHasData ? "Normal" : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Event_State", strUserValue, strPLCValue));

                // Reliability codes are shown by name, so two codes that map to the same name
                // compare equal here.
                strUserValue = isUserHasData ? BACnet_ReliabilityInfo.GetReliabilityName(bacnetIPMultiStateInputData_user.Reliability) : string.Empty;
                strPLCValue = isPLCHasData ? BACnet_ReliabilityInfo.GetReliabilityName(bacnetIPMultiStateInputData_plc.Reliability) : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Reliability", strUserValue, strPLCValue));

                // Reliability_Device follows the same use-device gating as the other device rows,
                // so it is blank unless Reliability_usedevice is set on that side.
                strUserValue = (isUserHasData && bacnetIPMultiStateInputData_user.Reliability_usedevice) ? bacnetIPMultiStateInputData_user.Reliability_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateInputData_plc.Reliability_usedevice) ? bacnetIPMultiStateInputData_plc.Reliability_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Reliability(Device)", strUserValue, strPLCValue));



                // The fixed "TRUE" and "FALSE" texts keep this row stable across display
                // languages.
                strUserValue = (isUserHasData ? (bacnetIPMultiStateInputData_user.Out_Of_Service ? "TRUE" : "FALSE") : string.Empty);
                // For example, a project object in service and a controller object out of service
                // show "FALSE" against "TRUE". An absent controller object shows an empty column
                // rather than "FALSE", so absence and a false value stay distinguishable.
                strPLCValue = (isPLCHasData ? (bacnetIPMultiStateInputData_plc.Out_Of_Service ? "TRUE" : "FALSE") : string.Empty);

                rowRoom.AddChildNode(new CompareResultRow("Out_Of_Service", strUserValue, strPLCValue));

                // Without parentheses this still reads as (isUserHasData &&
                // Out_Of_Service_usedevice) ? device text : empty, because && binds tighter than
                // ?:. It therefore matches the other gated device rows, and the device field is
                // never read on a null object.
                strUserValue = isUserHasData && bacnetIPMultiStateInputData_user.Out_Of_Service_usedevice ? bacnetIPMultiStateInputData_user.Out_Of_Service_Device : string.Empty;
                strPLCValue = isPLCHasData && bacnetIPMultiStateInputData_plc.Out_Of_Service_usedevice ? bacnetIPMultiStateInputData_plc.Out_Of_Service_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", strUserValue, strPLCValue));



                // The state count is shown as its ToString text, so 3 states on one side and 4 on
                // the other show "3" against "4".
                strUserValue = isUserHasData ? bacnetIPMultiStateInputData_user.Number_Of_States.ToString() : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateInputData_plc.Number_Of_States.ToString() : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Number_of_States", strUserValue, strPLCValue));



                // State texts are joined with ", " and no trailing separator, so
                // ["Off","On","Auto"] becomes "Off, On, Auto". An empty array gives an empty
                // string, the same as a missing object, so the two cases look alike in this row.
                strUserValue = string.Empty;
                if (isUserHasData)
                {
                    // The length is read whenever the object exists, so State_Text is expected to
                    // be non-null for every present object.
                    for (int j = 0; j < bacnetIPMultiStateInputData_user.State_Text.Length; j++)
                    {
                        // In C# string concatenation a null entry adds nothing, but its separator
                        // is still added. So ["A", null, "B"] becomes "A, , B", while ["A", "B"]
                        // becomes "A, B".
                        strUserValue += bacnetIPMultiStateInputData_user.State_Text[j];
                        // The separator is skipped only after the last entry. A single entry
                        // ["Off"] gives "Off" with no comma.
                        if (j < bacnetIPMultiStateInputData_user.State_Text.Length - 1)
                        {
                            strUserValue += ", ";
                        }
                    }
                }

                strPLCValue = string.Empty;
                // The controller text is built by the same loop, so identical arrays on both sides
                // always give identical strings.
                if (isPLCHasData)
                {
                    for (int j = 0; j < bacnetIPMultiStateInputData_plc.State_Text.Length; j++)
                    {
                        strPLCValue += bacnetIPMultiStateInputData_plc.State_Text[j];
                        if (j < bacnetIPMultiStateInputData_plc.State_Text.Length - 1)
                        {
                            strPLCValue += ", ";
                        }
                    }
                }

                rowRoom.AddChildNode(new CompareResultRow("State_Text", strUserValue, strPLCValue));


                // The COV text starts empty and stays empty when the object is absent, because the
                // switch runs only inside the flag check.
                strUserValue = string.Empty;
                if (isUserHasData)
                {
                    // Unsubscribed_COV is mapped as 0 to Disable, 1 to Enable and 2 to the device
                    // text. Any other value also falls to Disable through the shared default
                    // label.
                    switch (bacnetIPMultiStateInputData_user.Unsubscribed_COV)
                    {
                        case 0:
                        default:
                            {
                                // Both sides call this lookup with the same key and default text,
                                // so equal settings give equal words whatever the display
                                // language.
                                strUserValue = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable");
                                break;
                            }
                        case 1:
                            {
                                strUserValue = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable");
                                break;
                            }
                        // In mode 2 the raw device text is shown instead of a localized word, so a
                        // device mode and the Enable or Disable words compare as different
                        // strings.
                        case 2:
                            {
                                // The column takes whatever Unsubscribed_COV_Device holds, with no
                                // gating flag, unlike the other device rows.
                                strUserValue = bacnetIPMultiStateInputData_user.Unsubscribed_COV_Device;
                                break;
                            }
                    }
                }

                strPLCValue = string.Empty;
                if (isPLCHasData)
                {
                    // The controller side uses the same three-way mapping. A project in mode 1 and
                    // a controller holding 5 show Enable against Disable, because 5 falls to the
                    // default block.
                    switch (bacnetIPMultiStateInputData_plc.Unsubscribed_COV)
                    {
                        case 0:
                        default:
                            {
                                strPLCValue = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable");
                                break;
                            }
                        case 1:
                            {
                                strPLCValue = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable");
                                break;
                            }
                        case 2:
                            {
                                strPLCValue = bacnetIPMultiStateInputData_plc.Unsubscribed_COV_Device;
                                break;
                            }
                    }
                }

                // The row caption comes from the resource key alone, with no fallback text, unlike
                // the other localized captions in this method.
                rowRoom.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), strUserValue, strPLCValue));
                // The object row is attached only after all its child rows are added, so each
                // object appears as one complete node under the caller's row.
                compareResultRow.AddChildNode(rowRoom);
            }
        }

        /// <summary>
        /// Same layout as the input comparison, with three differences. Present_Value,
        /// Priority_Array and Current_Command_Priority rows are always empty on both sides.
        /// Relinquish_Default is added. The caption reads "Multi-state Output Object".
        /// </summary>
        private void CompareBACnetIPMultiStateOutputObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // The casts and table lookups match the input comparison, with the same failure when a
            // program is not a ladder program or a table is of another type.
            ILadder ILforUser = (ILadder)compareResult.UserProgram;
            ILadder ILforPLC = (ILadder)compareResult.PLCProgram;

            BACnetIPDataTable bacnet_ip_user = (BACnetIPDataTable)ILforUser.BACnetIPDataTableData;
            BACnetIPDataTable bacnet_ip_plc = (BACnetIPDataTable)ILforPLC.BACnetIPDataTableData;

            // Output objects are counted and fetched from their own list, so output indices pair
            // independently of input indices.
            int userCount = bacnet_ip_user.GetBACnetIPMultiStateOutputDataCount();
            int plcCount = bacnet_ip_plc.GetBACnetIPMultiStateOutputDataCount();

            int maxCount = Math.Max(userCount, plcCount);

            // Pairing works as in the input comparison. With 2 project outputs and none on the
            // controller, two nodes appear, each with every controller column blank.
            for (int i = 0; i < maxCount; i++)
            {
                // The object caption is fixed text and is not looked up through a resource
                // manager, unlike some of the property captions.
                ICompareResultRow rowRoom = new CompareResultRow("Multi-state Output Object", string.Empty, string.Empty);
                BACnetIPMultiStateOutputData bacnetIPMultiStateOutputData_user = i < userCount ? bacnet_ip_user.GetBACnetIPMultiStateOutputData(i) : null;
                // As for inputs, a side beyond its count is null, and every later read of that
                // side is guarded by the flags below.
                BACnetIPMultiStateOutputData bacnetIPMultiStateOutputData_plc = i < plcCount ? bacnet_ip_plc.GetBACnetIPMultiStateOutputData(i) : null;
                bool isUserHasData = (bacnetIPMultiStateOutputData_user != null);
                bool isPLCHasData = (bacnetIPMultiStateOutputData_plc != null);

                string strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Object_Identifier : string.Empty;
                string strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Object_Identifier : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Identifier", strUserValue, strPLCValue));


                strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Object_Name : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Object_Name : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Name", strUserValue, strPLCValue));



                strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Object_Type : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Object_Type : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Type", strUserValue, strPLCValue));



                // Both sides are blank whether or not the object exists, so this row never shows a
                // difference.
                strUserValue = string.Empty;
                strPLCValue = string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Present_Value", strUserValue, strPLCValue));

                // The device row is still filled from the data even though Present_Value is blank.
                // Of the Present_Value rows, it is the only one that can show a difference.
                strUserValue = (isUserHasData && bacnetIPMultiStateOutputData_user.Present_Value_usedevice) ? bacnetIPMultiStateOutputData_user.Present_Value_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateOutputData_plc.Present_Value_usedevice) ? bacnetIPMultiStateOutputData_plc.Present_Value_Device : string.Empty;

                // The same resource key and default text as in the input comparison are used, so
                // this row carries the same caption for both object types.
                rowRoom.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for Present_Value"), strUserValue, strPLCValue));



                strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Description : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Description : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Description", strUserValue, strPLCValue));



                // Output objects keep Device_Type, so output and input nodes have the same run of
                // rows from Object_Identifier to State_Text.
                strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Device_Type : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Device_Type : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Device_Type", strUserValue, strPLCValue));



                strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Status_Flags : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Status_Flags : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Status_Flags", strUserValue, strPLCValue));

                strUserValue = (isUserHasData && bacnetIPMultiStateOutputData_user.Status_Flags_usedevice) ? bacnetIPMultiStateOutputData_user.Status_Flags_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateOutputData_plc.Status_Flags_usedevice) ? bacnetIPMultiStateOutputData_plc.Status_Flags_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Status_Flags(Device)", strUserValue, strPLCValue));



                // Event_State again shows fixed text for any existing object rather than a stored
                // value, so it can only reveal an object that is present on one side only.
                strUserValue = isUserHasData ? "Normal" : string.Empty;
                strPLCValue = isPLCHasData ? "Normal" : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Event_State", strUserValue, strPLCValue));

                // Reliability goes through the same name lookup used for inputs, so both sides
                // show the text that lookup returns.
                strUserValue = isUserHasData ? BACnet_ReliabilityInfo.GetReliabilityName(bacnetIPMultiStateOutputData_user.Reliability) : string.Empty;
                strPLCValue = isPLCHasData ? BACnet_ReliabilityInfo.GetReliabilityName(bacnetIPMultiStateOutputData_plc.Reliability) : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Reliability", strUserValue, strPLCValue));

                strUserValue = (isUserHasData && bacnetIPMultiStateOutputData_user.Reliability_usedevice) ? bacnetIPMultiStateOutputData_user.Reliability_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateOutputData_plc.Reliability_usedevice) ? bacnetIPMultiStateOutputData_plc.Reliability_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Reliability(Device)", strUserValue, strPLCValue));



                // Out_Of_Service is rendered as fixed "TRUE" or "FALSE", as in the input
                // comparison.
                strUserValue = (isUserHasData ? (bacnetIPMultiStateOutputData_user.Out_Of_Service ? "TRUE" : "FALSE") : string.Empty);
                strPLCValue = (isPLCHasData ? (bacnetIPMultiStateOutputData_plc.Out_Of_Service ? "TRUE" : "FALSE") : string.Empty);

                rowRoom.AddChildNode(new CompareResultRow("Out_Of_Service", strUserValue, strPLCValue));

                // Operator precedence makes this a gated device row like the others: the device
                // text shows only when the object exists and its use-device flag is set.
                strUserValue = isUserHasData && bacnetIPMultiStateOutputData_user.Out_Of_Service_usedevice ? bacnetIPMultiStateOutputData_user.Out_Of_Service_Device : string.Empty;
                strPLCValue = isPLCHasData && bacnetIPMultiStateOutputData_plc.Out_Of_Service_usedevice ? bacnetIPMultiStateOutputData_plc.Out_Of_Service_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", strUserValue, strPLCValue));



                // Number_Of_States is shown as text, so the comparison sees the formatted count.
                strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Number_Of_States.ToString() : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Number_Of_States.ToString() : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Number_of_States", strUserValue, strPLCValue));



                // State texts are joined with ", " as for inputs. Each existing object must have a
                // non-null State_Text array, since its Length is read.
                strUserValue = string.Empty;
                if (isUserHasData)
                {
                    for (int j = 0; j < bacnetIPMultiStateOutputData_user.State_Text.Length; j++)
                    {
                        strUserValue += bacnetIPMultiStateOutputData_user.State_Text[j];
                        if (j < bacnetIPMultiStateOutputData_user.State_Text.Length - 1)
                        {
                            strUserValue += ", ";
                        }
                    }
                }

                // The controller side is reset and built by the same loop, so each column reflects
                // only its own object.
                strPLCValue = string.Empty;
                if (isPLCHasData)
                {
                    for (int j = 0; j < bacnetIPMultiStateOutputData_plc.State_Text.Length; j++)
                    {
                        strPLCValue += bacnetIPMultiStateOutputData_plc.State_Text[j];
                        if (j < bacnetIPMultiStateOutputData_plc.State_Text.Length - 1)
                        {
                            strPLCValue += ", ";
                        }
                    }
                }

                rowRoom.AddChildNode(new CompareResultRow("State_Text", strUserValue, strPLCValue));

                // Priority_Array is listed for layout only. Both columns stay empty.
                strUserValue = string.Empty;
                strPLCValue = string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Priority_Array", strUserValue, strPLCValue));



                // Relinquish_Default is compared as its ToString text, so the comparison is of the
                // formatted value.
                strUserValue = isUserHasData ? bacnetIPMultiStateOutputData_user.Relinquish_Default.ToString() : string.Empty;
                // The controller side is formatted the same way, so equal defaults give equal
                // text.
                strPLCValue = isPLCHasData ? bacnetIPMultiStateOutputData_plc.Relinquish_Default.ToString() : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Relinquish_Default", strUserValue, strPLCValue));

                // Current_Command_Priority is likewise always empty on both sides.
                strUserValue = string.Empty;
                strPLCValue = string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Current_Command_Priority", strUserValue, strPLCValue));

                // The COV mapping matches the input comparison: 0 and unknown values show Disable,
                // 1 shows Enable, and 2 shows the device text.
                strUserValue = string.Empty;
                if (isUserHasData)
                {
                    switch (bacnetIPMultiStateOutputData_user.Unsubscribed_COV)
                    {
                        case 0:
                        default:
                            {
                                // Any value other than 1 or 2, including negatives, lands on this
                                // shared block and shows Disable.
                                strUserValue = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable");
                                break;
                            }
                        case 1:
                            {
                                strUserValue = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable");
                                break;
                            }
                        case 2:
                            {
                                strUserValue = bacnetIPMultiStateOutputData_user.Unsubscribed_COV_Device;
                                break;
                            }
                    }
                }

                strPLCValue = string.Empty;
                if (isPLCHasData)
                {
                    // The controller side repeats the mapping. When both sides are in mode 2, the
                    // row compares the two raw device texts.
                    switch (bacnetIPMultiStateOutputData_plc.Unsubscribed_COV)
                    {
                        case 0:
                        default:
                            {
                                strPLCValue = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable");
                                break;
                            }
                        case 1:
                            {
                                strPLCValue = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable");
                                break;
                            }
                        case 2:
                            {
                                strPLCValue = bacnetIPMultiStateOutputData_plc.Unsubscribed_COV_Device;
                                break;
                            }
                    }
                }

                // This caption is looked up by key alone, as in the input comparison.
                rowRoom.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), strUserValue, strPLCValue));
                // Each output node is attached only after its last property row, and after every
                // earlier output node.
                compareResultRow.AddChildNode(rowRoom);
            }
        }

        /// <summary>
        /// Same layout as the output comparison, plus a top-device row under Present_Value and no
        /// Device_Type row.
        /// </summary>
        private void CompareBACnetIPMultiStateValueObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // The casts match the other two BACnet comparisons and fail the same way on unexpected
            // program or table types.
            ILadder ILforUser = (ILadder)compareResult.UserProgram;
            ILadder ILforPLC = (ILadder)compareResult.PLCProgram;

            BACnetIPDataTable bacnet_ip_user = (BACnetIPDataTable)ILforUser.BACnetIPDataTableData;
            BACnetIPDataTable bacnet_ip_plc = (BACnetIPDataTable)ILforPLC.BACnetIPDataTableData;

            // Value objects are counted from their own list and paired by index, independently of
            // the input and output lists.
            int userCount = bacnet_ip_user.GetBACnetIPMultiStateValueDataCount();
            int plcCount = bacnet_ip_plc.GetBACnetIPMultiStateValueDataCount();

            int maxCount = Math.Max(userCount, plcCount);

            // When both counts are zero, no value-object nodes are added.
            for (int i = 0; i < maxCount; i++)
            {
                // The caption is fixed and distinguishes value-object nodes from input and output
                // nodes under the same parent.
                ICompareResultRow rowRoom = new CompareResultRow("Multi-state Value Object", string.Empty, string.Empty);
                BACnetIPMultiStateValueData bacnetIPMultiStateValueData_user = i < userCount ? bacnet_ip_user.GetBACnetIPMultiStateValueData(i) : null;
                // Sides beyond their count are null, and the flags below guard every later read.
                BACnetIPMultiStateValueData bacnetIPMultiStateValueData_plc = i < plcCount ? bacnet_ip_plc.GetBACnetIPMultiStateValueData(i) : null;
                bool isUserHasData = (bacnetIPMultiStateValueData_user != null);
                bool isPLCHasData = (bacnetIPMultiStateValueData_plc != null);

                string strUserValue = isUserHasData ? bacnetIPMultiStateValueData_user.Object_Identifier : string.Empty;
                string strPLCValue = isPLCHasData ? bacnetIPMultiStateValueData_plc.Object_Identifier : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Identifier", strUserValue, strPLCValue));


                strUserValue = isUserHasData ? bacnetIPMultiStateValueData_user.Object_Name : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateValueData_plc.Object_Name : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Name", strUserValue, strPLCValue));



                strUserValue = isUserHasData ? bacnetIPMultiStateValueData_user.Object_Type : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateValueData_plc.Object_Type : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Object_Type", strUserValue, strPLCValue));



                // Present_Value is blank on both sides here, as it is for output objects, so this
                // row never shows a difference.
                strUserValue = string.Empty;
                strPLCValue = string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Present_Value", strUserValue, strPLCValue));

                // The device row comes from Present_Value_Device and is gated by the use-device
                // flag.
                strUserValue = (isUserHasData && bacnetIPMultiStateValueData_user.Present_Value_usedevice) ? bacnetIPMultiStateValueData_user.Present_Value_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateValueData_plc.Present_Value_usedevice) ? bacnetIPMultiStateValueData_plc.Present_Value_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for Present_Value"), strUserValue, strPLCValue));


                // The top device is gated by the Present_Value use-device flag, the same flag as
                // the device row above, so both rows go blank together.
                strUserValue = (isUserHasData && bacnetIPMultiStateValueData_user.Present_Value_usedevice) ? bacnetIPMultiStateValueData_user.Present_Value_TopDevice : string.Empty;
                // With the flag off on the controller side, that side is blank in both device rows
                // even if a top device is stored.
                strPLCValue = (isPLCHasData && bacnetIPMultiStateValueData_plc.Present_Value_usedevice) ? bacnetIPMultiStateValueData_plc.Present_Value_TopDevice : string.Empty;

                // This caption key and default text belong to this row alone, which appears only
                // in value-object nodes.
                rowRoom.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1", "Top device for priority and trigger"), strUserValue, strPLCValue));



                // Description follows directly after the top-device row, because value objects
                // have no Device_Type row between them.
                strUserValue = isUserHasData ? bacnetIPMultiStateValueData_user.Description : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateValueData_plc.Description : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Description", strUserValue, strPLCValue));



                // Without a Device_Type row here, value objects have one fewer property row than
                // input and output objects.
                strUserValue = isUserHasData ? bacnetIPMultiStateValueData_user.Status_Flags : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateValueData_plc.Status_Flags : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Status_Flags", strUserValue, strPLCValue));

                strUserValue = (isUserHasData && bacnetIPMultiStateValueData_user.Status_Flags_usedevice) ? bacnetIPMultiStateValueData_user.Status_Flags_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateValueData_plc.Status_Flags_usedevice) ? bacnetIPMultiStateValueData_plc.Status_Flags_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Status_Flags(Device)", strUserValue, strPLCValue));



                // Event_State is the fixed "Normal" for any existing object, as in the other two
                // comparisons.
                strUserValue = isUserHasData ? "Normal" : string.Empty;
                strPLCValue = isPLCHasData ? "Normal" : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Event_State", strUserValue, strPLCValue));

                // Reliability is shown by the name the lookup returns, for both sides.
                strUserValue = isUserHasData ? BACnet_ReliabilityInfo.GetReliabilityName(bacnetIPMultiStateValueData_user.Reliability) : string.Empty;
                strPLCValue = isPLCHasData ? BACnet_ReliabilityInfo.GetReliabilityName(bacnetIPMultiStateValueData_plc.Reliability) : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Reliability", strUserValue, strPLCValue));

                // Reliability_Device is blank unless Reliability_usedevice is set on that side.
                strUserValue = (isUserHasData && bacnetIPMultiStateValueData_user.Reliability_usedevice) ? bacnetIPMultiStateValueData_user.Reliability_Device : string.Empty;
                strPLCValue = (isPLCHasData && bacnetIPMultiStateValueData_plc.Reliability_usedevice) ? bacnetIPMultiStateValueData_plc.Reliability_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Reliability(Device)", strUserValue, strPLCValue));



                // Out_Of_Service shows fixed "TRUE" or "FALSE", and empty for an absent object.
                strUserValue = (isUserHasData ? (bacnetIPMultiStateValueData_user.Out_Of_Service ? "TRUE" : "FALSE") : string.Empty);
                strPLCValue = (isPLCHasData ? (bacnetIPMultiStateValueData_plc.Out_Of_Service ? "TRUE" : "FALSE") : string.Empty);

                rowRoom.AddChildNode(new CompareResultRow("Out_Of_Service", strUserValue, strPLCValue));

                // By precedence this is a gated device row, matching the others.
                strUserValue = isUserHasData && bacnetIPMultiStateValueData_user.Out_Of_Service_usedevice ? bacnetIPMultiStateValueData_user.Out_Of_Service_Device : string.Empty;
                strPLCValue = isPLCHasData && bacnetIPMultiStateValueData_plc.Out_Of_Service_usedevice ? bacnetIPMultiStateValueData_plc.Out_Of_Service_Device : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Out_Of_Service(Device)", strUserValue, strPLCValue));



                // The state count is compared as its formatted text.
                strUserValue = isUserHasData ? bacnetIPMultiStateValueData_user.Number_Of_States.ToString() : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateValueData_plc.Number_Of_States.ToString() : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Number_of_States", strUserValue, strPLCValue));



                // State texts are joined with ", " with no trailing separator. An existing object
                // needs a non-null State_Text array, because its Length is read.
                strUserValue = string.Empty;
                if (isUserHasData)
                {
                    for (int j = 0; j < bacnetIPMultiStateValueData_user.State_Text.Length; j++)
                    {
                        strUserValue += bacnetIPMultiStateValueData_user.State_Text[j];
                        if (j < bacnetIPMultiStateValueData_user.State_Text.Length - 1)
                        {
                            strUserValue += ", ";
                        }
                    }
                }

                strPLCValue = string.Empty;
                if (isPLCHasData)
                {
                    for (int j = 0; j < bacnetIPMultiStateValueData_plc.State_Text.Length; j++)
                    {
                        strPLCValue += bacnetIPMultiStateValueData_plc.State_Text[j];
                        if (j < bacnetIPMultiStateValueData_plc.State_Text.Length - 1)
                        {
                            strPLCValue += ", ";
                        }
                    }
                }

                rowRoom.AddChildNode(new CompareResultRow("State_Text", strUserValue, strPLCValue));

                // Priority_Array is blank on both sides, as for output objects.
                strUserValue = string.Empty;
                strPLCValue = string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Priority_Array", strUserValue, strPLCValue));



                // Relinquish_Default is shown as its ToString text on both sides.
                strUserValue = isUserHasData ? bacnetIPMultiStateValueData_user.Relinquish_Default.ToString() : string.Empty;
                strPLCValue = isPLCHasData ? bacnetIPMultiStateValueData_plc.Relinquish_Default.ToString() : string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Relinquish_Default", strUserValue, strPLCValue));

                // Current_Command_Priority is blank on both sides, as for output objects.
                strUserValue = string.Empty;
                strPLCValue = string.Empty;

                rowRoom.AddChildNode(new CompareResultRow("Current_Command_Priority", strUserValue, strPLCValue));

                // The COV mapping is the same three-way mapping: 0 and unknown values give
                // Disable, 1 gives Enable, and 2 gives the device text.
                strUserValue = string.Empty;
                if (isUserHasData)
                {
                    switch (bacnetIPMultiStateValueData_user.Unsubscribed_COV)
                    {
                        case 0:
                        default:
                            {

                                // Values outside 0 to 2 reach this shared block too and show
                                // Disable.
                                strUserValue = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable");
                                break;
                            }
                        case 1:
                            {
                                strUserValue = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable");
                                break;
                            }
                        case 2:
                            {
                                // In mode 2 the raw device text replaces the localized word.
                                strUserValue = bacnetIPMultiStateValueData_user.Unsubscribed_COV_Device;
                                break;
                            }
                    }
                }

                strPLCValue = string.Empty;
                if (isPLCHasData)
                {
                    // The controller side uses the same mapping, so a mode mismatch shows here as
                    // two different texts.
                    switch (bacnetIPMultiStateValueData_plc.Unsubscribed_COV)
                    {
                        case 0:
                        default:
                            {
                                strPLCValue = xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable");
                                break;
                            }
                        case 1:
                            {
                                strPLCValue = xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable");
                                break;
                            }
                        case 2:
                            {
                                strPLCValue = bacnetIPMultiStateValueData_plc.Unsubscribed_COV_Device;
                                break;
                            }
                    }
                }

                // This caption is looked up by key alone, as in the other two comparisons.
                rowRoom.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0"), strUserValue, strPLCValue));
                // The node is attached after its last property row, so each value object appears
                // complete and in index order.
                compareResultRow.AddChildNode(rowRoom);
            }
        }
        #endregion

        #region CompareEtherNetIP
        /// <summary>
        /// Compares the single EtherNet/IP base record from each side. It then calls the
        /// connection-point comparison and the target comparison, which add their own nodes to the
        /// same parent after this one.
        /// </summary>
        public void CompareEtherNETIP(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            // Both casts throw if either program is not a ladder program, before any row is built.
            ILadder user = (ILadder)compareResult.UserProgram;
            ILadder plc = (ILadder)compareResult.PLCProgram;
            // The EtherNet/IP tables are cast from each ladder. A table of another type throws
            // here, and a null table throws at the base-record call below.
            EtherNetIPDataTable eip_ip_user = (EtherNetIPDataTable)user.EtherNetIPDataTableData;
            EtherNetIPDataTable eip_ip_plc = (EtherNetIPDataTable)plc.EtherNetIPDataTableData;
            // Both base records are dereferenced without a null check, so each table is expected
            // to supply a base record.
            EtherNetIPDataBase eip_user = eip_ip_user.GetEtherNetIPBaseData();
            EtherNetIPDataBase eip_plc = eip_ip_plc.GetEtherNetIPBaseData();

            // Both start empty, but every path below assigns them before they are used in a row.
            string strUserValue = "";
            string strPLCValue = "";

            // The localized Enabled and Disabled words are loaded once and reused for both sides,
            // so equal settings give identical strings.
            string isEnabled = LoadString("IDS_ENABLED");
            string isDisabled = LoadString("IDS_DISABLED");


            // The parent row for the base settings has empty value columns. Only its two child
            // rows carry values.
            ICompareResultRow eipRow = new CompareResultRow(LoadString("IPSETTINGS_ETHERNET_IP_TITLE_0"), string.Empty, string.Empty);
            // Any non-zero AutoConnect counts as enabled. Values 1 and 2 both show Enabled and
            // compare equal.
            if (eip_user.AutoConnect != 0)
            {
                strUserValue = isEnabled;
            }
            else
            {
                strUserValue = isDisabled;
            }
            // The controller side uses the same non-zero test, so equal settings give the same
            // word.
            if (eip_plc.AutoConnect != 0)
            {
                strPLCValue = isEnabled;
            }
            else
            {
                strPLCValue = isDisabled;
            }
            // The row caption is localized through LoadString, like the Enabled and Disabled
            // words.
            eipRow.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_TURN_ON_EIP_AUTO_0"), strUserValue, strPLCValue));

            // The refresh upper limit is shown as a plain number, so the comparison is of the
            // formatted integer text.
            strUserValue = eip_user.RefleshUpperLimit.ToString();
            // The controller limit is formatted the same way, so a limit of 10 against 20 shows
            // "10" against "20".
            strPLCValue = eip_plc.RefleshUpperLimit.ToString();
            // This caption is also loaded through LoadString.
            eipRow.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_SETTING_REFRESH_UPPER_LIMIT_1"), strUserValue, strPLCValue));

            // The base row is added before the connection-point and target nodes, which keeps it
            // first under the parent.
            compareResultRow.AddChildNode(eipRow);


            // These calls run after the base row, so their nodes follow it in the tree.
            CompareEtherNetIPConnectionPoint(compareResultRow, compareResult);
            // The target comparison runs last, so its nodes come after the connection-point nodes
            // under the same parent.
            CompareEtherNetIPTarget(compareResultRow, compareResult);
        }
        #endregion
    }
}
