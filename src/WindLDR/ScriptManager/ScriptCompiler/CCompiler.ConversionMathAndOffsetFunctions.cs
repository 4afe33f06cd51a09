/*
 * Parses calls to script conversion, math and OFFSET functions and emits their instruction code
 * through m_pCode. Each function stores its name in the shared descriptor m_pScriptFunctionCDC and
 * validates it. It then consumes '(' operands ')' ';' from the token stream, throwing an error
 * object that names the expected token at the first mismatch. Operands become eDEV codes, or for
 * an OFFSET operand the codes InstrOFFSETDEV emits; these are followed by an argument-count table
 * entry, a stack-argument count and finally the function's own instruction. The OFFSET parsers
 * validate a local descriptor so the caller's limits stay intact, and return the two device names
 * they read through the ExprInfo passed by reference.
 */
using ScriptManager.ScriptCompiler;
using System;
using ScriptManager.CommonClasses;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        /********** <Start BIN2BCD Instruction> **********/
        void InstrBIN2BCD()
        {
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIN2BCD";                    // set function name
            // ValidateFunction receives the descriptor only after its name is set. The minimum and
            // maximum parameter counts and m_wCode read later in this method come from that same
            // shared descriptor.
            ValidateFunction(m_pScriptFunctionCDC);
            // strerror carries either the bare expected symbol or a localized message into each
            // thrown error.
            string strerror = new string(String.Empty.ToCharArray());
            // The call must open with '('. Any other token stops compilation with an error whose
            // message is just the missing symbol.
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // Counts operands as they are parsed. The count is checked against the descriptor's
            // limits only after the whole list is read, so operand eDEV codes are already
            // generated when the count check runs.
            int i_count_param = 0;
            // Each pass reads one operand and its separator. Example BIN2BCD(D0, D2): pass 1
            // parses D0 and consumes ','. Pass 2 parses D2, sees ')' and pushes it back. Pass 3
            // reads that ')' and breaks, leaving the count at 2. An empty list '()' breaks on the
            // first pass with 0, and a trailing comma as in '(D0,)' ends with 1.
            while (true)
            {
                // Reading ')' here both ends the list and consumes the parenthesis, which is why
                // it is pushed back again after the loop.
                if (NextToken() == ')')
                {
                    break;
                }
                // A fresh DeviceInfo is made for each operand, and every operand of this function
                // is registered as read-only.
                DeviceInfo stDeviceInfo = new DeviceInfo();
                stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                // Returns the token just tested, so it can be reread either as the OFFSET keyword
                // or as the start of an ordinary device.
                PushBack();
                // ExprInfo starts from the compiler's current signedness flag and is filled in by
                // whichever parser handles the operand.
                ExprInfo exprinfo = new ExprInfo(m_bSigned);
                // An OFFSET call used as an operand goes to InstrOFFSETDEV in eUseLODI mode. That
                // mode emits its own code and marks exprinfo with ATT_LVAL_OFFSETFUNC.
                if (Token.TK_OFFSETFUNCTION == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref exprinfo);
                }
                else
                {
                    // Not an OFFSET call, so step back and let ParseLValue read the operand from
                    // its first token, restricted to readable word devices.
                    PushBack();
                    ParseLValue(ref exprinfo, eDeviceFilter.E_READ_WORD_DEVICES);
                }
                // A bit-type operand is rejected with the localized 'Word Device' message. The
                // type tested comes from whichever parser filled exprinfo.
                if ((int)eDeviceType.E_DEVICETYPE_BIT == (int)exprinfo.m_eDeviceType)
                {
                    strerror = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    throw new error(Error_Code.OTHERERROR, strerror);
                }
                // The operand's text is fetched right after the operand is parsed, before the
                // separator token is read.
                String strDevice = GetStrValue();
                // After an operand only ',' or ')' may follow. A ')' is pushed back so the next
                // pass reads it and breaks; anything else throws with ',' as the expected token.
                int iToken = NextToken();
                if (iToken != ',')
                {
                    if (iToken != ')')
                    {
                        strerror = ",";
                        throw new error(Error_Code.OTHERERROR, strerror);
                    }
                    PushBack();
                }
                // OFFSET operands skip this block because InstrOFFSETDEV has already emitted
                // eENDIS and eOFFSETDEV for them. Only plain devices are registered and get an
                // eDEV code here.
                if ((int)AttributeLValue.ATT_LVAL_OFFSETFUNC != exprinfo.m_nAtribLValue)
                {
                    string MPorLauncher = String.Empty;
                    if (MPorLauncher.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                        || launcher.Equals(ScriptLauncher.WLR))
                    {
                        // Removes the first '[' and the last ']' from the device text, so D[10]
                        // becomes D10. Text without brackets is unchanged, and at most one of each
                        // bracket is removed.
                        if (strDevice.Contains("["))
                        {
                            strDevice = strDevice.Remove((strDevice.IndexOf('[')), 1);
                        }
                        if (strDevice.Contains("]"))
                        {
                            strDevice = strDevice.Remove(strDevice.LastIndexOf(']'), 1);
                        }
                    }
                    // The stripped name is the one both recorded by AddScriptDevices and carried
                    // in the eDEV code.
                    stDeviceInfo.m_sDevice = strDevice;
                    AddScriptDevices(stDeviceInfo);
                    m_pCode.GenerateCode(eInstruction.eDEV, 0x0, stDeviceInfo);    // code for device
                }
                // Plain and OFFSET operands both count toward the parameter total.
                i_count_param++;
            }
            // Both limits come from the shared descriptor and are formatted into the message. For
            // example, limits 1 and 2 produce 'from 1 to 2'.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                // if not correct devices are used
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);// error no. of parameters
            }
            // After the operand codes, a table entry carrying the operand count is generated; for
            // BIN2BCD(D0, D2) m_Info is 2.
            StackEntry Arg = new StackEntry();
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;   // arguments passed
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // For this conversion the stack-argument count is fixed at 2 whatever the operand
            // count. MIN and MAX below use the operand count plus one instead.
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // pass no of arguments on stack
            // Restores the ')' consumed when the loop broke, so the check below can read it again.
            PushBack();
            if (NextToken() != ')')
            {
                // The error here is raised only if the token before the pushed-back position is
                // not ')'.
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end of parsing function
            if (NextToken() != ';')
            {
                // The statement must end with ';' before the function's instruction is generated.
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // The function's own instruction is emitted last, after all operand codes and the
            // count entry, using the code word held in the shared descriptor.
            m_pCode.GenerateCode(eInstruction.eBIN2BCD, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End BIN2BCD Instruction> **********/

        /********** <Start BCD2BIN Instruction> **********/
        void InstrBCD2BIN()
        {
            string strerror = new string(String.Empty.ToCharArray());
            // The name has to be in place before ValidateFunction, which receives the shared
            // descriptor.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BCD2BIN";                   // set function name to BCD2BIN
            ValidateFunction(m_pScriptFunctionCDC);
            // A missing '(' throws with that symbol as the message.
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int i_count_param = 0;
            // Same operand loop as in InstrBIN2BCD. A single operand such as (D0) runs two passes;
            // the second reads the pushed-back ')' and breaks with a count of 1.
            while (true)
            {
                if (NextToken() == ')')
                {
                    break;
                }
                DeviceInfo stDeviceInfo = new DeviceInfo();
                stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                PushBack();
                ExprInfo exprinfo = new ExprInfo(m_bSigned);
                // OFFSET operands are delegated to InstrOFFSETDEV in eUseLODI mode, which
                // generates their code itself.
                if (Token.TK_OFFSETFUNCTION == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref exprinfo);
                }
                else
                {
                    PushBack();
                    // Ordinary operands are limited to readable word devices.
                    ParseLValue(ref exprinfo, eDeviceFilter.E_READ_WORD_DEVICES);
                }
                // Bit devices are refused even when they came through the OFFSET path.
                if ((int)eDeviceType.E_DEVICETYPE_BIT == (int)exprinfo.m_eDeviceType)
                {
                    strerror = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    throw new error(Error_Code.OTHERERROR, strerror);
                }
                String strDevice = GetStrValue();
                // A ')' after an operand is returned to the stream so the next pass ends the loop;
                // any token other than ',' or ')' throws.
                int iToken = NextToken();
                if (iToken != ',')
                {
                    if (iToken != ')')
                    {
                        strerror = ",";
                        throw new error(Error_Code.OTHERERROR, strerror);
                    }
                    PushBack();
                }
                // Skipped for OFFSET operands, whose code InstrOFFSETDEV already produced.
                if ((int)AttributeLValue.ATT_LVAL_OFFSETFUNC != exprinfo.m_nAtribLValue)
                {
                    string MPorLauncher = String.Empty;
                    if (MPorLauncher.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                        || launcher.Equals(ScriptLauncher.WLR))
                    {
                        // Strips one '[' and one ']' from the name, turning D[4] into D4.
                        if (strDevice.Contains("["))
                        {
                            strDevice = strDevice.Remove((strDevice.IndexOf('[')), 1);
                        }
                        if (strDevice.Contains("]"))
                        {
                            strDevice = strDevice.Remove(strDevice.LastIndexOf(']'), 1);
                        }
                    }
                    stDeviceInfo.m_sDevice = strDevice;
                    // The device is recorded for the script and then its eDEV code is generated,
                    // in that order for each operand.
                    AddScriptDevices(stDeviceInfo);
                    m_pCode.GenerateCode(eInstruction.eDEV, 0x0, stDeviceInfo);
                }
                i_count_param++;
            }
            // The operand count must lie within the shared descriptor's inclusive range.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            StackEntry Arg = new StackEntry();         // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // The table entry records how many operands were parsed; (D0) gives 1.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Fixed at 2, as in the other single-value conversions in this file.
            m_pCode.SetNoofArgumentsOnStack((byte)2);    // set the no of device pushed on stack
            // The loop already consumed ')', so it is pushed back for the explicit check below.
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // Emitted only after ')' and ';' are confirmed.
            m_pCode.GenerateCode(eInstruction.eBCD2BIN, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End BCD2BIN Instruction> **********/

        /********** <Start MIN Instruction> **********/
        void InstrMIN()
        {
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MIN";
            ValidateFunction(m_pScriptFunctionCDC);
            // Not incremented here. The whole operand list is handled by ProcessWordFunction,
            // whose return value replaces this zero.
            int i_count_param = 0;
            string strerror = new string(String.Empty.ToCharArray());
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // The first token after '(' is read here and handed to ProcessWordFunction, which
            // returns how many operands it read.
            int iToken = NextToken();
            i_count_param = ProcessWordFunction(iToken);
            // The returned count must lie between the descriptor's minimum and maximum inclusive,
            // or ERRORCODE_PARAM_COUNT is thrown with both limits in the message.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            StackEntry Arg = new StackEntry();
            // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // Example MIN(D0, D2, D4): the table entry carries 3.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Unlike the conversion functions, the stack count depends on the operands: 3 operands
            // give 4 and 2 operands give 3.
            m_pCode.SetNoofArgumentsOnStack((short)(i_count_param + 1)); // set the no of device pushed on stack
            // Steps back one token so the closing ')' can be read and checked.
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eMIN is generated after the ';' check, with the code word from the shared
            // descriptor.
            m_pCode.GenerateCode(eInstruction.eMIN, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End MIN Instruction> **********/

        /********** <Start MAX Instruction> **********/

        void InstrMAX()
        {
            // Name set first because ValidateFunction reads the descriptor it is given.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MAX";   // set function name is MAX
            ValidateFunction(m_pScriptFunctionCDC);
            string strerror = new string(String.Empty.ToCharArray());
            int i_count_param = 0;
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int iToken = NextToken();

            // ProcessWordFunction parses the operands starting with the token already read and
            // returns their count.
            i_count_param = ProcessWordFunction(iToken);
            // The count is checked against the descriptor's inclusive range.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            StackEntry Arg = new StackEntry();
            // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // For MAX(D0, D2) the table entry carries 2.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Operand count plus one, so two operands give 3.
            m_pCode.SetNoofArgumentsOnStack((short)(i_count_param + 1)); // set the no of device pushed on stack
            // Steps back one token so the ')' test below reads the closing parenthesis.
            PushBack();

            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eMAX is emitted last, once the statement is known to end with ';'.
            m_pCode.GenerateCode(eInstruction.eMAX, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End MAX Instruction> **********/

        /********** <Start FLOAT2BIN Instruction> **********/
        void InstrFLOAT2BIN()
        {
            string strerror = new string(String.Empty.ToCharArray());
            // The shared descriptor's name must be set before ValidateFunction is called.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_FLOAT2BIN";                   // set function name to FLOAT2BIN
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int i_count_param = 0;
            // Operand loop identical to InstrBIN2BCD's: each pass parses one operand, and the pass
            // that reads ')' first ends the loop.
            while (true)
            {
                if (NextToken() == ')')
                {
                    break;
                }
                DeviceInfo stDeviceInfo = new DeviceInfo();
                stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                PushBack();
                ExprInfo exprinfo = new ExprInfo(m_bSigned);
                // An OFFSET operand is parsed and code-generated by InstrOFFSETDEV in eUseLODI
                // mode.
                if (Token.TK_OFFSETFUNCTION == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref exprinfo);
                }
                else
                {
                    PushBack();
                    // Other operands must be readable word devices.
                    ParseLValue(ref exprinfo, eDeviceFilter.E_READ_WORD_DEVICES);
                }
                // A bit device here throws the localized 'Word Device' error.
                if ((int)eDeviceType.E_DEVICETYPE_BIT == (int)exprinfo.m_eDeviceType)
                {
                    strerror = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    throw new error(Error_Code.OTHERERROR, strerror);
                }
                String strDevice = GetStrValue();
                int iToken = NextToken();
                // Only ',' continues the list; ')' is returned to the stream so the next pass can
                // end the loop.
                if (iToken != ',')
                {
                    if (iToken != ')')
                    {
                        strerror = ",";
                        throw new error(Error_Code.OTHERERROR, strerror);
                    }
                    PushBack();
                }
                // Only plain devices reach this block; OFFSET operands already have their codes.
                if ((int)AttributeLValue.ATT_LVAL_OFFSETFUNC != exprinfo.m_nAtribLValue)
                {
                    string MPorLauncher = String.Empty;
                    if (MPorLauncher.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                        || launcher.Equals(ScriptLauncher.WLR))
                    {
                        // Removes one '[' and one ']', so D[20] is recorded as D20.
                        if (strDevice.Contains("["))
                        {
                            strDevice = strDevice.Remove((strDevice.IndexOf('[')), 1);
                        }
                        if (strDevice.Contains("]"))
                        {
                            strDevice = strDevice.Remove(strDevice.LastIndexOf(']'), 1);
                        }
                    }
                    stDeviceInfo.m_sDevice = strDevice;
                    AddScriptDevices(stDeviceInfo);
                    // Each plain operand yields one eDEV code carrying the stripped name.
                    m_pCode.GenerateCode(eInstruction.eDEV, 0x0, stDeviceInfo);
                }
                i_count_param++;
            }
            // Rejects counts outside the descriptor's minimum to maximum.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            StackEntry Arg = new StackEntry(); // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // Records the number of operands parsed in the table entry.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Fixed at 2 regardless of operand count.
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // set the no of device pushed on stack
            // The loop's break consumed ')', so it is put back for the check below.
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eFLOAT2BIN follows all operand codes and the count entry.
            m_pCode.GenerateCode(eInstruction.eFLOAT2BIN, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End FLOAT2BIN Instruction> **********/

        /********** <Start BIN2FLOAT Instruction> **********/
        void InstrBIN2FLOAT()
        {
            string strerror = new string(String.Empty.ToCharArray());
            // The descriptor name is set before validation, as in the other functions.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIN2FLOAT";          // set function name to BIN2FLOAT
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int i_count_param = 0;
            // Same operand loop as the other conversions. For (D0, D2) the loop runs three passes
            // and ends with a count of 2.
            while (true)
            {
                if (NextToken() == ')')
                {
                    break;
                }
                DeviceInfo stDeviceInfo = new DeviceInfo();
                stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                PushBack();
                ExprInfo exprinfo = new ExprInfo(m_bSigned);
                // OFFSET operands go through InstrOFFSETDEV in eUseLODI mode.
                if (Token.TK_OFFSETFUNCTION == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref exprinfo);
                }
                else
                {
                    PushBack();
                    // Ordinary operands are parsed with the readable-word filter.
                    ParseLValue(ref exprinfo, eDeviceFilter.E_READ_WORD_DEVICES);
                }
                if ((int)eDeviceType.E_DEVICETYPE_BIT == (int)exprinfo.m_eDeviceType)
                {
                    strerror = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    throw new error(Error_Code.OTHERERROR, strerror);
                }
                String strDevice = GetStrValue();
                int iToken = NextToken();
                // Any token other than ',' or ')' after an operand throws. A ')' is pushed back so
                // the next pass ends the list.
                if (iToken != ',')
                {
                    if (iToken != ')')
                    {
                        strerror = ")";
                        throw new error(Error_Code.OTHERERROR, strerror);
                    }
                    PushBack();
                }
                // No eDEV code for an OFFSET operand, since InstrOFFSETDEV produced its codes.
                if ((int)AttributeLValue.ATT_LVAL_OFFSETFUNC != exprinfo.m_nAtribLValue)
                {
                    string MPorLauncher = String.Empty;
                    if (MPorLauncher.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                        || launcher.Equals(ScriptLauncher.WLR))
                    {
                        // One '[' and one ']' are removed from the name, so D[6] becomes D6.
                        if (strDevice.Contains("["))
                        {
                            strDevice = strDevice.Remove((strDevice.IndexOf('[')), 1);
                        }
                        if (strDevice.Contains("]"))
                        {
                            strDevice = strDevice.Remove(strDevice.LastIndexOf(']'), 1);
                        }
                    }
                    stDeviceInfo.m_sDevice = strDevice;
                    AddScriptDevices(stDeviceInfo);
                    m_pCode.GenerateCode(eInstruction.eDEV, 0x0, stDeviceInfo);
                }
                i_count_param++;
            }
            // The parsed count must fall inside the descriptor's range.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            StackEntry Arg = new StackEntry();
            // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Fixed at 2, matching FLOAT2BIN.
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // set the no of device pushed on stack
            // Puts back the ')' taken by the loop so it can be checked.
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eBIN2FLOAT is emitted only after the ';' terminator is read.
            m_pCode.GenerateCode(eInstruction.eBIN2FLOAT, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End BIN2FLOAT Instruction> **********/

        /********** <Start OFFSETDEV Instruction> **********/
        void InstrOFFSETDEV(eOffSetDevInstr eDevInstr, ref ExprInfo type)
        {
            string strerror = new string(String.Empty.ToCharArray());
            // Clearing first means a normal return leaves exactly two names in the list: the first
            // operand, then the second.
            type.m_OffsetDevFuncDevices.Clear();
            // A local descriptor is validated instead of m_pScriptFunctionCDC. An OFFSET nested in
            // another function's operand list therefore leaves that function's name, limits and
            // m_wCode untouched.
            CScriptFunctionCDC pScriptFunctionCDC = new CScriptFunctionCDC();
            pScriptFunctionCDC.m_sFunctionName = "FUNCTION_OFFSET";    // set function name
            ValidateFunction(pScriptFunctionCDC);
            // When called from the operand loops above, the OFFSET keyword has already been read,
            // so only '(' is expected here.
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // Receives the second operand's parse, so type keeps the result for the first operand.
            ExprInfo exprinfo = new ExprInfo(m_bSigned);
            int iWhichDevice = 0;
            // ParseOffsetFunctionDevice returns 0 when the operand does not match the filter. In
            // eUseLODI mode any device is accepted as the first operand. Other modes try
            // read-write word devices first and fall back to read-write bit devices.
            if (eDevInstr == eOffSetDevInstr.eUseLODI)
            {
                iWhichDevice = ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_ALL_DEVICES);
            }
            else
            {
                // First parameter checking
                iWhichDevice = ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_READWRITE_WORD_DEVICES);
                if (iWhichDevice == 0)
                {
                    iWhichDevice = ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_READWRITE_BIT_DEVICES);
                }
            }
            string strFirstDevice;
            // If every attempt returned 0, 'Invalid device' is thrown to the output window.
            if (iWhichDevice != 0)
            {
                strFirstDevice = GetStrValue();
            }
            else
            {
                strerror = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                throw new error(Error_Code.OUTPUTWINDOWERROR, strerror);
            }
            // The two operands must be separated by a comma.
            if (NextToken() != ',')
            {
                strerror = ",";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // Storing parameter checking
            iWhichDevice = ParseOffsetFunctionDevice(ref exprinfo, eDeviceFilter.E_READWRITE_WORD_DEVICES);
            // The second operand must be a word device. Read-write is tried first, then read-only,
            // and a second 0 result throws 'Invalid device'.
            if (iWhichDevice == 0)
            {
                iWhichDevice = ParseOffsetFunctionDevice(ref exprinfo, eDeviceFilter.E_READ_WORD_DEVICES);
            }
            string strOtherDevice;
            if (iWhichDevice != 0)
            {
                strOtherDevice = GetStrValue();
            }
            else
            {
                string strMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                throw new error(Error_Code.OUTPUTWINDOWERROR, strMsg);
            }
            // The call closes with ')'. No ';' is checked here, because the caller handles what
            // follows.
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // The stack-argument count is set to 1 for the OFFSET expression.
            m_pCode.SetNoofArgumentsOnStack(1);
            string MPorLauncher1 = String.Empty;
            if (MPorLauncher1.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                || launcher.Equals(ScriptLauncher.WLR))
            {
                // Strips one '[' and one ']' from each name, so D[0] and D[2] become D0 and D2.
                if (strFirstDevice.Contains("["))
                {
                    strFirstDevice = strFirstDevice.Remove((strFirstDevice.IndexOf('[')), 1);
                }
                if (strFirstDevice.Contains("]"))
                {
                    strFirstDevice = strFirstDevice.Remove(strFirstDevice.LastIndexOf(']'), 1);
                }
                if (strOtherDevice.Contains("["))
                {
                    strOtherDevice = strOtherDevice.Remove((strOtherDevice.IndexOf('[')), 1);
                }
                if (strOtherDevice.Contains("]"))
                {
                    strOtherDevice = strOtherDevice.Remove(strOtherDevice.LastIndexOf(']'), 1);
                }
            }
            // Index 0 holds the first operand and index 1 the second.
            type.m_OffsetDevFuncDevices.Add(strFirstDevice);
            type.m_OffsetDevFuncDevices.Add(strOtherDevice);
            // This attribute makes the operand loops above skip their own eDEV emission for this
            // operand.
            type.m_nAtribLValue = (int)WindLDR.ScriptManager.Enums.AttributeLValue.ATT_LVAL_OFFSETFUNC;
            DeviceInfo stDeviceInfo = new DeviceInfo();
            // Only eUseLODI mode emits code. In other modes, the two names and the attribute left
            // in type are the whole result.
            if (eDevInstr == eOffSetDevInstr.eUseLODI)
            {
                string MPorLauncher2 = String.Empty;
                if (MPorLauncher2.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                    || launcher.Equals(ScriptLauncher.WLR))
                {
                    if (strFirstDevice.Contains("["))
                    {
                        strFirstDevice = strFirstDevice.Remove((strFirstDevice.IndexOf('[')), 1);
                    }
                    if (strFirstDevice.Contains("]"))
                    {
                        strFirstDevice = strFirstDevice.Remove(strFirstDevice.LastIndexOf(']'), 1);
                    }
                    if (strOtherDevice.Contains("["))
                    {
                        strOtherDevice = strOtherDevice.Remove((strOtherDevice.IndexOf('[')), 1);
                    }
                    if (strOtherDevice.Contains("]"))
                    {
                        strOtherDevice = strOtherDevice.Remove(strOtherDevice.LastIndexOf(']'), 1);
                    }
                }
                // Both codes mark their device as read. eENDIS carries the first operand and
                // eOFFSETDEV the second, in that order.
                stDeviceInfo.m_sDevice = strFirstDevice;
                stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                m_pCode.GenerateCode(eInstruction.eENDIS, 0x0, stDeviceInfo); // code for first parameter of OFFSET Function
                stDeviceInfo.m_sDevice = strOtherDevice;
                stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                m_pCode.GenerateCode(eInstruction.eOFFSETDEV, 0x0, stDeviceInfo); // code for second parameter of OFFSET function
            }
        }
        /********** <End OFFSETDEV Instruction> **********/

        /********** <Start OFFSETDEVForFilter Instruction> **********/
        void InstrOFFSETDEVForFilter(eOffSetDevInstr eDevInstr, ref ExprInfo type, eDeviceFilter a_eDeviceFilter, int iINSTRUCTION)
        {
            string strerror = new string(String.Empty.ToCharArray());
            // Cleared so that exactly two names, first operand then second, are present after a
            // normal return.
            type.m_OffsetDevFuncDevices.Clear();
            // A local descriptor keeps the shared one, and any enclosing function's settings in
            // it, unchanged.
            CScriptFunctionCDC pScriptFunctionCDC = new CScriptFunctionCDC();
            pScriptFunctionCDC.m_sFunctionName = "FUNCTION_OFFSET";    // set function name
            ValidateFunction(pScriptFunctionCDC);
            // Only '(' may follow the OFFSET keyword.
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }

            ExprInfo exprinfo = new ExprInfo(m_bSigned);

            // First parameter checking
            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_ALL_DEVICES))
            {
                strerror = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                throw new error(Error_Code.OUTPUTWINDOWERROR, strerror);
            }
            // Steps back so the same operand is parsed again, now against the narrower
            // internal-word filter. Every check in this method requires a return of exactly 1, not
            // merely nonzero as in InstrOFFSETDEV.
            PushBack();

            // An operand that passed the any-device check but fails this one gets the 'Warning:'
            // prefix and ERRORCODE_PARAM_COUNT, unlike the output-window error above.
            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_INTERNALWORD_DEVICES))
            {
                strerror = xmlResourceManager.GetMLString("WARNING:_0", "Warning:") + xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strerror);
            }

            // When the caller asks for read-write internal words, the first operand is parsed a
            // third time against that stricter filter.
            if (a_eDeviceFilter == eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES)
            {
                PushBack();
                if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES))
                {
                    strerror = xmlResourceManager.GetMLString("WARNING:_0", "Warning:") + xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strerror);
                }
            }

            // Read after the last successful parse of the first operand.
            string strFirstDevice = GetStrValue();

            // A comma must separate the two operands.
            if (NextToken() != ',')
            {
                strerror = ",";
                throw new error(Error_Code.OTHERERROR, strerror);
            }

            // Storing parameter checking
            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_ALL_DEVICES))
            {
                strerror = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                throw new error(Error_Code.OUTPUTWINDOWERROR, strerror);
            }
            // The second operand gets the same any-device then internal-word check, without the
            // read-write step. It is parsed into type as well.
            PushBack();

            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.E_INTERNALWORD_DEVICES))
            {
                strerror = xmlResourceManager.GetMLString("WARNING:_0", "Warning:") + xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strerror);
            }

            // The second operand's text, taken after its internal-word check.
            string strOtherDevice = GetStrValue();

            // The call must close with ')'. No ';' is required here.
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // One stack argument is set for the OFFSET expression.
            m_pCode.SetNoofArgumentsOnStack(1);


            string MPorLauncher1 = String.Empty;
            if (MPorLauncher1.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                || launcher.Equals(ScriptLauncher.WLR))
            {
                // One '[' and one ']' are removed from each name, so D[8] becomes D8.
                if (strFirstDevice.Contains("["))
                {
                    strFirstDevice = strFirstDevice.Remove((strFirstDevice.IndexOf('[')), 1);
                }
                if (strFirstDevice.Contains("]"))
                {
                    strFirstDevice = strFirstDevice.Remove(strFirstDevice.LastIndexOf(']'), 1);
                }
                if (strOtherDevice.Contains("["))
                {
                    strOtherDevice = strOtherDevice.Remove((strOtherDevice.IndexOf('[')), 1);
                }
                if (strOtherDevice.Contains("]"))
                {
                    strOtherDevice = strOtherDevice.Remove(strOtherDevice.LastIndexOf(']'), 1);
                }
            }

            // The first operand's name is stored at index 0 and the second's at index 1.
            type.m_OffsetDevFuncDevices.Add(strFirstDevice);
            type.m_OffsetDevFuncDevices.Add(strOtherDevice);
            // Marks type as an OFFSET result.
            type.m_nAtribLValue = (int)WindLDR.ScriptManager.Enums.AttributeLValue.ATT_LVAL_OFFSETFUNC;
            DeviceInfo stDeviceInfo = new DeviceInfo();

            // Code is generated only in eUseLODI mode; otherwise the names and attribute in type
            // are all the caller gets.
            if (eDevInstr == eOffSetDevInstr.eUseLODI)
            {
                string MPorLauncher2 = String.Empty;
                if (MPorLauncher2.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                    || launcher.Equals(ScriptLauncher.WLR))
                {
                    if (strFirstDevice.Contains("["))
                    {
                        strFirstDevice = strFirstDevice.Remove((strFirstDevice.IndexOf('[')), 1);
                    }
                    if (strFirstDevice.Contains("]"))
                    {
                        strFirstDevice = strFirstDevice.Remove(strFirstDevice.LastIndexOf(']'), 1);
                    }
                    if (strOtherDevice.Contains("["))
                    {
                        strOtherDevice = strOtherDevice.Remove((strOtherDevice.IndexOf('[')), 1);
                    }
                    if (strOtherDevice.Contains("]"))
                    {
                        strOtherDevice = strOtherDevice.Remove(strOtherDevice.LastIndexOf(']'), 1);
                    }
                }
                stDeviceInfo.m_sDevice = strFirstDevice;

                // The first operand is flagged read-write only when the caller requested
                // read-write internal words; otherwise it is read-only. The second operand is
                // always read.
                if (a_eDeviceFilter == eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES)
                {
                    stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eReadWrite;
                }
                else
                {
                    stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                }
                // The caller's iINSTRUCTION, cast to byte, is the opcode for the first operand in
                // place of eENDIS. The second operand still uses eOFFSETDEV.
                m_pCode.GenerateCode((byte)iINSTRUCTION, 0x0, stDeviceInfo); // code for first parameter of OFFSET Function
                stDeviceInfo.m_sDevice = strOtherDevice;
                stDeviceInfo.m_bReadWriteDevice = (byte)eOperationsOnDevice.eRead;
                m_pCode.GenerateCode(eInstruction.eOFFSETDEV, 0x0, stDeviceInfo); // code for second parameter of OFFSET function
            }
        }
        /********** <End OFFSETDEVForFilter Instruction> **********/

        /********** <Start SIN Instruction> **********/
        void InstrSIN()
        {
            string strerror = new string(String.Empty.ToCharArray());
            // Name stored in the shared descriptor before ValidateFunction is called.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_SIN";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int iToken = NextToken();
            // ProcessWordFunction parses the operand list starting from the token just read and
            // returns the count.
            int i_count_param = ProcessWordFunction(iToken);
            // A count outside the descriptor's inclusive range throws ERRORCODE_PARAM_COUNT.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            // set arguments passed is correct way
            StackEntry Arg = new StackEntry();
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // The table entry carries the operand count; SIN(D0) gives 1.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Fixed at 2, unlike MIN and MAX.
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // set the no of device pushed on stack
            // Steps back one token so the ')' check reads the closing parenthesis.
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eSIN is emitted after ';' is confirmed.
            m_pCode.GenerateCode(eInstruction.eSIN, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End SIN Instruction> **********/

        /********** <Start COS Instruction> **********/
        void InstrCOS()
        {
            // Name set first so ValidateFunction sees it.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_COS";
            ValidateFunction(m_pScriptFunctionCDC);
            string strerror = new string(String.Empty.ToCharArray());
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int iToken = NextToken();
            // Operand count as returned by ProcessWordFunction.
            int i_count_param = ProcessWordFunction(iToken);
            // Must lie within the descriptor's minimum and maximum.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            StackEntry Arg = new StackEntry();
            // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // For COS(D0) the table entry carries 1.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Fixed at 2 regardless of the count.
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // set the no of device pushed on stack
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function

            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eCOS comes last, after the ')' and ';' checks.
            m_pCode.GenerateCode(eInstruction.eCOS, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End COS Instruction> **********/

        /********** <Start TAN Instruction> **********/
        void InstrTAN()
        {
            // Name stored before validation.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_TAN";
            ValidateFunction(m_pScriptFunctionCDC);
            string strerror = new string(String.Empty.ToCharArray());
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int iToken = NextToken();
            // ProcessWordFunction returns the number of operands it parsed.
            int i_count_param = ProcessWordFunction(iToken);
            // The same inclusive range check as the other functions, using the shared descriptor's
            // limits.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }
            StackEntry Arg = new StackEntry();
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;   // arguments passed
            // The table entry holds the parsed count.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // pass no of arguments on stack
            // One token is put back so the closing ')' is read by the check below.
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end of parsing function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eTAN is generated once the statement terminator is read.
            m_pCode.GenerateCode(eInstruction.eTAN, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End TAN Instruction> **********/

        /********** <Start ROOT Instruction> **********/
        void InstrROOT()
        {
            string strerror = new string(String.Empty.ToCharArray());
            // The name must be set before ValidateFunction receives the descriptor.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ROOT";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int iToken = NextToken();

            // The operand list after '(' is parsed by ProcessWordFunction, which returns its
            // length.
            int i_count_param = ProcessWordFunction(iToken);
            // Counts outside the descriptor's inclusive range throw.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);
            }

            StackEntry Arg = new StackEntry();         // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // The table entry records the operand count.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Fixed at 2, like the other single-value math functions.
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // set the no of device pushed on stack
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function

            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eROOT is emitted after the closing ')' and ';'.
            m_pCode.GenerateCode(eInstruction.eROOT, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End ROOT Instruction> **********/

        /********** <Start EXP Instruction> **********/
        void InstrEXP()
        {
            string strerror = new string(String.Empty.ToCharArray());
            // Name set before ValidateFunction, as in the other functions here.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_EXP";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != '(')
            {
                strerror = "(";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            int iToken = NextToken();
            // ProcessWordFunction reads the operands and returns their number.
            int i_count_param = ProcessWordFunction(iToken);
            // The count is validated against the shared descriptor's limits.
            if (i_count_param < m_pScriptFunctionCDC.m_nMinNoofParameters ||
                    i_count_param > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                // if not correct devices are used
                string strMsg = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
                string strMessage = string.Empty;
                strMessage = string.Format(strMsg, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                throw new error(Error_Code.ERRORCODE_PARAM_COUNT, strMessage);

            }
            StackEntry Arg = new StackEntry();
            // set arguments passed is correct way
            Arg.m_nType = (int)eStackEntryType.E_TABLEENTRY;
            // The table entry carries the parsed count; EXP(D0) gives 1.
            Arg.m_Info = i_count_param;
            GenerateCode(0, ref Arg);
            // Fixed at 2 regardless of operand count.
            m_pCode.SetNoofArgumentsOnStack((byte)2);     // set the no of device pushed on stack
            // Returns one token to the stream so ')' can be verified.
            PushBack();
            if (NextToken() != ')')
            {
                strerror = ")";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // end function
            if (NextToken() != ';')
            {
                strerror = ";";
                throw new error(Error_Code.OTHERERROR, strerror);
            }
            // eEXP is emitted last, after the ';' terminator is confirmed.
            m_pCode.GenerateCode(eInstruction.eEXP, m_pScriptFunctionCDC.m_wCode);
        }
        /********** <End EXP Instruction> **********/
    }
}
