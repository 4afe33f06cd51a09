/*
 * Writes the high-speed counter settings of one counter group to the serializer's output as
 * indented attribute/value lines, with one method for each PLC settings type: FT1A, FC6A, FT2A
 * touch and FT1J. Each method casts the shared settings object to its concrete type and writes the
 * counting mode and comparison action. It then selects that group's parameter byte array and uses
 * bits 2 and 3 of its first byte to decide whether the address, comparison, overflow and underflow
 * block is written. Reset-input and keep-value lines follow. All writes go through ProcessValues
 * with the shared streamWriter, and labels come from xmlResourceManager, so both must be ready
 * before any of these methods runs.
 */
using System;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Precondition: fas must be a FAS_FT1A, because every call goes through an "as" cast and
        /// any other type yields null and a NullReferenceException on the first getter. The method
        /// writes the section at three tabs of indentation and each comparison's details at four
        /// tabs.
        /// </summary>
        private void ListHighSpeedCounterForFT1A(IFunctionAreaSettings fas,
            int groupNumber)
        {
            // Each label is looked up by resource key, with the second argument used as the
            // English fallback text.
            string attribute = str3Tabs + xmlResourceManager.GetMLString("COUNTING_MODE_1", "Counting Mode");
            string value = (fas as FAS_FT1A).GetHSCCountingModeAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_ACTION_1", "Comparison Action");
            // FT1A and FC6A pass 1 as the second argument here, while the FT2A touch and FT1J
            // methods pass 0.
            value = (fas as FAS_FT1A).GetHSCComparisonActionAsString(groupNumber, 1);
            ProcessValues(attribute, value, streamWriter);

            byte[] list = null;
            // Only this array feeds the address, comparison and overflow/underflow block below;
            // the mode, action, reset and keep lines use groupNumber directly.
            switch (groupNumber)
            {
                case 5:
                    list = (fas as FAS_FT1A).ListHSCParametersGroup5;
                    break;
                case 4:
                    list = (fas as FAS_FT1A).ListHSCParametersGroup4;
                    break;
                case 3:
                    list = (fas as FAS_FT1A).ListHSCParametersGroup3;
                    break;
                case 2:
                    list = (fas as FAS_FT1A).ListHSCParametersGroup2;
                    break;
                case 1:
                    list = (fas as FAS_FT1A).ListHSCParametersGroup1;
                    break;
                // Any group number other than 1 to 5 falls through to group 6, including 0 and
                // negative values, so no exception is raised here for out-of-range input.
                default:
                    list = (fas as FAS_FT1A).ListHSCParametersGroup6;
                    break;
            }

            // Masking with 12 keeps only bits 2 and 3 of the first parameter byte, which gives 0,
            // 4, 8 or 12. The whole block is skipped only for 8; for example, a first byte of 0x09
            // masks to 8 and is skipped, while 0x05 masks to 4 and is written.
            if ((list[0] & 12) != 8)
            {
                attribute = str3Tabs + xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
                // The "D" prefix is added here and not by the getter, so the written value reads
                // like "D100" when the getter returns "100".
                value = "D" + (fas as FAS_FT1A).GetHSCDeviceAddressAsString(list);
                ProcessValues(attribute, value, streamWriter);

                attribute = str3Tabs + xmlResourceManager.GetMLString("NUM_OF_COMPARISON_1", "Number of Comparison");
                value = (fas as FAS_FT1A).GetHSCNumOfComparisonAsString(list);
                ProcessValues(attribute, value, streamWriter);

                // A masked value of 0 labels each target as an output, and 4 or 12 label it as a
                // label; 8 never reaches this point.
                string operationName = ((list[0] & 12) == 0) ?
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_OUTPUT", "Output") :
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_LABEL", "Label");
                // The count is read back from the display string, so the getter must return a
                // plain decimal integer or int.Parse throws FormatException. A count of 0 writes
                // no comparison entries.
                int numOfComparison = int.Parse(value);
                // For a count of 3 this writes headers "Comparison 1", "Comparison 2" and
                // "Comparison 3", each followed by its output/label and keep lines.
                for (int index = 0; index < numOfComparison; ++index)
                {
                    attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_COMPARISON", "Comparison") + " " + (index + 1).ToString();
                    // The header line has an empty value and only groups the four-tab lines that
                    // follow it.
                    ProcessValues(attribute, string.Empty, streamWriter);
                    attribute = str4Tabs + operationName;
                    // FT1A and FC6A pass the zero-based loop index, while FT2A touch and FT1J pass
                    // index + 1.
                    value = (fas as FAS_FT1A).GetHSCComparisonSettingOutputAsString(list, index);
                    ProcessValues(attribute, value, streamWriter);

                    attribute = str4Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_KEEP", "Keep");
                    // The keep setting for every comparison is taken from the single byte list[1],
                    // with the zero-based index choosing which comparison's value is read.
                    value = (fas as FAS_FT1A).GetHSCComparisonSettingKeepAsString(list[1], index);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_OVERFLOW", "Overflow");
                value = (fas as FAS_FT1A).GetHSCStateOfOverflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                // The overflow target line is written only when the state text exactly equals the
                // localized "USE_0" string. This relies on the getter returning the same localized
                // text, so a change in either the resource or the getter silently drops this line.
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FT1A).GetHSCOutputOfOverflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_UNDERFLOW", "Underflow");
                value = (fas as FAS_FT1A).GetHSCStateOfUnderflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                // Same rule as overflow: the underflow target line appears only when the state
                // text matches the localized "USE_0" string.
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FT1A).GetHSCOutputOfUnderflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }
            }

            // The reset-input line is written for every group, whatever the parameter byte masking
            // decided above.
            attribute = str3Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "Use HSC Reset Input");
            value = (fas as FAS_FT1A).GetHSCResetInputAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            // This line depends on the global PLC type and not on fas, so it is written only when
            // the current PLC is an FT1A display model. It uses the resource key ending in _1,
            // whereas the other three methods use the key ending in _0.
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                attribute = str3Tabs + xmlResourceManager.GetMLString("HSC_KEEP_PLC_POWERED_UP_1", "Keep the current value at the time of power OFF");
                value = (fas as FAS_FT1A).GetHSCKeepHscCurrentValueAsString(groupNumber);
                ProcessValues(attribute, value, streamWriter);
            }
        }

        /// <summary>
        /// Same output layout as the FT1A method, but fas must be a FAS_FC6A, and the
        /// keep-current-value line is always written.
        /// </summary>
        private void ListHighSpeedCounterForFC6A(IFunctionAreaSettings fas,
            int groupNumber)
        {
            string attribute = str3Tabs + xmlResourceManager.GetMLString("COUNTING_MODE_1", "Counting Mode");
            string value = (fas as FAS_FC6A).GetHSCCountingModeAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_ACTION_1", "Comparison Action");
            // The second argument is 1, as in the FT1A method, for the same comparison-action
            // getter call.
            value = (fas as FAS_FC6A).GetHSCComparisonActionAsString(groupNumber, 1);
            ProcessValues(attribute, value, streamWriter);

            // The switch maps groups 1 to 5 to their own arrays and sends every other value to
            // group 6, as in the FT1A method.
            byte[] list = null;
            switch (groupNumber)
            {
                case 5:
                    list = (fas as FAS_FC6A).ListHSCParametersGroup5;
                    break;
                case 4:
                    list = (fas as FAS_FC6A).ListHSCParametersGroup4;
                    break;
                case 3:
                    list = (fas as FAS_FC6A).ListHSCParametersGroup3;
                    break;
                case 2:
                    list = (fas as FAS_FC6A).ListHSCParametersGroup2;
                    break;
                case 1:
                    list = (fas as FAS_FC6A).ListHSCParametersGroup1;
                    break;
                default:
                    list = (fas as FAS_FC6A).ListHSCParametersGroup6;
                    break;
            }

            // Same bit test as above: (list[0] & 12) == 8 skips the address, comparison and
            // overflow/underflow output for this group.
            if ((list[0] & 12) != 8)
            {
                attribute = str3Tabs + xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
                value = "D" + (fas as FAS_FC6A).GetHSCDeviceAddressAsString(list);
                ProcessValues(attribute, value, streamWriter);

                attribute = str3Tabs + xmlResourceManager.GetMLString("NUM_OF_COMPARISON_1", "Number of Comparison");
                value = (fas as FAS_FC6A).GetHSCNumOfComparisonAsString(list);
                ProcessValues(attribute, value, streamWriter);

                // 0 in bits 2 and 3 selects the "Output" label, and 4 or 12 select "Label".
                string operationName = ((list[0] & 12) == 0) ?
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_OUTPUT", "Output") :
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_LABEL", "Label");
                // int.Parse requires a decimal string from GetHSCNumOfComparisonAsString; a value
                // of "0" leaves the loop below empty.
                int numOfComparison = int.Parse(value);
                for (int index = 0; index < numOfComparison; ++index)
                {
                    attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_COMPARISON", "Comparison") + " " + (index + 1).ToString();
                    ProcessValues(attribute, string.Empty, streamWriter);
                    attribute = str4Tabs + operationName;
                    // The zero-based index is passed here, so the first comparison is read with 0.
                    value = (fas as FAS_FC6A).GetHSCComparisonSettingOutputAsString(list, index);
                    ProcessValues(attribute, value, streamWriter);

                    attribute = str4Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_KEEP", "Keep");
                    value = (fas as FAS_FC6A).GetHSCComparisonSettingKeepAsString(list[1], index);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_OVERFLOW", "Overflow");
                value = (fas as FAS_FC6A).GetHSCStateOfOverflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FC6A).GetHSCOutputOfOverflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_UNDERFLOW", "Underflow");
                value = (fas as FAS_FC6A).GetHSCStateOfUnderflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FC6A).GetHSCOutputOfUnderflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }
            }

            attribute = str3Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "Use HSC Reset Input");
            value = (fas as FAS_FC6A).GetHSCResetInputAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            // Unlike the FT1A method, this line is written unconditionally for every group.
            attribute = str3Tabs + xmlResourceManager.GetMLString("HSC_KEEP_PLC_POWERED_UP_0", "Keep the current value at the time of power OFF");
            value = (fas as FAS_FC6A).GetHSCKeepHscCurrentValueAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);
        }

        /// <summary>
        /// fas must be a FAS_FT2A_Touch. Only groups 1 to 5 are accepted, and the comparison output
        /// index is one-based.
        /// </summary>
        private void ListHighSpeedCounterForFT2ATouch(IFunctionAreaSettings fas,
            int groupNumber)
        {
            string attribute = str3Tabs + xmlResourceManager.GetMLString("COUNTING_MODE_1", "Counting Mode");
            string value = (fas as FAS_FT2A_Touch).GetHSCCountingModeAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_ACTION_1", "Comparison Action");
            // The second argument is 0 here, unlike the FT1A and FC6A methods, which pass 1.
            value = (fas as FAS_FT2A_Touch).GetHSCComparisonActionAsString(groupNumber, 0);
            ProcessValues(attribute, value, streamWriter);

            // The cases are listed in ascending order, but the order has no effect because each
            // case is matched on its own value.
            byte[] list = null;
            switch (groupNumber)
            {
                case 1:
                    list = (fas as FAS_FT2A_Touch).ListHSCParametersGroup1;
                    break;
                case 2:
                    list = (fas as FAS_FT2A_Touch).ListHSCParametersGroup2;
                    break;
                case 3:
                    list = (fas as FAS_FT2A_Touch).ListHSCParametersGroup3;
                    break;
                case 4:
                    list = (fas as FAS_FT2A_Touch).ListHSCParametersGroup4;
                    break;
                case 5:
                    list = (fas as FAS_FT2A_Touch).ListHSCParametersGroup5;
                    break;
                default:
                    // Any group outside 1 to 5 throws before anything past the comparison action
                    // is written. The counting mode and comparison action lines for that call have
                    // already been sent to streamWriter.
                    throw new Exception("Group number is out of range.");
            }

            // Bits 2 and 3 of the first parameter byte equal to 8 skip the address, comparison and
            // overflow/underflow lines.
            if ((list[0] & 12) != 8)
            {
                attribute = str3Tabs + xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
                value = "D" + (fas as FAS_FT2A_Touch).GetHSCDeviceAddressAsString(list);
                ProcessValues(attribute, value, streamWriter);

                attribute = str3Tabs + xmlResourceManager.GetMLString("NUM_OF_COMPARISON_1", "Number of Comparison");
                value = (fas as FAS_FT2A_Touch).GetHSCNumOfComparisonAsString(list);
                ProcessValues(attribute, value, streamWriter);

                string operationName = ((list[0] & 12) == 0) ?
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_OUTPUT", "Output") :
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_LABEL", "Label");
                int numOfComparison = int.Parse(value);
                for (int index = 0; index < numOfComparison; ++index)
                {
                    attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_COMPARISON", "Comparison") + " " + (index + 1).ToString();
                    ProcessValues(attribute, string.Empty, streamWriter);
                    attribute = str4Tabs + operationName;
                    // The output getter receives index + 1, so the "Comparison 1" entry reads
                    // entry 1, while the keep getter below still receives the zero-based index.
                    value = (fas as FAS_FT2A_Touch).GetHSCComparisonSettingOutputAsString(list, index + 1);
                    ProcessValues(attribute, value, streamWriter);

                    attribute = str4Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_KEEP", "Keep");
                    // Keep flags come from list[1] and are indexed from 0, so for the second
                    // comparison the output getter gets 2 and this getter gets 1.
                    value = (fas as FAS_FT2A_Touch).GetHSCComparisonSettingKeepAsString(list[1], index);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_OVERFLOW", "Overflow");
                value = (fas as FAS_FT2A_Touch).GetHSCStateOfOverflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                // The overflow target line is written only when the overflow state string equals
                // the localized "USE_0" text.
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FT2A_Touch).GetHSCOutputOfOverflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_UNDERFLOW", "Underflow");
                value = (fas as FAS_FT2A_Touch).GetHSCStateOfUnderflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FT2A_Touch).GetHSCOutputOfUnderflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }
            }

            attribute = str3Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "Use HSC Reset Input");
            value = (fas as FAS_FT2A_Touch).GetHSCResetInputAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            // The keep-current-value line is written for every valid group, with no PLC-type
            // check.
            attribute = str3Tabs + xmlResourceManager.GetMLString("HSC_KEEP_PLC_POWERED_UP_0", "Keep the current value at the time of power OFF");
            value = (fas as FAS_FT2A_Touch).GetHSCKeepHscCurrentValueAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);
        }

        /// <summary>
        /// fas must be a FAS_FT1J. This method follows the FT2A touch layout: a second argument of
        /// 0 for the comparison action, groups limited to 1 to 5, a one-based comparison output
        /// index and an unconditional keep-value line.
        /// </summary>
        private void ListHighSpeedCounterForFT1J(IFunctionAreaSettings fas,
            int groupNumber)
        {
            string attribute = str3Tabs + xmlResourceManager.GetMLString("COUNTING_MODE_1", "Counting Mode");
            string value = (fas as FAS_FT1J).GetHSCCountingModeAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_ACTION_1", "Comparison Action");
            // The second argument is 0, matching the FT2A touch method.
            value = (fas as FAS_FT1J).GetHSCComparisonActionAsString(groupNumber, 0);
            ProcessValues(attribute, value, streamWriter);

            byte[] list = null;
            switch (groupNumber)
            {
                case 1:
                    list = (fas as FAS_FT1J).ListHSCParametersGroup1;
                    break;
                case 2:
                    list = (fas as FAS_FT1J).ListHSCParametersGroup2;
                    break;
                case 3:
                    list = (fas as FAS_FT1J).ListHSCParametersGroup3;
                    break;
                case 4:
                    list = (fas as FAS_FT1J).ListHSCParametersGroup4;
                    break;
                case 5:
                    list = (fas as FAS_FT1J).ListHSCParametersGroup5;
                    break;
                default:
                    // Groups outside 1 to 5 throw after the mode and action lines have already
                    // been written.
                    throw new Exception("Group number is out of range.");
            }

            // A masked value of 8 skips the device address, comparisons, overflow and underflow
            // for this group.
            if ((list[0] & 12) != 8)
            {
                attribute = str3Tabs + xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
                value = "D" + (fas as FAS_FT1J).GetHSCDeviceAddressAsString(list);
                ProcessValues(attribute, value, streamWriter);

                attribute = str3Tabs + xmlResourceManager.GetMLString("NUM_OF_COMPARISON_1", "Number of Comparison");
                value = (fas as FAS_FT1J).GetHSCNumOfComparisonAsString(list);
                ProcessValues(attribute, value, streamWriter);

                string operationName = ((list[0] & 12) == 0) ?
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_OUTPUT", "Output") :
                    xmlResourceManager.GetMLString("COMPARISON_SETTINGS_LABEL", "Label");
                // The comparison count must parse as an integer; "0" writes no per-comparison
                // entries.
                int numOfComparison = int.Parse(value);
                for (int index = 0; index < numOfComparison; ++index)
                {
                    attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_COMPARISON", "Comparison") + " " + (index + 1).ToString();
                    ProcessValues(attribute, string.Empty, streamWriter);
                    attribute = str4Tabs + operationName;
                    // The one-based index goes to the output getter, while the keep getter below
                    // uses the zero-based loop index against list[1].
                    value = (fas as FAS_FT1J).GetHSCComparisonSettingOutputAsString(list, index + 1);
                    ProcessValues(attribute, value, streamWriter);

                    attribute = str4Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_KEEP", "Keep");
                    value = (fas as FAS_FT1J).GetHSCComparisonSettingKeepAsString(list[1], index);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_OVERFLOW", "Overflow");
                value = (fas as FAS_FT1J).GetHSCStateOfOverflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                // The overflow target line follows only when the state text matches the localized
                // "USE_0" string exactly.
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FT1J).GetHSCOutputOfOverflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }

                attribute = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_SETTINGS_FUNCTION_UNDERFLOW", "Underflow");
                value = (fas as FAS_FT1J).GetHSCStateOfUnderflowAsString(list);
                ProcessValues(attribute, value, streamWriter);
                // The underflow target line follows under the same exact-match rule against
                // "USE_0".
                if (value == xmlResourceManager.GetMLString("USE_0"))
                {
                    attribute = str4Tabs + operationName;
                    value = (fas as FAS_FT1J).GetHSCOutputOfUnderflowAsString(list);
                    ProcessValues(attribute, value, streamWriter);
                }
            }

            attribute = str3Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "Use HSC Reset Input");
            value = (fas as FAS_FT1J).GetHSCResetInputAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);

            // This line is written last for every valid group, under the resource key ending in
            // _0.
            attribute = str3Tabs + xmlResourceManager.GetMLString("HSC_KEEP_PLC_POWERED_UP_0", "Keep the current value at the time of power OFF");
            value = (fas as FAS_FT1J).GetHSCKeepHscCurrentValueAsString(groupNumber);
            ProcessValues(attribute, value, streamWriter);
        }
    }
}
