/*
 * Writes the BACnet/IP object settings out as labeled rows, covering analog value, binary input,
 * binary output, binary value, multi-state input and multi-state output objects. Each List method
 * reads its objects from the BACnetIPDataTable it is given. For each object it first writes a
 * header row with an empty value, then writes one row per property. Every row goes through
 * ProcessValues together with the shared this.streamWriter, so the order of the statements is the
 * order of the output. Labels and enumerated values come from this.xmlResourceManager or
 * XMLResourceManager.Default, and the base data's ProtocolRevision decides whether some rows
 * appear at all. CreateStateTextData turns the multi-state text arrays into one row value.
 */
namespace WindLDR.Serialization
{
    using Globals.ResourceManagement;
    using System;
    using System.Text;
    using WLRNV4CommonDialog.BACNet;
    using WLRNV4CommonDialog.BACNet.DataClasses;
    using WLRNV4CommonDialog.Constants;

    public partial class FunctionAreaSettingSerializer
    {
        // BACNET_IP
        private void ListBACnetIPAnalogValue(BACnetIPDataTable DataTable)
        {
            // Writes one block per analog value object. The index runs from 0 to dataCount - 1, so
            // a count of zero writes nothing at all, not even a header. The name and value locals
            // are overwritten before every ProcessValues call, so each call sees only its own row.
            string name, value;
            string str = "";

            // The enabled and disabled texts are looked up once per call rather than once per
            // object. strOFF replaces the coefficient number further down whenever coefficients
            // are switched off.
            string strON = this.xmlResourceManager.GetMLString("IDS_ENABLED");
            string strOFF = this.xmlResourceManager.GetMLString("IDS_DISABLED");

            // stat holds an integer code that is reused by both switches below: first the
            // conversion type, then the unsubscribed COV setting.
            int stat = 0;

            int dataCount = DataTable.GetBACnetIPAnalogValueDataCount();
            BACnetIPAnalogValueData aor = null;
            // The base data is fetched once before the loop. Its ProtocolRevision therefore
            // decides, for every object in this call, whether the Min/Max_Pres_Value and
            // Current_Command_Priority rows are written.
            var baseData = DataTable.GetBacnetIPBaseData();
            for (int i = 0; i < dataCount; i++)
            {
                // The header row uses the str3Tabs prefix and an empty value, while the rows for
                // the object's properties use str4Tabs. The header is written before the object is
                // fetched.
                name = str3Tabs + "Analog Value Object";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                // The object's members are read with no null check, so every index below dataCount
                // must return an object.
                aor = DataTable.GetBACnetIPAnalogValueData(i);

                str = aor.Object_Identifier;
                name = str4Tabs + "Object_Identifier";
                value = str;
                this.ProcessValues(name, value,this.streamWriter);

                str = aor.Object_Name;
                name = str4Tabs + "Object_Name";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Object_Type;
                name = str4Tabs + "Object_Type";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Present_Value_Device;
                // The device-related labels are localized through XMLResourceManager.Default,
                // while the unsubscribed COV values further down use the instance field
                // this.xmlResourceManager.
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Present_Value_TopDevice;
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Maps the conversion code to a localized type name: 1 gives Word, 2 Integer, 3
                // the IDS_DOUBLE_0 text and 4 Long. Any other value, including 0 or a negative
                // number, falls to the no-conversion text. For example, a code of 3 prints the
                // IDS_DOUBLE_0 string.
                stat = aor.Present_Value_Device_ConvType;
                switch (stat)
                {
                    case 1: str = XMLResourceManager.Default.GetMLString("IDS_Word"); break;
                    case 2: str = XMLResourceManager.Default.GetMLString("IDS_Integer"); break;
                    case 3: str = XMLResourceManager.Default.GetMLString("IDS_DOUBLE_0"); break;
                    case 4: str = XMLResourceManager.Default.GetMLString("IDS_Long"); break;
                    default: str = XMLResourceManager.Default.GetMLString("BACNET_NO_CONVERSION"); break;
                }
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_CONVERSION_TYPE_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // The coefficient is first formatted with ToString. When UseCoefficient is false,
                // that text is replaced by the disabled string, so a stored coefficient of 1.5
                // with coefficients off prints the disabled text and not 1.5.
                str = aor.Coefficient_Value.ToString();
                if (aor.UseCoefficient == false) str = strOFF;
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_COEFFICIENT_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Description;
                name = str4Tabs + "Description";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Status_Flags;
                name = str4Tabs + "Status_Flags";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Status_Flags_Device;
                name = str4Tabs + "Status_Flags(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Event_State is always written as the literal "Normal". Nothing is read from the
                // object for this row.
                str = "Normal";
                name = str4Tabs + "Event_State";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // The Reliability code is translated to a name through BACnet_ReliabilityInfo. The
                // Reliability(Device) row below prints the stored device string as it is.
                str = BACnet_ReliabilityInfo.GetReliabilityName(aor.Reliability);
                name = str4Tabs + "Reliability";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Reliability_Device;
                name = str4Tabs + "Reliability(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Out_Of_Service is formatted with ToString, so its text follows that type's
                // default formatting. The multi-state methods instead write uppercase TRUE or
                // FALSE.
                str = aor.Out_Of_Service.ToString();
                name = str4Tabs + "Out_Of_Service";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = aor.Out_Of_Service_Device;
                name = str4Tabs + "Out_Of_Service(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Units is a code that BACnet_UnitInfo turns into a unit name before it is
                // written.
                str = BACnet_UnitInfo.GetUnitsName(aor.Units);
                name = str4Tabs + "Units";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Priority_Array is written with an empty value, so the label appears but no array
                // contents are produced.
                str = string.Empty;
                name = str4Tabs + "Priority_Array";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Relinquish_Default, COV_Increment, Min/Max_Pres_Value and Resolution are all
                // formatted through BACnetIPCommonFunction.ToGeneralString rather than ToString.
                str = BACnetIPCommonFunction.ToGeneralString(aor.Relinquish_Default);
                name = str4Tabs + "Relinquish_Default";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = BACnetIPCommonFunction.ToGeneralString(aor.COV_Increment);
                name = str4Tabs + "COV_Increment";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // When ProtocolRevision is 0, the Min_Pres_Value and Max_Pres_Value rows are left
                // out completely, so the number of rows per object depends on the revision.
                // Resolution is written in either case.
                if (baseData.ProtocolRevision != 0)
                {
                    name = str4Tabs + "Min_Pres_Value";
                    value = BACnetIPCommonFunction.ToGeneralString(aor.Min_Pres_Value);
                    this.ProcessValues(name, value, this.streamWriter);

                    name = str4Tabs + "Max_Pres_Value";
                    value = BACnetIPCommonFunction.ToGeneralString(aor.Max_Pres_Value);
                    this.ProcessValues(name, value, this.streamWriter);
                }

                str = BACnetIPCommonFunction.ToGeneralString(aor.Resolution);
                name = str4Tabs + "Resolution";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Current_Command_Priority is gated the same way and, when written, always has an
                // empty value.
                if (baseData.ProtocolRevision != 0)
                {
                    str = string.Empty;
                    name = str4Tabs + "Current_Command_Priority";
                    value = str;
                    this.ProcessValues(name, value, this.streamWriter);
                }

                // Code 0 prints the disable text and 1 prints the enable text. Any other value,
                // for example 2, prints the object's Unsubscribed_COV_Device string unchanged.
                stat = aor.Unsubscribed_COV;
                switch (stat)
                {
                    case 0:
                        str = this.xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                        break;
                    case 1:
                        str = this.xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                        break;
                    default:
                        str = aor.Unsubscribed_COV_Device;
                        break;
                }
                // The label for this row comes from XMLResourceManager.Default, while the two
                // enable and disable values above come from this.xmlResourceManager.
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);
            }
        }

