/*
 * Collects static helpers of the shared GlobalFunctions partial class that answer feature
 * questions for PLC types and connections, translate between two allocation-number notations, and
 * parse strings into typed values. Several feature checks read shared state such as
 * GlobalFunctions.PLCType, GlobalObjects.CommSettings and the PLCTypeDependentFunctionality
 * singleton, so their answers change when that state changes. Allocation numbers go from the plain
 * form, such as "D100.5", to a '#'-prefixed, space-separated, zero-padded form through
 * ConvertAllocationNumberToNV4 and ConvertStringIntoAllocationNumberFormatForNV4, and come back
 * through ConvertAllocationNumberToWindLDR. ParseValueGenericObject picks a type from a boxed
 * default and hands off to the generic ParseValue, which returns that default whenever parsing
 * fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.Globals.Functions
{
    public partial class GlobalFunctions
    {
        #region Public static methods

        /// <summary>
        /// Returns the localized label for an operand data type by looking up one resource key per
        /// enum member. Any member without a case falls to the default branch and yields an empty
        /// string instead of throwing.
        /// </summary>
        public static string GetOperandDataTypeDisplay(EnumOperandSettingDataType dataType)
        {
            XMLResourceManager xmlResourceManagerObj = XMLResourceManager.Default;
            switch (dataType)
            {
                case EnumOperandSettingDataType.DECW:
                    return xmlResourceManagerObj.GetMLString("IDS_DECW").ToString();
                case EnumOperandSettingDataType.DECI:
                    return xmlResourceManagerObj.GetMLString("IDS_DECI").ToString();
                case EnumOperandSettingDataType.DECD:
                    return xmlResourceManagerObj.GetMLString("IDS_DECD").ToString();
                case EnumOperandSettingDataType.DECF:
                    return xmlResourceManagerObj.GetMLString("IDS_DECF").ToString();
                case EnumOperandSettingDataType.DECL:
                    return xmlResourceManagerObj.GetMLString("IDS_DECL").ToString();
                case EnumOperandSettingDataType.HEXW:
                    return xmlResourceManagerObj.GetMLString("IDS_HEXW").ToString();
                case EnumOperandSettingDataType.HEXD:
                    return xmlResourceManagerObj.GetMLString("IDS_HEXD").ToString();
                case EnumOperandSettingDataType.BINB:
                    return xmlResourceManagerObj.GetMLString("IDS_BINB").ToString();
                // The key for STRING is spelled "IDS_String", unlike the all-capitals keys above,
                // and lookups use the exact key text.
                case EnumOperandSettingDataType.STRING:
                    return xmlResourceManagerObj.GetMLString("IDS_String").ToString();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reports whether a string names one of six data-register kinds: plain, bit, extended,
        /// extra, non-retentive or special. The operand type comes from
        /// GetOperandTypeFromAllocationNumber. If that call throws on malformed input, the catch
        /// turns the exception into false, so callers never see an exception from here.
        /// </summary>
        public static bool IsStringOfTypeDataRegister(string dataRegister)
        {
            bool result = false;

            try
            {
                EnumOperandTypes operandTypes = GetOperandTypeFromAllocationNumber(dataRegister);

                if (operandTypes == EnumOperandTypes.DataRegister || operandTypes == EnumOperandTypes.DataRegisterBit 
                    || operandTypes == EnumOperandTypes.ExtendedDataRegister || operandTypes == EnumOperandTypes.ExtraDataRegister
                    || operandTypes == EnumOperandTypes.NonRetentiveDataRegister || operandTypes == EnumOperandTypes.SpecialDataRegister)
                {
                    result = true;
                }
            }
            catch (System.Exception)
            {
               result = false;
            }
            return result;
        }

        /// <summary>
        /// Static flag that other code sets and reads to record whether a message box window is
        /// shown. The property only wraps the backing field and does no locking of its own.
        /// </summary>
        public static bool IsMessageBoxWindowOpen
        {
            get
            {
                return isMessageBoxWindowOpen;
            }
            set
            {
                isMessageBoxWindowOpen = value;
            }
        }
        
        /// <summary>
        /// Swaps the decimal separator inside every number in the string to suit the selected UI
        /// language. Under German or Spanish, numbers written with a period, such as "3.14", become
        /// "3,14". Under any other language, numbers written with a comma, such as "3,14", become
        /// "3.14". Only digit-separator-digit runs are touched, so a lone "," or a trailing "1."
        /// stays as it is.
        /// </summary>
        public static string ConvertDecimalPoint(string str)
        {
            WindLDROptionsData wldrOptionsData = WindLDROptionsData.Instance;
            MatchEvaluator me = new MatchEvaluator(evaluatorForConvertPeriodComma);
            // Languages is compared by its enum name, so SelectedLanguage must hold the exact
            // ToString() text of the member for the first branch to be taken.
            if (wldrOptionsData.SelectedLanguage == Languages.German.ToString() || wldrOptionsData.SelectedLanguage == Languages.Spanish.ToString())
            {                
                // Example: "Gain 1.5, offset 2.25" gives "Gain 1,5, offset 2,25". The ", " after
                // 1.5 is not between digits and is left alone.
                str = Regex.Replace(str, @"\d+\.\d+", me);
            }
            else 
            {
                str = Regex.Replace(str, @"\d+\,\d+", me);                
            }

            return str;
        }

        /// <summary>
        /// Match callback for ConvertDecimalPoint. A period, if the match has one, is turned into a
        /// comma; otherwise a comma is turned into a period. The "&gt; 0" test works because every
        /// match from those patterns starts with a digit, so a separator is never at index 0.
        /// </summary>
        public static string evaluatorForConvertPeriodComma(Match matchStr)
        {
            string srcValue = string.Empty;
            if (matchStr.Value.IndexOf(".") > 0)
            {
                srcValue = matchStr.Value.Replace(".", ",");
            }
            else if (matchStr.Value.IndexOf(",") > 0)
            {
                srcValue = matchStr.Value.Replace(",", ".");
            }
            else
            {
                srcValue = matchStr.Value.ToString();
            }
            return srcValue;
        }

        /// <summary>
        /// Decides whether system software download is offered for the current
        /// GlobalFunctions.PLCType and the current communication settings. FC5A, FT1A and cut-down
        /// FC6A bricks allow it only over a direct USB link. Standard and CAN FC6A bricks and both
        /// FC6A book variants also allow an Ethernet link whose maintenance traffic does not go
        /// over Modbus TCP. Passthrough connections and every other PLC type return false.
        /// </summary>
        public static bool IsSystemSoftwareDownloadEnabled()
        {
            bool result = true;
            // The groups are tested in order, so a PLC type that matches this first group is
            // decided here even if it would also match the second group.
            if (IsFC5A(GlobalFunctions.PLCType) || IsFT1A(GlobalFunctions.PLCType) || IsFC6ABrickCutDown(GlobalFunctions.PLCType))
            {
                bool isUSBType = GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB;
                if (isUSBType && !GlobalObjects.CommSettings.IsPassthrough)
                {
                    //For ethernet system software download will be disabled
                    result = true;                    
                }
                else
                {
                    result = false;
                }
            }
            else if (IsFC6ABrickStandard(GlobalFunctions.PLCType) || IsFC6ABrickCAN(GlobalFunctions.PLCType) || IsFC6ABookStandard(GlobalFunctions.PLCType) || IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                // The Ethernet flag is true only when the connection type is Ethernet and
                // MaintenanceCommunicationOverModbusTCP is off. For example, Ethernet with Modbus
                // TCP maintenance makes it false, and the method returns false.
                bool isEthernetMaintenanceNotOverModbus = GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && !GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP;
                bool isUSBType = GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB;
                if (isUSBType && !GlobalObjects.CommSettings.IsPassthrough)
                {
                    result = true;
                }
                else if (isEthernetMaintenanceNotOverModbus && !GlobalObjects.CommSettings.IsPassthrough)
                {
                    result = true;                    
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Translates a cursor type value into an FC6A help ID through a fixed table. No arithmetic
        /// links a cursor type to its help ID, so each pair is listed explicitly. Any cursor type
        /// not in the table returns 0.
        /// </summary>
        public static int GetHelpIDsForFC6A(int cursorType)
        {
            int helpIDForFC6A = 0;
            switch(cursorType)
            {
                case 1187:
                    helpIDForFC6A = 1568;
                    break;
                case 1188:
                    helpIDForFC6A = 1569;
                    break;
                case 1189:
                    helpIDForFC6A = 1570;
                    break;
                case 1196:
                    helpIDForFC6A = 1571;
                    break;
                case 1197:
                    helpIDForFC6A = 1572;
                    break;
                case 1228:
                    helpIDForFC6A = 1573;
                    break;
                case 1229:
                    helpIDForFC6A = 1574;
                    break;
                case 1232:
                    helpIDForFC6A = 1575;
                    break;
                case 1230:
                    helpIDForFC6A = 1576;
                    break;
                case 1124:
                    helpIDForFC6A = 1577;
                    break;
                case 1125:
                    helpIDForFC6A = 1578;
                    break;
                case 1224:
                    helpIDForFC6A = 1068;
                    break;
                case 1225:
                    helpIDForFC6A = 1069;
                    break;
                case 1299:
                    helpIDForFC6A = 1553;
                    break;
                case 1300:
                    helpIDForFC6A = 1554;
                    break;
                case 1297:
                    helpIDForFC6A = 1551;
                    break;
                case 1298:
                    helpIDForFC6A = 1552;
                    break;
                case 1238:
                    helpIDForFC6A = 1134;
                    break;
                case 1177:
                    helpIDForFC6A = 1080;
                    break;
                default:
                    helpIDForFC6A = 0;
                    break;
            }
            return helpIDForFC6A;
        }

        /// <summary>
        /// True for FC5A_D12 and for PLC types that pass the standard brick, CAN brick or standard
        /// book FC6A checks. Every other type returns false.
        /// </summary>
        public static bool IsPLCSupportsCustomHTML(EnumPLCTypes plcType)
        {
            if (plcType.Equals(EnumPLCTypes.FC5A_D12) || IsFC6ABrickStandard(plcType) || IsFC6ABrickCAN(plcType) || IsFC6ABookStandard(plcType))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Uses the same FC6A checks as IsPLCSupportsCustomHTML but without FC5A_D12, so FC5A_D12
        /// supports custom HTML but not the web page editor.
        /// </summary>
        public static bool IsPLCSupportsWebPageEditor(EnumPLCTypes plcType)
        {
            if (IsFC6ABrickStandard(plcType) || IsFC6ABrickCAN(plcType) || IsFC6ABookStandard(plcType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The answer comes from the shared PLCTypeDependentFunctionality instance, so it follows
        /// that singleton's state at call time.
        /// </summary>
        public static bool IsPrintExDataRegisterSupported(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.Instance.SupportsExpansionDataRegisterForFAS();
        }

        /// <summary>
        /// Delegates to the same singleton, this time asking about print items for expansion module
        /// settings.
        /// </summary>
        public static bool IsPrintExpansionModuleSupported(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.Instance.SupportsPrintItemsExpansionModuleSettings();
        }

        /// <summary>
        /// Returns the display label for a user-defined macro argument device type code. The codes
        /// are shared with GetUserDefinedMacrArgumentEnumOperandTypes and
        /// GetUserDefinedMacrArgumentEnumDataTypes, so adding a code means updating all three to
        /// keep them in step. Codes without a case, such as 7 to 9, 14, 15 or anything above 21,
        /// leave the result as an empty string.
        /// </summary>
        public static string GetUserDefinedMacrArgumentString(int deviceType)
        {
            XMLResourceManager xmlResourceManagerObj = XMLResourceManager.Default;
            string deviceTypeString = string.Empty;

            switch (deviceType)
            {
                case 0: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_XDEV_FT1A", "I (Input)"); break;
                case 1: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_YDEV_FT1A", "Q (Output)"); break;
                case 2: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_MDEV", "M (Internal Relay)"); break;
                case 3: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_RDEV", "R (Shift Register)"); break;

                // Timer codes are 4 for the timer itself and 10 and 11 for its current and preset
                // values. Counters follow the same layout with 5, 12 and 13.
                case 4: deviceTypeString = xmlResourceManagerObj.GetMLString("TAG_NAME_SETTINGS_T", "T (Timer)"); break;
                case 10: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_TIMER_CURRENT", "TC (Timer Current Value)"); break;
                case 11: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_TIMER_PRESET", "TP (Timer Preset Value)"); break;

                case 5: deviceTypeString = xmlResourceManagerObj.GetMLString("TAG_NAME_SETTINGS_C", "C (Counter)"); break;
                case 12: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_COUNTER_CURRENT", "CC (Counter Current Value)"); break;
                case 13: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_COUNTER_PRESET", "CP (Counter Preset Value)"); break;

                // Code 6 is the word data register and 16 is its bit form. Codes 17 to 21 are
                // constants of type W, I, D, L and F, in that order.
                case 6: deviceTypeString = xmlResourceManagerObj.GetMLString("IDS_DDEV", "D (Data Register)"); break;
                case 16: deviceTypeString = xmlResourceManagerObj.GetMLString("UMACRO_DDEV_BIT", "D (Data Register Bit)"); break;
                case 17: deviceTypeString = xmlResourceManagerObj.GetMLString("UMACRO_CONSTANT_W_0", "Constant (W)"); break;
                case 18: deviceTypeString = xmlResourceManagerObj.GetMLString("UMACRO_CONSTANT_I_0", "Constant (I)"); break;
                case 19: deviceTypeString = xmlResourceManagerObj.GetMLString("UMACRO_CONSTANT_D_0", "Constant (D)"); break;
                case 20: deviceTypeString = xmlResourceManagerObj.GetMLString("UMACRO_CONSTANT_L_0", "Constant (L)"); break;
                case 21: deviceTypeString = xmlResourceManagerObj.GetMLString("UMACRO_CONSTANT_F_0", "Constant (F)"); break;
            }

            return deviceTypeString;
        }

        /// <summary>
        /// Maps the same device type codes to operand types. All five constant codes, 17 to 21,
        /// collapse to Constant. Any code without a case returns EnumOperandTypes.Error, which is
        /// the initial value.
        /// </summary>
        public static EnumOperandTypes GetUserDefinedMacrArgumentEnumOperandTypes(int argDeviceType)
        {
            EnumOperandTypes operandType = EnumOperandTypes.Error;
            switch (argDeviceType)
            {
                case 0: operandType = EnumOperandTypes.InputRelay; break;
                case 1: operandType = EnumOperandTypes.OutputRelay; break;
                case 2: operandType = EnumOperandTypes.InternalRelay; break;
                case 3: operandType = EnumOperandTypes.ShiftRegister; break;

                case 4: operandType = EnumOperandTypes.Timer; break;
                case 10: operandType = EnumOperandTypes.TimerCurrent; break;
                case 11: operandType = EnumOperandTypes.TimerPreset; break;

                case 5: operandType = EnumOperandTypes.Counter; break;
                case 12: operandType = EnumOperandTypes.CounterCurrent; break;
                case 13: operandType = EnumOperandTypes.CounterPreset; break;

                case 6: operandType = EnumOperandTypes.DataRegister; break;
                case 16: operandType = EnumOperandTypes.DataRegisterBit; break;
                case 17:
                case 18:
                case 19:
                case 20:
                case 21: operandType = EnumOperandTypes.Constant; break;
            }
            return operandType;
        }

        /// <summary>
        /// Gives the data type implied by a code: the constant codes map to Word, Integer, Double,
        /// Long and Float, and 16 maps to Bit. Every other code returns NoDataType, including 6 for
        /// a word data register.
        /// </summary>
        public static EnumDataTypes GetUserDefinedMacrArgumentEnumDataTypes(int argDeviceType)
        {
            EnumDataTypes dataType;
            switch (argDeviceType)
            {
                case 17: dataType = EnumDataTypes.Word; break;
                case 18: dataType = EnumDataTypes.Integer; break;
                case 19: dataType = EnumDataTypes.Double; break;
                case 20: dataType = EnumDataTypes.Long; break;
                case 21: dataType = EnumDataTypes.Float; break;
                case 16: dataType = EnumDataTypes.Bit; break;
                default: dataType = EnumDataTypes.NoDataType; break;
            }
            return dataType;
        }

        /// <summary>
        /// Builds the Symbols folder path next to the executable; a startup path ending in App
        /// gives App\Symbols on Windows, where DirectorySeparatorChar is a backslash. No trailing
        /// separator is added, and the folder's existence is not checked.
        /// </summary>
        public static string GetDatFilePathForSymbolFactory()
        {
            return Application.StartupPath + Path.DirectorySeparatorChar + @"Symbols";
        }

        /// <summary>
        /// systemVersion defaults to 0 and is passed through to the singleton, which decides force
        /// I/O support from its current state.
        /// </summary>
        public static bool IsSupportForceFunction(EnumPLCTypes plc, int systemVersion = 0)
        {
            return PLCTypeDependentFunctionality.Instance.SupportsForceIO(systemVersion);
        }

        /// <summary>
        /// Asks the singleton whether comment data is saved as a separate CMT file.
        /// </summary>
        public static bool IsCommentFileSepareted(EnumPLCTypes plc)
        {
            return PLCTypeDependentFunctionality.Instance.IsCommentDataSavedAsCMTSeparately();
        }

        /// <summary>
        /// Returns a comment file size limit by PLC family: 393000 for a standard FC6A book, 262000
        /// for any other FC6A, and 0, the initial value, for non-FC6A types.
        /// </summary>
        public static long GetCommentFileMaxSize(EnumPLCTypes plc)
        {
            long maxSize = 0;
            if (IsFC6A(plc))
            {
                if (IsFC6ABookStandard(plc))
                {
                    maxSize = 393000;
                }
                else
                {
                    maxSize = 262000;
                }
            }
            return maxSize;
        }

        /// <summary>
        /// Lists the web page editor's viewer files, each as an absolute path under /viewer. A new
        /// array is built on every call, so a caller may change or sort its copy without affecting
        /// later callers.
        /// </summary>
        public static string[] GetWebPageEditorFilesNotCoveredByPLCDownload()
        {
            return new string[] {   "/viewer/edit.htm",
                                    "/viewer/edit.js",
                                    "/viewer/talviniaSettings_WindLDR.json",
                                    "/viewer/talviniaSettings_WindOI.json",
                                    "/viewer/images/btn_data_tree.png",
                                    "/viewer/images/btn_dev_tree.png",
                                    "/viewer/images/comp_bar.png",
                                    "/viewer/images/comp_bezie.png",
                                    "/viewer/images/comp_bitcon.png",
                                    "/viewer/images/comp_border.png",
                                    "/viewer/images/comp_btn.png",
                                    "/viewer/images/comp_calendar.png",
                                    "/viewer/images/comp_chart.png",
                                    "/viewer/images/comp_check.png",
                                    "/viewer/images/comp_clock.png",
                                    "/viewer/images/comp_colorcon.png",
                                    "/viewer/images/comp_convert.png",
                                    "/viewer/images/comp_dropdownList.png",
                                    "/viewer/images/comp_edit.png",
                                    "/viewer/images/comp_ellipse.png",
                                    "/viewer/images/comp_frame.png",
                                    "/viewer/images/comp_html_div.png",
                                    "/viewer/images/comp_image.png",
                                    "/viewer/images/comp_js.png",
                                    "/viewer/images/comp_keyboard.png",
                                    "/viewer/images/comp_knob.png",
                                    "/viewer/images/comp_label.png",
                                    "/viewer/images/comp_lamp.png",
                                    "/viewer/images/comp_lamp2.png",
                                    "/viewer/images/comp_level.png",
                                    "/viewer/images/comp_line.png",
                                    "/viewer/images/comp_list.png",
                                    "/viewer/images/comp_map.png",
                                    "/viewer/images/comp_meter.png",
                                    "/viewer/images/comp_odswitch.png",
                                    "/viewer/images/comp_pie.png",
                                    "/viewer/images/comp_pipe.png",
                                    "/viewer/images/comp_player.png",
                                    "/viewer/images/comp_polygon.png",
                                    "/viewer/images/comp_polyline.png",
                                    "/viewer/images/comp_radio.png",
                                    "/viewer/images/comp_rect.png",
                                    "/viewer/images/comp_root.png",
                                    "/viewer/images/comp_rrect.png",
                                    "/viewer/images/comp_select.png",
                                    "/viewer/images/comp_slide.png",
                                    "/viewer/images/comp_square.png",
                                    "/viewer/images/comp_switch.png",
                                    "/viewer/images/comp_table.png",
                                    "/viewer/images/comp_tabs.png",
                                    "/viewer/images/comp_timer.png",
                                    "/viewer/images/comp_trend.png",
                                    "/viewer/images/comp_trend_bar.png",
                                    "/viewer/images/comp_video.png",
                                    "/viewer/images/comp_xy.png",
                                    "/viewer/images/dir.png",
                                    "/viewer/images/draws.png",
                                    "/viewer/images/LOGON.png",
                                    "/viewer/images/multiprop.png",
                                    "/viewer/images/options.png",
                                    "/viewer/images/pasteN.png",
                                    "/viewer/images/pasteZ.png",
            };
        }

        /// <summary>
        /// Returns only the body of an indirection-device operand, without its modifier part.
        /// Operands of any other type, and indirection operands that
        /// GetAllocationNumberSplitIndirectionDevice fails to split, are returned unchanged.
        /// </summary>
        public static string GetBaseOperand(string operand)
        {
            if (EnumOperandTypes.IndirectionDevice == GetOperandType(operand))
            {
                string bodyString = "";
                string getModifierString = "";

                if (!GetAllocationNumberSplitIndirectionDevice(operand, out bodyString, out getModifierString))
                {
                    return operand;
                }
                return bodyString;
            }
            else
            {
                return operand;
            }
        }

        /// <summary>
        /// Picks the message box caption from the invoking application. It returns a fixed title
        /// string when ApplicationInvoker is WindOINV4, and otherwise the localized
        /// IDS_WINDLDR_TITLE resource.
        /// </summary>
        public static string GetMessageBoxTitle()
        {
            if (ApplicationInvoker == TALVINIAApplications.WindOINV4)
            {
                return "WindO/I-NV4";
            }
            
            return XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
        }

        /// <summary>
        /// Checks the '#'-prefixed form: '#', one of I, Q, M or D in either case, optional spaces,
        /// then digits with an optional dot and one or two bit digits. I, Q and M accept only plain
        /// numbers; D also accepts a bit part from 0 to 15. Examples: "#d12" and "#D 100.15" pass,
        /// while "#D 100.16" and "#M 5.1" fail. The digit count of the main number is not limited
        /// here.
        /// </summary>
        public static bool IsAllocationNumberForNV4(string allocationNumber)
        {
            //Check for valid allocation number
            Regex regex = new Regex(@"^#(?<symbol>[IQMD]) *(?<number>\d+|\d+\.\d{1,2})$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
            // A string that fails the pattern, such as "D100" without '#', returns false before
            // any group is read. A null argument makes IsMatch throw ArgumentNullException, which
            // this method does not catch.
            if (!regex.IsMatch(allocationNumber))
            {
                return false;
            }

            Match match = regex.Match(allocationNumber);
            // The pattern is case-insensitive, so the symbol is upper-cased to match the case
            // labels below.
            string symbol = match.Groups["symbol"].Value.ToUpperInvariant();
            string number = match.Groups["number"].Value;

            bool isInValidRange = false;

            switch (symbol)
            {
                case "I":
                case "Q":
                case "M":
                    if (number.Contains("."))
                    {
                        break;    //Incorrect format, bit numbers are not allowed for this symbol
                    }
                    isInValidRange = true;
                    break;
                case "D":
                    if (number.Contains("."))
                    {
                        // The pattern allows at most two bit digits, so this parse cannot
                        // overflow. "07" and "7" both read as 7.
                        uint bitNumber = UInt32.Parse(number.Split('.')[1]);
                        if (bitNumber <= 15)
                        {
                            isInValidRange = true;    //Correct format, bit number must be between 00 and 15
                        }
                    }
                    else
                    {
                        isInValidRange = true;
                    }
                    break;
            }

            return isInValidRange;
        }

        /// <summary>
        /// Turns the plain form, such as "D100.5", into the padded '#' form by inserting '#' and a
        /// space and passing the result to ConvertStringIntoAllocationNumberFormatForNV4. The input
        /// must have no spaces or '#'. Anything that fails the pattern, a bit part on I, Q or M, or
        /// any exception returns the input unchanged. Example: "q7" gives "#Q 007".
        /// </summary>
        public static string ConvertAllocationNumberToNV4(string allocationNumber)
        {
            try
            {
                Regex regex = new Regex(@"^(?<symbol>[IQMD])(?<number>\d+|\d+\.\d{1,2})$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
                if (!regex.IsMatch(allocationNumber))
                {
                    return allocationNumber;
                }

                Match match = regex.Match(allocationNumber);
                string symbol = match.Groups["symbol"].Value.ToUpperInvariant();
                string number = match.Groups["number"].Value;

                //Only D may have a bit number after the dot
                if (symbol != "D" && number.Contains("."))
                {
                    return allocationNumber;
                }

                // "D100.5" becomes "#D 100.5" here, then "#D 0100.05" after padding.
                return ConvertStringIntoAllocationNumberFormatForNV4(string.Format("#{0} {1}", symbol, number));
            }
            catch
            {
                // A null input makes the pattern match throw; this catch turns that into a
                // returned null.
                return allocationNumber;
            }
        }

        /// <summary>
        /// Normalizes a '#' form into its canonical padding: the symbol in upper case, exactly one
        /// space, I, Q and M numbers padded to at least three digits, D numbers to at least four,
        /// and a D bit to two digits. Examples: "#q12" gives "#Q 012", "#D 7.3" gives "#D 0007.03",
        /// and "#M 12345" stays "#M 12345" because padding sets only a minimum width. Null, empty
        /// or invalid input is returned as it came.
        /// </summary>
        public static string ConvertStringIntoAllocationNumberFormatForNV4(string allocationNumber)
        {
            try
            {
                // Validation comes first, so only strings that IsAllocationNumberForNV4 accepts
                // are rewritten. This also rejects bit numbers above 15 before the checks below.
                if (string.IsNullOrEmpty(allocationNumber) || !IsAllocationNumberForNV4(allocationNumber))
                {
                    return allocationNumber;
                }

                Regex regex = new Regex(@"^#(?<symbol>[IQMD]) *(?<number>\d+|\d+\.\d{1,2})$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
                if (!regex.IsMatch(allocationNumber))
                {
                    return allocationNumber; //Not a valid number
                }

                Match match = regex.Match(allocationNumber);
                string symbol = match.Groups["symbol"].Value.ToUpperInvariant();
                string number = match.Groups["number"].Value;

                uint? bitNumber = null;
                if (number.Contains("."))
                {                    
                    //Format supported only for D data register
                    if (symbol != "D")
                    {
                        return allocationNumber;
                    }

                    string[] numbers = number.Split('.');
                    number = numbers[0];
                    bitNumber = UInt32.Parse(numbers[1]);

                    //Format supported only for 0 to 15
                    if (15 < bitNumber)
                    {
                        return allocationNumber;
                    }                      
                }

                //If failed to parse (current scenario, invalid user entry) allocation number send back the input value
                uint relayNumber;
                // TryParse fails when the digit run is too large for uint, such as 9999999999. The
                // input is then returned unchanged.
                if (!UInt32.TryParse(number, out relayNumber))
                {
                    return allocationNumber;
                }

                //Return value for the number of digit for different symbols
                string newAN = allocationNumber;
                // newAN starts as the input, so a symbol with no case here would leave the input
                // unchanged. The pattern only admits the four handled symbols.
                switch (symbol)
                {
                    case "I":
                    case "Q":
                    case "M":
                        newAN = string.Format("#{0} {1:000}", symbol, relayNumber);
                        break;
                    case "D":
                        if (null == bitNumber)
                        {
                            newAN = string.Format("#{0} {1:0000}", symbol, relayNumber);
                        }
                        else //Only D can have bit format
                        {
                            // {2:00} pads the bit part, so "#D 12.5" becomes "#D 0012.05".
                            newAN = string.Format("#{0} {1:0000}.{2:00}", symbol, relayNumber, bitNumber);
                        }
                        break;
                }

                return newAN;
            }
            catch
            {
                return allocationNumber;
            }
        }

        /// <summary>
        /// Converts the '#' form back to the plain form by dropping '#' and the spaces; "#D
        /// 0100.05" gives "D0100.05" with its zero padding kept. A bit part on I, Q or M, or any
        /// string that fails the pattern, is returned unchanged. A null argument makes IsMatch
        /// throw, and nothing here catches it.
        /// </summary>
        public static string ConvertAllocationNumberToWindLDR(string allocationNumber, bool isEnableFormatDigit = false)
        {
            Regex regex = new Regex(@"^#(?<symbol>[IQMD]) *(?<number>\d+|\d+\.\d{1,2})$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
            if (!regex.IsMatch(allocationNumber))
            {
                return allocationNumber;
            }

            Match match = regex.Match(allocationNumber);
            string symbol = match.Groups["symbol"].Value.ToUpperInvariant();
            string number = match.Groups["number"].Value;

            //Only D may have a bit number after the dot
            if (symbol != "D" && number.Contains("."))
            {
                return allocationNumber;
            }

            string retAN = string.Format("{0}{1}", symbol, number);
            // With isEnableFormatDigit set, the plain result is passed to
            // ConvertStringIntoAllocationNumberFormat. When that returns the string "0", the
            // original '#' input is returned instead of the plain form.
            if (isEnableFormatDigit)
            {
                retAN = ConvertStringIntoAllocationNumberFormat(retAN);
                if (retAN == "0")
                {
                    retAN = allocationNumber;
                }
            }

            return retAN;
        }

        /// <summary>
        /// User-defined macro numbers are internal IDs from 10000 to 19999 inclusive; any value
        /// outside that range returns false.
        /// </summary>
        public static bool IsUserDefineMacroNo(int internalNo)
        {
            if (internalNo < 10000 || 19999 < internalNo)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns an internal macro ID into its external number by subtracting 10000, so 10025 gives
        /// 25. An ID outside 10000 to 19999 is written to the console and raises a plain
        /// System.Exception with no message, so callers check IsUserDefineMacroNo first or catch.
        /// </summary>
        public static int ConvertToExternalNo(int internalNo)
        {
            if(!IsUserDefineMacroNo(internalNo))
            {
                System.Console.WriteLine("UserDefineMacroNo Error internalID:{0}", internalNo);
                throw new System.Exception();
            }

            return internalNo - 10000;
        }


        /// <summary>
        /// The reverse mapping adds 10000, so 25 gives 10025. Only external numbers 0 to 9999 pass
        /// the range check; anything else is logged to the console and raises a plain
        /// System.Exception.
        /// </summary>
        public static int ConvertToInternalNo(int externalNo)
        {
            int internalNo = externalNo + 10000;
            if (!IsUserDefineMacroNo(externalNo + 10000))
            {
                System.Console.WriteLine("UserDefineMacroNo Error externalID:{0}", externalNo);
                throw new System.Exception();
            }

            return internalNo;
        }

        /// <summary>
        /// firstDigit here is the remainder of the allocation number value divided by 10, which is
        /// its units digit. A value of 120 leaves 0 and the method returns true; a value of 125
        /// leaves 5 and it returns false.
        /// </summary>
        public static bool IsZeroFirstDigit(TagOperand destinationTag)
        {
            // default value is false. if input parameter is null type, I must return false.
            if (destinationTag == null) return false;

            int firstDigit;
            Math.DivRem(GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out firstDigit);

            // if first digit is zero. return true.
            bool retVal;
            if (firstDigit == 0)
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Formats an integer version by putting a dot after its first character when it has three
        /// or more characters: 123 gives "1.23" and 1020 gives "1.020". Values of one or two
        /// characters, such as 45, come back as plain digits with no dot.
        /// </summary>
        public static string GetFirmwareVersionString(int FirmwareVersion)
        {
            string strFirmwareVersion = FirmwareVersion.ToString();
            string strMajorVersion = string.Empty;
            string strMinorVersion = string.Empty;

            if (strFirmwareVersion.Length > 2)
            {
                strMajorVersion = strFirmwareVersion.Substring(0, 1);
                strMinorVersion = strFirmwareVersion.Substring(1);
            }

            if (string.IsNullOrEmpty(strMajorVersion))
            {
                return strFirmwareVersion;
            }
            
            return (strMajorVersion + "." + strMinorVersion);            
        }

        /// <summary>
        /// From v8.18, the expansion module type name of the FC6A is different from the previous version.
        ///  convert old expansion module type to new expansion module type.
        /// </summary>
        /// <param name="oldPlcName"></param>
        /// <returns>new Plc(Display String Type) name</returns>
        public static string ConvertPLCNameToV818FromBeforeV817(string oldPlcName)
        {
            // Matching is exact and case-sensitive. Any name not in the table, including names
            // already in the new form, is returned unchanged, so calling this twice is harmless.
            // Each mapping replaces the digit after the first X with another X, so "FC6A-C16X1XE"
            // becomes "FC6A-C16XXXE".
            switch (oldPlcName)
            {
                case "FC6A-C16X1XE":    return "FC6A-C16XXXE";
                case "FC6A-C24X1XE":    return "FC6A-C24XXXE";
                case "FC6A-C40X1XE":    return "FC6A-C40XXXE";
                case "FC6B-C16X1X":     return "FC6B-C16XXX";
                case "FC6B-C24X1X":     return "FC6B-C24XXX";
                case "FC6B-C40X1X":     return "FC6B-C40XXX";
                case "FC6A-C40X1XEJ":   return "FC6A-C40XXXEJ";
                case "FC6A-D16X1CEE":   return "FC6A-D16XXCEE";
                case "FC6A-D32X3CEE":   return "FC6A-D32XXCEE";
                case "FC6B-D16X1C":     return "FC6B-D16XXC";
                case "FC6B-D32X3C":     return "FC6B-D32XXC";

                default:
                    return oldPlcName;
            }
        }

        /// <summary>
        /// Parses text into T and returns defValue whenever parsing fails. Integer types try a
        /// plain decimal parse first and then a hexadecimal parse. Bool, float and double use only
        /// their normal TryParse, and string returns the input as it is. Nullable types, and any
        /// type without a branch, throw NotImplementedException. Examples for int: "10" gives 10
        /// because the decimal parse comes first, "0x1F" and "1F" both give 31, and "zz" gives
        /// defValue.
        /// </summary>
        public static T ParseValue<T>(string strValue, T defValue)
        {
            // Prepares text for the hexadecimal retry. Only a lowercase "0x" prefix followed by at
            // least one more character is removed, because NumberStyles.HexNumber does not accept
            // a prefix.
            Func<string, string> formatString = (strData) =>
            {
                strData = strData.Replace(" \r\n\t", "");
                if (2 < strData.Length && strData[0] == '0' && strData[1] == 'x')
                {
                    strData = strData.Substring(2);
                }

                return strData;
            };

            // Boxes the parsed value and unboxes it as T. This works only because each branch
            // parses into exactly the type T was matched to; any other type would throw
            // InvalidCastException.
            Func<object, T> convertType = (srcValue) =>
            {
                return (T)srcValue;
            };

            Type type = typeof(T);

            // A Nullable type such as int? would not equal typeof(int) in the checks below, so it
            // is rejected explicitly.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                throw new NotImplementedException("Not implemeted if T is 'Nullable value types(=int?)'.");
            }

            T result = defValue;

            if (type == typeof(string) || type == typeof(string))
            {
                result = convertType(strValue);
            }
            else if (type == typeof(bool) || type == typeof(bool))
            {
                bool value;
                if (bool.TryParse(strValue, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(sbyte) || type == typeof(sbyte))
            {
                sbyte value;
                // A HexNumber parse reads the digits as the type's raw bits, so signed types can
                // yield negatives. "FF" fails as decimal sbyte and then parses as hex to -1, and
                // "FFFF" as short also gives -1.
                if (sbyte.TryParse(strValue, out value) || sbyte.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(short) || type == typeof(short))
            {
                short value;
                if (short.TryParse(strValue, out value) || short.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(int) || type == typeof(int))
            {
                int value;
                if (int.TryParse(strValue, out value) || int.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(long))
            {
                long value;
                if (long.TryParse(strValue, out value) || long.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(byte) || type == typeof(byte))
            {
                byte value;
                // For byte, "0x100" is stripped to "100", which as hex is 256 and overflows, so
                // defValue is returned.
                if (byte.TryParse(strValue, out value) || byte.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(ushort))
            {
                ushort value;
                if (ushort.TryParse(strValue, out value) || ushort.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(uint))
            {
                uint value;
                if (uint.TryParse(strValue, out value) || uint.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(ulong))
            {
                ulong value;
                if (ulong.TryParse(strValue, out value) || ulong.TryParse(formatString(strValue), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(float) || type == typeof(float))
            {
                float value;
                // Float and double have no hex fallback. Their parse follows the current culture's
                // decimal and group separators.
                if (float.TryParse(strValue, out value))
                {
                    result = convertType(value);
                }
            }
            else if (type == typeof(double) || type == typeof(double))
            {
                double value;
                if (double.TryParse(strValue, out value))
                {
                    result = convertType(value);
                }
            }
            else
            {
                throw new NotImplementedException("The type of data that is not implemented is specified.");
            }

            return result;
        }

        /// <summary>
        /// Untyped front end for ParseValue. The runtime type of defaultValue chooses which
        /// ParseValue&lt;T&gt; to call, and the result comes back boxed as that type. defaultValue
        /// must not be null, since GetType is called on it. An enum, or any other type without a
        /// branch, throws NotImplementedException. Example: ParseValueGenericObject("0x10",
        /// (ushort)0) returns a boxed ushort 16.
        /// </summary>
        public static object ParseValueGenericObject(string strValue, object defaultValue)
        {
            Type type = defaultValue.GetType();

            object result = null;

            if (type == typeof(string) || type == typeof(string))
            {
                // Casting the boxed default back to its own type selects the matching
                // ParseValue<T> instantiation at compile time.
                result = ParseValue(strValue, (string)defaultValue);
            }
            else if (type == typeof(bool) || type == typeof(bool))
            {
                result = ParseValue(strValue, (bool)defaultValue);
            }
            else if (type == typeof(sbyte) || type == typeof(sbyte))
            {
                result = ParseValue(strValue, (sbyte)defaultValue);
            }
            else if (type == typeof(short) || type == typeof(short))
            {
                result = ParseValue(strValue, (short)defaultValue);
            }
            else if (type == typeof(int) || type == typeof(int))
            {
                result = ParseValue(strValue, (int)defaultValue);
            }
            else if (type == typeof(long))
            {
                result = ParseValue(strValue, (long)defaultValue);
            }
            else if (type == typeof(byte) || type == typeof(byte))
            {
                result = ParseValue(strValue, (byte)defaultValue);
            }
            else if (type == typeof(ushort))
            {
                result = ParseValue(strValue, (ushort)defaultValue);
            }
            else if (type == typeof(uint))
            {
                result = ParseValue(strValue, (uint)defaultValue);
            }
            else if (type == typeof(ulong))
            {
                result = ParseValue(strValue, (ulong)defaultValue);
            }
            else if (type == typeof(float) || type == typeof(float))
            {
                result = ParseValue(strValue, (float)defaultValue);
            }
            else if (type == typeof(double) || type == typeof(double))
            {
                result = ParseValue(strValue, (double)defaultValue);
            }
            else
            {
                throw new NotImplementedException("The type of data that is not implemented is specified.");
            }

            return result;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Auto-property with no initial value here, so it reads null until some code assigns it.
        /// </summary>
        public static string ProjectTemporaryFolderPath
        {
            get;
            set;
        }

        //Property for the Association Simulation flag
        public static Boolean IsAssociationSimulation
        {
            // Static flag backed by a field; no check or side effect runs on get or set.
            get
            {
                return isAssociationSimulation;
            }
            set
            {
                isAssociationSimulation = value;
            }
        }

        //Set when the simulation PLC's pipe servers stop after five communication errors in a row
        public static Boolean IsSimulationPLCError
        {
            get
            {
                return isSimulationPLCError;
            }
            // The setter only stores the value; setting it here does not itself stop or restart
            // anything.
            set
            {
                isSimulationPLCError = value;
            }
        }

        /// <summary>
        /// Get a Number of decimal places
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A number of decimal places</returns>
        public static int GetNumberOfDecimalPlaces(decimal value) => (decimal.GetBits(value)[3] >> 16) & 0xff;

        #endregion
    }
}
