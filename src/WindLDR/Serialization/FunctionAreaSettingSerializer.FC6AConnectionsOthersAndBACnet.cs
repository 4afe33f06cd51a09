/*
 * Writes the FC6A function area settings for Ethernet connections, network addresses, the Others
 * page and BACnet/IP as indented name/value rows, each passed with the shared streamWriter to
 * ProcessValues. Labels come from the localized resource manager, and nesting is shown by
 * prefixing strTab, str2Tabs or str3Tabs. The connection listing reads Modbus command data from
 * the shared htModbusInfo table, keyed by connection index plus an offset that depends on the PLC
 * model. It hands a copy of that data to ModbusComSettingInfo to build command request rows. Which
 * rows appear, and how many, is decided by GlobalFunctions.PLCType and by flags in the settings
 * objects, so the same method writes different layouts for Book and Brick models.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using WindLDR.Globals;
using Common = WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;
using CommonInterfaces;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Writes one block per Ethernet connection: its mode row, then rows that depend on the
        /// mode. fas must be a FAS_FC6A, because every setting is read through that cast and any
        /// other type throws InvalidCastException. Modes are told apart by comparing the localized
        /// text from GetCommunicationModeString with resource strings, so both must come from the
        /// same language resources for a branch to match.
        /// </summary>
        private void ListConnectionSettingDataForFC6A(IFunctionAreaSettings fas, IProgramEditor programEditor)
        {
            string strName, strValue;
            // Holds the Modbus data list taken from htModbusInfo for the current connection and is
            // reassigned on each pass.
            List<ushort> lstModusInfo = new List<ushort>();
            // Filled by ListCommandRequestData as parallel lists, with each parameter label and
            // its value at the same index.
            List<string> lstCMDReqPrameters = new List<string>();
            List<string> lstCMDReqUsedValued = new List<string>();

            // The default layout has 8 connections whose Modbus data starts at htModbusInfo key
            // 10. Book Standard models have 16 connections starting at key 34. For example,
            // connection 3 on a Book Standard model is iIndex 2 and reads key 2 + 34 = 36.
            int EnableConnetion = 8;
            int ModbusIndex = 10;
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                EnableConnetion = 16;
                ModbusIndex = 34;
            }

            for (int iIndex = 0; iIndex < EnableConnetion; iIndex++)
            {
                // The label is numbered from 1, so iIndex 0 is shown as connection 1.
                strName = strTab + string.Format(xmlResourceManager.GetMLString("CONNECTION_1"), iIndex + 1);
                string strCommunicationMode = ((FAS_FC6A)fas).ConnectionSetting[iIndex].GetCommunicationModeString();
                strValue = strCommunicationMode;
                ProcessValues(strName, strValue, streamWriter);
                // Read before the mode is checked; the Modbus client branch just below is what
                // uses this value.
                lstModusInfo = (List<ushort>)htModbusInfo[iIndex + ModbusIndex];

                // Modbus client connections first get an Error Status Update row, written ahead of
                // the mode-specific rows below.
                if (((FAS_FC6A)fas).ConnectionSetting[iIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    // GetRange over the whole list gives a shallow copy, so ModbusComSettingInfo
                    // works on its own list rather than the one stored in htModbusInfo.
                    lstModusInfo = lstModusInfo.GetRange(0, lstModusInfo.Count);

                    ModbusComSettingInfo modbusComIntro = new ModbusComSettingInfo(1, 1, 1, fas, lstModusInfo, true, programEditor);
                    modbusComIntro.ListCommandRequestData(out lstCMDReqPrameters, out lstCMDReqUsedValued, ((FAS_FC6A)fas).ConnectionSetting[iIndex].CommonDrEnabled);

                    strName = str2Tabs + XMLResourceManager.Default.GetMLString("ERROR_STATUS_UPDATE_1", "Error Status Update");
                    // Finds the error status parameter among the command request labels; the value
                    // at the same index in the parallel list decides whether the setting applies.
                    int index = lstCMDReqPrameters.FindIndex(delegate (string strWord) { return strWord == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"); });
                    // When error status is unused the row shows a dash. Otherwise
                    // CommonFailEnabled picks between updating at error only and always updating.
                    if (lstCMDReqUsedValued[index] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
                    {
                        strValue = "-";
                    }
                    else
                    {
                        strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].CommonFailEnabled ?
                            XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
                    }

                    ProcessValues(strName, strValue, streamWriter);
                }

                // Unused connections stop after the mode row; everything below applies to any
                // other mode.
                if (!strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    // Maintenance server, user server and Modbus server share the local port,
                    // receive timeout and allowed IP rows.
                    if (strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0")) ||
                       strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0")) ||
                       strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1")))
                    {
                        strName = str2Tabs + xmlResourceManager.GetMLString("NETWORK_LOCAL_HOST_PORT_1");
                        strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].LocalPortNumber.ToString();
                        ProcessValues(strName, strValue, streamWriter);

                        // A UserUDP connection gets no receive timeout row.
                        if (((FAS_FC6A)fas).ConnectionSetting[iIndex].GetCommunicationMode() != ConnectionSettings.CommunicationMode.UserUDP)
                        {
                            strName = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                            // The shown timeout is the stored Timeout count times the PLC-specific
                            // increment. For example, an increment of 10 and a Timeout of 5 gives
                            // 50.
                            int iTotalTimeout = ((FAS_FC6A)fas).ConnectionSetting[iIndex].GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                            iTotalTimeout = iTotalTimeout * ((FAS_FC6A)fas).ConnectionSetting[iIndex].Timeout;
                            strValue = iTotalTimeout.ToString();
                            ProcessValues(strName, strValue, streamWriter);
                        }

                        strName = str2Tabs + xmlResourceManager.GetMLString("NETWORK_ALLOW_ACCESS_IP_1");
                        // With access control off, the allowed IP row reads Disabled instead of
                        // the byte array formatted as an address.
                        if (((FAS_FC6A)fas).ConnectionSetting[iIndex].AccessControlEnabled)
                        {
                            strValue = GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FC6A)fas).ConnectionSetting[iIndex].AllowedIpAddress);
                        }
                        else
                        {
                            strValue = xmlResourceManager.GetMLString("IDS_DISABLED");
                        }
                        ProcessValues(strName, strValue, streamWriter);

                        // The maintenance server pass-through row and the Modbus server gateway
                        // row both read the same PTOverModbusRTUEnabled flag.
                        if (strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0")))
                        {
                            strName = str2Tabs + xmlResourceManager.GetMLString("PASS_THROUGHT_OVER_MODBUS_RTU");
                            strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].PTOverModbusRTUEnabled ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                            ProcessValues(strName, strValue, streamWriter);
                        }

                        if (strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1")))
                        {
                            strName = str2Tabs + xmlResourceManager.GetMLString("MODBUS_TCP_MODBUS_RTU_GATEWAY");
                            strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].PTOverModbusRTUEnabled ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                            ProcessValues(strName, strValue, streamWriter);
                        }    
                    }
                    else if (strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")))
                    {
                        // User client rows are the remote host number, whether the connection
                        // opens at start-up, and the scaled receive timeout.
                        strName = str2Tabs + xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1");
                        strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].RemoteHostId.ToString();
                        ProcessValues(strName, strValue, streamWriter);

                        strName = str2Tabs + xmlResourceManager.GetMLString("NETWORK_MAKE_CONNECTION_0");
                        strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].PortOpenAtStartUp ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                        ProcessValues(strName, strValue, streamWriter);

                        strName = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                        int iTotalTimeout = ((FAS_FC6A)fas).ConnectionSetting[iIndex].GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                        iTotalTimeout = iTotalTimeout * ((FAS_FC6A)fas).ConnectionSetting[iIndex].Timeout;
                        strValue = iTotalTimeout.ToString();
                        ProcessValues(strName, strValue, streamWriter);
                    }
                    else if (strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0")))
                    {
                        // Remote I/O master shows the remote host number and the same
                        // increment-times-Timeout value as the server branch.
                        strName = str2Tabs + xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1");
                        strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].RemoteHostId.ToString();
                        ProcessValues(strName, strValue, streamWriter);

                        strName = str2Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3");
                        int iTotalTimeout = ((FAS_FC6A)fas).ConnectionSetting[iIndex].GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                        iTotalTimeout = iTotalTimeout * ((FAS_FC6A)fas).ConnectionSetting[iIndex].Timeout;
                        strValue = iTotalTimeout.ToString();
                        ProcessValues(strName, strValue, streamWriter);
                    }
                    else if (strCommunicationMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0")))
                    {
                        // MC protocol client rows come from ListMCProtocolClient, which needs the
                        // program editor as an ILadder; any other editor type throws on this cast.
                        ListMCProtocolClient((ILadder)programEditor, iIndex);
                    }
                    else
                    {
                        // Any remaining mode is listed from its Modbus data only when htModbusInfo
                        // is non-empty and holds this connection's key. Otherwise nothing follows
                        // the mode row.
                        int htCount = htModbusInfo.Count;
                        if (!htCount.Equals(0))
                        {
                            if (htModbusInfo.ContainsKey(iIndex + ModbusIndex))
                            {
                                lstModusInfo = (List<ushort>)htModbusInfo[iIndex + ModbusIndex];
                                lstModusInfo = lstModusInfo.GetRange(0, lstModusInfo.Count);

                                // Unlike the other branches, this timeout is the stored Timeout
                                // value, not scaled by an increment.
                                strName = str2Tabs + xmlResourceManager.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (ms)");
                                strValue = ((FAS_FC6A)fas).ConnectionSetting[iIndex].Timeout.ToString();
                                ProcessValues(strName, strValue, streamWriter);

                                strName = str2Tabs + xmlResourceManager.GetMLString("TRANSMISSION_WAIT_TIME", "Transmission Wait Time (ms):");
                                // Removes the colon carried by the resource label so the name
                                // matches the other rows.
                                strName = strName.Replace(":", string.Empty);
                                // The wait time is stored as a byte array and read as a 16-bit
                                // integer from its first two bytes, in the machine's byte order.
                                int iTemp = BitConverter.ToInt16(((FAS_FC6A)fas).ConnectionSetting[iIndex].TransmissionWaitTimeForTCPClient, 0);
                                strValue = iTemp.ToString();
                                ProcessValues(strName, strValue, streamWriter);

                                // Built from a fresh copy of the connection's Modbus data. The
                                // lists are reset before ListCommandRequestData overwrites them
                                // through its out parameters.
                                ModbusComSettingInfo modbusComIntro = new ModbusComSettingInfo(1, 1, 1, fas, lstModusInfo, true, programEditor);
                                lstCMDReqPrameters = new List<string>();
                                lstCMDReqUsedValued = new List<string>();

                                modbusComIntro.ListCommandRequestData(out lstCMDReqPrameters, out lstCMDReqUsedValued, ((FAS_FC6A)fas).ConnectionSetting[iIndex].CommonDrEnabled);

                                // The command count row is written before the per-command
                                // parameter rows.
                                int iCommandNumber = modbusComIntro.GetNumberofCommands();
                                strName = str2Tabs + xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number");
                                strValue = Convert.ToString(iCommandNumber);
                                ProcessValues(strName, strValue, streamWriter);

                                string strRequest = xmlResourceManager.GetMLString("IDS_REQ_NO");
                                if (lstCMDReqPrameters.Count > 0)
                                {
                                    for (int iCount = 0; iCount < lstCMDReqPrameters.Count; iCount++)
                                    {
                                        // Labels containing the request number text open a request
                                        // and get two tabs; the other parameters are nested under
                                        // it with three.
                                        if (lstCMDReqPrameters[iCount].Contains(strRequest))
                                        {
                                            strName = str2Tabs + lstCMDReqPrameters[iCount];
                                        }
                                        else
                                        {
                                            strName = str3Tabs + lstCMDReqPrameters[iCount];
                                        }

                                        // Each value is read at the same index as its label, so
                                        // the two lists must be equal in length.
                                        strValue = lstCMDReqUsedValued[iCount];
                                        ProcessValues(strName, strValue, streamWriter);
                                    }
                                }
                            }                                                 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes six one-tab rows: IP address, subnet mask, default gateway, primary and secondary
        /// DNS, and the D8303 option. Only the D8303 row needs fas to be a FAS_FC6A.
        /// </summary>
        private void ListNetworkSettingsDataForFC6A(IFunctionAreaSettings fas)
        {
            string strName = strTab + xmlResourceManager.GetMLString("IP_ADDRESS_2");
            string strIpAddress = fas.GetIpAddressAsString();
            ProcessValues(strName, strIpAddress, streamWriter);

            strName = strTab + xmlResourceManager.GetMLString("SUBNET_MASK_1");
            strIpAddress = fas.GetSubnetMaskAsString();
            ProcessValues(strName, strIpAddress, streamWriter);

            strName = strTab + xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            strIpAddress = fas.GetDefaultGatewayAsString();
            ProcessValues(strName, strIpAddress, streamWriter);

            strName = strTab + xmlResourceManager.GetMLString("PRIMARY_DNS_SERVER_0");
            // Only the primary DNS label has its colon stripped.
            strName = strName.Replace(":", string.Empty);
            strIpAddress = fas.GetPrimaryDnsServerAsString();
            ProcessValues(strName, strIpAddress, streamWriter);

            strName = strTab + xmlResourceManager.GetMLString("SECONDARY_DNS_SERVER_1");
            strIpAddress = fas.GetSecondaryDnsServerAsString();
            ProcessValues(strName, strIpAddress, streamWriter);

            strName = strTab + xmlResourceManager.GetMLString("ENABLE_D8303");
            strIpAddress = ((FAS_FC6A)fas).GetNetworkOptionForD8303();
            ProcessValues(strName, strIpAddress, streamWriter);
        }

        /// <summary>
        /// Writes the Others section: title, input filter table, program protection, security mode,
        /// 32-bit storage order, program capacity, watchdog and CSV format. fas must be a FAS_FC6A
        /// for the filter and CSV rows, and a FAS where the security mode is read.
        /// </summary>
        private void ListOthersDataForFC6A(IFunctionAreaSettings fas)
        {
            string strName = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
            string strValue = string.Empty;
            ProcessValues(strName, strValue, streamWriter);

            strName = strTab + xmlResourceManager.GetMLString("IDS_INPUT_FILTERS", "Input Filters");
            strValue = string.Empty;
            ProcessValues(strName, strValue, streamWriter);

            // Column header for the eight filter slots of one row, +0 through +7, spaced with
            // str6space.
            string strInputFilterType = str4Tabs + " +0" + str6space + "+1"
                                    + str6space + "+2" + str6space + "+3"
                                    + str6space + "+4" + str6space + "+5"
                                    + str6space + "+6" + str6space + "+7";

            ProcessValues(strInputFilterType, strValue, streamWriter);

            // Filter rows per model are 3 for the three motion control types, 2 for Book 32 and 40
            // I/O relay, 1 for other Book models, and 2 for every other model.
            int FilterSettingCount;
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_Brick_32IO_MotionControl ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_Book_32IO_MotionControl ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_Book_32IOStandardNetwork_MotionControl)
            {
                FilterSettingCount = 3;
            }
            else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)) // FC6A Book
            {
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_Book_32IO_Relay ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6A_Book_40IO_Relay)
                {
                    FilterSettingCount = 2;
                }
                else
                {
                    FilterSettingCount = 1;
                }
            }
            else // FC6A Brick
            {
                FilterSettingCount = 2;
            }

            // Supplies the label for each filter row by its row number.
            FT1AInputConfigFilterDevice InputFilterFT1ADevice = new FT1AInputConfigFilterDevice();
            // Row n covers InputFilters[n*8] to InputFilters[n*8+7]; for example, row 1 starts at
            // index 8.
            for (int iCount = 0; iCount < FilterSettingCount; iCount++)
            {
                // Stays empty, so every filter row is written with an empty value and the figures
                // sit in the name.
                string strFilter = string.Empty;
                string strInputName = str2Tabs + InputFilterFT1ADevice[iCount];
                // Each value is appended by the loop's iterator after the body runs, as two digits
                // plus ms. A continue still reaches the iterator and appends, while a break leaves
                // before it and appends nothing more.
                for (int iFilterIndex = 0; iFilterIndex < 8; strInputName += strTab + ((FAS_FC6A)fas).InputFilters[iCount * 8 + iFilterIndex].ToString("00") + "ms", iFilterIndex++)
                {
                    // For these two Brick types the row ends at flat index 9, so row 0 holds all
                    // eight values and row 1 holds only index 8.
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_Brick_24IO_Relay) ||
                        GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_Brick_40IO_Standard_RS422))
                    {
                        if (iCount * 8 + iFilterIndex == 9)
                        {
                            break;
                        }
                        continue;
                    }

                    // For the two CAN types the row stops at flat index 14, so row 1 holds indices
                    // 8 to 13, which is six values.
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_Brick_24IO_CAN_J1939_Relay) ||
                        GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_Brick_40IO_CAN_J1939_RS422))
                    {
                        if (iCount * 8 + iFilterIndex == 14 || iCount * 8 + iFilterIndex == 15)
                        {
                            break;
                        }
                    }
                }

                ProcessValues(strInputName, strFilter, streamWriter);
            }

            strName = strTab + xmlResourceManager.GetMLString("IDS_PROTECT_USER_PROGRAM", "Protect User Program");
            strValue = string.Empty;
            ProcessValues(strName, strValue, streamWriter);

            // These three labels are passed in pairs to ListReadWriteProtectProgramValues
            // according to the protect mode.
            var strProtectRead = xmlResourceManager.GetMLString("IDS_UNPROTECTED", "Unprotected");
            var strProtectWrite = xmlResourceManager.GetMLString("PASSWORD_PROTECTED", "Password Protected");
            var strProtectProhibited = xmlResourceManager.GetMLString("PROHIBITED", "Prohibited");

            // A mode outside these six cases writes no protection rows.
            switch (fas.GetProtectProgram())
            {
                case ProtectProgramMode.Unprotected:
                    ListReadWriteProtectProgramValues(strProtectRead, strProtectRead);
                    break;
                case ProtectProgramMode.WriteProtected:
                    ListReadWriteProtectProgramValues(strProtectWrite, strProtectRead);
                    break;
                case ProtectProgramMode.ReadProtected:
                    ListReadWriteProtectProgramValues(strProtectRead, strProtectWrite);
                    break;
                case ProtectProgramMode.ReadWriteProtected:
                    ListReadWriteProtectProgramValues(strProtectWrite, strProtectWrite);
                    break;
                case ProtectProgramMode.ReadProhibited:
                    ListReadWriteProtectProgramValues(strProtectProhibited, strProtectRead);
                    break;
                case ProtectProgramMode.WriteProtectedReadProhibited:
                    ListReadWriteProtectProgramValues(strProtectProhibited, strProtectWrite);
                    break;
            }

            if (fas.IsSupportedObfuscationOfUserPrograms())
            {
                strName = strTab + xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_SECURITY_MODE_0", "Security Mode");
                if (((FAS)fas).Obfuscation == 1)
                {
                    if (((FAS)fas).SecurityMode == 2)
                    {
                        strValue = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV2_1", "Enhanced protection mode SV2");
                    }
                    else
                    {
                        strValue = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV1_1", "Enhanced protection mode SV1");
                    }
                }
                else
                {
                    strValue = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_COMPATIBLE_MODE_1", "Compatibility mode");
                }
                ProcessValues(strName, strValue, streamWriter);
            }

            strName = strTab + xmlResourceManager.GetMLString("IDS_32BIT_DATA_STORAGE", "32-bit Data Storage Setting");

            // strInputFilterType is reused here to hold the word order value.
            if (!fas.IsEndianUpperWord)
                strInputFilterType = xmlResourceManager.GetMLString("IDS_FROM_LOWER_WORD");
            else
                strInputFilterType = xmlResourceManager.GetMLString("IDS_FROM_UPPER_WORD");

            ProcessValues(strName, strInputFilterType, streamWriter);
            // Program capacity is listed only for Brick Standard and Brick CAN models; the
            // watchdog row that follows is written for every model.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                strName = strTab + xmlResourceManager.GetMLString("PROGRAM_CAPACITY_SELECTION", "Program Capacity Selection");
                strValue = fas.GetProgramCapacitySelectionAsString();
                ProcessValues(strName, strValue, streamWriter);
            }
            strName = strTab + xmlResourceManager.GetMLString("WATCH_DOG_TIMER_GROUP", "Watchdog Timer Settings");
            strValue = fas.GetWatchdogTimerSettingAsString();
            ProcessValues(strName, strValue, streamWriter);

            // The CSV format block appears for Brick Standard, Brick CAN and Book Standard models.
            // Its values carry two tabs of their own ahead of the text.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // CSV File Format
                strName = strTab + xmlResourceManager.GetMLString("CSV_FILE_FORMAT_0", "CSV File Format");
                strValue = string.Empty;
                ProcessValues(strName, strValue, streamWriter);

                // Separating Character
                strName = str2Tabs + xmlResourceManager.GetMLString("SEPARATING_CHARACTER_1", "Separating Character");
                strValue = str2Tabs + ((FAS_FC6A)fas).GetSeparatingCharacterForDataLogAndTrace();
                ProcessValues(strName, strValue, streamWriter);

                // Decimal Symbol
                strName = str2Tabs + xmlResourceManager.GetMLString("DECIMAL_SYMBOL_1", "Decimal Symbol");
                strValue = str2Tabs + ((FAS_FC6A)fas).GetDecimalSymbolForDataLogAndTrace();
                ProcessValues(strName, strValue, streamWriter);

                // Within that block, only Book models add the maximum file size row.
                if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
                {
                    // Maximum File Size
                    strName = str2Tabs + xmlResourceManager.GetMLString("MAXIMUM_FILE_SIZE_0", "Maximum File Size");
                    strValue = str2Tabs + ((FAS_FC6A)fas).GetMaximumFileSizeForDataLogAndTraceAsString();
                    ProcessValues(strName, strValue, streamWriter);
                }
            }
        }

        /// <summary>
        /// Writes the BACnet/IP settings from the ladder's BACnet data table, then the object
        /// lists. ProtocolRevision 0 selects the 2012 standard and leaves out the network number,
        /// time synchronisation, network port object and multi-state rows. Any other value selects
        /// 2016 and includes them. Most paired fields show the fixed value when their type is 0,
        /// and the data register or device otherwise.
        /// </summary>
        private void ListBACnetIP(FAS_FC6A_Book fas, ILadder ladder)
        {
            // The ladder's table is cast to BACnetIPDataTable; the base data drawn from it feeds
            // every settings row.
            var bacnetIPDataTable = (WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable)ladder.BACnetIPDataTableData;
            var bace = bacnetIPDataTable.GetBacnetIPBaseData();
            string strName, strValue;
            string useString = "";
            string enabledString = xmlResourceManager.GetMLString("IDS_ENABLED");
            string disabledString = xmlResourceManager.GetMLString("IDS_DISABLED");

            if (bace.ProtocolRevision == 0)
                useString = "ANSI/ASHRAE Standard 135-2012";
            else
                useString = "ANSI/ASHRAE Standard 135-2016";
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_SELECT_STANDARD_1", "Select BACnet Standard");
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            // Device ID type 0 shows the number, type 1 shows the data register, and any other
            // type shows the literal text IP address.
            if (bace.DeviceIDType == 0)
                useString = bace.DeviceIDValue.ToString();
            else if (bace.DeviceIDType == 1)
                useString = bace.DeviceIDDataRegister;
            else
                useString = "IP address";
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_DEVICE_ID_1");
            strValue = useString;
          
            ProcessValues(strName, strValue, streamWriter);

            if (bace.PortNoType == 0)
                useString = bace.PortNoValue.ToString();
            else
                useString = bace.PortNoDataRegister;
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_PORT_NUMBER_1");
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            if (bace.ProtocolRevision != 0)
            {
                if (bace.NetworkNumberType == 0)
                    useString = bace.NetworkNumberValue.ToString();
                else
                    useString = bace.NetworkNumberDataRegister;
                strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_NETWORK_NUMBER_1", "Network Number");
                strValue = useString;

                ProcessValues(strName, strValue, streamWriter);
            }

            if (bace.UseBACnetFunctionStartFlag == true)
                useString = enabledString;
            else
                useString = disabledString;
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_USE_ENABLE_DISABLE_BIT_0");
            strValue = useString;

            ProcessValues(strName, strValue, streamWriter);

            // The password is masked as one asterisk per character, and left empty when no
            // password is used.
            useString = "";
            if (bace.UsePassword == true)
            {
                for (int i=0; i< bace.Password.Length; i++)
                    useString = useString + "*";
            }
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_PASSWORD_1");
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            if (bace.ProtocolRevision != 0)
            {
                if (bace.EnableTimeSync)
                    useString = enabledString;
                else
                    useString = disabledString;
                strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_ENABLE_TIMESYNC_0", "Enable TimeSynchronization");
                strValue = useString;
                ProcessValues(strName, strValue, streamWriter);
            }

            if (bace.UnsubscribedCOVFreqType == 0)
                useString = bace.UnsubscribedCOVFreq.ToString();
            else
                useString = bace.UnsubscribedCOVFreqDevice;
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_Unsubscribed_COV_FREQ_1");
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            if (bace.EnableForeignDevice)
                useString = enabledString;
            else
                useString = disabledString;
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_ENABLE_FOREIGN_DEVICE_0");
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            // Header row for the BBMD address; the IP address and host name rows below are nested
            // under it.
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_BBMD_IP_ADDRESS_1");
            ProcessValues(strName, string.Empty, streamWriter);

            // With foreign device off, this row is empty. Otherwise the row matching
            // BBMDSettingType shows its fixed value or device, and the other row shows Disabled.
            if(bace.EnableForeignDevice == false)
                useString = "";
            else if (bace.BBMDSettingType == WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
            {
                if (bace.BBMDIPAddressData.Type == 0) //Fixed Value
                {
                    useString = bace.BBMDIPAddressData.FixedValue;
                }
                else
                {
                    useString = bace.BBMDIPAddressData.Device;
                }
            }
            else
                useString = disabledString;
            strName = str3Tabs + xmlResourceManager.GetMLString("IP_ADDRESS_0");
            strValue = useString;

            ProcessValues(strName, strValue, streamWriter);

            if (bace.EnableForeignDevice == false)
                useString = "";
            else if (bace.BBMDSettingType == WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.Hostname)
            {
                if (bace.BBMDHostNameData.Type == 0)
                {
                    useString = bace.BBMDHostNameData.FixedValue;
                }
                else
                {
                    useString = bace.BBMDHostNameData.Device;
                }
            }
            else
                useString = disabledString;
            strName = str3Tabs + xmlResourceManager.GetMLString("HOST_NAME_1");
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);


            // The port is computed first and then blanked when foreign device is off, as are the
            // lifetime and registration trigger rows.
            if (bace.BBMDPortNoType == 0)
                useString = bace.BBMDPortNoValue.ToString();
            else
                useString = bace.BBMDPortNoDevice;

            if (bace.EnableForeignDevice == false)
                useString = "";
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_BBMD_PORT_NUMBER_1");
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            // Under revision 0 the lifetime is always the fixed LifetimeForFD; later revisions
            // choose by LifetimeType.
            if (bace.ProtocolRevision == 0)
            {
                if(bace.EnableForeignDevice)
                    useString = bace.LifetimeForFD.ToString();
                else
                    useString = "";
            }
            else
            {
                if (bace.EnableForeignDevice == false)
                    useString = "";
                else if (bace.LifetimeType == 0)
                    useString = bace.LifetimeForFD.ToString();
                else
                    useString = bace.LifetimeDevice;
            }
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_LIFETIME_FD_1");
            if (bace.EnableForeignDevice == false)
                useString = "";
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            useString = bace.RegTriggerDevice;
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_REGISTRATION_TRIGGER_1");
            if (bace.EnableForeignDevice == false)
                useString = "";
            strValue = useString;
            ProcessValues(strName, strValue, streamWriter);

            // Object list header. The object tables follow in a fixed order: device, network port
            // if revision is non-zero, analog input, output and value, binary input, output and
            // value, then multi-state objects if revision is non-zero.
            strName = str2Tabs + xmlResourceManager.GetMLString("BACNET_OBJECT_LIST_0");
            strValue = string.Empty;
            ProcessValues(strName, strValue, streamWriter);

            ListBACnetIPDevice(bacnetIPDataTable);
            // Only this listing needs the settings object as well as the table.
            if (bace.ProtocolRevision != 0)
                ListBACnetIPNetworkPortObject(fas, bacnetIPDataTable);

            ListBACnetIPAnalogInput(bacnetIPDataTable);
            ListBACnetIPAnalogOutput(bacnetIPDataTable);
            ListBACnetIPAnalogValue(bacnetIPDataTable);
            ListBACnetIPBinaryInput(bacnetIPDataTable);
            ListBACnetIPBinaryOutput(bacnetIPDataTable);
            ListBACnetIPBinaryValue(bacnetIPDataTable);

            if (bace.ProtocolRevision != 0)
            {
                ListBACnetMultiStateInputObject(bacnetIPDataTable);
                ListBACnetMultiStateOutputObject(bacnetIPDataTable);
                ListBACnetMultiStateValueObject(bacnetIPDataTable);
            }

        }
    }
}
