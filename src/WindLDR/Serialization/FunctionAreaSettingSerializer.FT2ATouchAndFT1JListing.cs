/*
 * Writes a plain-text listing of a program's function area settings for two PLC variants, one
 * "name / value" line at a time, by passing each pair to ProcessValues together with the shared
 * streamWriter. Labels come from xmlResourceManager, mostly with an English fallback, and are
 * indented with the strTab, str2Tabs and str4Tabs prefixes to show nesting. Section headings are
 * written as a name with an empty value. The two methods walk the same sections in the same order:
 * capacity, PLC type, Run/Stop, Keep, Special Input, analog/digital input, analog output and
 * Others. They differ in how many analog inputs they list and how many input filters go on each
 * row. Each method casts fas to its own concrete settings class, so the caller must pick the
 * method that matches the settings object, or the cast throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        #region Methods for listing FAS of FT2A Touch to file

        /// <summary>
        /// Lists the FT2A Touch settings to streamWriter. fas must actually be a FAS_FT2A_Touch,
        /// because the analog and filter sections cast it. ladder is read only for its program
        /// size.
        /// </summary>
        private void ListFASDataForFT2ATouch(ILadder ladder, IFunctionAreaSettings fas)
        {
            // The section title is looked up by resource ID alone, with no fallback text, unlike
            // the entries below.
            string name = xmlResourceManager.GetMLString("FUNCTION_AREA_0");
            string value = String.Empty;

            // The heading line is written with an empty value, like every bracketed section title
            // below.
            ProcessValues(name, value, streamWriter);

            // The input device symbol is fetched once. It prefixes both the analog input labels
            // and the first cell of every input filter row.
            string inputSymbol = PLCTypeDependentFunctionality.Instance.GetSymbolOfInputDevice();

            // Program Capacity
            name = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            // Program capacity is the ladder's actual size in bytes, written as a plain decimal
            // number.
            value = ladder.ActualProgramSizeInBytes.ToString();
            ProcessValues(name, value, streamWriter);

            // PLC Type Listing
            name = xmlResourceManager.GetMLString("PLC_TYPE_LISTING", "PLC Type");
            // The PLC type string is kept as returned unless it equals "FT2A Touch" exactly, since
            // string == is an ordinal, case-sensitive comparison. Only then is it replaced by the
            // display name from PLCNames.
            value = fas.GetPLCTypeAsString();

            //see whether the PLC Type is WindScreen FT2A and adjust the value
            if (value == "FT2A Touch")
                value = PLCNames.GetDifferentDisplayNames("FT2A Touch");

            ProcessValues(name, value, streamWriter);

            // [Run/Stop]
            name = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            // value is reset to empty so the heading line carries no value.
            value = string.Empty;
            ProcessValues(name, value, streamWriter);


            // Input
            name = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input");
            value = fas.GetStopInputAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input");
            value = fas.GetResetInputAsString();
            ProcessValues(name, value, streamWriter);

            // The label's resource ID is chosen by the PLC-type dependent helper, and no fallback
            // text is passed here.
            name = strTab + xmlResourceManager.GetMLString(PLCTypeDependentFunctionality
                                                               .Instance.GetRunStopSelectionAtKeepDataErrorResourceID());
            value = fas.GetRunStopSelectionAtMBEAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab +
                   xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP", "Run/Stop Selection at Power Up");
            value = fas.GetRunStopSelectionAtPowerUpAsString();
            ProcessValues(name, value, streamWriter);

            // start running immediately when power on
            name = str2Tabs +
                   xmlResourceManager.GetMLString("START_RUNNING_IMMEDIATELY_WHEN_POWER_ON_0",
                                                  "Start running immediately when power on");
            // This entry uses the deeper str2Tabs indent, so it reads as a sub-item of the
            // power-up selection above it.
            value = fas.GetStartRunningImmediatelyWhenPowerOn();
            ProcessValues(name, value, streamWriter);


            // Keep
            name = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            // The Keep section lists four device types. Counter and data register values come from
            // the "Clear" designation getters.
            value = string.Empty;
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("DEVICE_TYPE_INTERNAL_RELAY", "Internal Relay");
            value = fas.GetIRKeepDesignationAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("DEVICE_TYPE_SHIFT_REGISTER", "Shift Register");
            value = fas.GetSRKeepDesignationAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("DEVICE_TYPE_COUNTER", "Counter");
            value = fas.GetCNTClearDesignationAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab +
                   xmlResourceManager.GetMLString("DATA_REGISTER_KEEP_DESIGNATION_0", "Data Register 'Keep' Designation");
            value = fas.GetDRClearDesignationAsString();
            ProcessValues(name, value, streamWriter);


            // [Special Input]
            name = xmlResourceManager.GetMLString("IDS_SPECIAL_INPUT_TITLE", "[Special Input]");
            value = string.Empty;
            ProcessValues(name, value, streamWriter);

            // Each tuple holds (group number passed to fas, resource key, fallback label). The
            // group numbers run from 1 to 5 and are the only link to the settings, so changing one
            // changes which group is read.
            List<Tuple<int, string, string>> specialInputGroupList = new List<Tuple<int, string, string>>();
            specialInputGroupList.Add(Tuple.Create(1, "GROUP1_I0_I1", "Group 1 (I0 - I1):"));
            specialInputGroupList.Add(Tuple.Create(2, "GROUP2_I2", "Group 2 (I2):"));
            specialInputGroupList.Add(Tuple.Create(3, "GROUP3_I3", "Group 3 (I3):"));
            specialInputGroupList.Add(Tuple.Create(4, "GROUP4_I4", "Group 4 (I4):"));
            specialInputGroupList.Add(Tuple.Create(5, "GROUP5_I5", "Group 5 (I0-I1)"));

            // For each group, three things are written in this order: the group label, the group's
            // mode string one indent deeper, and then the group's detail lines from
            // ListSpecialInputGroupData.
            foreach (var currentSGInfo in specialInputGroupList)
            {
                name = strTab + xmlResourceManager.GetMLString(currentSGInfo.Item2, currentSGInfo.Item3);
                value = string.Empty;
                ProcessValues(name, value, streamWriter);

                // The mode text goes into the name column with an empty value, so it prints as an
                // indented line of its own.
                name = str2Tabs + fas.GetSpecialInputGroupAsString(currentSGInfo.Item1);
                value = string.Empty;
                ProcessValues(name, value, streamWriter);

                // ListSpecialInputGroupData writes to the same output and receives the same group
                // number, so its lines follow directly under this group.
                ListSpecialInputGroupData(fas, currentSGInfo.Item1);
            }

            // Timer Interrupt
            name = strTab + xmlResourceManager.GetMLString("TIMER INTERRUPT_EI_0", "Timer Interrupt");
            // Timer Interrupt is written at the Special Input indent level, after all five groups.
            value = fas.GetUseTimerInterruptAsString();
            ProcessValues(name, value, streamWriter);


            // [Analog / Digital Input]
            name = xmlResourceManager.GetMLString("IDS_ANALOG_DIGITAL_1", "[Analog / Digital Input]");
            value = string.Empty;
            ProcessValues(name, value, streamWriter);

            {
                // The cast throws InvalidCastException if fas is not a FAS_FT2A_Touch, so this
                // method must only be called for that PLC type.
                FAS_FT2A_Touch fasFT2ATouch = (FAS_FT2A_Touch) fas;

                // Each tuple holds (index, label, filter byte). The label is the input symbol plus
                // a fixed device number and an AI name. The index selects the settings and also
                // the position in minArray and maxArray, so the tuple order must stay 0 to 3.
                List<Tuple<int, string, Byte>> aiNumInfoList = new List<Tuple<int, string, Byte>>()
                {
                    Tuple.Create(0, inputSymbol + "12 (AI0)", fasFT2ATouch.FilterForAI0),
                    Tuple.Create(1, inputSymbol + "13 (AI1)", fasFT2ATouch.FilterForAI1),
                    Tuple.Create(2, inputSymbol + "14 (AI2)", fasFT2ATouch.FilterForAI2),
                    Tuple.Create(3, inputSymbol + "15 (AI3)", fasFT2ATouch.FilterForAI3)
                };

                {
                    // Each min value is read from the first two bytes of its byte array in machine
                    // byte order. On a little-endian machine, {0x18, 0xFC} gives -1000. An array
                    // shorter than two bytes throws an ArgumentException.
                    short[] minArray = new short[]
                    {
                        BitConverter.ToInt16(fasFT2ATouch.MinForAI0, 0),
                        BitConverter.ToInt16(fasFT2ATouch.MinForAI1, 0),
                        BitConverter.ToInt16(fasFT2ATouch.MinForAI2, 0),
                        BitConverter.ToInt16(fasFT2ATouch.MinForAI3, 0)
                    };

                    {
                        // Max values are decoded the same way as the min values, one per input, in
                        // index order 0 to 3.
                        short[] maxArray = new short[]
                        {
                            BitConverter.ToInt16(fasFT2ATouch.MaxForAI0, 0),
                            BitConverter.ToInt16(fasFT2ATouch.MaxForAI1, 0),
                            BitConverter.ToInt16(fasFT2ATouch.MaxForAI2, 0),
                            BitConverter.ToInt16(fasFT2ATouch.MaxForAI3, 0)
                        };

                        // A digital input produces a single "Digital" line. An analog input
                        // produces an "Analog" line followed by five indented detail lines.
                        foreach (var currentInfo in aiNumInfoList)
                        {
                            int currentIndex = currentInfo.Item1;
                            // The filter byte is widened to int, so it prints as a decimal number.
                            // For example, a byte of 0x0A prints as "10".
                            int currentFilter = currentInfo.Item3;

                            // The signal type is compared as an int against the Digital enum
                            // value. Any other value, including an unknown one, takes the analog
                            // branch.
                            if (fasFT2ATouch.GetSignalTypeForAIn(currentIndex) == (int) SignalType.Digital)
                            {
                                name = strTab + currentInfo.Item2;
                                value = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01", "Digital");
                                ProcessValues(name, value, streamWriter);
                            }
                            else
                            {
                                name = strTab + currentInfo.Item2;
                                value = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01", "Analog");
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab +
                                       xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01", "Filter");
                                value = currentFilter.ToString();
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab +
                                       xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                                // SetSignalType returns the text that is written here as the
                                // input's signal type.
                                value = fasFT2ATouch.SetSignalType(currentIndex);
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab +
                                       xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                                // SetDataType gives the input's data type, and
                                // GetStringFormAnalogCartridgeDataType turns it into the text that
                                // is listed.
                                value =
                                    fasFT2ATouch.GetStringFormAnalogCartridgeDataType(
                                        fasFT2ATouch.SetDataType(currentIndex));
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab + xmlResourceManager.GetMLString("MIN_0", "Min");
                                // Every period is removed from the localized label, so a label of
                                // "Min." is written as "Min".
                                name = name.Replace(".", string.Empty);
                                // currentIndex selects the same input in minArray that the
                                // settings getters used above.
                                value = minArray[currentIndex].ToString();
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab + xmlResourceManager.GetMLString("MAX_0", "Max");
                                name = name.Replace(".", string.Empty);
                                value = maxArray[currentIndex].ToString();
                                ProcessValues(name, value, streamWriter);
                            }
                        }


                        // [Analog Output]
                        name = xmlResourceManager.GetMLString("IDS_ANALOGOUTPUT_1", "[Analog Output]");
                        value = string.Empty;
                        ProcessValues(name, value, streamWriter);

                        {
                            // This second cast of the same object to the same type gives a
                            // separate local for the output section.
                            FAS_FT2A_Touch fasFilter = (FAS_FT2A_Touch) fas;

                            List<string> listNames = new List<string> {"AQ0", "AQ1"};

                            {
                                // Output min and max values are decoded like the input ones and
                                // widened to int. List positions 0 and 1 match AQ0 and AQ1 and the
                                // counter passed to the getters.
                                List<int> listMin = new List<int>
                                {
                                    (int) BitConverter.ToInt16(fasFilter.MinForAQ0, 0),
                                    (int) BitConverter.ToInt16(fasFilter.MinForAQ1, 0)
                                };

                                {
                                    List<int> listMax = new List<int>
                                    {
                                        (int) BitConverter.ToInt16(fasFilter.MaxForAQ0, 0),
                                        (int) BitConverter.ToInt16(fasFilter.MaxForAQ1, 0)
                                    };

                                    // Each output always gets its name line and its signal type
                                    // line. Data format, min and max are written only for a
                                    // non-digital output.
                                    for (int counter = 0; counter < listNames.Count; counter++)
                                    {
                                        name = strTab + listNames[counter];
                                        value = string.Empty;
                                        ProcessValues(name, value, streamWriter);

                                        name = strTab + strTab +
                                               xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                                        // The signal type text is written even for a digital
                                        // output, so a digital AQ lists exactly two lines.
                                        value = fasFilter.GetSignalTypeStringForAQn(counter);
                                        ProcessValues(name, value, streamWriter);

                                        // This test uses the same int comparison against
                                        // SignalType.Digital as the input loop, reversed to pick
                                        // the non-digital case.
                                        if ((int) SignalType.Digital !=
                                            fasFilter.GetSignalTypeForAQn(counter))
                                        {
                                            name = strTab + strTab +
                                                   xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0",
                                                                                  "Data Format");
                                            value = fasFilter.GetDataTypeStringForAQn(counter);
                                            ProcessValues(name, value, streamWriter);

                                            name = strTab + strTab + xmlResourceManager.GetMLString("MIN_0", "Min");
                                            name = name.Replace(".", string.Empty);
                                            value = listMin[counter].ToString();
                                            ProcessValues(name, value, streamWriter);

                                            name = strTab + strTab + xmlResourceManager.GetMLString("MAX_0", "Max");
                                            name = name.Replace(".", string.Empty);
                                            value = listMax[counter].ToString();
                                            ProcessValues(name, value, streamWriter);
                                        }
                                    }


                                    // [Others]
                                    name = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
                                    value = string.Empty;
                                    ProcessValues(name, value, streamWriter);

                                    // The Input Filters entry is a sub-heading, followed by a
                                    // column header row and one row per group of input device
                                    // ranges.
                                    name = strTab + xmlResourceManager.GetMLString("IDS_INPUT_FILTERS", "Input Filters");
                                    value = string.Empty;
                                    ProcessValues(name, value, streamWriter);

                                    // The header row labels eight columns, +0 to +7, spaced with
                                    // str6space. These match the eight filter cells written on
                                    // each full data row below.
                                    string output =
                                        str4Tabs + " +0" + str6space
                                        + "+1" + str6space
                                        + "+2" + str6space
                                        + "+3" + str6space
                                        + "+4" + str6space
                                        + "+5" + str6space
                                        + "+6" + str6space
                                        + "+7";
                                    // value still holds the empty string set for the sub-heading
                                    // just above, so the header row is written with no value.
                                    ProcessValues(output, value, streamWriter);

                                    // The input device ranges decide how many filter rows are
                                    // written and what each row starts with. InputFilters is read
                                    // in step with this list, so it must hold at least as many
                                    // entries as the list.
                                    List<int> inputDeviceRanges =
                                        PLCTypeDependentFunctionality.Instance
                                                                     .GetInputDeviceRangesForIOREFable();

                                    {
                                        // The row count is the range count divided by 8, rounded
                                        // up. With 20 ranges, 20 / 8 = 2 and 20 % 8 = 4, so there
                                        // are 3 rows. With 16 ranges there are exactly 2. With an
                                        // empty list no row is written.
                                        int endLoopCounter = inputDeviceRanges.Count / 8 +
                                                             (inputDeviceRanges.Count % 8 != 0 ? 1 : 0);

                                        for (int loop = 0; loop < endLoopCounter; loop++)
                                        {
                                            // Each row starts with the input symbol and the row's
                                            // first range, padded to four digits. For example, a
                                            // range of 10 becomes "0010" after the symbol.
                                            output = str2Tabs + string.Format("{0}{1:0000}",
                                                                              inputSymbol, inputDeviceRanges[loop*8]);

                                            // Every row except the last has 8 cells. The last row
                                            // gets whatever is left. With 20 ranges, row 2 gets 20
                                            // - 16 = 4 cells. With 16 ranges, row 1 gets 16 - 8 =
                                            // 8 cells.
                                            int endIndex = loop < endLoopCounter - 1 ? 8 : inputDeviceRanges.Count - loop*8;

                                            for (int j = 0; j < endIndex; j++)
                                            {
                                                // Each filter is formatted to at least two digits
                                                // with "ms" added, so 3 becomes "03ms". The index
                                                // loop*8 + j walks InputFilters in the same order as
                                                // the ranges.
                                                output += strTab + string.Format
                                                    ("{0:00}ms", ((FAS_FT2A_Touch) fas).InputFilters[loop*8 + j]);
                                            }

                                            // The whole row is built in the name column, so it is
                                            // written with an empty value.
                                            ProcessValues(output, string.Empty, streamWriter);
                                        }
                                    }

                                    // WatchDog Timer Setting
                                    name = strTab + xmlResourceManager.GetMLString("WATCH_DOG_TIMER_GROUP",
                                                                                   "Watchdog Timer Settings");
                                    // The watchdog setting is written last, under Others, at the
                                    // same indent as Input Filters.
                                    value = fas.GetWatchdogTimerSettingAsString();
                                    ProcessValues(name, value, streamWriter);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Methods for listing FAS of FT1J to file

        /// <summary>
        /// Lists the FT1J settings in the same sections and order as the FT2A Touch listing. It
        /// shows only two analog inputs and six filter cells per row. fas must be a FAS_FT1J.
        /// </summary>
        private void ListFASDataForFT1J(ILadder ladder, IFunctionAreaSettings fas)
        {
            // This is the same untranslated-fallback title lookup used at the start of the FT2A
            // Touch listing.
            string name = xmlResourceManager.GetMLString("FUNCTION_AREA_0");
            string value = String.Empty;

            ProcessValues(name, value, streamWriter);

            string inputSymbol = PLCTypeDependentFunctionality.Instance.GetSymbolOfInputDevice();

            // Program Capacity
            name = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            value = ladder.ActualProgramSizeInBytes.ToString();
            ProcessValues(name, value, streamWriter);


            // PLC Type Listing
            name = xmlResourceManager.GetMLString("PLC_TYPE_LISTING", "PLC Type");
            // The value is replaced by the PLCNames display name only on an exact, case-sensitive
            // match with "FT1J". Any other string is listed unchanged.
            value = fas.GetPLCTypeAsString();

            //see whether the PLC Type is WindScreen FT1J and adjust the value
            if (value == "FT1J")
                value = PLCNames.GetDifferentDisplayNames("FT1J");

            ProcessValues(name, value, streamWriter);

            // [Run/Stop]
            name = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            value = string.Empty;
            ProcessValues(name, value, streamWriter);

            // Input
            name = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input");
            value = fas.GetStopInputAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input");
            value = fas.GetResetInputAsString();
            ProcessValues(name, value, streamWriter);

            // The resource ID for this label comes from the PLC-type dependent helper, with no
            // fallback text.
            name = strTab + xmlResourceManager.GetMLString(PLCTypeDependentFunctionality
                                                               .Instance.GetRunStopSelectionAtKeepDataErrorResourceID());
            value = fas.GetRunStopSelectionAtMBEAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab +
                   xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP", "Run/Stop Selection at Power Up");
            value = fas.GetRunStopSelectionAtPowerUpAsString();
            ProcessValues(name, value, streamWriter);

            // start running immediately when power on
            name = str2Tabs +
                   xmlResourceManager.GetMLString("START_RUNNING_IMMEDIATELY_WHEN_POWER_ON_0",
                                                  "Start running immediately when power on");
            // This entry is nested one level deeper than the power-up selection above it.
            value = fas.GetStartRunningImmediatelyWhenPowerOn();
            ProcessValues(name, value, streamWriter);


            // Keep
            name = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            value = string.Empty;
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("DEVICE_TYPE_INTERNAL_RELAY", "Internal Relay");
            value = fas.GetIRKeepDesignationAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("DEVICE_TYPE_SHIFT_REGISTER", "Shift Register");
            value = fas.GetSRKeepDesignationAsString();
            ProcessValues(name, value, streamWriter);

            name = strTab + xmlResourceManager.GetMLString("DEVICE_TYPE_COUNTER", "Counter");
            value = fas.GetCNTClearDesignationAsString();
            ProcessValues(name, value, streamWriter);

            // As in the FT2A Touch listing, the data register entry under Keep uses the DR "Clear"
            // designation getter.
            name = strTab +
                   xmlResourceManager.GetMLString("DATA_REGISTER_KEEP_DESIGNATION_0", "Data Register 'Keep' Designation");
            value = fas.GetDRClearDesignationAsString();
            ProcessValues(name, value, streamWriter);


            // [Special Input]
            name = xmlResourceManager.GetMLString("IDS_SPECIAL_INPUT_TITLE", "[Special Input]");
            value = string.Empty;
            ProcessValues(name, value, streamWriter);

            // These are the same five (group number, resource key, fallback) tuples as in the FT2A
            // Touch listing. Group numbers 1 to 5 decide which settings are read.
            List<Tuple<int, string, string>> specialInputGroupList = new List<Tuple<int, string, string>>();
            specialInputGroupList.Add(Tuple.Create(1, "GROUP1_I0_I1", "Group 1 (I0 - I1):"));
            specialInputGroupList.Add(Tuple.Create(2, "GROUP2_I2", "Group 2 (I2):"));
            specialInputGroupList.Add(Tuple.Create(3, "GROUP3_I3", "Group 3 (I3):"));
            specialInputGroupList.Add(Tuple.Create(4, "GROUP4_I4", "Group 4 (I4):"));
            specialInputGroupList.Add(Tuple.Create(5, "GROUP5_I5", "Group 5 (I0-I1)"));

            // Each group writes its label, its mode line and then its detail lines, in that order.
            foreach (var currentSGInfo in specialInputGroupList)
            {
                name = strTab + xmlResourceManager.GetMLString(currentSGInfo.Item2, currentSGInfo.Item3);
                value = string.Empty;
                ProcessValues(name, value, streamWriter);

                name = str2Tabs + fas.GetSpecialInputGroupAsString(currentSGInfo.Item1);
                value = string.Empty;
                ProcessValues(name, value, streamWriter);

                // The detail lines for the group are written right after its mode line.
                ListSpecialInputGroupData(fas, currentSGInfo.Item1);
            }

            // Timer Interrupt
            name = strTab + xmlResourceManager.GetMLString("TIMER INTERRUPT_EI_0", "Timer Interrupt");
            // Timer Interrupt follows all special input groups.
            value = fas.GetUseTimerInterruptAsString();
            ProcessValues(name, value, streamWriter);


            // [Analog / Digital Input]
            name = xmlResourceManager.GetMLString("IDS_ANALOG_DIGITAL_1", "[Analog / Digital Input]");
            value = string.Empty;
            ProcessValues(name, value, streamWriter);

            {
                // The cast throws InvalidCastException if fas is not a FAS_FT1J.
                FAS_FT1J fasFT1J = (FAS_FT1J) fas;

                // Only two analog inputs, indices 0 and 1, are listed here. minArray and maxArray
                // below are sized to match, so adding an input here needs a matching entry in both
                // arrays.
                List<Tuple<int, string, Byte>> aiNumInfoList = new List<Tuple<int, string, Byte>>()
                {
                    Tuple.Create(0, inputSymbol + "12 (AI0)", fasFT1J.FilterForAI0),
                    Tuple.Create(1, inputSymbol + "13 (AI1)", fasFT1J.FilterForAI1)
                };

                {
                    // Min values are the first two bytes of each array, read in machine byte
                    // order. Each array needs at least two bytes.
                    short[] minArray = new short[]
                    {
                        BitConverter.ToInt16(fasFT1J.MinForAI0, 0),
                        BitConverter.ToInt16(fasFT1J.MinForAI1, 0)
                    };

                    {
                        // Max values are decoded the same way, with one entry per listed input.
                        short[] maxArray = new short[]
                        {
                            BitConverter.ToInt16(fasFT1J.MaxForAI0, 0),
                            BitConverter.ToInt16(fasFT1J.MaxForAI1, 0)
                        };

                        // A digital input produces one line. An analog input adds filter, signal
                        // type, data format, min and max lines.
                        foreach (var currentInfo in aiNumInfoList)
                        {
                            int currentIndex = currentInfo.Item1;
                            int currentFilter = currentInfo.Item3;

                            // Any signal type other than Digital takes the analog branch.
                            if (fasFT1J.GetSignalTypeForAIn(currentIndex) == (int) SignalType.Digital)
                            {
                                name = strTab + currentInfo.Item2;
                                value = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01", "Digital");
                                ProcessValues(name, value, streamWriter);
                            }
                            else
                            {
                                name = strTab + currentInfo.Item2;
                                value = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01", "Analog");
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab +
                                       xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01", "Filter");
                                value = currentFilter.ToString();
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab +
                                       xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                                // The signal type text for the input comes from SetSignalType,
                                // which is called with the input index.
                                value = fasFT1J.SetSignalType(currentIndex);
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab +
                                       xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                                // The data type returned for this index is converted to display
                                // text before it is listed.
                                value =
                                    fasFT1J.GetStringFormAnalogCartridgeDataType(
                                        fasFT1J.SetDataType(currentIndex));
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab + xmlResourceManager.GetMLString("MIN_0", "Min");
                                // Periods are stripped from the localized Min label, as they are
                                // in the FT2A Touch listing.
                                name = name.Replace(".", string.Empty);
                                value = minArray[currentIndex].ToString();
                                ProcessValues(name, value, streamWriter);

                                name = strTab + strTab + xmlResourceManager.GetMLString("MAX_0", "Max");
                                name = name.Replace(".", string.Empty);
                                // The max entry uses the same index as the min entry for this
                                // input.
                                value = maxArray[currentIndex].ToString();
                                ProcessValues(name, value, streamWriter);
                            }
                        }


                        // [Analog Output]
                        name = xmlResourceManager.GetMLString("IDS_ANALOGOUTPUT_1", "[Analog Output]");
                        value = string.Empty;
                        ProcessValues(name, value, streamWriter);

                        {
                            // A second cast of fas is used for the analog output section.
                            FAS_FT1J fasFilter = (FAS_FT1J) fas;

                            // The output names match list positions 0 and 1 in listMin and
                            // listMax, and the counter passed to the AQ getters.
                            List<string> listNames = new List<string> {"AQ0", "AQ1"};

                            {
                                List<int> listMin = new List<int>
                                {
                                    (int) BitConverter.ToInt16(fasFilter.MinForAQ0, 0),
                                    (int) BitConverter.ToInt16(fasFilter.MinForAQ1, 0)
                                };

                                {
                                    List<int> listMax = new List<int>
                                    {
                                        (int) BitConverter.ToInt16(fasFilter.MaxForAQ0, 0),
                                        (int) BitConverter.ToInt16(fasFilter.MaxForAQ1, 0)
                                    };

                                    // Each output always gets a name line and a signal type line.
                                    // Its format and limits are written only when it is not
                                    // digital.
                                    for (int counter = 0; counter < listNames.Count; counter++)
                                    {
                                        name = strTab + listNames[counter];
                                        value = string.Empty;
                                        ProcessValues(name, value, streamWriter);

                                        name = strTab + strTab +
                                               xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                                        value = fasFilter.GetSignalTypeStringForAQn(counter);
                                        ProcessValues(name, value, streamWriter);

                                        // A digital output stops after its signal type line.
                                        if ((int) SignalType.Digital !=
                                            fasFilter.GetSignalTypeForAQn(counter))
                                        {
                                            name = strTab + strTab +
                                                   xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0",
                                                                                  "Data Format");
                                            value = fasFilter.GetDataTypeStringForAQn(counter);
                                            ProcessValues(name, value, streamWriter);

                                            name = strTab + strTab + xmlResourceManager.GetMLString("MIN_0", "Min");
                                            // The Min label has its periods removed before it is
                                            // written.
                                            name = name.Replace(".", string.Empty);
                                            value = listMin[counter].ToString();
                                            ProcessValues(name, value, streamWriter);

                                            name = strTab + strTab + xmlResourceManager.GetMLString("MAX_0", "Max");
                                            name = name.Replace(".", string.Empty);
                                            value = listMax[counter].ToString();
                                            ProcessValues(name, value, streamWriter);
                                        }
                                    }


                                    // [Others]
                                    name = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
                                    value = string.Empty;
                                    ProcessValues(name, value, streamWriter);

                                    // The Input Filters sub-heading is followed by a header row
                                    // and the filter rows.
                                    name = strTab + xmlResourceManager.GetMLString("IDS_INPUT_FILTERS", "Input Filters");
                                    value = string.Empty;
                                    ProcessValues(name, value, streamWriter);

                                    // The header labels six columns, +0 to +5, matching the six
                                    // cells on each full FT1J row.
                                    string output =
                                        str4Tabs + " +0" + str6space
                                        + "+1" + str6space
                                        + "+2" + str6space
                                        + "+3" + str6space
                                        + "+4" + str6space
                                        + "+5";
                                    // value is still empty from the sub-heading, so the header row
                                    // has no value column.
                                    ProcessValues(output, value, streamWriter);

                                    // The range count drives the FT1J row count. InputFilters must
                                    // have at least that many entries.
                                    List<int> inputDeviceRanges =
                                        PLCTypeDependentFunctionality.Instance
                                                                     .GetInputDeviceRangesForIOREFable();

                                    {
                                        // The row count is the range count divided by 6, rounded
                                        // up. With 14 ranges, 14 / 6 = 2 and 14 % 6 = 2, so there
                                        // are 3 rows. With 12 ranges there are exactly 2.
                                        int endLoopCounter = inputDeviceRanges.Count / 6 +
                                                             (inputDeviceRanges.Count % 6 != 0 ? 1 : 0);

                                        for (int loop = 0; loop < endLoopCounter; loop++)
                                        {
                                            // Each row opens with the input symbol and the first
                                            // range of the row, padded to four digits.
                                            output = str2Tabs + string.Format("{0}{1:0000}",
                                                                              inputSymbol, inputDeviceRanges[loop*6]);

                                            // Full rows have 6 cells and the last row takes the
                                            // remainder. With 14 ranges, row 2 gets 14 - 12 = 2
                                            // cells.
                                            int endIndex = loop < endLoopCounter - 1 ? 6 : inputDeviceRanges.Count - loop*6;

                                            for (int j = 0; j < endIndex; j++)
                                            {
                                                // Each cell shows the filter with at least two
                                                // digits and "ms" added. The index loop*6 + j
                                                // follows the range order.
                                                output += strTab + string.Format
                                                    ("{0:00}ms", ((FAS_FT1J) fas).InputFilters[loop*6 + j]);
                                            }

                                            // The row text is passed as the name with an empty
                                            // value.
                                            ProcessValues(output, string.Empty, streamWriter);
                                        }
                                    }


                                    // WatchDog Timer Setting
                                    name = strTab + xmlResourceManager.GetMLString("WATCH_DOG_TIMER_GROUP",
                                                                                   "Watchdog Timer Settings");
                                    // The watchdog timer setting closes the FT1J listing.
                                    value = fas.GetWatchdogTimerSettingAsString();
                                    ProcessValues(name, value, streamWriter);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
