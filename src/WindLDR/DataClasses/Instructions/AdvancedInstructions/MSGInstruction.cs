/*
 * Models an MSG ladder instruction whose display content is a list of positioned items: plain or
 * menu text, current or activated date and time, bar graphs, bit devices, word devices and text
 * with effect. The constructor sets up two operands, the symbol at index 0 and S1 at index 1, and
 * attaches an MSGParameters configuration. The private Add helpers build items on a character grid
 * and size each item's rectangle from its kind or data type. AppendMnemonic walks the
 * configuration in list order and emits a fixed sequence of mnemonic lines per item, each with a
 * declared MachineCodeBytes size. ProcessRungElement walks the same list to register word and bit
 * devices for cross reference under negative option indices, and GetOperandIndexForCrossRef maps
 * those indices back to the symbol operand.
 */
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    using global::CommonInterfaces;
    using CommonInterfaces.LadderCompiler;
    using CommonInterfaces.RungManagement;
    using CommonInterfaces.TagManager;
    using Globals.Enums;
    using Globals.Functions;
    using Globals.Structures;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using WindLDR.Globals;
    using WindLDR.DataClasses.Online;
    using System.Linq;

    /// <summary>
    /// Summary description for MSGInstruction.
    /// </summary>
    [Serializable]
    public class MSGInstruction : AdvancedInstruction
    {
        /// <summary>
        /// 
        /// </summary>
        public class OperandNumber
        {
            /// <summary>
            /// 
            /// </summary>
            public const int Symbol = 0;

            /// <summary>
            /// 
            /// </summary>
            public const int S1 = 1;

            /// <summary>
            /// 
            /// </summary>
            public const int OptionWord = -1;

            /// <summary>
            /// 
            /// </summary>
            public const int OptionBit = -2;
        }

        /// <summary>
        /// 
        /// </summary>
        public const int Indirect = 1;
        
        /// <summary>
        /// 
        /// </summary>
        public const int Direct = 0;

        /// <summary>
        /// 
        /// </summary>
        public const int EnableBlink = 0x0001;

        /// <summary>
        /// 
        /// </summary>
        public const int EnableInvert = 0x0002;

        /// <summary>
        /// Selecting Value Editing = Disable
        /// </summary>
        public const int EditingValue = 0x0004;

        /// <summary>
        /// Selecting Text with Effect = Scroll.
        /// </summary>
        public const int EnableScroll = 0x0080;

        /// <summary>
        /// Disable Option.
        /// </summary>
        public const int Disable = 0;

        /// <summary>
        /// Lower Limit
        /// </summary>
        public const int EnableLowerLimit = 0x0001;

        /// <summary>
        /// Upper Limit
        /// </summary>
        public const int EnableUpperLimit = 0x0002;

        /// <summary>
        /// 0: Decimal
        /// </summary>
        public const int Decimal = 0;
        
        /// <summary>
        /// 1: Hexadecimal
        /// </summary>
        public const int Hexadecimal = 1;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="startPosition"></param>
        public MSGInstruction(Point startPosition)
                : base(startPosition)
        {
            // Empties the list first so that after the two Adds below it holds exactly two
            // entries, index 0 for OperandNumber.Symbol and index 1 for OperandNumber.S1, which
            // DisplaySearchResult iterates over.
            operandList.Clear();

            // Add(location)
            operandList.Add(new OperandStruct());

            // Add(Flag)
            operandList.Add(new OperandStruct());

            // The instruction has no single data type of its own; the type of each operand comes
            // from GetDataTypeOfEachOperand instead.
            dataType = EnumDataTypes.NoDataType;

            // The element spans one rung element width to the right of its start point and keeps
            // the Y of its current end position, so it stays on one row.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // Tags this element with the MSGInstruction kind from EnumLDTypes.
            coilType = (int)EnumLDTypes.MSGInstruction;

            // AppendMnemonic casts this configuration to MSGParameters and reads its
            // Acknowledgement and ParameterList, so it has to remain an MSGParameters instance.
            rungElementConfiguration = new MSGParameters();

            // Runs last, after the operands, the end position and coilType have been assigned
            // above.
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            // Only S1 has a prompt; the symbol index 0 and the negative option indices get an
            // empty string, which makes DisplaySearchResult skip the "prompt:" prefix for them.
            if (operandIndex == OperandNumber.S1)
            {
                return "S1";
            }

            // Also returned for OptionWord and OptionBit, which never appear in operandList.
            return string.Empty;
        }

        /// <summary>
        /// Get operand field type
        /// </summary>
        /// <param name="operandIndex">-2: Operand Bit (Option Parameters Setting), -1:Operand Word(Option Setting Parameter)
        /// 0:symbol, 1:S1</param>
        /// <returns>Enum operand field type</returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Every index reports Device, including the symbol and the negative option indices, so
            // DisplaySearchResult never sees None and chooses between the raw allocation number
            // and the tag name only through CanShowTagName.
            return EnumOperandFieldType.Device;
        }

        /// <summary>
        /// AddBasicParameters
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="type"></param>
        /// <param name="topleft"></param>
        /// <param name="bottomright"></param>
        private void AddBasicParameters(ref MSGParameter parameter, MSGInstructionParametersType type, Point topleft, Point bottomright)
        {
            // Replaces any existing ParaType with a fresh one of the given type, then records the
            // inclusive corners of the item's rectangle.
            parameter.ParaType = new ParameterType(type);
            parameter.ParaType.TopLeftX = topleft.X;
            parameter.ParaType.TopLeftY = topleft.Y;
            parameter.ParaType.BottomRightX = bottomright.X;
            parameter.ParaType.BottomRightY = bottomright.Y;
            // The size is the inclusive width in columns: a top-left X of 2 and a bottom-right X
            // of 6 give 6 - 2 + 1 = 5. Y values are not used, so the size always reflects one
            // row's width.
            parameter.ParaType.ParameterSize = (bottomright.X - topleft.X + 1);
        }

        /// <summary>
        /// AddDateTime
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="topleft"></param>
        /// <param name="type"></param>
        private void AddDateTime(ref MSGParameters parameters, Point topleft, MSGInstructionParametersType type)
        {
            MSGParameter paraDevice = new MSGParameter();
            // A type outside the four date and time kinds keeps width 0, which gives a
            // bottom-right X of topleft.X - 1 and a ParameterSize of 0.
            int width = 0;
            switch (type)
            {
                case MSGInstructionParametersType.CurrentTime:
                case MSGInstructionParametersType.ActivatedTime:
                    {
                        // Time items take five columns.
                        width = 5;
                    }
                    break;
                case MSGInstructionParametersType.CurrentDate:
                case MSGInstructionParametersType.ActivitedDate:
                    {
                        // Date items take ten columns.
                        width = 10;
                    }
                    break;
            }

            // The rectangle is a single row; CurrentTime at (19, 0) with width 5 gives (19, 0) to
            // (23, 0).
            AddBasicParameters(ref paraDevice, type, topleft, new Point(topleft.X + width - 1, topleft.Y));

            // Items are appended to the end of the list, and that order is the order in which
            // AppendMnemonic emits them.
            parameters.ParameterList.Add(paraDevice);
        }


        /// <summary>
        /// AddBarGraph
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="topleft"></param>
        /// <param name="length"></param>
        /// <param name="device"></param>
        /// <param name="type"></param>
        /// <param name="blink"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="origin"></param>
        /// <param name="upper"></param>
        /// <param name="lower"></param>
        private void AddBarGraph(ref MSGParameters parameters, Point topleft, int length, string device, EnumDataTypes type, bool blink, double max, double min, double origin, double upper, double lower)
        {
            MSGParameter paraBarGraph = new MSGParameter();
            // The bar graph occupies length columns on one row; (1, 0) with length 8 gives (1, 0)
            // to (8, 0) and a size of 8.
            AddBasicParameters(ref paraBarGraph, MSGInstructionParametersType.BarGraph, topleft, new Point(topleft.X + length - 1, topleft.Y));

            BarGraphParameter paraData = new BarGraphParameter();
            // The blink argument is stored as AlarmSettingEnabled, which
            // AppendMnemonicsForBarGraph later prints on its "Blink" line.
            paraData.AlarmSettingEnabled = blink;
            paraData.DataType = type;
            paraData.Device = device;
            // The five limit values are stored as given, with no check of their order against each
            // other.
            paraData.MaxValue = max;
            paraData.MinValue = min;
            paraData.OriginValue = origin;
            paraData.UpperLimitValue = upper;
            paraData.LowerLimitValue = lower;
            paraBarGraph.ParameterData = paraData;
            parameters.ParameterList.Add(paraBarGraph);
        }

        /// <summary>
        /// AddWordDevice
        /// </summary>
        /// <param name="parameters">  </param>
        /// <param name="topleft">     </param>
        /// <param name="device">      </param>
        /// <param name="type">        </param>
        /// <param name="invert">      </param>
        /// <param name="blink">       </param>
        /// <param name="EditingValue"></param>
        private void AddWordDevice(ref MSGParameters parameters, Point topleft, string device, EnumDataTypes type, bool invert, bool blink, bool EditingValue)
        {
            // The column width is derived from the data type in the switch below.
            int length = 0;

            switch (type)
            {
                case EnumDataTypes.DECW:
                // The default label shares DECW's block, so any type not listed here, such as Word
                // or Float, also gets 5 columns.
                default:
                    {
                        length = 5;
                    }

                    break;

                case EnumDataTypes.DECI:
                    {
                        // DECI takes 6 columns, one more than DECW.
                        length = 6;
                    }

                    break;

                case EnumDataTypes.DECD:
                    {
                        // DECD takes 10 columns and DECL takes 11.
                        length = 10;
                    }

                    break;

                case EnumDataTypes.DECL:
                    {
                        length = 11;
                    }

                    break;

                case EnumDataTypes.DECF:
                    {
                        // DECF takes the widest field here, 13 columns.
                        length = 13;
                    }

                    break;

                case EnumDataTypes.HEXW:
                    {
                        // The hex word types take 4 columns and the hex double types take 8.
                        length = 4;
                    }

                    break;

                case EnumDataTypes.HEXD:
                    {
                        length = 8;
                    }

                    break;
            }

            MSGParameter paraWord = new MSGParameter();
            // HEXD at (2, 0) has length 8, which gives the rectangle (2, 0) to (9, 0).
            AddBasicParameters(ref paraWord, MSGInstructionParametersType.WordDevice, topleft, new Point(topleft.X + length - 1, topleft.Y));

            WordDeviceParameter paraData = new WordDeviceParameter();
            paraData.BlinkSelected = blink;
            paraData.InvertSelected = invert;

            // DisableEditingValueSelected is written only when GlobalFunctions.IsFC6A reports true
            // for the current PLC type; otherwise it keeps the value WordDeviceParameter starts
            // with. The same check in AppendMnemonicsForWordDevice decides whether the matching
            // mnemonic line is emitted.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                paraData.DisableEditingValueSelected = EditingValue;
            }
            // ConversionType is not assigned here; AppendMnemonicsForWordDevice passes the stored
            // value to GetDataTypeCharacer.
            paraData.DataType = type;
            paraData.Device = device;
            paraWord.ParameterData = paraData;

            parameters.ParameterList.Add(paraWord);
        }

        /// <summary>
        /// AddBitDevice
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="topleft"></param>
        /// <param name="length"></param>
        /// <param name="device"></param>
        /// <param name="invert"></param>
        /// <param name="blink"></param>
        /// <param name="onTextParameterList"></param>
        /// <param name="offTextParameterList"></param>
        private void AddBitDevice(ref MSGParameters parameters, Point topleft, int length, string device, bool invert, bool blink, List<MSGParameter> onTextParameterList, List<MSGParameter> offTextParameterList)
        {
            MSGParameter paraDevice = new MSGParameter();
            // The bit device width comes from the caller's length rather than from a data type.
            AddBasicParameters(ref paraDevice, MSGInstructionParametersType.BitDevice, topleft, new Point(topleft.X + length - 1, topleft.Y));

            BitDeviceParameter paraData = new BitDeviceParameter();
            paraData.IsBlinkOptionSelected = blink;
            paraData.IsInvertOptionSelected = invert;
            paraData.Device = device;
            // The lists are stored by reference, so any later change the caller makes to them is
            // visible through this parameter.
            paraData.OnTextParameterList = onTextParameterList;
            paraData.OffTextParameterList = offTextParameterList;
            // Integer division: ten on-text items give 10 / 4 = 2. AppendMnemonicsForBitDevice
            // later pads this value to a multiple of four.
            paraData.SizeOfONText = onTextParameterList.Count / 4;
            paraDevice.ParameterData = paraData;
            parameters.ParameterList.Add(paraDevice);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="topleft"></param>
        /// <param name="length"></param>
        /// <param name="direct"></param>
        /// <param name="text"></param>
        /// <param name="textId"></param>
        /// <param name="invert"></param>
        /// <param name="blink"></param>
        /// <param name="scroll"></param>
        private void AddTextWithEffect(ref MSGParameters parameters, Point topleft, int length, bool direct, string text, int textId, bool invert, bool blink, bool scroll)
        {
            MSGParameter paraDirect = new MSGParameter();
            // The item is registered as FormattedText, the type AppendMnemonic sends to
            // AppendMnemonicsForFormattedText.
            AddBasicParameters(ref paraDirect, MSGInstructionParametersType.FormattedText, topleft, new Point(topleft.X + length - 1, topleft.Y));

            FormattedTextParameter paraData = new FormattedTextParameter();
            paraData.IsBlinkOptionSelected = blink;
            paraData.IsInvertOptionSelected = invert;
            // The scroll flag is stored only on text-with-effect items; the other item kinds carry
            // blink and invert but no scroll.
            paraData.IsScrollSelected = scroll;

            // For direct text only the flag is set here; textId is stored only in the indirect
            // branch, where FormattedTextID selects the text by number.
            if (direct)
            {
                paraData.IsDirectText = direct;
            }
            else
            {
                paraData.IsDirectText = false;
                // AppendMnemonicsForFormattedText prints this ID after "Indirect", so textId 2
                // gives "Indirect  2".
                paraData.FormattedTextID = textId;
            }

            paraDirect.ParameterData = paraData;
            parameters.ParameterList.Add(paraDirect);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="priority"></param>
        private void AddDebugParameters(ref MSGParameters parameters, int priority)
        {
            // The priority picks a fixed sample layout to append: 0 adds word devices, 1 bar
            // graphs, 2 dates and times, 3 text with effect, 4 one each of bar graph, word device,
            // text and time, and 5 to 7 a single item. Case 8 and any other value add nothing.
            switch (priority)
            {
                case 0:
                    {
                        AddWordDevice(ref parameters, new Point(2, 0), "D0010", EnumDataTypes.HEXD, false, false, false);
                        // DECI at (14, 0) is 6 columns wide, so this item spans (14, 0) to (19,
                        // 0).
                        AddWordDevice(ref parameters, new Point(14, 0), "D0020", EnumDataTypes.DECI, true, true, true);
                        AddWordDevice(ref parameters, new Point(14, 1), "D0040", EnumDataTypes.DECD, false, true, false);
                        AddWordDevice(ref parameters, new Point(8, 2), "D0030", EnumDataTypes.HEXW, true, false, true);
                        // Row 3 uses DECW, which is 5 columns wide, so the item spans (2, 3) to
                        // (6, 3).
                        AddWordDevice(ref parameters, new Point(2, 3), "D0100", EnumDataTypes.DECW, false, false, true);
                    }

                    break;

                case 1:
                    {
                        AddBarGraph(ref parameters, new Point(1, 0), 8, "D0100", EnumDataTypes.DECW, false, 50000, 1000, 1000, 0, 0);
                        // The maximum 4294967295 is passed as a double and stored unchanged in
                        // MaxValue.
                        AddBarGraph(ref parameters, new Point(10, 1), 14, "D0010", EnumDataTypes.DECD, true, 4294967295, 0, 0, 50000, 10000);
                        AddBarGraph(ref parameters, new Point(0, 2), 24, "D0020", EnumDataTypes.DECI, true, 30000, -30000, 5000, 3000, -3000);
                        // This sample uses all-negative values, with the origin and both limits
                        // lying between min and max.
                        AddBarGraph(ref parameters, new Point(21, 3), 3, "D0030", EnumDataTypes.DECL, true, -100000, -500000, -300000, -110000, -190000);
                    }

                    break;

                case 2:
                    {
                        AddDateTime(ref parameters, new Point(19, 0), MSGInstructionParametersType.CurrentTime);
                        AddDateTime(ref parameters, new Point(0, 1), MSGInstructionParametersType.CurrentDate);
                        AddDateTime(ref parameters, new Point(6, 2), MSGInstructionParametersType.ActivatedTime);
                        // CurrentTime takes 5 columns, so at (19, 0) it ends at X 23; the dates
                        // are 10 wide, so the date at (12, 3) ends at X 21.
                        AddDateTime(ref parameters, new Point(12, 3), MSGInstructionParametersType.ActivitedDate);
                    }

                    break;

                case 3:
                    {
                        AddTextWithEffect(ref parameters, new Point(5, 0), 10, true, "abcdefghij", 0, false, false, false);
                        AddTextWithEffect(ref parameters, new Point(0, 1), 5, false, string.Empty, 1, true, true, true);
                        AddTextWithEffect(ref parameters, new Point(1, 2), 23, true, "This is text", 1, true, true, false);
                        // This item has the same rectangle as the previous one, and only its
                        // direct flag, ID and effect flags differ.
                        AddTextWithEffect(ref parameters, new Point(1, 2), 23, false, string.Empty, 2, false, false, true);
                    }

                    break;

                case 4:
                    {
                        AddBarGraph(ref parameters, new Point(0, 0), 24, "D0020", EnumDataTypes.DECI, true, 30000, -30000, 5000, 3000, -3000);
                        AddWordDevice(ref parameters, new Point(14, 1), "D0040", EnumDataTypes.DECD, false, true, false);
                        AddTextWithEffect(ref parameters, new Point(5, 2), 10, true, "abcdefghij", 0, false, false, false);
                        AddDateTime(ref parameters, new Point(19, 3), MSGInstructionParametersType.CurrentTime);
                    }

                    break;

                case 5:
                    {
                        AddWordDevice(ref parameters, new Point(9, 1), "D0100", EnumDataTypes.DECW, false, false, false);
                    }

                    break;

                case 6:
                    {
                        AddBarGraph(ref parameters, new Point(0, 1), 8, "D0100", EnumDataTypes.DECW, false, 50000, 1000, 1000, 0, 0);
                    }

                    break;

                case 7:
                    {
                        AddDateTime(ref parameters, new Point(8, 1), MSGInstructionParametersType.CurrentTime);
                    }

                    break;

                case 8:
                    {
                    }

                    break;
            }
        }

        #region BasicInstruction Members
        /// <summary>
        /// Append Mnemonic.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The first mnemonic carries the instruction symbol, with S1's allocation number as
            // its operand. Every later line uses the same start position with an empty symbol and
            // holds only operand text.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(OperandNumber.S1).AllocationNumber));

            // If the configuration is not an MSGParameters, the cast gives null and the next reads
            // throw.
            MSGParameters configuration = rungElementConfiguration as MSGParameters;

            // A one-byte acknowledgement line follows, either "ACK Yes" or "ACK -".
            string parameter = "ACK ";
            parameter += configuration.Acknowledgement ? "Yes" : "-";

            IMnemonic paraAck = new Mnemonic(GetStartPosition(0), string.Empty, parameter);
            paraAck.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(paraAck);

            // The item count is formatted with the current culture, so four items give "4", and
            // the line is declared as 3 bytes.
            IMnemonic paraFlag = new Mnemonic(
                                      GetStartPosition(0),
                                      string.Empty,
                                      configuration.ParameterList.Count.ToString(CultureInfo.CurrentCulture));
            paraFlag.MachineCodeBytes = 3;
            mnemonicList.AddMnemonic(paraFlag);

            // Each item emits a header, then its coordinates, then type-specific lines. PlainText
            // and MenuItemText share the plain-text emitter. An item whose type has no case here
            // emits nothing, but it is still included in the count line above.
            foreach (MSGParameter paramter in configuration.ParameterList)
            {
                switch (paramter.ParaType.ParameterTypeID)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.MenuItemText:
                        {
                            AppendMnemonicsForPlainText(mnemonicList, paramter);
                        }

                        break;

                    case MSGInstructionParametersType.ActivatedTime:
                        {
                            // The spelling ActivitedDate is the enum member's own name; the
                            // printed label is "Activated Date".
                            AppendMnemonicsForDateTime(mnemonicList, paramter, "Activated Time");
                        }

                        break;

                    case MSGInstructionParametersType.ActivitedDate:
                        {
                            AppendMnemonicsForDateTime(mnemonicList, paramter, "Activated Date");
                        }

                        break;

                    case MSGInstructionParametersType.CurrentDate:
                        {
                            AppendMnemonicsForDateTime(mnemonicList, paramter, "Current Date");
                        }

                        break;

                    case MSGInstructionParametersType.CurrentTime:
                        {
                            AppendMnemonicsForDateTime(mnemonicList, paramter, "Current Time");
                        }

                        break;

                    case MSGInstructionParametersType.BarGraph:
                        {
                            AppendMnemonicsForBarGraph(mnemonicList, paramter);
                        }

                        break;

                    case MSGInstructionParametersType.BitDevice:
                        {
                            AppendMnemonicsForBitDevice(mnemonicList, paramter);
                        }

                        break;

                    case MSGInstructionParametersType.FormattedText:
                        {
                            AppendMnemonicsForFormattedText(mnemonicList, paramter);
                        }

                        break;

                    case MSGInstructionParametersType.WordDevice:
                        {
                            AppendMnemonicsForWordDevice(mnemonicList, paramter);
                        }

                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="parameter"></param>
        /// <param name="dateTimeTypeString"></param>
        private void AppendMnemonicsForDateTime(IMnemonicList mnemonicList, MSGParameter parameter, string dateTimeTypeString)
        {
            // A date or time item is just a 4-byte label and a 4-byte coordinate line, 8 bytes in
            // total.
            IMnemonic paraDateTime = new Mnemonic(GetStartPosition(0), string.Empty, dateTimeTypeString);
            paraDateTime.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(paraDateTime);

            AppendCoordnate(ref mnemonicList, parameter);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private IMnemonic GetBarGraphValueMnemonic(string item, double value)
        {
            // The value is joined with two spaces using double.ToString under the current culture;
            // " Max:" and 50000 give " Max:  50000".
            item = item + "  " + value.ToString();
            IMnemonic paraITem = new Mnemonic(GetStartPosition(0), string.Empty, item);

            // Each limit value is declared as 4 bytes.
            paraITem.MachineCodeBytes = 4;

            return paraITem;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="parameter"></param>
        private void AppendMnemonicsForBarGraph(IMnemonicList mnemonicList, MSGParameter parameter)
        {
            // Sequence: header 4 bytes, coordinates 4, device 2, blink 1, data type 2 and five
            // values of 4 each, for 33 bytes per bar graph.
            BarGraphParameter paraData = parameter.ParameterData as BarGraphParameter;

            IMnemonic paraBarGraph = new Mnemonic(GetStartPosition(0), string.Empty, "Bar Graph");
            paraBarGraph.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(paraBarGraph);

            AppendCoordnate(ref mnemonicList, parameter);

            IMnemonic paraDevice = new Mnemonic(GetStartPosition(0), string.Empty, paraData.Device);
            paraDevice.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(paraDevice);

            string blink = "Blink  ";
            blink += paraData.AlarmSettingEnabled ? "Yes" : "-";

            IMnemonic paraBlink = new Mnemonic(GetStartPosition(0), string.Empty, blink);
            paraBlink.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(paraBlink);

            // The conversion is always Decimal, so DECW gives "DEC(W)", while HEXW and HEXD keep
            // their hex labels.
            string dataType = GetDataTypeCharacer(paraData.DataType, Decimal);
            IMnemonic paraDataType = new Mnemonic(GetStartPosition(0), string.Empty, dataType);
            paraDataType.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(paraDataType);

            mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Max:", paraData.MaxValue));
            mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Min:", paraData.MinValue));
            mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Origin:", paraData.OriginValue));
            mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Upper:", paraData.UpperLimitValue));
            mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Lower:", paraData.LowerLimitValue));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="parameter"></param>
        private void AppendMnemonicsForBitDevice(IMnemonicList mnemonicList, MSGParameter parameter)
        {
            // Sequence: header, coordinates, device, blink and invert lines, then hidden size
            // lines around the on-text and off-text entries.
            BitDeviceParameter paraData = parameter.ParameterData as BitDeviceParameter;

            IMnemonic paraBitDevice = new Mnemonic(GetStartPosition(0), string.Empty, "Bit Device");
            paraBitDevice.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(paraBitDevice);

            AppendCoordnate(ref mnemonicList, parameter);

            IMnemonic paraDevice = new Mnemonic(GetStartPosition(0), string.Empty, paraData.Device);
            paraDevice.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(paraDevice);

            string blink = "Blink  ";
            blink += paraData.IsBlinkOptionSelected ? "Yes" : "-";
            IMnemonic paraBlink = new Mnemonic(GetStartPosition(0), string.Empty, blink);
            paraBlink.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(paraBlink);

            string invert = "Invert  ";
            invert += paraData.IsInvertOptionSelected ? "Yes" : "-";

            IMnemonic paraInvert = new Mnemonic(GetStartPosition(0), string.Empty, invert);
            paraInvert.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(paraInvert);

            // This hidden, zero-byte line carries the raw on-text item count, unlike the padded
            // size line below.
            int size = paraData.OnTextParameterList.Count;

            IMnemonic paraSizeOfOnText = new Mnemonic(GetStartPosition(0), string.Empty, size.ToString());
            paraSizeOfOnText.MachineCodeBytes = 0;
            paraSizeOfOnText.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(paraSizeOfOnText);

            // SizeOfONText is rounded up to the next multiple of four, and an exact multiple, zero
            // included, gets a whole extra four: 5 becomes 8, 8 becomes 12 and 0 becomes 4.
            int adjustedOnTextMnemonicsSize = paraData.SizeOfONText;
            if ((adjustedOnTextMnemonicsSize % 4) != 0)
            {
                int fill = 4 - (adjustedOnTextMnemonicsSize % 4);
                adjustedOnTextMnemonicsSize += fill;
            }
            else
            {
                adjustedOnTextMnemonicsSize += 4;
            }

            // The padded size goes on a hidden one-byte line.
            IMnemonic paraOnTextSize = new Mnemonic(GetStartPosition(0), string.Empty, adjustedOnTextMnemonicsSize.ToString());
            paraOnTextSize.MachineCodeBytes = 1;
            paraOnTextSize.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(paraOnTextSize);

            // Only PlainText and MenuItemText entries produce lines; entries of any other type in
            // the on list are skipped.
            foreach (MSGParameter paraOnMnemonic in paraData.OnTextParameterList)
            {
                switch (paraOnMnemonic.ParaType.ParameterTypeID)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.MenuItemText:
                        {
                            mnemonicList.AddMnemonic(CreateTextMnemonicParam(paraOnMnemonic.ParameterData));
                        }

                        break;
                }
            }

            // The off-text count gets a hidden zero-byte line, and unlike the on text it has no
            // padded size line.
            int length = paraData.OffTextParameterList.Count;
            IMnemonic paraLengthOfOFFtext = new Mnemonic(GetStartPosition(0), string.Empty, length.ToString());
            paraLengthOfOFFtext.MachineCodeBytes = 0;
            paraLengthOfOFFtext.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(paraLengthOfOFFtext);

            foreach (MSGParameter parameterMnemonic in paraData.OffTextParameterList)
            {
                switch (parameterMnemonic.ParaType.ParameterTypeID)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.MenuItemText:
                        {
                            mnemonicList.AddMnemonic(CreateTextMnemonicParam(parameterMnemonic.ParameterData));
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="paraData"></param>
        /// <returns></returns>
        private IMnemonic CreateTextMnemonicParam(IMSGInstructionParaData paraData)
        {
            // The entry is cast to PlainTextParameter, so any other parameter type gives null and
            // the next reads throw.
            PlainTextParameter paramAdding = paraData as PlainTextParameter;
            IMnemonic paraText = new Mnemonic(GetStartPosition(0), string.Empty, "Direct ");
            // The raw special-character bytes travel with the mnemonic in addition to the quoted
            // text.
            paraText.SpecialCharacterBytes = paramAdding.SpecialCharacter;

            // The "{0}" format only inserts the concatenated string; PlainText "AB" gives the
            // operand Direct "AB".
            paraText.Operand = paraText.Operand + string.Format(CultureInfo.CurrentCulture, "{0}", "\"" + paramAdding.PlainText + "\"");
            return paraText;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="parameter"></param>
        private void AppendMnemonicsForWordDevice(IMnemonicList mnemonicList, MSGParameter parameter)
        {
            // Sequence: header 4, coordinates 4, device 2, blink 1, invert 1, an optional editing
            // line of 1, and data type 2, for 14 bytes, or 15 when the editing line is present.
            WordDeviceParameter paraData = parameter.ParameterData as WordDeviceParameter;

            IMnemonic paraWordDevice = new Mnemonic(GetStartPosition(0), string.Empty, "Word Device");
            paraWordDevice.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(paraWordDevice);

            AppendCoordnate(ref mnemonicList, parameter);

            IMnemonic paraDevice = new Mnemonic(GetStartPosition(0), string.Empty, paraData.Device);
            paraDevice.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(paraDevice);

            string blink = "Blink  ";
            blink += paraData.BlinkSelected ? "Yes" : "-";
            IMnemonic paraBlink = new Mnemonic(GetStartPosition(0), string.Empty, blink);
            paraBlink.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(paraBlink);

            string invert = "Invert  ";
            invert += paraData.InvertSelected ? "Yes" : "-";
            IMnemonic paraInvert = new Mnemonic(GetStartPosition(0), string.Empty, invert);
            paraInvert.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(paraInvert);

            // The editing line appears only under the same IsFC6A check AddWordDevice uses. Its
            // text follows DisableEditingValueSelected: true prints "Enabled" and false prints
            // "Disabled".
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                string editingValue = "Editing Value  " + (paraData.DisableEditingValueSelected ? "Enabled" : "Disabled");
                IMnemonic paraEditingValue = new Mnemonic(GetStartPosition(0), string.Empty, editingValue);
                paraEditingValue.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(paraEditingValue);
            }

            // Unlike bar graphs, the item's own ConversionType is passed, so a word device set to
            // Hexadecimal gets a HEX label.
            string dataType = GetDataTypeCharacer(paraData.DataType, paraData.ConversionType);
            IMnemonic paraDataType = new Mnemonic(GetStartPosition(0), string.Empty, dataType);
            paraDataType.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(paraDataType);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="enumDataType"></param>
        /// <param name="converstionType"></param>
        /// <returns></returns>
        private string GetDataTypeCharacer(EnumDataTypes enumDataType, int converstionType)
        {
            // The result is the label string printed for an item's data type.
            string datype = string.Empty;

            // The Decimal branch maps both the DEC types and the generic type names, and HEXD and
            // HEXW keep their hex labels. Any unlisted type falls back to "DEC(W)".
            if (converstionType == Decimal)
            {
                switch (enumDataType)
                {
                    case EnumDataTypes.DECF:
                    case EnumDataTypes.Float:
                        {
                            datype = "DEC(F)";
                        }

                        break;

                    case EnumDataTypes.DECL:
                    case EnumDataTypes.Long:
                        {
                            datype = "DEC(L)";
                        }

                        break;

                    case EnumDataTypes.DECD:
                    case EnumDataTypes.Double:
                        {
                            datype = "DEC(D)";
                        }

                        break;

                    case EnumDataTypes.DECI:
                    case EnumDataTypes.Integer:
                        {
                            datype = "DEC(I)";
                        }

                        break;

                    case EnumDataTypes.HEXD:
                        {
                            datype = "HEX(D)";
                        }

                        break;

                    case EnumDataTypes.Word:
                    case EnumDataTypes.DECW:
                        {
                            datype = "DEC(W)";
                        }

                        break;

                    case EnumDataTypes.HEXW:
                        {
                            datype = "HEX(W)";
                        }

                        break;

                    default:
                        {
                            datype = "DEC(W)";
                        }

                        break;
                }
            }
            else
            {
                // Any conversion value other than Decimal lands here: DECD gives "HEX(D)", the
                // word types give "HEX(W)", and every other type, for example DECI, also gives
                // "HEX(D)".
                switch (enumDataType)
                {
                    case EnumDataTypes.DECD:
                        {
                            datype = "HEX(D)";
                        }

                        break;

                    case EnumDataTypes.DECW:
                    case EnumDataTypes.HEXW:
                    case EnumDataTypes.Word:
                        {
                            datype = "HEX(W)";
                        }

                        break;

                    default:
                        {
                            datype = "HEX(D)";
                        }

                        break;
                }
            }

            return datype;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="optionString"></param>
        /// <param name="optionEnabled"></param>
        /// <returns></returns>
        private IMnemonic GetMnemonicsOption(string optionString, bool optionEnabled)
        {
            // The name and the flag are joined by two spaces, so "Blink" with true gives "Blink
            // Yes" and with false gives "Blink  -".
            optionString += "  ";
            optionString += optionEnabled ? "Yes" : "-";
            // MachineCodeBytes is not set here, so these option lines keep whatever the Mnemonic
            // constructor assigns.
            return new Mnemonic(GetStartPosition(0), string.Empty, optionString);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="parameter"></param>
        private void AppendMnemonicsForFormattedText(IMnemonicList mnemonicList, MSGParameter parameter)
        {
            FormattedTextParameter paraData = parameter.ParameterData as FormattedTextParameter;

            // The header uses the "Text with Effect" label, followed by coordinates and the blink,
            // invert and scroll option lines.
            IMnemonic paraDirect = new Mnemonic(GetStartPosition(0), string.Empty, "Text with Effect");
            mnemonicList.AddMnemonic(paraDirect);

            AppendCoordnate(ref mnemonicList, parameter);

            mnemonicList.AddMnemonic(GetMnemonicsOption("Blink", paraData.IsBlinkOptionSelected));

            mnemonicList.AddMnemonic(GetMnemonicsOption("Invert", paraData.IsInvertOptionSelected));

            mnemonicList.AddMnemonic(GetMnemonicsOption("Scroll", paraData.IsScrollSelected));

            // Direct text emits a hidden "Direct" marker and a hidden count, both zero bytes, then
            // one text line per PlainText or MenuItemText entry in FormattedTextList.
            if (paraData.IsDirectText)
            {
                string isText = "Direct";
                IMnemonic paraIsDirectText = new Mnemonic(GetStartPosition(0), string.Empty, isText);
                paraIsDirectText.MachineCodeBytes = 0;
                paraIsDirectText.IsMnemonicVisible = false;
                mnemonicList.AddMnemonic(paraIsDirectText);

                int length = paraData.FormattedTextList.Count;

                IMnemonic paraLength = new Mnemonic(GetStartPosition(0), string.Empty, length.ToString());
                paraLength.MachineCodeBytes = 0;
                paraLength.IsMnemonicVisible = false;
                mnemonicList.AddMnemonic(paraLength);

                foreach (MSGParameter paraDirectMnemonic in paraData.FormattedTextList)
                {
                    switch (paraDirectMnemonic.ParaType.ParameterTypeID)
                    {
                        case MSGInstructionParametersType.PlainText:
                        case MSGInstructionParametersType.MenuItemText:
                            {
                                mnemonicList.AddMnemonic(CreateTextMnemonicParam(paraDirectMnemonic.ParameterData));
                            }

                            break;
                    }
                }
            }
            else
            {
                // Indirect text emits one visible line made of "Indirect", two spaces and the ID,
                // so ID 2 gives "Indirect  2".
                string indirectText = "Indirect";
                indirectText += "  ";
                indirectText += paraData.FormattedTextID.ToString();
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, indirectText));
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="parameter"></param>
        private void AppendMnemonicsForPlainText(IMnemonicList mnemonicList, MSGParameter parameter)
        {
            PlainTextParameter paraData = parameter.ParameterData as PlainTextParameter;

            ParameterType paraType = parameter.ParaType;

            IMnemonic paraText = new Mnemonic(GetStartPosition(0), string.Empty, "Text");
            // The plain-text header is declared as 4 bytes, followed by the coordinate line.
            paraText.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(paraText);

            AppendCoordnate(ref mnemonicList, parameter);

            IMnemonic paraPlainText;
            // SpecialCharacter is read at index 1 and then index 0, so it must hold at least two
            // entries. When those bytes form a special character, a placeholder quoted ". " is
            // emitted with the raw bytes attached; otherwise the text itself is quoted.
            if (GlobalFunctions.IsSpecialCharacter(paraData.SpecialCharacter[1], paraData.SpecialCharacter[0]))
            {
                paraPlainText = new Mnemonic(GetStartPosition(0), string.Empty, "\". \"");
                paraPlainText.SpecialCharacterBytes = paraData.SpecialCharacter;
            }
            else
            {
                string plaintext = string.Format(CultureInfo.CurrentCulture, "{0}", "\"" + paraData.PlainText + "\"");
                paraPlainText = new Mnemonic(GetStartPosition(0), string.Empty, plaintext);
            }

            mnemonicList.AddMnemonic(paraPlainText);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="parameter"></param>
        private void AppendCoordnate(ref IMnemonicList mnemonicList, MSGParameter parameter)
        {
            ParameterType paraType = parameter.ParaType;

            // The rectangle is formatted as "(x1, y1) (x2, y2)", so CurrentTime at (19, 0) gives
            // "(19, 0) (23, 0)".
            string position = string.Format(CultureInfo.CurrentCulture, "({0}, {1}) ({2}, {3})", paraType.TopLeftX, paraType.TopLeftY, paraType.BottomRightX, paraType.BottomRightY);
            IMnemonic paraTopLeft = new Mnemonic(GetStartPosition(0), string.Empty, position);
            // Every item that calls this gets the same 4-byte coordinate line right after its
            // header.
            paraTopLeft.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(paraTopLeft);
        }
        #endregion

        #region AdvancedInstruction Members
        /// <summary>
        /// Gets the proper raw monitor type for the given operand and its address.
        /// </summary>
        /// <param name="operandIndex"> <see cref="OperandNumber" /> </param>
        /// <param name="allocationNumber"> The actual device (e.g. C001... etc) </param>
        /// <returns> <see cref="MonitorType" /> </returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // S1 maps to monitor type 3; every other index, the symbol included, gets 0. The
            // allocation number is not used.
            if (operandIndex == OperandNumber.S1)
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Gets the Enum Data type based on the operand portion.
        /// </summary>
        /// <param name="operandIndex"> -2: Bit option indirect address, -1:Word operand indirect address, operand index number, 0: symbol, 1:switch operand </param>
        /// <returns> The corresponding data type. </returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // OptionBit gives Bit, OptionWord and S1 give DATA, and the symbol index or any other
            // index gives NoDataType.
            switch (operandIndex)
            {
                case OperandNumber.OptionBit:
                    {
                        return EnumDataTypes.Bit;
                    }

                case OperandNumber.OptionWord:
                case OperandNumber.S1:
                    {
                        return EnumDataTypes.DATA;
                    }
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Gets the number of operan allocated for a given operand index
        /// (ISymbolTable is used for voltage dependency check)
        /// </summary>
        /// <param name="operandIndex"> 0 is symbol, operand index start from 1 </param>
        /// <param name="symbolTable"> Information is retrieved from this symbol table. </param>
        /// <returns> The number of allocated operands for the given operand index. </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Each of the three device indices occupies exactly one operand; the symbol and
            // unknown indices occupy none.
            switch (operandIndex)
            {
                case OperandNumber.OptionBit:
                case OperandNumber.OptionWord:
                case OperandNumber.S1:
                    {
                        return 1;
                    }
            }

            return 0;
        }

        /// <summary>
        /// Getting the result of the search symbol.
        /// </summary>
        /// <param name="symbolTable"> Information is retrieved from this symbol table. </param>
        /// <returns> The resulting string of the search operation. </returns>
        public override string DisplaySearchResult(ISymbolTable symbolTable)
        {
            // operandCount equals the operand list size, which is two as the constructor sets it
            // up.
            int operandCount = Math.Max(0, operandList.Count);

            StringBuilder searchStr = new StringBuilder();
            // The result starts with the symbol name followed by the mnemonic symbol in
            // parentheses.
            searchStr.Append(GetSymbolName() + " (" + GetMnemonicSymbol() + ")");
            for (int index = 0; index < operandCount; index++)
            {
                EnumOperandFieldType operandFieldType = GetOperandFieldType(index);
                // Operands with an empty allocation number are left out of the result entirely.
                if (operandFieldType != EnumOperandFieldType.None && !string.IsNullOrEmpty(GetOperand(index).AllocationNumber))
                {
                    string tagname = string.Empty;
                    // Because every index reports Device, the raw allocation number is shown when
                    // CanShowTagName is off; otherwise the tag name is looked up in the symbol
                    // table.
                    if (operandFieldType == EnumOperandFieldType.Device && !WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
                    {
                        tagname = GetOperand(index).AllocationNumber;
                    }
                    else
                    {
                        tagname = symbolTable.GetTagName(GetOperand(index).AllocationNumber);
                    }

                    searchStr.Append(", ");

                    // Index 0 is appended bare, while index 1 gets the "S1:" prefix, so a result
                    // reads like "Name (SYM), tag, S1:D0100".
                    if (index > 0)
                    {
                        string operandPrompt = GetOperandPrompt(index);
                        if (!operandPrompt.Equals(string.Empty))
                        {
                            searchStr.Append(operandPrompt + ":");
                        }

                        searchStr.Append(tagname);

                        if (HasRepeatFlag(index))
                        {
                            // The prompt here is only "S1" or empty, never "REP", so whenever
                            // HasRepeatFlag is true the " R" or " -" marker is appended.
                            if (!operandPrompt.Equals("REP"))
                            {
                                searchStr.Append(GetRepeatFlag(index) ? " R" : " -");
                            }
                        }
                    }
                    else
                    {
                        searchStr.Append(tagname);
                    }
                }
            }

            return searchStr.ToString();
        }

        /// <summary>
        /// MSG Instruction is processable with drag and drop.
        /// </summary>
        /// <param name="operandIndex"> A valid operand index. </param>
        /// <returns> True if it is processeable with drag and drop, otherwise false. </returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only S1 can be edited without the edit dialog; the symbol and option indices cannot.
            if (operandIndex != OperandNumber.S1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The cross-reference object is created once and reused, and it is cleared on every
            // call so that repeated processing does not pile up stale entries.
            if (crossReferenceInfo == null)
            {
                crossReferenceInfo = new CrossReferenceInformation();
            }

            (crossReferenceInfo as CrossReferenceInformation).Clear();

            // A null or non-MSGParameters configuration skips the loop and returns the cleared
            // information.
            MSGParameters configuration = RungElementConfiguration as MSGParameters;
            if (configuration != null)
            {
                // Word device items are registered under OptionWord as DATA and bit device items
                // under OptionBit as Bit; text, date, time and bar graph items add no references
                // here.
                foreach (MSGParameter paraData in configuration.ParameterList)
                {
                    if (paraData.ParameterData is WordDeviceParameter)
                    {
                        // GetNumberOfOcupiedOperands returns 1 for OptionWord, so each word device
                        // counts as one occupied operand.
                        ProcessOperand(OperandNumber.OptionWord, GetNumberOfOcupiedOperands(OperandNumber.OptionWord, symbolTable), 1, EnumDataTypes.DATA, (paraData.ParameterData as WordDeviceParameter).Device, symbolTable);
                    }
                    else if (paraData.ParameterData is BitDeviceParameter)
                    {
                        ProcessOperand(OperandNumber.OptionBit, GetNumberOfOcupiedOperands(OperandNumber.OptionBit, symbolTable), 1, EnumDataTypes.Bit, (paraData.ParameterData as BitDeviceParameter).Device, symbolTable);
                    }
                }
            }

            return crossReferenceInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        protected override int GetOperandIndexForCrossRef(int operandIndex)
        {
            // Both negative option indices map to the symbol index 0, so device references found
            // inside the configuration are attributed to the instruction's symbol operand.
            if ((operandIndex == OperandNumber.OptionBit) || (operandIndex == OperandNumber.OptionWord))
            {
                return OperandNumber.Symbol;
            }

            return operandIndex;
        }
        #endregion
    }
}
