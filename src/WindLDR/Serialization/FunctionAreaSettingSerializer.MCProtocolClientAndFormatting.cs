/*
 * Writes the MC protocol client section of a function area settings report. ListMCProtocolClient
 * reads one connection's protocol table and connection settings, then emits a heading, the shared
 * settings and one block of rows for each communication request. Every row passes through
 * ProcessValues, which pads the label to 65 characters left-aligned and the value to 65 characters
 * right-aligned, and records both in stringItems and stringValues. When the class's streamWriter
 * is set, ProcessValues also writes the pair as one line, trimmed to at most 130 bytes in the code
 * page GetACP returns. Indentation is built from the strTab chain, in steps of four spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using WindLDR.TagManager;
using WindLDR.Globals.Functions;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Report writer for function area settings
    /// </summary>
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Each level adds four spaces, so str3Tabs is twelve spaces and str6Tabs is twenty-four;
        /// this works only because static initializers run in declaration order.
        /// </summary>
        private static String strTab = "    "; // four spaces
        private static String str2Tabs = strTab + strTab;
        private static String str3Tabs = str2Tabs + strTab;
        private static String str4Tabs = str3Tabs + strTab;
        private static String str5Tabs = str4Tabs + strTab;
        private static String str6Tabs = str5Tabs + strTab;
        private static String str6space = "      ";

        /// <summary>
        /// Two phase counting mode index
        /// </summary>
        enum TwoPhaseCountingModeIndex
        {
            TwoEdge = 0, FourEdge
        };

        /// <summary>
        /// These lists hold every formatted label and value that ProcessValues has produced, in
        /// call order, so entry k of one list pairs with entry k of the other; both keep growing
        /// across calls.
        /// </summary>
        private List<string> stringItems = new List<string>();
        private List<string> stringValues = new List<string>();
        /// <summary>
        /// Supplies the display text for each row, looked up by resource key.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List MC Protocol Client
        /// </summary>
        /// <param name="ladder"></param>
        /// <param name="connectionNo"></param>
        private void ListMCProtocolClient(ILadder ladder, int connectionNo)
        {
            string disabledMLString = xmlResourceManager.GetMLString("IDS_DISABLED", "Disabled");
            // The protocol table is looked up with connectionNo + 1, while ConnectionSetting is
            // indexed with connectionNo itself, so connection 0 reads table 1 and
            // ConnectionSetting[0]. The casts require this PLC's settings to be FAS_FC6A_Book.
            PLCProtocolTable plcProtocolTable = (PLCProtocolTable)PLCProtocolTable.GetPLCProtocolTable(ladder.PLCProtocolTableList, connectionNo + 1);


            ConnectionSettings fasConnectionSettings = ((FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings()).ConnectionSetting[connectionNo];


            ProcessValues(str2Tabs + xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0"), String.Empty, streamWriter);

            // The status row shows "-" when no error status device is configured; otherwise its
            // text depends on CommonFailEnabled.
            String MC_PROTOCOL_STATUS = "-";
            if (!string.IsNullOrEmpty(plcProtocolTable.ErrorStatus))
            {
                MC_PROTOCOL_STATUS = fasConnectionSettings.CommonFailEnabled ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
            }
            ProcessValues(str3Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_STATUS_0"), MC_PROTOCOL_STATUS, streamWriter);

            // Timeout is multiplied by 100 for display, so a stored 5 prints as 500.
            ProcessValues(str3Tabs + xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"), (fasConnectionSettings.Timeout * 100).ToString(), streamWriter);

            // Only the first two bytes of the stored array are read, as an Int16 in the machine's
            // byte order, so bytes 0x10, 0x00 print as 16 on a little-endian machine.
            ProcessValues(str3Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_TRANSMISSION_WAIT_TIME_0"), BitConverter.ToInt16(fasConnectionSettings.TransmissionWaitTimeForTCPClient, 0).ToString(), streamWriter);

            ProcessValues(str3Tabs + xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND"), (plcProtocolTable.CommunicationRequestList.Count).ToString(), streamWriter);

            // A Contact operand gets ".00" appended so that IncrementOperand works on a bit
            // address. Each request then shows this base incremented by its index, so request 3 (i
            // = 2) shows the base plus 2.
            string requestExecutionDeviceWithBit = plcProtocolTable.RequestExecutionDevice;
            if (GlobalFunctions.GetOperandType(plcProtocolTable.RequestExecutionDevice) == EnumOperandTypes.Contact)
                requestExecutionDeviceWithBit += ".00";

            // The online status device is shown only when the table synchronizes with auto ping.
            // Its base comes from the function area settings and is offset by remote host, not by
            // request.
            string onlineStatusDeviceWithBit = plcProtocolTable.SynchronizeWithAutoPing ? ((FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings()).GetDeviceAddressForOnlineStatus() : string.Empty; 

            for (int i = 0; i < plcProtocolTable.CommunicationRequestList.Count; i++)
            {
                PLCProtocolTable.CommunicationRequest communicationRequest = plcProtocolTable.CommunicationRequestList[i];
                MCProtocol mcProtocol = (MCProtocol)communicationRequest.ProtocolSetting;


                // Request headings are numbered from 1, while i counts from 0.
                ProcessValues(str3Tabs + xmlResourceManager.GetMLString("IDS_REQ_NO") + (i + 1), String.Empty, streamWriter);

                ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_COMMAND_0"), MCProtocol.ToString(mcProtocol.commandSubCommand), streamWriter);

                ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_CLIENT_DEVICE_0"), communicationRequest.ClientDeviceAddress, streamWriter);

                ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_DEVICE_POINTS_0"), mcProtocol.Points.ToString(), streamWriter);

                ProcessValues(str4Tabs + xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1"), communicationRequest.RemoteHostNo.ToString(), streamWriter);

                ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_SERVER_DEVICE_SYMBOL_1"), MCProtocol.ToString(mcProtocol.symbol), streamWriter);
                // Server device symbols with the values 156 and 157 print their number in
                // hexadecimal and all others print it in decimal, so a number of 26 prints as 1A
                // in the first case and 26 otherwise.
                if ((int)mcProtocol.symbol == 157 || (int)mcProtocol.symbol == 156)
                {
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_SERVER_DEVICE_NUMBER_1"), mcProtocol.Number.ToString("X"), streamWriter);
                }
                else
                {
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_SERVER_DEVICE_NUMBER_1"), mcProtocol.Number.ToString("D"), streamWriter);
                }

                if (String.IsNullOrEmpty(requestExecutionDeviceWithBit))
                {
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0"), disabledMLString, streamWriter);
                }
                else
                {
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0"), GlobalFunctions.IncrementOperand(requestExecutionDeviceWithBit, (uint)i), streamWriter);
                }

                if (String.IsNullOrEmpty(onlineStatusDeviceWithBit))
                {
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("ONLINE_STATUS_0"), disabledMLString, streamWriter);
                }
                else
                {
                    // Remote host 1 uses the base device unchanged and host 3 uses the base plus
                    // 2, so requests to the same host show the same status device.
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("ONLINE_STATUS_0"), GlobalFunctions.IncrementOperand(onlineStatusDeviceWithBit, (uint)(communicationRequest.RemoteHostNo - 1)), streamWriter);
                }

                if (String.IsNullOrEmpty(plcProtocolTable.ErrorStatus))
                {
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("IDS_ERROR_STATUS"), disabledMLString, streamWriter);
                }
                else
                {
                    // With CommonDrEnabled every request shares one pair of devices: the error
                    // status device itself, and the next device for the exit code. Otherwise each
                    // request owns two consecutive devices from the base, so i = 3 uses offsets 6
                    // and 7.
                    if (fasConnectionSettings.CommonDrEnabled)
                        ProcessValues(str4Tabs + xmlResourceManager.GetMLString("IDS_ERROR_STATUS"), plcProtocolTable.ErrorStatus, streamWriter);
                    else
                        ProcessValues(str4Tabs + xmlResourceManager.GetMLString("IDS_ERROR_STATUS"), GlobalFunctions.IncrementOperand(plcProtocolTable.ErrorStatus, (uint)(i * 2)), streamWriter);
                }

                if (String.IsNullOrEmpty(plcProtocolTable.ErrorStatus))
                {
                    ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_EXIT_CODE_0"), disabledMLString, streamWriter);
                }
                else
                {
                    if (fasConnectionSettings.CommonDrEnabled)
                        ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_EXIT_CODE_0"), GlobalFunctions.IncrementOperand(plcProtocolTable.ErrorStatus, 1), streamWriter);
                    else
                        ProcessValues(str4Tabs + xmlResourceManager.GetMLString("PLC_PROTOCOL_EXIT_CODE_0"), GlobalFunctions.IncrementOperand(plcProtocolTable.ErrorStatus, (uint)(i * 2 + 1)), streamWriter);
                }
            }
        }

        /// <summary>
        /// Format Length
        /// </summary>
        /// <param name="str"></param>
        /// <param name="alignment"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string FormatLength(string str, int alignment, int length)
        {
            // Alignment 0 pads on the right to length characters and 1 pads on the left; any other
            // value returns str unchanged. Padding never truncates, so FormatLength("ab", 0, 5)
            // gives "ab   " and a longer string comes back whole.
            switch (alignment)
            {
                case 0:
                    return String.Format("{0," + Convert.ToString(-1 * length) + " }", str);
                case 1:
                    return String.Format("{0," + Convert.ToString(length) + " }", str);
                case 2:
                default:
                    return str;
            }
        }

        /// <summary>
        /// Format the String
        /// </summary>
        /// <param name="str"></param>
        /// <param name="alignment"></param>
        /// <returns></returns>
        private string FormatString(string str, int alignment)
        {
            // This follows the same rule as FormatLength with a fixed width of 65, so a label plus
            // a value makes exactly 130 characters when neither is longer.
            switch (alignment)
            {
                case 0:
                    return (String.Format("{0,-65}", str));
                case 1:
                    return (String.Format("{0,65}", str));
                case 2:
                default:
                    return str;
            }
        }

        /// <summary>
        /// Process a String
        /// </summary>
        /// <param name="strItem"></param>
        /// <param name="strValue"></param>
        /// <param name="streamWriter"></param>
        private void ProcessValues( string strItem, string strValue, StreamWriter streamWriter)
        {
            // The label is left-aligned and the value right-aligned, so each written line ends its
            // value at column 130 when neither part overflows.
            strItem = FormatString(strItem, 0);
            strValue = FormatString(strValue, 1);
            // Both lists are filled whether or not a writer is given, so callers can collect the
            // rows without writing a file.
            stringItems.Add(strItem);
            stringValues.Add(strValue);
            if (streamWriter != null)
            {
                string consoleFWLine = strItem + strValue;
                // Length is counted in bytes of the code page GetACP returns, so double-byte
                // characters count twice.
                int strLenght = Encoding.GetEncoding(GetACP()).GetByteCount(consoleFWLine);
                if (strLenght > 130)
                {
                    // The excess is removed from the start of the value, so its left padding goes
                    // first. For example, a 70-character label with a 65-character padded value
                    // measures 135 bytes and loses 5 leading spaces.
                    consoleFWLine = strItem + strValue.Remove(0, (strLenght - 130));
                }
                streamWriter.WriteLine(consoleFWLine);
            }
        }
    }
}
