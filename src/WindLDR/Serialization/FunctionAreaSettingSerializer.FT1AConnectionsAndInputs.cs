/*
 * Writes the FT1A and FC6A function area settings as labelled lines: connections, special input
 * groups, analog outputs and analog/digital inputs. Each method builds a section label from
 * localized resource strings, works out a value string from the settings object, and passes the
 * pair to ProcessValues together with the shared streamWriter. The indentation prefixes strTab,
 * str2Tabs and str3Tabs set how deeply each line is nested. Connection listing reads Modbus
 * request words from htModbusInfo and hands their formatting to ModbusComSettingInfo. Several
 * methods branch on GlobalFunctions.PLCType, so that global must hold the current PLC type before
 * any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Class used for serializing function area settings to a designated file
    /// </summary>
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Maps a module name, port and channel to a "label : address" text; FC6A-PK2AV and
        /// FC6A-PK2AW give OUT0/OUT1 with AQ addresses, FC6A-PJ2A and FC6A-PJ2CP give IN0/IN1 with
        /// AI addresses. Both resources default to "{0} : {1}", so without a localized override
        /// port 1 channel 1 of FC6A-PK2AV reads "OUT0 : AQ2".
        /// </summary>
        private static string GetStringValueForChannel(string strValue, int selectedPortNo, int channelNumber)
        {
            switch (strValue)
            {
                // Port 1 uses AQ2/AQ3, and every other port number, not only 2, uses AQ4/AQ5.
                // Channel 1 takes the first pair and any other channel number takes the second,
                // e.g. port 2 channel 2 yields OUT1 with AQ5 formatted through THIRD_LINE_TEXT.
                case "FC6A-PK2AV":
                case "FC6A-PK2AW":
                    if (selectedPortNo == 1)
                    {
                        if (channelNumber == 1)
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "OUT0", "AQ2");

                        else
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "OUT1", "AQ3");
                    }
                    else
                    {
                        if (channelNumber == 1)
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "OUT0", "AQ4");

                        else
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "OUT1", "AQ5");
                    }
                    break;

                // Input modules follow the same port and channel rule as the output modules above,
                // using IN0/IN1 with AI2/AI3 on port 1 and AI4/AI5 on any other port.
                case "FC6A-PJ2A":
                case "FC6A-PJ2CP":
                    if (selectedPortNo == 1)
                    {
                        if (channelNumber == 1)
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "IN0", "AI2");

                        else
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "IN1", "AI3");
                    }
                    else
                    {
                        if (channelNumber == 1)
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}"), "IN0", "AI4");

                        else
                            strValue = string.Format(XMLResourceManager.Default.GetMLString("THIRD_LINE_TEXT", "{0} : {1}"), "IN1", "AI5");
                    }
                    break;
            }

            // strValue is replaced only inside a matching case, so a module name not listed above
            // is returned exactly as passed in.
            return strValue;
        }

        /// <summary>
        /// To process data about connections 
        /// </summary>
        private void ListConnectionSettingDataForFT1A(IFunctionAreaSettings fas, IProgramEditor programEditor)
        {
            string strSectionInfo;
            string strValue;
            List<ushort> message = new List<ushort>();
            List<string> reqNum = new List<string>();
            List<string> reqContent = new List<string>();

            // Lists exactly three connections, indexes 0 to 2. Each one starts with a heading
            // whose CONNECTION_1 format receives iIndex + 1, so the first connection is numbered
            // 1, and the heading's value is the mode text.
            for (int iIndex = 0; iIndex < 3; iIndex++)
            {
                strSectionInfo = String.Concat(strTab, String.Format(xmlResourceManager.GetMLString("CONNECTION_1"), iIndex + 1));
                // The explicit cast requires fas to be a FAS_FT1A; any other IFunctionAreaSettings
                // implementation throws InvalidCastException here.
                ConnectionSettings cs = ((FAS_FT1A)fas).ConnectionSetting[iIndex];
                string strMode = cs.GetCommunicationModeString();
                strValue = strMode;
                ProcessValues(strSectionInfo, strValue, streamWriter);

                // Modbus request words for a connection are stored under key iIndex + 8, so
                // connection 1 reads key 8 and connection 3 reads key 10.
                List<ushort> modbusInfo = (List<ushort>)htModbusInfo[iIndex + 8];

                // A Modbus client connection gets an Error Status Update line directly after its
                // mode line, before the mode-specific branches below run.
                if (cs.GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    // GetRange(0, Count) hands ModbusComSettingInfo a new list holding all the
                    // words, so the list stored in htModbusInfo is not passed directly.
                    message = modbusInfo.GetRange(0, modbusInfo.Count);
                    ModbusComSettingInfo modInfo = new ModbusComSettingInfo(1, 1, 1, fas, message, true, programEditor);
                    modInfo.ListCommandRequestData(out reqNum, out reqContent, cs.CommonDrEnabled);
                    strSectionInfo = String.Concat(str2Tabs, XMLResourceManager.Default.GetMLString("ERROR_STATUS_UPDATE_1", "Error Status Update"));
                    // Finds the request row labelled IDS_ERROR_STATUS. If that row's content is
                    // the unused label the line shows "-"; otherwise CommonFailEnabled chooses
                    // between the "at error only" and "always update" texts.
                    int no = reqNum.FindIndex(p => p == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
                    if (reqContent[no] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
                        strValue = "-";
                    else
                        strValue = cs.CommonFailEnabled ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");

                    ProcessValues(strSectionInfo, strValue, streamWriter);
                }

                // An unused connection stops after its mode line. The branches compare the
                // localized mode text, so they only match while GetCommunicationModeString returns
                // the same resource strings used here.
                if (!strMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    // Every server mode (maintenance, user or Modbus server) lists the local port,
                    // then a receive timeout, then the allowed IP setting.
                    if (strMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0")) || strMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0")) || strMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1")))
                    {
                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("NETWORK_LOCAL_HOST_PORT_1"));
                        strValue = cs.LocalPortNumber.ToString();
                        ProcessValues(strSectionInfo, strValue, streamWriter);

                        // The server branch skips the timeout for a Modbus client. The shown
                        // timeout is the PLC-type increment from GetIncrementValueOfTimeout
                        // multiplied by cs.Timeout; for example, an increment of 10 and a Timeout
                        // of 5 is written as "50".
                        if (cs.GetCommunicationMode() != ConnectionSettings.CommunicationMode.ModbusClient)
                        {
                            strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"));
                            int intMultiply1 = cs.GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                            intMultiply1 *= cs.Timeout;
                            strValue = intMultiply1.ToString();
                            ProcessValues(strSectionInfo, strValue, streamWriter);
                        }

                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("NETWORK_ALLOW_ACCESS_IP_1"));

                        // The allowed IP address is formatted from its byte array only while
                        // access control is enabled; otherwise the line shows the disabled label.
                        if (cs.AccessControlEnabled)
                            strValue = GlobalFunctions.ConvertByteArrayToIPAddressFormat(cs.AllowedIpAddress);
                        else
                            strValue = xmlResourceManager.GetMLString("IDS_DISABLED");

                        ProcessValues(strSectionInfo, strValue, streamWriter);
                    }
                    else if (strMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")))
                    {
                        // User client mode lists the remote host number, whether the connection
                        // opens at startup, and the receive timeout scaled the same way as in the
                        // server branch.
                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1"));
                        strValue = cs.RemoteHostId.ToString();
                        ProcessValues(strSectionInfo, strValue, streamWriter);

                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("NETWORK_MAKE_CONNECTION_0"));
                        strValue = cs.PortOpenAtStartUp ? xmlResourceManager.GetMLString("IDS_ENABLED") : xmlResourceManager.GetMLString("IDS_DISABLED");
                        ProcessValues(strSectionInfo, strValue, streamWriter);

                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"));
                        int intMultiply2 = cs.GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                        intMultiply2 *= cs.Timeout;
                        strValue = intMultiply2.ToString();
                        ProcessValues(strSectionInfo, strValue, streamWriter);
                    }
                    else if (strMode.Equals(xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0")))
                    {
                        // Remote I/O master mode lists the remote host number and the scaled
                        // receive timeout, but no startup line.
                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1"));
                        strValue = cs.RemoteHostId.ToString();
                        ProcessValues(strSectionInfo, strValue, streamWriter);

                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"));
                        int intMultiply3 = cs.GetIncrementValueOfTimeout(GlobalFunctions.PLCType);
                        intMultiply3 *= cs.Timeout;
                        strValue = intMultiply3.ToString();
                        ProcessValues(strSectionInfo, strValue, streamWriter);
                    }
                    else if (htModbusInfo.Count.Equals(0) == false && htModbusInfo.ContainsKey(iIndex + 8))
                    {
                        // Any other mode reaches this branch only when htModbusInfo holds an entry
                        // for this connection's key. Unlike the branches above, this one writes
                        // cs.Timeout as stored, under the RECEIVE_TIMEOUT_4 label, without
                        // multiplying by the increment.
                        modbusInfo = (List<ushort>)htModbusInfo[iIndex + 8];
                        message = modbusInfo.GetRange(0, modbusInfo.Count);

                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_4", "Receive Timeout (100 ms):"));
                        strValue = cs.Timeout.ToString();
                        ProcessValues(strSectionInfo, strValue, streamWriter);

                        ModbusComSettingInfo modInfo = new ModbusComSettingInfo(1, 1, 1, fas, message, true, programEditor);
                        reqNum = new List<string>();
                        reqContent = new List<string>();
                        // ListCommandRequestData fills reqNum and reqContent as parallel lists:
                        // entry j of one is the label and entry j of the other is its value, and
                        // the loop below pairs them by the same index.
                        modInfo.ListCommandRequestData(out reqNum, out reqContent, cs.CommonDrEnabled);

                        // The command count is written before the request rows. If reqNum is
                        // empty, the count is the only line this branch adds after the timeout.
                        int commandCount = modInfo.GetNumberofCommands();
                        strSectionInfo = String.Concat(str2Tabs, xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number"));
                        strValue = Convert.ToString(commandCount);
                        ProcessValues(strSectionInfo, strValue, streamWriter);

                        string format = xmlResourceManager.GetMLString("IDS_REQ_NO");

                        if (reqNum.Count > 0)
                        {
                            for (int j = 0; j < reqNum.Count; j++)
                            {
                                // Labels that contain the IDS_REQ_NO text are request headers and
                                // take str2Tabs; all other labels take str3Tabs, so each request's
                                // fields sit one level below their header.
                                if (reqNum[j].Contains(format))
                                    strSectionInfo = String.Concat(str2Tabs, reqNum[j]);
                                else
                                    strSectionInfo = String.Concat(str3Tabs, reqNum[j]);

                                strValue = reqContent[j];
                                ProcessValues(strSectionInfo, strValue, streamWriter);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To process data about special inputs
        /// </summary>
        private void ListSpecialInputDataForFT1A(IFunctionAreaSettings fas)
        {
            // Writes up to six special input groups in a fixed order. Each group gets a heading
            // with an empty value, then a str2Tabs line naming the group's mode from
            // GetSpecialInputGroupAsString, then ListSpecialInputGroupData for that group's
            // details.
            string strSectionInfo;
            string strValue;
            const int group1 = 1;

            strSectionInfo = strTab + xmlResourceManager.GetMLString("GROUP1_I0_I1", "Group 1 (I0-I1)");
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);
            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group1);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);
            ListSpecialInputGroupData(fas, group1);

            const int group2 = 2;
            strSectionInfo = strTab + xmlResourceManager.GetMLString("GROUP2_I2", "Group 2 (I2)");
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group2);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            ListSpecialInputGroupData(fas, group2);

            const int group3 = 3;

            // Display models label groups 3 to 5 by one input lower than other models: group 3 is
            // I3 rather than I3-I4, group 4 is I4 rather than I5, and group 5 is I5 rather than
            // I6.
            strSectionInfo = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? strTab + xmlResourceManager.GetMLString("GROUP3_I3", "Group 3 (I3)") : strTab + xmlResourceManager.GetMLString("GROUP3_I3_I4", "Group 3 (I3 - I4)");
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group3);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            ListSpecialInputGroupData(fas, group3);

            const int group4 = 4;
            strSectionInfo = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? strTab + xmlResourceManager.GetMLString("GROUP4_I4", "Group 4 (I4):") : strTab + xmlResourceManager.GetMLString("GROUP4_I5", "Group 4 (I5):");
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group4);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            ListSpecialInputGroupData(fas, group4);

            const int group5 = 5;

            // FT1AN40ARA stops after group 4, and FT1APSS writes group 5 but not group 6. Every
            // other PLC type writes all six groups.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1AN40ARA)
            {
                strSectionInfo = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? strTab + xmlResourceManager.GetMLString("GROUP5_I5", "Group 5 (I5):") : strTab + xmlResourceManager.GetMLString("GROUP5_I6", "Group 5 (I6):");
                strValue = string.Empty;
                ProcessValues(strSectionInfo, strValue, streamWriter);

                strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group5);
                strValue = string.Empty;
                ProcessValues(strSectionInfo, strValue, streamWriter);

                ListSpecialInputGroupData(fas, group5);

                const int group6 = 6;

                if (GlobalFunctions.PLCType != EnumPLCTypes.FT1APSS)
                {
                    strSectionInfo = strTab + xmlResourceManager.GetMLString("GROUP6_I7", "Group 6 (I7):");
                    strValue = string.Empty;
                    ProcessValues(strSectionInfo, strValue, streamWriter);

                    strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group6);
                    strValue = string.Empty;
                    ProcessValues(strSectionInfo, strValue, streamWriter);

                    ListSpecialInputGroupData(fas, group6);
                }
            }
        }

        /// <summary>
        /// To Process data about special inputs.
        /// And for FC6An Communication Module
        /// </summary>
        private void ListSpecialInputDataForFC6A(IFunctionAreaSettings fas)
        {
            // Uses the same heading, mode and detail sequence for six groups with no PLC-type
            // cutoff. Each heading switches to its dual phase resource while
            // IsEnabledTwoPhaseHSCx6Mode returns true.
            string strSectionInfo;
            string strValue;
            const int group1 = 1;

            strSectionInfo = strTab + (fas.IsEnabledTwoPhaseHSCx6Mode() ?
                xmlResourceManager.GetMLString("GROUP1_INPUT_CONFIGURATION_DUAL_PHASE") : xmlResourceManager.GetMLString("GROUP1_INPUT_CONFIGURATION"));
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);
            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group1);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);
            ListSpecialInputGroupData(fas, group1);

            const int group2 = 2;
            strSectionInfo = strTab + (fas.IsEnabledTwoPhaseHSCx6Mode() ?
                xmlResourceManager.GetMLString("GROUP2_INPUT_CONFIGURATION_DUAL_PHASE") : xmlResourceManager.GetMLString("GROUP2_INPUT_CONFIGURATION"));
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group2);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);
            ListSpecialInputGroupData(fas, group2);

            const int group3 = 3;

            // Group 3 is the exception. Only FC6A_C60S picks its heading by two-phase mode; every
            // other PLC type always uses GROUP3_INPUT_CONFIGURATION, whose default text is "Group
            // 3 (I3):".
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_C60S)
            {
                strSectionInfo = strTab + (fas.IsEnabledTwoPhaseHSCx6Mode() ?
                XMLResourceManager.Default == null ? null : xmlResourceManager.GetMLString("GROUP3_INPUT_CONFIGURATION_DUAL_PHASE") : xmlResourceManager.GetMLString("GROUP3_INPUT_CONFIGURATION_1"));
            }
            else
            {
                strSectionInfo = strTab + xmlResourceManager.GetMLString("GROUP3_INPUT_CONFIGURATION", "Group 3 (I3):");
            }
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group3);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            ListSpecialInputGroupData(fas, group3);

            const int group4 = 4;
            strSectionInfo = strTab + (fas.IsEnabledTwoPhaseHSCx6Mode() ?
                xmlResourceManager.GetMLString("GROUP4_INPUT_CONFIGURATION_DUAL_PHASE") : xmlResourceManager.GetMLString("GROUP4_INPUT_CONFIGURATION"));
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group4);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            ListSpecialInputGroupData(fas, group4);

            const int group5 = 5;

            strSectionInfo = strTab + (fas.IsEnabledTwoPhaseHSCx6Mode() ?
                xmlResourceManager.GetMLString("GROUP5_INPUT_CONFIGURATION_DUAL_PHASE") : xmlResourceManager.GetMLString("GROUP5_INPUT_CONFIGURATION"));
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group5);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            ListSpecialInputGroupData(fas, group5);

            const int group6 = 6;

            strSectionInfo = strTab + (fas.IsEnabledTwoPhaseHSCx6Mode() ?
                xmlResourceManager.GetMLString("GROUP6_INPUT_CONFIGURATION_DUAL_PHASE") : xmlResourceManager.GetMLString("GROUP6_INPUT_CONFIGURATION"));
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            strSectionInfo = str2Tabs + fas.GetSpecialInputGroupAsString(group6);
            strValue = string.Empty;
            ProcessValues(strSectionInfo, strValue, streamWriter);

            ListSpecialInputGroupData(fas, group6);
        }

        /// <summary>
        /// To process data about analog output
        /// </summary>
        private void ListAnalogOutputTouchOnly(IFunctionAreaSettings fas)
        {
            string strSectionInfo;
            string strValue;
            // Address labels come from FT1ATouchOutputConfigADaddress. The loop count comes from
            // IsAnalogOutputSettingTouchOnly and the same index reads addressList, so addressList
            // needs at least as many entries or the indexing throws.
            FT1ATouchOutputConfigADaddress ad = new FT1ATouchOutputConfigADaddress();
            string[] addressList = ad.GetAddressList();

            string strAnalog = xmlResourceManager.GetMLString("IDS_ANALOG");

            for (int i = 0; i < ((FAS_FT1A)fas).IsAnalogOutputSettingTouchOnly.Length; i++)
            {
                // Each output gets a heading with the analog label as its value, then a nested
                // Signal Type line.
                strSectionInfo = strTab + addressList[i].ToString();
                ProcessValues(strSectionInfo, strAnalog, streamWriter);

                strSectionInfo = str2Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");

                // A setting byte of 0x00 maps to SIGNALTYPE_0 and 0x40 maps to SIGNALTYPE_1; any
                // other byte value is shown as the unused label.
                if (((FAS_FT1A)fas).IsAnalogOutputSettingTouchOnly[i] == 0x00) // value [0] from IECUTL.h
                    strValue = xmlResourceManager.GetMLString("SIGNALTYPE_0");
                else if (((FAS_FT1A)fas).IsAnalogOutputSettingTouchOnly[i] == 0x40) // value [64] from IECUTL.h
                    strValue = xmlResourceManager.GetMLString("SIGNALTYPE_1");
                else
                    strValue = xmlResourceManager.GetMLString("IDS_UNUSED_1");

                ProcessValues(strSectionInfo, strValue, streamWriter);
            }
        }

        /// <summary>
        /// To process data about analog digital input
        /// </summary>
        private void ListAnalogDigitalInput(IFunctionAreaSettings fas)
        {
            string strSectionInfo;
            string strValue;

            // Only one of the five address objects supplies addressList, chosen by PLC type: X12
            // for FT1AN40ARA, X24 for FT1A24R, X40 for FT1A40R, X48 for FT1A48R, and the touch
            // list for every other type.
            FT1AInputConfigADaddressX12 FT1AX12 = new FT1AInputConfigADaddressX12();
            FT1AInputConfigADaddressX24 FT1AX24 = new FT1AInputConfigADaddressX24();
            FT1AInputConfigADaddressX40 FT1AX40 = new FT1AInputConfigADaddressX40();
            FT1AInputConfigADaddressX48 FT1AX48 = new FT1AInputConfigADaddressX48();
            FT1ATouchInputConfigADaddress Touch = new FT1ATouchInputConfigADaddress();
            string[] addressList;
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1AN40ARA)
            {
                addressList = FT1AX12.GetAddressList();
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A24R)
            {
                addressList = FT1AX24.GetAddressList();
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A40R)
            {
                addressList = FT1AX40.GetAddressList();
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A48R)
            {
                addressList = FT1AX48.GetAddressList();
            }
            else
            {
                addressList = Touch.GetAddressList();
            }

            // Each input's mode text is compared with this localized digital label. Inputs in
            // digital mode get only their heading line, with no signal type or filter line.
            string strdigital = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");

            for (int i = 0; i < addressList.Length; i++)
            {
                strSectionInfo = strTab + addressList[i].ToString();
                // The loop index into addressList also serves as the input index for
                // GetAnalogDigitalAsString and the other getters, and the cast requires fas to be
                // a FAS.
                strValue = ((FAS)fas).GetAnalogDigitalAsString(i);
                ProcessValues(strSectionInfo, strValue, streamWriter);

                // A signal type line appears only while
                // GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected is set and the input is not
                // digital. strResult is fetched either way, but it is written only in that case.
                if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                {
                    strSectionInfo = str2Tabs + xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                    string strResult = ((FAS)fas).GetAnalogSignalTypeAsString(i);
                    if (strValue != strdigital)
                        ProcessValues(strSectionInfo, strResult, streamWriter);
                }

                // Only the filter line is written in this step, after the signal type. An analog
                // input on an enhanced touch model therefore produces a heading, a signal type
                // line and a filter line; a digital input produces the heading alone.
                strSectionInfo = strTab + addressList[i].ToString();
                strValue = ((FAS)fas).GetAnalogDigitalAsString(i);
                string strSection = str2Tabs + xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01", "Filter");
                string strVal = ((FAS)fas).GetAnalogDigitalFilterAsString(i);
                if (strValue != strdigital)
                    ProcessValues(strSection, strVal, streamWriter);
            }


        }
    }

}
