/*
 * Writes a human-readable listing of function area settings as label/value rows, each passed to
 * ProcessValues with streamWriter, so the order of calls is the order of the rows.
 * ListConnectionSettingData lists an FC5A book's maintenance server, eight server connections and
 * three client connections. For Modbus and UDP clients it also lists command requests built from
 * range data stored in htModbusInfo under keys 8 to 10. ListFASDataForFT1A writes an FT1A listing
 * section by section, each section header being a row with an empty value; PLCType and the FBD and
 * touch-analog flags choose which sections appear. Indentation comes from the strTab, str2Tabs and
 * str3Tabs prefixes on the label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.DataClasses;
using System.Globalization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.PLCs;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Every access casts fas with `as` to FAS_FC5A_Book, so fas must be of that type; any
        /// other type gives null and the first member access throws NullReferenceException.
        /// </summary>
        private void ListConnectionSettingData(IFunctionAreaSettings fas, global::CommonInterfaces.IProgramEditor programEditor)
        {
            String strSetting = strTab + xmlResourceManager.GetMLString("MAINTENANCE_SERVER_0");
            String strValue = "";

            // The server counts as enabled only when it has at least one connection; with zero it
            // prints the disabled text and skips all detail rows below.
            if ((fas as FAS_FC5A_Book).MaintenanceCommunicationServer.NumberOfConnections > 0)
                strValue = xmlResourceManager.GetMLString("IDS_ENABLED");
            else
                strValue = xmlResourceManager.GetMLString("IDS_DISABLED");

            ProcessValues(strSetting, strValue, streamWriter);

            if ((fas as FAS_FC5A_Book).MaintenanceCommunicationServer.NumberOfConnections > 0)
            {
                strSetting = str2Tabs + xmlResourceManager.GetMLString("LOCAL_HOST_NO_0");
                strValue = (fas as FAS_FC5A_Book).MaintenanceCommunicationServer.PortNumber.ToString();

                ProcessValues(strSetting, strValue, streamWriter);

                strSetting = str2Tabs + xmlResourceManager.GetMLString("NUMBER_CONNECTIONS_1");
                strValue = (fas as FAS_FC5A_Book).MaintenanceCommunicationServer.NumberOfConnections.ToString();

                ProcessValues(strSetting, strValue, streamWriter);

                strSetting = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                // The printed timeout is ten times the stored Timeout, so a stored 5 prints 50;
                // the Modbus client branch further down prints the stored value unscaled under a
                // different label.
                int nTimeout = 10;
                nTimeout = nTimeout * (fas as FAS_FC5A_Book).MaintenanceCommunicationServer.Timeout;
                strValue = nTimeout.ToString();

                ProcessValues(strSetting, strValue, streamWriter);

                strSetting = str2Tabs + xmlResourceManager.GetMLString("NETWORK_RESTRICT_ACCESS_IP_1");

                if ((fas as FAS_FC5A_Book).MaintenanceCommunicationServer.AccessControlEnabled)
                    strValue = xmlResourceManager.GetMLString("IDS_ENABLED");
                else
                    strValue = xmlResourceManager.GetMLString("IDS_DISABLED");

                ProcessValues(strSetting, strValue, streamWriter);

                // Up to three allowed addresses are listed, indices 0 to 2 with labels numbered 1
                // to 3, and only while access control is on; when it is off only the disabled row
                // above appears.
                if ((fas as FAS_FC5A_Book).MaintenanceCommunicationServer.AccessControlEnabled)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        strSetting = str3Tabs + String.Format(xmlResourceManager.GetMLString("ALLOWED_IP_ADDRESS_1"), i + 1);
                        strValue = GlobalFunctions.ConvertByteArrayToIPAddressFormat((fas as FAS_FC5A_Book).MaintenanceCommunicationServer.GetIpAddress(i));

                        ProcessValues(strSetting, strValue, streamWriter);
                    }
                }
            }

            // ServerConnections is read at indices 0 to 7, so it must hold at least eight entries.
            for (int i = 0; i < 8; i++)
            {
                strSetting = strTab + String.Format(xmlResourceManager.GetMLString("SERVER_CONNECTION_1"), i + 1);
                // The mode is kept as its display string and checked against the localized
                // "unused" text below, so the check relies on GetCommunicationModeString returning
                // exactly that resource text.
                String commTypeInFASUnused = (fas as FAS_FC5A_Book).ServerConnections[i].GetCommunicationModeString();

                strValue = (fas as FAS_FC5A_Book).ServerConnections[i].GetCommunicationModeString();

                ProcessValues(strSetting, strValue, streamWriter);

                // Unused connections get only their mode row; every other mode gets the port row
                // and the rows that follow.
                if (!commTypeInFASUnused.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    strSetting = str2Tabs + xmlResourceManager.GetMLString("NETWORK_LOCAL_HOST_PORT_1");
                    strValue = (fas as FAS_FC5A_Book).ServerConnections[i].LocalPortNumber.ToString();

                    ProcessValues(strSetting, strValue, streamWriter);

                    // UserUDP connections get no receive timeout row; every other used mode prints
                    // it, scaled by ten like the maintenance server timeout.
                    if ((fas as FAS_FC5A_Book).ServerConnections[i].GetCommunicationMode() != ConnectionSettings.CommunicationMode.UserUDP)
                    {
                        strSetting = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");

                        int nTimeout = 10;
                        nTimeout = nTimeout * (fas as FAS_FC5A_Book).ServerConnections[i].Timeout;
                        strValue = nTimeout.ToString();

                        ProcessValues(strSetting, strValue, streamWriter);
                    }

                    strSetting = str2Tabs + xmlResourceManager.GetMLString("NETWORK_ALLOW_ACCESS_IP_1");

                    // Server connections have a single allowed address, shown in place of the
                    // enabled text; when access control is off the row reads disabled.
                    if ((fas as FAS_FC5A_Book).ServerConnections[i].AccessControlEnabled)
                        strValue = GlobalFunctions.ConvertByteArrayToIPAddressFormat((fas as FAS_FC5A_Book).ServerConnections[i].AllowedIpAddress);
                    else
                        strValue = xmlResourceManager.GetMLString("IDS_DISABLED");

                    ProcessValues(strSetting, strValue, streamWriter);

                    // The PT over Modbus RTU row appears only for connections in Modbus mode.
                    if ((fas as FAS_FC5A_Book).ServerConnections[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Modbus)
                    {
                        strSetting = str2Tabs + xmlResourceManager.GetMLString("ENABLE_PT_OVER_MODBUS_RTU_1");

                        if ((fas as FAS_FC5A_Book).ServerConnections[i].PTOverModbusRTUEnabled)
                            strValue = xmlResourceManager.GetMLString("IDS_ENABLED");
                        else
                            strValue = xmlResourceManager.GetMLString("IDS_DISABLED");

                        ProcessValues(strSetting, strValue, streamWriter);
                    }
                }
            }

            // These lists are reused across all three clients; ListCommandRequestData replaces the
            // two request lists through its out parameters on each call.
            List<ushort> listRangeMemory = new List<ushort>();
            List<string> listRequestA = new List<string>();
            List<string> listRequestAValue = new List<string>();

            // ClientConnections is read at indices 0 to 2, and each client's range data is looked
            // up under htModbusInfo key i + 8, giving keys 8, 9 and 10.
            for (int i = 0; i < 3; i++)
            {
                strSetting = strTab + String.Format(xmlResourceManager.GetMLString("CLIENT_CONNECTION_1"), i + 1);

                string connType = (fas as FAS_FC5A_Book).ClientConnections[i].GetCommunicationModeString();
                strValue = connType;

                ProcessValues(strSetting, strValue, streamWriter);

                // This lookup runs for every client before the key check further down. A missing
                // key, or a value that is not a List<ushort>, gives null and skips the block below.
                List<ushort> rangeMemory = htModbusInfo[i + 8] as List<ushort>;

                // The error status row is written only when range data exists and the client is in
                // ModbusClient or UserUDP mode; every other mode skips it.
                if (rangeMemory != null && ((fas as FAS_FC5A_Book).ClientConnections[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient || (fas as FAS_FC5A_Book).ClientConnections[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.UserUDP))
                {
                    // GetRange over the full count copies every element into a new list, so
                    // ModbusComSettingInfo gets a list separate from the one stored in
                    // htModbusInfo.
                    listRangeMemory = rangeMemory.GetRange(0, rangeMemory.Count);

                    ModbusComSettingInfo comSetInfoClient = new ModbusComSettingInfo(1, 1, 1, fas, listRangeMemory, true, programEditor);
                    // This fills two parallel lists, request labels and their values, with
                    // CommonDrEnabled passed through; the same index in both lists belongs to one
                    // row.
                    comSetInfoClient.ListCommandRequestData(out listRequestA, out listRequestAValue, (fas as FAS_FC5A_Book).ClientConnections[i].CommonDrEnabled);

                    strSetting = str2Tabs + GlobalFunctions.StrRM("ERROR_STATUS_UPDATE_1", "Error Status Update");
                    // The label list must contain the error status text; if it does not, FindIndex
                    // returns -1 and the indexer on the next line throws
                    // ArgumentOutOfRangeException.
                    int index = listRequestA.FindIndex(a => a == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
                    // When the error status request is unused the row shows "-"; otherwise
                    // CommonFailEnabled picks between the at-error-only and always-update texts.
                    if (listRequestAValue[index] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
                    {
                        strValue = "-";
                    }
                    else strValue = ((fas as FAS_FC5A_Book).ClientConnections[i].CommonFailEnabled) ?
                    XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");

                    ProcessValues(strSetting, strValue, streamWriter);
                }

                // As with server connections, unused clients stop after their mode row and the
                // error status row above.
                if (!connType.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    // User client mode lists remote host, connect-at-startup and the receive
                    // timeout scaled by ten; every other used mode falls to the Modbus listing in
                    // the else branch.
                    if (connType.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")))
                    {
                        strSetting = str2Tabs + xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1");
                        strValue = (fas as FAS_FC5A_Book).ClientConnections[i].RemoteHostId.ToString();

                        ProcessValues(strSetting, strValue, streamWriter);

                        strSetting = str2Tabs + xmlResourceManager.GetMLString("NETWORK_MAKE_CONNECTION_0");
                        strValue = (fas as FAS_FC5A_Book).ClientConnections[i].PortOpenAtStartUp ?
                            xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");

                        ProcessValues(strSetting, strValue, streamWriter);

                        strSetting = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");

                        int nTimeout = 10;
                        nTimeout = nTimeout * (fas as FAS_FC5A_Book).ClientConnections[i].Timeout;
                        strValue = nTimeout.ToString();

                        ProcessValues(strSetting, strValue, streamWriter);
                    }
                    else
                    {
                        // Both checks skip the Modbus listing for this client when no range data
                        // is stored for its key; since the else branch is the last step in the
                        // loop body, continue just moves on to the next client.
                        if (htModbusInfo.Count.Equals(0))
                            continue;

                        if (!htModbusInfo.ContainsKey(i + 8))
                            continue;

                        {
                            // This reads the same entry as the lookup before the error status
                            // block; the key check above guarantees it exists.
                            rangeMemory = htModbusInfo[i + 8] as List<ushort>;

                            listRangeMemory = rangeMemory.GetRange(0, rangeMemory.Count);

                            strSetting = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_4", "Receive Timeout (100 ms):");

                            // Here the stored Timeout is printed unscaled, under a label separate
                            // from the other timeout rows, so a stored 5 prints 5 rather than 50.
                            strValue = (fas as FAS_FC5A_Book).ClientConnections[i].Timeout.ToString();

                            ProcessValues(strSetting, strValue, streamWriter);

                            // A second ModbusComSettingInfo is built from a fresh copy of the same
                            // range data; its request lists feed the command rows below.
                            ModbusComSettingInfo comSetInfoClient = new ModbusComSettingInfo(1, 1, 1, fas, listRangeMemory, true, programEditor);

                            listRequestA = new List<string>();
                            listRequestAValue = new List<string>();

                            comSetInfoClient.ListCommandRequestData(out listRequestA, out listRequestAValue, (fas as FAS_FC5A_Book).ClientConnections[i].CommonDrEnabled);

                            // The command count row comes from GetNumberofCommands on the same
                            // object that produced the request lists.
                            int commandNumber = comSetInfoClient.GetNumberofCommands();

                            strSetting = str2Tabs + xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number");
                            strValue = Convert.ToString(commandNumber);

                            ProcessValues(strSetting, strValue, streamWriter);

                            // Rows whose label contains the request-number text are written at two
                            // tabs as headings; all other rows go at three tabs, so each request's
                            // details appear indented under its heading.
                            String strTemp = xmlResourceManager.GetMLString("IDS_REQ_NO");
                            if (listRequestA.Count > 0)
                            {
                                for (int j = 0; j < listRequestA.Count; j++)
                                {
                                    if (listRequestA[j].Contains(strTemp))
                                    {
                                        strSetting = str2Tabs + listRequestA[j];
                                    }
                                    else
                                    {
                                        strSetting = str3Tabs + listRequestA[j];
                                    }

                                    // The value list is indexed with the label list's index, so
                                    // both lists must have the same length.
                                    strValue = listRequestAValue[j];

                                    ProcessValues(strSetting, strValue, streamWriter);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The FT1A listing starts with program capacity, taken from ActualProgramSizeInBytes, and
        /// PLC type, then writes sections in a fixed order: Run/Stop, Keep, Special Input,
        /// Analog/Digital Input, optional touch analog output and cartridges, Communication, LCD,
        /// Others, Calendar &amp; Clock, then the network and connection sections.
        /// </summary>
        private void ListFASDataForFT1A(global::CommonInterfaces.IProgramEditor program, IFunctionAreaSettings fas)
        {
            String strSetting;
            String strValue;

            strSetting = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
            strValue = program.ActualProgramSizeInBytes.ToString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = xmlResourceManager.GetMLString("PLC_TYPE_1", "PLC Type");
            strValue = fas.GetPLCTypeAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            // Section headers are written as rows with an empty value, so they appear in the same
            // row format as settings.
            strSetting = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
            strValue = string.Empty;

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input");
            strValue = fas.GetStopInputAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input");
            strValue = fas.GetResetInputAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("IDS_RUN_STOP_SELECTION_AT_MBE", "Run/Stop Selection at Memory Backup Error");
            strValue = fas.GetRunStopSelectionAtMBEAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP", "Run/Stop Selection at Power Up");
            strValue = fas.GetRunStopSelectionAtPowerUpAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
            strValue = string.Empty;

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST", "Internal Relay 'Keep' Designation");
            strValue = fas.GetIRKeepDesignationAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("IDS_SHIFT_REG_KEEP_DEST", "Shift Register 'Keep' Designation");
            strValue = fas.GetSRKeepDesignationAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("IDS_COUNTER_CLEAR_DEST", "Counter 'Clear' Designation");
            strValue = fas.GetCNTClearDesignationAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = strTab + xmlResourceManager.GetMLString("IDS_DATA_REG_CLEAR_DEST", "Data Register 'Clear' Designation");
            strValue = fas.GetDRClearDesignationAsString();

            ProcessValues(strSetting, strValue, streamWriter);

            strSetting = xmlResourceManager.GetMLString("IDS_SPECIAL_INPUT_TITLE", "[Special Input]");
            strValue = string.Empty;
            ProcessValues(strSetting, strValue, streamWriter);

            // The special input rows come first; the timer interrupt row is added after them only
            // when the program is not an FBD program.
            ListSpecialInputDataForFT1A(fas);

            if (!GlobalFunctions.IsFBDProgram())
            {
                strSetting = strTab + xmlResourceManager.GetMLString("TIMER INTERRUPT_EI_0", "Timer Interrupt");
                strValue = fas.GetUseTimerInterruptAsString();

                ProcessValues(strSetting, strValue, streamWriter);
            }

            strSetting = xmlResourceManager.GetMLString("IDS_ANALOG_DIGITAL_1", "[Analog/Digital Input]");
            strValue = string.Empty;
            ProcessValues(strSetting, strValue, streamWriter);

            ListAnalogDigitalInput(fas);

            // The analog output and cartridge sections both appear only while
            // IsEnhancedFT1ATouchAnalogSelected is true; the cartridge header is built by wrapping
            // its resource text in brackets.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                strSetting = xmlResourceManager.GetMLString("IDS_ANALOGOUTPUT_1");
                strValue = string.Empty;
                ProcessValues(strSetting, strValue, streamWriter);
                ListAnalogOutputTouchOnly(fas);
            }

            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                strSetting = "[" + xmlResourceManager.GetMLString("LBL_ANALOG_DIGITAL_CARTRIDGES") + "]";
                strValue = string.Empty;
                ProcessValues(strSetting, strValue, streamWriter);
                ListCartridgeTouchOnly(fas);
            }

            // FT1A_S14 and WindLDR types get no Communication section; the Network Settings
            // section below uses the same exclusion.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_S14 && GlobalFunctions.PLCType != EnumPLCTypes.WindLDR )
            {
                strSetting = xmlResourceManager.GetMLString("IDS_COMMUNICATION_TITLE", "[Communication]");
                strValue = string.Empty;
                ProcessValues(strSetting, strValue, streamWriter);

                // The port count depends on PLCType: FT1A_S24 lists ports 1 and 2, FT1A_S40 and
                // FT1A_S40_AC list ports 1 to 3, and any other type reaching here lists port 1
                // only.
                int nMax = 1;

                if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_S24)
                    nMax = 2;
                else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_S40 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_S40_AC)
                    nMax = 3;

                for (int j = 1; j <= nMax; j++)
                {
                    strSetting = xmlResourceManager.GetMLString("PORT_2", "Port") + " " + j.ToString();
                    strValue = string.Empty;
                    ProcessValues(strSetting, strValue, streamWriter);

                    // Ports are numbered from 1, and that number is passed straight to the getters
                    // as the port argument.
                    strSetting = strTab + fas.GetCommunicationPortAsString(j);
                    strValue = string.Empty;
                    ProcessValues(strSetting, strValue, streamWriter);

                    // Only these four protocols get detail rows; any other value leaves the port
                    // with just its header and protocol name.
                    switch (fas.GetCommunicationPrt(j))
                    {
                        case Communication.Maintenance:
                            ListMaintenanceProtocol(fas, j);
                            break;
                        case Communication.User:
                            ListUserProtocol(fas, j);
                            break;
                        case Communication.ModbusSlave:
                            ListModbusSlaveProtocol(fas, j, false);
                            break;
                        case Communication.ModbusMaster:
                            ListModBusMasterProtocol(fas, j, program);
                            break;
                    }
                }
            }

            strSetting = xmlResourceManager.GetMLString("LCD_SETTINGS_1", "[LCD Settings]");
            strValue = string.Empty;
            // The LCD header is suppressed only when PLCType is WindLDR and the program is FBD,
            // but ListLCDSettingsData runs in every case.
            if (GlobalFunctions.PLCType != EnumPLCTypes.WindLDR || !GlobalFunctions.IsFBDProgram())
            {
                ProcessValues(strSetting, strValue, streamWriter);
            }
            ListLCDSettingsData(fas);

            strSetting = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
            strValue = string.Empty;
            ProcessValues(strSetting, strValue, streamWriter);

            ListOthersDataForFT1A(fas);

            strSetting = xmlResourceManager.GetMLString("CALENDAR_CLOCK_TITLE", "[Calendar & Clock]");
            strValue = string.Empty;
            ProcessValues(strSetting, strValue, streamWriter);

            ListCalendarClockData(fas);

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_S14 && GlobalFunctions.PLCType != EnumPLCTypes.WindLDR)
            {
                strSetting = xmlResourceManager.GetMLString("NETWORK_SETTINGS_TITLE");
                strValue = string.Empty;
                ProcessValues(strSetting, strValue, streamWriter);

                ListNetworkSettingsDataForFT1A(fas);
            }

            // The remote host list is written for every type except FT1A_S14, WindLDR included.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_S14) ListRemoteHostList(program.RemoteHostList);


            // Connection settings follow the same rule as the remote host list, so WindLDR gets
            // them but FT1A_S14 does not.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_S14)
            {
                strSetting = xmlResourceManager.GetMLString("CONNECTION_SETTINGS_0", "[Connection Settings]");
                strValue = string.Empty;

                ProcessValues(strSetting, strValue, streamWriter);

                ListConnectionSettingDataForFT1A(fas,program);
            }
        }

        #region Cartridge
        /// <summary>
        /// Lists two cartridge slots, read at base addresses 288 and 304. Each slot first takes the
        /// analog cartridge type and falls back to the digital type when the analog one reports
        /// unused. Five named digital models go to the digital lister and any other used name to
        /// the analog lister. The slot label joins "Slot" and the number without a space.
        /// </summary>
        private void ListCartridgeTouchOnly(IFunctionAreaSettings fas)
        {
            string strSetting;
            string strValue;
            // Slot 1
            strValue = fas.GetAnalogCartridgeType(288);
            if (strValue == xmlResourceManager.GetMLString("CARTRIDGE_UNUSE_0"))
            {
                // The digital type is read through a cast to FAS_FT1A, so this fallback needs fas
                // to be of that type.
                strValue = (fas as FAS_FT1A).GetDigitalCartridgeType(288);
            }

            strSetting = strTab + xmlResourceManager.GetMLString("SLOT", "Slot") + "1";
            ProcessValues(strSetting, strValue, streamWriter);

            if (strValue != xmlResourceManager.GetMLString("CARTRIDGE_UNUSE_0", "Unused"))
            {
                // Only these five model names are treated as digital; any other used name,
                // including one not known here, is listed as an analog cartridge.
                if (strValue == "FC6A-PN4" || strValue == "FC6A-PTK4" || strValue == "FC6A-PTS4" ||
                    strValue == "FC6A-PMK4" || strValue == "FC6A-PMS4")
                {
                    ListDigitalCartridgeTouchOnly(fas, strValue, 1);
                }
                else
                {
                    ListAnalogCartridgeTouchOnly(fas, strValue, 1);
                }

            }

            // Slot 2
            strValue = fas.GetAnalogCartridgeType(304);
            // Slot 2 repeats the slot 1 steps with base address 304 and slot number 2.
            if (strValue == xmlResourceManager.GetMLString("CARTRIDGE_UNUSE_0"))
            {
                strValue = (fas as FAS_FT1A).GetDigitalCartridgeType(304);
            }

            strSetting = strTab + xmlResourceManager.GetMLString("SLOT", "Slot") + "2";
            ProcessValues(strSetting, strValue, streamWriter);

            if (strValue != xmlResourceManager.GetMLString("CARTRIDGE_UNUSE_0", "Unused"))
            {
                if (strValue == "FC6A-PN4" || strValue == "FC6A-PTK4" || strValue == "FC6A-PTS4" ||
                    strValue == "FC6A-PMK4" || strValue == "FC6A-PMS4")
                {
                    ListDigitalCartridgeTouchOnly(fas, strValue, 2);
                }
                else
                {
                    ListAnalogCartridgeTouchOnly(fas, strValue, 2);
                }
            }
        }

        /// <summary>
        /// cartridgeNo picks the table row, 1 or 2, and deviceIndex the column, 0 to 3, so slot 2
        /// with index 1 gives the input prefix followed by "0015"; values outside these ranges
        /// throw IndexOutOfRangeException.
        /// </summary>
        private string GetInputDeviceLabel(int cartridgeNo,int deviceIndex)
        {
            string[][] deviceLabel = new string[2][]
            {
                new string[]{"0010","0011","0012","0013"},
                new string[]{"0014","0015","0016","0017"}
            };

            return xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I") + deviceLabel[cartridgeNo-1][deviceIndex];
        }

        /// <summary>
        /// The input row count depends on the model: FC6A-PN4 gives 4, FC6A-PMK4 and FC6A-PMS4 give
        /// 2, and FC6A-PTK4, FC6A-PTS4 or any other name give 0, leaving only the slot row. Each
        /// row pairs a device label with that input's filter setting. The largest count, 4, matches
        /// the width of the label table in GetInputDeviceLabel.
        /// </summary>
        private void ListDigitalCartridgeTouchOnly(IFunctionAreaSettings fas, string cartridgeType, int slotNo)
        {
            int nCount;
            switch (cartridgeType)
            {
                case "FC6A-PN4":
                    nCount = 4;
                    break;
                case "FC6A-PTK4":
                case "FC6A-PTS4":
                    nCount = 0;
                    break;
                case "FC6A-PMK4":
                case "FC6A-PMS4":
                    nCount = 2;
                    break;
                default:
                    nCount = 0;
                    break;
            }

            for (int i = 0; i < nCount; i++)
            {

                string strSetting = str2Tabs + GetInputDeviceLabel(slotNo, i);
                string strValue = (fas as FAS_FT1A).GetDIOCartridgeInputFilterAsString(slotNo, i);

                ProcessValues(strSetting, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Lists two analog channels at fixed offsets from the slot's base address: channel 1 reads
        /// signal type at +2, min at +4, max at +6 and filter at +8; channel 2 reads signal type at
        /// +3, min at +10, max at +12 and filter at +14. For slot 2, the channel 2 max is read at
        /// 304 + 12 = 316.
        /// </summary>
        private void ListAnalogCartridgeTouchOnly(IFunctionAreaSettings fas, string cartridgeType, int slotNo)
        {
            int nStart;
            string strSetting;
            string strValue;
            if (slotNo == 1)
                nStart = 288;
            else
                nStart = 304;

            EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.UnSignedWord;
            string strSignalType= string.Empty;

            // Channel 1
            strValue = GetStringValueForChannel(cartridgeType, slotNo, 1);
            strSetting = str2Tabs + strValue;
            strValue = string.Empty;
            ProcessValues(strSetting, strValue, streamWriter);

            // Filter
            strSetting = str3Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01");
            strValue = fas.GetAnalogCartridgeFilterAsString(nStart + 8, string.Empty, string.Empty);
            strValue += " ms";
            // The filter value is always computed, but its row is written only for models other
            // than FC6A-PK2AV and FC6A-PK2AW, and only when the channel's signal type is not
            // unused.
            if ((cartridgeType != "FC6A-PK2AV" && cartridgeType != "FC6A-PK2AW") && (fas.GetAnalogCartridgeSignalTypeAsString(nStart+2)!= xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
            {
                ProcessValues(strSetting, strValue, streamWriter);
            }

            // Signal Type
            strSetting = str3Tabs+ xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
            strValue = fas.GetAnalogCartridgeSignalTypeAsString(nStart + 2);
            // The signal type text is kept because the max lookup below takes it as an argument.
            strSignalType = strValue;

            ProcessValues(strSetting, strValue, streamWriter);

            // An unused signal type ends the channel after its signal type row; format, min, max,
            // data and status are written only for used channels.
            if (strValue != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                // Data format
                strSetting = str3Tabs + xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                dataType = fas.GetAnalogCartridgeDataTypeAsEnum(nStart + 2);
                strValue = fas.GetStringFormAnalogCartridgeDataType(dataType);
                ProcessValues(strSetting, strValue, streamWriter);

                // Min
                strSetting = str3Tabs + xmlResourceManager.GetMLString("MIN_0");
                // Min is read as an unsigned word with no signal type, while max is read with the
                // channel's own data type and signal type; both are then formatted with the
                // channel's data type.
                strValue = GetStringValueForAnalogCartridgeData(dataType, fas.GetAnalogCartridgefilterMinMaxValueAsString(nStart + 4, EnumAnalogCartridgeDataType.UnSignedWord, string.Empty));

               

                ProcessValues(strSetting, strValue, streamWriter);

                // Max
                strSetting = str3Tabs + xmlResourceManager.GetMLString("MAX_0");
                strValue = GetStringValueForAnalogCartridgeData(dataType, fas.GetAnalogCartridgefilterMinMaxValueAsString(nStart + 6, dataType, strSignalType));

                ProcessValues(strSetting, strValue, streamWriter);

                // Data
                strSetting = str3Tabs + xmlResourceManager.GetMLString("DATA_0");
                strValue = fas.GetAnalogCartridgeDataAsString(slotNo);
                // The slot's data string holds both channels: channel 1 takes its first five
                // characters and channel 2 the five starting at index 6, skipping index 5. The
                // string must be at least 11 characters long, or Substring throws
                // ArgumentOutOfRangeException.
                strValue = strValue.Substring(0, 5);
                ProcessValues(strSetting, strValue, streamWriter);

                // Status
                strSetting = str3Tabs + xmlResourceManager.GetMLString("STATUS_0");
                strValue = fas.GetAnalogCartridgeStatusAsString(slotNo);
                // The status string is split the same way as the data string, with the same length
                // requirement.
                strValue = strValue.Substring(0, 5);
                ProcessValues(strSetting, strValue, streamWriter);
            }

            // Channel 2
            strValue = GetStringValueForChannel(cartridgeType, slotNo, 2);
            strSetting = str2Tabs + strValue;
            strValue = string.Empty;
            ProcessValues(strSetting, strValue, streamWriter);

            // Filter
            strSetting = str3Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01");
            strValue = fas.GetAnalogCartridgeFilterAsString(nStart + 14, string.Empty, string.Empty);
            strValue += " ms";
            if ((cartridgeType != "FC6A-PK2AV" && cartridgeType != "FC6A-PK2AW") && (fas.GetAnalogCartridgeSignalTypeAsString(nStart+3)!= xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
            {
                ProcessValues(strSetting, strValue, streamWriter);
            }

            // Signal Type
            strSetting = str3Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
            strValue = fas.GetAnalogCartridgeSignalTypeAsString(nStart + 3);
            strSignalType = strValue;
            ProcessValues(strSetting, strValue, streamWriter);

            if (strValue != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                // Data Format
                strSetting = str3Tabs + xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                dataType = fas.GetAnalogCartridgeDataTypeAsEnum(nStart + 3);
                strValue = fas.GetStringFormAnalogCartridgeDataType(dataType);
                ProcessValues(strSetting, strValue, streamWriter);

                // Min
                strSetting = str3Tabs + xmlResourceManager.GetMLString("MIN_0");
                strValue = GetStringValueForAnalogCartridgeData(dataType, fas.GetAnalogCartridgefilterMinMaxValueAsString(nStart + 10, EnumAnalogCartridgeDataType.UnSignedWord, string.Empty));
                ProcessValues(strSetting, strValue, streamWriter);

                // Max
                strSetting = str3Tabs + xmlResourceManager.GetMLString("MAX_0");
                strValue = GetStringValueForAnalogCartridgeData(dataType, fas.GetAnalogCartridgefilterMinMaxValueAsString(nStart + 12, dataType, strSignalType));
                ProcessValues(strSetting, strValue, streamWriter);

                // Data
                strSetting = str3Tabs + xmlResourceManager.GetMLString("DATA_0");
                strValue = fas.GetAnalogCartridgeDataAsString(slotNo);
                strValue = strValue.Substring(6, 5);
                ProcessValues(strSetting, strValue, streamWriter);

                // Status
                strSetting = str3Tabs + xmlResourceManager.GetMLString("STATUS_0");
                strValue = fas.GetAnalogCartridgeStatusAsString(slotNo);
                strValue = strValue.Substring(6, 5);
                ProcessValues(strSetting, strValue, streamWriter);
            }
        }

        static string GetStringValueForAnalogCartridgeData(EnumAnalogCartridgeDataType dataType, string strValue)
        {
            // BCD values are scaled by 0.1 and written with one decimal in the current culture.
            // For example, "123" prints as "12.3" and "120" as "12.0" in an en-US culture.
            if (dataType == EnumAnalogCartridgeDataType.Bcd || dataType == EnumAnalogCartridgeDataType.FourDigitBcd)
            {
                strValue = string.Format("{0:F1}", Convert.ToDouble(strValue) * 0.1);
            }

            return strValue;
        }
        #endregion Cartridge
    }
    
}
