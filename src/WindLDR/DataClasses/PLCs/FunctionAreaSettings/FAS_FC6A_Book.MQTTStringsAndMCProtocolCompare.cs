/*
 * Turns MQTT setting enums into localized display text, formats timestamp payload data, names
 * index positions for high-speed counter parameters and bit masks for expansion-module connection
 * bytes, and builds the MC protocol client comparison tree. The MQTT helpers are static and fetch
 * every label through lsm.Default.GetMLString, so their output follows the loaded resource
 * language. CompareMCProtocolClient reads the protocol table and connection settings of the user
 * program (left) and the PLC program (right). It builds one root row with summary rows and one
 * child row per request index. It adds that root row to the caller's row only after the whole
 * subtree is built.
 */
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.MessageHandler;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using System.Data.Common;
using System.Linq;
using System.Net.Security;
using System.Security.Authentication;
using gf = WindLDR.Globals.Functions.GlobalFunctions;
using lsm = WindLDR.Globals.ResourceManagement.XMLResourceManager;
using sf = System.String;
using WLRNV4CommonDialog.MQTT.DataClasses;
using WLRNV4CommonDialog.Functions;
using static WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A;
using static WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem;
using static WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadFormat;
using static WLRNV4CommonDialog.Functions.CommonGlobalFunctions;
using System.Reflection.Emit;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region MQTT Functions

        /// <summary>
        /// Group maps to the folder label. Metric and any value not listed fall through to the
        /// metric label, so this method never throws.
        /// </summary>
        public static String MetricFromat(PayloadFormat format)
        {
            switch (format)
            {
                case PayloadFormat.Group:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_FOLDER_0");
                case PayloadFormat.Metric:
                default:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_METRIC_0");
            }
        }

        /// <summary>
        /// Unlike MetricFromat, any broker type not listed here throws instead of falling back to a
        /// default label.
        /// </summary>
        public static String CloudServiceNameAsString(MQTTBasicSettings.BrokerTypes brokerType)
        {
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.GenericMQTT:
                    return lsm.Default.GetMLString("MQTT_GENERAL_PURPOSE_0");
                case MQTTBasicSettings.BrokerTypes.AWSIoTCore:
                    return lsm.Default.GetMLString("MQTT_AWS_IOT_CORE_0");
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub:
                // The separate-device-management-port type shares the Azure IoT Hub label here,
                // but MQTTConnectionMethodAsString gives it its own SAS label.
                case MQTTBasicSettings.BrokerTypes.BrokersSeparatDeviceManagementPort:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return lsm.Default.GetMLString("MQTT_AZURE_IOT_HUB_0");
                case MQTTBasicSettings.BrokerTypes.SparkplugB:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_0");
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        /// <summary>
        /// Generic, Sparkplug B and AWS brokers return an empty string, so callers get no
        /// connection-method text for them. Each Azure-related type gets a distinct method label,
        /// and unlisted types throw.
        /// </summary>
        public static String MQTTConnectionMethodAsString(MQTTBasicSettings.BrokerTypes brokerType)
        {
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.GenericMQTT:
                case MQTTBasicSettings.BrokerTypes.SparkplugB:
                case MQTTBasicSettings.BrokerTypes.AWSIoTCore:
                    return String.Empty;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub:
                    return lsm.Default.GetMLString("MQTT_USE_X509_0");
                case MQTTBasicSettings.BrokerTypes.BrokersSeparatDeviceManagementPort:
                    return lsm.Default.GetMLString("MQTT_USE_SAS_0");
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return lsm.Default.GetMLString("MQTT_CONNECT_TO_IOT_HUB_VIA_DPS_0");
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        /// <summary>
        /// NONE and any unlisted value return an empty string rather than throwing.
        /// </summary>
        public static String PayloadDataType(PayloadDataType dataType)
        {
            switch (dataType)
            {
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Word:
                    return lsm.Default.GetMLString("IDS_Word");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Integer:
                    return lsm.Default.GetMLString("IDS_Integer");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Double:
                    return lsm.Default.GetMLString("IDS_Double");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Long:
                    return lsm.Default.GetMLString("IDS_Long");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Float:
                    return lsm.Default.GetMLString("IDS_Float");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.String:
                    // String and Boolean are the only cases here that pass a second text argument
                    // to GetMLString along with the key.
                    return lsm.Default.GetMLString("MQTT_DATATYPE_STRING_0", "String (S)");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Boolean:
                    return lsm.Default.GetMLString("MQTT_DATATYPE_BOOLEAN_0", "Boolean (B)");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Timestamp:
                    return lsm.Default.GetMLString("MQTT_DATATYPE_TIMESTAMP_0");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.WordArray:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.IntegerArray:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.DoubleArray:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.LongArray:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.FloatArray:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.BooleanArray:
                    return lsm.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0");
                case WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.NONE:
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Non-timestamp data is returned unchanged. Timestamp data must be comma-separated, with a
        /// time-zone integer in field 0, a Format enum name in field 1, a Unit enum name in field 2
        /// and an optional flag in field 3.
        /// </summary>
        public static String PayloadData(PayloadDataType dataType, String data, DateTime datetime, int commonTimeZone)
        {
            if (dataType == WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadItem.PayloadDataType.Timestamp)
            {
                // With fewer than three fields, indexing dataArray[1] or dataArray[2] throws
                // IndexOutOfRangeException. A null data string throws before the split.
                String[] dataArray = data.Split(',');
                // Integer division truncates toward zero, so "36" gives 9 and "-18" gives -4.
                // int.Parse throws FormatException on non-numeric text.
                int timeZone = (int.Parse(dataArray[0]) / 4);
                // The length check makes the fourth field optional, so three-field data keeps its
                // own time zone. Only the exact text "1" switches to commonTimeZone, which is
                // divided by 4 the same way.
                if (dataArray.Length >= 4 && dataArray[3] == "1")
                {
                    timeZone = (commonTimeZone / 4);
                }
                // Enum.Parse is case-sensitive here and accepts either a member name or a numeric
                // string. An unknown name throws ArgumentException.
                return PayloadFormatTimestamp(timeZone, (WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadData.Timestamp.Format)Enum.Parse(typeof(WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadData.Timestamp.Format), dataArray[1]),
                    (WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadData.Timestamp.Unit)Enum.Parse(typeof(WLRNV4CommonDialog.MQTT.DataClasses.MQTTPayloadData.Timestamp.Unit), dataArray[2]), datetime);
            }
            return data;
        }

        #endregion



        /// <summary>
        /// Named positions in a list of high-speed counter parameters. Positions 2–3 and 5–7 have
        /// no name, and the six comparison entries sit at consecutive positions 8 through 13.
        /// </summary>
        public enum IndexOfListHSCParameters
        {
            HSCSettings = 0,
            HSCOptions = 1,
            StartDRIndex = 4,
            Comparison1 = 8,
            Comparison2 = 9,
            Comparison3 = 10,
            Comparison4 = 11,
            Comparison5 = 12,
            Comparison6 = 13,
            Underflow = 14,
            Overflow = 15,
        }


        /// <summary>
        /// Masks and shift counts for unpacking one connection-table byte. Each field is read as
        /// (value &amp; mask) &gt;&gt; shift, and the location field needs no shift. Example: 0xB5
        /// gives terminal (0xB5 &amp; 0x80) &gt;&gt; 7 = 1, module (0xB5 &amp; 0x70) &gt;&gt; 4 =
        /// 3, and location 0xB5 &amp; 0x0F = 5.
        /// </summary>
        protected class ConstExpansionInterface
        {
            #region Variables expansion module connection table

            public const int terminalBit = 0x80; // 1000_0000.   (8th bit)
            public const int terminalShift = 7; // 0000_0111.  
            public const int moduleBit = 0x70; // 0111_0000.   (5th - 7th bits)
            public const int moduleShift = 4; // 0000_0100.
            public const int locationBit = 0x0F; // 0000_1111.   (1st - 4th bits)

            #endregion
        }


        /// <summary>
        /// Both ladders and their function-area settings are cast directly, so a program whose
        /// settings are not FAS_FC6A_Book throws InvalidCastException.
        /// </summary>
        public void CompareMCProtocolClient(ICompareResultRow compareResultRow, ICompareResult compareResult, int connectionNo)
        {
            String leftString, rightString;

            String IDS_DISABLED = LoadString("IDS_DISABLED");

            ILadder leftLadder = (ILadder)compareResult.UserProgram;
            ILadder rightLadder = (ILadder)compareResult.PLCProgram;

            // The protocol table is chosen per connectionNo, but the connection setting below is
            // not.
            var leftPLCProtocolTable = (PLCProtocolTable)PLCProtocolTable.GetPLCProtocolTable(leftLadder.PLCProtocolTableList, connectionNo);
            var rightPLCProtocolTable = (PLCProtocolTable)PLCProtocolTable.GetPLCProtocolTable(rightLadder.PLCProtocolTableList, connectionNo);

            var leftFASBook = (FAS_FC6A_Book)leftLadder.GetPlc().GetFunctionAreaSettings();
            var rightFASBook = (FAS_FC6A_Book)rightLadder.GetPlc().GetFunctionAreaSettings();

            // The connection settings are copied into a List only to use Find. Find takes the
            // first entry whose mode is MC protocol client, whichever connection number it belongs
            // to.
            var leftConnectionSetting =
                (new List<ConnectionSettings>(leftFASBook.ConnectionSetting)).Find(n => { return (n.CommunicationModePLC == ConnectionSettings.CommunicationMode.MCProtocolClient); });
            var rightConnectionSetting =
                (new List<ConnectionSettings>(rightFASBook.ConnectionSetting)).Find(n => { return (n.CommunicationModePLC == ConnectionSettings.CommunicationMode.MCProtocolClient); });

            ICompareResultRow rootrow = new CompareResultRow(LoadString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0"), String.Empty, String.Empty);

            // "-" stays when a side has no error-status operand configured. Otherwise
            // CommonFailEnabled chooses between the at-error-only label and the always-update
            // label.
            leftString = rightString = "-";
            if (!string.IsNullOrEmpty(leftPLCProtocolTable.ErrorStatus))
                leftString = leftConnectionSetting.CommonFailEnabled ?
                    LoadString("AT_ERROR_ONLY_1") :
                    LoadString("ALWAYS_UPDATE_ERROR_1");
            if (!string.IsNullOrEmpty(rightPLCProtocolTable.ErrorStatus))
                rightString = rightConnectionSetting.CommonFailEnabled ?
                    LoadString("AT_ERROR_ONLY_1") :
                    LoadString("ALWAYS_UPDATE_ERROR_1");

            rootrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_STATUS_0"), leftString, rightString));
            // The stored timeout is scaled by 100 for display, so a stored 5 shows as "500".
            rootrow.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_3"), (leftConnectionSetting.Timeout * 100).ToString(), (rightConnectionSetting.Timeout * 100).ToString()));
            // Reads the first two bytes of the byte array as a signed 16-bit value in machine byte
            // order. On a little-endian machine, {0x2C, 0x01} shows as "300". An array shorter
            // than two bytes throws.
            rootrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_TRANSMISSION_WAIT_TIME_0"), BitConverter.ToInt16(leftConnectionSetting.TransmissionWaitTimeForTCPClient, 0).ToString(),
                BitConverter.ToInt16(rightConnectionSetting.TransmissionWaitTimeForTCPClient, 0).ToString()));
            rootrow.AddChildNode(new CompareResultRow(LoadString("IDS_NUMBER_OF_COMMAND"), leftPLCProtocolTable.CommunicationRequestList.Count.ToString(), rightPLCProtocolTable.CommunicationRequestList.Count.ToString()));

            // Bit-type operands get ".00" appended before IncrementOperand steps them once per
            // request below.
            String dev_left = leftPLCProtocolTable.RequestExecutionDevice;
            if (GlobalFunctions.GetOperandType(leftPLCProtocolTable.RequestExecutionDevice) == EnumOperandTypes.Bit) dev_left += ".00";
            String dev_right = rightPLCProtocolTable.RequestExecutionDevice;
            if (GlobalFunctions.GetOperandType(rightPLCProtocolTable.RequestExecutionDevice) == EnumOperandTypes.Bit) dev_right += ".00";
            // The online-status base address is used only when auto-ping synchronization is on.
            // The empty string otherwise makes every request show the disabled label.
            String dev_onlinestatus_left = leftPLCProtocolTable.SynchronizeWithAutoPing ? ((FAS_FC6A)leftLadder.GetPlc().GetFunctionAreaSettings()).GetDeviceAddressForOnlineStatus() : (String.Empty);
            String dev_onlinestatus_right = rightPLCProtocolTable.SynchronizeWithAutoPing ? ((FAS_FC6A)rightLadder.GetPlc().GetFunctionAreaSettings()).GetDeviceAddressForOnlineStatus() : (String.Empty);


            // Loops to the longer request list so extra requests on either side still appear,
            // paired with empty strings on the shorter side.
            Int32 nMax = Math.Max(leftPLCProtocolTable.CommunicationRequestList.Count, rightPLCProtocolTable.CommunicationRequestList.Count);
            for (Int32 i = 0; i < nMax; ++i)
            {
                String left_command, right_command, left_client, right_client, left_points, right_points, left_remotehostno, right_remotehostno, left_servesymbol, right_servesymbol, left_servedevicenumber, right_servedevicenumber;
                String left_dev, right_dev, left_onlinestatus, right_onlinestatus, left_rerrstat, right_rerrstat, left_cerrstat, right_cerrstat;
                ICompareResultRow childrow;

                if (leftPLCProtocolTable.CommunicationRequestList.Count > i)
                {
                    var c = leftPLCProtocolTable.CommunicationRequestList[i];
                    // Each request's protocol setting is cast to MCProtocol. A request holding
                    // another protocol type throws InvalidCastException.
                    var protocol = (MCProtocol)c.ProtocolSetting;

                    left_command = MCProtocol.ToString(protocol.commandSubCommand);
                    left_client = c.ClientDeviceAddress;
                    left_points = protocol.Points.ToString();
                    left_remotehostno = c.RemoteHostNo.ToString();
                    left_servesymbol = MCProtocol.ToString(protocol.symbol);
                    // X and Y device numbers are shown in hexadecimal and all other symbols in
                    // decimal. For example, Number 26 shows as "1A" for X but "26" for D-style
                    // symbols.
                    left_servedevicenumber = (protocol.symbol == MCProtocol.Symbol.Y ||
                                              protocol.symbol == MCProtocol.Symbol.X) ?
                                              protocol.Number.ToString("X") :
                                              protocol.Number.ToString("D");
                    // The request-execution operand advances by request index. Request 0 uses the
                    // base operand, and request 3 uses the operand three steps past it.
                    left_dev = (String.IsNullOrEmpty(dev_left)) ? IDS_DISABLED : GlobalFunctions.IncrementOperand(dev_left, (UInt32)i);
                    // The online-status operand is chosen by remote host number, not request
                    // index. Host 1 uses the base address and host 4 uses base + 3, so requests to
                    // the same host show the same operand.
                    left_onlinestatus = (String.IsNullOrEmpty(dev_onlinestatus_left)) ? IDS_DISABLED : GlobalFunctions.IncrementOperand(dev_onlinestatus_left, (UInt32)(c.RemoteHostNo - 1));

                    // Without an error-status operand, both fields show the disabled label. With
                    // CommonDrEnabled, every request shares the base operand and base + 1.
                    // Otherwise each request gets its own pair: for i = 2, the base is stepped by
                    // 4 for cerrstat and by 5 for rerrstat.
                    if (String.IsNullOrEmpty(leftPLCProtocolTable.ErrorStatus))
                    {
                        left_cerrstat = IDS_DISABLED;
                        left_rerrstat = IDS_DISABLED;
                    }
                    else if (leftConnectionSetting.CommonDrEnabled)
                    {
                        left_cerrstat = leftPLCProtocolTable.ErrorStatus;
                        left_rerrstat = GlobalFunctions.IncrementOperand(leftPLCProtocolTable.ErrorStatus, 1);
                    }
                    else
                    {
                        left_cerrstat = GlobalFunctions.IncrementOperand(leftPLCProtocolTable.ErrorStatus, (UInt32)(i * 2));
                        left_rerrstat = GlobalFunctions.IncrementOperand(leftPLCProtocolTable.ErrorStatus, (UInt32)(i * 2 + 1));
                    }
                }
                else
                {
                    // A side without request i shows blanks in every field, so the row marks the
                    // request as present on one side only.
                    left_command = left_client = left_points = left_remotehostno = left_servesymbol = left_servedevicenumber = left_dev = left_onlinestatus =
                        left_rerrstat = left_cerrstat = String.Empty;
                }
                // Mirrors the left-side logic for the PLC program, using the right table, right
                // connection setting and right base operands.
                if (rightPLCProtocolTable.CommunicationRequestList.Count > i)
                {
                    var c = rightPLCProtocolTable.CommunicationRequestList[i];
                    var protocol = (MCProtocol)c.ProtocolSetting;

                    right_command = MCProtocol.ToString(protocol.commandSubCommand);
                    right_client = c.ClientDeviceAddress;
                    right_points = protocol.Points.ToString();
                    right_remotehostno = c.RemoteHostNo.ToString();
                    right_servesymbol = MCProtocol.ToString(protocol.symbol);
                    right_servedevicenumber = (protocol.symbol == MCProtocol.Symbol.Y ||
                                               protocol.symbol == MCProtocol.Symbol.X) ?
                                               protocol.Number.ToString("X") :
                                               protocol.Number.ToString("D");
                    right_dev = (String.IsNullOrEmpty(dev_right)) ? IDS_DISABLED : GlobalFunctions.IncrementOperand(dev_right, (UInt32)i);
                    right_onlinestatus = (String.IsNullOrEmpty(dev_onlinestatus_right)) ? IDS_DISABLED : GlobalFunctions.IncrementOperand(dev_onlinestatus_right, (UInt32)(c.RemoteHostNo - 1));

                    if (String.IsNullOrEmpty(rightPLCProtocolTable.ErrorStatus))
                    {
                        right_cerrstat = IDS_DISABLED;
                        right_rerrstat = IDS_DISABLED;
                    }
                    else if (rightConnectionSetting.CommonDrEnabled)
                    {
                        right_cerrstat = rightPLCProtocolTable.ErrorStatus;
                        right_rerrstat = GlobalFunctions.IncrementOperand(rightPLCProtocolTable.ErrorStatus, 1);
                    }
                    else
                    {
                        right_cerrstat = GlobalFunctions.IncrementOperand(rightPLCProtocolTable.ErrorStatus, (UInt32)(i * 2));
                        right_rerrstat = GlobalFunctions.IncrementOperand(rightPLCProtocolTable.ErrorStatus, (UInt32)(i * 2 + 1));
                    }
                }
                else
                {
                    right_command = right_client = right_points = right_remotehostno = right_servesymbol = right_servedevicenumber = right_dev = right_onlinestatus =
                        right_rerrstat = right_cerrstat = String.Empty;
                }

                // Request rows are labelled 1-based, so loop index 0 shows as request number 1.
                childrow = new CompareResultRow(LoadString("IDS_REQ_NO") + (i + 1).ToString(), String.Empty, String.Empty);
                childrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_COMMAND_0"), left_command, right_command));
                childrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_CLIENT_DEVICE_0"), left_client, right_client));
                childrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_DEVICE_POINTS_0"), left_points, right_points));
                childrow.AddChildNode(new CompareResultRow(LoadString("NETWORK_REMOTE_HOST_NO_1"), left_remotehostno, right_remotehostno));
                childrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_SERVER_DEVICE_SYMBOL_1"), left_servesymbol, right_servesymbol));
                childrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_SERVER_DEVICE_NUMBER_1"), left_servedevicenumber, right_servedevicenumber));
                childrow.AddChildNode(new CompareResultRow(LoadString("REQUEST_EXECUTION_OPERAND_0"), left_dev, right_dev));
                childrow.AddChildNode(new CompareResultRow(LoadString("ONLINE_STATUS_0"), left_onlinestatus, right_onlinestatus));
                // rerrstat fills the error-status row and cerrstat fills the exit-code row. In
                // both the common and per-request cases, the exit code takes the lower operand of
                // each pair.
                childrow.AddChildNode(new CompareResultRow(LoadString("IDS_ERROR_STATUS"), left_rerrstat, right_rerrstat));
                childrow.AddChildNode(new CompareResultRow(LoadString("PLC_PROTOCOL_EXIT_CODE_0"), left_cerrstat, right_cerrstat));
                rootrow.AddChildNode(childrow);
            }
            // The root row is attached after all request rows are built, so the caller's tree gets
            // the complete MC protocol client section in one step.
            compareResultRow.AddChildNode(rootrow);
        }
    }
}