        private void ListBACnetIPBinaryInput(BACnetIPDataTable DataTable)
        {
            // Writes one block per binary input object in index order, following the same
            // header-then-properties pattern. It reads no base data, so none of its rows depend on
            // ProtocolRevision.
            string name, value;
            string str = "";

            string strON = this.xmlResourceManager.GetMLString("IDS_ENABLED");
            string strOFF = this.xmlResourceManager.GetMLString("IDS_DISABLED");

            int stat = 0;

            int dataCount = DataTable.GetBACnetIPBinaryInputDataCount();
            BACnetIPBinaryInputData tir = null;
            for (int i = 0; i < dataCount; i++)
            {
                name = str3Tabs + "Binary Input Object";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);
                // The object is fetched only after its header row has been written, and its
                // members are read with no null check.
                tir = DataTable.GetBACnetIPBinaryInputData(i);

                str = tir.Object_Identifier;
                name = str4Tabs + "Object_Identifier";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Object_Name;
                name = str4Tabs + "Object_Name";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Object_Type;
                name = str4Tabs + "Object_Type";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // The boolean present value prints as ACTIVE when true and INACTIVE when false.
                // The default is set first and then overridden.
                str = "INACTIVE"; if (tir.Present_Value == true) str = "ACTIVE";
                name = str4Tabs + "Present_Value";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Only the device string for the present value is written here. This method has no
                // top-device row, unlike the analog value and binary value methods.
                str = tir.Present_Value_Device;
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Description;
                name = str4Tabs + "Description";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Device_Type;
                name = str4Tabs + "Device_Type";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Status_Flags;
                name = str4Tabs + "Status_Flags";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Status_Flags_Device;
                name = str4Tabs + "Status_Flags(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = "Normal";
                name = str4Tabs + "Event_State";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = BACnet_ReliabilityInfo.GetReliabilityName(tir.Reliability);
                name = str4Tabs + "Reliability";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Reliability_Device;
                name = str4Tabs + "Reliability(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Out_Of_Service.ToString();
                name = str4Tabs + "Out_Of_Service";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tir.Out_Of_Service_Device;
                name = str4Tabs + "Out_Of_Service(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Polarity prints "reverse" when true and "normal" when false.
                str = "normal"; if (tir.Polarity == true) str = "reverse";
                name = str4Tabs + "Polarity";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // This uses the same mapping as the analog value method: 0 gives disable, 1 gives
                // enable, and any other code prints Unsubscribed_COV_Device.
                stat = tir.Unsubscribed_COV;
                switch (stat)
                {
                    case 0:
                        str = this.xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                        break;
                    case 1:
                        str = this.xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                        break;
                    default:
                        str = tir.Unsubscribed_COV_Device;
                        break;
                }
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);
            }
        }

        private void ListBACnetIPBinaryOutput(BACnetIPDataTable DataTable)
        {
            // Writes one block per binary output object. There is no Present_Value row of its own,
            // only the device row for it. The block includes Polarity, Priority_Array and
            // Relinquish_Default rows, plus a Current_Command_Priority row that depends on
            // ProtocolRevision.
            string name, value;
            string str = "";

            string strON = this.xmlResourceManager.GetMLString("IDS_ENABLED");
            string strOFF = this.xmlResourceManager.GetMLString("IDS_DISABLED");

            int stat = 0;

            int dataCount = DataTable.GetBACnetIPBinaryOutputDataCount();
            BACnetIPBinaryOutputData tor = null;
            // The base data is read once per call, and its ProtocolRevision applies to every
            // binary output written below.
            var baseData = DataTable.GetBacnetIPBaseData();
            for (int i = 0; i < dataCount; i++)
            {
                name = str3Tabs + "Binary Output Object";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);
                // Each index below dataCount must return an object, because its members are read
                // without a check.
                tor = DataTable.GetBACnetIPBinaryOutputData(i);

                str = tor.Object_Identifier;
                name = str4Tabs + "Object_Identifier";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Object_Name;
                name = str4Tabs + "Object_Name";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Object_Type;
                name = str4Tabs + "Object_Type";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Present_Value_Device;
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Description;
                name = str4Tabs + "Description";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Device_Type;
                name = str4Tabs + "Device_Type";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Status_Flags;
                name = str4Tabs + "Status_Flags";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Status_Flags_Device;
                name = str4Tabs + "Status_Flags(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = "Normal";
                name = str4Tabs + "Event_State";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = BACnet_ReliabilityInfo.GetReliabilityName(tor.Reliability);
                name = str4Tabs + "Reliability";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Reliability_Device;
                name = str4Tabs + "Reliability(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Out_Of_Service.ToString();
                name = str4Tabs + "Out_Of_Service";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = tor.Out_Of_Service_Device;
                name = str4Tabs + "Out_Of_Service(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Polarity prints "reverse" when true and "normal" otherwise, the same as for
                // binary inputs.
                str = "normal";
                if (tor.Polarity == true) str = "reverse";
                name = str4Tabs + "Polarity";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // Priority_Array is written as a label with an empty value.
                str = string.Empty;
                name = str4Tabs + "Priority_Array";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // The boolean relinquish default is printed as ACTIVE or INACTIVE, using the same
                // words as a binary present value.
                str = "INACTIVE";
                if (tor.Relinquish_Default == true) str = "ACTIVE";
                name = str4Tabs + "Relinquish_Default";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // With ProtocolRevision 0, the Current_Command_Priority row is left out. Otherwise
                // it is written with an empty value.
                if (baseData.ProtocolRevision != 0)
                {
                    str = string.Empty;
                    name = str4Tabs + "Current_Command_Priority";
                    value = str;
                    this.ProcessValues(name, value, this.streamWriter);
                }


                // Code 0 gives the disable text and 1 the enable text. Any other value prints the
                // Unsubscribed_COV_Device string.
                stat = tor.Unsubscribed_COV;
                switch (stat)
                {
                    case 0:
                        str = this.xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                        break;
                    case 1:
                        str = this.xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                        break;
                    default:
                        str = tor.Unsubscribed_COV_Device;
                        break;
                }
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);
            }
        }

        private void ListBACnetIPBinaryValue(BACnetIPDataTable DataTable)
        {
            // Writes one block per binary value object. It has both a device row and a top-device
            // row for the present value, but no Device_Type or Polarity rows. Relinquish_Default
            // and Current_Command_Priority are handled as in the binary output method.
            string name, value;
            string str = "";

            string strON = this.xmlResourceManager.GetMLString("IDS_ENABLED");
            string strOFF = this.xmlResourceManager.GetMLString("IDS_DISABLED");

            int stat = 0;

            int dataCount = DataTable.GetBACnetIPBinaryValueDataCount();
            BACnetIPBinaryValueData biv = null;
            // ProtocolRevision from the base data controls the Current_Command_Priority row for
            // all binary values in this call.
            var baseData = DataTable.GetBacnetIPBaseData();
            for (int i = 0; i < dataCount; i++)
            {
                name = str3Tabs + "Binary Value Object";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);
                biv = DataTable.GetBACnetIPBinaryValueData(i);

                str = biv.Object_Identifier;
                name = str4Tabs + "Object_Identifier";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Object_Name;
                name = str4Tabs + "Object_Name";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Object_Type;
                name = str4Tabs + "Object_Type";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Present_Value_Device;
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // The top-device row shares its localized label with the analog value method.
                str = biv.Present_Value_TopDevice;
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Description;
                name = str4Tabs + "Description";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Status_Flags;
                name = str4Tabs + "Status_Flags";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Status_Flags_Device;
                name = str4Tabs + "Status_Flags(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = "Normal";
                name = str4Tabs + "Event_State";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = BACnet_ReliabilityInfo.GetReliabilityName(biv.Reliability);
                name = str4Tabs + "Reliability";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Reliability_Device;
                name = str4Tabs + "Reliability(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Out_Of_Service.ToString();
                name = str4Tabs + "Out_Of_Service";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = biv.Out_Of_Service_Device;
                name = str4Tabs + "Out_Of_Service(Device)";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                str = string.Empty;
                name = str4Tabs + "Priority_Array";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // A true relinquish default prints ACTIVE, and false prints INACTIVE.
                str = "INACTIVE";
                if (biv.Relinquish_Default == true) str = "ACTIVE";
                name = str4Tabs + "Relinquish_Default";
                value = str;
                this.ProcessValues(name, value, this.streamWriter);

                // This row is omitted when ProtocolRevision is 0.
                if (baseData.ProtocolRevision != 0)
                {
                    str = string.Empty;
                    name = str4Tabs + "Current_Command_Priority";
                    value = str;
                    this.ProcessValues(name, value, this.streamWriter);
                }


                // Codes other than 0 or 1 print the object's Unsubscribed_COV_Device string
                // unchanged.
                stat = biv.Unsubscribed_COV;
                switch (stat)
                {
                    case 0:
                        str = this.xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                        break;
                    case 1:
                        str = this.xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                        break;
                    default:
                        str = biv.Unsubscribed_COV_Device;
                        break;
                }
                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                value = str;
                this.ProcessValues(name, value, this.streamWriter);
            }
        }

        /// <summary>
        /// Joins the state texts in array order, adding ", " only between elements, never after the
        /// last one. For example, ["Off","On","Auto"] becomes "Off, On, Auto". A single element
        /// comes back alone, and an empty array gives an empty string. The array's Length is read
        /// directly, so callers must pass a non-null array. A null element adds nothing but keeps
        /// its separators, so ["A", null, "B"] gives "A, , B".
        /// </summary>
        private string CreateStateTextData(string[] stateTextArray)
        {
            StringBuilder resultdata = new StringBuilder();
            for (int i = 0; i < stateTextArray.Length; ++i)
            {
                resultdata.Append(stateTextArray[i]);
                if (i < stateTextArray.Length - 1)
                {
                    resultdata.Append(", ");
                }
            }
            return resultdata.ToString();
        }

        private void ListBACnetMultiStateInputObject(BACnetIPDataTable dataTable)
        {
            // Writes one block per multi-state input. It enumerates the list returned by
            // GetBACnetIPMultiStateInputDataList instead of using a count and an index, so the
            // order follows that list.
            string name = string.Empty;
            string value = string.Empty;

            foreach (var msi in dataTable.GetBACnetIPMultiStateInputDataList())
            {
                name = str3Tabs + "Multi-state Input Object";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Object_Identifier";
                value = msi.Object_Identifier;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Object_Name";
                value = msi.Object_Name;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Object_Type";
                value = msi.Object_Type;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Present_Value";
                // Present_Value is written with ToString from the stored value.
                value = msi.Present_Value.ToString();
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for Present_Value");
                // Each device row is filled only when its matching usedevice flag is true.
                // Otherwise the label is written with an empty value, even if a device string is
                // stored.
                value = msi.Present_Value_usedevice ? msi.Present_Value_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Description";
                value = msi.Description;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Device_Type";
                value = msi.Device_Type;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Status_Flags";
                value = msi.Status_Flags;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Status_Flags(Device)";
                value = msi.Status_Flags_usedevice ? msi.Status_Flags_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Event_State";
                // Event_State is fixed to "Normal", the same as for the analog and binary objects.
                value = "Normal";
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Reliability";
                value = BACnet_ReliabilityInfo.GetReliabilityName(msi.Reliability);
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Reliability(Device)";
                value = msi.Reliability_usedevice ? msi.Reliability_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Out_Of_Service";
                // Out_Of_Service is written as uppercase TRUE or FALSE by the ternary, not through
                // ToString.
                value = msi.Out_Of_Service ? "TRUE" : "FALSE";
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Out_Of_Service(Device)";
                value = msi.Out_Of_Service_usedevice ? msi.Out_Of_Service_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Number_of_States";
                // Number_of_States is printed from its own field. It is not compared with the
                // length of State_Text, so the two rows can disagree.
                value = msi.Number_Of_States.ToString();
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "State_Text";
                // All state texts go into a single comma-separated value produced by
                // CreateStateTextData.
                value = CreateStateTextData(msi.State_Text);
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + this.xmlResourceManager.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Send Unsubscribed COV");
                // Case 0 shares its branch with default, so any code other than 1 or 2, for
                // example 5 or -1, prints the disable text. The analog and binary methods instead
                // print the device string for unknown codes. Only code 2 prints
                // Unsubscribed_COV_Device here.
                switch (msi.Unsubscribed_COV)
                {
                    case 0: default: value = this.xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable"); break;
                    case 1: value = this.xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable"); break;
                    case 2: value = msi.Unsubscribed_COV_Device; break;
                }
                this.ProcessValues(name, value, this.streamWriter);
            }
        }

        private void ListBACnetMultiStateOutputObject(BACnetIPDataTable dataTable)
        {
            // Writes one block per multi-state output from GetBACnetIPMultiStateOutputDataList.
            // The rows match the input method, followed by Priority_Array, Relinquish_Default and
            // Current_Command_Priority. No base data is read, so no row here depends on
            // ProtocolRevision.
            string name = string.Empty;
            string value = string.Empty;

            foreach (var mso in dataTable.GetBACnetIPMultiStateOutputDataList())
            {
                name = str3Tabs + "Multi-state Output Object";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Object_Identifier";
                value = mso.Object_Identifier;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Object_Name";
                value = mso.Object_Name;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Object_Type";
                value = mso.Object_Type;
                this.ProcessValues(name, value, this.streamWriter);

                // Present_Value is always written with an empty value for outputs, whereas the
                // input method prints the stored number.
                name = str4Tabs + "Present_Value";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + XMLResourceManager.Default.GetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for Present_Value");
                // The device string is written only when Present_Value_usedevice is set. Otherwise
                // the row is empty.
                value = mso.Present_Value_usedevice ? mso.Present_Value_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Description";
                value = mso.Description;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Device_Type";
                value = mso.Device_Type;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Status_Flags";
                value = mso.Status_Flags;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Status_Flags(Device)";
                value = mso.Status_Flags_usedevice ? mso.Status_Flags_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Event_State";
                value = "Normal";
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Reliability";
                value = BACnet_ReliabilityInfo.GetReliabilityName(mso.Reliability);
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Reliability(Device)";
                value = mso.Reliability_usedevice ? mso.Reliability_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Out_Of_Service";
                value = mso.Out_Of_Service ? "TRUE" : "FALSE";
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Out_Of_Service(Device)";
                value = mso.Out_Of_Service_usedevice ? mso.Out_Of_Service_Device : string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                // Number_of_States and State_Text are written independently, just as for
                // multi-state inputs.
                name = str4Tabs + "Number_of_States";
                value = mso.Number_Of_States.ToString();
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "State_Text";
                value = CreateStateTextData(mso.State_Text);
                this.ProcessValues(name, value, this.streamWriter);

                // Priority_Array is written with an empty value.
                name = str4Tabs + "Priority_Array";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + "Relinquish_Default";
                // Relinquish_Default is formatted with ToString, not mapped to ACTIVE or INACTIVE
                // as in the binary methods.
                value = mso.Relinquish_Default.ToString();
                this.ProcessValues(name, value, this.streamWriter);

                // Current_Command_Priority is written for every output, with an empty value.
                // Unlike the binary output and binary value methods, it is not gated by
                // ProtocolRevision.
                name = str4Tabs + "Current_Command_Priority";
                value = string.Empty;
                this.ProcessValues(name, value, this.streamWriter);

                name = str4Tabs + this.xmlResourceManager.GetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Send Unsubscribed COV");
                // Only 1 selects the enable text and only 2 prints Unsubscribed_COV_Device. Every
                // other code, including 0, prints the disable text.
                switch (mso.Unsubscribed_COV)
                {
                    case 0: default: value = this.xmlResourceManager.GetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0", "Disable"); break;
                    case 1: value = this.xmlResourceManager.GetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0", "Enable"); break;
                    case 2: value = mso.Unsubscribed_COV_Device; break;
                }
                this.ProcessValues(name, value, this.streamWriter);
            }
        }
    }
}
