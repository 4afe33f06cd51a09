/*
 * Compiles script source into the current CCode target, checking each construct against
 * instruction metadata as it parses. Compile drives a whole run: it loads the instruction table
 * for the launcher, calls Parse, closes the code with a final instruction, sorts the labels, and
 * turns any thrown error into a report sent through ThrowError. The parsing helpers read tokens
 * with NextToken and hand a token back with PushBack when it belongs to the caller, so the order
 * of those calls decides what the next parser sees. Device names met while parsing are collected
 * in listOfDeviceInfo, and symbol lookups share one reusable Symbol object.
 */
using System;
using ScriptManager.CommonClasses;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptClasses;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Folds a constant expression of terms joined by '+' or '-' into one value and type,
        /// written back into ct at the end. The first term seeds the accumulators through the
        /// default branch, so the operator before it is never applied. Every later term must have
        /// the same type as the running value, or error -4 is thrown. Example: integers 2 + 3 - 1
        /// seed nValue with 2 and tipC with E_INTEGER, then give 5, then 4.
        /// </summary>
        void ExprStatica(ref ExprInfo ct)
        {
            ExprInfo c1 = new ExprInfo(m_bSigned);
            double dValue = 0;
            sbyte cValue = 0;
            int nValue = 0;
            // tipC holds the type of the running value and is taken from the first term.
            int tipC = 0;
            // op holds the operator read before the current term and starts as '+'.
            int op = '+';
            string str = string.Empty;
            while (true)
            {
                // c1 is reused for every term, so each call overwrites the previous term's fields.
                TermenStatic(ref c1);

                switch (tipC)
                {
                    case (int)eStackEntryType.E_REAL:
                        if (c1.m_nAtribTip != (int)eStackEntryType.E_REAL)
                        {
                            str = xmlResourceManager.GetMLString("REAL_TYPE_EXPECTED_0", "real type expected");
                            throw new error(-4, str);
                        }
                        switch (op)
                        {
                            case '+':
                                dValue += c1.m_dAttribValue;
                                break;
                            case '-':
                                dValue -= c1.m_dAttribValue;
                                break;
                        }
                        break;

                    case (int)eStackEntryType.E_INTEGER:
                        if (c1.m_nAtribTip != (int)eStackEntryType.E_INTEGER)
                        {
                            str = xmlResourceManager.GetMLString("INTEGER_TYPE_EXPECTED_0", "integer type expected");
                            throw new error(-4, str);
                        }
                        switch (op)
                        {
                            case '+':
                                nValue += c1.m_nAttribValue;
                                break;
                            case '-':
                                nValue -= c1.m_nAttribValue;
                                break;
                        }
                        break;

                    // Char terms may only be added; a '-' between two char terms throws instead of
                    // subtracting.
                    case (int)eStackEntryType.E_CHAR:
                        if (c1.m_nAtribTip != tipC)
                        {
                            str = xmlResourceManager.GetMLString("CHAR_TYPE_EXPECTED_0", "char type expected");
                            throw new error(-4, str);
                        }
                        switch (op)
                        {
                            case '+':
                                cValue += c1.m_cAttribValue;
                                break;
                            case '-':
                                str = xmlResourceManager.GetMLString("CANT_SUBSTRACT_TWO_STRINGS_0", "Cant substract two strings");
                                throw new error(-4, str);
                        }
                        break;

                    // Reached for the first term: the term's value and type become the running
                    // result.
                    default:
                        cValue = c1.m_cAttribValue;
                        dValue = c1.m_dAttribValue;
                        nValue = c1.m_nAttribValue;
                        tipC = c1.m_nAtribTip;
                        break;
                }

                // Any token other than '+' or '-' ends the expression and is handed back with
                // PushBack, so the caller reads it next.
                int cod1 = NextToken();
                if ((cod1 != '+') && (cod1 != '-')) {
                    PushBack();
                    break;
                }
                op = cod1;
            }

            // All three value fields are copied, but only the one matching m_nAtribTip is
            // meaningful to the caller.
            ct.m_dAttribValue = dValue;
            ct.m_cAttribValue = cValue;
            ct.m_nAttribValue = nValue;
            ct.m_nAtribTip = tipC;
        }

        /// <summary>
        /// Parses statements one after another with Instr until NextToken returns 0, which ends the
        /// loop. Any other token is pushed back so the next Instr call starts on it.
        /// </summary>
        void InstrParser()
        {
            while (true)
            {
                Instr();
                if (NextToken() != 0)
                    PushBack();
                else
                    break;
            }
        }

        void ParseBlock(Symbol simbb)
        {
            // The block's start address is taken before any of its instructions are generated, so
            // it points at the block's first instruction.
            simbb.m_nAdrStart = m_pCode.GetCurCodePos();
            InstrParser();
        }


        /// <summary>
        /// Parses the arguments of a word function up to its closing parenthesis, generating code
        /// for each, and returns how many it read. iVal is the first token of the list; each
        /// argument is a constant, an OFFSET form or an identifier naming a word device, optionally
        /// after '-'. The closing ')' is pushed back, so the caller consumes it. Example: for the
        /// list "D0, 5)" the loop runs twice and returns 2.
        /// </summary>
        int ProcessWordFunction(int iVal)
        {
            int offset = 0;
            string str;
            // bParam marks a leading minus on the current argument and is cleared after each
            // argument.
            int bParam = 0;
            string sMessage = string.Empty;

            while (iVal != ')')
            {
                //for negative values;
                if (iVal == '-')
                {
                    // After a minus the real argument token is read, so "-5" is handled as the
                    // constant 5 with the flag set.
                    bParam = 1;
                    iVal = NextToken();
                }
                if (iVal == Keyword.SDTYP_FUNC_OFFSET)
                {
                    //validate for OFFSETDEV
                    ExprInfo ei1 = new ExprInfo(m_bSigned);
                    // An OFFSET argument is parsed by InstrOFFSETDEV and is accepted only when it
                    // resolves to a device type; the minus flag has no effect on it.
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref ei1);
                    if (ei1.m_eDeviceType == eDeviceType.E_INVALID_DEVICETYPE)
                    {
                        sMessage = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                        throw new error(Keyword.SDTYP_ERR_NOWDEV, sMessage);
                    }
                }
                else
                {
                    switch (iVal)
                    {
                        // Float constants are always rejected as out of range in a word function.
                        case (int)eTokenId.T_FLOATCONST:
                            {
                                sMessage = xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                                throw new error(Keyword.SDTYP_ERR_SYNTAX, sMessage);
                            }

                        case Keyword.SDTYP_CONST_CHAR:
                        case Keyword.SDTYP_CONST_LONG:
                        case Keyword.SDTYP_CONST_INTEGER:
                            {
                                // The constant is first checked against the data type, then
                                // wrapped in a stack entry whose type follows the token kind.
                                ValidateWordFunctionValueAgainstDataType(iVal);
                                StackEntry se = new StackEntry();
                                if (Keyword.SDTYP_CONST_INTEGER == iVal)
                                {
                                    se.m_nType = (int)eStackEntryType.E_INTEGER;
                                }
                                else if (Keyword.SDTYP_CONST_CHAR == iVal)
                                {
                                    se.m_nType = (int)eStackEntryType.E_CHAR;
                                }
                                else if (Keyword.SDTYP_CONST_LONG == iVal)
                                {
                                    se.m_nType = (int)eStackEntryType.E_LONG;
                                }
                                if (bParam != 0)
                                {
                                    // The minus flag negates the value before the range check, so
                                    // "-5" is checked and emitted as -5.
                                    se.m_Info = -1 * GetNumValue();
                                }
                                else
                                {
                                    se.m_Info = GetNumValue();
                                }

                                // ValidateValueForDataType returns 0 when the value falls outside
                                // the range of the code target's data type, which throws.
                                if (ValidateValueForDataType(m_pCode.m_eDataType, se.m_Info) == 0)
                                {
                                    sMessage = xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                                    throw new error(Keyword.SDTYP_ERR_SYNTAX, sMessage);
                                }
                                // Emits the constant as one argument of the function call.
                                GenerateCode(0, ref se);
                            }
                            break;

                        case Keyword.SDTYP_IDEN:
                            {
                                DeviceInfo dif1 = new DeviceInfo();
                                dif1.m_bReadWriteDevice = 1;
                                // The identifier is pushed back so that ParseLValue reads it again
                                // itself, filtered to readable word devices.
                                PushBack();
                                ExprInfo exp = new ExprInfo(m_bSigned);
                                ParseLValue(ref exp, eDeviceFilter.E_READ_WORD_DEVICES);

                                // GetStrValue returns the text of the last token read, here the
                                // device name.
                                str = GetStrValue();
                                if (exp.m_eDeviceType == eDeviceType.E_INVALID_DEVICETYPE)
                                {
                                    sMessage = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device ");
                                    throw new error(Keyword.SDTYP_ERR_NOWDEV, sMessage);
                                }
                                else
                                {
                                    //remove brackets from string if not nv native tag string
                                    string tempString = string.Empty;
                                    if (tempString.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 ||
                                            ScriptLauncher.WLR.Equals(launcher))
                                    {

                                        // Only the first '[' and the last ']' are removed, so
                                        // "[D10]" becomes "D10".
                                        if (str.Contains("["))
                                            str = str.Remove(str.IndexOf('['), 1);
                                        if (str.Contains("]"))
                                            str = str.Remove(str.LastIndexOf(']'), 1);
                                    }

                                    dif1.m_sDevice = str;

                                    //add the device to the list in case of word dev.
                                    AddScriptDevices(dif1);

                                    // The device is recorded in the device list and emitted with
                                    // its read-write flag set to 1.
                                    m_pCode.GenerateCode(0, 0, dif1);
                                }
                            }
                            break;
                        default:
                            {
                                // A keyword in place of an argument throws a word-device error;
                                // other tokens pass here without generating code.
                                if (IsKeyWord(iVal)) // if any identifier - key word or user variable or user created function
                                {
                                    sMessage = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                                    throw new error(Keyword.SDTYP_ERR_NOWDEV, sMessage);
                                }
                            }
                            break;
                    }
                }
                // After each argument a ',' moves to the next token, a ')' is pushed back so the
                // while condition ends the loop, and anything else throws a ',' expected error.
                iVal = NextToken();
                if (iVal != ',')
                {
                    if (iVal != ')')
                        throw new error(Keyword.SDTYP_ERR_NOLP, ",");
                    else
                        PushBack();
                }
                else
                {
                    iVal = NextToken();
                }

                ++offset;
                bParam = 0;
            }

            return offset;
        }
        /// <summary>
        /// Swaps in another code target and returns the previous one; the caller restores it by
        /// passing the returned object back, and every GenerateCode call in between writes to the
        /// new target.
        /// </summary>
        public CCode Redirect(CCode code)
        {
            CCode cr = m_pCode;
            m_pCode = code;
            return cr;
        }

        public int Compile()
        {
            // Returns 1 on success and 0 when an error was thrown during the run.
            int retValue = 1;
            // Launchers other than WLR and WNV leave scriptInstructionDataSet as it was before
            // this call.
            switch (launcher)
            {
                case ScriptLauncher.WLR:
                    scriptInstructionDataSet = cfgManager.WLRScriptInstructions;
                    break;
                case ScriptLauncher.WNV:
                    scriptInstructionDataSet = cfgManager.WNVScriptInstructions;
                    break;
            }


            // A fresh function-description object is made for each compile, so no lookup data
            // carries over from a previous run.
            m_pScriptFunctionCDC = new global::ScriptManager.ScriptCompiler.CScriptFunctionCDC();
            try
            {
                Parse();

                // When parsing set a return label, it is inserted under its decimal text, for
                // example 7 becomes "7", right before the closing instruction, so jumps to it land
                // there; either way GenerateCode(25) ends the code.
                if (m_iReturnLabel != 0)
                {
                    string label = String.Format("{0}", m_iReturnLabel);
                    InsertLabel(ref label);
                    GenerateCode(25);
                }
                else
                {
                    GenerateCode(25);
                }
                // Labels are sorted only after all code has been generated.
                m_pCode.SortLable();
                retValue = 1;
            }
            catch (error e)
            {
                // On failure the script code is replaced with an empty object, so ScriptCode
                // exposes no partial result; ThrowError only reports and does not throw again.
                scriptCode = new global::ScriptManager.CommonClasses.ScriptCode();
                ThrowError(e.m_nType, e.m_sData);
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// Method to add scrip devices to the script's device list.
        /// </summary>
        /// <param name="a_DeviceInfo">device structure</param>
        private void AddScriptDevices(DeviceInfo a_DeviceInfo)
        {
            // The list is created on the first device; no duplicate check is made, so the same
            // name can be added more than once.
            if (listOfDeviceInfo == null)
            {
                listOfDeviceInfo = new List<DeviceInfo>();
            }
            listOfDeviceInfo.Add(a_DeviceInfo);
        }

        /// <summary>
        /// Compile replaces this object with an empty one after a failed run.
        /// </summary>
        public global::ScriptManager.ScriptInterfaces.IScriptCode ScriptCode
        {
            get { return scriptCode; }
        }

        /// <summary>
        /// Same line number that ThrowError puts into each report.
        /// </summary>
        public int GetLineNo()
        {
            return LineNo();
        }

        /// <summary>
        /// Looks up the function named in m_sFunctionName in the ScriptInstruction table and fills
        /// in its return value, parameter counts, PLC flags, display name and allowed data types.
        /// Returns 1 when a row matched and 0 when there are no tables or no match, in which case
        /// the object is left unchanged.
        /// </summary>
        int ReadScriptFunctionData(ref global::ScriptManager.ScriptCompiler.CScriptFunctionCDC m_pScriptFunctionCDC)
        {
            int retValue = 0;

            string functionName = m_pScriptFunctionCDC.m_sFunctionName ?? string.Empty;
            // Single quotes are doubled so a name such as O'K becomes the filter Key = 'O''K',
            // which DataTable.Select reads as a literal; a null name is searched as the empty
            // string.
            string scriptFunction = "Key = '" + functionName.Replace("'", "''") + "'";

            DataRow[] dataRow = null;

            if (scriptInstructionDataSet.Tables.Count > 0)
            {
                // Only the first matching row is used from here on.
                dataRow = scriptInstructionDataSet.Tables["ScriptInstruction"].Select(scriptFunction);
            }
            
            if (dataRow != null && dataRow.Length > 0)
            {
                m_pScriptFunctionCDC.m_iReturnValue = Convert.ToInt32(dataRow[0]["ReturnValue"]);
                // The parameter counts are parsed from the column text as 16-bit integers;
                // non-numeric text throws a FormatException.
                m_pScriptFunctionCDC.m_nMinNoofParameters = Convert.ToInt16(dataRow[0]["MinNoOfParamaters"].ToString());
                m_pScriptFunctionCDC.m_nMaxNoofParameters = Convert.ToInt16(dataRow[0]["MaxNoOfParamaters"].ToString());

                // The FT1A flag is false only when the current PLC is an FT1A and the column reads
                // exactly "False"; on any other PLC it is true whatever the column holds.
                if (WindLDR.Globals.Functions.GlobalFunctions.IsFT1A(WindLDR.Globals.Functions.GlobalFunctions.PLCType) && dataRow[0]["UseFT1A"].ToString() == "False")
                {
                    m_pScriptFunctionCDC.m_bUseFT1A = false;
                }
                else
                {
                    m_pScriptFunctionCDC.m_bUseFT1A = true;
                }

                // Same rule for FC6A: false only for an FC6A PLC whose column reads exactly
                // "False".
                if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType) && dataRow[0]["UseFC6A"].ToString() == "False")
                {
                    m_pScriptFunctionCDC.m_bUseFC6A = false;
                }
                else
                {
                    m_pScriptFunctionCDC.m_bUseFC6A = true;
                }

                // The format list holds just the Function column text, which ValidateFunction uses
                // as the name in its error messages.
                m_pScriptFunctionCDC.m_sarrFormat = new List<string>() { dataRow[0]["Function"].ToString() };

                // The DataType column is a comma-separated list of labels; each part must match
                // exactly since parts are not trimmed, and unknown labels are skipped. Example:
                // "Word (W),Float (F)" adds E_DT_WORD and E_DT_FLOAT.
                string[] dataTypeArray = dataRow[0]["DataType"].ToString().Split(',');
                foreach (string st in dataTypeArray)
                {
                    switch (st)
                    {
                        case "Word (W)":
                            m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_WORD);
                            break;

                        case "Integer (I)":
                            m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_INTEGER);
                            break;

                        case "Double (D)":
                            m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_DOUBLE);
                            break;

                        case "Long (L)":
                            m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_LONG);
                            break;

                        case "Float (F)":
                            m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_FLOAT);
                            break;

                        case "BCD4":
                            m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_BCD4);
                            break;

                        case "BCD8":
                            m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_BCD8);
                            break;
                    }
                }
                retValue = 1;
            }

            return retValue;
        }

        private bool ValidateFunction(global::ScriptManager.ScriptCompiler.CScriptFunctionCDC m_pScriptFunctionCDC)
        {
            // Returns true when the function is found and allowed for both the data type and the
            // PLC; returns false when the argument is null or the name is not in the table; throws
            // in the other cases.
            bool bRetValue = false;
            if (m_pScriptFunctionCDC != null)
            {
                // The list is cleared first because ReadScriptFunctionData only appends to it.
                m_pScriptFunctionCDC.m_iarrDataTypeList.Clear();
                if (1 == ReadScriptFunctionData(ref m_pScriptFunctionCDC))
                {
                    bool IsAvail = false;
                    // Both flags must be true; either one false means the function is barred on
                    // the current PLC.
                    bool bIsFT1A = m_pScriptFunctionCDC.m_bUseFT1A & m_pScriptFunctionCDC.m_bUseFC6A;
                    for (int index = 0; index < m_pScriptFunctionCDC.m_iarrDataTypeList.Count; index++)
                    {
                        // The code target's current data type must appear in the function's list
                        // of allowed types.
                        if ((int)m_pCode.m_eDataType == m_pScriptFunctionCDC.m_iarrDataTypeList[index])
                        {
                            IsAvail = true;
                            break;
                        }
                    }

                    // The data-type check comes first, so an unsupported type throws a syntax
                    // error naming the function even when the PLC would also bar it.
                    if (!IsAvail)
                    {
                        bRetValue = false;
                        string strsdt = xmlResourceManager.GetMLString("FUNCTION_IS_NOT_AVAILABLE_FOR__0");
                        strsdt = string.Format("'{0}' " + strsdt, m_pScriptFunctionCDC.m_sarrFormat[0]);
                        throw new error(Keyword.SDTYP_ERR_SYNTAX, strsdt);

                    }
                    else if (!bIsFT1A)
                    {
                        // A function barred on the current PLC is reported as an undeclared
                        // variable, the same message an unknown name gets.
                        bRetValue = false;
                        string strsdt = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + " " + m_pScriptFunctionCDC.m_sarrFormat[0];
                        throw new error(Keyword.SDTYP_ERR_UNDEC, strsdt);
                    }
                    else
                    {
                        bRetValue = true;
                    }
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Method that parses the offset function device and performs gramatical check. 
        /// </summary>
        int ParseOffsetFunctionDevice(ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            // Returns 1 when the identifier is accepted. Returns 0 after pushing the token back
            // when, under WLR, the device string fails validation or is a bit device under a word
            // filter, so the caller can parse it another way. Other problems throw.
            string sMessage = string.Empty;

            // The next token must be an identifier, otherwise an invalid-token error is thrown.
            if (NextToken() != Keyword.SDTYP_IDEN)
            {
                sMessage = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                throw new error(Keyword.SDTYP_ERR_INVALIDTOKEN, sMessage);
            }
            string sDev = GetStrValue();
            // check to see if id has previously been defined
            Symbol simb = null;
            // RetreaveSymbol resolves only bracketed names, names starting with '@' and TRUEFLAG;
            // any other name is undeclared here.
            if (!RetreaveSymbol(ref sDev, ref simb))
            {
                sMessage = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + sDev;
                throw new error(Keyword.SDTYP_ERR_UNDEC, sMessage);
            }
            if (simb.m_nClass != Keyword.SDTYP_VAR && simb.m_nClass != Keyword.SDTYP_TEMPDEV &&
                simb.m_nClass != Keyword.SDTYP_SYSDEV && simb.m_nClass != Keyword.SDTYP_FUNC_VOID && simb.m_nClass != Keyword.SDTYP_TWORIGHTBRACKDEVICE)
            {
                sMessage = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + sDev;
                throw new error(Keyword.SDTYP_ERR_INVALIDVAR, sMessage);
            }
            // The symbol's stack type becomes the expression type before any device checks.
            type.m_nAtribTip = simb.m_nType;
            // Bracketed names have their first '[' and last ']' stripped before validation, so
            // "[D10]" is checked as "D10".
            if (simb.m_nClass == Keyword.SDTYP_TWORIGHTBRACKDEVICE)
            {
                // remove the brackets from string if not nv native tag
                string tempString = string.Empty;
                string tempDev = sDev;

                bool isLeft = false;
                bool isRight = false;
                if (tempString.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 ||
                    ScriptLauncher.WLR.Equals(launcher))
                {
                    isLeft = tempDev.Contains("[");
                    isRight = tempDev.Contains("]");
                    if (isLeft)
                        tempDev = tempDev.Remove(tempDev.IndexOf('['), 1);
                    if (isRight)
                        tempDev = tempDev.Remove(tempDev.LastIndexOf(']'), 1);
                }

                if (isLeft & isLeft)
                {
                    // check for corrupt data.
                    if (-1 != tempDev.IndexOf('\t'))
                    {
                        // A tab character inside the device string is treated as corrupt data.
                        sMessage = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        throw new error(Keyword.SDTYP_ERR_INVDEVICE, sMessage);
                    }

                    CDeviceInfoCDC deviceInfo = new CDeviceInfoCDC();
                    deviceInfo.m_eDeviceFilter = a_eDeviceFilter;
                    deviceInfo.m_sDeviceString = tempDev;

                    // Device strings are validated only under the WLR launcher; other launchers
                    // skip the checks and record nothing here.
                    if (ScriptLauncher.WLR.Equals(launcher))
                    {
                        bool isDeviceValid;
                        //Lets cache the delVallidateDeviceString return value for the devices encountered 
                        //so that the call bwcomes scale neutral in terms of number of devices encountered
                        if (IsDelValidateDeviceStringMap.ContainsKey(tempDev))
                        {
                            // Repeated devices reuse the stored result instead of calling the
                            // validation delegate again.
                            isDeviceValid = IsDelValidateDeviceStringMap[tempDev];
                        }
                        else
                        {
                            // The delegate runs once per distinct device string and its result is
                            // stored for later lookups.
                            isDeviceValid = delValidateDeviceString(tempDev);
                            IsDelValidateDeviceStringMap.Add(tempDev, isDeviceValid);
                        }

                        if (isDeviceValid)
                        {
                            if (a_eDeviceFilter == eDeviceFilter.E_ALL_WORD_DEVICES || a_eDeviceFilter == eDeviceFilter.E_READ_WORD_DEVICES ||
                                a_eDeviceFilter == eDeviceFilter.E_READWRITE_WORD_DEVICES)
                            {
                                // IsBitDevice returning 1 marks a bit device, which a word filter
                                // refuses; the token is pushed back and nothing is recorded.
                                if (IsBitDevice(tempDev) == 1)
                                {
                                    PushBack();
                                    return 0;
                                }
                            }
                            // The address is validated before the device is recorded with
                            // read-write flag 0.
                            ValidateDeviceAddress(tempDev);
                            fillDeviceInfo(tempDev, 0);
                            // The device type becomes WORD only when IsBitDevice returns -1. A
                            // bit device leaves it as NONE.
                            type.m_eDeviceType = IsBitDevice(tempDev) == -1 ? eDeviceType.E_DEVICETYPE_WORD : eDeviceType.E_INVALID_DEVICETYPE;
                        }
                        else
                        {
                            PushBack();
                            return 0;
                        }
                    }
                }
                else
                {
                    // Names without '[' reach here; only those containing '@' are validated as
                    // temporary devices and recorded, while others, such as TRUEFLAG, leave the
                    // device type unchanged.
                    bool isOnlyW = tempDev.Contains("@");
                    if (isOnlyW)
                    {
                        CDeviceInfoCDC deviceInfo = new CDeviceInfoCDC();
                        deviceInfo.m_sDeviceString = tempDev;
                        if (0 == ValidateTemporaryDevice(tempDev))
                        {
                            sMessage = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_1", " Invalid Temporary Device");
                            throw new error(Keyword.SDTYP_ERR_INVDEVICE, sMessage);
                        }
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        fillDeviceInfo(tempDev, 0);
                    }
                }
            }
            // More than 16 entries on the code stack is an error; the check runs for every
            // accepted identifier.
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                sMessage = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                throw new error(Keyword.SDTYP_ERR_SYNTAX, sMessage);
            }
            return 1;
        }

        void PasteRecord(int pos)
        {
            // pos indexes m_RecordList, where 0 is the newest record because StartNewRecord
            // inserts at the front.
            m_RecordList[pos].Paste(m_pCode, launcher);
        }

        void RemoveRecord(int pos)
        {
            // A position at or past the end of the list is ignored.
            if (pos < m_RecordList.Count)
                m_RecordList.RemoveAt(pos);
        }

        void StopRecord(int pos)
        {
            m_RecordList[pos].Stop(m_pCode, launcher);
        }

        int StartNewRecord()
        {
            // A new record starts at the current code, goes to index 0 and shifts older records up
            // by one; the returned 0 is its index.
            CRecord rec = new CRecord();
            rec.Start(m_pCode);
            m_RecordList.Insert(0, rec);
            return 0;
        }

        void AddComment(string str)
        {
            // Comments are dropped when there is no code target.
            if (m_pCode != null)
                m_pCode.AddComment(str);
        }

        void DecreaseLevel()
        {
            // m_iVNivel is the current nesting level; RetreaveSymbol stamps symbols with one less
            // than it, so IncreaseLevel and DecreaseLevel calls must be paired.
            m_iVNivel--;
        }

        void IncreaseLevel()
        {
            m_iVNivel++;
        }

        bool RetreaveSymbol(ref string name, ref Symbol simb)
        {
            // Resolves the three built-in name forms: bracketed, starting with '@', or TRUEFLAG.
            // Each gives class SDTYP_TWORIGHTBRACKDEVICE and type E_INTEGER; any other name
            // returns false with simb untouched. The same shared object is returned every time, so
            // each call overwrites the fields earlier callers hold. name must be non-empty, since
            // its first character is read.
            if (name[0] == '[' && name[name.Length - 1] == ']')
            {
                name.Substring(1, name.Length - 2);
                // The symbol's level is one below the current nesting level.
                RetreaveSymbol_IIDSim.m_nNivel = m_iVNivel - 1;
                RetreaveSymbol_IIDSim.m_nClass = Keyword.SDTYP_TWORIGHTBRACKDEVICE;
                RetreaveSymbol_IIDSim.m_nType = (int)eStackEntryType.E_INTEGER;
                simb = RetreaveSymbol_IIDSim;
            }
            //add symbol for TD
            else if (name[0] == '@')
            {
                RetreaveSymbol_IIDSim.m_nNivel = m_iVNivel - 1;
                RetreaveSymbol_IIDSim.m_nClass = Keyword.SDTYP_TWORIGHTBRACKDEVICE;//Temp device class
                RetreaveSymbol_IIDSim.m_nType = (int)eStackEntryType.E_INTEGER;
                simb = RetreaveSymbol_IIDSim;
            }
            //add support for truflag device
            else if (name == "TRUEFLAG")
            {
                RetreaveSymbol_IIDSim.m_nNivel = m_iVNivel - 1;
                RetreaveSymbol_IIDSim.m_nClass = Keyword.SDTYP_TWORIGHTBRACKDEVICE;//Temp device class
                RetreaveSymbol_IIDSim.m_nType = (int)eStackEntryType.E_INTEGER;
                simb = RetreaveSymbol_IIDSim;
            }

            else
            {
                return false;
            }
            return true;
        }


        int IsFunc(ref string str)
        {
            // Returns 1 only when the name resolves to a symbol of class SDTYP_FUNC_VOID, and 0
            // otherwise.
            Symbol simb = null;
            int retValue = 0;
            if (!RetreaveSymbol(ref str, ref simb))
            {
                retValue = 0;
            }
            if (simb != null && simb.m_nClass == Keyword.SDTYP_FUNC_VOID)
            {
                retValue = 1;
            }
            return retValue;
        }

        bool IsProc(ref string str)
        {
            // Returns true only when the name resolves to a symbol of class SDTYP_PROC.
            Symbol simb = null;
            bool retValue = false;
            if (!RetreaveSymbol(ref str, ref simb))
            {
                retValue = false;
            }
            else if (simb.m_nClass == Keyword.SDTYP_PROC)
            {
                retValue = true;
            }
            return retValue;
        }

        void InsertSymbol(Symbol s)
        {
        }

        void ThrowError(int a_iType, string a_sAddInfo)
        {
            // Builds a report instead of throwing: it carries the current line, column 0 and the
            // syntax-error message type, and its text comes from a localized template chosen by
            // error kind. The report goes to delCompile when a callback is set; otherwise it is
            // dropped.
            string str;
            ScriptCompilationError err = new ScriptCompilationError(LineNo(), 0, eErrorMsgType.eMsgSyntaxErr);
            switch (a_iType)
            {
                case Keyword.SDTYP_ERR_UNDEC:
                    {
                        str = xmlResourceManager.GetMLString("SYNTAX_ERROR:_{0}_0", "Syntax ERROR: {0}");
                        // With the default template, kind SDTYP_ERR_UNDEC and text "X" give
                        // "Syntax ERROR: X".
                        err.message = string.Format(str, a_sAddInfo);
                    }
                    break;
                case Keyword.SDTYP_ERR_DEVICES:
                    {
                        str = xmlResourceManager.GetMLString("WARNING:_{0}_0", "Warning: {0}");
                        err.message = string.Format(str, a_sAddInfo);
                    }
                    break;
                case Keyword.SDTYP_ERR_NOLP:
                    {
                        str = xmlResourceManager.GetMLString("{0}_EXPECTED_0", "{0} expected");
                        err.message = string.Format(str, a_sAddInfo);
                    }
                    break;
                case Keyword.SDTYP_ERR_INVALIDMIX:
                    {
                        str = xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_DIFF_0", "Invalid operation between different types, {0}");
                        err.message = string.Format(str, a_sAddInfo);
                    }
                    break;

                case Keyword.SDTYP_ERR_INVALID:
                    {
                        str = xmlResourceManager.GetMLString("INVALID_OPERATION_,_{0}_0", "Invalid operation , {0}");
                        err.message = string.Format(str, a_sAddInfo);
                    }
                    break;

                case Keyword.SDTYP_START_COMPILATION:
                    {
                        str = xmlResourceManager.GetMLString("COMPILING_0", "Compiling");
                        // The start and end messages set only the message type here; no text is
                        // formatted and a_sAddInfo is not used.
                        err.errorMsgType = eErrorMsgType.eMsgCompilatationStarted;
                    }
                    break;

                case Keyword.SDTYP_END_COMPILATION:
                    {
                        str = xmlResourceManager.GetMLString("COMPILATION_DONE_0", "Compilation Done.....");
                        err.errorMsgType = eErrorMsgType.eMsgCompilatationStarted;
                    }
                    break;

                case Keyword.SDTYP_ERR_SINGE:
                    {
                        str = xmlResourceManager.GetMLString("ERROR_0", "ERROR") + ":";
                        err.message = string.Format(str + " {0}", a_sAddInfo);
                    }
                    break;

                default:
                    {
                        str = xmlResourceManager.GetMLString("SYNTAX_ERROR_0", "Syntax ERROR");
                        // Any other kind falls back to the default template, so "X" becomes
                        // "Syntax ERROR: X".
                        err.message = string.Format(str + ": {0}", a_sAddInfo);
                    }
                    break;
            }
            if (delCompile != null)
            {
                delCompile(err);
            }
        }

        void GetArgumentListForMemoryFunction(ref ArgumentInfo a_Argument1, ref ArgumentInfo a_Argument2, ref int a_iArgument3)
        {
            // Parses the rest of a memory-function call after its '(' in the form first, second,
            // count, followed by ';'. first and second are device identifiers or OFFSET lists;
            // count is an integer constant from 1 to 64 that must come last, right before ')'.
            // Example: "D0, D100, 10);" sets a_Argument1.device1 to "D0", a_Argument2.device1 to
            // "D100" and a_iArgument3 to 10.
            int intVal = NextToken();

            string str;
            int bParam = 0;
            ExprInfo exp1 = new ExprInfo(m_bSigned);
            int bDataTypeCheck = 1;
            int isNegNum = 0;

            // The loop also ends on token 0, which the final check then rejects since count was
            // never read.
            while (intVal != ')' && intVal != 0)
            {
                //OFFSETDEV Instruction
                if (intVal == Keyword.SDTYP_FUNC_OFFSET)
                {
                    intVal = NextToken();
                    if (intVal != '(')
                    {
                        throw new error(Keyword.SDTYP_ERR_NOLP, "(");
                    }

                    // The first argument seen fills a_Argument1 and any later one fills
                    // a_Argument2.
                    if (!a_Argument1.isInitialized)
                    {
                        a_Argument1.isInitialized = true;
                        a_Argument1.isOffset = true;
                    }
                    else
                    {
                        a_Argument2.isInitialized = true;
                        a_Argument2.isOffset = true;
                    }

                    // Inside an OFFSET list the first name goes to device1 and the second to
                    // device2; tokens that are not identifiers pass without being stored.
                    while (true)
                    {
                        intVal = NextToken();
                        if (intVal == Keyword.SDTYP_IDEN)// or a var / device
                        {
                            str = GetStrValue();
                            if (bDataTypeCheck == 1)
                            {
                                if ((a_Argument1.isInitialized && !a_Argument2.isInitialized))
                                {
                                    if (string.IsNullOrEmpty(a_Argument1.device1))
                                    {
                                        a_Argument1.device1 = str;
                                    }
                                    else
                                    {
                                        a_Argument1.device2 = str;
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(a_Argument2.device1))
                                    {
                                        a_Argument2.device1 = str;
                                    }
                                    else
                                    {
                                        a_Argument2.device2 = str;
                                    }
                                }
                            }
                        }

                        intVal = NextToken();
                        if (intVal == ')')
                        {
                            // The token after ')' is read here so the ',' check after the argument
                            // applies to it.
                            intVal = NextToken();
                            break;
                        }
                        else if (intVal != ',')
                        {
                            throw new error(Keyword.SDTYP_ERR_NOLP, " , ");
                        }
                    }
                }
                else if (Keyword.SDTYP_IDEN == intVal) // either flag or device or var
                {
                    if (!a_Argument1.isInitialized)
                    {
                        a_Argument1.isInitialized = true;
                        a_Argument1.isOffset = false;
                    }
                    else
                    {
                        a_Argument2.isInitialized = true;
                        a_Argument2.isOffset = false;
                    }

                    if (intVal == Keyword.SDTYP_IDEN)// or a var / device
                    {
                        str = GetStrValue();
                        if (bDataTypeCheck == 1)
                        {
                            if ((a_Argument1.isInitialized && !a_Argument2.isInitialized))
                            {
                                if (string.IsNullOrEmpty(a_Argument1.device1))
                                {
                                    a_Argument1.device1 = str;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(a_Argument2.device1))
                                {
                                    a_Argument2.device1 = str;
                                }
                            }
                        }
                    }
                    intVal = NextToken();
                }

                else if (intVal == Keyword.SDTYP_CONST_INTEGER || intVal == Keyword.SDTYP_CONST_CHAR)
                {
                    ValidateWordFunctionValueAgainstDataType(intVal);
                    int tempVal;
                    string sMessage;
                    // A count preceded by '-' is rejected.
                    if (1 == isNegNum)
                    {
                        sMessage = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                        throw new error(Keyword.SDTYP_ERR_INVALIDVAR, sMessage);
                    }

                    tempVal = (int)GetNumValue();
                    string strTemp;
                    // Counts outside 1 to 64, such as 0 or 65, throw an invalid-format error.
                    if (tempVal < 1 || tempVal > 64)
                    {
                        strTemp = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                        throw new error(Keyword.SDTYP_ERR_SYNTAX, strTemp);
                    }
                    a_iArgument3 = tempVal;
                    bDataTypeCheck &= ValidateValueForDataType(m_pCode.m_eDataType, a_iArgument3);
                    if (0 == bDataTypeCheck)
                    {
                        sMessage = xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                        throw new error(Keyword.SDTYP_ERR_SYNTAX, sMessage);
                    }

                    bParam = 1;

                    // The count must be followed directly by ')', which leaves the loop.
                    intVal = NextToken();
                    if (intVal != ')')
                    {
                        string strsdt = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                        throw new error(Keyword.SDTYP_ERR_SYNTAX, strsdt);
                    }
                    else
                    {
                        break;
                    }
                }

                // Arguments must be separated by ','.
                if (intVal != ',')
                {
                    throw new error(Keyword.SDTYP_ERR_NOLP, ",");
                }
                intVal = NextToken();
                // A '-' before the next argument sets isNegNum, which only the count branch
                // checks.
                if (intVal == '-')
                {
                    isNegNum = 1; intVal = NextToken();
                }
            }

            // All three arguments must have been read, and a token of -1 is also rejected.
            if (bParam == 0 || !a_Argument2.isInitialized || !a_Argument1.isInitialized || (-1 == intVal))
            {
                string sdt = xmlResourceManager.GetMLString("NUMBER_OR_CONSTANT_OR_IDENTIFI_0", "number or constant or identifier or function or variable or ;");
                throw new error(Keyword.SDTYP_ERR_SYNTAX, sdt);
            }
            //check for ';'

            intVal = NextToken();
            // The call must end with ';'.
            if (intVal != ';')
            {
                throw new error(Keyword.SDTYP_ERR_NOLP, ";");
            }
        }

        void fillDeviceInfo(string sDevice, int bReadWriteDevice)
        {
            // Wraps the name and read-write flag in a new DeviceInfo and appends it to the
            // script's device list; callers in this file pass 0.
            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.m_sDevice = sDevice;
            deviceInfo.m_bReadWriteDevice = bReadWriteDevice;

            //add the device to the list in case of word dev.
            AddScriptDevices(deviceInfo);
        }
    }
}
