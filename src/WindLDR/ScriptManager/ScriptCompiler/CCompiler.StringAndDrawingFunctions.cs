/*
 * Compiles four built-in script functions, STRCAT, STRSTR, LINE and RECTANGLE, from the lexer's
 * token stream into stack code. Each method names its function on the shared m_pScriptFunctionCDC
 * and calls ValidateFunction. It then reads '(' and a comma-separated argument list with NextToken
 * and PushBack, emitting a push for each argument in order as it goes. After the list it pushes
 * the argument count as an integer constant, tells m_pCode that the count plus one entries are on
 * the stack, and emits the function's opcode with m_wCode. STRCAT and STRSTR take only word
 * devices, while LINE and RECTANGLE also take numeric literals checked by position, and every
 * problem is reported by throwing error with a code and a localized message.
 */
using ScriptManager.ScriptCompiler;
using System;
using WindLDR.ScriptManager.Enums;
using ScriptManager.CommonClasses;
using System.Drawing;
using Data;
using ScriptManager;
using WindLDR;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    #region Sq_new_addition
    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Compiles STRCAT(dev, dev, ...). Every argument must be a word device, and the argument
        /// count must exactly equal the function's minimum parameter count.
        /// </summary>
        private void InstrSTRCAT()
        {
            // Holds the text for the error thrown next; it is filled only right before a throw.
            string sZoomTrend = string.Empty;
            // The name is written on the shared descriptor that ValidateFunction receives, and the
            // parameter count and m_wCode read further down come from that same object.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRCAT";
            ValidateFunction(m_pScriptFunctionCDC);
            // The first token after the name must be '('; the char converts to its int code for
            // the comparison.
            if (NextToken() != '(')
            {
                sZoomTrend = "(";
                throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
            }

            // The loop reads comma-separated arguments until it reaches ')'. Each argument emits
            // code that pushes that device before the count is pushed.
            int nIdx = NextToken();
            // An empty list, STRCAT(), skips the loop with a count of 0, which must then equal the
            // minimum; a trailing comma, as in STRCAT(A,), leaves ')' in nIdx and ends the loop
            // with the arguments read so far.
            int nParamCount = 0;
            while (nIdx != ')')
            {

                // An internal word token goes through the offset-device path, restricted to
                // internal word devices.
                if (nIdx == device_token.INTERNAL_WORD)
                {
                    // Unlike the identifier branch, the offset token is not pushed back before
                    // this call; eUseLODI and 66 are passed through unchanged.
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    InstrOFFSETDEVForFilter(ScriptManager.Enums.eOffSetDevInstr.eUseLODI, ref expIdx, ScriptManager.Enums.eDeviceFilter.E_INTERNALWORD_DEVICES, 66);
                }
                else if (nIdx == device_token.DEVICE_ADDRESS)
                {
                    // A new DeviceInfo per argument, so each device gets its own entry in the
                    // device list.
                    DeviceInfo di = new DeviceInfo();
                    // Marks the entry read-write; the flag travels in di to both AddScriptDevices
                    // and GenerateCode.
                    di.m_bReadWriteDevice = 1;
                    // Returns the device token to the lexer so that ParseLValueForFilter can read
                    // the whole device reference, including any index.
                    PushBack();
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    // Both branches pass the same E_INTERNALWORD_DEVICES filter.
                    this.ParseLValueForFilter(ref expIdx, ScriptManager.Enums.eDeviceFilter.E_INTERNALWORD_DEVICES);
                    string _devString = this.GetStrValue();
                    string str = string.Empty;
                    launcher.Equals(ScriptManager.Enums.ScriptLauncher.WNV);

                    // Strips only the first '[' and the last ']' from the device text. For
                    // example, "A[5]" is stored as "A5", and a string without brackets is left
                    // unchanged.
                    if(str.CompareTo("Ethernet/IP(Logix Native Tag)")!=0 || launcher.Equals( ScriptManager.Enums.ScriptLauncher.WLR))
                    {
                        if (_devString.Contains("["))
                        {
                            _devString = _devString.Remove(_devString.IndexOf('['), 1);
                        }
                        if (_devString.Contains("]"))
                        {
                            _devString = _devString.Remove(_devString.LastIndexOf(']'), 1);
                        }
                    }

                    di.m_sDevice = _devString;
                    // The device is recorded in the script's device list before its fetch code is
                    // emitted.
                    AddScriptDevices(di);
                    // Emitted in argument order, so the first device is pushed first and ends up
                    // deepest below the count pushed after the loop.
                    m_pCode.GenerateCode(VCComm2_2.INTERNAL_WORD_GET_INDIRECT, 0, di);
                }
                else
                {
                    // Any other token in argument position, including a literal or a ',', is
                    // rejected as "Word Device" expected.
                    sZoomTrend = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
                }

                // After an argument, only ',' or ')' may follow. A ')' is pushed back so that the
                // loop condition sees it on the next pass.
                nIdx = NextToken();
                if (nIdx == ',')
                {
                    // After a comma the next argument's first token is read here, so the loop body
                    // always starts on an argument's first token.
                    nIdx = NextToken();
                }
                else if (nIdx == ')')
                {
                    PushBack();
                }
                else
                {
                    sZoomTrend = ",";
                    throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
                }

                // The count rises only after an argument's separator is accepted, so nParamCount
                // equals the number of complete arguments read.
                nParamCount++;
            }
            // The count is checked exactly against the minimum, so both too few and too many
            // arguments give "Invalid format".
            if (nParamCount != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                string errorMsg = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                throw new error(C_Error.ERROR_INVALIDFORMAT, errorMsg);
            }
            // The argument count is pushed last so that the called function can find how many
            // operands lie below it. The stack therefore holds nParamCount + 1 entries. For
            // example, three devices give 4.
            StackEntry stack = new StackEntry();
            // Pushed as an INTEGER constant after the devices, so STRCAT(A, B) leaves A, then B,
            // then 2.
            stack.m_nType = C_Token.INTEGER;
            stack.m_Info = nParamCount;
            GenerateCode(VCwMath.PUSH_CONSTANT, ref stack);
            m_pCode.SetNoofArgumentsOnStack((short)(nParamCount + 1));
            // PushBack lets the next NextToken return the ')' the loop ended on once more, so that
            // it can be checked here.
            PushBack();
            if (NextToken() != ')')
            {
                sZoomTrend = ")";
                throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
            }
            // The call is emitted only after the closing ')' and ';' have both been seen.
            if (NextToken() != ';')
            {
                sZoomTrend = ";";
                throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
            }
            m_pCode.GenerateCode((byte)eOpcodes.E_STRCAT, m_pScriptFunctionCDC.m_wCode);
            // STRCAT leaves no result on the stack.
            m_pCode.UpdateStackForFunctionReturningNothing();
        }

        /// <summary>
        /// Compiles STRSTR with the same argument rules as STRCAT: word devices only, and exactly
        /// the minimum count.
        /// </summary>
        private void InstrSTRSTR()
        {
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRSTR";
            ValidateFunction(m_pScriptFunctionCDC);
            string sZoomTrend = string.Empty;
            if (NextToken() != '(')
            {
                sZoomTrend = "(";
                throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
            }

            // Same loop state as STRCAT: nIdx is the current token and nParamCount the number of
            // arguments read.
            int nIdx = NextToken();
            int nParamCount = 0;
            while (nIdx != ')')
            {

                if (nIdx == device_token.INTERNAL_WORD)
                {
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    // Internal word tokens take the offset path with the same internal-word filter
                    // and value 66 as in STRCAT.
                    InstrOFFSETDEVForFilter(ScriptManager.Enums.eOffSetDevInstr.eUseLODI, ref expIdx, ScriptManager.Enums.eDeviceFilter.E_INTERNALWORD_DEVICES, 66);
                }
                else if (nIdx == device_token.DEVICE_ADDRESS)
                {
                    DeviceInfo di = new DeviceInfo();
                    di.m_bReadWriteDevice = 1;
                    // The identifier goes back to the lexer so that ParseLValueForFilter reads the
                    // whole reference from its first token.
                    PushBack();
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    this.ParseLValueForFilter(ref expIdx, ScriptManager.Enums.eDeviceFilter.E_INTERNALWORD_DEVICES);
                    // The text is taken right after the parse and then loses its first '[' and
                    // last ']' before it is stored.
                    string _devString = this.GetStrValue();

                    string str = string.Empty;
                    launcher.Equals(ScriptManager.Enums.ScriptLauncher.WNV);

                    if (str.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals( ScriptManager.Enums.ScriptLauncher.WLR))
                    {
                        if (_devString.Contains("["))
                        {
                            _devString = _devString.Remove(_devString.IndexOf('['), 1);
                        }
                        if (_devString.Contains("]"))
                        {
                            _devString = _devString.Remove(_devString.LastIndexOf(']'), 1);
                        }
                    }

                    di.m_sDevice = _devString;
                    AddScriptDevices(di);
                    // Each device is recorded through AddScriptDevices before its load is emitted,
                    // in argument order.
                    m_pCode.GenerateCode(VCComm2_2.INTERNAL_WORD_GET_INDIRECT, 0, di);
                }
                else
                {
                    // A literal, a ',' or any other token where a device should be stops
                    // compilation here.
                    sZoomTrend = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
                }

                // Only ',' or ')' may follow an argument, and anything else is reported as a
                // missing ','.
                nIdx = NextToken();
                if (nIdx == ',')
                {
                    nIdx = NextToken();
                }
                else if (nIdx == ')')
                {
                    PushBack();
                }
                else
                {
                    sZoomTrend = ",";
                    throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
                }

                // As in STRCAT, an argument is counted only after its separator passes.
                nParamCount++;
            }
            // The count must equal the minimum exactly; neither string function checks a maximum.
            if (nParamCount != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                string errorMsg = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                throw new error(C_Error.ERROR_INVALIDFORMAT, errorMsg);
            }
            
            // The count goes on as one more INTEGER constant, so two devices give two pushes plus
            // the count, and SetNoofArgumentsOnStack records 3.
            StackEntry stack = new StackEntry();
            stack.m_nType = C_Token.INTEGER;
            stack.m_Info = nParamCount;
            GenerateCode(VCwMath.PUSH_CONSTANT, ref stack);
            m_pCode.SetNoofArgumentsOnStack((short)(nParamCount + 1));
            PushBack();
            if (NextToken() != ')')
            {
                sZoomTrend = ")";
                throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
            }
            // STRSTR, like STRCAT, requires the closing ';' itself, while the drawing functions do
            // not read it.
            if (NextToken() != ';')
            {
                sZoomTrend = ";";
                throw new error(C_Error.ERROR_EXPECTED, sZoomTrend);
            }
            // Unlike STRCAT, this ends with SWAP_STACK carrying the function code. It emits no
            // CALL_FUNCTION and makes no stack update for a function that returns nothing.
            m_pCode.GenerateCode((byte)eOpcodes.E_STRSTR, m_pScriptFunctionCDC.m_wCode);
        

        }

        /// <summary>
        /// Compiles LINE. The panel width and height chosen below bound the coordinate arguments to
        /// 0..width-1 and 0..height-1. For example, a 320 x 240 panel allows X 0..319 and Y 0..239.
        /// </summary>
        private void InstrLINE()
        {
            // Any range check below fills sErr and the method throws straight after the switch, so
            // sErr is empty whenever a new argument is checked.
            string sErr = string.Empty;
            int iWidth = 0;
            int iHeight = 0;
            // The line width from argument 4 is kept here for the line-type check of argument 5;
            // if the width is given as a device, this stays 0.0 and any type literal other than 1
            // is then flagged, since 0.0 is neither 1 nor 2.
            double m_iThickness = 0.0;

            WindLDR.ScriptManager.Enums.eOIType oiType = WindLDR.ScriptManager.Enums.eOIType.E_ANONYMOUS;
            // Panel types with the same resolution share one case body; a value that matches no
            // case leaves iWidth and iHeight at 0.
            switch (oiType)
            {
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2G:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GTFT:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GET:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GTFTET:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GVGA:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG3GMM:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG3G08:
                    {
                        iWidth = 800;
                        iHeight = 600;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG2F:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2FC:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2S:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2SC:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG2FVGA:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG3F:
                    {
                        iWidth = 640;
                        iHeight = 480;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG4F:
                    {
                        iWidth = 800;
                        iHeight = 600;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG1F:
                    {
                        iWidth = 300;
                        iHeight = 100;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_FT1A:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;
            }


            // The function must be validated before '(' is read, so that the minimum and maximum
            // parameter counts used after the loop are available.
            this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LINE";
            // ValidateFunction sees FUNCTION_LINE; LINE and RECTANGLE accept either the minimum or
            // the maximum count, unlike the string functions.
            this.ValidateFunction(this.m_pScriptFunctionCDC);

            if (this.NextToken() != '(')
            {
                sErr = "(";
                throw new error(C_Error.ERROR_EXPECTED, sErr);
            }

            // nIdx always holds the first token of the current argument when the loop body starts.
            int nIdx = this.NextToken();
            int nParamCount = 0;
            // bMinus marks a '-' read just before a numeric literal. It is cleared at the end of
            // each argument, so the sign applies only to that one literal.
            int bMinus = 0;
            // The loop ends when nIdx is ')', either at once for LINE() or after the separator
            // check has pushed back the closing ')'.
            while (nIdx != ')')
            {
                // A leading '-' is consumed here and the following token is taken as the value.
                // For example, "-5" becomes a constant of -5.
                if (nIdx == '-')
                {

                    // A device token after '-' also sets bMinus, but the device branches ignore
                    // it, so the device is pushed without negation.
                    nIdx = this.NextToken();

                    bMinus = 1;
                }

                // Token codes -2, -5 and -3 are literal constants, typed below as INTEGER, REAL
                // and CHAR respectively.
                if (nIdx == -2 || nIdx == -3 || nIdx == -5)
                {

                    // A fresh entry per literal: its type follows the token code and its value
                    // comes from GetNumValue.
                    StackEntry con = new StackEntry();

                    // Exactly one of these three branches runs, since the outer test admits only
                    // -2, -3 and -5.
                    if (-2 == nIdx)
                    {
                        con.m_nType = C_Token.INTEGER;
                    }
                    else if (-5 == nIdx)
                    {
                        con.m_nType = C_Token.REAL;
                    }
                    else if (-3 == nIdx)
                    {
                        // A CHAR literal still takes its value from GetNumValue, like the numbers.
                        con.m_nType = C_Token.CHAR;
                    }
                    if (bMinus != 0)
                    {
                        
                        // For example, "-5" gives m_Info -5, which then fails any check whose
                        // lower bound is 0.
                        con.m_Info = -1 * GetNumValue();
                    }
                    else
                    {
                        con.m_Info = GetNumValue();
                    }
                    {

                        // Constants are checked by their position in the argument list: 0 start X,
                        // 1 start Y, 2 end X, 3 end Y, 4 line width, 5 line type, 6 color.
                        switch (nParamCount)
                        {
                            case 0://start x
                                // Only literals reach these checks, so a device in the same
                                // position is pushed unchecked. With a panel 320 wide, 319 passes
                                // and 320 is flagged.
                                if ((con.m_Info < 0) || (con.m_Info > (iWidth - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"START_POINT_X\"_0", "The value of \"Start Point X\" is invalid.");
                                }
                                break;
                            case 1://start y
                                // Start Y is bounded by the height, so on a 300 x 100 panel 99
                                // passes and 100 is flagged.
                                if ((con.m_Info < 0) || (con.m_Info > (iHeight - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"START_POINT_Y\"_0", "The value of \"Start Point Y\" is invalid.");
                                }
                                break;

                            // End Point X is the only argument in this switch that throws at once
                            // when it is out of range.
                            case 2://end x
                                // A value flagged here throws inside the case, with the same code
                                // and text the sErr test after the switch would use.
                                if ((con.m_Info < 0) || (con.m_Info > (iWidth - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"END_POINT_X\"_I_0", "The value of \"End Point X\" is invalid.");
                                    throw new error(C_Error.ERROR_INVALIDRANGE, sErr);
                                }
                                break;
                            case 3://end y
                                // End Y uses the height bound too, so on a 320 x 240 panel 240 is
                                // rejected.
                                if ((con.m_Info < 0) || (con.m_Info > (iHeight - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"END_POINT_Y\"_I_0", "The value of \"End Point Y\" is invalid.");
                                }
                                break;
                            // Line width is kept so that the line-type check in the next argument
                            // can use it. The only widths accepted are 1, 2, 3 and 5.
                            case 4://m_iThickness
                                // Stored even when invalid, though an invalid width throws before
                                // argument 5 is read.
                                m_iThickness = con.m_Info;
                                if (m_iThickness != 1 && m_iThickness != 2 && m_iThickness != 3 && m_iThickness != 5)
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_WIDTH\"_IS_0", "The value of \"Line Width\" is invalid.");
                                }
                                break;
                            // Line type must be 1..6, and any type other than 1 needs a width of 1
                            // or 2. For example, width 3 with type 2 is flagged.
                            case 5:
                                // Widths 1 and 2 accept any type 1..6, while with width 3 or 5
                                // only type 1 passes; for example, width 5 with type 1 is
                                // accepted.
                                if ((con.m_Info < 1) || (con.m_Info > 6))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_TYPE\"_IS__0", "The value of \"Line Type\" is invalid.");
                                }
                                else if (m_iThickness != 1 && m_iThickness != 2 && con.m_Info != 1)
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_TYPE\"_IS__0", "The value of \"Line Type\" is invalid.");
                                }
                                break;
                            case 6://m_cColor
                                // The color index must be 0..247.
                                if ((con.m_Info < 0) || (con.m_Info > 247))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"COLOR\"_IS_INVA_0", "The value of \"Color\" is invalid.");
                                }
                                break;
                        }

                        // Arguments past position 6 match no case and are pushed without a check.
                        if (sErr.Length > 0)
                        {
                            throw new error(C_Error.ERROR_INVALIDRANGE, sErr);
                        }

                        // A literal is pushed only after it passes the range checks.
                        GenerateCode(VCwMath.PUSH_CONSTANT, ref con);
                    }

                }
                else if (nIdx == device_token.READ_WRITE_WORD)
                {
                    // Identifiers are read as devices through the read-word filter, not the
                    // internal-word filter the string functions use.
                    DeviceInfo di = new DeviceInfo();
                    di.m_bReadWriteDevice = 1;
                    // The identifier is handed back so that ParseLValue reads the full reference
                    // starting from it.
                    PushBack();
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    this.ParseLValue(ref expIdx, WindLDR.ScriptManager.Enums.eDeviceFilter.E_READ_WORD_DEVICES);
                    string _devString = this.GetStrValue();
                    {

                        // ParseLValue leaving m_eDeviceType at the enum's default value counts as
                        // no word device and is rejected.
                        if (default(eDeviceType) == expIdx.m_eDeviceType)
                        {
                            sErr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            // Thrown with EXPECTED and the "Word Device" text, the same as for an
                            // unset type after the offset path below.
                            throw new error(C_Error.ERROR_EXPECTED, sErr);
                        }
                    }
                    string str = string.Empty;
                    launcher.Equals(ScriptManager.Enums.ScriptLauncher.WNV);
                   
                    if(str.CompareTo("Ethernet/IP(Logix Native Tag)")!=0 || launcher.Equals( ScriptManager.Enums.ScriptLauncher.WLR))    
                    {
                        if (_devString.Contains("["))
                        {
                            _devString = _devString.Remove(_devString.IndexOf('['), 1);
                        }
                        if (_devString.Contains("]"))
                        {
                            _devString = _devString.Remove(_devString.LastIndexOf(']'), 1);
                        }
                    }

                    // di carries the stripped name into both the script's device list and the
                    // emitted load.
                    di.m_sDevice = _devString;
                    AddScriptDevices(di);
                    // The device fetch is emitted as opcode 0, unlike the
                    // INTERNAL_WORD_GET_INDIRECT used by STRCAT and STRSTR.
                    m_pCode.GenerateCode(0, 0, di);

                }
                else if (nIdx == device_token.INTERNAL_WORD)
                {
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    // The offset path here takes no device filter, unlike STRCAT and STRSTR, and
                    // only the default-type check below guards it.
                    InstrOFFSETDEV(WindLDR.ScriptManager.Enums.eOffSetDevInstr.eUseLODI, ref expIdx);
                    {

                        if (default(eDeviceType) == expIdx.m_eDeviceType)
                        {
                            sErr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            throw new error(C_Error.ERROR_EXPECTED, sErr);
                        }
                    }
                }

                // A token that matches none of the three branches emits nothing, but it still
                // counts as an argument once this separator check passes.
                nIdx = this.NextToken();
                if (nIdx == ',')
                {
                    // After a comma the next argument's first token is loaded for the next pass,
                    // and bMinus is cleared below before that pass.
                    nIdx = this.NextToken();
                }
                else if (nIdx == ')')
                {
                    this.PushBack();
                }
                else
                {
                    sErr = ",";
                    throw new error(C_Error.ERROR_EXPECTED, sErr);
                }

                // Counted after the separator, so nParamCount is also the switch position of the
                // next argument.
                nParamCount++;

                bMinus = 0;
            }			// end while
            // The argument count must equal either the minimum or the maximum parameter count. Any
            // count in between is rejected.
            if (nParamCount != m_pScriptFunctionCDC.m_nMinNoofParameters
                && nParamCount != m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string tmp = xmlResourceManager.GetMLString("NUMBER_OF_ARGUMENTS_MUST_BE_{0_0", "(Number of Arguments must be {0} or {1})");
                tmp = string.Format(tmp, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                // Thrown with ERROR_INVALIDFORMAT, which shares its numeric code with the range
                // errors above.
                throw new error(C_Error.ERROR_INVALIDFORMAT, tmp);
            }

            // For example, seven arguments push the constant 7 and record 8 entries on the stack.
            StackEntry stack = new StackEntry();
            stack.m_nType = C_Token.INTEGER;
            stack.m_Info = nParamCount;
            GenerateCode(VCwMath.PUSH_CONSTANT, ref stack);
            m_pCode.SetNoofArgumentsOnStack((short)(nParamCount + 1));
            // The ')' that ended the loop is read again and dropped, and no ';' is checked here,
            // unlike the string functions.
            PushBack();
            nIdx = NextToken();

            // LINE is emitted as opcode 56 with the function code, and it leaves no result on the
            // stack.
            m_pCode.GenerateCode(56, m_pScriptFunctionCDC.m_wCode);

            m_pCode.UpdateStackForFunctionReturningNothing();
            
        }

        /// <summary>
        /// Compiles RECTANGLE. It follows the same parsing and sign handling as LINE, with extra
        /// positional arguments for colors, pattern and corners.
        /// </summary>
        private void InstrRECTANGLE()
        {
            // RECTANGLE keeps the same error, width and sign variables as LINE, and it checks
            // eleven literal positions, 0 to 10.
            string sErr = string.Empty;
            int iWidth = 0;
            int iHeight = 0;
            double m_iThickness = 0.0;

            WindLDR.ScriptManager.Enums.eOIType oiType = WindLDR.ScriptManager.Enums.eOIType.E_ANONYMOUS;
            launcher.Equals(ScriptManager.Enums.ScriptLauncher.WNV);
            // The panel sizes are the same as in LINE for the same panel types.
            switch (oiType)
            {
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2G:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GTFT:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GET:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GTFTET:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2GVGA:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG3GMM:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG3G08:
                    {
                        iWidth = 800;
                        iHeight = 600;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG2F:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2FC:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2S:
                case WindLDR.ScriptManager.Enums.eOIType.E_HG2SC:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG2FVGA:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG3F:
                    {
                        iWidth = 640;
                        iHeight = 480;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG4F:
                    {
                        iWidth = 800;
                        iHeight = 600;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_HG1F:
                    {
                        iWidth = 300;
                        iHeight = 100;
                    }
                    break;

                case WindLDR.ScriptManager.Enums.eOIType.E_FT1A:
                    {
                        iWidth = 320;
                        iHeight = 240;
                    }
                    break;
            }

            this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_RECTANGLE";
            this.ValidateFunction(this.m_pScriptFunctionCDC);

            if (this.NextToken() != '(')
            {
                sErr = "(";
                throw new error(C_Error.ERROR_EXPECTED, sErr);
            }

            // nIdx starts on the first argument's token; an empty list skips the loop with a count
            // of 0.
            int nIdx = this.NextToken();
            int nParamCount = 0;
            int bMinus = 0;
            // Loop and separator handling match LINE, so a trailing comma or an unrecognized token
            // behaves the same way.
            while (nIdx != ')')
            {
                if (nIdx == '-')
                {

                    // The '-' is consumed, and the sign is kept in bMinus until the end of this
                    // argument.
                    nIdx = this.NextToken();

                    bMinus = 1;
                }
                if (nIdx == -2 || nIdx == -3 || nIdx == -5)
                {

                    StackEntry con = new StackEntry();

                    if (-2 == nIdx)
                    {
                        con.m_nType = C_Token.INTEGER;
                    }
                    else if (-5 == nIdx)
                    {
                        con.m_nType = C_Token.REAL;
                    }
                    else if (-3 == nIdx)
                    {
                        con.m_nType = C_Token.CHAR;
                    }
                    if (bMinus != 0)
                    {
                        // Every checked position rejects a negative value, so a negated literal
                        // passes only beyond position 10, where no check runs.
                        con.m_Info = -1 * GetNumValue();
                    }
                    else
                    {

                        con.m_Info = GetNumValue();
                    }



                    {

                        // Positions 0 to 3 are the corner points, 4 the width, 5 the line type, 6
                        // and 7 the colours, 8 the pattern, 9 the corner mode and 10 the cut-off
                        // size.
                        switch (nParamCount)
                        {
                            case 0://start x
                                // With a 640 x 480 panel, start X 639 passes and 640 is flagged.
                                if ((con.m_Info < 0) || (con.m_Info > (iWidth - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"START_POINT_X\"_0", "The value of \"Start Point X\" is invalid.");
                                }
                                break;
                            case 1://start y
                                // Start Y uses the height bound, so on a 320 x 240 panel 239
                                // passes and 240 is flagged.
                                if ((con.m_Info < 0) || (con.m_Info > (iHeight - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"START_POINT_Y\"_0", "The value of \"Start Point Y\" is invalid.");
                                }
                                break;

                            case 2://end x
                                if ((con.m_Info < 0) || (con.m_Info > (iWidth - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"END_POINT_X\"_I_0", "The value of \"End Point X\" is invalid.");
                                    // End X throws at once, as in LINE, while the other positions
                                    // go through sErr after the switch.
                                    throw new error(C_Error.ERROR_INVALIDRANGE, sErr);
                                }
                                break;
                            case 3://end y
                                // End Y is bounded the same way, to 0..iHeight-1.
                                if ((con.m_Info < 0) || (con.m_Info > (iHeight - 1)))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"END_POINT_Y\"_I_0", "The value of \"End Point Y\" is invalid.");
                                }
                                break;
                            // For a rectangle the accepted line widths are only 1, 3 and 5; width
                            // 2 is not allowed, unlike LINE.
                            case 4://m_iThickness
                                // Width 2 is flagged here, so a RECTANGLE with width 2 throws
                                // before its line type is read.
                                m_iThickness = con.m_Info;
                                if (m_iThickness != 1 && m_iThickness != 3 && m_iThickness != 5)
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_WIDTH\"_IS_0", "The value of \"Line Width\" is invalid.");
                                }
                                break;
                            // A line type other than 1 is only accepted together with line width
                            // 1.
                            case 5:
                                if ((con.m_Info < 1) || (con.m_Info > 6))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_TYPE\"_IS__0", "The value of \"Line Type\" is invalid.");
                                }
                                else if (m_iThickness != 1 && con.m_Info != 1)
                                {
                                    // For example, width 3 with type 1 passes, but width 3 with
                                    // type 2 is flagged.
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LINE_TYPE\"_IS__0", "The value of \"Line Type\" is invalid.");
                                }
                                break;
                            // The fore and back color indexes share the 0..247 range.
                            case 6://m_cForeColor
                                // Colour index 247 passes and 248 is flagged.
                                if ((con.m_Info < 0) || (con.m_Info > 247))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"FORE_COLOR\"_IS_0", "The value of \"Fore Color\" is invalid.");
                                }
                                break;
                            case 7://m_cBackColor
                                if ((con.m_Info < 0) || (con.m_Info > 247))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"BACK_COLOR\"_IS_0", "The value of \"Back Color\" is invalid.");
                                }
                                break;
                            // The only pattern values accepted are 0, 2, 3, 4 and 7 through 13.
                            case 8://Pattern
                                // For example, 1, 5 and 6 are rejected while 7 passes.
                                if ((con.m_Info != 0) && (con.m_Info != 2) && (con.m_Info != 3) && (con.m_Info != 4) && (con.m_Info != 7) && (con.m_Info != 8) && (con.m_Info != 9) && (con.m_Info != 10) && (con.m_Info != 11) && (con.m_Info != 12) && (con.m_Info != 13))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"PATTERN\"_IS_IN_0", "The value of \"Pattern\" is invalid.");
                                }
                                break;
                            // The corner mode must be 0, 1 or 2.
                            case 9://round corner
                                if (con.m_Info != 0 && con.m_Info != 1 && con.m_Info != 2)
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"CUT_OFF_SIZE\"__0", "The value of \"Cut off size\" is invalid.");
                                }
                                break;
                            // The cut-off size must be 0..200 and must also not exceed the panel
                            // width or height. For example, on a 300 x 100 panel, 150 passes the
                            // first check but fails the second.
                            case 10://number of round corner
                                // A negative size or one above 200 is flagged first, so 250 fails
                                // here on any panel.
                                if ((con.m_Info < 0) || (con.m_Info > 200))
                                {
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"CUT_OFF_SIZE\"__1", "The value of \"Cut off size\" is invalid.");
                                }
                                else if ((con.m_Info > iWidth) || (con.m_Info > iHeight))
                                {
                                    // Reached only after 0..200 passes: 120 on a 320 x 240 panel
                                    // passes both checks, while 120 with a height of 100 fails
                                    // here.
                                    sErr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"CUT_OFF_SIZE\"__0", "The value of \"Cut off size\" is invalid.");
                                }
                                break;
                        }

                        // Positions beyond 10 match no case, so they reach this test with sErr
                        // still empty and are pushed.
                        if (sErr.Length > 0)
                        {
                            throw new error(C_Error.ERROR_INVALIDRANGE, sErr);
                        }

                        GenerateCode(VCwMath.PUSH_CONSTANT, ref con);

                    }

                }
                else if (nIdx == device_token.READ_WRITE_WORD)
                {
                    DeviceInfo di = new DeviceInfo();
                    di.m_bReadWriteDevice = 1;
                    PushBack();
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    // Identifiers use the read-word filter, as in LINE.
                    this.ParseLValue(ref expIdx, WindLDR.ScriptManager.Enums.eDeviceFilter.E_READ_WORD_DEVICES);
                    string _devString = this.GetStrValue();
                    {

                        // An unset device type after ParseLValue is reported as a missing word
                        // device.
                        if (default(eDeviceType) == expIdx.m_eDeviceType)
                        {
                            sErr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            throw new error(C_Error.ERROR_EXPECTED, sErr);
                        }
                    }
                    string s = string.Empty;
                    launcher.Equals(ScriptManager.Enums.ScriptLauncher.WNV);
                    if (s.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptManager.Enums.ScriptLauncher.WLR))
                    {
                        if (_devString.Contains("["))
                        {
                            _devString = _devString.Remove(_devString.IndexOf('['), 1);
                        }
                        if (_devString.Contains("]"))
                        {
                            _devString = _devString.Remove(_devString.LastIndexOf(']'), 1);
                        }
                    }
                    di.m_sDevice = _devString;
                    // The stripped name goes into the device list before the load that uses it.
                    AddScriptDevices(di);
                    m_pCode.GenerateCode(0, 0, di);

                }
                else if (nIdx == device_token.INTERNAL_WORD)
                {
                    ExprInfo expIdx = new ExprInfo(m_bSigned);
                    // The offset reference takes no filter, and an unset device type afterwards is
                    // rejected as a missing word device.
                    InstrOFFSETDEV(WindLDR.ScriptManager.Enums.eOffSetDevInstr.eUseLODI, ref expIdx);
                    {

                        if (default(eDeviceType) == expIdx.m_eDeviceType)
                        {
                            sErr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            throw new error(C_Error.ERROR_EXPECTED, sErr);
                        }
                    }
                }

                // Separator rule as in LINE: after ',' the next argument is read, a ')' is pushed
                // back, and anything else reports a missing ','.
                nIdx = this.NextToken();
                if (nIdx == ',')
                {
                    nIdx = this.NextToken();
                }
                else if (nIdx == ')')
                {
                    this.PushBack();
                }
                else
                {
                    sErr = ",";
                    throw new error(C_Error.ERROR_EXPECTED, sErr);
                }

                nParamCount++;

                bMinus = 0;
            }			// end while
            // Any count other than the minimum or the maximum fails, including counts between
            // them, and the message shows both numbers through {0} and {1}.
            if (nParamCount != m_pScriptFunctionCDC.m_nMinNoofParameters
                && nParamCount != m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string tmp = xmlResourceManager.GetMLString("NUMBER_OF_ARGUMENTS_MUST_BE_{0_0", "(Number of Arguments must be {0} or {1})");
                tmp = string.Format(tmp, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(C_Error.ERROR_INVALIDFORMAT, tmp);
            }

            StackEntry stack = new StackEntry();
            stack.m_nType = C_Token.INTEGER;
            stack.m_Info = nParamCount;
            // The count constant is pushed after all arguments, so eleven arguments push 11 and
            // record 12 entries.
            GenerateCode(VCwMath.PUSH_CONSTANT, ref stack);
            m_pCode.SetNoofArgumentsOnStack((short)(nParamCount + 1));
            // Re-reads the closing ')' and discards it; no ';' is read here.
            PushBack();
            nIdx = NextToken();

            // RECTANGLE is emitted as opcode 57 with the function code, and it leaves no result on
            // the stack.
            m_pCode.GenerateCode(57, m_pScriptFunctionCDC.m_wCode);

            m_pCode.UpdateStackForFunctionReturningNothing();
           

        }
    }
    #endregion
}
