/*
 * Converts the MSG instruction between its in-memory form and the binary ladder layout.
 * MSGSerializer writes and reads the common element header (coil type, two points, a version
 * Int32, operands), followed by the MSG configuration: a parameter count, an acknowledgement flag
 * and one record per parameter. MSGParameterSeralizer handles each record's data, picked by the
 * type id in its six-Int32 header. For the bar graph, bit device and word device kinds, the device
 * text is read first and the object is passed on by ref to be completed. The layout carries no
 * field tags or lengths, so every writer and its reader must keep the same order and widths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// MSGSerializer class.
    /// </summary>
    internal class MSGSerializer : AdvancedInstructionSerializer
    {
        #region Data Members

        /// <summary>
        /// One helper per serializer that serves both the write and the read path; it has no fields
        /// of its own and is only assigned in the constructor.
        /// </summary>
        private MSGParameterSeralizer msgParameterSeralizer;
        
        /// <summary>
        /// Written after the two points; Read reads the matching Int32 into a local of the same
        /// name so that the operand count after it lines up.
        /// </summary>
        private int coilTypeVersion = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the MSGSerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param>
        public MSGSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
            this.msgParameterSeralizer = new MSGParameterSeralizer();
        }

        #endregion

        #region Public
        
        /// <summary>
        /// Serializes the element to the data buffer.
        /// </summary>
        /// <param name="rungElement">Element to be serialzed.</param>
        /// <param name="buffer">DataBuffer instance to which the data has to written.</param>
        /// <returns>True or False.</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                // Read mirrors every step after the coil type: points, version, operand count and
                // operands, then the configuration.
                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(this.coilTypeVersion);
                WriteAllOperands(buffer, rungElement);
                // The configuration follows the last operand directly, with no marker, so
                // ReadConfigurationData starts right where the operands end.
                WriteConfigurationData(buffer, rungElement.RungElementConfiguration);
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Serializes MSG configuration.
        /// </summary>
        /// <param name="buffer">Memory buffer to hold the configuration.</param>
        /// <param name="rungConfigurationData">msg configuration to be serialized.</param>
        protected override void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
            // The as cast gives null for a null configuration or one of another type, and then not
            // even the parameter count is written.
            MSGParameters msgParameters = rungConfigurationData as MSGParameters;
            if (msgParameters != null)
            {
                // The count comes first and the acknowledgement follows as Int32 1 or 0;
                // Convert.ToBoolean turns it back, so any non-zero value reads as true.
                buffer.Add(msgParameters.ParameterList.Count);
                buffer.Add(Convert.ToInt32(msgParameters.Acknowledgement));
                foreach (MSGParameter msgParameter in msgParameters.ParameterList)
                {
                    // Dispatch is on the header's type id. Plain text and menu item text share one
                    // layout, as do the four date and time kinds. Each writer begins with the same
                    // six-Int32 header that the reader uses to choose its branch.
                    switch (msgParameter.ParaType.ParameterTypeID)
                    {
                        case MSGInstructionParametersType.PlainText:
                        case MSGInstructionParametersType.MenuItemText:
                            {
                                msgParameterSeralizer.WritePlainTextParameter(buffer, msgParameter);
                                break;
                            }

                        case MSGInstructionParametersType.CurrentTime:
                        case MSGInstructionParametersType.CurrentDate:
                        case MSGInstructionParametersType.ActivatedTime:
                        case MSGInstructionParametersType.ActivitedDate:
                            {
                                msgParameterSeralizer.WriteDateTimeParameter(buffer, msgParameter);
                                break;
                            }

                        case MSGInstructionParametersType.BarGraph:
                            {
                                msgParameterSeralizer.WriteBarGraphParameter(buffer, msgParameter);
                                break;
                            }

                        case MSGInstructionParametersType.BitDevice:
                            {
                                this.msgParameterSeralizer.WriteBitDeviceParameter(buffer, msgParameter);
                                break;
                            }

                        case MSGInstructionParametersType.FormattedText:
                            {
                                msgParameterSeralizer.WriteFormattedTextParameter(buffer, msgParameter);
                                break;
                            }

                        case MSGInstructionParametersType.WordDevice:
                            {
                                msgParameterSeralizer.WriteWordDeviceParameter(buffer, msgParameter);
                                break;
                            }

                    }
                }
            }
        }

        /// <summary>
        /// Reads an IRungElement from the memory buffer passed to it and returns it.
        /// </summary>
        /// <param name="coilType">Coil type.</param>
        /// <param name="binaryReader">BinaryReader Object.</param>
        /// <returns>IRungElement read from the memory buffer.</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement element = GetNewRungElement(coilType);
            element.StartPosition = ReadPoint(binaryReader);
            element.EndPosition = ReadPoint(binaryReader);
            int coilTypeVersion = binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            int sourceCount = 0;
            int index = 0;
            for (; sourceCount < operandCount; sourceCount++)
            {
                // Each operand is read whole, and then operand 0 is retyped as a network address.
                // GetOperand(sourceCount) reaches the operand just set because index and
                // sourceCount start at 0 and advance together.
                element.SetOperand(index++, this.ReadOperand(binaryReader));
                if (sourceCount == 0)
                {
                    element.GetOperand(sourceCount).EnumOperandFieldType = EnumOperandFieldType.NetworkAddress;
                }
            }

            // The configuration is read straight after the last operand, matching Write.
            element.RungElementConfiguration = this.ReadConfigurationData(coilType, binaryReader);
            return element;
        }

        /// <summary>
        /// Reads MSG configuration.
        /// </summary>
        /// <param name="coilType">MSG coil type.</param>
        /// <param name="binaryReader">BinaryReader object.</param>
        /// <returns>IRungElement instance.</returns>
        public override IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            // Reads what WriteConfigurationData wrote: the count, the acknowledgement, then for
            // each parameter the six-Int32 header and that kind's data.
            MSGParameters msgParameters = new MSGParameters();
            int parameterCount = binaryReader.ReadInt32();
            msgParameters.Acknowledgement = Convert.ToBoolean(binaryReader.ReadInt32());

            // A negative count from a damaged buffer makes the List constructor throw
            // ArgumentOutOfRangeException before any parameter is read.
            List<MSGParameter> parameterList = new List<MSGParameter>(parameterCount);
            for (int index = 0; index < parameterCount; index++)
            {
                MSGParameter msgParameter = new MSGParameter();
                int parameterTypeId = binaryReader.ReadInt32();
                // The id is cast without a range check, so an id with no case below still gets a
                // ParameterType, and only its header is consumed.
                ParameterType paraType = new ParameterType((MSGInstructionParametersType)parameterTypeId);
                IMSGInstructionParaData msgPara = null;
                // The header fields are read in the order WriteHeader writes them: size, top-left
                // X and Y, then bottom-right X and Y.
                paraType.ParameterSize = binaryReader.ReadInt32();
                paraType.TopLeftX = binaryReader.ReadInt32();
                paraType.TopLeftY = binaryReader.ReadInt32();
                paraType.BottomRightX = binaryReader.ReadInt32();
                paraType.BottomRightY = binaryReader.ReadInt32();
                // Each branch consumes its kind's fields in the order the matching writer wrote
                // them; how much is read is set by those fields, not by the size in the header.
                switch ((MSGInstructionParametersType)parameterTypeId)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.MenuItemText:
                        {
                            msgParameter.ParameterData = this.msgParameterSeralizer.ReadPlainTextParameter(binaryReader, paraType.ParameterSize);
                            break;
                        }

                    case MSGInstructionParametersType.CurrentTime:
                    case MSGInstructionParametersType.CurrentDate:
                    case MSGInstructionParametersType.ActivatedTime:
                    case MSGInstructionParametersType.ActivitedDate:
                        {
                            // Date and time kinds have nothing after the header, so this only
                            // builds a TextParameter and leaves the stream where it is.
                            msgParameter.ParameterData = this.msgParameterSeralizer.ReadDateTimeParameter(binaryReader, paraType.ParameterSize);
                            break;
                        }

                    case MSGInstructionParametersType.BarGraph:
                        {
                            // The device text comes first. ReadString below reads its Int32 length
                            // and text into a new BarGraphParameter, and ReadBarGraphParameter
                            // then fills the remaining fields of that same object through msgPara.
                            msgParameter.ParameterData = this.ReadString(binaryReader, paraType.ParameterSize, MSGInstructionParametersType.BarGraph);
                            msgPara = msgParameter.ParameterData;
                            msgParameter.ParameterData = this.msgParameterSeralizer.ReadBarGraphParameter(binaryReader, paraType.ParameterSize, ref msgPara);
                            // ReadBarGraphParameter returns the object it was given, so
                            // ParameterData ends up as the completed bar graph either way.
                            msgParameter.ParameterData = msgPara;
                            break;
                        }

                    case MSGInstructionParametersType.BitDevice:
                        {
                            // The same two-step read as the bar graph: the device first, then
                            // blink, invert, ON text size and the ON and OFF parameter lists.
                            msgParameter.ParameterData = this.ReadString(binaryReader, paraType.ParameterSize, MSGInstructionParametersType.BitDevice);
                            msgPara = msgParameter.ParameterData;
                            msgParameter.ParameterData = this.msgParameterSeralizer.ReadBitDeviceParameter(binaryReader, paraType.ParameterSize, ref msgPara);
                            msgParameter.ParameterData = msgPara;
                            break;
                        }

                    case MSGInstructionParametersType.FormattedText:
                        {
                            msgParameter.ParameterData = this.msgParameterSeralizer.ReadFormattedTextParameter(binaryReader, paraType.ParameterSize);
                            break;
                        }

                    case MSGInstructionParametersType.WordDevice:
                        {
                            // ReadWordDeviceParameter returns nothing, so the completed object is
                            // taken back from msgPara.
                            msgParameter.ParameterData = this.ReadString(binaryReader, paraType.ParameterSize, MSGInstructionParametersType.WordDevice);
                            msgPara = msgParameter.ParameterData;
                            this.msgParameterSeralizer.ReadWordDeviceParameter(binaryReader, paraType.ParameterSize, ref msgPara);
                            msgParameter.ParameterData = msgPara;
                            break;
                        }
                }

                // The header is attached after the data, so an id without a case keeps its header
                // and whatever ParameterData a new MSGParameter holds.
                msgParameter.ParaType = paraType;
                parameterList.Add(msgParameter);
            }

            msgParameters.ParameterList = parameterList;
            return msgParameters;
        }

        #endregion

        #region Private

        /// <summary>
        /// Reads message string.
        /// </summary>
        /// <param name="binaryReader">BinaryReader instance.</param>
        /// <param name="msgInstructionParametersType">parameter type.</param>
        /// <returns>Message object.</returns>
        private IMSGInstructionParaData ReadString(BinaryReader binaryReader, int parameterSize, MSGInstructionParametersType msgInstructionParametersType)
        {
            // Reads the Int32 byte count that WriteText puts before a device name, then the text
            // through the inherited ReadString, and wraps it in the object for the given kind. For
            // any other kind the count has already been consumed and null is returned.
            int lenOfString = binaryReader.ReadInt32();
            if (msgInstructionParametersType == MSGInstructionParametersType.WordDevice)
            {
                WordDeviceParameter msg = new WordDeviceParameter();
                msg.Device = this.ReadString(binaryReader, lenOfString);
                return msg;
            }
            else if (msgInstructionParametersType == MSGInstructionParametersType.BitDevice)
            {
                BitDeviceParameter msg = new BitDeviceParameter();
                msg.Device = this.ReadString(binaryReader, lenOfString);
                return msg;
            }
            else if (msgInstructionParametersType == MSGInstructionParametersType.BarGraph)
            {
                BarGraphParameter msg = new BarGraphParameter();
                msg.Device = this.ReadString(binaryReader, lenOfString);
                return msg;
            }
            return null;
        }

        #endregion
    }
    /// <summary>
    /// Writes and reads the data of one MSG parameter after its six-Int32 header (type id, size,
    /// top-left X and Y, bottom-right X and Y). Texts are an Int32 byte count and UTF-8 bytes, flags
    /// are Int32 0 or 1 and values are doubles. The device of a bar graph, bit device or word device
    /// comes first, so that MSGSerializer reads it before handing the object on. A bit device's ON
    /// and OFF texts and the texts of a formatted text are whole parameters, each with its header.
    /// </summary>
    internal class MSGParameterSeralizer
    {
        /// <summary>
        /// After the header come the text, the special-character flag and then the
        /// special-character bytes. The reader takes back exactly
        /// PlainTextParameter.LengthOfSpecialCharacter bytes, so what Add writes here has to be
        /// that long for the next record to line up.
        /// </summary>
        public void WritePlainTextParameter(DataBuffer buffer, MSGParameter msgParameter)
        {
            PlainTextParameter plainText = (PlainTextParameter)msgParameter.ParameterData;
            WriteHeader(buffer, msgParameter);
            WriteText(buffer, plainText.PlainText);
            WriteFlag(buffer, plainText.IsSpecialCharacter);
            buffer.Add(plainText.SpecialCharacter);
        }

        public void WriteDateTimeParameter(DataBuffer buffer, MSGParameter msgParameter)
        {
            // A date or time has no data of its own: the header says which one it is.
            WriteHeader(buffer, msgParameter);
        }

        /// <summary>
        /// After the header come the device text, the alarm flag, the data type as Int32, five
        /// doubles from maximum to lower limit, and then the display text. The caller reads the
        /// device text before ReadBarGraphParameter runs.
        /// </summary>
        public void WriteBarGraphParameter(DataBuffer buffer, MSGParameter msgParameter)
        {
            BarGraphParameter barGraph = (BarGraphParameter)msgParameter.ParameterData;
            WriteHeader(buffer, msgParameter);
            WriteText(buffer, barGraph.Device);
            WriteFlag(buffer, barGraph.AlarmSettingEnabled);
            buffer.Add((int)barGraph.DataType);
            // Each double is eight bytes from BitConverter.GetBytes and is matched one for one by
            // a ReadDouble in ReadBarGraphParameter, in this same field order.
            buffer.Add(BitConverter.GetBytes(barGraph.MaxValue));
            buffer.Add(BitConverter.GetBytes(barGraph.MinValue));
            buffer.Add(BitConverter.GetBytes(barGraph.OriginValue));
            buffer.Add(BitConverter.GetBytes(barGraph.UpperLimitValue));
            buffer.Add(BitConverter.GetBytes(barGraph.LowerLimitValue));
            WriteText(buffer, barGraph.DisplayString);
        }

        /// <summary>
        /// The ON and OFF texts are nested lists written through WriteParameterList as a count and
        /// full records. A nested bit device or formatted text therefore recurses into these same
        /// writers.
        /// </summary>
        public void WriteBitDeviceParameter(DataBuffer buffer, MSGParameter msgParameter)
        {
            BitDeviceParameter bitDevice = (BitDeviceParameter)msgParameter.ParameterData;
            WriteHeader(buffer, msgParameter);
            WriteText(buffer, bitDevice.Device);
            WriteFlag(buffer, bitDevice.IsBlinkOptionSelected);
            WriteFlag(buffer, bitDevice.IsInvertOptionSelected);
            // SizeOfONText is kept apart from the ON list and is read back as an Int32 before
            // either list.
            buffer.Add(bitDevice.SizeOfONText);
            WriteParameterList(buffer, bitDevice.OnTextParameterList);
            WriteParameterList(buffer, bitDevice.OffTextParameterList);
        }

        /// <summary>
        /// There are four Int32 flags, the text id as Int32, and then the nested list. No device
        /// text comes before them, so the reader builds the object itself.
        /// </summary>
        public void WriteFormattedTextParameter(DataBuffer buffer, MSGParameter msgParameter)
        {
            FormattedTextParameter formattedText = (FormattedTextParameter)msgParameter.ParameterData;
            WriteHeader(buffer, msgParameter);
            WriteFlag(buffer, formattedText.IsBlinkOptionSelected);
            WriteFlag(buffer, formattedText.IsInvertOptionSelected);
            WriteFlag(buffer, formattedText.IsScrollSelected);
            WriteFlag(buffer, formattedText.IsDirectText);
            buffer.Add(formattedText.FormattedTextID);
            WriteParameterList(buffer, formattedText.FormattedTextList);
        }

        /// <summary>
        /// After the header come the device text, then three flags, the data type and the
        /// conversion type, each as an Int32.
        /// </summary>
        public void WriteWordDeviceParameter(DataBuffer buffer, MSGParameter msgParameter)
        {
            WordDeviceParameter wordDevice = (WordDeviceParameter)msgParameter.ParameterData;
            WriteHeader(buffer, msgParameter);
            WriteText(buffer, wordDevice.Device);
            WriteFlag(buffer, wordDevice.BlinkSelected);
            WriteFlag(buffer, wordDevice.InvertSelected);
            WriteFlag(buffer, wordDevice.DisableEditingValueSelected);
            buffer.Add((int)wordDevice.DataType);
            buffer.Add(wordDevice.ConversionType);
        }

        /// <summary>
        /// Reads the text, the flag and the fixed-length special character in the order
        /// WritePlainTextParameter wrote them; parameterSize does not bound what is read.
        /// </summary>
        public IMSGInstructionParaData ReadPlainTextParameter(BinaryReader binaryReader, int parameterSize)
        {
            PlainTextParameter plainText = new PlainTextParameter();
            plainText.PlainText = ReadText(binaryReader);
            bool isSpecialCharacter = ReadFlag(binaryReader);
            // The setter of SpecialCharacter marks the text as special, so the flag is set after it.
            plainText.SpecialCharacter = binaryReader.ReadBytes(PlainTextParameter.LengthOfSpecialCharacter);
            plainText.IsSpecialCharacter = isSpecialCharacter;
            return plainText;
        }

        public IMSGInstructionParaData ReadDateTimeParameter(BinaryReader binaryReader, int parameterSize)
        {
            // Consumes no bytes: the header already says which date or time is shown.
            return new TextParameter();
        }

        public IMSGInstructionParaData ReadBarGraphParameter(BinaryReader binaryReader, int parameterSize, ref IMSGInstructionParaData msgPara)
        {
            // Expects msgPara to be a BarGraphParameter whose Device the caller has already set;
            // an object of another type makes the cast throw InvalidCastException.
            BarGraphParameter barGraph = (BarGraphParameter)msgPara;
            barGraph.AlarmSettingEnabled = ReadFlag(binaryReader);
            // The Int32 is cast to EnumDataTypes without a range check, so an unknown number
            // passes through unchanged.
            barGraph.DataType = (EnumDataTypes)binaryReader.ReadInt32();
            barGraph.MaxValue = binaryReader.ReadDouble();
            barGraph.MinValue = binaryReader.ReadDouble();
            barGraph.OriginValue = binaryReader.ReadDouble();
            barGraph.UpperLimitValue = binaryReader.ReadDouble();
            barGraph.LowerLimitValue = binaryReader.ReadDouble();
            barGraph.DisplayString = ReadText(binaryReader);
            return barGraph;
        }

        public IMSGInstructionParaData ReadBitDeviceParameter(BinaryReader binaryReader, int parameterSize, ref IMSGInstructionParaData msgPara)
        {
            // Completes a BitDeviceParameter whose Device the caller has read; the two nested
            // lists are read in ON then OFF order, as written.
            BitDeviceParameter bitDevice = (BitDeviceParameter)msgPara;
            bitDevice.IsBlinkOptionSelected = ReadFlag(binaryReader);
            bitDevice.IsInvertOptionSelected = ReadFlag(binaryReader);
            bitDevice.SizeOfONText = binaryReader.ReadInt32();
            bitDevice.OnTextParameterList = ReadParameterList(binaryReader);
            bitDevice.OffTextParameterList = ReadParameterList(binaryReader);
            return bitDevice;
        }

        public IMSGInstructionParaData ReadFormattedTextParameter(BinaryReader binaryReader, int parameterSize)
        {
            // Built here rather than passed in, because a formatted text has no device text ahead
            // of its flags.
            FormattedTextParameter formattedText = new FormattedTextParameter();
            formattedText.IsBlinkOptionSelected = ReadFlag(binaryReader);
            formattedText.IsInvertOptionSelected = ReadFlag(binaryReader);
            formattedText.IsScrollSelected = ReadFlag(binaryReader);
            formattedText.IsDirectText = ReadFlag(binaryReader);
            formattedText.FormattedTextID = binaryReader.ReadInt32();
            formattedText.FormattedTextList = ReadParameterList(binaryReader);
            return formattedText;
        }

        public void ReadWordDeviceParameter(BinaryReader binaryReader, int parameterSize, ref IMSGInstructionParaData msgPara)
        {
            // Completes the WordDeviceParameter in place through msgPara; nothing is returned, so
            // callers take the object back from msgPara.
            WordDeviceParameter wordDevice = (WordDeviceParameter)msgPara;
            wordDevice.BlinkSelected = ReadFlag(binaryReader);
            wordDevice.InvertSelected = ReadFlag(binaryReader);
            wordDevice.DisableEditingValueSelected = ReadFlag(binaryReader);
            wordDevice.DataType = (EnumDataTypes)binaryReader.ReadInt32();
            wordDevice.ConversionType = binaryReader.ReadInt32();
        }

        private static void WriteHeader(DataBuffer buffer, MSGParameter msgParameter)
        {
            ParameterType paraType = msgParameter.ParaType;
            // Six Int32 values; ReadConfigurationData and ReadParameterList read them back in this
            // order before any data.
            buffer.Add((int)paraType.ParameterTypeID);
            buffer.Add(paraType.ParameterSize);
            buffer.Add(paraType.TopLeftX);
            buffer.Add(paraType.TopLeftY);
            buffer.Add(paraType.BottomRightX);
            buffer.Add(paraType.BottomRightY);
        }

        private void WriteParameterList(DataBuffer buffer, List<MSGParameter> parameterList)
        {
            // The count covers every item, so each one must write at least its header for
            // ReadParameterList to read the same number of records.
            buffer.Add(parameterList.Count);
            foreach (MSGParameter msgParameter in parameterList)
            {
                switch (msgParameter.ParaType.ParameterTypeID)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.MenuItemText:
                        WritePlainTextParameter(buffer, msgParameter);
                        break;
                    case MSGInstructionParametersType.CurrentTime:
                    case MSGInstructionParametersType.CurrentDate:
                    case MSGInstructionParametersType.ActivatedTime:
                    case MSGInstructionParametersType.ActivitedDate:
                        WriteDateTimeParameter(buffer, msgParameter);
                        break;
                    case MSGInstructionParametersType.BarGraph:
                        WriteBarGraphParameter(buffer, msgParameter);
                        break;
                    case MSGInstructionParametersType.BitDevice:
                        WriteBitDeviceParameter(buffer, msgParameter);
                        break;
                    case MSGInstructionParametersType.FormattedText:
                        WriteFormattedTextParameter(buffer, msgParameter);
                        break;
                    case MSGInstructionParametersType.WordDevice:
                        WriteWordDeviceParameter(buffer, msgParameter);
                        break;
                    default:
                        // A kind without data of its own keeps its header, so the count still
                        // matches what is read back.
                        WriteHeader(buffer, msgParameter);
                        break;
                }
            }
        }

        private List<MSGParameter> ReadParameterList(BinaryReader binaryReader)
        {
            int count = binaryReader.ReadInt32();
            // Mirrors WriteParameterList: a count, then for each item a header and that kind's
            // data; a negative count makes the List constructor throw.
            List<MSGParameter> parameterList = new List<MSGParameter>(count);
            for (int index = 0; index < count; index++)
            {
                MSGInstructionParametersType parameterTypeId = (MSGInstructionParametersType)binaryReader.ReadInt32();
                ParameterType paraType = new ParameterType(parameterTypeId);
                paraType.ParameterSize = binaryReader.ReadInt32();
                paraType.TopLeftX = binaryReader.ReadInt32();
                paraType.TopLeftY = binaryReader.ReadInt32();
                paraType.BottomRightX = binaryReader.ReadInt32();
                paraType.BottomRightY = binaryReader.ReadInt32();
                MSGParameter msgParameter = new MSGParameter();
                msgParameter.ParaType = paraType;
                // Carries a device object, built with its text already read, into the readers for
                // the three kinds whose device text comes first.
                IMSGInstructionParaData msgPara;
                switch (parameterTypeId)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.MenuItemText:
                        msgParameter.ParameterData = ReadPlainTextParameter(binaryReader, paraType.ParameterSize);
                        break;
                    case MSGInstructionParametersType.CurrentTime:
                    case MSGInstructionParametersType.CurrentDate:
                    case MSGInstructionParametersType.ActivatedTime:
                    case MSGInstructionParametersType.ActivitedDate:
                        msgParameter.ParameterData = ReadDateTimeParameter(binaryReader, paraType.ParameterSize);
                        break;
                    case MSGInstructionParametersType.BarGraph:
                        // Unlike the top level, the device text here is read with ReadText, which
                        // also takes an Int32 count and then the text.
                        msgPara = new BarGraphParameter { Device = ReadText(binaryReader) };
                        msgParameter.ParameterData = ReadBarGraphParameter(binaryReader, paraType.ParameterSize, ref msgPara);
                        break;
                    case MSGInstructionParametersType.BitDevice:
                        msgPara = new BitDeviceParameter { Device = ReadText(binaryReader) };
                        msgParameter.ParameterData = ReadBitDeviceParameter(binaryReader, paraType.ParameterSize, ref msgPara);
                        break;
                    case MSGInstructionParametersType.FormattedText:
                        msgParameter.ParameterData = ReadFormattedTextParameter(binaryReader, paraType.ParameterSize);
                        break;
                    case MSGInstructionParametersType.WordDevice:
                        msgPara = new WordDeviceParameter { Device = ReadText(binaryReader) };
                        ReadWordDeviceParameter(binaryReader, paraType.ParameterSize, ref msgPara);
                        msgParameter.ParameterData = msgPara;
                        break;
                }
                // An id without a case has used up only its header, which matches the header-only
                // output of WriteParameterList's default branch.
                parameterList.Add(msgParameter);
            }
            return parameterList;
        }

        private static void WriteText(DataBuffer buffer, string text)
        {
            // Null is written as empty text. The count is in UTF-8 bytes, not characters: "AB"
            // writes 2 and then two bytes, and "é" also writes 2 and then two bytes for one
            // character.
            text = text ?? string.Empty;
            buffer.Add(Encoding.UTF8.GetByteCount(text));
            buffer.Add(Encoding.UTF8.GetBytes(text));
        }

        private static string ReadText(BinaryReader binaryReader)
        {
            // Reads the Int32 byte count written by WriteText and hands it to
            // LadderSerialiser.ReadString to get the text itself.
            return LadderSerialiser.ReadString(binaryReader, binaryReader.ReadInt32());
        }

        private static void WriteFlag(DataBuffer buffer, bool flag)
        {
            // Flags take a full Int32, 1 or 0, not a single byte.
            buffer.Add(flag ? 1 : 0);
        }

        private static bool ReadFlag(BinaryReader binaryReader)
        {
            // Any non-zero Int32 reads as true, so a stored 2 is also true.
            return binaryReader.ReadInt32() != 0;
        }
    }
}
