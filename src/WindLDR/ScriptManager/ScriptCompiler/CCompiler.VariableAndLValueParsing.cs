/*
 * Parses the lower-precedence part of script expressions and the operands that name variables or
 * devices, emitting stack bytecode as it goes. Expr calls Level11 (T_OR), which calls Level10
 * (K_AND), which calls Level9 (T_EQ/T_NE), which calls Level8; each level parses one operand
 * through the level below, peeks one token with NextToken and returns it with PushBack when it is
 * not its own operator. An ExprInfo passed by reference carries type, signedness, device kind and
 * condition counters between levels. ParseVariable resolves an identifier to a symbol and, for
 * device names, validates the address either through the cached launcher delegate under WLR or
 * through the TCE documents, then registers and pushes it. The ParseLValue overloads run similar
 * validation for assignment targets and set the device kind without pushing; apart from early
 * returns, all three reject a code stack deeper than 16 entries.
 */
using System;
using ScriptManager.CommonClasses;
using System.Collections.Generic;
using System.Collections;
using WindLDR.ScriptManager.Enums;
using System.Text.RegularExpressions;
using TCE;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using System.Linq;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Parses operands joined by T_EQ or T_NE, each through Level8, and emits a comparison
        /// after every right operand. tmp keeps the left side's attributes while type receives each
        /// newly parsed operand. When tmp's type is none of the listed kinds, the default branch
        /// copies the operand just parsed into tmp and emits nothing, which is how a left operand
        /// gets captured. For a == b, once tmp describes a, parsing b fills type, E_CMP_EQ is
        /// emitted, and at the end type receives tmp's attributes.
        /// </summary>
        void Level9(ref ExprInfo type)
        {
            // tmp starts with the compiler's current m_bSigned setting.
            ExprInfo tmp = new ExprInfo(m_bSigned);
            // op holds the operator read on the previous pass and selects which branch runs below;
            // it starts as T_EQ.
            int op = (int)eTokenId.T_EQ;
            string strMsg = string.Empty;
            while (true)
            {
                Level8(ref type);

                // The switch tests tmp, the left side, not the operand Level8 just parsed into
                // type.
                switch (tmp.m_nAtribTip)
                {
                    case ExprInfo.INT_TYPE:
                    case ExprInfo.SHORT_TYPE:
                    case ExprInfo.BYTE_TYPE:
                    case ExprInfo.BOOLEAN_TYPE:
                    case E_CT_NUMREAL:

                        if (op == (int)eTokenId.T_EQ)
                        {
                            // Equality emits E_CMP_EQ and flags type as the result of a logical
                            // operator.
                            GenerateCode((byte)eOpcodes.E_CMP_EQ);

                            type.m_bOperatorLogical = 1;

                            // Both sides must agree on signedness: a signed left side with an
                            // unsigned right side throws E_EXPECTED_WORD.
                            if (tmp.m_bSigned != type.m_bSigned)
                            {
                                strMsg = xmlResourceManager.GetMLString("SIGNED_UNSIGNED_OPERATION_0",
                                    "Signed/Unsigned operation");

                                throw new error(Error.E_EXPECTED_WORD, strMsg);
                            }

                            /*Logical operations between two word devices and two bit devices is an error. 
                             * Only logical operations between a word device and a bit device is valid. */
                            if (tmp.m_eDeviceType != type.m_eDeviceType)
                            {
                                // Sides of different device kinds are allowed only when at least
                                // one of them is a word device whose m_bIsBitValue is 1. For
                                // example, a bit device against a word device with m_bIsBitValue 0
                                // throws E_ETC, while the same bit device against a word device
                                // with m_bIsBitValue 1 passes.
                                if ((tmp.m_eDeviceType != eDeviceType.E_DEVICETYPE_WORD || tmp.m_bIsBitValue != 1) &&
                                    (type.m_eDeviceType != eDeviceType.E_DEVICETYPE_WORD || type.m_bIsBitValue != 1))
                                {
                                    strMsg = xmlResourceManager.GetMLString("BIT_WORD_DEVICE_NOT_ALLOW",
                                        "Bit device and word device cannot be used at the same time.");

                                    throw new error(Error.E_ETC, strMsg);
                                }
                            }
                        }

                        // Inequality is built as equality followed by OP_NOT, so it emits the same
                        // E_CMP_EQ first.
                        if (op == (int)eTokenId.T_NE)
                        {
                            // Inequality is refused when the operand just parsed into type has
                            // m_bOperatorLogical at 0.
                            if (type.m_bOperatorLogical == 0)
                            {
                                strMsg = xmlResourceManager.GetMLString("INVALID_OPERATION_0",
                                    "Invalid operation");

                                throw new error(Error.E_ETC, strMsg);
                            }

                            GenerateCode((byte)eOpcodes.E_CMP_EQ);
                            GenerateCode(ByteCodes.OP_NOT);
                            type.m_bOperatorLogical = 1;

                            // The signedness and device-kind rules are the same as for equality.
                            if (tmp.m_bSigned != type.m_bSigned)
                            {
                                strMsg = xmlResourceManager.GetMLString("SIGNED_UNSIGNED_OPERATION_0",
                                    "Signed/Unsigned operation");

                                throw new error(Error.E_EXPECTED_WORD, strMsg);
                            }

                            /*Logical operations between two word devices is an error. */
                            if (tmp.m_eDeviceType != type.m_eDeviceType)
                            {
                                if ((tmp.m_eDeviceType != eDeviceType.E_DEVICETYPE_WORD || tmp.m_bIsBitValue != 1) &&
                                    (type.m_eDeviceType != eDeviceType.E_DEVICETYPE_WORD || type.m_bIsBitValue != 1))
                                {
                                    strMsg = xmlResourceManager.GetMLString("BIT_WORD_DEVICE_NOT_ALLOW",
                                        "Bit device and word device cannot be used at the same time.");

                                    throw new error(Error.E_ETC, strMsg);
                                }
                            }
                        }
                        // Every comparison on a listed type marks the accumulated left side as a
                        // bit value, so in a chained comparison that side can satisfy the
                        // device-kind rule above when its device kind is word.
                        tmp.m_bIsBitValue = 1;
                        break;
                    default:
                        // Unlisted types emit nothing; tmp takes the new operand's attributes
                        // instead.
                        tmp.CopyFrom(type);

                        break; // Type mismatch
                }
                // One token of lookahead: anything other than == or != goes back to the lexer for
                // the caller to read.
                int r = NextToken();
                if (r != (int)eTokenId.T_EQ && r != (int)eTokenId.T_NE)
                {
                    PushBack();
                    break;
                }
                // Comparisons are counted only while m_nBracketCountInCond is zero or below; Expr
                // raises that count each time it finishes, so later comparisons in the same
                // ExprInfo are not counted.
                if (type.m_nBracketCountInCond <= 0)
                {
                    ++type.m_nOperatorCountInCond;
                }
                // Once an operator follows, the accumulated left side is marked LTYPE_VALUE before
                // the next operand is parsed.
                tmp.m_nAtribLValue = ExprInfo.LTYPE_VALUE;
                op = r;
            }
            // tmp's own operator count may be stale, so it takes type's count first; without this
            // the CopyFrom below would replace the count kept in type with tmp's.
            tmp.m_nOperatorCountInCond = type.m_nOperatorCountInCond;
            type.CopyFrom(tmp);
        }


        /// <summary>
        /// Parses operands joined by K_AND, each through Level9. For a AND b: after a is parsed,
        /// the K_AND emits OP_NOT twice on it; b is then parsed, and because tmp now holds a's
        /// listed type, OP_NOT twice and E_ANDP follow. Each further K_AND repeats the pair on the
        /// running result and ends with another E_ANDP. Operands of unlisted types emit nothing and
        /// only replace tmp.
        /// </summary>
        void Level10(ref ExprInfo type)
        {

            ExprInfo tmp = new ExprInfo(m_bSigned);

            while (true)
            {
                Level9(ref type);
                switch (tmp.m_nAtribTip)
                {
                    case ExprInfo.INT_TYPE:
                    case ExprInfo.SHORT_TYPE:
                    case ExprInfo.BYTE_TYPE:
                    case ExprInfo.BOOLEAN_TYPE:
                    case E_CT_NUMREAL:

                        // The right operand gets the same double OP_NOT the left one received
                        // before it was parsed, so both inputs of E_ANDP pass through it.
                        GenerateCode(ByteCodes.OP_NOT);
                        GenerateCode(ByteCodes.OP_NOT);
                        GenerateCode((byte)eOpcodes.E_ANDP);

                        type.m_bOperatorLogical = 1;

                        break;
                    default:
                        tmp.CopyFrom(type);

                        break; // Type mismatch
                }

                // AND is recognized by Key.K_AND; any other token is handed back unread.
                int r = NextToken();
                if (r != Key.K_AND)
                {
                    PushBack();
                    break;
                }

                // The left side's double OP_NOT is emitted here, before Level9 emits the right
                // operand's code.
                GenerateCode(ByteCodes.OP_NOT);
                GenerateCode(ByteCodes.OP_NOT);

                tmp.m_nAtribLValue = ExprInfo.LTYPE_VALUE;
            }
            // type leaves with the attributes collected in tmp, not those of the last operand.
            type.CopyFrom(tmp);
        }


        /// <summary>
        /// Parses operands joined by T_OR in the same way as Level10, but ends each pair with
        /// E_ORP.
        /// </summary>
        void Level11(ref ExprInfo type)
        {

            // tmp holds the left side's attributes across iterations, as in Level10.
            ExprInfo tmp = new ExprInfo(m_bSigned);
            while (true)
            {
                Level10(ref type);
                switch (tmp.m_nAtribTip)
                {
                    case ExprInfo.INT_TYPE:
                    case ExprInfo.SHORT_TYPE:
                    case ExprInfo.BYTE_TYPE:
                    case ExprInfo.BOOLEAN_TYPE:
                    case E_CT_NUMREAL:

                        GenerateCode(ByteCodes.OP_NOT);
                        GenerateCode(ByteCodes.OP_NOT);
                        // Each OR pair ends with E_ORP after the right operand gets its double
                        // OP_NOT.
                        GenerateCode((byte)eOpcodes.E_ORP);

                        type.m_bOperatorLogical = 1;

                        break;
                    default:

                        tmp.CopyFrom(type);

                        break; // Type mismatch
                }
                int r = NextToken();
                // Only T_OR continues the loop; this level tests an eTokenId value while Level10
                // tests a Key constant.
                if (r != (int)eTokenId.T_OR)
                {
                    PushBack();
                    break;
                }

                // Applied to the left side before the right operand is parsed, matching Level10's
                // order.
                GenerateCode(ByteCodes.OP_NOT);
                GenerateCode(ByteCodes.OP_NOT);


                tmp.m_nAtribLValue = ExprInfo.LTYPE_VALUE;
            }
            // The caller receives tmp's attributes rather than the last operand's.
            type.CopyFrom(tmp);
        }

        /// <summary>
        /// Parses a full expression up to a closing parenthesis or semicolon, calling Level11 again
        /// whenever a pass stops on any other token. Neither terminator is consumed; it is peeked
        /// and pushed back for the caller. Each completed call raises m_nBracketCountInCond by one,
        /// which stops Level9 from counting further comparisons in this ExprInfo.
        /// </summary>
        void Expr(ref ExprInfo type)
        {
            int t;
            do
            {
                Level11(ref type);
                t = NextToken();
                PushBack();
            } while (t != Key.K_CLOSEPAR && t != Key.K_SEMICOLON);
            ++type.m_nBracketCountInCond;
        }

        /// <summary>
        /// Parses an identifier used as an operand, checks its symbol class, sets type's
        /// m_nAtribTip from the symbol and emits the push for bit fields and device names. Device
        /// names (class SYM_WFUNCTION) must either be bracketed or contain '@'; any other spelling
        /// throws an invalid identifier error. Symbols of class SYM_BYTE, SYM_CONSTANT and SYM_INT
        /// emit nothing here.
        /// </summary>
        void ParseVariable(ref ExprInfo type)
        {
            String strMsg = string.Empty;
            Boolean exists = false;

            // The operand must be an identifier token; anything else throws E_EXPECTED_IDENT.
            if (NextToken() != Key.K_ID)
            {
                strMsg = xmlResourceManager.GetMLString("IDENTIFIER_0",
                    "identifier");

                throw new error(Error.E_EXPECTED_IDENT, strMsg);
            }

            string strV = GetStrValue();
            Symbol p = null;
            // The name must already be in the symbol table; the error message ends with the name.
            if (!RetreaveSymbol(ref strV, ref p))
            {
                strMsg = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0",
                    "Undeclared variable:");

                strMsg = strMsg + strV;

                throw new error(Error.E_UNDEC_VAR, strMsg);
            }
            // SYM_MACRO, accepted by both ParseLValue overloads, is rejected here, and
            // SYM_BITFIELD is accepted only here.
            if (p.m_nClass != Key.SYM_BYTE && p.m_nClass != Key.SYM_CONSTANT &&
                p.m_nClass != Key.SYM_INT && p.m_nClass != Key.SYM_WFUNCTION &&
                p.m_nClass != Key.SYM_BITFIELD
                )
            {
                strMsg = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0",
                    "Invalid variable : ");

                strMsg = strMsg + strV;
                throw new error(Error.E_UNDEC_VAR, strMsg);
            }
            // The operand's type comes from the symbol, so Level9 through Level11 switch on it
            // once it reaches tmp.
            type.m_nAtribTip = p.m_nType;

            eHostType curHostType;
            Boolean hasSquareBrackets = false;
            Boolean hasQuotes = false;

            if (p.m_nClass == Key.SYM_BITFIELD)
            {
                type.m_nAtribLValue = ExprInfo.LTYPE_VALUE;

                StackEntry se = new StackEntry();
                // Convert.ToByte throws if the symbol's type or value lies outside 0 to 255, so a
                // bit field's type and info must each fit in one byte.
                se.m_nType = System.Convert.ToByte(p.m_nType);
                se.m_Info = System.Convert.ToByte(p.m_Val);

                // The bit field is pushed as a device without the address validation used for
                // device names.
                GenerateCode(ByteCodes.OP_PUSH_DEVICE, ref se);
            }

            // This assignment applies to every symbol class, so LTYPE_QUANTITY is what type
            // carries out of this method.
            type.m_nAtribLValue = ExprInfo.LTYPE_QUANTITY;

            //Check for of a tag
            if (p.m_nClass == Key.SYM_WFUNCTION)
            {
                hasSquareBrackets = false;
                hasQuotes = false;
                String strD = strV;
                // The host type is read from a device info built from the raw name; a tag host
                // type keeps its brackets unless the launcher is WLR.
                CDeviceInfoCDC deviceInfoCDC = new CDeviceInfoCDC
                {
                    m_sDeviceString = strD
                };
                curHostType = deviceInfoCDC.m_eHostType;
                if (curHostType != eHostType.E_HG_TAG_HOSTTYPE
                    || launcher.Equals(ScriptLauncher.WLR))
                {
                    // Only the first '[' and the last ']' are removed, so [D100] becomes D100, and
                    // the two flags record whether each was found.
                    hasSquareBrackets = strD.Contains("[");
                    if (hasSquareBrackets)
                        strD = strD.Remove(strD.IndexOf('['), 1);

                    hasQuotes = strD.Contains("]");
                    if (hasQuotes)
                        strD = strD.Remove(strD.LastIndexOf(']'), 1);
                }
                // A tab inside the name is rejected after bracket removal.
                if (strD.IndexOf('\t') != -1)
                {
                    strMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1",
                     "Invalid device");

                    throw new error(Error.E_EXPECTED_WORD, strMsg);
                }

                // Both brackets present selects the address path; otherwise '@' selects the
                // temporary-device path, and anything else is an error.
                if ((hasSquareBrackets == true) & (hasQuotes == true))
                {
                    Boolean isValidDevice = false;
                    CDeviceInfoCDC devInfo = new CDeviceInfoCDC();

                    devInfo.m_eDeviceFilter = eDeviceFilter.E_ALL_WORD_DEVICES;
                    devInfo.m_sDeviceString = strD;
                    // IsBitDevice returns -1 for a word address; any other result marks the
                    // operand as a bit device below.
                    int res = IsBitDevice(strD);
                    devInfo.m_sDeviceString = (res > -1) ? strD.Substring(0, res) : strD;

                    // Under WLR the launcher delegate's verdict is cached per device string in
                    // IsDelValidateDeviceStringMap, shared with both ParseLValue overloads, so a
                    // repeated name skips the delegate call. The cache holds only the delegate
                    // result; filter checks in ParseLValue still run each time.
                    if (launcher.Equals(ScriptLauncher.WLR))
                    {
                        bool resultantValue;
                        if (IsDelValidateDeviceStringMap.ContainsKey(strD))
                        {
                            resultantValue = IsDelValidateDeviceStringMap[strD];
                        }
                        else
                        {
                            resultantValue = delValidateDeviceString.Invoke(strD);
                            IsDelValidateDeviceStringMap.Add(strD, resultantValue);
                        }
                        if (resultantValue)
                        {
                            // The address check decides validity; the device kind comes from the
                            // earlier IsBitDevice result.
                            isValidDevice = ValidateDeviceAddress(strD);
                            type.m_eDeviceType = (res == -1)
                                            ? eDeviceType.E_DEVICETYPE_WORD
                                            : eDeviceType.E_DEVICETYPE_BIT;
                        }
                    }
                    else
                    {
                        string delString = string.Empty;
                        // Outside WLR every open TCE document is asked to validate the address;
                        // delString is passed by reference and then searched for device symbols.
                        foreach (var document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                        {

                         if (TCE.TCEManager.Instance.ValidateDeviceAddress(document, strD, ref delString))
                         {
                                foreach (TCE.ICore.Interfaces.IDeviceProperty dp in document.DeviceProperties.Values)
                                {
                                    TCE.ICore.Data.DeviceProperty _dp = (TCE.ICore.Data.DeviceProperty)dp;
                                    // A property without WordBit counts when it is not a bit
                                    // device and its symbol occurs in delString; a property with
                                    // WordBit counts when it is Word. break leaves only the
                                    // property loop, so later documents are still validated.
                                    if (_dp.WordBit == null)
                                    {
                                        if (!_dp.IsBit && delString.Contains(_dp.Symbol))
                                        {
                                            exists = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (_dp.WordBit == "Word" && delString.Contains(_dp.Symbol))
                                        {
                                            exists = true;
                                            break;
                                        }
                                        // For NJ/NX the bit device is validated too, because the address format given in the ST script is the same as the bit device address
                                        if (launcher.Equals(ScriptLauncher.WNV) && _dp.WordBit == "Bit" && strD.Contains(_dp.Symbol))
                                        {
                                            // This WNV test searches strD, not delString.
                                            exists = true;
                                            break;
                                        }
                                   
                                    }
                                }
                        }
                        }

                        // exists stays true once any document matches, after which the address
                        // itself is checked.
                        if (exists)
                        {
                            isValidDevice = ValidateDeviceAddress(strD);
                            type.m_eDeviceType = (res == -1)
                                            ? eDeviceType.E_DEVICETYPE_WORD
                                            : eDeviceType.E_DEVICETYPE_BIT;
                        }
                    }
                    if (isValidDevice)
                    {
                        // A second bracket pass strips one more pair if the name had nested
                        // brackets: [[D100]] becomes [D100] in the first pass and D100 here.
                        if (curHostType != eHostType.E_HG_TAG_HOSTTYPE
                            || launcher.Equals(ScriptLauncher.WLR))
                        {
                            hasSquareBrackets = strD.Contains("[");
                            if (hasSquareBrackets)
                                strD = strD.Remove(strD.IndexOf('['), 1);

                            hasQuotes = strD.Contains("]");
                            if (hasQuotes)
                                strD = strD.Remove(strD.LastIndexOf(']'), 1);
                        }
                        /* Added for script manager 
                         * changes for initial value*/
                        DeviceInfo se = new DeviceInfo();
                        // For bracketed devices the stripped string, not the raw identifier, is
                        // registered and pushed.
                        se.m_sDevice = strD;
                        AddScriptDevices(se);
                        // The read-write flag is set after AddScriptDevices has received se.
                        se.m_bReadWriteDevice = 1;
                        m_pCode.GenerateCode(ByteCodes.OP_PUSH_DEVICE,
                                0,
                                se
                                );


                    }
                    else
                    {
                        strMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1",
                            "Invalid device");

                        throw new error(Error.E_EXPECTED_WORD, strMsg);
                    }

                }
                else if (strD.Contains("@"))
                {
                    CDeviceInfoCDC dvc = new CDeviceInfoCDC();

                    dvc.m_sDeviceString = strD;
                    Boolean isValidDevice = false;


                    // Only a name that is exactly @ under WNV skips temporary-device validation.
                    if (strD.IndexOf('@', 0) == 0)
                    {
                        // Check if temporary device is allowed for NV files. 
                        if (strD.Equals("@") && launcher == ScriptLauncher.WNV)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            DeviceInfo se = new DeviceInfo();
                            // On the '@' paths the original identifier strV, not strD, is
                            // registered and pushed.
                            se.m_sDevice = strV;
                            AddScriptDevices(se);
                            m_pCode.GenerateCode(ByteCodes.OP_PUSH_DEVICE,
                                    0,
                                    se);
                        }
                        else
                        {
                            // Any non-zero result from ValidateTemporaryDevice counts as valid.
                            if (ValidateTemporaryDevice(strD) != 0)
                                isValidDevice = true;

                            if (isValidDevice)
                            {
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                                DeviceInfo se = new DeviceInfo();
                                se.m_sDevice = strV;
                                AddScriptDevices(se);

                                m_pCode.GenerateCode(ByteCodes.OP_PUSH_DEVICE,
                                        0,
                                        se);
                            }
                            else
                            {
                                strMsg = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0",
                                    "Invalid Temporary Device");

                                throw new error(Error.E_EXPECTED_WORD, strMsg);
                            }
                        }
                    }
                    else
                    {
                        // An '@' that is not the first character is validated, registered and
                        // pushed the same way.
                        if (ValidateTemporaryDevice(strD) != 0)
                            isValidDevice = true;

                        if (isValidDevice)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            DeviceInfo se = new DeviceInfo();
                            se.m_sDevice = strV;
                            AddScriptDevices(se);

                            m_pCode.GenerateCode(ByteCodes.OP_PUSH_DEVICE,
                                    0,
                                    se);
                        }
                        else
                        {
                            strMsg = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0",
                                "Invalid Temporary Device");

                            throw new error(Error.E_EXPECTED_WORD, strMsg);
                        }
                    }


                }
                else
                {
                    // A device name without brackets or '@' is not accepted as an operand.
                    strMsg = xmlResourceManager.GetMLString("INVALID_IDENTIFIER_0",
                        "invalid identifier");

                    throw new error(Error.E_ETC, strMsg);
                }




            }
            else
            {


                Symbol pSym = null;
                RetreaveSymbol(ref p.m_sRelated, ref pSym);
            }

            // The depth check runs after any push, so an operand that brings the code stack to 17
            // entries throws while 16 is still allowed.
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strMsg = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0",
                    "Stack Size Overflow");

                throw new error(Error.E_ETC, strMsg);
            }

        }
        /// <summary>
        /// Extract the bit number out of the bit device
        /// </summary>
        private int IsBitDevice(String deviceString) {
            // Returns -1 for a word address. Under WNV the result is the index of the first '-',
            // under WLR it is 1 or -1, and any other launcher gets -1. Callers test it against -1
            // and also pass it to Substring as a length.
            int idx = -1;
            switch (launcher)
            {
                case ScriptLauncher.WLR:
                    idx = IsBitDeviceForWLR(deviceString);
                    break;

                case ScriptLauncher.WNV:
                    idx = deviceString.IndexOf('-');
                    break;
            }
            return idx;
        }

        /// <summary>
        /// Extract the bit number out of the bit device
        /// </summary>
        private int IsBitDeviceForWLR(String deviceString)
        {
            int bDevice = -1;
            // Tag names are first turned into device strings so the tests below see an address.
            deviceString = getDeviceStringFromTagName(deviceString);

            // If script allocation number is given in script file, convert it into plc allocation number
            string scriptPrefix = String.Empty;
            string deviceAddress = String.Empty;
            string deviceBit = String.Empty;
            string convertedScriptAddress = String.Empty;

            // When the pattern matches more than once, only the groups of the last match are kept.
            foreach (Match m in scriptAllocationNumberPattern.Matches(deviceString))
            {
                scriptPrefix = m.Groups["OperandPrefix"].Value;
                deviceAddress = m.Groups["DeviceAddress"].Value;
                deviceBit = m.Groups["BitNumber"].Value;
            }

            convertedScriptAddress = scriptPrefix + deviceAddress + deviceBit;
            // If the three groups are all empty, the combined string is empty and the input is
            // used unchanged.
            deviceString = (!convertedScriptAddress.Equals(String.Empty)) ? convertedScriptAddress : deviceString;
   
            if (!String.IsNullOrEmpty(deviceString))
            {
                // Empty and single-character strings are never bit devices.
                if (deviceString.Length > 1)
                {
                    // Only strings accepted as allocation numbers are classified; any other
                    // returns -1.
                    if (GlobalFunctions.IsValidAllocationNumber(deviceString))
                    {
                        // The first letter, in either case, picks the rule.
                        switch (Char.ToUpperInvariant(deviceString[0]))
                        {
                            // C and T count as bit when a digit directly follows the letter.
                            case 'C':
                            case 'T':
                                if (GlobalFunctions.IsDigit(deviceString[1]))
                                    bDevice = 1;
                                break;

                            // D counts as bit only when the string contains a '.', as in a string
                            // such as D10.3.
                            case 'D':
                                if (deviceString.IndexOf('.') != -1)
                                    bDevice = 1;
                                break;
                            default:
                                // Other prefixes defer to GlobalFunctions.IsBitDevice.
                                if (GlobalFunctions.IsBitDevice(deviceString))
                                    bDevice = 1;
                                break;
                        }
                    }
                }
            }
            // 1 means bit device; -1 means word device or unrecognized.
            return bDevice;
        }

        /// <summary>
        /// Parses an assignment target. An OFFSETDEV form is handed to InstrOFFSETDEV, and the name
        /// RETURN is accepted as a word target with no lookup. Other names must be symbols of an
        /// accepted class; bracketed device names are validated first as read-write word devices
        /// and, if that fails, as read-write bit devices, and the result sets type's device kind.
        /// Nothing is pushed here. A device name with neither brackets nor '@' passes through to
        /// the stack check without validation.
        /// </summary>
        void ParseLValue(ref ExprInfo type)
        {
            bool exists = false;

            // One token is read to test for OFFSETDEV and pushed back if it is not.
            int nOffset = NextToken();

            String strMsg = string.Empty;
            if (nOffset == Key.K_OFFSETDEV)
            {
                // The OFFSETDEV path returns before the stack depth check at the end.
                InstrOFFSETDEV(eOffSetDevInstr.eUseSTRI, ref type);
                return;
            }
            PushBack();

            if (NextToken() != Key.K_ID)
            {
                strMsg = xmlResourceManager.GetMLString("IDENTIFIER_0",
                    "identifier");

                throw new error(Error.E_EXPECTED_IDENT, strMsg);
            }

            string strV = GetStrValue();

            // RETURN is matched by exact, case-sensitive comparison and sets only the device kind;
            // m_nAtribTip and m_nAtribLValue are left as they came in.
            if (strV.CompareTo("RETURN") == 0)
            {
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                return;
            }

            Symbol p = null;
            if (!RetreaveSymbol(ref strV, ref p))
            {
                strMsg = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0",
                    "Undeclared variable:");

                strMsg = strMsg + strV;

                throw new error(Error.E_UNDEC_VAR, strMsg);
            }

            // Accepted classes differ from ParseVariable: SYM_MACRO is allowed here and
            // SYM_BITFIELD is not.
            if (p.m_nClass != Key.SYM_BYTE && p.m_nClass != Key.SYM_CONSTANT &&
                p.m_nClass != Key.SYM_INT && p.m_nClass != Key.SYM_MACRO &&
                p.m_nClass != Key.SYM_WFUNCTION)
            {
                strMsg = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0",
                    "Invalid variable : ");

                strMsg = strMsg + strV;
                throw new error(Error.E_UNDEC_VAR, strMsg);
            }


            type.m_nAtribLValue = ExprInfo.LTYPE_QUANTITY;
            type.m_nAtribTip = p.m_nType;
            if (p.m_nClass == Key.SYM_WFUNCTION)
            {
                String strR = strV;

                Boolean hasSquareBrackets = false;
                Boolean hasQuotes = false;

                CDeviceInfoCDC deviceInfoCDC = new CDeviceInfoCDC
                {
                    m_sDeviceString = strR
                };
                // As in ParseVariable, the first '[' and last ']' are removed unless the host type
                // is tag and the launcher is not WLR.
                eHostType curHostType = deviceInfoCDC.m_eHostType;
                if (curHostType != eHostType.E_HG_TAG_HOSTTYPE
                    || launcher.Equals(ScriptLauncher.WLR))
                {
                    hasSquareBrackets = strR.Contains("[");
                    if (hasSquareBrackets)
                        strR = strR.Remove(strR.IndexOf('['), 1);

                    hasQuotes = strR.Contains("]");
                    if (hasQuotes)
                        strR = strR.Remove(strR.LastIndexOf(']'), 1);
                }
                if (strR.Contains("\t"))
                {
                    strMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1",
                     "Invalid device");

                    throw new error(Error.E_EXPECTED_WORD, strMsg);
                }
                // With both brackets present, the target is tried first as a read-write word
                // device, then as a read-write bit device; otherwise a name with '@' goes to
                // temporary-device validation.
                if (hasSquareBrackets && hasQuotes)
                {
                    Boolean isValid = false;
                    CDeviceInfoCDC devInfo = new CDeviceInfoCDC();

                    devInfo.m_eDeviceFilter = eDeviceFilter.E_READWRITE_WORD_DEVICES;
                    // res decides whether a word-filter match is recorded as word or bit.
                    int res = IsBitDevice(strR);
                    devInfo.m_sDeviceString = (res > -1)
                        ? strR.Substring(0, res) : strR;
                    if (launcher.Equals(ScriptLauncher.WLR))
                    {
                        bool resultantValue;

                        /* We're implementing caching in this section of code to help
                         * performance. It was noticed that the same string is revalidated
                         * against the filter set it's location in different circumstances.
                         * Hence we're using caching here*/
                        if (IsDelValidateDeviceStringMap.ContainsKey(strR))
                        {
                            resultantValue = IsDelValidateDeviceStringMap[strR];
                        }
                        else
                        {
                            resultantValue = delValidateDeviceString.Invoke(strR);
                            IsDelValidateDeviceStringMap.Add(strR, resultantValue);

                        }
                        // Under WLR a target must pass both the cached delegate and
                        // CheckDeviceAgainstFilter with the read-write word filter, which must
                        // return exactly 1.
                        if (resultantValue && CheckDeviceAgainstFilter(devInfo.m_eDeviceFilter, strR) == 1)
                        {
                            isValid = ValidateDeviceAddress(strR);

                            type.m_eDeviceType = (res == -1) ? eDeviceType.E_DEVICETYPE_WORD : eDeviceType.E_DEVICETYPE_BIT;
                        }
                    }
                    else
                    {
                        String delString = string.Empty;
                        // Outside WLR the document scan has no break, so every property of every
                        // accepting document is examined; exists only ever turns true.
                        foreach (var document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                        {
                            if (TCE.TCEManager.Instance.ValidateDeviceAddress(document, strR, ref delString))
                            {
                                foreach (TCE.ICore.Interfaces.IDeviceProperty dp in document.DeviceProperties.Values)
                                {
                                    TCE.ICore.Data.DeviceProperty _dp = (TCE.ICore.Data.DeviceProperty)dp;
                                    if (_dp.WordBit == null)
                                    {
                                        if (!_dp.IsBit && delString.Contains(_dp.Symbol))
                                        {
                                            exists = true;                                           
                                        }
                                    }
                                    else
                                    {
                                        if (_dp.WordBit == "Word" && delString.Contains(_dp.Symbol))
                                        {
                                            exists = true;                                            
                                        }
                                    }
                                }
                            }
                        }
                        if (exists)
                        {
                            isValid = ValidateDeviceAddress(strR);

                            type.m_eDeviceType = (res == -1) ? eDeviceType.E_DEVICETYPE_WORD : eDeviceType.E_DEVICETYPE_BIT;
                        }
                    }
                    // Word validation failed, so the raw identifier is stripped again from scratch
                    // and retried against the read-write bit filter.
                    if (!isValid)
                    {

                        devInfo.m_sDeviceString = "";

                        strR = strV;

                        if (curHostType != eHostType.E_HG_TAG_HOSTTYPE
                            || launcher.Equals(ScriptLauncher.WLR))
                        {
                            hasSquareBrackets = strR.Contains("[");
                            if (hasSquareBrackets)
                                strR = strR.Remove(strR.IndexOf('['), 1);

                            hasQuotes = strR.Contains("]");
                            if (hasQuotes)
                                strR = strR.Remove(strR.LastIndexOf(']'), 1);
                        }
                        // A match on this second attempt always records a bit device, whatever
                        // bitRes is.
                        int bitRes = IsBitDevice(strR);
                        devInfo.m_sDeviceString = (bitRes != -1)
                            ? strR.Substring(0, bitRes) : strR;

                        devInfo.m_eDeviceFilter = eDeviceFilter.E_READWRITE_BIT_DEVICES;

                        if (launcher.Equals(ScriptLauncher.WLR))
                        {
                            bool resultantValue;
                            if (IsDelValidateDeviceStringMap.ContainsKey(strR))
                            {
                                resultantValue = IsDelValidateDeviceStringMap[strR];
                            }
                            else
                            {
                                resultantValue = delValidateDeviceString.Invoke(strR);
                                IsDelValidateDeviceStringMap.Add(strR, resultantValue);
                            }

                            if (resultantValue && CheckDeviceAgainstFilter(devInfo.m_eDeviceFilter, strR) == 1)
                            {
                                isValid = ValidateDeviceAddress(strR);
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;

                                /* Added for script manager 
                                 * changes for initial value*/
                                DeviceInfo se = new DeviceInfo();
                                // Among bracketed targets, only this WLR bit path registers the
                                // device, and it registers strV, the unstripped identifier.
                                se.m_sDevice = strV;
                                AddScriptDevices(se);
                            }
                        }
                        else
                        {
                            String delString = string.Empty;
                            // EditorFilter on the shared TCEManager instance is set to BIT_RW
                            // before the scan; this method does not restore it.
                            TCE.TCEManager.Instance.EditorFilter = "BIT_RW";
                            foreach (var document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                            {
                                if (TCE.TCEManager.Instance.ValidateDeviceAddress(document, strR, ref delString))
                                {
                                    foreach (TCE.ICore.Interfaces.IDeviceProperty dp in document.DeviceProperties.Values)
                                    {
                                        TCE.ICore.Data.DeviceProperty _dp = (TCE.ICore.Data.DeviceProperty)dp;
                                        if (_dp.WordBit == null)
                                        {
                                            // This scan keeps bit properties: IsBit when WordBit
                                            // is null, or WordBit equal to Bit.
                                            if (_dp.IsBit && delString.Contains(_dp.Symbol))
                                            {
                                                exists = true;
                                            }
                                        }
                                        else
                                        {
                                            if (_dp.WordBit == "Bit" && delString.Contains(_dp.Symbol))
                                            {
                                                exists = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // A matching document leads to the address check, and the target is
                            // recorded as a bit device.
                            if (exists)
                            {
                                isValid = ValidateDeviceAddress(strR);
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                            }
                        }
                    }
                    // If both attempts fail, the target is rejected as an invalid device.
                    if (!isValid)
                    {
                        strMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1",
                                   "Invalid device");

                        throw new error(Error.E_EXPECTED_WORD, strMsg);
                    }
                }
                else if (strR.Contains("@"))
                {
                    {
                        CDeviceInfoCDC dvc = new CDeviceInfoCDC();

                        dvc.m_sDeviceString = strR;
                        Boolean isValid = false;

                        // A name containing '@' anywhere is checked as a temporary device; a valid
                        // one is a word target and is registered under its original identifier.
                        if (ValidateTemporaryDevice(strR) != 0)
                            isValid = true;

                        if (isValid)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;

                            /* Added for script manager 
                             * changes for initial value*/
                            DeviceInfo se = new DeviceInfo();
                            se.m_sDevice = strV;
                            AddScriptDevices(se);
                        }
                        else
                        {
                            strMsg = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0",
                                "Invalid Temporary Device");

                            throw new error(Error.E_EXPECTED_WORD, strMsg);
                        }
                    }
                }
            }

            // Same 16-entry limit as ParseVariable, reached by every path except the OFFSETDEV and
            // RETURN returns.
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strMsg = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0",
                    "Stack Size Overflow");

                throw new error(Error.E_ETC, strMsg);
            }
        }
        /// <summary>
        /// Parses an assignment target that must be a word device. It accepts the same symbol
        /// classes as the other overload but tries E_READWRITE_WORD_DEVICES first and
        /// E_READ_WORD_DEVICES second, never a bit filter; a bit address that fails both throws a
        /// word device expected error. A name containing '@' always goes to temporary-device
        /// validation, even when bracketed. Nothing is pushed or registered here.
        /// </summary>
        void ParseLValue(ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            bool exists = false;
            Boolean hasSquareBrackets = false;
            Boolean hasQuotes = false;


            String strMsg = string.Empty;
            String curHostName = string.Empty;

            // A non-identifier token throws E_EXPECTED_IDENT with the word device message.
            if (NextToken() != Key.K_ID)
            {
                strMsg = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0",
                    "Word Device");


                throw new error(Error.E_EXPECTED_IDENT, strMsg);
            }

            string strV = GetStrValue();
            Symbol p = null;
            if (!RetreaveSymbol(ref strV, ref p))
            {

                strMsg = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0",
                    "Undeclared variable:");

                strMsg = strMsg + strV;

                throw new error(Error.E_UNDEC_VAR, strMsg);
            }

            if (p.m_nClass != Key.SYM_BYTE && p.m_nClass != Key.SYM_CONSTANT &&
                p.m_nClass != Key.SYM_INT && p.m_nClass != Key.SYM_MACRO &&
                p.m_nClass != Key.SYM_WFUNCTION)
            {

                strMsg = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0",
                    "Invalid variable :");

                strMsg = strMsg + strV;
                throw new error(Error.E_UNDEC_VAR, strMsg);
            }

            type.m_nAtribLValue = ExprInfo.LTYPE_QUANTITY;
            type.m_nAtribTip = p.m_nType;
            if (p.m_nClass == Key.SYM_WFUNCTION)
            {
                String strR = strV;

                // curHostName stays empty in this method, so this condition is always true and the
                // first '[' and last ']' are removed for every launcher.
                if (curHostName.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                    || launcher.Equals(ScriptLauncher.WLR))
                {
                    hasSquareBrackets = strR.Contains("[");
                    if (hasSquareBrackets)
                        strR = strR.Remove(strR.IndexOf('['), 1);

                    hasQuotes = strR.Contains("]");
                    if (hasQuotes)
                        strR = strR.Remove(strR.LastIndexOf(']'), 1);
                }

                // Any '@' clears both bracket flags, so a bracketed name containing '@' takes the
                // temporary-device path.
                if (strR.Contains("@"))
                {
                    hasSquareBrackets = false;
                    hasQuotes = false;
                }

                if (strR.Contains("\t"))
                {
                    strMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1",
                     "Invalid device");

                    throw new error(Error.E_EXPECTED_WORD, strMsg);
                }

                if (hasSquareBrackets == true && hasQuotes == true)
                {
                    Boolean isValid = false;
                    CDeviceInfoCDC devInfo = new CDeviceInfoCDC();

                    // First attempt: read-write word devices.
                    devInfo.m_eDeviceFilter = eDeviceFilter.E_READWRITE_WORD_DEVICES;
                    devInfo.m_sDeviceString = strR;
                    if (launcher.Equals(ScriptLauncher.WLR))
                    {
                        Boolean resultantValue;
                        
                            /* We're implementing caching in this section of code to help
                             * performance. It was noticed that the same string is revalidated
                             * against the filter set it's location in different circumstances.
                             * Hence we're using caching here*/
                            if (IsDelValidateDeviceStringMap.ContainsKey(strR))
                            {
                              
                            resultantValue = IsDelValidateDeviceStringMap[strR];
                            }
                            else
                            {
                                resultantValue = delValidateDeviceString.Invoke(strR);
                                IsDelValidateDeviceStringMap.Add(strR, resultantValue);
                          
                            }
                        // Under WLR the string must also pass the read-write word filter, so a bit
                        // address is not accepted on this first attempt.
                        if (resultantValue && CheckDeviceAgainstFilter(devInfo.m_eDeviceFilter, strR) == 1)
                        {
                            isValid = ValidateDeviceAddress(strR);
                            // Under WLR the target can still be recorded as a bit device when
                            // IsBitDevice finds a bit part, while the TCE path below always
                            // records a word device.
                            int res = IsBitDevice(strR);

                            type.m_eDeviceType = (res == -1) ? eDeviceType.E_DEVICETYPE_WORD : eDeviceType.E_DEVICETYPE_BIT;
                        } }
                    else
                    {

                        // Parse for the tags
                        String delString = string.Empty;
                        foreach (var document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                        {
                            // Only documents that accept the address are searched for matching
                            // word properties.
                            if (TCE.TCEManager.Instance.ValidateDeviceAddress(document, strR, ref delString))
                            {
                                foreach (TCE.ICore.Interfaces.IDeviceProperty dp in document.DeviceProperties.Values)
                                {
                                    TCE.ICore.Data.DeviceProperty _dp = (TCE.ICore.Data.DeviceProperty) dp;
                                    if (_dp.WordBit == null)
                                    {
                                        if (!_dp.IsBit && delString.Contains(_dp.Symbol))
                                        {
                                            exists = true;
                                        }
                                    }
                                    else
                                    {
                                        if (_dp.WordBit == "Word" && delString.Contains(_dp.Symbol))
                                        {
                                            exists = true;
                                        }
                                    }
                                }
                            }
                        }
                        if (exists)
                        {
                            isValid = ValidateDeviceAddress(strR);

                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;

                        }
                    }
                    // Second attempt: the identifier is stripped again and checked against
                    // E_READ_WORD_DEVICES.
                    if (!isValid)
                    {
                        strR = strV;

                        if (curHostName.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                            || launcher.Equals(ScriptLauncher.WLR))
                        {
                            hasSquareBrackets = strR.Contains("[");
                            if (hasSquareBrackets)
                                strR = strR.Remove(strR.IndexOf('['), 1);

                            hasQuotes = strR.Contains("]");
                            if (hasQuotes)
                                strR = strR.Remove(strR.LastIndexOf(']'), 1);
                        }
                        devInfo.m_sDeviceString = strR;
                        devInfo.m_eDeviceFilter = eDeviceFilter.E_READ_WORD_DEVICES;

                        if (launcher.Equals(ScriptLauncher.WLR))
                        {
                            Boolean resultantValue;
                            /* We're implementing caching in this section of code to help
                             * performance. It was noticed that the same string is revalidated
                             * against the filter set it's location in different circumstances.
                             * Hence we're using caching here*/
                            if (IsDelValidateDeviceStringMap.ContainsKey(strR))
                            {
                                resultantValue = IsDelValidateDeviceStringMap[strR];
                            }
                            else
                            {
                                resultantValue = delValidateDeviceString.Invoke(strR);
                                IsDelValidateDeviceStringMap.Add(strR, resultantValue);

                            }
                            // Under WLR the cached delegate result is reused; only the filter
                            // differs from the first attempt.
                            if (resultantValue && CheckDeviceAgainstFilter(devInfo.m_eDeviceFilter, strR) == 1)
                            {

                                isValid = ValidateDeviceAddress(strR);
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            }
                        }
                        else
                        {
                            String delString = string.Empty;
                            // Outside WLR, EditorFilter on the shared TCEManager is set to WORD_RW
                            // before the second scan, and this method does not restore it.
                            TCE.TCEManager.Instance.EditorFilter = "WORD_RW";
                            foreach (var document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                            {
                                if (TCE.TCEManager.Instance.ValidateDeviceAddress(document, strR, ref delString))
                                {
                                    foreach (TCE.ICore.Interfaces.IDeviceProperty dp in document.DeviceProperties.Values)
                                    {
                                        TCE.ICore.Data.DeviceProperty _dp = (TCE.ICore.Data.DeviceProperty)dp;
                                        if (_dp.WordBit == null)
                                        {
                                            if (!_dp.IsBit && delString.Contains(_dp.Symbol))
                                            {
                                                exists = true;
                                            }
                                        }
                                        else
                                        {
                                            if (_dp.WordBit == "Word" && delString.Contains(_dp.Symbol))
                                            {
                                                exists = true;
                                            }
                                        }
                                    }
                                }
                            }
                            if (exists)
                            {
                                isValid = ValidateDeviceAddress(strR);
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            }
                        }
                    }
                    // Both attempts failed: the name is stripped once more and tested for a bit
                    // address, which gets the more specific word device expected error.
                    if (!isValid)
                    {
                        strR = strV;

                        if (curHostName.CompareTo("Ethernet/IP(Logix Native Tag)") != 0
                            || launcher.Equals(ScriptLauncher.WLR))
                        {
                            hasSquareBrackets = strR.Contains("[");
                            if (hasSquareBrackets)
                                strR = strR.Remove(strR.IndexOf('['), 1);

                            hasQuotes = strR.Contains("]");
                            if (hasQuotes)
                                strR = strR.Remove(strR.LastIndexOf(']'), 1);
                        }

                        devInfo.m_sDeviceString = strR;
                        devInfo.m_eDeviceFilter = eDeviceFilter.E_ALL_BIT_DEVICES;

                        if (IsBitDevice(strR) != -1)
                        {
                            strMsg = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0",
                                "Word Device");

                            throw new error(Error.E_EXPECTED_IDENT, strMsg);
                        }
                    }
                    // Any other failed name ends with the invalid device error.
                    if (!isValid)
                    {

                        strMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_1",
                            "Invalid device");

                        throw new error(Error.E_EXPECTED_WORD, strMsg);
                    }
                }
                else if (strR.Contains("@"))
                {

                    CDeviceInfoCDC devInfo = new CDeviceInfoCDC();

                    devInfo.m_sDeviceString = strR;

                    Boolean isValid = false;

                    // Temporary devices are accepted as word targets without registration.
                    if (ValidateTemporaryDevice(strR) != 0)
                        isValid = true;

                    if (isValid)
                    {
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    }
                    else
                    {
                        strMsg = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0",
                            "Invalid Temporary Device");

                        throw new error(Error.E_EXPECTED_WORD, strMsg);
                    }
                }
            }

            // Reached by every path of this overload, including the '@' one.
            if (m_pCode.GetCurrentStackSize() > 16)
            {

                strMsg = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0",
                    "Stack Size Overflow");

                throw new error(Error.E_ETC, strMsg);
            }
        }

    }
}
