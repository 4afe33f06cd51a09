/*
 * Writes the function area settings of FC4A and FC5A controllers as a text listing of label and
 * value rows, each handed to ProcessValues together with the shared streamWriter field.
 * ListFASDataForFC4AAndFC5A drives the whole listing in a fixed section order and calls the
 * helpers below for special inputs, high-speed counters, key matrices, network and email details,
 * so the order of rows in the output follows the order of calls. Model-specific sections and row
 * counts are chosen from GlobalFunctions.PLCType, while per-feature rows depend on enable flags
 * and modes read from fas. Depth is shown by prefixing labels with strTab, str2Tabs, str3Tabs or
 * str4Tabs, and section headers are written with an empty value.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using CommonInterfaces;
using WLRNV4CommonDialog;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses;




namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Emits the listing top to bottom: program capacity, PLC type, run/stop, keep, special
        /// input and communication for each port, then others, and for FC5A_K10R1E only, the
        /// network, email, network management, remote host, web server and connection sections.
        /// Every model branch reads GlobalFunctions.PLCType, not a value taken from fas or ladder.
        /// </summary>
        private void ListFASDataForFC4AAndFC5A(ILadder ladder, IFunctionAreaSettings fas)
        {
            string strConstant = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            // The capacity row shows the ladder's actual program size in bytes as a plain decimal
            // number.
            string strVariable = ladder.ActualProgramSizeInBytes.ToString();
            // strConstant and strVariable are reassigned before every call, so each row sets both,
            // even headers whose value is set to empty.
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = xmlResourceManager.GetMLString("PLC_TYPE_1", "PLC Type");
            strVariable = fas.GetPLCTypeAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            // A header row carries an empty value so only its title is written; the rows beneath
            // it are prefixed with strTab to read as its children.
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input");
            strVariable = fas.GetStopInputAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input");
            strVariable = fas.GetResetInputAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("IDS_RUN_STOP_SELECTION_AT_MBE", "Run/Stop Selection at Memory Backup Error");
            strVariable = fas.GetRunStopSelectionAtMBEAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP", "Run/Stop Selection at Power Up");
            strVariable = fas.GetRunStopSelectionAtPowerUpAsString();
            ProcessValues(strConstant, strVariable, streamWriter);


            //[Keep]
            strConstant = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST", "Internal Relay 'Keep' Designation");
            strVariable = fas.GetIRKeepDesignationAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("IDS_SHIFT_REG_KEEP_DEST", "Shift Register 'Keep' Designation");
            strVariable = fas.GetSRKeepDesignationAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("IDS_COUNTER_CLEAR_DEST", "Counter 'Clear' Designation");
            strVariable = fas.GetCNTClearDesignationAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("IDS_DATA_REG_CLEAR_DEST", "Data Register 'Clear' Designation");
            strVariable = fas.GetDRClearDesignationAsString();
            ProcessValues(strConstant, strVariable, streamWriter);


            //[Special Input]
            strConstant = xmlResourceManager.GetMLString("IDS_SPECIAL_INPUT_TITLE", "[Special Input]");
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            // Special input rows are written by the helper between the header above and the
            // communication header below, so moving this call moves them in the output.
            ListSpecialInputData(fas);


            //[Communication]
            strConstant = xmlResourceManager.GetMLString("IDS_COMMUNICATION_TITLE", "[Communication]");
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            // Port count by model, tested in this order: FC4A gives 1, FC5A_K10S1 gives 5, an FC5A
            // book model gives 7, and every other model gives 2. The initial 1 is always
            // overwritten by one of the branches.
            int numberOfPorts = 1;
            if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
            {
                numberOfPorts = 1;
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10S1)
            {
                numberOfPorts = 5;
            }
            else if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                numberOfPorts = 7;
            }
            else
            {
                numberOfPorts = 2;
            }
            
            // Port numbers are 1-based and the bound is inclusive, so for FC5A_K10S1 the loop runs
            // for ports 1 to 5, each getting a header, its protocol line and any protocol details.
            for (int portNumber = 1; portNumber <= numberOfPorts; ++portNumber)
            {
                // The port header joins the Port text with the number, giving a title such as Port
                // 3 with no value; the next row uses the port's protocol string itself as the
                // label, again with an empty value.
                strConstant = xmlResourceManager.GetMLString("PORT_2", "Port") + " " + portNumber.ToString();
                strVariable = string.Empty;
                ProcessValues(strConstant, strVariable, streamWriter);

                strConstant = strTab + fas.GetCommunicationPortAsString(portNumber);
                strVariable = string.Empty;
                ProcessValues(strConstant, strVariable, streamWriter);

                // Protocol details depend on the port's configured protocol; values not named
                // here, and ModbusSlave or Ethernet on a non-FC5A model, leave the port with just
                // its header and protocol line.
                switch (fas.GetCommunicationPrt(portNumber))
                {
                    case Communication.Maintenance:
                        ListMaintenanceProtocol(fas, portNumber);
                        break;
                    case Communication.User:
                        ListUserProtocol(fas, portNumber);
                        break;
                    case Communication.Modem:
                        ListModemProtocol(fas, portNumber);
                        break;
                    case Communication.DataLinkMaster:
                        ListDataLinkMasterProtocol(fas, portNumber);
                        break;
                    case Communication.DataLinkSlave:
                        ListDataLinkSlaveProtocol(fas, portNumber);
                        break;
                    case Communication.ModbusTCPSlave:
                    // TCP and RTU slave share one listing with false as the third argument, while
                    // the plain ModbusSlave case below passes true.
                    case Communication.ModbusRTUSlave:
                        ListModbusSlaveProtocol(fas, portNumber, false);
                        break;
                    case Communication.ModbusSlave:
                        // Plain ModbusSlave is listed only for FC5A models; on any other model
                        // this case writes nothing more.
                        if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                        {
                            ListModbusSlaveProtocol(fas, portNumber, true);
                        }
                        break;
                    case Communication.ModbusTCPMaster:
                    case Communication.ModbusRTUMaster:
                        ListModBusMasterProtocol(fas, portNumber, ladder);
                        break;
                    case Communication.Ethernet:
                        {
                            // An Ethernet port on an FC5A model is listed with the Modbus master
                            // listing, the same one used for the TCP and RTU master cases.
                            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                            {
                                ListModBusMasterProtocol(fas, portNumber, ladder);
                            }
                        }
                        break;
                }
            }
            

            // Written once after the port loop for every model, whatever number of ports was
            // listed.
            strConstant = xmlResourceManager.GetMLString("REFRESH_COMMUNICATION", "Communication Refresh for Port 3 through 7");
            strVariable = fas.GetCommunicationRefreshSettings();
            ProcessValues(strConstant, strVariable, streamWriter);

            // Only the label changes by model; the value always comes from
            // GetClearDRsForSlaveAddresses.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10R1E)
            {
                strConstant = xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_SHORT_FC5AD12X1E_PLC", "Clear slave numbers and IP address when the program is downloaded.");
            }
            else
            {
                strConstant = xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_SHORT", "Clear D8100 and D8040 to D8044 when the program is downloaded");
            }
            strVariable = fas.GetClearDRsForSlaveAddresses();
            ProcessValues(strConstant, strVariable, streamWriter);
            
            // Key matrix settings are written only for FC5A_K10S1 and FC5A book models, the same
            // models that get more than two ports above.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10S1 ||
                PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                ListKeyMatrixSettings(fas);
            }

           
            //[Others]
            strConstant = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            // The Others body splits on PLC.IsFc4a, a different helper from the
            // GlobalFunctions.IsFC4A used for the port count.
            if (PLC.IsFc4a(GlobalFunctions.PLCType))
            {
                ListOthersDataForFC4A(fas);
            }
            else
            {
                ListOthersDataForFC5A(fas);
            }

            // Each of the following blocks tests FC5A_K10R1E on its own; together they write
            // network settings, email settings, network management, remote hosts, web server and
            // connection settings in this order.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10R1E)
            {
                strConstant = xmlResourceManager.GetMLString("NETWORK_SETTINGS_TITLE");
                strVariable = string.Empty;
                ProcessValues(strConstant, strVariable, streamWriter);
                ListNetworkSettingsData(fas);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10R1E)
            {
                strConstant = xmlResourceManager.GetMLString("EMAIL_SETTINGS_TITLE");
                strVariable = string.Empty;
                ProcessValues(strConstant, strVariable, streamWriter);
                ListEmailSettingsData(fas);
            }
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10R1E)
            {
                strConstant = xmlResourceManager.GetMLString("NETWORK_MANAGEMENT_TITLE");

                strVariable = string.Empty;
                ProcessValues(strConstant, strVariable, streamWriter);
                ListNetworkManagementSettingsData(fas);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10R1E)
            {
                // The remote host list is taken from the ladder rather than from fas.
                ListRemoteHostList(ladder.RemoteHostList);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10R1E)
            {
                ListWebServerSettings(fas);
            }

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_K10R1E)
            {
                strConstant = xmlResourceManager.GetMLString("CONNECTION_SETTINGS_0", "[Connection Settings]");
                strVariable = string.Empty;
                ProcessValues(strConstant, strVariable, streamWriter);
                // Connection settings are the one section here that receives both fas and ladder.
                ListConnectionSettingData(fas, ladder);
            }
        }

        /// <summary>
        /// Writes the four special input groups in order 1 to 4; each gets a title row at strTab,
        /// its mode row at str2Tabs, then the mode-specific rows, and a timer interrupt row may
        /// follow group 4.
        /// </summary>
        private void ListSpecialInputData(IFunctionAreaSettings fas)
        {
            string strConstant = string.Empty;
            string strVariable = string.Empty;
            // groupNumber is reused for every group and passed both to the mode lookup and to
            // ListSpecialInputGroupData, so both see the same group.
            int groupNumber = 1;

            strConstant = strTab + xmlResourceManager.GetMLString("GROUP1_I0_2", "Group 1 (I0-I2)");
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            ListSpecialInputGroupData(fas, groupNumber);

            groupNumber = 2;

            strConstant = strTab + xmlResourceManager.GetMLString("GROUP2_I3", "Group 2 (I3)");
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            ListSpecialInputGroupData(fas, groupNumber);

            groupNumber = 3;

            strConstant = strTab + xmlResourceManager.GetMLString("GROUP3_I4", "Group 3 (I4)");
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            ListSpecialInputGroupData(fas, groupNumber);

            groupNumber = 4;

            // The group 4 title covers I5 to I7 for FC5A book models and for FC4A_C24R2,
            // FC4A_D20K3 and FC4A_D40K3; every other model gets the I5-only title.
            if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType) ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC4A_C24R2 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D20K3 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D40K3)
            {
                strConstant = strTab + xmlResourceManager.GetMLString("IDS_GROUP_4_I5_I7");
            }
            else
            {
                //FC4A-C16R1, FC4A-C16S1, FC4A-C10R1 and FC4A-C10S1 support only up to I5
                strConstant = strTab + xmlResourceManager.GetMLString("IDS_GROUP_4_I5");
            }
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = str2Tabs + fas.GetSpecialInputGroupAsString(groupNumber);
            strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            ListSpecialInputGroupData(fas, groupNumber);

            // The timer interrupt row is written only when GlobalFunctions.IsFC4A is false and the
            // model is none of FC4A_C10R2, FC4A_C16R2 or FC4A_C24R2.
            if ((!GlobalFunctions.IsFC4A(GlobalFunctions.PLCType)) &&
                (GlobalFunctions.PLCType != EnumPLCTypes.FC4A_C10R2) &&
                (GlobalFunctions.PLCType != EnumPLCTypes.FC4A_C16R2) &&
                (GlobalFunctions.PLCType != EnumPLCTypes.FC4A_C24R2))
            {
                strConstant = strTab + xmlResourceManager.GetMLString("TIMER INTERRUPT_EI_0", "Timer Interrupt");
                strVariable = fas.GetUseTimerInterruptAsString();
                ProcessValues(strConstant, strVariable, streamWriter);
            }
        }

        /// <summary>
        /// Writes the rows for one group's special input mode: one line for catch or interrupt
        /// input, a model-specific counter listing for either high-speed counter mode, and nothing
        /// for a normal input or any mode not named here.
        /// </summary>
        private void ListSpecialInputGroupData(IFunctionAreaSettings fas, int groupNumber)
        {
            string strConstant = string.Empty;
            string strVariable = string.Empty;

            SpecialInput specialInput = fas.GetSpecialInputGroup(groupNumber);

            switch (specialInput)
            {
                case SpecialInput.CatchInput:
                    // For catch and interrupt modes the string from fas becomes the label with an
                    // empty value, at the same depth as the mode row.
                    strConstant = str2Tabs + fas.GetCatchInputAsString(groupNumber);
                    strVariable = string.Empty;
                    ProcessValues(strConstant, strVariable, streamWriter);
                    break;
                case SpecialInput.InterruptInput:
                    strConstant = str2Tabs + fas.GetInterruptInputAsString(groupNumber);
                    strVariable = string.Empty;
                    ProcessValues(strConstant, strVariable, streamWriter);
                    break;
                case SpecialInput.SinglePhaseHighSpeedCounter:
                case SpecialInput.TwoPhaseHighSpeedCounter:
                    // The family tests run in this order, and the first match picks the listing.
                    // Any model that matches none of them falls through to the Valteren listing.
                    if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
                    {
                        ListHighSpeedCounterForFC5ABook(fas, groupNumber);
                    }
                    else if (PLC.IsFt1a(GlobalFunctions.PLCType))
                    {
                        ListHighSpeedCounterForFT1A(fas, groupNumber);
                    }
                    else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        ListHighSpeedCounterForFC6A(fas, groupNumber);
                    }
                    else if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
                    {
                        ListHighSpeedCounterForFT2ATouch(fas, groupNumber);
                    }
                    else if (GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                    {
                        ListHighSpeedCounterForFT1J(fas, groupNumber);
                    }
                    else
                    {
                        ListHighSpeedCounterForValteren(fas, groupNumber);
                    }
                    break;
                case SpecialInput.NormalInput:
                    break;
            }
        }

        /// <summary>
        /// Lists one high-speed counter group for FC5A book models, with comparison rows at
        /// str3Tabs and their details at str4Tabs. Groups 1 and 4 also get comparison 2, overflow,
        /// underflow, keep-current-value and reset rows; groups 2 and 3 get only counting mode,
        /// comparison action and comparison 1.
        /// </summary>
        private void ListHighSpeedCounterForFC5ABook(IFunctionAreaSettings fas, int groupNumber)
        {
            // HSC Counting Mode
            string strConstant = str3Tabs +xmlResourceManager.GetMLString("COUNTING_MODE_1", "Counting Mode");
            string strVariable = fas.GetHSCCountingModeAsString(groupNumber);
            ProcessValues(strConstant, strVariable, streamWriter);

            // Comparison Action
            strConstant = str3Tabs + xmlResourceManager.GetMLString("COMPARISON_ACTION_1", "Comparison Action");
            strVariable = fas.GetHSCComparisonActionAsString(groupNumber, 1);
            ProcessValues(strConstant, strVariable, streamWriter);

            // The detail label for every comparison, overflow and underflow output in this group
            // is chosen once from comparison 1's action: if its display string equals the
            // Comparison Output text the label stays Comparison Output, otherwise it becomes Label
            // Number. Both sides of the test come from the same resource lookup, so it compares
            // like with like.
            string strComparisonOutputOrLabelNumber = xmlResourceManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output");
            if (fas.GetHSCComparisonActionAsString(groupNumber, 1) != xmlResourceManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output"))
            {
                strComparisonOutputOrLabelNumber = xmlResourceManager.GetMLString("LABEL_NUMBER_0", "Label Number");
            }


            // Comparison 1 - Comparison Output or Label Number
            if (fas.GetHSCEnableComparison(groupNumber, 1))
            {
                // An enabled comparison gets a title row with an empty value followed by its
                // detail rows; a disabled one, in the else branch, puts the enable-state string on
                // the title row itself and writes no details.
                strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_1", "Comparison 1");
                strVariable = string.Empty;
                ProcessValues(strConstant, strVariable, streamWriter);

                // Comparison Output or Label Number
                strConstant = str4Tabs + strComparisonOutputOrLabelNumber;
                strVariable = fas.GetHSCComparisonOutputAsString(groupNumber, 1);
                ProcessValues(strConstant, strVariable, streamWriter);

                // Keep Current Value
                if (groupNumber == 1 || groupNumber == 4)
                {
                    // Keep Current Value is written for comparison 1 only in groups 1 and 4; a
                    // group 2 counter with comparison 1 enabled gets just the title and output
                    // rows.
                    strConstant = str4Tabs + xmlResourceManager.GetMLString("KEEP_CURRENT_VALUE_0", "Keep Current Value");
                    strVariable = fas.GetHSCKeepCurrentValueAsString(groupNumber, 1);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }
            }
            else
            {
                strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_1", "Comparison 1");
                strVariable = fas.GetHSCEnableComparisonAsString(groupNumber, 1);
                ProcessValues(strConstant, strVariable, streamWriter);
            }

            // Comparison 2, overflow and underflow exist only for groups 1 and 4; groups 2 and 3
            // skip this whole block.
            if (groupNumber == 1 || groupNumber == 4)
            {
                // Comparison 2 - Comparison Output or Label Number
                if (fas.GetHSCEnableComparison(groupNumber, 2))
                {
                    strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_2", "Comparison 2");
                    strVariable = string.Empty;
                    ProcessValues(strConstant, strVariable, streamWriter);

                    // Comparison Output or Label Number
                    strConstant = str4Tabs + strComparisonOutputOrLabelNumber;
                    strVariable = fas.GetHSCComparisonOutputAsString(groupNumber, 2);
                    ProcessValues(strConstant, strVariable, streamWriter);

                    // Keep Current Value
                    strConstant = str4Tabs + xmlResourceManager.GetMLString("KEEP_CURRENT_VALUE_0", "Keep Current Value");
                    strVariable = fas.GetHSCKeepCurrentValueAsString(groupNumber, 2);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }
                else
                {
                    strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_2", "Comparison 2");
                    strVariable = fas.GetHSCEnableComparisonAsString(groupNumber, 2);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }

                //Overflow
                if (fas.GetHSCEnableOverflow(groupNumber))
                {
                    // Overflow and underflow follow the same enabled or disabled pattern as the
                    // comparisons and reuse the label chosen from comparison 1's action.
                    strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_OVERFLOW", "Overflow");
                    strVariable = string.Empty;
                    ProcessValues(strConstant, strVariable, streamWriter);

                    // Overflow Output or Label Number
                    strConstant = str4Tabs + strComparisonOutputOrLabelNumber;
                    strVariable = fas.GetHSCOverflowOutputAsString(groupNumber);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }
                else
                {
                    strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_OVERFLOW", "Overflow");
                    strVariable = fas.GetHSCEnableOverflowAsString(groupNumber);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }

                //Underflow
                if (fas.GetHSCEnableUnderflow(groupNumber))
                {
                    strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_UNDERFLOW", "Underflow");
                    strVariable = string.Empty;
                    ProcessValues(strConstant, strVariable, streamWriter);

                    // Underflow Output or Label Number
                    strConstant = str4Tabs + strComparisonOutputOrLabelNumber;
                    strVariable = fas.GetHSCUnderflowOutputAsString(groupNumber);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }
                else
                {
                    strConstant = str3Tabs + xmlResourceManager.GetMLString("IDS_UNDERFLOW", "Underflow");
                    strVariable = fas.GetHSCEnableUnderflowAsString(groupNumber);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }
            }

            // HSC Reset
            if (groupNumber == 1 || groupNumber == 4)
            {
                // The reset input row is limited to groups 1 and 4 and is written whether or not
                // any comparison is enabled.
                strConstant = str3Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "HSC Reset Input");
                strVariable = fas.GetHSCResetInputAsString(groupNumber);
                ProcessValues(strConstant, strVariable, streamWriter);
            }
        }

        /// <summary>
        /// Counter listing used when none of the model tests in ListSpecialInputGroupData matches.
        /// All rows are at str2Tabs, the enable row is written first either way, and the output row
        /// follows only when comparison 1 is enabled; there is no comparison 2, overflow or
        /// underflow here.
        /// </summary>
        private void ListHighSpeedCounterForValteren(IFunctionAreaSettings fas, int groupNumber)
        {
            // Comparison 1 On/Off
            string strConstant = str2Tabs + xmlResourceManager.GetMLString("ENABLE_COMPARISON_0", "Enable Comparison");
            string strVariable = fas.GetHSCEnableComparisonAsString(groupNumber, 1);
            ProcessValues(strConstant, strVariable, streamWriter);

            if (fas.GetHSCEnableComparison(groupNumber, 1))
            {
                // Comparison Output or Label Number
                strConstant = str2Tabs + xmlResourceManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output");
                strVariable = fas.GetHSCComparisonOutputAsString(groupNumber, 1);
                ProcessValues(strConstant, strVariable, streamWriter);
            }


            // The reset row is shown for group 1 on every model that reaches this listing, and for
            // group 4 only on FC4A book models; groups 2 and 3 never get it.
            if (groupNumber == 1 || (groupNumber == 4 &&
                GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType)))
            {
                // HSC Reset
                strConstant = str2Tabs + xmlResourceManager.GetMLString("USE_HSC_RESET_INPUT_0", "HSC Reset Input");
                strVariable = fas.GetHSCResetInputAsString(groupNumber);
                ProcessValues(strConstant, strVariable, streamWriter);
            }
        }

        /// <summary>
        /// Writes a bracketed key matrix header, then one entry per key set 0 to 4, shown as 1 to
        /// 5. Enabled sets list first input, input count, first output, output count and first
        /// internal relay; disabled sets get a single row with the disabled text as value.
        /// </summary>
        private void ListKeyMatrixSettings(IFunctionAreaSettings fas)
        {
            string strConstant = "[" + xmlResourceManager.GetMLString("IDS_KEY_MATRIX", "Key matrix") + "]";
            string strVariable = string.Empty;
            ProcessValues(strConstant, strVariable, streamWriter);

            // The bound is a fixed 5, so KeySetEnabled, NumberOfInputs and NumberOfOutputs must
            // each hold at least five entries, as index i runs from 0 to 4.
            for (int i = 0; i < 5; i++)
            {
                if (fas.KeyMatrix.KeySetEnabled[i])
                {
                    strConstant = strTab + xmlResourceManager.GetMLString("IDS_KEY_MATRIX") + " " + Convert.ToString(i+1);
                    strVariable = string.Empty;
                    ProcessValues(strConstant, strVariable, streamWriter);

                    strConstant = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_INPUT");
                    strVariable = fas.KeyMatrix.GetInputRelayOperandString(i);
                    ProcessValues(strConstant, strVariable, streamWriter);

                    strConstant = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_INPUT");
                    // Counts are written with Convert.ToString, so they appear as plain numbers
                    // rather than operand strings.
                    strVariable = Convert.ToString(fas.KeyMatrix.NumberOfInputs[i]);
                    ProcessValues(strConstant, strVariable, streamWriter);

                    strConstant = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_OUTPUT");
                    strVariable = fas.KeyMatrix.GetOutputRelayOperandString(i);
                    ProcessValues(strConstant, strVariable, streamWriter);

                    strConstant = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_OUTPUT");
                    strVariable = Convert.ToString(fas.KeyMatrix.NumberOfOutputs[i]);
                    ProcessValues(strConstant, strVariable, streamWriter);

                    strConstant = str2Tabs + xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_IR");
                    strVariable = fas.KeyMatrix.GetInternalRelayOperandString(i);
                    ProcessValues(strConstant, strVariable, streamWriter);
                }
                else
                {
                    strConstant = strTab + xmlResourceManager.GetMLString("IDS_KEY_MATRIX") + " " + Convert.ToString(i + 1);
                    strVariable = xmlResourceManager.GetMLString("IDS_DISABLED");
                    ProcessValues(strConstant, strVariable, streamWriter);
                }
            }
        }

        /// <summary>
        /// Writes six rows at strTab under the header written by the caller: host name, IP address,
        /// subnet mask, default gateway, and primary and secondary DNS servers.
        /// </summary>
        private void ListNetworkSettingsData(IFunctionAreaSettings fas)
        {
            string strConstant = strTab + xmlResourceManager.GetMLString("HOST_NAME_1");
            string strVariable = fas.GetHostNameAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("IP_ADDRESS_2");
            strVariable = fas.GetIpAddressAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("SUBNET_MASK_1");
            strVariable = fas.GetSubnetMaskAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            strVariable = fas.GetDefaultGatewayAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("PRIMARY_DNS_SERVER_1");
            strVariable = fas.GetPrimaryDnsServerAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("SECONDARY_DNS_SERVER_1");
            strVariable = fas.GetSecondaryDnsServerAsString();
            ProcessValues(strConstant, strVariable, streamWriter);
        }

        /// <summary>
        /// Three-row variant of the network listing with only IP address, subnet mask and default
        /// gateway; host name and DNS rows are not written.
        /// </summary>
        private void ListNetworkSettingsDataForFT1A(IFunctionAreaSettings fas)
        {
            string strConstant = strTab + xmlResourceManager.GetMLString("IP_ADDRESS_2");
            string strVariable = fas.GetIpAddressAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("SUBNET_MASK_1");
            strVariable = fas.GetSubnetMaskAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            strVariable = fas.GetDefaultGatewayAsString();
            ProcessValues(strConstant, strVariable, streamWriter);
        }

        /// <summary>
        /// Writes the email rows at strTab, with account rows nested at str2Tabs only while SMTP
        /// authentication is enabled, then a text encoding subgroup of four rows.
        /// </summary>
        private void ListEmailSettingsData(IFunctionAreaSettings fas)
        {
            string strConstant = strTab + xmlResourceManager.GetMLString("EMAIL_SMTP_SERVER_1");
            string strVariable = fas.GetSmtpServerAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("SMTP_SERVER_PORT_1");
            strVariable = fas.GetSmtpServerPortAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("EMAIL_SENDER_ADDRESS_1");
            strVariable = fas.GetSenderEmailAddressAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("EMAIL_SENDER_NAME_1");
            strVariable = fas.GetSenderNameAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = strTab + xmlResourceManager.GetMLString("EMAIL_SMTP_AUTH_OPTIONAL_SETTING_0");
            strVariable = fas.GetSmtpAuthenticationEnabledAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            // The enabled flag gates the account name and password rows; when authentication is
            // off, only the enable-state row above is written for it.
            if (fas.GetSmtpAuthenticationEnabled())
            {
                strConstant = str2Tabs + xmlResourceManager.GetMLString("EMAIL_ACCOUNT_NAME_1");
                strVariable = fas.GetSmtpAuthUserNameAsString();
                ProcessValues(strConstant, strVariable, streamWriter);

                strConstant = str2Tabs + xmlResourceManager.GetMLString("EMAIL_ACCOUNT_PASSWORD_1");
                strVariable = fas.GetSmtpAuthPasswordAsString();
                ProcessValues(strConstant, strVariable, streamWriter);
            }

            // Any colon in this label text is removed before the row is written.
            strConstant = strTab + xmlResourceManager.GetMLString("DR_CONFIGUREE_MAIL_SETTINGS").Replace(":", "");
            strVariable = fas.GetUseDataRegisterForConfEmailSetting();
            ProcessValues(strConstant, strVariable, streamWriter);

            // Subgroup title with an empty value; the four rows after it are indented one level
            // deeper, at str2Tabs.
            strConstant = strTab + xmlResourceManager.GetMLString("EMAIL_TEXT_ENCODING_GROUP_0");
            ProcessValues(strConstant, string.Empty, streamWriter);

            // The output format of email message text (Start)
            strConstant = str2Tabs + xmlResourceManager.GetMLString("TEXT_CHAR_SET_1");
            strVariable = fas.GetEmailTextCharacterSetAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = str2Tabs + xmlResourceManager.GetMLString("EMAIL_TEXT_ENCODE_TYPE_1");
            strVariable = fas.GetEmailTextEncodingTypeAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = str2Tabs + xmlResourceManager.GetMLString("DECIMAL_SYMBOL_1");
            strVariable = fas.GetEmailDecimalSymbolAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            strConstant = str2Tabs + xmlResourceManager.GetMLString("SEPERATOR_1");
            strVariable = fas.GetEmailSeperatingCharacterlAsString();
            ProcessValues(strConstant, strVariable, streamWriter);
            // The output format of email message text (End)

        }

        /// <summary>
        /// Writes SNTP and ping rows at str2Tabs and deeper. The SNTP detail rows appear only when
        /// clock adjustment is enabled, while the ping timeout row is written in every case.
        /// </summary>
        private void ListNetworkManagementSettingsDataForFC6A(IFunctionAreaSettings fas)
        {
            string strConstant = str2Tabs + xmlResourceManager.GetMLString("ENABLE_SNTP_ADJUSTMENT_0");
            string strVariable = fas.GetSntpClockAdjustmentEnabledAsString();
            ProcessValues(strConstant, strVariable, streamWriter);

            if (fas.GetSntpClockAdjustmentEnabled())
            {
                strConstant = str2Tabs + xmlResourceManager.GetMLString("IP_ADDRESS_2");
                strVariable = fas.GetSntpServerAsString();
                ProcessValues(strConstant, strVariable, streamWriter);

                strConstant = str2Tabs + xmlResourceManager.GetMLString("HOST_NAME_1");
                // Host name and cycle information are read through a cast to FAS_FC6A, so whenever
                // SNTP is enabled fas has to be an FAS_FC6A; any other type makes the explicit
                // cast throw InvalidCastException.
                strVariable = ((FAS_FC6A)fas).GetSntpHostNameAsString();
                ProcessValues(strConstant, strVariable, streamWriter);

                strConstant = str2Tabs + xmlResourceManager.GetMLString("SNTP_SERVER_PORT_1");
                // Colons are removed from the port, automatic acquisition and cycle labels after
                // lookup.
                strConstant = strConstant.Replace(":", string.Empty);
                strVariable = fas.GetSntpServerPortAsString();
                ProcessValues(strConstant, strVariable, streamWriter);

                strConstant = str2Tabs + xmlResourceManager.GetMLString("SNTP_TIME_ZONE_1");
                strVariable = fas.GetSntpTimezoneAsString();
                ProcessValues(strConstant, strVariable, streamWriter);

                strConstant = str2Tabs + xmlResourceManager.GetMLString("AUTOMATIC_ACQUISITION_0");
                strConstant = strConstant.Replace(":", string.Empty);
                strVariable = fas.GetAutoAcqusition();
                ProcessValues(strConstant, strVariable, streamWriter);

                // Cycle and power-on rows sit one level deeper, at str3Tabs, as children of the
                // automatic acquisition row.
                strConstant = str3Tabs + xmlResourceManager.GetMLString("CYCLE_0");
                strConstant = strConstant.Replace(":", string.Empty);
                strVariable = ((FAS_FC6A)fas).GetCycleInfo();
                ProcessValues(strConstant, strVariable, streamWriter);

                strConstant = str3Tabs + xmlResourceManager.GetMLString("POWER_ON_LISTING");
                strVariable = fas.GetPowerOn();
                ProcessValues(strConstant, strVariable, streamWriter);
            }

            // Written outside the SNTP block, so the ping timeout is listed even when clock
            // adjustment is disabled.
            strConstant = str2Tabs + xmlResourceManager.GetMLString("PING_TIMEOUT_1");
            strVariable = fas.GetPingTimeoutAsString();
            ProcessValues(strConstant, strVariable, streamWriter);
        }

    }

}
