/*
 * Parses the left side of script assignments, checks that the named target is a declared variable
 * or an acceptable device, emits the store code, and dispatches each statement keyword to its
 * instruction parser. Instr reads one token and hands control either to an instruction parser or
 * to Statement. Statement calls one of the l-value parsers, then Expr for the right side, compares
 * the two ExprInfo records and generates LOD/STRI or STR code through m_pCode. FactorStatic and
 * TermenStatic fold constant factors joined by *, / and % into one value at compile time. The
 * parsers share the token stream through NextToken and PushBack, and share the cache
 * IsDelValidateDeviceStringMap of device-string checks.
 */
using System;
using ScriptManager.CommonClasses;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using WindLDR.Globals;
using WindLDR.ScriptManager.Enums;
using WindLDR.Globals.ResourceManagement;

using TCE.ICore.Interfaces;

using TCE;
using TCE.ICore.Data;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        #region Parse Methods
        /// <summary>
        /// Parses an assignment target for a statement in which IsKeywordPresent reported iKeyword
        /// (STR_LEN, STR2INT or STRSTR), and fills type with the l-value flag, the data type and
        /// the word/bit device kind. An OFFSETDEV target is handed to InstrOFFSETDEV. Otherwise the
        /// identifier must resolve to an assignable symbol, and a bracketed script device is
        /// validated as a word device, with a bit-device fallback. Every rejection throws error.
        /// </summary>
        void ParseLValueForKeyword(ref ExprInfo type, int iKeyword)
        {
            int iNextToken;
            // The first token decides between the OFFSETDEV form and a plain identifier target.
            iNextToken = NextToken();
            String strErrorMsg = String.Empty;

            // For the three string keywords the OFFSETDEV target is limited to read/write internal
            // word devices and uses opcode E_STRSI. Any other keyword uses the default STRI
            // variant. In both cases the rest of this method, including the stack-size check, is
            // skipped.
            if (iNextToken == KeywordID.TOKEN_STATIC_COMPUTE_OFFSET_DEV)
            {
                switch (iKeyword)
                {
                    case KeywordID.TOKEN_FUNCTION_STR_LEN:
                    case KeywordID.TOKEN_FUNCTION_STR2INT:
                    case (int)eTokenId.T_STRSTR:
                        InstrOFFSETDEVForFilter(eOffSetDevInstr.eUseSTRI, ref type, eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES, (int)eOpcodes.E_STRSI);
                        break;
                    default:
                        InstrOFFSETDEV(eOffSetDevInstr.eUseSTRI, ref type);
                        break;
                }
                return;
            }

            // Puts the token back and reads it again, so the identifier check below sees the same
            // token that was just tested.
            PushBack();

            iNextToken = NextToken();

            if (iNextToken != KeywordID.TOKEN_IDENTIFIER)
            {
                strErrorMsg = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                throw new error(-3, strErrorMsg);
            }

            String lValue = GetStrValue();

            // No symbol lookup happens for RETURN, and m_nAtribLValue and m_nAtribTip keep
            // whatever values they already had.
            if (lValue.CompareTo("RETURN") == 0)
            {
                //this is allow inorder to distinguish lvalue::return and function names
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                return;
            }

            Symbol symbol = null;

            // lValue is passed by ref, so the name used by the device checks below is whatever
            // RetreaveSymbol leaves in it.
            if (RetreaveSymbol(ref lValue, ref symbol) == false)
            {
                strErrorMsg = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + lValue;
                throw new error(-1, strErrorMsg);
            }

            // Only these five symbol classes can be assigned to. A constant, or any other class,
            // is rejected here with the name appended to the message.
            if (symbol.m_nClass != SymbolID.TOKEN_VARIABLE &&
                symbol.m_nClass != SymbolID.TOKEN_OUTPUT &&
                symbol.m_nClass != SymbolID.TOKEN_INPUT &&
                symbol.m_nClass != SymbolID.TOKEN_PARAMETER &&
                symbol.m_nClass != SymbolID.TOKEN_SCRIPT_DEVICE)
            {
                strErrorMsg = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + lValue;
                throw new error(-1, strErrorMsg);
            }

            // Flag 1 marks an ordinary target. Statement rejects flag 2 and treats flag 3 as the
            // offset-device form.
            type.m_nAtribLValue = 1;
            type.m_nAtribTip = symbol.m_nType;

            // Only script-device symbols get address validation. Other accepted classes go
            // straight to the stack-size check.
            if (symbol.m_nClass == SymbolID.TOKEN_SCRIPT_DEVICE)
            {
                //validation for a device
                String strDev = lValue;
                String projectType = String.Empty;
                bool isArray = false;
                bool isArrayEnd = false;
                // Removes the first '[' and the last ']' separately. For example, "X[10]" becomes
                // "X10" with both flags set, while "X[10" sets only isArray, which keeps it out of
                // the bracketed validation branch below.
                if (projectType.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                {
                    //If device is alaised then [x] is not allowed for WNV
                    isArray = strDev.Contains("[");
                    if (isArray)
                    {
                        strDev = strDev.Remove(strDev.IndexOf('['), 1);
                    }

                    isArrayEnd = strDev.Contains("]");
                    if (isArrayEnd)
                    {
                        strDev = strDev.Remove(strDev.LastIndexOf(']'), 1);
                    }
                }

                // A name containing '@' clears both flags, so even a bracketed temporary device
                // skips array validation and reaches the ValidateTemporaryDevice branch.
                if (strDev.Contains("@"))
                {
                    isArray = false;
                    isArrayEnd = false;
                }

                // The tab test uses the original text, not the bracket-stripped copy.
                if (lValue.IndexOf('\t') != -1)
                {
                    strErrorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    throw new error(-2, strErrorMsg);
                }

                // Only a name that had both brackets is validated here. A name with neither
                // brackets nor '@' passes with no address check.
                if (isArray && isArrayEnd)
                {
                    bool validdevice = false;

                    CDeviceInfoCDC CDeviceInfoCDCInfo = new CDeviceInfoCDC();
                    // IsBitDevice returns -1 when no bit part is found. Otherwise the substring
                    // keeps the characters before the returned index; an index of 3 keeps the
                    // first three characters.
                    int iIndex = IsBitDevice(strDev);

                    CDeviceInfoCDCInfo.m_sDeviceString = iIndex != -1 ? strDev.Substring(0, iIndex) : strDev;
                    // For the three string keywords the target must be a word device. Under the
                    // WLR launcher this check uses the cached delegate result and the bit index.
                    // Under other launchers the TCE documents are searched for a word alias.
                    switch (iKeyword)
                    {
                        case KeywordID.TOKEN_FUNCTION_STR_LEN:
                        case KeywordID.TOKEN_FUNCTION_STR2INT:
                        case (int)eTokenId.T_STRSTR:
                            CDeviceInfoCDCInfo.m_eDeviceFilter = eDeviceFilter.E_ALL_DEVICES;
                            if (this.launcher.Equals(ScriptLauncher.WLR))
                            {
                                bool isWordDevice;
                                // The delegate result is cached per device string. A repeated name
                                // reuses the stored result, and Add runs only on a miss, so each
                                // string gets exactly one entry.
                                if (IsDelValidateDeviceStringMap.ContainsKey(strDev))
                                {
                                    isWordDevice = IsDelValidateDeviceStringMap[strDev];
                                }
                                else
                                {
                                    isWordDevice = this.delValidateDeviceString(strDev);
                                    IsDelValidateDeviceStringMap.Add(strDev, isWordDevice);
                                }

                                if (!isWordDevice)
                                {
                                    strErrorMsg = xmlResourceManager.GetMLString("WARNING:_0") + " " + xmlResourceManager.GetMLString(xmlResourceManager.GetMLString("INVALID_DEVICE_1"));
                                    throw new error(-8, strErrorMsg);
                                }
                                // Only an IsBitDevice result of exactly 1 is rejected here. A
                                // different non-negative index passes on to ValidateDeviceAddress.
                                if (IsBitDevice(strDev) == 1)
                                {
                                    strErrorMsg = xmlResourceManager.GetMLString("WARNING:_0") + " " + xmlResourceManager.GetMLString(xmlResourceManager.GetMLString("INVALID_DEVICE_1"));
                                    throw new error(-8, strErrorMsg);
                                }
                                validdevice = ValidateDeviceAddress(strDev);
                            }
                            else
                            {
                                bool isValidAlias = false;
                                string strtag = string.Empty;
                                // EditorFilter is set to WORD_RW before TCEManager validates the
                                // name. Each document that accepts the address fills strtag. Any
                                // property whose Symbol occurs in strtag and is a word (WordBit
                                // "Word", or WordBit null and IsBit false) marks the alias valid,
                                // and one match in any document is enough.
                                TCEManager.Instance.EditorFilter = "WORD_RW";
                                foreach (Data.Core.Document doc in TCEManager.Instance.DocMgr.Documents.Values)
                                {
                                    if (TCEManager.Instance.ValidateDeviceAddress(doc, strDev, ref strtag))
                                    {
                                        foreach (IDeviceProperty p in doc.DeviceProperties.Values)
                                        {
                                            TCE.ICore.Data.DeviceProperty devitem = (DeviceProperty)p;
                                            if (devitem.WordBit == null)
                                            {
                                                if (devitem.IsBit == false && strtag.Contains(devitem.Symbol))
                                                {
                                                    isValidAlias = true;
                                                }
                                            }
                                            else if (devitem.WordBit.Equals("Word") && strtag.Contains(devitem.Symbol))
                                            {
                                                isValidAlias = true;
                                            }
                                        }
                                    }
                                }

                                // Without a word alias, validdevice stays false and the fallback
                                // below decides.
                                if (isValidAlias)
                                {
                                    validdevice = ValidateDeviceAddress(strDev);
                                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                                }
                            }
                            break;
                    }
                    CDeviceInfoCDCInfo.m_eDeviceFilter = eDeviceFilter.E_READWRITE_WORD_DEVICES;

                    // Under WLR this word check runs for every keyword. When the cached result is
                    // true, ValidateDeviceAddress runs again and its result replaces validdevice.
                    if (this.launcher.Equals(ScriptLauncher.WLR))
                    {
                        bool isWordDevice;
                        if (IsDelValidateDeviceStringMap.ContainsKey(strDev))
                        {
                            isWordDevice = IsDelValidateDeviceStringMap[strDev];
                        }
                        else
                        {
                            isWordDevice = this.delValidateDeviceString(strDev);
                            IsDelValidateDeviceStringMap.Add(strDev, isWordDevice);
                        }
                        if (isWordDevice == true)
                        {
                            CDeviceInfoCDCInfo.m_sDeviceString = iIndex != -1 ? strDev.Substring(0, iIndex) : strDev;
                            validdevice = ValidateDeviceAddress(strDev);
                        }
                    }

                    // Fallback when word validation failed. strDev is rebuilt from lValue with the
                    // brackets stripped again. Under WLR, a device whose cached check is true is
                    // revalidated and the target is typed as a bit device.
                    if (!validdevice)
                    {
                        CDeviceInfoCDCInfo.m_sDeviceString = "";

                        strDev = lValue;
                        if (projectType.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                        {
                            //If device is alaised then [x] is not allowed for WNV
                            isArray = strDev.Contains("[");
                            if (isArray)
                            {
                                strDev = strDev.Remove(strDev.IndexOf('['), 1);
                            }

                            isArrayEnd = strDev.Contains("]");
                            if (isArrayEnd)
                            {
                                strDev = strDev.Remove(strDev.LastIndexOf(']'), 1);
                            }
                        }

                        int iIndex1 = IsBitDevice(strDev);

                        CDeviceInfoCDCInfo.m_sDeviceString = iIndex1 != -1 ? strDev.Substring(0, iIndex1) : strDev;
                        CDeviceInfoCDCInfo.m_eDeviceFilter = eDeviceFilter.E_READWRITE_BIT_DEVICES;

                        if (this.launcher.Equals(ScriptLauncher.WLR))
                        {
                            bool isWordDevice;
                            if (IsDelValidateDeviceStringMap.ContainsKey(strDev))
                            {
                                isWordDevice = IsDelValidateDeviceStringMap[strDev];
                            }
                            else
                            {
                                isWordDevice = this.delValidateDeviceString(strDev);
                                IsDelValidateDeviceStringMap.Add(strDev, isWordDevice);
                            }
                            if (isWordDevice == true)
                            {
                                validdevice = ValidateDeviceAddress(strDev);
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                            }
                        }
                    }

                    // A bracketed device still unvalidated after the word check and the bit
                    // fallback is rejected.
                    if (!validdevice)
                    {
                        strErrorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        throw new error(-2, strErrorMsg);
                    }
                }
                else if (strDev.Contains("@"))
                {
                    //Temporary device
                    CDeviceInfoCDC CDeviceInfoCDCInfo = new CDeviceInfoCDC();
                    CDeviceInfoCDCInfo.m_sDeviceString = strDev;

                    if (ValidateTemporaryDevice(strDev) == 0)
                    {
                        strErrorMsg = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                        throw new error(-2, strErrorMsg);
                    }
                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                }
            }

            // The code stack may hold at most 16 entries once the target is parsed. A size of 17
            // or more throws.
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strErrorMsg = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                throw new error(-8, strErrorMsg);
            }
        }

        /// <summary>
        /// Parses an assignment target with the same symbol rules as ParseLValueForKeyword, but
        /// with no OFFSETDEV or RETURN case. A bracketed script device is accepted only as a
        /// validated non-bit address. A name without brackets that has a bit part or contains '@'
        /// is checked as a temporary device and typed as bit.
        /// </summary>
        void ParseLValueForFilter(ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            string strErrorMsg = String.Empty;

            // The first token must already be the identifier, because no OFFSETDEV form is checked
            // here.
            int iNextToken = NextToken();

            if (iNextToken != KeywordID.TOKEN_IDENTIFIER)
            {
                strErrorMsg = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                throw new error(-3, strErrorMsg);
            }

            String lValue = GetStrValue();

            Symbol symbol = null;

            // lValue is passed by ref, so the later device checks use the name RetreaveSymbol
            // leaves in it.
            if (RetreaveSymbol(ref lValue, ref symbol) == false)
            {
                strErrorMsg = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + lValue;
                throw new error(-1, strErrorMsg);
            }

            // The same five assignable symbol classes as in ParseLValueForKeyword. Anything else,
            // such as a constant, throws with the name appended.
            if (symbol.m_nClass != SymbolID.TOKEN_VARIABLE &&
                symbol.m_nClass != SymbolID.TOKEN_OUTPUT &&
                symbol.m_nClass != SymbolID.TOKEN_INPUT &&
                symbol.m_nClass != SymbolID.TOKEN_PARAMETER &&
                symbol.m_nClass != SymbolID.TOKEN_SCRIPT_DEVICE)
            {
                strErrorMsg = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + lValue;
                throw new error(-1, strErrorMsg);
            }

            // Flag 1 marks an ordinary target, matching what Statement expects from the l-value
            // parsers.
            type.m_nAtribLValue = 1;
            type.m_nAtribTip = symbol.m_nType;

            if (symbol.m_nClass == SymbolID.TOKEN_SCRIPT_DEVICE)
            {
                //validation for a device
                String strDev = lValue;
                String projectType = String.Empty;
                bool isArray = false;
                bool isArrayEnd = false;
                // Removes the first '[' and the last ']'. "X[10]" becomes "X10" with both flags
                // set, and only that combination reaches the bracketed validation below.
                if (projectType.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                {
                    //If device is alaised then [x] is not allowed for WNV
                    isArray = strDev.Contains("[");
                    if (isArray)
                    {
                        strDev = strDev.Remove(strDev.IndexOf('['), 1);
                    }

                    isArrayEnd = strDev.Contains("]");
                    if (isArrayEnd)
                    {
                        strDev = strDev.Remove(strDev.LastIndexOf(']'), 1);
                    }
                }

                // '@' names are temporary devices, so their bracket flags are cleared and they go
                // to the ValidateTemporaryDevice branch.
                if (strDev.Contains("@"))
                {
                    isArray = false;
                    isArrayEnd = false;
                }

                // The tab test looks at the original name rather than the stripped copy.
                if (lValue.IndexOf('\t') != -1)
                {
                    strErrorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    throw new error(-2, strErrorMsg);
                }

                if (isArray && isArrayEnd)
                {
                    CDeviceInfoCDC CDeviceInfoCDCInfo = new CDeviceInfoCDC();
                    CDeviceInfoCDCInfo.m_sDeviceString = strDev;
                    CDeviceInfoCDCInfo.m_eDeviceFilter = eDeviceFilter.E_ALL_DEVICES;

                    bool validdevice = false;
                    // Under WLR, a cached false result from delValidateDeviceString throws at
                    // once. After a successful address check, IsBitDevice decides the outcome.
                    // Index -1 keeps the device valid and typed word; any other index types it bit
                    // but sets validdevice false, so the throw below fires.
                    if (this.launcher.Equals(ScriptLauncher.WLR))
                    {
                        bool isWordDevice;
                        if (IsDelValidateDeviceStringMap.ContainsKey(strDev))
                        {
                            isWordDevice = IsDelValidateDeviceStringMap[strDev];
                        }
                        else
                        {
                            isWordDevice = this.delValidateDeviceString(strDev);
                            IsDelValidateDeviceStringMap.Add(strDev, isWordDevice);
                        }
                        if (!isWordDevice)
                        {
                            strErrorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                            throw new error(-2, strErrorMsg);
                        }
                        validdevice = ValidateDeviceAddress(strDev);
                        if (validdevice)
                        {
                            int index = IsBitDevice(strDev);
                            validdevice = index == -1 ? true : false;
                            type.m_eDeviceType = index == -1 ? eDeviceType.E_DEVICETYPE_WORD : eDeviceType.E_DEVICETYPE_BIT;
                        }
                    }
                    else
                    {
                        // Other launchers search every TCE document for a word alias under the
                        // WORD_RW filter. A Symbol match in strtag on a word property, or on a
                        // non-bit property with no WordBit, makes the alias valid. A single match
                        // in any document is enough.
                        bool isValidAlias = false;
                        string strtag = string.Empty;
                        TCEManager.Instance.EditorFilter = "WORD_RW";
                        foreach (Data.Core.Document doc in TCEManager.Instance.DocMgr.Documents.Values)
                        {
                            if (TCEManager.Instance.ValidateDeviceAddress(doc, strDev, ref strtag))
                            {
                                foreach (IDeviceProperty p in doc.DeviceProperties.Values)
                                {
                                    TCE.ICore.Data.DeviceProperty devitem = (DeviceProperty)p;
                                    if (devitem.WordBit == null)
                                    {
                                        if (devitem.IsBit == false && strtag.Contains(devitem.Symbol))
                                        {
                                            isValidAlias = true;
                                        }
                                    }
                                    else if (devitem.WordBit.Equals("Word") && strtag.Contains(devitem.Symbol))
                                    {
                                        isValidAlias = true;
                                    }
                                }
                            }
                        }

                        if (isValidAlias)
                        {
                            validdevice = ValidateDeviceAddress(strDev);
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        }
                    }

                    if (!validdevice)
                    {
                        strErrorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        throw new error(-2, strErrorMsg);
                    }
                }
                else if (IsBitDevice(strDev) != -1 || strDev.Contains("@"))
                {
                    //Temporary device
                    CDeviceInfoCDC CDeviceInfoCDCInfo = new CDeviceInfoCDC();
                    CDeviceInfoCDCInfo.m_sDeviceString = strDev;

                    if (ValidateTemporaryDevice(strDev) == 0)
                    {
                        strErrorMsg = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                        throw new error(-2, strErrorMsg);
                    }

                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                }
            }

            // More than 16 code-stack entries after the target is parsed throws a stack overflow
            // error.
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strErrorMsg = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                throw new error(-8, strErrorMsg);
            }
        }

        /// <summary>
        /// Compiles one "target = expression" assignment: parses the target and the right side,
        /// checks that their device kinds and data types are compatible, and emits the store code.
        /// It does not read the trailing ';'; Instr does that for identifier statements.
        /// </summary>
        void Statement()
        {
            ExprInfo lvalue = new ExprInfo(m_bSigned);
            ExprInfo expr = new ExprInfo(m_bSigned);
            string strErrorMsg = String.Empty;
            // Each keyword is tested in the order STR_LEN, STR2INT, STRSTR, and the first non-zero
            // IsKeywordPresent result picks the keyword-aware parser. Otherwise ParseLValue
            // handles the target.
            if (IsKeywordPresent(KeywordID.TOKEN_FUNCTION_STR_LEN) != 0)
                ParseLValueForKeyword(ref lvalue, KeywordID.TOKEN_FUNCTION_STR_LEN);
            else if (IsKeywordPresent(KeywordID.TOKEN_FUNCTION_STR2INT) != 0)
                ParseLValueForKeyword(ref lvalue, KeywordID.TOKEN_FUNCTION_STR2INT);
            else if (IsKeywordPresent((int)eTokenId.T_STRSTR) != 0)
                ParseLValueForKeyword(ref lvalue, (int)eTokenId.T_STRSTR);
            else
                ParseLValue(ref lvalue);
            // The token text is captured right after the target parse and before '=' is read.
            // After bracket stripping, this text becomes the STR device name.
            string lValue = GetStrValue();
            // A missing '=' throws with just "=" as the message.
            if (NextToken() != KeywordID.TOKEN_EQUALS)
            {
                strErrorMsg = "=";
                throw new error(-3, strErrorMsg);
            }

            // CopyFrom seeds expr with the target's attributes before Expr parses the right side.
            // The result is then compared with the target below.
            expr.CopyFrom(lvalue);
            Expr(ref expr);

            // The target's flag is checked only after the whole right side has been parsed, so
            // flag 2 rejects even a well-formed expression.
            if (lvalue.m_nAtribLValue == 2)
            {
                strErrorMsg = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                throw new error(-1, strErrorMsg);
            }

            // Runs when either the target or the expression carries the offset-device flag 3.
            if ((3 == lvalue.m_nAtribLValue) ||
                (3 == expr.m_nAtribLValue))
            {
                //theALM_DT_OFFSETDEV function requires these combinations:
                //a) one OFFSETDEV function and one variable OR
                //b) one OFFSETDEV function and one term devicetype
                OffsetDevChecks(lvalue, expr);
            }

            //validation for a device
            String strDev = lValue;
            String projectType = String.Empty;
            // Strips the first '[' and the last ']' from the captured name, so "X[10]" is stored
            // as "X10".
            if (projectType.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
            {
                // If it is  ALM data type device then no array braces should be there
                if (strDev.Contains("["))
                {
                    strDev = strDev.Remove(strDev.IndexOf('['), 1);
                }

                if (strDev.Contains("]"))
                {
                    strDev = strDev.Remove(strDev.LastIndexOf(']'), 1);
                }
            }

            // Inorder to break the device type check and then compare it with some odd data types.
            if (lvalue.m_eDeviceType != expr.m_eDeviceType)
            {
                strErrorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                if (eDeviceType.E_DEVICETYPE_WORD == lvalue.m_eDeviceType)
                {
                    //WORD to BIT Conversion
                    //Need to allow some odd conventional data types
                    if (DataType.TOKEN_VARIABLE_INT != expr.m_nAtribTip &&
                        DataType.TOKEN_VARIABLE_INT4 != expr.m_nAtribTip &&
                        DataType.TOKEN_VARIABLE_REAL != expr.m_nAtribTip)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                    if (expr.m_bIsBitValue == 0 && expr.m_eDeviceType != eDeviceType.E_INVALID_DEVICETYPE)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
                else if (eDeviceType.E_DEVICETYPE_BIT == lvalue.m_eDeviceType)
                {
                    //BIT to WORD
                    //Need to allow some odd conventional data types
                    //But Throw error for Composite data types like structures or UDT
                    if (DataType.TOKEN_VARIABLE_INT != expr.m_nAtribTip &&
                        DataType.TOKEN_VARIABLE_INT4 != expr.m_nAtribTip)
                    {
                        throw new error(-8, strErrorMsg);
                    }

                    // Throws error when trying to assign a word bit
                    if (
                        expr.m_bIsBitValue == 0)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
                else
                {
                    strErrorMsg = xmlResourceManager.GetMLString("ASSIGNMENT_BETWEEN_INCOMPATIBL_0", "Assignment between incompatible types");
                    throw new error(-8, strErrorMsg);
                }
            }
            // Offset-device target: the first recorded device is loaded read-only, then the second
            // is registered as read/write and stored indirectly with STRI. The return skips the
            // plain STR path.
            if (3 == lvalue.m_nAtribLValue)
            {
                DeviceInfo oDev1 = new DeviceInfo();
                oDev1.m_sDevice = lvalue.m_OffsetDevFuncDevices[0];
                oDev1.m_bReadWriteDevice = 0;

                m_pCode.GenerateCode((byte)eOpcodes.E_LOD, 0, oDev1);

                oDev1.m_sDevice = lvalue.m_OffsetDevFuncDevices[1];
                oDev1.m_bReadWriteDevice = 1;
                AddScriptDevices(oDev1);
                m_pCode.GenerateCode((byte)eOpcodes.E_STRI, 0, oDev1);
                return;
            }
            else
            {
                // Plain target: registers the stripped device name with read/write flag 0 and
                // emits a direct STR.
                DeviceInfo oDev1 = new DeviceInfo();
                oDev1.m_sDevice = strDev;
                oDev1.m_bReadWriteDevice = 0;
                AddScriptDevices(oDev1);
                m_pCode.GenerateCode((byte)eOpcodes.E_STR, 0, oDev1);
            }
        }

        /// <summary>
        /// Checks the pairing of target t1 and expression t2 when either one uses the offset-device
        /// form. When the device kinds differ, every branch of the first block ends in a throw, so
        /// the kinds must match. After that, extra rules apply when either side is a bit
        /// offset-device.
        /// </summary>
        void OffsetDevChecks(ExprInfo t1, ExprInfo t2)
        {
            string strErrorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
            //Check to enforce OFFSETDEV()=OFFSETDEV()
            if (t1.m_eDeviceType != t2.m_eDeviceType)
            {
                // Because t1 and t2 differ here, a word t1 always meets the non-word t2 test and
                // throws, and the later checks in this block are not reached on that path.
                if (eDeviceType.E_DEVICETYPE_WORD == t1.m_eDeviceType)
                {
                    //WORD to BIT Conversion
                    //Type conversion cannot hapen if expr is not one of OFFSETDEV/OFFSETDEV
                    if (eDeviceType.E_DEVICETYPE_WORD != t2.m_eDeviceType)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                    if (DataType.TOKEN_VARIABLE_INT != t2.m_nAtribTip &&
                        DataType.TOKEN_VARIABLE_INT4 != t2.m_nAtribTip &&
                        DataType.TOKEN_VARIABLE_REAL != t2.m_nAtribTip)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                    if (t2.m_bIsBitValue == 0 && t2.m_eDeviceType != eDeviceType.E_INVALID_DEVICETYPE)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
                // Reached only with a non-word t1. A word t2 fails the word test on t1, and a
                // non-word t2 takes the else branch, so both paths throw.
                if (eDeviceType.E_DEVICETYPE_WORD == t2.m_eDeviceType)
                {
                    if (eDeviceType.E_DEVICETYPE_WORD != t1.m_eDeviceType)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                    if (DataType.TOKEN_VARIABLE_INT != t1.m_nAtribTip &&
                        DataType.TOKEN_VARIABLE_INT4 != t1.m_nAtribTip &&
                        DataType.TOKEN_VARIABLE_REAL != t1.m_nAtribTip)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                    if (t1.m_bIsBitValue == 0 && t1.m_eDeviceType != eDeviceType.E_INVALID_DEVICETYPE)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
                else
                {
                    strErrorMsg = xmlResourceManager.GetMLString("ASSIGNMENT_BETWEEN_INCOMPATIBL_0", "Assignment between incompatible types");
                    throw new error(-8, strErrorMsg);
                }
            }
            // Bit offset-device target: an INT, INT4 or REAL expression is rejected only when its
            // bit flag is 0 and it carries flag 2. Any other expression must have no device type
            // or be a bit device.
            if ((3 == t1.m_nAtribLValue) && (t1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
            {
                if ((DataType.TOKEN_VARIABLE_INT == t2.m_nAtribTip) ||
                    (DataType.TOKEN_VARIABLE_INT4 == t2.m_nAtribTip) ||
                    (DataType.TOKEN_VARIABLE_REAL == t2.m_nAtribTip))
                {
                    if (t2.m_bIsBitValue == 0 && t2.m_nAtribLValue == 2)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
                else
                {
                    if (t2.m_eDeviceType != eDeviceType.E_INVALID_DEVICETYPE && t2.m_eDeviceType != eDeviceType.E_DEVICETYPE_BIT)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
            }
            // Bit offset-device expression: the target is checked in the same way. In the else
            // branch, a target whose device kind is neither invalid nor bit is rejected.
            if ((3 == t2.m_nAtribLValue) && (t2.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
            {
                if ((DataType.TOKEN_VARIABLE_INT == t1.m_nAtribTip) &&
                    (DataType.TOKEN_VARIABLE_INT4 == t1.m_nAtribTip) &&
                    (DataType.TOKEN_VARIABLE_REAL == t1.m_nAtribTip))
                {
                    if (t1.m_bIsBitValue == 0)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
                else
                {
                    if (t1.m_eDeviceType != eDeviceType.E_INVALID_DEVICETYPE && t1.m_eDeviceType != eDeviceType.E_DEVICETYPE_BIT)
                    {
                        throw new error(-8, strErrorMsg);
                    }
                }
            }
        }

        /// <summary>
        /// Compiles one instruction. Control-flow and block keywords are pushed back so that the
        /// matching Instr* parser reads its own keyword. Identifiers become assignments unless
        /// IsProc marks them as labels. The stack-size limit is checked after every handled token;
        /// tokens that throw never reach that check.
        /// </summary>
        void Instr()
        {
            string aux;
            string strErrorMsg = String.Empty;
            int iToken = NextToken();

            switch (iToken)
            {
                // PushBack leaves the keyword as the next token for each of these parsers.
                case KeywordID.TOKEN_WHILE:
                    PushBack();
                    InstrWhile();
                    break;
                case KeywordID.TOKEN_DO:
                    PushBack();
                    InstrDo();
                    break;
                case KeywordID.TOKEN_FOR:
                    PushBack();
                    InstrFor();
                    break;
                case KeywordID.TOKEN_SWITCH:
                    PushBack();
                    InstrSwitch();
                    break;
                case KeywordID.TOKEN_BREAK:
                    PushBack();
                    InstrBreak();
                    break;
                case KeywordID.TOKEN_CONTINUE:
                    PushBack();
                    InstrContinue();
                    break;
                case KeywordID.TOKEN_RETURN:
                    PushBack();
                    InstrReturn();
                    break;
                case KeywordID.TOKEN_BEGIN:
                    PushBack();
                    InstrBegin();
                    break;
                // At nesting level above 1, '}' is pushed back for the enclosing block parser to
                // consume. At level 1 or below it has no matching '{' and throws.
                case KeywordID.TOKEN_END:
                    if (m_iVNivel > 1)
                    {
                        PushBack();
                    }
                    else
                    {
                        strErrorMsg = xmlResourceManager.GetMLString("}_FOUND_WITHOUT_{_0", "} found without {");
                        throw new error(-1, strErrorMsg);
                    }
                    break;
                case KeywordID.TOKEN_IF:
                    PushBack();
                    InstrIf();
                    break;
                case KeywordID.TOKEN_SET:
                    PushBack();
                    InstrSET();
                    break;
                case KeywordID.TOKEN_RST:
                    PushBack();
                    InstrRST();
                    break;
                case KeywordID.TOKEN_REV:
                    PushBack();
                    InstrREV();
                    break;
                // An OFFSETDEV assignment goes through Statement, but unlike the identifier case
                // no ';' is required afterwards.
                case KeywordID.TOKEN_STATIC_COMPUTE_OFFSET_DEV:
                    PushBack();
                    Statement();
                    break;
                // STRCMP, STR2INT and STRSTR at the start of an instruction are rejected with "=
                // expected", because they must appear inside an assignment.
                case (int)eTokenId.T_STRCMP:
                    strErrorMsg = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    throw new error(-8, strErrorMsg);
                // IsProc takes aux by ref. A label is pushed back and nothing is compiled for it
                // here. An assignment must be followed by ';'.
                case KeywordID.TOKEN_IDENTIFIER:
                    //label or statement
                    aux = GetStrValue();
                    if (IsProc(ref aux))
                    {
                        //it's a label
                        PushBack();
                    }
                    else
                    {
                        PushBack();
                        Statement();

                        if (NextToken() != KeywordID.TOKEN_SEMICOLON)
                        {
                            strErrorMsg = ";";
                            throw new error(-3, strErrorMsg);
                        }
                    }
                    break;
                // The keyword is consumed here, without PushBack, and each type-change form maps
                // to a data type: INT to word, INT2 to integer, REAL to double, INT4 to long and
                // REAL4 to float.
                case KeywordID.TOKEN_STATIC_COMPUTE_OFFSET_DEV_INT:
                    InstrAsChgType(eDataType.E_DT_WORD);
                    break;
                case KeywordID.TOKEN_STATIC_COMPUTE_OFFSET_DEV_INT2:
                    InstrAsChgType(eDataType.E_DT_INTEGER);
                    break;
                case KeywordID.TOKEN_STATIC_COMPUTE_OFFSET_DEV_REAL:
                    InstrAsChgType(eDataType.E_DT_DOUBLE);
                    break;
                case KeywordID.TOKEN_STATIC_COMPUTE_OFFSET_DEV_INT4:
                    InstrAsChgType(eDataType.E_DT_LONG);
                    break;
                case KeywordID.TOKEN_STATIC_COMPUTE_OFFSET_DEV_REAL4:
                    InstrAsChgType(eDataType.E_DT_FLOAT);
                    break;
                // These parsers are called after their keyword has already been consumed.
                case KeywordID.TOKEN_MEMCPY:
                    InstrMEMCPY();
                    break;
                case KeywordID.TOKEN_FUNCTION_DEC2ASCII:
                    InstrDEC2ASCII();
                    break;
                case KeywordID.TOKEN_FUNCTION_STR2LR:
                    InstrSTRCUT();
                    break;
                case KeywordID.TOKEN_FUNCTION_STR_LEN:
                    InstrSTRLEN();
                    break;
                case KeywordID.TOKEN_FUNCTION_STR2INT:
                case (int)eTokenId.T_STRSTR:
                    strErrorMsg = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    throw new error(-8, strErrorMsg);
                case KeywordID.TOKEN_FUNCTION_STRDUP:
                    InstrSTRCAT();
                    break;
                case KeywordID.TOKEN_LINE:
                    InstrLINE();
                    break;
                case KeywordID.TOKEN_RECTANGLE:
                    InstrRECTANGLE();
                    break;
                case KeywordID.TOKEN_CIRCLE:
                    InstrCIRCLE();
                    break;
                // The three bit-conversion keywords share one parser and are told apart by the
                // name string passed in.
                case KeywordID.TOKEN_FUNCTION_BITS2BITS:
                    {
                        InstrBITSConversion("FUNCTION_BITS2BITS");
                        break;
                    }
                case KeywordID.TOKEN_FUNCTION_BITS2WORD:
                    {
                        InstrBITSConversion("FUNCTION_BITS2WORD");
                        break;
                    }
                case KeywordID.TOKEN_FUNCTION_WORD2BITS:
                    {
                        InstrBITSConversion("FUNCTION_WORD2BITS");
                        break;
                    }
                // EOF is pushed back so that the end of input is seen again by the next NextToken
                // call.
                case KeywordID.TOKEN_EOF:
                    PushBack();
                    break;
                // A lone ';' is an empty instruction and emits no code.
                case KeywordID.TOKEN_SEMICOLON:
                    break;
                default:
                    //the remaining function keywords are only valid on the right side of an assignment
                    if (iToken < KeywordID.TOKEN_REV && iToken > KeywordID.TOKEN_MEMCPY)
                    {
                        strErrorMsg = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                        throw new error(-8, strErrorMsg);
                    }
                    strErrorMsg = xmlResourceManager.GetMLString("INSTRUCTION_SCRIPT_0", "Instruction");
                    throw new error(-3, strErrorMsg);
            }

            // More than 16 code-stack entries after the instruction is compiled throws a stack
            // overflow error.
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strErrorMsg = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                throw new error(-8, strErrorMsg);
            }
        }

        /// <summary>
        /// Reads one constant factor into ct and sets its type and value: a named constant, an int,
        /// real or char literal, or a parenthesized static expression evaluated through
        /// ExprStatica. Anything else throws.
        /// </summary>
        void FactorStatic(ref ExprInfo ct)
        {
            string strErrorMsg;
            int iToken = NextToken();

            if (iToken == KeywordID.TOKEN_IDENTIFIER)
            {
                Symbol symbol = null;
                string aux = GetStrValue();

                // The name must be declared and must belong to the constant class. Both failures
                // report "Constant expected".
                if (RetreaveSymbol(ref aux, ref symbol) == false)
                {
                    strErrorMsg = xmlResourceManager.GetMLString("CONSTANT_EXPECTED_0", "Constant expected");
                    throw new error(-1, strErrorMsg);
                }

                if (symbol.m_nClass != SymbolID.TOKEN_CONSTANT)
                {
                    strErrorMsg = xmlResourceManager.GetMLString("CONSTANT_EXPECTED_0", "Constant expected");
                    throw new error(-1, strErrorMsg);
                }

                ct.m_nAtribTip = symbol.m_nType;
                // Only INT, REAL and CHAR constants copy a value. A constant of any other type
                // sets m_nAtribTip but leaves the value fields as they were.
                switch (symbol.m_nType)
                {
                    case DataType.TOKEN_VARIABLE_INT:
                        // The (int) cast truncates toward zero, so 2.9 becomes 2.
                        ct.m_nAttribValue = (int)symbol.m_Val;
                        break;
                    case DataType.TOKEN_VARIABLE_REAL:
                        ct.m_dAttribValue = symbol.m_Val;
                        break;
                    case DataType.TOKEN_VARIABLE_CHAR:
                        // Convert.ToSByte throws OverflowException when the value falls outside
                        // -128..127.
                        ct.m_cAttribValue = Convert.ToSByte(symbol.m_Val);
                        break;
                }
            }
            else if (iToken == KeywordID.TOKEN_INT)
            {
                ct.m_nAttribValue = (int)GetNumValue();
                ct.m_nAtribTip = DataType.TOKEN_VARIABLE_INT;
            }
            else if (iToken == KeywordID.TOKEN_REAL)
            {
                ct.m_dAttribValue = GetNumValue();
                ct.m_nAtribTip = DataType.TOKEN_VARIABLE_REAL;
            }
            else if (iToken == KeywordID.TOKEN_CHAR)
            {
                // Only the first character of the literal's text is used. Convert.ToSByte(char)
                // throws OverflowException for a code above 127.
                ct.m_cAttribValue = Convert.ToSByte(GetStrValue()[0]);
                ct.m_nAtribTip = DataType.TOKEN_VARIABLE_CHAR;
            }
            else if (iToken == KeywordID.TOKEN_LEFT_PAREN)
            {
                // Parentheses recurse into ExprStatica, and the closing ')' must follow
                // immediately.
                ExprStatica(ref ct);
                if (NextToken() != KeywordID.TOKEN_RIGHT_PAREN)
                {
                    strErrorMsg = ")";
                    throw new error(-3, strErrorMsg);
                }
            }
            else
            {
                strErrorMsg = xmlResourceManager.GetMLString("IDENTIFIER_OR_NUMBER_OR_CONSTA_0", "Identifier or number or constant");
                throw new error(-3, strErrorMsg);
            }
        }

        /// <summary>
        /// Folds a constant term of factors joined by *, / and % into ct. The first factor fixes
        /// the term's type, and every later factor must have the same type.
        /// </summary>
        void TermenStatic(ref ExprInfo ct)
        {
            // rez, intAttribValue and sAttribValue accumulate the real, int and char results. type
            // 0 means no factor has been read yet.
            double rez = 1;
            sbyte sAttribValue = 0;
            int intAttribValue = 1;
            int type = 0;
            int lastOp = 0;

            string strErrorMsg = String.Empty;

            // ct2 is reused across iterations. FactorStatic overwrites only the type and the
            // matching value field, and the type is checked before any value is used.
            ExprInfo ct2 = new ExprInfo(m_bSigned);
            bool bMoreFactors = true;
            while (bMoreFactors)
            {
                FactorStatic(ref ct2);
                switch (type)
                {
                    case DataType.TOKEN_VARIABLE_REAL:
                        {
                            // Once the term is real, every factor must be real. For example, "1.5
                            // * 2" throws at the int factor.
                            if (ct2.m_nAtribTip != DataType.TOKEN_VARIABLE_REAL)
                            {
                                strErrorMsg = xmlResourceManager.GetMLString("REAL_TYPE_EXPECTED_0", "real type expected");
                                throw new error(-4, strErrorMsg);
                            }

                            // Reals allow only * and /. A % between reals reaches the default case
                            // and throws error -5 with an empty message.
                            switch (lastOp)
                            {
                                case OperatorID.TOKEN_MULTIPLICATION:
                                    rez *= ct2.m_dAttribValue;
                                    break;
                                case OperatorID.TOKEN_DIVISION:
                                    rez /= ct2.m_dAttribValue;
                                    break;

                                default:
                                    strErrorMsg = "";
                                    throw new error(-5, strErrorMsg);
                            }
                            break;
                        }
                    case DataType.TOKEN_VARIABLE_INT:
                        {
                            // An int term rejects a real factor, so "2 * 1.5" throws.
                            if (ct2.m_nAtribTip != DataType.TOKEN_VARIABLE_INT)
                            {
                                strErrorMsg = xmlResourceManager.GetMLString("INTEGER_TYPE_EXPECTED_0", "integer type expected");
                                throw new error(-4, strErrorMsg);
                            }

                            // Integer operations use C# truncation: 7 / 2 = 3, -7 / 2 = -3 and 7 %
                            // 3 = 1. A zero divisor throws DivideByZeroException.
                            switch (lastOp)
                            {
                                case OperatorID.TOKEN_MULTIPLICATION:
                                    intAttribValue *= ct2.m_nAttribValue;
                                    break;
                                case OperatorID.TOKEN_DIVISION:
                                    intAttribValue /= ct2.m_nAttribValue;
                                    break;
                                case OperatorID.TOKEN_MODULO:
                                    intAttribValue %= ct2.m_nAttribValue;
                                    break;
                                default:
                                    strErrorMsg = xmlResourceManager.GetMLString("YOU_CANT_DIVIDE_TWO_INTEGERS_0", "you can't divide two integers");
                                    throw new error(-5, strErrorMsg);
                            }
                            break;
                        }
                    // A char factor followed by any operator fails on the second factor. A lone
                    // char factor passes through unchanged.
                    case DataType.TOKEN_VARIABLE_CHAR:
                        {
                            strErrorMsg = xmlResourceManager.GetMLString("YOU_CANT_DO_THAT_WITH_CHARS_0", "You can't do that with chars");
                            throw new error(-5, strErrorMsg);
                        }
                    // The first factor seeds all three accumulators from ct2 and fixes the term's
                    // type.
                    default:
                        {
                            sAttribValue = ct2.m_cAttribValue;
                            rez = ct2.m_dAttribValue;
                            intAttribValue = ct2.m_nAttribValue;
                            type = ct2.m_nAtribTip;
                            break;
                        }
                }

                int iToken;
                iToken = NextToken();
                // A multiplicative operator is stored for the next factor. Any other token is
                // pushed back and ends the loop. For example, "6 * 4 / 5" seeds 6, multiplies to
                // 24, then divides to 4.
                switch (iToken)
                {
                    case OperatorID.TOKEN_MULTIPLICATION:
                    case OperatorID.TOKEN_DIVISION:
                    case OperatorID.TOKEN_MODULO:
                        lastOp = iToken;
                        break;
                    default:
                        PushBack();
                        bMoreFactors = false;
                        break;
                }
            }
            // All four fields are written back. For an int term, rez still holds the real field
            // that came with the first factor.
            ct.m_dAttribValue = rez;
            ct.m_cAttribValue = sAttribValue;
            ct.m_nAttribValue = intAttribValue;
            ct.m_nAtribTip = type;
        }

        #endregion
    }
}
