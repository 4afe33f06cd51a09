/*
 * Compiles three kinds of script constructs into intermediate code through m_pCode: the circle
 * drawing call, the BITS2BITS, BITS2WORD and WORD2BITS conversion calls, and data-type designation
 * blocks. Each function handler first stores its function name in m_pScriptFunctionCDC and calls
 * ValidateFunction. It then reads tokens with NextToken and PushBack, and ends by emitting an
 * opcode carrying the descriptor's m_wCode and calling UpdateStackForFunctionReturningNothing. A
 * conversion call runs as a fixed pipeline: GetArgumentListForBitsConversion fills a destination
 * and a source ArgumentInfo, ValidateArgumentsBitsConversionFunction checks both addresses, and
 * GenerateCodeForBitsConversionFunctions emits the source code before the destination code. The
 * designation handler switches the shared data-type state on m_pCode for one nested Instr call and
 * restores it afterwards, and it refuses a designation while that state is already switched.
 */
using WindLDR.ScriptManager.ScriptClasses;
using System;
using WindLDR.ScriptManager.Enums;
using ScriptManager.CommonClasses;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Compiles a circle call of the form ( arg, arg, ... ). Each argument is an offset-device
        /// expression, a numeric constant with an optional leading minus sign, or a readable word
        /// device; any other token is consumed as an argument slot without generated code. Numeric
        /// constants are range-checked by their position, and each valid constant or device is
        /// emitted as a load-immediate in argument order. After the list, the argument count itself
        /// is pushed, the stack is told it holds count plus one entries, and the E_CIRCLE opcode is
        /// emitted.
        /// </summary>
        private void InstrCIRCLE()
        {
            // Set only by a failing numeric check, and the test at the end of that same argument
            // throws, so a non-empty value never carries over to a later argument.
            string message = string.Empty;
            // Screen size in pixels taken from the panel type in the switch below; a panel type
            // without a case leaves both at 0.
            int screenWidth = 0;
            int screenHeight = 0;
            // Remembers argument 4 (the line width) so argument 5 (the line type) can be checked
            // against it; it stays 0 if argument 4 was not a numeric constant.
            double lineWidth = 0;
            string strHmiCurrentSelection = string.Empty;
            Enums.eOIType eOIType = Enums.eOIType.E_ANONYMOUS;

            // E_HG2GVGA, E_HG3GMM, E_HG3G08 and E_HG4F map to 800 by 600, E_HG3F to 640 by 480,
            // E_HG1F to 300 by 100, and every other listed type to 320 by 240.
            switch (eOIType)
            {
                case Enums.eOIType.E_HG2G:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2GTFT:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2GET:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2GTFTET:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2GVGA:
                    screenWidth = 800; screenHeight = 600;
                    break;
                case Enums.eOIType.E_HG3GMM:
                    screenWidth = 800; screenHeight = 600;
                    break;
                case Enums.eOIType.E_HG3G08:
                    screenWidth = 800; screenHeight = 600;
                    break;
                case Enums.eOIType.E_HG2F:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2FC:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2S:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2SC:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG2FVGA:
                    screenWidth = 320; screenHeight = 240;
                    break;
                case Enums.eOIType.E_HG3F:
                    screenWidth = 640; screenHeight = 480;
                    break;
                case Enums.eOIType.E_HG4F:
                    screenWidth = 800; screenHeight = 600;
                    break;
                case Enums.eOIType.E_HG1F:
                    screenWidth = 300; screenHeight = 100;
                    break;
                case Enums.eOIType.E_FT1A:
                    screenWidth = 320; screenHeight = 240;
                    break;
                default:
                    break;
            }

            // The descriptor is named before ValidateFunction runs; the code after the loop reads
            // the descriptor's minimum and maximum parameter counts and its m_wCode.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_CIRCLE";
            ValidateFunction(m_pScriptFunctionCDC);

            // The argument list must open with '('; otherwise an E_EXPECTED error naming '(' is
            // raised before any code is emitted.
            if (NextToken() != '(')
            {
                message = "(";
                throw new error(Enums.eError.E_EXPECTED, message);
            }

            // When the loop body starts, nToken holds the first token of the current argument; the
            // separator handling at the bottom of the loop keeps that true for the next pass.
            int nToken = NextToken();
            // Zero-based position of the current argument; it selects the numeric bounds check
            // and, once the loop ends, equals the argument count.
            int parameterIndex = 0;
            int isNegativeDevAddress;
            while (nToken != ')')
            {
                // A leading minus is consumed and remembered here; only the numeric-constant case
                // applies it, and the device cases ignore it.
                if (nToken == '-')
                {
                    isNegativeDevAddress = 1;
                    nToken = NextToken();
                }
                else
                {
                    isNegativeDevAddress = 0;
                }

                switch (nToken)
                {
                    // Offset-device argument: InstrOFFSETDEV parses it in eUseLODI mode and fills
                    // exprInfoLODI, and an invalid device type there is reported as a missing word
                    // device. Offset arguments get no range check.
                    case Enums.eConstants.E_OFFSETDEV:
                        {
                            ExprInfo exprInfoLODI = new ExprInfo(m_bSigned);
                            // exprInfoLODI is passed by reference so InstrOFFSETDEV can report the
                            // device type it found back to this check.
                            InstrOFFSETDEV(Enums.eOffSetDevInstr.eUseLODI, ref exprInfoLODI);
                            if (exprInfoLODI.m_eDeviceType == Enums.eDeviceType.E_INVALID_DEVICETYPE)
                            {
                                message = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                                throw new error(Enums.eError.E_EXPECTED, message);
                            }
                            break;
                        }

                    // Numeric constant: the stack entry type follows the token kind, and the value
                    // is then checked against the rule for this argument position.
                    case Enums.eConstants.E_INTEGER:
                    case Enums.eConstants.E_REAL:
                    case Enums.eConstants.E_LONGINT:
                        {
                            var stackEntry = new StackEntry();
                            if (Enums.eConstants.E_INTEGER == nToken)
                            {
                                stackEntry.m_nType = Enums.eStackType.STACK_INTEGER;
                            }

                            else if (Enums.eConstants.E_LONGINT == nToken)
                            {
                                stackEntry.m_nType = Enums.eStackType.STACK_LONG_INTEGER;
                            }

                            else if (Enums.eConstants.E_REAL == nToken)
                            {
                                stackEntry.m_nType = Enums.eStackType.STACK_REAL;
                            }

                            // The sign is applied before the checks, so '-5' becomes -5 and fails
                            // every checked position from 0 to 8.
                            if (1 == isNegativeDevAddress)
                                stackEntry.m_Info = -GetNumValue();
                            else
                                stackEntry.m_Info = GetNumValue();

                            // Bounds per position, shown for a 320 by 240 screen: center X 0 to
                            // 319, center Y 0 to 239, major axis 0 to 159 because (320 - 1) / 2 is
                            // integer division giving 159, minor axis 0 to 119. Positions above 8
                            // have no check.
                            switch (parameterIndex)
                            {
                                case 0:
                                    if ((stackEntry.m_Info < 0) || (stackEntry.m_Info > screenWidth - 1))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"CENTER_POINT_X\"_0", "The value of \"Center point Y\" is invalid.");
                                    }
                                    break;
                                case 1:
                                    if ((stackEntry.m_Info < 0) || (stackEntry.m_Info > screenHeight - 1))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"CENTER_POINT_Y\"_0", "The value of \"Center point Y\" is invalid.");
                                    }
                                    break;
                                case 2:
                                    if ((stackEntry.m_Info < 0) || (stackEntry.m_Info > (screenWidth - 1) / 2))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"MAJOR_AXIS\"_IS_0", "The value of \"Major Axis\" is invalid.");
                                    }
                                    break;
                                case 3:
                                    if ((stackEntry.m_Info < 0) || (stackEntry.m_Info > (screenHeight - 1) / 2))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"MINOR_AXIS\"_IS_0", "The value of \"Minor Axis\" is invalid.");
                                    }
                                    break;
                                // Line width must be exactly 1, 3 or 5; a failing value is still
                                // stored, but the throw below stops compilation before it matters.
                                case 4: //lineWidth
                                    lineWidth = stackEntry.m_Info;
                                    if (!(((lineWidth == 1) || (lineWidth == 3) || (lineWidth == 5))))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_WIDTH\"_IS_0", "The value of \"Line Width\" is invalid.");
                                    }
                                    break;
                                // Line type must be 1 to 6, and any width other than 1 allows only
                                // type 1. Example: width 3 with type 2 is rejected, while width 3
                                // with type 1 and width 1 with type 4 are accepted.
                                case 5: //lineType
                                    if (((stackEntry.m_Info < 1) || (stackEntry.m_Info > 6)))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_TYPE\"_IS__0", "The value of \"Line Type\" is invalid.");
                                    }
                                    else if ((lineWidth != 1) && stackEntry.m_Info != 1)
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_TYPE\"_IS__0", "The value of \"Line Type\" is invalid.");
                                    }
                                    break;
                                // Foreground color index must lie within 0 to 247 inclusive.
                                case 6: //_Fore Color
                                    if ((stackEntry.m_Info < 0) || (stackEntry.m_Info > 247))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"FORE_COLOR\"_IS_0", "The value of \"Fore Color\" is invalid.");
                                    }
                                    break;
                                // Background color uses the same 0 to 247 range as the foreground
                                // color.
                                case 7: //_Back Color
                                    if ((stackEntry.m_Info < 0) || (stackEntry.m_Info > 247))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"BACK_COLOR\"_IS_0", "The value of \"Back Color\" is invalid.");
                                    }
                                    break;
                                // Pattern must be one of 0, 2, 3, 4 or 7 through 13; 1, 5, 6,
                                // negatives and anything above 13 are rejected.
                                case 8: //pattern
                                    if (((stackEntry.m_Info != 0) &&
                                       (stackEntry.m_Info != 2) &&
                                       (stackEntry.m_Info != 3) &&
                                       (stackEntry.m_Info != 4) &&
                                       (stackEntry.m_Info != 7) &&
                                       (stackEntry.m_Info != 8) &&
                                       (stackEntry.m_Info != 9) &&
                                       (stackEntry.m_Info != 10) &&
                                       (stackEntry.m_Info != 11) &&
                                       (stackEntry.m_Info != 12) &&
                                       (stackEntry.m_Info != 13)))
                                    {
                                        message = xmlResourceManager.GetMLString("THE_VALUE_OF_\"PATTERN\"_IS_IN_0", "The value of \"Pattern\" is invalid.");
                                    }
                                    break;
                            }
                            // Any failed position check throws E_SIGNIFICANT here, before the
                            // constant is emitted.
                            if (!string.IsNullOrEmpty(message))
                            {
                                throw new error(Enums.eError.E_SIGNIFICANT, message);
                            }
                            // A valid constant is emitted as a load-immediate carrying its stack
                            // type and value.
                            GenerateCode(Enums.InstrCode.INSTR_LOADIMM, ref stackEntry);
                            break;
                        }

                    // Device argument: the reserved word is pushed back so ParseLValue reads the
                    // whole reference itself.
                    case Enums.ReservedWordClass.RWCGENERIC:
                        {
                            var deviceInfo = new DeviceInfo();
                            deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                            PushBack();
                            var exprInfo = new ExprInfo(m_bSigned);
                            // ParseLValue is limited to readable word devices, and GetStrValue
                            // then returns the device text the parse ended on.
                            ParseLValue(ref exprInfo, Enums.eDeviceFilter.E_READ_WORD_DEVICES);
                            var devAddress = GetStrValue();

                            if (exprInfo.m_eDeviceType == Enums.eDeviceType.E_INVALID_DEVICETYPE)
                            {
                                message = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                                throw new error(Enums.eError.E_EXPECTED, message);
                            }

                            // Removes the first '[' and the last ']' from the address text, so
                            // "[D100]" becomes "D100"; only one of each bracket is removed.
                            if (string.Empty.CompareTo("Ethernet/IP(Logix Native Tag)") != 0)
                            {
                                if (devAddress.Contains("["))
                                {
                                    devAddress = devAddress.Remove(devAddress.IndexOf('['), 1);
                                }
                                if (devAddress.Contains("]"))
                                {
                                    devAddress = devAddress.Remove(devAddress.LastIndexOf(']'), 1);
                                }
                            }

                            // The device is recorded as read in the script's device list before
                            // being emitted.
                            deviceInfo.m_sDevice = devAddress;
                            AddScriptDevices(deviceInfo);
                            // The load-immediate here carries the device information instead of a
                            // numeric value, with 0 as its immediate operand.
                            m_pCode.GenerateCode(Enums.InstrCode.INSTR_LOADIMM, 0, deviceInfo);
                            break;
                        }

                    // Any other token is taken as an argument with no generated code; it still
                    // counts toward parameterIndex.
                    default:
                        break;
                }

                // After an argument, a ',' or ')' must follow, and anything else raises an
                // E_EXPECTED error naming ','.
                nToken = NextToken();
                if (nToken != ',')
                {
                    if (nToken != ')')
                    {
                        message = ",";
                        throw new error(Enums.eError.E_EXPECTED, message);
                    }
                    // On ')' the token is pushed back while nToken still holds ')', so the while
                    // condition ends the loop after the count is updated.
                    PushBack();
                }
                else
                {
                    // After a comma the next token is read so the next pass starts on the
                    // following argument's first token.
                    nToken = NextToken();
                }

                // Every argument increases the count, whatever its kind, and the minus flag is
                // cleared for the next one.
                parameterIndex += 1;
                isNegativeDevAddress = 0;
            }

            // The count must equal either the minimum or the maximum parameter count exactly, so a
            // count between them is rejected too. Example: with a minimum of 8 and a maximum of
            // 10, 9 arguments fail.
            if ((parameterIndex != m_pScriptFunctionCDC.m_nMinNoofParameters) && (parameterIndex != m_pScriptFunctionCDC.m_nMaxNoofParameters))
            {
                String messageArguments = xmlResourceManager.GetMLString("NUMBER_OF_ARGUMENTS_MUST_BE_{0_0");
                // The localized message is a format string that receives the minimum as {0} and
                // the maximum as {1}.
                messageArguments = string.Format(messageArguments, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Enums.eError.E_SIGNIFICANT, messageArguments);
            }

            // The argument count is pushed as a trailing integer after the arguments, which is why
            // the stack is told count plus one entries: 9 arguments give 10.
            var stackEntry2 = new StackEntry();
            stackEntry2.m_nType = Enums.eStackType.STACK_INTEGER;
            stackEntry2.m_Info = parameterIndex;
            GenerateCode(Enums.InstrCode.INSTR_LOADIMM, ref stackEntry2);
            m_pCode.SetNoofArgumentsOnStack((short)(parameterIndex + 1));
            PushBack();
            nToken = NextToken();
            // E_CIRCLE is emitted with the function code from the descriptor.
            m_pCode.GenerateCode((byte)eOpcodes.E_CIRCLE, m_pScriptFunctionCDC.m_wCode);
            // The call yields no value, so the stack bookkeeping is adjusted for a function
            // returning nothing.
            m_pCode.UpdateStackForFunctionReturningNothing();
        }

        /// <summary>
        /// Compiles one of the conversion calls named by functionType, which is both the descriptor
        /// name and the key that selects the validation rules. Validation either returns 1 or
        /// throws, so a call that gets past it always emits its operand code followed by the
        /// INSTR_BITSCONVERSION instruction.
        /// </summary>
        private void InstrBITSConversion(string functionType)
        {
            string Message = string.Empty;
            m_pScriptFunctionCDC.m_sFunctionName = functionType;
            ValidateFunction(m_pScriptFunctionCDC);

            // The call must open with '('; the argument parser then starts on the first argument's
            // token.
            if (NextToken() != '(')
            {
                Message = "(";
                throw new error(Enums.eError.E_EXPECTED, Message);
            }

            // The stack is set to three arguments before any argument is parsed or emitted.
            m_pCode.SetNoofArgumentsOnStack(3);

            ArgumentInfo SourceDevice = new ArgumentInfo();
            ArgumentInfo DestinationDevice = new ArgumentInfo();
            // The first script argument fills DestinationDevice and the second fills SourceDevice,
            // which is why the destination is passed first.
            GetArgumentListForBitsConversion(ref DestinationDevice, ref SourceDevice);
            if (ValidateArgumentsBitsConversionFunction(DestinationDevice, SourceDevice, functionType) == 1)
            {
                GenerateCodeForBitsConversionFunctions(DestinationDevice, SourceDevice);
                // The conversion instruction follows the operand code for both devices and carries
                // the descriptor's function code.
                m_pCode.GenerateCode(Enums.InstrCode.INSTR_BITSCONVERSION, m_pScriptFunctionCDC.m_wCode);
            }
            m_pCode.UpdateStackForFunctionReturningNothing();
        }

        /// <summary>
        /// Compiles a data-type designation keyword such as asword followed by its block: the block
        /// is compiled by Instr with m_pCode switched to argEDataType, and the original type is
        /// restored afterwards. A designation that the current PLC type does not support is
        /// reported as an undeclared variable named by its keyword.
        /// </summary>
        private void InstrAsChgType(Enums.eDataType argEDataType)
        {
            string message = string.Empty;
            string dataType; ;
            // Each of the five data types is gated by its own PLC capability check; a type with no
            // check here passes straight through.
            if ((argEDataType == Enums.eDataType.E_DT_WORD) && !WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsWordOfScript())
            {
                dataType = "asword";
                message = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + " " + dataType;
                throw new error(Enums.eError.E_VARIABLE, message);
            }
            else if ((argEDataType == Enums.eDataType.E_DT_INTEGER) && !WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsIntegerOfScript())
            {
                dataType = "asinteger";
                message = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + " " + dataType;
                throw new error(Enums.eError.E_VARIABLE, message);
            }
            else if ((argEDataType == Enums.eDataType.E_DT_DOUBLE) && !WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsDoublewordOfScript())
            {
                dataType = "asdoubleword";
                message = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + " " + dataType;
                throw new error(Enums.eError.E_VARIABLE, message);
            }
            else if ((argEDataType == Enums.eDataType.E_DT_LONG) && !WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsLongOfScript())
            {
                dataType = "aslong";
                message = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + " " + dataType;
                throw new error(Enums.eError.E_VARIABLE, message);
            }
            else if ((argEDataType == Enums.eDataType.E_DT_FLOAT) && !WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsFloatOfScript())
            {
                dataType = "asfloat";
                message = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + " " + dataType;
                throw new error(Enums.eError.E_VARIABLE, message);
            }

            //for any invalid attempts to change data type (ex: asinteger already used once within {})
            if (m_pCode.IsChangingDataType)
            {
                // IsChangingDataType stays true for the whole nested Instr call, so a designation
                // met inside the block reaches this error.
                message = xmlResourceManager.GetMLString("SCRIPT_ERROR_DATATYPEDESINGATION_REPEATDATATYPEDESINGATION", "The processing inside the curly brackets \"{ }\" for the data type designation cannot use data type designations.");
                throw new error(Enums.eError.E_VARIABLE, message);
            }
            else
            {
                // The next token is only peeked: it is pushed back so Instr reads it as the start
                // of the block. Anything other than the RWCDATATYPE_RIGHT_PARENTHESIS token is
                // reported as '} found without {'.
                int nToken = NextToken();
                PushBack();
                if (nToken != Enums.ReservedWordClass.RWCDATATYPE_RIGHT_PARENTHESIS)
                {
                    String strMessage = xmlResourceManager.GetMLString("}_FOUND_WITHOUT_{_0", "} found without {");
                    throw new error(Enums.eError.E_VARIABLE, strMessage);
                }
                else
                {
                    // The active type and the in-block flag are set before the block is compiled.
                    m_pCode.NowEDataType = argEDataType;
                    m_pCode.IsChangingDataType = true;
                    // The signed setting is recomputed from m_pCode.m_eDataType so it follows the
                    // switched type while the block compiles.
                    SetFlagSigned(m_pCode.m_eDataType);

                    //constructing the InstrCode into 3 different components in order to carry the DataType necessary to identify the device during execution
                    if (argEDataType != m_pCode.OriginalEDataType)
                    {
                        // The begin marker is emitted only when the requested type differs from
                        // the original, and its device text is the type name converted by
                        // ScriptDataTypeFunction.
                        DeviceInfo deviceInfo = new DeviceInfo();
                        deviceInfo.m_sDevice = ScriptDataTypeFunction.ConvertDataTypeToStringFromEDataType(argEDataType);
                        deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                        m_pCode.GenerateCode(Enums.InstrCode.INSTR_DATATYPEDESIGNATION, 0, deviceInfo);
                    }

                    // Instr compiles the block that follows under the switched type.
                    Instr();

                    // The type, signed setting and flag are restored before the end marker, so a
                    // later designation outside this block is allowed again.
                    m_pCode.NowEDataType = m_pCode.OriginalEDataType;
                    SetFlagSigned(m_pCode.m_eDataType);
                    m_pCode.IsChangingDataType = false;

                    if (argEDataType != m_pCode.OriginalEDataType)
                    {
                        // The end marker uses the same condition as the begin marker and carries
                        // E_DT_WORD as its operand rather than a device.
                        m_pCode.GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_ENDDATATYPEDESIGNATION), (ushort)Enums.eDataType.E_DT_WORD);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the two conversion arguments up to the closing ')' and the ';'. Each argument is
        /// a plain device or OFFSETDEV( device, device ); the first argument seen fills
        /// destinationDevice, the second fills sourceDevice, and isOffset records the form.
        /// Example: 'OFFSETDEV(D0, D10), M0);' gives an offset destination with device1 D0 and
        /// device2 D10, and a plain source with device1 M0.
        /// </summary>
        private void GetArgumentListForBitsConversion(ref ArgumentInfo destinationDevice, ref ArgumentInfo sourceDevice)
        {
            int nToken = NextToken();
            var exprInfo = new ExprInfo(m_bSigned);
            string strValue;

            int noOfIdentifiersAvailable = 1;

            // The loop stops at ')' or end of input; the inner breaks also leave it once the
            // call's closing ')' has been read.
            while (nToken != ')' && nToken != Enums.eConstants.E_EOF)
            {
                if (nToken == Enums.ReservedWordClass.RWCDATATYPE_OFFSETDEV)
                {
                    nToken = NextToken();
                    if (nToken != '(')
                    {
                        // OFFSETDEV must be followed directly by '('.
                        throw new error(Enums.eError.E_EXPECTED, "(");
                    }
                    else
                    {
                        // Whichever ArgumentInfo is still uninitialized takes this argument, so
                        // order of appearance decides destination versus source.
                        if (destinationDevice.isInitialized == false)
                        {
                            destinationDevice.isInitialized = true;
                            destinationDevice.isOffset = true;
                        }
                        else
                        {
                            sourceDevice.isInitialized = true;
                            sourceDevice.isOffset = true;
                        }
                    }

                    // Reads the offset device list: each device token is stored, then a ','
                    // continues and a ')' closes the list. A non-device token is skipped without
                    // being stored, and its following token is treated as the separator.
                    while (true)
                    {
                        nToken = NextToken();

                        if (nToken == Enums.eConstants.E_DEVICE)
                        {
                            strValue = GetStrValue();
                            if (1 == noOfIdentifiersAvailable)
                            {
                                // While only the destination is initialized, this is the first
                                // argument: the first device goes to device1 and any later one to
                                // device2, so a third device would replace the second.
                                if (destinationDevice.isInitialized && !sourceDevice.isInitialized)
                                {
                                    if (string.IsNullOrEmpty(destinationDevice.device1))
                                    {
                                        destinationDevice.device1 = strValue;
                                    }
                                    else
                                    {
                                        destinationDevice.device2 = strValue;
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(sourceDevice.device1))
                                    {
                                        sourceDevice.device1 = strValue;
                                    }
                                    else
                                    {
                                        sourceDevice.device2 = strValue;
                                    }
                                }
                            }
                        }

                        nToken = NextToken();

                        // After the list's ')' the next token decides: another ')' ends the call,
                        // and any other token is allowed only after the first argument.
                        if (nToken == ')')
                        {
                            nToken = NextToken();
                            if (nToken == ')')
                            {
                                break;
                            }
                            else
                            {
                                if (destinationDevice.isInitialized && sourceDevice.isInitialized)
                                {
                                    // Once both arguments exist, anything other than the call's
                                    // ')' after the offset list is an invalid format.
                                    throw new error(Enums.eError.E_SIGNIFICANT, xmlResourceManager.GetMLString("INVALID_FORMAT._0"));
                                }
                                break;
                            }
                        }
                        else
                        {
                            if (nToken == ',')
                            {
                                continue;
                            }
                            // Inside the offset list, only ',' or ')' may follow a device.
                            throw new error(Enums.eError.E_EXPECTED, ",");
                        }
                    }

                    // The call's closing ')' was read inside the list handling, so the outer loop
                    // ends here without reading further.
                    if (nToken == ')')
                    {
                        break;
                    }
                }
                else if (nToken == Enums.eConstants.E_DEVICE)
                {
                    // Plain device argument: assigned to destination or source by order, like the
                    // offset form, with isOffset false.
                    if (destinationDevice.isInitialized == false)
                    {
                        destinationDevice.isInitialized = true;
                        destinationDevice.isOffset = false;
                    }
                    else
                    {
                        sourceDevice.isInitialized = true;
                        sourceDevice.isOffset = false;
                    }

                    if (nToken == Enums.eConstants.E_DEVICE)
                    {
                        strValue = GetStrValue();
                        // Only device1 is filled, and only while it is still empty.
                        if (1 == noOfIdentifiersAvailable)
                        {
                            if (destinationDevice.isInitialized && !sourceDevice.isInitialized)
                            {
                                if (string.IsNullOrEmpty(destinationDevice.device1))
                                    destinationDevice.device1 = strValue;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(sourceDevice.device1))
                                    sourceDevice.device1 = strValue;
                            }
                        }
                    }

                    // After a plain device, ')' ends the call and any other token after the second
                    // argument is an invalid format; after the first argument the token is not
                    // checked and is passed over by the read below.
                    nToken = NextToken();

                    if (nToken == ')')
                    {
                        break;
                    }
                    else
                    {
                        if (destinationDevice.isInitialized && sourceDevice.isInitialized)
                        {
                            throw new error(Enums.eError.E_SIGNIFICANT, xmlResourceManager.GetMLString("INVALID_FORMAT._0"));
                        }
                    }
                }

                // Moves to the first token of the next argument.
                nToken = NextToken();
            }

            // Both arguments must have been seen and the last token must not be -1; otherwise the
            // error lists what was expected at this point.
            if (!(sourceDevice.isInitialized && destinationDevice.isInitialized && -1 != nToken))
            {
                String strMessage = xmlResourceManager.GetMLString("NUMBER_OR_CONSTANT_OR_IDENTIFI_0", "number or constant or identifier or function or variable or ;");
                throw new error(Enums.eError.E_SIGNIFICANT, strMessage);
            }

            // The call must end its statement: the closing ')' has to be followed directly by ';'.
            nToken = NextToken();
            if (nToken != ';')
            {
                throw new error(Enums.eError.E_EXPECTED, ";");
            }
        }

        /// <summary>
        /// Checks the source address first and the destination only if the source passed, using
        /// device1 of each argument. BITS2BITS and BITS2WORD need IsBitDeviceForWLR not to return
        /// -1 for the source, WORD2BITS needs -1. The destination must pass
        /// CheckForReadWriteBitDevice for BITS2BITS and WORD2BITS, and must get -1 from
        /// IsBitDeviceForWLR for BITS2WORD. Returns 1 when the final check passes and throws
        /// 'Invalid device' otherwise.
        /// </summary>
        private int ValidateArgumentsBitsConversionFunction(ArgumentInfo destinationDevice, ArgumentInfo sourceDevice, string functionType)
        {
            int argumentsChecked = 0;
            var exprInfo = new ExprInfo(m_bSigned);
            var exprInfo1 = new ExprInfo(m_bSigned);
            var exprInfo2 = new ExprInfo(m_bSigned);

            // validAddress carries the source result into the destination check and then holds the
            // final result.
            bool validAddress = false;
            switch (functionType)
            {
                case "FUNCTION_BITS2BITS":
                    {
                        // An address is accepted in one of two forms: wrapped in square brackets,
                        // which are removed before checking, or containing '@', which
                        // ValidateTemporaryDevice checks. Any other text leaves validAddress
                        // false; for example "[D100]" is checked as "D100", but "D100" alone is
                        // rejected.
                        string sourceDeviceAddress = sourceDevice.device1;

                        bool contains_startWith_Sqbracket = sourceDeviceAddress.Contains("[");
                        bool contains_endWith_Sqbracket = sourceDeviceAddress.Contains("]");

                        if (contains_startWith_Sqbracket)
                        {
                            sourceDeviceAddress = sourceDeviceAddress.Remove(sourceDeviceAddress.IndexOf('['), 1);
                        }
                        if (contains_endWith_Sqbracket)
                        {
                            sourceDeviceAddress = sourceDeviceAddress.Remove(sourceDeviceAddress.LastIndexOf(']'), 1);
                        }

                        // The bracketed form also requires that no tab character remains in the
                        // unbracketed text.
                        if (sourceDeviceAddress.IndexOf('\t') == -1 && contains_startWith_Sqbracket && contains_endWith_Sqbracket)
                        {
                            bool isValidString;
                            // Results of delValidateDeviceString are cached in
                            // IsDelValidateDeviceStringMap by the unbracketed address, so each
                            // distinct address is checked once and later lookups reuse the stored
                            // answer, false included.
                            if (IsDelValidateDeviceStringMap.ContainsKey(sourceDeviceAddress))
                            {
                                isValidString = IsDelValidateDeviceStringMap[sourceDeviceAddress];
                            }
                            else
                            {
                                isValidString = delValidateDeviceString(sourceDeviceAddress);
                                IsDelValidateDeviceStringMap.Add(sourceDeviceAddress, isValidString);
                            }

                            if (isValidString && IsBitDeviceForWLR(sourceDeviceAddress) != -1)
                            {
                                // Only after the string check and the IsBitDeviceForWLR test pass
                                // does ValidateDeviceAddress decide the source result.
                                validAddress = ValidateDeviceAddress(sourceDeviceAddress);
                            }
                        }
                        else if (sourceDeviceAddress.Contains("@"))
                        {
                            // A temporary device that ValidateTemporaryDevice answers with 0
                            // throws E_USER_INPUT at once rather than falling through to 'Invalid
                            // device'.
                            if (0 == ValidateTemporaryDevice(sourceDeviceAddress))
                            {
                                String string1 = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                throw new error(Enums.eError.E_USER_INPUT, string1);
                            }
                            validAddress = true;
                        }

                        // The destination is examined only when the source passed.
                        if (validAddress)
                        {
                            string destinationDeviceAddress = destinationDevice.device1;
                            contains_startWith_Sqbracket = destinationDeviceAddress.Contains("[");
                            contains_endWith_Sqbracket = destinationDeviceAddress.Contains("]");

                            if (contains_startWith_Sqbracket)
                            {
                                destinationDeviceAddress = destinationDeviceAddress.Remove(destinationDeviceAddress.IndexOf('['), 1);
                            }
                            if (contains_endWith_Sqbracket)
                            {
                                destinationDeviceAddress = destinationDeviceAddress.Remove(destinationDeviceAddress.LastIndexOf(']'), 1);
                            }

                            if (destinationDeviceAddress.IndexOf('\t') == -1 && contains_startWith_Sqbracket && contains_endWith_Sqbracket)
                            {
                                bool isValidString;
                                if (IsDelValidateDeviceStringMap.ContainsKey(destinationDeviceAddress))
                                {
                                    isValidString = IsDelValidateDeviceStringMap[destinationDeviceAddress];
                                }
                                else
                                {
                                    isValidString = delValidateDeviceString(destinationDeviceAddress);
                                    IsDelValidateDeviceStringMap.Add(destinationDeviceAddress, isValidString);
                                }

                                if (isValidString)
                                {
                                    // The destination text is turned into a device string by
                                    // getDeviceStringFromTagName before the read-write check; a
                                    // failed string check or read-write check sets validAddress
                                    // false.
                                    if (Globals.Functions.GlobalFunctions.CheckForReadWriteBitDevice(getDeviceStringFromTagName(destinationDeviceAddress)))
                                    {
                                        validAddress = ValidateDeviceAddress(destinationDeviceAddress);
                                    }
                                    else
                                    {
                                        validAddress = false;
                                    }
                                }
                                else
                                {
                                    validAddress = false;
                                }
                            }
                            else if (destinationDeviceAddress.Contains("@"))
                            {
                                // A temporary destination that passes leaves validAddress true
                                // from the source check.
                                if (0 == ValidateTemporaryDevice(destinationDeviceAddress))
                                {
                                    String string1 = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                    throw new error(Enums.eError.E_USER_INPUT, string1);
                                }
                            }
                        }

                        // argumentsChecked becomes 1 only together with validAddress, so the value
                        // returned is 1 whenever the method returns.
                        if (validAddress)
                        {
                            argumentsChecked = 1;
                        }
                        break;
                    }
                case "FUNCTION_BITS2WORD":
                    {
                        // Same source rule as BITS2BITS: brackets or '@', cached string check,
                        // then IsBitDeviceForWLR not -1.
                        string sourceDeviceAddress = sourceDevice.device1;
                        bool contains_startWith_Sqbracket = sourceDeviceAddress.Contains("[");
                        bool contains_endWith_Sqbracket = sourceDeviceAddress.Contains("]");
                        if (contains_startWith_Sqbracket)
                        {
                            sourceDeviceAddress = sourceDeviceAddress.Remove(sourceDeviceAddress.IndexOf('['), 1);
                        }
                        if (contains_endWith_Sqbracket)
                        {
                            sourceDeviceAddress = sourceDeviceAddress.Remove(sourceDeviceAddress.LastIndexOf(']'), 1);
                        }

                        if (sourceDeviceAddress.IndexOf('\t') == -1 && contains_startWith_Sqbracket && contains_endWith_Sqbracket)
                        {
                            bool isValidString;
                            if (IsDelValidateDeviceStringMap.ContainsKey(sourceDeviceAddress))
                            {
                                isValidString = IsDelValidateDeviceStringMap[sourceDeviceAddress];
                            }
                            else
                            {
                                isValidString = delValidateDeviceString(sourceDeviceAddress);
                                IsDelValidateDeviceStringMap.Add(sourceDeviceAddress, isValidString);
                            }

                            if (isValidString && IsBitDeviceForWLR(sourceDeviceAddress) != -1)
                            {
                                validAddress = ValidateDeviceAddress(sourceDeviceAddress);
                            }
                        }
                        else if (sourceDeviceAddress.Contains("@"))
                        {
                            if (0 == ValidateTemporaryDevice(sourceDeviceAddress))
                            {
                                String string1 = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                throw new error(Enums.eError.E_USER_INPUT, string1);
                            }
                            validAddress = true;
                        }

                        if (validAddress)
                        {
                            string destinationDeviceAddress = destinationDevice.device1;
                            contains_startWith_Sqbracket = destinationDeviceAddress.Contains("[");
                            contains_endWith_Sqbracket = destinationDeviceAddress.Contains("]");

                            if (contains_startWith_Sqbracket)
                            {
                                destinationDeviceAddress = destinationDeviceAddress.Remove(destinationDeviceAddress.IndexOf('['), 1);
                            }
                            if (contains_endWith_Sqbracket)
                            {
                                destinationDeviceAddress = destinationDeviceAddress.Remove(destinationDeviceAddress.LastIndexOf(']'), 1);
                            }

                            if (destinationDeviceAddress.IndexOf('\t') == -1 && contains_startWith_Sqbracket && contains_endWith_Sqbracket)
                            {
                                // The destination must be one for which IsBitDeviceForWLR returns
                                // -1; any other result makes it invalid.
                                if (IsBitDeviceForWLR(destinationDeviceAddress) == -1)
                                {
                                    Enums.eDataType saveDataType = m_eDataType; //its bcz the same flag is aslso used for validating the string.
                                    if (m_eDataType != Enums.eDataType.E_DT_WORD)
                                    {
                                        m_eDataType = Enums.eDataType.E_DT_WORD;
                                    }
                                    // m_eDataType is put back immediately after this call, so the
                                    // forced word type affects only this one validation.
                                    validAddress = ValidateDeviceAddress(destinationDeviceAddress);
                                    m_eDataType = saveDataType;
                                }
                                else
                                {
                                    validAddress = false;
                                }
                            }
                            else if (destinationDeviceAddress.Contains("@"))
                            {
                                if (0 == ValidateTemporaryDevice(destinationDeviceAddress))
                                {
                                    String string1 = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                    throw new error(Enums.eError.E_USER_INPUT, string1);
                                }
                            }
                        }

                        if (validAddress)
                        {
                            argumentsChecked = 1;
                        }
                    }
                    break;
                case "FUNCTION_WORD2BITS":
                    {
                        string sourceDeviceAddress = sourceDevice.device1;
                        bool contains_startWith_Sqbracket = sourceDeviceAddress.Contains("[");
                        bool contains_endWith_Sqbracket = sourceDeviceAddress.Contains("]");
                        if (contains_startWith_Sqbracket)
                        {
                            sourceDeviceAddress = sourceDeviceAddress.Remove(sourceDeviceAddress.IndexOf('['), 1);
                        }
                        if (contains_endWith_Sqbracket)
                        {
                            sourceDeviceAddress = sourceDeviceAddress.Remove(sourceDeviceAddress.LastIndexOf(']'), 1);
                        }

                        if (sourceDeviceAddress.IndexOf('\t') == -1 && contains_startWith_Sqbracket && contains_endWith_Sqbracket)
                        {
                            // The source must be one for which IsBitDeviceForWLR returns -1,
                            // validated with m_eDataType forced to E_DT_WORD; unlike the other
                            // bracketed checks, this one does not consult the
                            // delValidateDeviceString cache.
                            if (IsBitDeviceForWLR(sourceDeviceAddress) == -1)
                            {
                                Enums.eDataType saveDataType = m_eDataType; //its bcz the same flag is aslso used for validating the string.
                                if (m_eDataType != Enums.eDataType.E_DT_WORD)
                                {
                                    m_eDataType = Enums.eDataType.E_DT_WORD;
                                }
                                validAddress = ValidateDeviceAddress(sourceDeviceAddress);
                                m_eDataType = saveDataType;
                            }
                        }
                        else if (sourceDeviceAddress.Contains("@"))
                        {
                            if (0 == ValidateTemporaryDevice(sourceDeviceAddress))
                            {
                                String string1 = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                throw new error(Enums.eError.E_USER_INPUT, string1);
                            }
                            // A valid temporary source counts as passed and lets the destination
                            // check run.
                            validAddress = true;
                        }

                        if (validAddress)
                        {
                            string destinationDeviceAddress = destinationDevice.device1;
                            contains_startWith_Sqbracket = destinationDeviceAddress.Contains("[");
                            contains_endWith_Sqbracket = destinationDeviceAddress.Contains("]");

                            if (contains_startWith_Sqbracket)
                            {
                                destinationDeviceAddress = destinationDeviceAddress.Remove(destinationDeviceAddress.IndexOf('['), 1);
                            }
                            if (contains_endWith_Sqbracket)
                            {
                                destinationDeviceAddress = destinationDeviceAddress.Remove(destinationDeviceAddress.LastIndexOf(']'), 1);
                            }

                            // Same destination rule as BITS2BITS: cached string check, then the
                            // read-write check, then ValidateDeviceAddress.
                            if (destinationDeviceAddress.IndexOf('\t') == -1 && contains_startWith_Sqbracket && contains_endWith_Sqbracket)
                            {
                                bool isValidString;
                                if (IsDelValidateDeviceStringMap.ContainsKey(destinationDeviceAddress))
                                {
                                    isValidString = IsDelValidateDeviceStringMap[destinationDeviceAddress];
                                }
                                else
                                {
                                    isValidString = delValidateDeviceString(destinationDeviceAddress);
                                    IsDelValidateDeviceStringMap.Add(destinationDeviceAddress, isValidString);
                                }

                                if (isValidString)
                                {
                                    if (Globals.Functions.GlobalFunctions.CheckForReadWriteBitDevice(getDeviceStringFromTagName(destinationDeviceAddress)))
                                    {
                                        validAddress = ValidateDeviceAddress(destinationDeviceAddress);
                                    }
                                    else
                                    {
                                        validAddress = false;
                                    }
                                }
                                else
                                {
                                    validAddress = false;
                                }
                            }
                            else if (destinationDeviceAddress.Contains("@"))
                            {
                                if (0 == ValidateTemporaryDevice(destinationDeviceAddress))
                                {
                                    String string1 = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                    throw new error(Enums.eError.E_USER_INPUT, string1);
                                }
                            }
                        }

                        if (validAddress)
                        {
                            argumentsChecked = 1;
                        }
                    }
                    break;
            }

            // A false validAddress from any branch, or from a functionType with no case, ends here
            // with E_SIGNIFICANT.
            if (validAddress)
            {
                return argumentsChecked;
            }
            else
            {
                String strMessage = xmlResourceManager.GetMLString("IDS_UserSyntaxError_051", "Invalid device");
                throw new error(Enums.eError.E_SIGNIFICANT, strMessage);
            }
        }

        /// <summary>
        /// Emits the operand code for the source and then the destination. A plain device gives
        /// INSTR_DEV_WITHOUT_INTEGER_DATATYPE followed by INSTR_SERVICEDEV with 1. An offset pair
        /// gives INSTR_GETIDXDEVICE for device1, INSTR_DEV_WITH_INTEGER_DATATYPE for device2, then
        /// INSTR_SERVICEDEV with 1. The destination adds a load-immediate of 1 at the end and
        /// registers device1 as written, while the source devices and the destination's device2 are
        /// registered as read.
        /// </summary>
        private void GenerateCodeForBitsConversionFunctions(ArgumentInfo destinationDevice, ArgumentInfo sourceDevice)
        {
            // One DeviceInfo is reused for each emitted instruction, with its device text, access
            // and count set again before each use; separate DeviceInfo objects are handed to
            // AddScriptDevices.
            var deviceInfo = new DeviceInfo();
            if (sourceDevice.isInitialized)
            {
                if (sourceDevice.isOffset)
                {
                    var exprInfo = new ExprInfo(m_bSigned);
                    string message = string.Empty;

                    // Square brackets are stripped only when the launcher is WLR, and the stripped
                    // text is written back into the ArgumentInfo fields; for other launchers the
                    // device strings are emitted as parsed.
                    if (launcher.Equals(Enums.ScriptLauncher.WLR))
                    {
                        if (sourceDevice.device1.Contains("["))
                        {
                            sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.IndexOf('['), 1);
                        }
                        if (sourceDevice.device1.Contains("]"))
                        {
                            sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.LastIndexOf(']'), 1);
                        }
                        if (sourceDevice.device2.Contains("["))
                        {
                            sourceDevice.device2 = sourceDevice.device2.Remove(sourceDevice.device2.IndexOf('['), 1);
                        }
                        if (sourceDevice.device2.Contains("]"))
                        {
                            sourceDevice.device2 = sourceDevice.device2.Remove(sourceDevice.device2.LastIndexOf(']'), 1);
                        }
                    }

                    exprInfo.m_OffsetDevFuncDevices.Add(sourceDevice.device2);
                    exprInfo.m_OffsetDevFuncDevices.Add(sourceDevice.device1);

                    exprInfo.m_nAtribLValue = 3;

                    // device1 is registered as read and emitted with INSTR_GETIDXDEVICE before
                    // device2, so the index instruction always precedes its offset device.
                    deviceInfo.m_sDevice = sourceDevice.device1;
                    deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                    deviceInfo.m_uiDeviceCount = 1;

                    var deviceInfo1 = new DeviceInfo();
                    deviceInfo1.m_sDevice = sourceDevice.device1;
                    deviceInfo1.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                    AddScriptDevices(deviceInfo1);
                    m_pCode.GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_GETIDXDEVICE), 0, deviceInfo);

                    deviceInfo.m_sDevice = sourceDevice.device2;
                    deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                    deviceInfo.m_uiDeviceCount = 1;

                    var deviceInfo2 = new DeviceInfo();
                    deviceInfo2.m_sDevice = sourceDevice.device2;
                    deviceInfo2.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                    AddScriptDevices(deviceInfo2);
                    // device2, the offset device, is emitted with INSTR_DEV_WITH_INTEGER_DATATYPE
                    // after being registered as read.
                    m_pCode.GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_DEV_WITH_INTEGER_DATATYPE), 0, deviceInfo);

                    //to set the addrtype to 1 in order to add the offset device(or) constant to "INSTR_SERVICEDEV"
                    var SrcStackEntry = new StackEntry();
                    SrcStackEntry.m_nType = Enums.eStackType.STACK_INTEGER;
                    SrcStackEntry.m_Info = 1;
                    GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_SERVICEDEV), ref SrcStackEntry);
                }
                else
                {
                    // A plain source with an empty device1 emits nothing for the source.
                    if (!string.IsNullOrEmpty(sourceDevice.device1))
                    {
                        var exprInfo = new ExprInfo(m_bSigned);
                        string message = string.Empty;

                        if (launcher.Equals(Enums.ScriptLauncher.WLR))
                        {
                            if (sourceDevice.device1.Contains("["))
                            {
                                sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.IndexOf('['), 1);
                            }
                            if (sourceDevice.device1.Contains("]"))
                            {
                                sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.LastIndexOf(']'), 1);
                            }
                        }

                        deviceInfo.m_sDevice = sourceDevice.device1;
                        deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                        deviceInfo.m_uiDeviceCount = 1;

                        var deviceInfo2 = new DeviceInfo();
                        deviceInfo2.m_sDevice = sourceDevice.device1;
                        deviceInfo2.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                        AddScriptDevices(deviceInfo2);
                        // A plain source is emitted with INSTR_DEV_WITHOUT_INTEGER_DATATYPE
                        // instead of the index-and-offset pair.
                        m_pCode.GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_DEV_WITHOUT_INTEGER_DATATYPE), 0, deviceInfo);

                        //to set the addrtype to 1 in order to add the offset device(or) constant to "INSTR_SERVICEDEV"
                        var SrcStackEntry = new StackEntry();
                        SrcStackEntry.m_nType = Enums.eStackType.STACK_INTEGER;
                        SrcStackEntry.m_Info = 1;
                        GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_SERVICEDEV), ref SrcStackEntry);
                    }
                }
            }

            if (destinationDevice.isInitialized)
            {
                if (destinationDevice.isOffset)
                {
                    var exprInfo = new ExprInfo(m_bSigned);
                    string message = string.Empty;

                    if (launcher.Equals(Enums.ScriptLauncher.WLR))
                    {
                        if (destinationDevice.device1.Contains("["))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.IndexOf('['), 1);
                        }
                        if (destinationDevice.device1.Contains("]"))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.LastIndexOf(']'), 1);
                        }
                        if (destinationDevice.device2.Contains("["))
                        {
                            destinationDevice.device2 = destinationDevice.device2.Remove(destinationDevice.device2.IndexOf('['), 1);
                        }
                        if (destinationDevice.device2.Contains("]"))
                        {
                            destinationDevice.device2 = destinationDevice.device2.Remove(destinationDevice.device2.LastIndexOf(']'), 1);
                        }
                    }

                    exprInfo.m_OffsetDevFuncDevices.Add(destinationDevice.device2);
                    exprInfo.m_OffsetDevFuncDevices.Add(destinationDevice.device1);

                    exprInfo.m_nAtribLValue = 3;
                    deviceInfo.m_sDevice = destinationDevice.device1;
                    // For an offset destination, device1 is registered and emitted as written,
                    // while the offset device2 stays a read.
                    deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eWRITE;
                    deviceInfo.m_uiDeviceCount = 1;

                    var deviceInfo1 = new DeviceInfo();
                    deviceInfo1.m_sDevice = destinationDevice.device1;
                    deviceInfo1.m_bReadWriteDevice = Enums.eReadWrite.eWRITE;
                    AddScriptDevices(deviceInfo1);
                    m_pCode.GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_GETIDXDEVICE), 0, deviceInfo);

                    deviceInfo.m_sDevice = destinationDevice.device2;
                    deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                    deviceInfo.m_uiDeviceCount = 1;

                    var deviceInfo2 = new DeviceInfo();
                    deviceInfo2.m_sDevice = destinationDevice.device2;
                    deviceInfo2.m_bReadWriteDevice = Enums.eReadWrite.eREAD;
                    AddScriptDevices(deviceInfo2);
                    // The destination's offset device is emitted the same way as the source's,
                    // with INSTR_DEV_WITH_INTEGER_DATATYPE.
                    m_pCode.GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_DEV_WITH_INTEGER_DATATYPE), 0, deviceInfo);

                    var destinationStackEntry = new StackEntry();
                    destinationStackEntry.m_nType = Enums.eStackType.STACK_INTEGER;
                    destinationStackEntry.m_Info = 1;
                    GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_SERVICEDEV), ref destinationStackEntry);

                    // After SERVICEDEV the destination adds a load-immediate of 1, which the
                    // source path does not; the plain destination below ends with the same pair.
                    destinationStackEntry = new StackEntry();
                    destinationStackEntry.m_nType = Enums.eStackType.STACK_INTEGER;
                    destinationStackEntry.m_Info = 1;
                    GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_LOADIMM), ref destinationStackEntry);
                }

                else
                {
                    if (!string.IsNullOrEmpty(destinationDevice.device1))
                    {
                        var exprInfo = new ExprInfo(m_bSigned);
                        string message = string.Empty;
                    }

                    // The plain destination strips brackets under WLR, is registered as written
                    // and is emitted with INSTR_DEV_WITHOUT_INTEGER_DATATYPE.
                    if (launcher.Equals(Enums.ScriptLauncher.WLR))
                    {
                        if (destinationDevice.device1.Contains("["))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.IndexOf('['), 1);
                        }
                        if (destinationDevice.device1.Contains("]"))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.LastIndexOf(']'), 1);
                        }
                    }

                    deviceInfo.m_sDevice = destinationDevice.device1;
                    deviceInfo.m_uiDeviceCount = 1;
                    deviceInfo.m_bReadWriteDevice = Enums.eReadWrite.eWRITE;

                    var deviceInfo2 = new DeviceInfo();
                    deviceInfo2.m_sDevice = destinationDevice.device1;
                    deviceInfo2.m_bReadWriteDevice = Enums.eReadWrite.eWRITE;
                    AddScriptDevices(deviceInfo2);
                    m_pCode.GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_DEV_WITHOUT_INTEGER_DATATYPE), 0, deviceInfo);

                    //to set the addrtype to 1 in order to add the offset device(or) constant to "INSTR_SERVICEDEV"
                    var destinationStackEntry = new StackEntry();
                    destinationStackEntry.m_nType = Enums.eStackType.STACK_INTEGER;
                    destinationStackEntry.m_Info = 1;
                    GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_SERVICEDEV), ref destinationStackEntry);

                    // This trailing load-immediate of 1 is the last instruction of the operand
                    // code and comes before the INSTR_BITSCONVERSION instruction emitted by the
                    // caller.
                    destinationStackEntry = new StackEntry();
                    destinationStackEntry.m_nType = Enums.eStackType.STACK_INTEGER;
                    destinationStackEntry.m_Info = 1;
                    GenerateCode(Convert.ToByte(Enums.InstrCode.INSTR_LOADIMM), ref destinationStackEntry);
                }
            }
        }
    }
}
