/*
 * Writes the function area settings of an FC6A-family PLC into a text listing, one label/value row
 * at a time, through ProcessValues onto the shared streamWriter. Labels come from
 * xmlResourceManager, often with an English fallback, and are indented with strTab or str2Tabs so
 * child rows sit under section titles, which are written with an empty value. Rows and whole
 * sections are switched on or off by checks of GlobalFunctions.PLCType, such as cut-down,
 * standard, CAN, Book or Brick. Several sections are filled by other List... methods of the same
 * class, so the order of calls here is the order of the listing.
 */
using System;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Emits the sections in a fixed order: header, Run/Stop, Keep, Special Input, Analog
        /// Input, Communication, CAN, Others, Calendar &amp; Clock, network, connection, Ethernet,
        /// access control and module configuration. fas is cast to FAS_FC6A in several branches and
        /// to FAS_FC6A_Book for Book standard models, so an fas of another type throws
        /// InvalidCastException at the first cast that is reached.
        /// </summary>
        private void ListFASDataForFC6A(ILadder ladder, IFunctionAreaSettings fas)
        {
            // The listing opens with a heading row that has an empty value.
            string strType = xmlResourceManager.GetMLString("FUNCTION_AREA_0");
            string strValue = string.Empty;
            this.ProcessValues(strType, strValue, this.streamWriter);

            strType = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            // Program capacity is written as the ladder's actual program size in bytes, formatted
            // by ToString.
            strValue = ladder.ActualProgramSizeInBytes.ToString();
            this.ProcessValues(strType, strValue, this.streamWriter);

            strType = xmlResourceManager.GetMLString("PLC_TYPE_LISTING");
            strValue = fas.GetPLCTypeAsString();
            this.ProcessValues(strType, strValue, this.streamWriter);

            // Section titles carry an empty value; the rows that follow are prefixed with strTab
            // to nest under them.
            strType = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            strValue = string.Empty;
            this.ProcessValues(strType, strValue, this.streamWriter);

            strType = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input");
            strValue = fas.GetStopInputAsString();
            this.ProcessValues(strType, strValue, this.streamWriter);

            strType = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input");
            strValue = fas.GetResetInputAsString();
            this.ProcessValues(strType, strValue, this.streamWriter);

            strType = strTab + xmlResourceManager.GetMLString("IDS_RUN_STOP_SELECTION_AT_MBE", "Run/Stop Selection at Memory Backup Error");
            strValue = fas.GetRunStopSelectionAtMBEAsString();
            this.ProcessValues(strType, strValue, this.streamWriter);

            strType = strTab + xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP", "Run/Stop Selection at Power Up");
            strValue = fas.GetRunStopSelectionAtPowerUpAsString();
            this.ProcessValues(strType, strValue, this.streamWriter);

            // The operation switch group is listed only when the model is neither Brick nor Book
            // cut-down; its two child rows use str2Tabs to nest one level deeper.
            if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) == false && GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) == false)
            {
                strType = strTab + xmlResourceManager.GetMLString("FC6A_FAS_OPERATION_SWITCH");
                ProcessValues(strType, string.Empty, streamWriter);

                strType = str2Tabs + xmlResourceManager.GetMLString("RUN_STOP_FUNCTION_SWITCH_LISTING");
                strValue = ((FAS_FC6A)fas).RunStopPLCbyFunctionSwitch();
                ProcessValues(strType, strValue, streamWriter);

                strType = str2Tabs + xmlResourceManager.GetMLString("RUN_STO_M8000_TURNED_ON");
                strValue = ((FAS_FC6A)fas).TurnonM8000WhenFunctionWwitch();
                ProcessValues(strType, strValue, streamWriter);
            }

            strType = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            strValue = string.Empty;
            ProcessValues(strType, strValue, streamWriter);

            strType = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST_M0000_T0_M7997", "Internal Relay 'Keep' Designation (M0000 to M7997)");
            strValue = fas.GetIRKeepDesignationAsString();
            ProcessValues(strType, strValue, streamWriter);

            // The label and getter for the second internal relay keep row depend on Book standard;
            // both branches feed the single ProcessValues call after the if/else.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                strType = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST_M10000_TO_M21247");
                strValue = fas.GetIRM10000T0oM21247KeepDesignationAsString();
            }
            else
            {
                strType = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST_M10000 to M17497");
                strValue = fas.GetIRM000T0oM7997KeepDesignationAsString();
            }

            ProcessValues(strType, strValue, streamWriter);

            strType = strTab + xmlResourceManager.GetMLString("IDS_SHIFT_REG_KEEP_DEST", "Shift Register 'Keep' Designation");
            strValue = fas.GetSRKeepDesignationAsString();
            ProcessValues(strType, strValue, streamWriter);

            strType = strTab + xmlResourceManager.GetMLString("IDS_COUNTER_CLEAR_DEST", "Counter 'Clear' Designation");
            strValue = fas.GetCNTClearDesignationAsString();
            ProcessValues(strType, strValue, streamWriter);

            // Cut-down models get one unranged data register clear row. The block below has the
            // negated condition, so each model gets exactly one of the two forms, and both read
            // GetDRClearDesignationAsString for the first row.
            if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                strType = strTab + xmlResourceManager.GetMLString("IDS_DATA_REG_CLEAR_DEST", "Data Register 'Clear' Designation");
                strValue = fas.GetDRClearDesignationAsString();
                ProcessValues(strType, strValue, streamWriter);
            }

            if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) == false && GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) == false)
            {
                strType = strTab + xmlResourceManager.GetMLString("IDS_DATA_REGISTER_D0000_TO_D7777", "Data Register 'Clear' Designation (D0000 to D7999)");
                strValue = fas.GetDRClearDesignationAsString();
                ProcessValues(strType, strValue, streamWriter);

                // The upper data register range row differs by model: Book standard uses the
                // D10000 to D61999 label and getter, other non-cut-down models use D10000 to
                // D55999.
                if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    strType = strTab + xmlResourceManager.GetMLString("IDS_DATA_REGISTER_D10000_TO_D61999");
                    strValue = fas.GetDRD10000ToD61999ClearDesignationAsString();
                }
                else
                {
                    strType = strTab + xmlResourceManager.GetMLString("IDS_DATA_REGISTER_D10000_TO_D55999");
                    strValue = fas.GetDRD10000ToD55999ClearDesignationAsString();
                }
                ProcessValues(strType, strValue, streamWriter);
            }

            // Only the title is written here; ListSpecialInputDataForFC6A writes its rows before
            // the timer interrupt row that closes the section.
            strType = xmlResourceManager.GetMLString("IDS_SPECIAL_INPUT_TITLE", "[Special Input]");
            strValue = string.Empty;
            ProcessValues(strType, strValue, streamWriter);

            this.ListSpecialInputDataForFC6A(fas);

            strType = strTab + xmlResourceManager.GetMLString("TIMER INTERRUPT_0", "Timer Interrupt (ms)");
            strValue = fas.GetUseTimerInterruptAsString();
            ProcessValues(strType, strValue, streamWriter);

            // Brick CAN models get no analog input section. Other models list two built-in
            // channels, AI0 and AI1, each with filter, signal type, data format, min and max rows,
            // and the channel index 0 or 1 is passed to every getter.
            if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) == false)
            {
                strType = xmlResourceManager.GetMLString("ANALOG_INPUT_LISTING");
                strValue = string.Empty;
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + xmlResourceManager.GetMLString("AI0");
                strValue = string.Empty;
                ProcessValues(strType, strValue, streamWriter);


                strType = strTab + strTab + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01", "Filter");
                strValue = ((FAS_FC6A)fas).SetFilter(0);
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                strValue = ((FAS_FC6A)fas).SetSignalType(0);
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                // SetDataType returns a data type code for channel 0, which
                // GetStringFormAnalogCartridgeDataType turns into the displayed text.
                strValue = ((FAS_FC6A)fas).GetStringFormAnalogCartridgeDataType(((FAS_FC6A)fas).SetDataType(0));
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("MIN_0", "Min");
                // Every period is stripped from the localized label, so a label such as "Min." is
                // listed as "Min".
                strType = strType.Replace(".", string.Empty);
                strValue = ((FAS_FC6A)fas).SetMin(0);
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("MAX_0", "Max");
                strType = strType.Replace(".", string.Empty);
                strValue = ((FAS_FC6A)fas).SetMax(0);
                ProcessValues(strType, strValue, streamWriter);


                strType = strTab + xmlResourceManager.GetMLString("AI1");
                strValue = string.Empty;
                ProcessValues(strType, strValue, streamWriter);


                // Same five rows as for AI0, read with channel index 1.
                strType = strTab + strTab + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01", "Filter");
                strValue = ((FAS_FC6A)fas).SetFilter(1);
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                strValue = ((FAS_FC6A)fas).SetSignalType(1);
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                strValue = ((FAS_FC6A)fas).GetStringFormAnalogCartridgeDataType(((FAS_FC6A)fas).SetDataType(1));
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("MIN_0", "Min");
                strType = strType.Replace(".", string.Empty);
                strValue = ((FAS_FC6A)fas).SetMin(1);
                ProcessValues(strType, strValue, streamWriter);

                strType = strTab + strTab + xmlResourceManager.GetMLString("MAX_0", "Max");
                strType = strType.Replace(".", string.Empty);
                strValue = ((FAS_FC6A)fas).SetMax(1);
                ProcessValues(strType, strValue, streamWriter);
            }

            strType = xmlResourceManager.GetMLString("IDS_COMMUNICATION_TITLE", "[Communication]");
            strValue = string.Empty;
            this.ProcessValues(strType, strValue, this.streamWriter);

            // iPortNumber is the highest port that can be in use. It starts at 3 and grows by 2
            // for each communication module among the MaxExpansionModule slots. Slots are read
            // 1-based, with byte 0 of the slot data as the module type; with two communication
            // modules it becomes 7, and ports 8 and above are listed as UNUSED.
            int iPortNumber = 3;

            for (int ctr = 0; ctr < ((FAS_FC6A)fas).MaxExpansionModule; ctr++)
            {
                if (FC6AExpansionModulesInfo.IsCommunicationModule((FC6AExpansionModuleType)((FAS_FC6A)fas).GetExpansionModuleDataFromFAS(ctr + 1)[0]))
                    iPortNumber = iPortNumber + 2;
            }

            // Upper bound of the port loop: 33 for Book standard, 7 for Brick or Book cut-down, 9
            // for all other models.
            int iMaxPort = 9;

            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                iMaxPort = 33;
            else if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                iMaxPort = 7;

            // Port numbering is 1-based; the four listed Brick and Book DC24V and AC100-240V types
            // start at port 2.
            int iPort = 1;

            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6ABrickDC24V || GlobalFunctions.PLCType == EnumPLCTypes.FC6ABrickAC100240V || GlobalFunctions.PLCType == EnumPLCTypes.FC6ABookDC24V || GlobalFunctions.PLCType == EnumPLCTypes.FC6ABookAC100240V)//To skip SIO port.
                iPort = 2;

            // -1 means no four-wire Modbus slave port has been found. Otherwise it holds the port
            // number whose settings marked four-wire, and it changes the protocol label of the
            // ports listed after it.
            int iMaster485ComPort = -1;
            for (; iPort <= iMaxPort; iPort++)
            {
                // Port 3 is skipped entirely, with no row at all, on Book MAX_8 and MAX_2 and on
                // Brick DC24V and AC100-240V.
                if ((GlobalFunctions.PLCType == EnumPLCTypes.FC6ABook_MAX_8 || GlobalFunctions.PLCType == EnumPLCTypes.FC6ABook_MAX_2) && iPort == 3)
                    continue;

                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6ABrickDC24V || GlobalFunctions.PLCType == EnumPLCTypes.FC6ABrickAC100240V)
                    if (iPort == 3)
                        continue;

                // Ports above iPortNumber get a single row with the UNUSED text and nothing else.
                if (iPort > iPortNumber)
                {
                    strType = strTab + xmlResourceManager.GetMLString("PORT_2", "Port") + " " + iPort;
                    strValue = xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED");
                    this.ProcessValues(strType, strValue, this.streamWriter);
                }
                else if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) &&
                    iPort == 3 && !((FAS_FC6A)fas).GetUsedUnusedPort(iPort - 1))
                {
                    strType = strTab + xmlResourceManager.GetMLString("PORT_2", "Port") + " " + iPort;
                    strValue = xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED");
                    this.ProcessValues(strType, strValue, this.streamWriter);
                }
                else
                {
                    // A used port gets a header row, then a protocol name row, then the protocol
                    // details and the interface row.
                    strType = strTab + xmlResourceManager.GetMLString("PORT_2", "Port") + " " + iPort;
                    strValue = string.Empty;
                    this.ProcessValues(strType, strValue, this.streamWriter);

                    // While a four-wire Modbus slave port is pending, the next port's protocol row
                    // shows the four-wire Modbus RTU slave text instead of that port's own
                    // protocol name.
                    if (iMaster485ComPort != -1)
                        strType = strTab + xmlResourceManager.GetMLString("MODBUS_RTU_SLAVE_FOUR_WIRE_0");
                    else
                        strType = strTab + fas.GetCommunicationPortAsString(iPort);

                    strValue = string.Empty;
                    this.ProcessValues(strType, strValue, this.streamWriter);

                    // The interface text is read with the zero-based index and may be blanked
                    // below, depending on model, port and cartridge.
                    string sRS232Interface = ((FAS_FC6A)fas).GetInterface(iPort - 1);

                    // On Brick, port 1 never shows an interface, and ports 2 and 3 map to
                    // cartridges 1 and 2. On other models, ports 1 to 3 map to cartridges 1 to 3.
                    // In both cases ports above 3 keep the text unchanged.
                    if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType)) // FC6A Brick
                    {
                        if (iPort == 1)
                        {
                            sRS232Interface = string.Empty; // To remove RS485 interface in port 1 for Brick products.
                        }
                        else if (iPort == 2)
                        {
                            // Byte 0 of each cartridge setting array is the cartridge type checked
                            // by IsCommunicationCartridge.
                            if (!FC6AExpansionModulesInfo.IsCommunicationCartridge(((FAS_FC6A)fas).AnalogCartridgesSettings1[0])) // Selection of Cartridge 1.
                                sRS232Interface = string.Empty; // To remove RS485 interface if Cartridge 1 is not two-port RS485 communication cartridge.
                        }
                        else if (iPort == 3)
                        {
                            if (!FC6AExpansionModulesInfo.IsCommunicationCartridge(((FAS_FC6A)fas).AnalogCartridgesSettings2[0])) // Selection of Cartridge 2.
                                sRS232Interface = string.Empty; // To remove RS485 interface if Cartridge 2 is not two-port RS485 communication cartridge.
                        }
                    }
                    else // FC6A Others
                    {
                        if (iPort == 1)
                        {
                            if (!FC6AExpansionModulesInfo.IsCommunicationCartridge(((FAS_FC6A)fas).AnalogCartridgesSettings1[0])) // Selection of Cartridge 1.
                                sRS232Interface = string.Empty; // To remove RS485 interface if Cartridge 1 is not two-port RS485 communication cartridge.
                        }
                        else if (iPort == 2)
                        {
                            if (!FC6AExpansionModulesInfo.IsCommunicationCartridge(((FAS_FC6A)fas).AnalogCartridgesSettings2[0])) // Selection of Cartridge 2.
                                sRS232Interface = string.Empty; // To remove RS485 interface if Cartridge 2 is not two-port RS485 communication cartridge.
                        }
                        else if (iPort == 3)
                        {
                            if (!FC6AExpansionModulesInfo.IsCommunicationCartridge(((FAS_FC6A)fas).AnalogCartridgesSettings3[0])) // Selection of Cartridge 3.
                                sRS232Interface = string.Empty; // To remove RS485 interface if Cartridge 3 is not two-port RS485 communication cartridge.
                        }
                    }

                    // When the interface text is exactly "Bluetooth", no protocol details are
                    // listed, but the interface row after the switch is still written. Protocols
                    // without a case also add no detail rows.
                    if (sRS232Interface != "Bluetooth")//not listing bluetooth
                        switch (fas.GetCommunicationPrt(iPort))
                        {
                            case Communication.Maintenance:
                                this.ListMaintenanceProtocolForFC6A(fas, iPort);
                                break;

                            case Communication.User:
                                this.ListUserProtocol(fas, iPort);
                                break;

                            case Communication.ModbusSlave:

                                // On models with RS485 four-wire support, Modbus slave ports drive
                                // the four-wire pairing. The first such port whose settings mark
                                // four-wire is remembered, and the next Modbus slave port clears
                                // it. Example: port 2 is a slave with settings[0] = 0x61, so
                                // iMaster485ComPort becomes 2 and port 3 is labelled four-wire. If
                                // port 3 is a slave too, it resets the value to -1.
                                if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
                                {
                                    if (iMaster485ComPort == -1) //not set before
                                    {
                                        // A four-byte buffer is filled by GetCommParametersPort;
                                        // only byte 0 is inspected.
                                        byte[] settings = new byte[4];
                                        fas.GetCommParametersPort(iPort, ref settings);
                                        // Both bits of mask 0x60 must be set; 0x20 or 0x40 alone
                                        // does not mark the port.
                                        if ((settings[0] & 0x60) == 0x60)
                                            iMaster485ComPort = iPort;
                                    }
                                    else
                                        iMaster485ComPort = -1;
                                    // The same call is made in both branches; only the four-wire
                                    // bookkeeping differs.
                                    this.ListModbusSlaveProtocol(fas, iPort, false);//FC6A-new - each port info should be different
                                }
                                else
                                {
                                    //FC6A-new - each port info should be different
                                    this.ListModbusSlaveProtocol(fas, iPort, false);
                                }
                                break;
                            case Communication.ModbusMaster:
                                // Modbus master is the only protocol whose details also need the
                                // ladder.
                                this.ListModBusMasterProtocol(fas, iPort, ladder);
                                break;
                            case Communication.DataLinkMaster:
                                this.ListDataLinkMasterProtocolForFC6A(fas, iPort);
                                break;
                            case Communication.DataLinkSlave:
                                this.ListDataLinkSlaveProtocolForFC6A(fas, iPort);
                                break;
                        }

                    // The interface row always comes last for a used port, and it is written even
                    // when sRS232Interface was blanked to empty.
                    strType = str2Tabs + xmlResourceManager.GetMLString("COMM_PORT_INTERFACE");
                    strValue = sRS232Interface;
                    this.ProcessValues(strType, strValue, this.streamWriter);
                }
            }

            //CAN field is only visible and editable when the PLC type is Brick CAN.
            if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                // The CAN port row uses the same text as the CAN setting itself, produced in
                // listing mode.
                strType = strTab + xmlResourceManager.GetMLString("LISTING_CAN_01", "CAN Port 1");

                //Same as CAN's content.
                strValue = fas.GetConnectionCanSetting(EnumPrintMode.Listing);
                ProcessValues(strType, strValue, streamWriter);

                //When the “Communication CAN Setting” is J1939, additional setting “Baud Rate” is listed.
                if (fas.CommunicationCanSetting == 17) // J1939
                {
                    // The J1939 sub-heading has an empty value; the baud rate row nests under it
                    // with str2Tabs and is read with the ladder.
                    strType = strTab + "J1939";
                    ProcessValues(strType, string.Empty, streamWriter);

                    strType = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
                    strValue = fas.GetConnectionCanBaudRate(ladder);
                    ProcessValues(strType, strValue, streamWriter);
                }
            }


            // The Others section is written entirely by ListOthersDataForFC6A; no title row is
            // emitted here.
            this.ListOthersDataForFC6A(fas);

            strType = xmlResourceManager.GetMLString("CALENDAR_CLOCK_TITLE", "[Calendar & Clock]");
            strValue = string.Empty;
            this.ProcessValues(strType, strValue, this.streamWriter);

            this.ListCalendarClockDataForFC6A(fas);

            // Network settings appear only on Brick models that are not cut-down; every Book
            // model, standard or cut-down, skips them.
            if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) == false && GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType) == false)
            {
                strType = xmlResourceManager.GetMLString("NETWORK_SETTINGS_TITLE");
                strValue = string.Empty;
                this.ProcessValues(strType, strValue, this.streamWriter);

                this.ListNetworkSettingsDataForFC6A(fas);
            }

            // Brick standard, Brick CAN and Book standard list the ladder's remote host list;
            // cut-down models do not.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                this.ListRemoteHostList(ladder.RemoteHostList); 
            }

            // Connection settings need both fas and ladder and are omitted on Brick and Book
            // cut-down.
            if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) == false && GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) == false)
            {
                strType = xmlResourceManager.GetMLString("CONNECTION_SETTINGS_0", "[Connection Settings]");
                strValue = string.Empty;
                this.ProcessValues(strType, strValue, this.streamWriter);

                this.ListConnectionSettingDataForFC6A(fas, ladder);
            }

            // Network management has the same model condition as connection settings and always
            // follows it.
            if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) == false && GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) == false)
            {
                strType = xmlResourceManager.GetMLString("NETWORK_MANAGEMENT_TITLE");
                strValue = string.Empty;
                this.ProcessValues(strType, strValue, this.streamWriter);

                this.ListNetworkManagementSettingsDataForFC6A(fas);
            }

            // Book standard lists two Ethernet port sections, port 1 then port 2. Each needs fas
            // as FAS_FC6A_Book together with the ladder.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                strType = xmlResourceManager.GetMLString("ETHERNET_PORT_1_1");
                strValue = string.Empty;
                this.ProcessValues(strType, strValue, this.streamWriter);

                this.ListEthernetPort1ForFC6ABook((FAS_FC6A_Book)fas, ladder);
            }
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                strType = xmlResourceManager.GetMLString("ETHERNET_PORT_2_1");
                strValue = string.Empty;
                this.ProcessValues(strType, strValue, this.streamWriter);

                this.ListEthernetPort2ForFC6ABook((FAS_FC6A_Book)fas, ladder);
            }

            // Any FC6A model lists the access control section, showing its enabled flag as the
            // localized enabled or disabled text.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                strType = xmlResourceManager.GetMLString("ACCESS_CONTROL_SETTINGS_1");
                strValue = string.Empty;
                this.ProcessValues(strType, strValue, this.streamWriter);

                strType = strTab + xmlResourceManager.GetMLString("ACCESS_CONTROL_ENABLE_FUNCTION_0");
                strValue = ((FAS_FC6A)fas).ISACCESSCTRLSETTING ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                this.ProcessValues(strType, strValue, this.streamWriter);
            }

            // The module configuration section appears when the current PLC type's functionality
            // supports validation of expansion modules; fas must then also implement
            // IFASforExpansionModule for the cast below.
            if (PLCTypeDependentFunctionality.Instance.SupportsConfigurationValidationOfExpansionModules())
            {
                strType = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_LISTING", "[Module Configuration]");
                strValue = string.Empty;
                this.ProcessValues(strType, strValue, this.streamWriter);

                strType = strTab + xmlResourceManager.GetMLString("MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_0", "Configuration validation of expansion modules");

                // Only Strict is shown as Strict; Simple and any other enum value are shown as
                // Simple.
                switch (((IFASforExpansionModule)fas).ReadConfigurationValidationOfExpansionModules())
                {
                    case EnumConfigurationValidationOfExpansionModulesTypes.Strict:
                            strValue = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_ITEM_STRICT", "Strict");
                            break;
                    case EnumConfigurationValidationOfExpansionModulesTypes.Simple:
                    default:
                            strValue = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_ITEM_SIMPLE", "Simple");
                            break;
                }

                this.ProcessValues(strType, strValue, this.streamWriter);
            }
        }
    }
}
