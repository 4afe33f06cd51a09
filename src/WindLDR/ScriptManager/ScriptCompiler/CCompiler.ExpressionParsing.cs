/*
 * Parses script expressions by recursive descent and emits stack code while it parses. Operands
 * are pushed with CT_STKPUSH, and each operator opcode is generated only after both operand
 * sub-parses return, so the output is in postfix order. Precedence runs from Level8 comparisons
 * down through OR, XOR, AND, shifts, add/subtract, multiply/divide, unary prefixes, brackets and
 * finally Factor. Every level threads one ExprInfo by ref and keeps a local _oper to remember the
 * left side for type checks. The levels share the lexer's one-token pushback, m_pCode.m_eDataType
 * for range checks and the reused m_pScriptFunctionCDC object, and they report errors by throwing
 * error with a localized message.
 */
using System;
using ScriptManager.CommonClasses;

using WindLDR.ScriptManager.Enums;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using ScriptManager.ScriptCompiler;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// This class provide Interface to
    /// Parse the source code, generate code and debug output the entire route.
    /// </summary>
    public partial class CCompiler : CLexAnalyzer
    {
        //////////////////////////////////////////////////////////////////////////
        // For factor  (user defined)
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get the instruction for a scalar
        /// </summary>
        /// <param name="type">current LVALUE</param>
        private void Factor(ref ExprInfo type)
        {
            // Reads one token and dispatches on it. Literals are range-checked, tagged in type and
            // pushed. Identifiers are handed back to the stream or passed to ParseVariable.
            // Built-in function tokens hand parsing to their Instr routine. Every path either
            // returns with the stream positioned for the enclosing level or throws.
            string errorMessage = string.Empty;
            // p is the stack entry for a constant; only the literal branches fill it and push it.
            StackEntry p = new StackEntry();
            // The token is consumed here, so branches that do not build the operand themselves
            // must push it back.
            int token = NextToken();
            // Runs for every token before the switch, so this check applies to literals,
            // identifiers and built-in function tokens alike.
            ValidateWordFunctionValueAgainstDataType(token);
            switch (token)
            {
                case TOK_HEXCONST:          // 16 bits hex Constant
                    // Hex literals are range-checked before any flags are set, unlike the decimal
                    // and real cases. An out-of-range hex value therefore leaves type untouched
                    // when it throws.
                    if (this.ValidateValueForDataType(m_pCode.m_eDataType, GetNumValue()) == DONT_OK)
                    {
                        errorMessage = this.xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                        throw new error(TOK_ERROR, errorMessage);
                    }
                    // Hex is accepted only when the statement's data type is none of integer, long
                    // or float. For example, with E_DT_FLOAT active a hex literal is refused here
                    // even if its value passed the range check above.
                    if ((eDataType.E_DT_INTEGER == m_pCode.m_eDataType)
                            || (eDataType.E_DT_LONG == m_pCode.m_eDataType)
                            || (eDataType.E_DT_FLOAT == m_pCode.m_eDataType))
                    {
                        errorMessage = this.xmlResourceManager.GetMLString("HEXADECIMAL_VALUE_MUST_BE_NOT__0", "Hexadecimal value is not available when Data Type is not Word(W) or Double(D).");
                        throw new error(TOK_ERROR, errorMessage);
                    }
                    // Marks the result as a hex constant; Level2 to Level8 read m_nAtribTip to
                    // decide which operators may combine with it.
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_HEXCONST;               //const
                    p.m_nType = E_CT_HEXCONST;
                    p.m_Info = GetNumValue();
                    // A value of 0 or 1 is flagged as a possible bit value and gets the word
                    // device type only if none is set yet; any other value always forces word. For
                    // example, 0x5 sets E_DEVICETYPE_WORD unconditionally, while 0x1 keeps a
                    // device type already present in type.
                    if ((0 == GetNumValue()) || (1 == GetNumValue()))
                    {
                        type.m_bIsBitValue = 1;                     //digit
                        if (eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD; //to identify type of command call  
                        }
                    }
                    else
                    {
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD; //to identify type of command call   
                    }
                    // The constant goes onto the evaluation stack now; the operator that consumes
                    // it is generated later by the calling level.
                    GenerateCode(CT_STKPUSH, ref p);
                    return;
                case TOK_NUMDEC:          //DEC const
                    // Decimal literal: tagged like hex, but the range check runs after the flags
                    // are set, and no data-type restriction on the literal kind applies.
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;             //const
                    p.m_nType = E_CT_NUMDEC;
                    p.m_Info = GetNumValue();
                    if ((0 == GetNumValue()) || (1 == GetNumValue()))
                    {
                        type.m_bIsBitValue = 1;
                        // For 0 or 1, the word device type is filled in only under the WLR
                        // launcher. Under any other launcher a lone 0 or 1 with no device type
                        // keeps E_INVALID_DEVICETYPE, and Level2 and Level3 then reject arithmetic
                        // on it with the bit-device message.
                        if ((true == this.launcher.Equals(ScriptLauncher.WLR))
                            && (eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType))
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD; //to identify type of command call  
                        }
                    }
                    else
                    {
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD; //to identify type of command call   
                    }

                    // Checked against m_pCode.m_eDataType, the data type of the statement being
                    // compiled, so the same literal can pass in one statement and fail in another.
                    if (ValidateValueForDataType(m_pCode.m_eDataType, GetNumValue()) == DONT_OK)
                    {
                        errorMessage = this.xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                        throw new error(TOK_ERROR, errorMessage);
                    }
                    GenerateCode(CT_STKPUSH, ref p);
                    return;
                case TOK_NUMREAL:          //REAL const
                    // Real literal: the E_CT_NUMREAL tag lets Level2 and Level3 generate float
                    // arithmetic on it, while Level4 to Level7 refuse it.
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMREAL;            //const
                    p.m_nType = E_CT_NUMREAL;
                    p.m_Info = GetNumValue();
                    // Follows the same 0-or-1 rule as hex: the value is bit-flagged and gets word
                    // only when no device type is set yet; other values always force word.
                    if ((0 == GetNumValue()) || (1 == GetNumValue()))
                    {
                        type.m_bIsBitValue = 1;                     //digit
                        if (eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD; //to identify type of command call  
                        }
                    }
                    else
                    {
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD; //to identify type of command call   
                    }
                    if (ValidateValueForDataType(m_pCode.m_eDataType, GetNumValue()) == DONT_OK)
                    {
                        errorMessage = this.xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                        throw new error(TOK_ERROR, errorMessage);
                    }
                    GenerateCode(CT_STKPUSH, ref p);

                    return;
                case TOK_NUMCHAR:          //Single characters array (for Send/ReceiveString)
                    // Character constants exist only for the WNV launcher. Under any other
                    // launcher the token is reported as unexpected, with the same message as the
                    // default branch.
                    if (ScriptLauncher.WNV == this.launcher)
                    {
                        type.m_nAtribLValue = LVALUE;
                        type.m_nAtribTip = E_CT_NUMCHAR;        //word 
                        p.m_nType = E_CT_NUMCHAR;
                        // Only the first character of the string value is pushed, as an sbyte
                        // code; for example, 'A' pushes 65. The lexer's string value must hold at
                        // least one character for this index to succeed.
                        p.m_Info = (sbyte)GetStrValue()[0];
                        GenerateCode(CT_STKPUSH, ref p);
                        
                    }
                    else
                    {
                        errorMessage = this.xmlResourceManager.GetMLString("NUMBER_OR_CONSTANT_OR_IDENTIFI_0", "number or constant or identifier or function or variable or ;"); ;
                        throw new error(TOK_NOT_EXP, errorMessage);
                    }

                    return;
                case TOK_IDENT:           // 16 bit identifier or function
                    {
                        // Copied into a local because IsFunc takes its argument by ref, and a ref
                        // argument must be a variable.
                        string sTmp = GetStrValue();
                        // A user or system function call is not parsed here. The name token is
                        // pushed back and Factor returns without emitting code, so the name is the
                        // next token read from the stream.
                        if (IsFunc(ref sTmp) != 0) // function UDF or sys
                        {
                            PushBack();
                            return;
                        }
                        // For a variable, the identifier is pushed back so that ParseVariable
                        // reads it again itself and can update type through its ref parameter.
                        PushBack();
                        this.ParseVariable(ref type);
                        return;
                    }
                //funkcii na ugakalasti predefinirani funkcii
                case TOK_BIN2BCD:          //BIN2BCD
                    // Built-in functions share one pattern. The result is marked as a word-valued
                    // LVALUE, the Instr routine reads the call and emits its code, and then
                    // PushBack returns the token read last to the lexer for the enclosing level to
                    // inspect.
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrBIN2BCD();
                    PushBack();
                    return;
                case TOK_BCD2BIN:          //BCD2BIN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrBCD2BIN();
                    PushBack();
                    return;
                case TOK_STRLEN:          //STRLEN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrSTRLEN();
                    PushBack();
                    return;
                case TOK_STRSTR:          //STRSTR
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrSTRSTR();
                    PushBack();
                    return;

                //convert string to dec
                case TOK_ASCII2DEC:          //ASCII2DEC
                    {
                        // ASCII2DEC follows the same built-in pattern: it has an LVALUE decimal
                        // result, and the last token is pushed back after InstrASCII2DEC.
                        type.m_nAtribLValue = LVALUE;
                        type.m_nAtribTip = E_CT_NUMDEC;         //word
                        this.InstrASCII2DEC();
                        PushBack();
                        return;
                    }

                case TOK_MIN_F:          //MIN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrMIN();
                    PushBack();

                    return;
                case TOK_MAX_F:          //MAX
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrMAX();
                    // MAX, like EXP below, also forces the word device type on its result. The
                    // other built-ins keep whatever device type type already carried; if that was
                    // E_INVALID_DEVICETYPE, Level2 and Level3 reject arithmetic on the result.
                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    PushBack();

                    return;
                case TOK_FLOAT2BIN:          // FLOAT2BIN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrFLOAT2BIN();
                    PushBack();

                    return;
                case TOK_BIN2FLOAT:          // BIN2FLOAT
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrBIN2FLOAT();
                    PushBack();

                    return;
                case TOK_OFFSET:
                    // OFFSET differs from the other built-ins in three ways. Its result is marked
                    // REG_OR_CONST rather than LVALUE, type is passed so that InstrOFFSETDEV can
                    // update it, and no PushBack follows, so any token the routine reads past the
                    // call stays consumed.
                    type.m_nAtribLValue = REG_OR_CONST;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref type);
                    return;
                case TOK_SIN_F:          //SIN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrSIN();
                    PushBack();

                    return;
                case TOK_COS_F:          //COS
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrCOS();
                    PushBack();

                    return;
                case TOK_TAN_F:          //TAN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrTAN();
                    PushBack();

                    return;
                case TOK_ROOT_F:          //ROOT
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrROOT();
                    PushBack();

                    return;
                case TOK_EXP_F:          //EXP
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrEXP();
                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    PushBack();

                    return;
                case TOK_LOGE_F:          //LOGE
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrLOGE();
                    PushBack();

                    return;
                case TOK_LOG10_F:          //LOG10
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrLOG10();
                    PushBack();

                    return;
                case TOK_POW_F:          //POW
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrPOW();
                    PushBack();

                    return;
                case TOK_ACOS_F:          //ACOS
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrACOS();
                    PushBack();

                    return;
                case TOK_ASIN_F:          //ASIN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrASIN();
                    PushBack();

                    return;
                case TOK_ATAN_F:          //ATAN
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrATAN();
                    PushBack();

                    return;
                case TOK_RAD_F:          //RAD
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrRAD();
                    PushBack();

                    return;
                case TOK_DEG_F:          //DEG
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrDEG();
                    PushBack();

                    return;
                case TOK_MEMCMP:          //MEMCMP
                    // m_bIsMemFunction marks MEMCMP and MEMCPY results; Level3 checks this flag
                    // and refuses such a result as an operand of + or -.
                    type.m_bIsMemFunction = 1;              //For processing in Level3     
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    // MEMCMP receives the device type that type holds at this point, which is
                    // whatever the caller set before calling Factor.
                    this.InstrMEMCMP(type.m_eDeviceType);
                    PushBack();
                    return;
                // These token codes are rejected outright with one message, and the three below
                // with another; none of them may appear where an operand is expected.
                case -68:
                case -67:
                case -66:

                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_FORMAT_CANT_USE_THIS_F_0", "Invalid format Cant use this function as argument");
                    throw new error(TOK_ERROR, errorMessage);


                case -72:
                case -70:
                case -48:
                    errorMessage = this.xmlResourceManager.GetMLString("CANT_USE_THIS_FUNCTION_AS_ARGU_0", "Can't use this function as argument");
                    throw new error(TOK_ERROR, errorMessage);

                case TOK_MEMCPY:          //MEMCPY
                    type.m_bIsMemFunction = 1;              //For processing in Level3     
                    // MEMCPY is marked exactly like MEMCMP, but its Instr routine takes no device
                    // type.
                    type.m_nAtribLValue = LVALUE;
                    type.m_nAtribTip = E_CT_NUMDEC;         //word
                    this.InstrMEMCPY();
                    PushBack();
                    return;

                default:
                    // Any other token cannot start an operand; the message lists what was expected
                    // in its place.
                    errorMessage = this.xmlResourceManager.GetMLString("NUMBER_OR_CONSTANT_OR_IDENTIFI_0", "number or constant or identifier or function or variable or ;"); ;
                    throw new error(TOK_NOT_EXP, errorMessage); 
            }
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level0
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get an expression in parentheses or a scalar
        /// </summary>
        /// <param name="type"></param>
        private void Level0(ref ExprInfo type)
        {
            // Handles one primary. A bracketed sub-expression is parsed through Expr; anything
            // else is passed to Factor after the first token is pushed back.
            string errorMessage = string.Empty;
            if (NextToken() == TOK_L_BRACKET)
            {
                // Entering a bracket decrements m_nBracketCountInCond. Level8 counts comparison
                // operators in m_nOperatorCountInCond only while this counter is above zero, so
                // bracket nesting changes what gets counted.
                type.m_nBracketCountInCond--;
                Expr(ref type);
                // The closing bracket is required; without it the error carries ")" as the
                // expected text under TOK_NOT_EXP.
                if (NextToken() != ')')
                {
                    errorMessage = ")";
                    throw new error(TOK_NOT_EXP, errorMessage);
                }
                // Peeks one token without consuming it, using NextToken followed by PushBack. This
                // pattern recurs at every level wherever a decision needs one token of lookahead.
                int tok_next = NextToken();
                PushBack();
                // After ')' only another ')', a ';', a '~' or one of the operators listed below
                // may follow. For example, "(a+b) c" fails here because the identifier c is none
                // of them.
                if ((tok_next == ')') || (tok_next == ';') || (tok_next == TOK_BITINVERT))
                {
                    return;
                }
                // The raw numeric token codes in this list are accepted alongside the named
                // operators.
                if ((tok_next != TOK_MINUS) && (tok_next != TOK_INVERT) && (tok_next != TOK_MUL) && (tok_next != TOK_DIV)
                    && (tok_next != TOK_REMAINDER) && (tok_next != TOK_ADD) && (tok_next != TOK_LEFT_SHIFT) && (tok_next != TOK_RIGHT_SHIFT)
                    && (tok_next != TOK_GE) && (tok_next != TOK_LT) && (tok_next != TOK_LE) && (tok_next != TOK_GT)
                    && (tok_next != -58) && (tok_next != -59) && (tok_next != TOK_BITAND) && (tok_next != TOK_XOR)
                    && (tok_next != TOK_BITOR) && (tok_next != -60) && (tok_next != -61) && (tok_next != -52))
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_INSTRUCTION_3", "invalid instruction");
                    throw new error(-1, errorMessage);
                }
            }
            else
            {
                PushBack();
                Factor(ref type);
            }
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level1
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get a two-operand  instruction.  Can be parentheses as operands 
        /// </summary>
        /// <param name="type"></param>
        private void Level1(ref ExprInfo type)
        {
            // Handles the unary prefixes -, +, ! and ~. When none of them is present, the token is
            // pushed back and Level0 parses the operand.
            string errorMessage = string.Empty;
            int e;                  // token for the next lexem
            int oper = NextToken();
            if (oper == TOK_MINUS)
            {
                // Unary minus works only on a literal. The next token is consumed and never pushed
                // back, and its numeric value is negated and pushed as a constant. For example,
                // "-5" gives p.m_Info = -5, which is range-checked for the current data type
                // before CT_STKPUSH.
                e = NextToken();
                if (e == TOK_NUMDEC)
                {
                    type.m_nAtribTip = E_CT_NUMDEC;
                }
                else if (e == TOK_NUMREAL)
                {
                    type.m_nAtribTip = E_CT_NUMREAL;
                }
                else if (e == -6)
                {
                    // This token code after a minus is reported as out of range.
                    errorMessage = this.xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                    throw new error(TOK_ERROR, errorMessage);
                }

                // Doubled signs such as "--" or "-+" are rejected rather than folded.
                if ((e == TOK_ADD) || (e == TOK_MINUS))
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_UNARY_OPERATORS_0", "Invalid unary operators");
                    throw new error(-1, errorMessage);
                }

                // Negative constants are refused outright for these four data types, before the
                // value is checked at all. For example, "-1" in a Word statement fails here.
                if (eDataType.E_DT_BIN16_PLUS == m_pCode.m_eDataType
                || eDataType.E_DT_BIN32_PLUS == m_pCode.m_eDataType
                || eDataType.E_DT_WORD == m_pCode.m_eDataType
                || eDataType.E_DT_DOUBLE == m_pCode.m_eDataType)
                {
                    errorMessage = this.xmlResourceManager.GetMLString("NEGATIVE_VALUE_IS_NOT_AVAILABL_0", "negative value is not available for current data type.");
                    throw new error(TOK_ERROR, errorMessage);
                }

                StackEntry p = new StackEntry();
                if (e == TOK_NUMDEC)
                {
                    p.m_nType = E_CT_NUMDEC;
                }
                else if (e == TOK_NUMREAL)
                {
                    p.m_nType = E_CT_NUMREAL;
                }

                // Negation happens at compile time, so the range check below sees the signed
                // value. For example, for -40000 the check runs against the negative number, not
                // 40000.
                p.m_Info = -1 * GetNumValue();
                if (this.ValidateValueForDataType(m_pCode.m_eDataType, p.m_Info) == DONT_OK)
                {
                    errorMessage = this.xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                    throw new error(TOK_ERROR, errorMessage);
                }
                // A negated literal is always given the word device type, so it passes the
                // bit-device checks in Level2 and Level3 whatever its magnitude.
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                GenerateCode(CT_STKPUSH, ref p);
                return;
            }
            else if (oper == TOK_ADD)            //+var
            {
                // Unary plus emits nothing. After "++" and "+-" are rejected, the token is pushed
                // back and Level0 parses the operand.
                e = NextToken();
                if ((e == TOK_ADD) || (e == TOK_MINUS))
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_UNARY_OPERATORS_0", "Invalid unary operators");
                    throw new error(-1, errorMessage);
                }
                PushBack();
                Level0(ref type);
                return;
            }
            else if (oper == TOK_INVERT)             //!var
            {
                    // Logical NOT recurses into Level1, so "!!x" nests, and it requires the
                    // operand to carry m_bOperatorLogical. CT_NOT is emitted after the operand's
                    // code, and the flag stays set so that another ! can wrap this one.
                    Level1(ref type);
                    if (type.m_bOperatorLogical == 0)
                    {
                        errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_0", "Invalid Operation");
                        throw new error(TOK_ERROR, errorMessage);
                    }
                    GenerateCode(CT_NOT);
                    type.m_bOperatorLogical = 1;
                    return;
            }
            else if (oper == TOK_BITINVERT)          //~var
            {

                // Bitwise invert is gated by m_bCanUseNot as it stands on entry, before its
                // operand is parsed. Level2 clears that flag on its result when a term is directly
                // followed by ~ or (.
                if (type.m_bCanUseNot == 0)
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_0", "Invalid Operation");
                    throw new error(TOK_ERROR, errorMessage);
                }
                Level1(ref type);
                // m_pScriptFunctionCDC is one shared object, so its name must be set immediately
                // before each ValidateFunction call; every operator level overwrites it.
                this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_INVERT";
                ValidateFunction(this.m_pScriptFunctionCDC);
                // CT_NEG is emitted after the operand's code, following the postfix order used
                // throughout this parser.
                GenerateCode(CT_NEG);
                return;
            }
            PushBack();
            // No prefix was present, so the token just read goes back and Level0 starts from it.
            Level0(ref type);
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level2
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  Get mult or division or remainder or two-operand insruction
        /// </summary>
        /// <param name="type"></param>
        private void Level2(ref ExprInfo type)
        {
            // Parses a left-associative chain of *, / and % over Level1 operands. _oper holds the
            // accumulated left side. The default branch copies the operand just parsed into _oper.
            // Once _oper holds a numeric tag, each later pass checks the new operand in type
            // against it and emits the opcode for op, the operator read on the previous pass.
            ExprInfo _oper = new ExprInfo(this.m_bSigned);
            int op = TOK_MUL;
            string errorMessage = string.Empty;
            // Example: for "a * b / c" the loop parses a and records it, then reads *. It parses b
            // and emits CT_MULF, then reads /. It parses c and emits CT_DIVF, then reads ; and
            // pushes it back. The code is a, b, MULF, c, DIVF.
            while (true)
            {
                Level1(ref type);
                // Dispatches on the left side's tag. A real left side accepts a decimal or real
                // right operand, and a decimal or hex left side also accepts hex. A string left
                // side is always an error.
                switch (_oper.m_nAtribTip)
                {
                    case E_CT_NUMREAL:
                        if ((type.m_nAtribTip != E_CT_NUMREAL) && (type.m_nAtribTip != E_CT_NUMDEC))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_INCO_0", "Invalid operation between incompatible Types");
                            throw new error(-1, errorMessage);
                        }
                        // Both operands need a device type. E_INVALID_DEVICETYPE on either side,
                        // which a bare 0 or 1 literal can have, blocks arithmetic.
                        if ((eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType) || (eDeviceType.E_INVALID_DEVICETYPE == _oper.m_eDeviceType))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("IN_CASE_OF_BIT_DEVICE,_ARITHME_0", "In case of Bit device, Arithmetic operators are invalid.");
                            throw new error(-1, errorMessage);
                        }

                        // The three separate ifs generate exactly one opcode, because op only ever
                        // holds *, / or %: it starts as TOK_MUL and the loop stores no other token
                        // in it. % generates CT_DIV, / generates CT_DIVF and * generates CT_MULF.
                        if (op == TOK_REMAINDER)                 // %
                        {
                            GenerateCode(CT_DIV);
                        }
                        if (op == TOK_DIV)                 // /
                        {
                            GenerateCode(CT_DIVF);
                        }
                        if (op == TOK_MUL)                 // *
                        {
                            GenerateCode(CT_MULF);
                        }
                        type.m_bOperatorLogical = 0;
                        break;
                    case E_CT_NUMDEC:
                    case E_CT_HEXCONST:
                        // Decimal and hex left sides accept decimal, hex or real right operands
                        // and use the same opcode choice as the real case.
                        if ((type.m_nAtribTip != E_CT_NUMREAL) && (type.m_nAtribTip != E_CT_NUMDEC) && (type.m_nAtribTip != E_CT_HEXCONST))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_INCO_0", "Invalid operation between incompatible Types");
                            throw new error(-1, errorMessage);
                        }
                        if ((eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType) || (eDeviceType.E_INVALID_DEVICETYPE == _oper.m_eDeviceType))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("IN_CASE_OF_BIT_DEVICE,_ARITHME_0", "In case of Bit device, Arithmetic operators are invalid.");
                            throw new error(-1, errorMessage);
                        }

                        if (op == TOK_REMAINDER)                 // %
                        {
                            GenerateCode(CT_DIV);
                        }
                        if (op == TOK_DIV)                 // /
                        {
                            GenerateCode(CT_DIVF);
                        }
                        if (op == TOK_MUL)                 // *
                        {
                            GenerateCode(CT_MULF);
                        }
                        type.m_bOperatorLogical = 0;
                        break;
                    case E_CT_NUMCHAR:               // String
                        errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_STRINGS_0", "Invalid operation with Strings");
                        throw new error(-1, errorMessage);
                    default:
                        // Records the operand just parsed as the left side; on later passes the
                        // cases above compare new operands against this snapshot.
                        _oper.CopyFrom(type);                  // Update LVALUE info
                        break;
                }
                int tok = NextToken();

                // A term followed directly by ~ or ( clears m_bCanUseNot on the result. Neither
                // token is *, / or %, so the loop then ends and the token is pushed back for the
                // caller.
                if ((tok == TOK_BITINVERT) || (tok == TOK_L_BRACKET))
                {
                    _oper.m_bCanUseNot = 0;
                }
                if ((tok != TOK_MUL) && (tok != TOK_DIV) && (tok != TOK_REMAINDER)) // end of analyzing 
                {
                    PushBack();
                    break;
                }
                // The token after the operator must be able to start an operand. For example, "a *
                // -3" and "a * !b" fail here, because a minus or ! is not in this list.
                int tok_next = NextToken();
                PushBack();
                if ((TOK_OFFSET != tok_next) && (TOK_IDENT != tok_next) && (TOK_L_BRACKET != tok_next)
                    && (TOK_NUMDEC != tok_next) && (TOK_HEXCONST != tok_next) && (TOK_BITINVERT != tok_next) && (TOK_NUMREAL != tok_next))
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_0", "Invalid Operation");
                    throw new error(TOK_ERROR, errorMessage);
                }

                // Marks the accumulated result as LVALUE once an operator has joined it, whatever
                // the first operand's marking was; an OFFSET operand, for instance, starts as
                // REG_OR_CONST.
                _oper.m_nAtribLValue = LVALUE;
                op = tok;
            }
            // type is overwritten from _oper, so the caller sees the accumulated left-side info
            // rather than that of the last right operand.
            type.CopyFrom(_oper);
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level3
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  Get addition or subtraction or two-operand insruction
        /// </summary>
        /// <param name="type"></param>
        private void Level3(ref ExprInfo type)
        {
            // Has the same loop shape as Level2, for + and - over Level2 terms, with three further
            // rules. A MEMCMP or MEMCPY result cannot be an operand. A hex or decimal left side is
            // promoted to real when a real operand joins it. Two string operands may be added or
            // subtracted.
            ExprInfo _oper = new ExprInfo(this.m_bSigned);        
            int op = TOK_ADD;
            string errorMessage = string.Empty;
            while (true)
            {
                Level2(ref type);
                switch (_oper.m_nAtribTip)
                {
                    case E_CT_NUMREAL:
                        if ((type.m_nAtribTip != E_CT_NUMREAL) && (type.m_nAtribTip != E_CT_NUMDEC))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_INCO_0", "Invalid operation between incompatible Types");
                            throw new error(-1, errorMessage);
                        }
                        // As in Level2, an invalid device type on either side means a bit operand,
                        // so + and - are refused.
                        if ((eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType) || (eDeviceType.E_INVALID_DEVICETYPE == _oper.m_eDeviceType))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("IN_CASE_OF_BIT_DEVICE,_ARITHME_0", "In case of Bit device, Arithmetic operators are invalid.");
                            throw new error(-1, errorMessage);
                        }

                        // Only the operand just parsed is checked for m_bIsMemFunction; Factor
                        // sets this flag for MEMCMP and MEMCPY.
                        if (1 == type.m_bIsMemFunction)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("CANT_USE_THIS_FUNCTION_AS_ARGU_0", "Can't use this function as argument");
                            throw new error(-1, errorMessage);
                        }

                        // op is either + or -, because the loop stores no other token in it, so
                        // the else branch means subtraction.
                        if (op == TOK_ADD)                                  // " + "
                        {
                            GenerateCode(CT_ADDF);
                        }
                        else                                                // " - "  
                        {
                            GenerateCode(CT_SUBF);
                        }
                        type.m_bOperatorLogical = 0;
                        break;
                    case E_CT_NUMDEC:
                    case E_CT_HEXCONST:
                        if ((type.m_nAtribTip != E_CT_NUMREAL) && (type.m_nAtribTip != E_CT_NUMDEC) && (type.m_nAtribTip != E_CT_HEXCONST))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_INCO_0", "Invalid operation between incompatible Types");
                            throw new error(-1, errorMessage);
                        }
                        //Type as ordinal type for generating code for operations with hex,dec,real and hex
                        if ((eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType) || (eDeviceType.E_INVALID_DEVICETYPE == _oper.m_eDeviceType))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("IN_CASE_OF_BIT_DEVICE,_ARITHME_0", "In case of Bit device, Arithmetic operators are invalid.");
                            throw new error(-1, errorMessage);
                        }

                        if (1 == type.m_bIsMemFunction)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("CANT_USE_THIS_FUNCTION_AS_ARGU_0", "Can't use this function as argument");
                            throw new error(-1, errorMessage);
                        }

                        // Promotion example: for "0x10 + 1.5" the first pass stores a HEXCONST
                        // left side. On the second pass type is NUMREAL, so _oper's tag becomes
                        // NUMREAL before CT_ADDF is emitted. Any further + or - is then checked
                        // under the real rules, and the whole sum reports as real.
                        if (E_CT_NUMREAL == type.m_nAtribTip)    //to be possible operation between hex const and real value
                        {
                            _oper.m_nAtribTip = E_CT_NUMREAL;
                        }

                        if (op == TOK_ADD)                                  // " + "
                        {
                            GenerateCode(CT_ADDF);
                        }
                        else                                                // " - "  
                        {
                            GenerateCode(CT_SUBF);
                        }
                        type.m_bOperatorLogical = 0;
                        break;
                    case E_CT_NUMCHAR:               // Strings
                        // Strings combine only with strings, under the same device-type and
                        // memory-function checks. Unlike the numeric cases, m_bOperatorLogical is
                        // left untouched.
                        if (type.m_nAtribTip != E_CT_NUMCHAR)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_INCO_0", "Invalid operation between incompatible Types");
                            throw new error(-1, errorMessage);
                        }
                        //added for the strings operations
                        if ((eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType) || (eDeviceType.E_INVALID_DEVICETYPE == _oper.m_eDeviceType))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("IN_CASE_OF_BIT_DEVICE,_ARITHME_0", "In case of Bit device, Arithmetic operators are invalid.");
                            throw new error(-1, errorMessage);
                        }

                        if (1 == type.m_bIsMemFunction)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("CANT_USE_THIS_FUNCTION_AS_ARGU_0", "Can't use this function as argument");
                            throw new error(-1, errorMessage);
                        }

                        if (op == TOK_ADD) // " + "
                        {
                            GenerateCode(CT_ADDF);
                        }
                        else                                                // " - "  
                        {
                            GenerateCode(CT_SUBF);
                        }
                        break;
                    default:
                        _oper.CopyFrom(type);                  // Update LVALUE info
                        break;
                }

                int tok = NextToken();
                // Any token other than + or - ends the chain and goes back to the lexer for Level4
                // and above.
                if ((tok != TOK_ADD) && (tok != TOK_MINUS))
                {
                    PushBack();
                    break;
                }
                // A second sign straight after the operator is refused. So "a + -1" is an error
                // even though Level1 accepts "-1" on its own.
                int tok_next = NextToken();
                PushBack();
                if ((TOK_ADD == tok_next) || (TOK_MINUS == tok_next))
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_0", "Invalid Operation");
                    throw new error(TOK_ERROR, errorMessage);
                }
                _oper.m_nAtribLValue = LVALUE;
                op = tok;
            }
            // As in Level2, the caller receives the accumulated left-side info, including any real
            // promotion made above.
            type.CopyFrom(_oper);
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level4
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get shift or two-operand insruction
        /// </summary>
        /// <param name="type"></param>
        private void Level4(ref ExprInfo type)
        {
            // Parses << and >> chains over Level3 results. A real operand is refused on either
            // side, a string is refused as the left side, and both sides must carry exactly the
            // same device type before CT_SHL or CT_SHR is generated.
            ExprInfo _oper = new ExprInfo(this.m_bSigned); 
            int op = TOK_LEFT_SHIFT;
            string errorMessage = string.Empty;
            while (true)
            {
                Level3(ref type);
                switch (_oper.m_nAtribTip)
                {
                    case E_CT_NUMREAL:			// Error-unacceptable operands			
                        errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                        throw new error(-1, errorMessage);
                    case E_CT_NUMDEC:
                    case E_CT_HEXCONST:
                        if ((type.m_nAtribTip == E_CT_NUMREAL))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                            throw new error(-1, errorMessage);
                        }
                        // Decimal and hex left operands share the same shift code generation.
                        if (_oper.m_eDeviceType != type.m_eDeviceType)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_DEVICE__0", "Invalid operation With device types");
                            throw new error(-1, errorMessage);
                        }
                        // As in Level2, the two separate ifs generate exactly one opcode, because
                        // op only ever holds << or >>.
                        if (op == TOK_LEFT_SHIFT)                 // <<
                        {
                            GenerateCode(CT_SHL);
                        }
                        if (op == TOK_RIGHT_SHIFT)               // >>
                        {
                            GenerateCode(CT_SHR);
                        }
                        type.m_bOperatorLogical = 0;
                        break;
                    case E_CT_NUMCHAR:               // Strings
                        errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_STRINGS_0", "Invalid operation with Strings");
                        throw new error(-1, errorMessage);
                    default:
                        _oper.CopyFrom(type);                  // Update LVALUE info
                        break;
                }
                int tok = NextToken();
                if ((tok != TOK_LEFT_SHIFT) && (tok != TOK_RIGHT_SHIFT))
                {
                    PushBack();
                    break;
                }
                // The shift direction is validated through the shared m_pScriptFunctionCDC as soon
                // as the operator is read, before the right operand is parsed and its code
                // generated.
                if(tok == TOK_LEFT_SHIFT)
                {
                    this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LEFT_SHIFT";
                }
                else
                {
                    this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_RIGHT_SHIFT";
                }
                ValidateFunction(this.m_pScriptFunctionCDC);
                _oper.m_nAtribLValue = LVALUE;
                op = tok;
            }
            type.CopyFrom(_oper);
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level5
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get AND or two-operand insruction 
        /// </summary>
        /// <param name="type"></param>
        private void Level5(ref ExprInfo type)
        {
            // Parses chains of the bitwise-AND token over Level4 results, generating CT_AND after
            // each right operand. Unlike the shift level, it allows a string left side. It still
            // refuses a real on either side and requires both sides to share a device type.
            ExprInfo _oper = new ExprInfo(this.m_bSigned); 
            string errorMessage = string.Empty;
            while (true)
            {
                Level4(ref type);
                switch (_oper.m_nAtribTip)
                {
                    case E_CT_NUMREAL:			// Error-unacceptable operands		
                        errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                        throw new error(-1, errorMessage);
                    case E_CT_NUMDEC:
                    case E_CT_HEXCONST:
                    case E_CT_NUMCHAR:               // Strings
                        if ((type.m_nAtribTip == E_CT_NUMREAL))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                            _oper.m_nAtribTip = E_CT_NUMREAL;
                            throw new error(-1, errorMessage);
                        }
                        // Unlike Level2 and Level3, this level does not test for
                        // E_INVALID_DEVICETYPE; it only requires the two sides to match, so two
                        // invalid device types pass.
                        if (_oper.m_eDeviceType != type.m_eDeviceType)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_DEVICE__0", "Invalid operation With device types");
                            throw new error(-1, errorMessage);
                        }
                        GenerateCode(CT_AND);
                        type.m_bOperatorLogical = 0;
                        break;
                    default:
                        _oper.CopyFrom(type);                  // Update LVALUE info
                        break;
                }
                int tok = NextToken();
                if (tok != TOK_BITAND)
                {
                    PushBack();
                    break;
                }
            
                // The token after the operator must start an operand from this list. A unary minus
                // there is refused, so combining a value with -1 fails here.
                int tok_next = NextToken();
                PushBack();
                if ((TOK_IDENT != tok_next) && (TOK_L_BRACKET != tok_next)
                    && (TOK_NUMDEC != tok_next) && (TOK_HEXCONST != tok_next) && (TOK_BITINVERT != tok_next) && (TOK_OFFSET != tok_next))
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_0", "Invalid operation");
                    throw new error(TOK_ERROR, errorMessage);
                }

                // Validated once for each AND operator seen, before its right operand is parsed.
                this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_AND";
                ValidateFunction(this.m_pScriptFunctionCDC);

                _oper.m_nAtribLValue = LVALUE;
            }
            type.CopyFrom(_oper);
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level6
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get EXCLUTIVE OR or two-operand insruction
        /// </summary>
        /// <param name="type"></param>
        private void Level6(ref ExprInfo type)
        {
            // Works like Level5 for the XOR token, generating CT_XOR. The lookahead after the
            // operator also excludes ~, so a ~ operand there is refused with the invalid-device
            // message, although Level5 accepts ~ in the same position.
            ExprInfo _oper = new ExprInfo(this.m_bSigned); 
            string errorMessage = string.Empty;
            while (true)
            {
                Level5(ref type);
                switch (_oper.m_nAtribTip)
                {
                    case E_CT_NUMREAL:			// Error-unacceptable operands		
                        errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                        throw new error(-1, errorMessage);
                    case E_CT_NUMDEC:
                    case E_CT_HEXCONST:
                    case E_CT_NUMCHAR:               // Strings
                        if ((type.m_nAtribTip == E_CT_NUMREAL))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                            _oper.m_nAtribTip = E_CT_NUMREAL;
                            throw new error(-1, errorMessage);
                        }
                        // Both sides must carry the same device type, as in Level4 and Level5.
                        if (_oper.m_eDeviceType != type.m_eDeviceType)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_DEVICE__0", "Invalid operation With device types");
                            throw new error(-1, errorMessage);
                        }
                        GenerateCode(CT_XOR);
                        type.m_bOperatorLogical = 0;
                        break;
                    default:
                        _oper.CopyFrom(type);                  // Update LVALUE info
                        break;
                }
                int tok = NextToken();
                if (tok != TOK_XOR)
                {
                    PushBack();
                    break;
                }
                int tok_next = NextToken();
                PushBack();
                if ((TOK_IDENT != tok_next) && (TOK_L_BRACKET != tok_next)
                    && (TOK_NUMDEC != tok_next) && (TOK_HEXCONST != tok_next) && (TOK_OFFSET != tok_next))
                {
                    errorMessage = this.xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    throw new error(TOK_ERROR, errorMessage);
                }

                // Shares m_pScriptFunctionCDC with the other levels, so the name is reset right
                // before validation.
                this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_XOR";
                ValidateFunction(this.m_pScriptFunctionCDC);

                _oper.m_nAtribLValue = LVALUE;
            }
            type.CopyFrom(_oper);
        }
        

        //////////////////////////////////////////////////////////////////////////
        // For Level7
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get OR or two-operand insruction
        /// </summary>
        /// <param name="type"></param>
        private void Level7(ref ExprInfo type)
        {
            // Parses OR chains over Level6 results, generating CT_OR, under the same real, string
            // and device-type rules as Level5 and Level6. No lookahead checks the token after the
            // operator, so a bad operand is caught only when Level6 and the levels below parse it.
            ExprInfo _oper = new ExprInfo(this.m_bSigned); 
            string errorMessage = string.Empty;
            while (true)
            {
                Level6(ref type);
                switch (_oper.m_nAtribTip)
                {
                    case E_CT_NUMREAL:			// Error-unacceptable operands		
                        errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                        throw new error(-1, errorMessage);
                    case E_CT_NUMDEC:
                    case E_CT_HEXCONST:
                    case E_CT_NUMCHAR:               // Strings
                        if ((type.m_nAtribTip == E_CT_NUMREAL))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_REAL_NU_0", "Invalid operation With real numbers");
                            _oper.m_nAtribTip = E_CT_NUMREAL;
                            throw new error(-1, errorMessage);
                        }
                        if (_oper.m_eDeviceType != type.m_eDeviceType)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_WITH_DEVICE__0", "Invalid operation With device types");
                            throw new error(-1, errorMessage);
                        }
                        GenerateCode(CT_OR);
                        type.m_bOperatorLogical = 0;
                        break;
                    default:
                        _oper.CopyFrom(type);                  // Update LVALUE info
                        break;
                }
                int tok = NextToken();
                if (tok != TOK_BITOR)
                {
                    PushBack();
                    break;
                }
                // Validated as soon as the OR operator is read, before its right operand is
                // parsed.
                this.m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_OR";
                ValidateFunction(this.m_pScriptFunctionCDC);
                _oper.m_nAtribLValue = LVALUE;
            }
            type.CopyFrom(_oper);
        }

        //////////////////////////////////////////////////////////////////////////
        // For Level8
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get an instruction for comparison
        /// </summary>
        /// <param name="type"></param>
        private void Level8(ref ExprInfo type)
        {
            // Parses comparison chains over Level7 results. Each comparison needs
            // m_bOperatorLogical on the left side's info and valid device types on both sides. It
            // picks a signed or unsigned opcode from type.m_bSigned, sets the result logical and
            // then refuses mixed signedness. It also counts comparison operators seen while
            // m_nBracketCountInCond is positive.
            ExprInfo _oper = new ExprInfo(this.m_bSigned); 
            // oper_type starts as TOK_GE; from the second pass on it holds the comparison token
            // read on the previous pass.
            int oper_type = TOK_GE;
            string errorMessage = string.Empty;
            while (true)
            {
                Level7(ref type);

                switch (_oper.m_nAtribTip)
                {
                    case E_CT_NUMREAL:			
                    case E_CT_NUMDEC:
                    case E_CT_HEXCONST:
                    case E_CT_NUMCHAR:               // strings comparison
                        // The left side's info must have m_bOperatorLogical nonzero, otherwise the
                        // comparison is refused.
                        if (0 == _oper.m_bOperatorLogical)
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("INVALID_OPERATION_0", "Invalid operation");
                            throw new error(TOK_ERROR, errorMessage);
                        }
                        // Bit devices cannot be ordered, so an invalid device type on either side
                        // stops the comparison with a type error.
                        if ((eDeviceType.E_INVALID_DEVICETYPE == _oper.m_eDeviceType)
                            || (eDeviceType.E_INVALID_DEVICETYPE == type.m_eDeviceType))
                        {
                            errorMessage = this.xmlResourceManager.GetMLString("IN_CASE_OF_BIT_DEVICE_THESE_OP_0", "In case of Bit device <,<=,>,>=  these operators are invalid.");
                            throw new error((int)eErrorCode.TYPE_ERROR, errorMessage);
                        }

                        string _pStr = string.Empty;

                        // Two cases test eTokenId values and two test TOK_ values. A token
                        // matching none of them emits nothing and leaves through the outer break.
                        switch (oper_type)
                        {
                            // Less-or-equal is emitted as the greater-than opcode followed by NOT,
                            // so its result is inverted before use. Keep the pair together;
                            // dropping the NOT flips the result.
                            case (int)eTokenId.T_LE:                 // <= : not (a > b)
                                // Signedness follows type.m_bSigned, the flag of the operand just
                                // parsed, and the signed opcode is chosen when it is 1. For
                                // example, two signed operands in this case give CT_GES followed
                                // by CT_NOT.
                                if (1 == type.m_bSigned)
                                {
                                    GenerateCode(CT_GES);
                                }
                                else
                                {
                                    GenerateCode(CT_GE);
                                }
                                //Set the logical flag for next NOT operator!!! For 
                                // a<b == TRUE
                                GenerateCode(CT_NOT);
                                type.m_bOperatorLogical = 1;
                                // The signedness check runs after the opcodes are generated, so
                                // this error is raised with the comparison already emitted.
                                if (_oper.m_bSigned != type.m_bSigned)
                                {
                                    _pStr = this.xmlResourceManager.GetMLString("SIGNED_UNSIGNED_OPERATION_0", "Signed/Unsigned operation");
                                    throw new error((int)eErrorCode.TYPE_ERROR, _pStr);
                                }
                                break;
                            case (int)eTokenId.T_GE:                 // >=
                                if (1 == type.m_bSigned)
                                {
                                    GenerateCode(CT_LES);
                                }
                                else
                                {
                                    GenerateCode(CT_LE);
                                }
                                type.m_bOperatorLogical = 1;
                                if (_oper.m_bSigned != type.m_bSigned)
                                {
                                    _pStr = this.xmlResourceManager.GetMLString("SIGNED_UNSIGNED_OPERATION_0", "Signed/Unsigned operation");
                                    throw new error((int)eErrorCode.TYPE_ERROR, _pStr);
                                }
                                break;
                            // Greater-than emits the same greater-than opcode as the <= case but
                            // without the trailing NOT; the difference between the two cases is
                            // only that NOT.
                            case TOK_GT:                 // >
                                if (1 == type.m_bSigned)
                                {
                                    GenerateCode(CT_GES);
                                }
                                else
                                {
                                    GenerateCode(CT_GE);
                                }
                                type.m_bOperatorLogical = 1;
                                if (_oper.m_bSigned != type.m_bSigned)
                                {
                                    _pStr = this.xmlResourceManager.GetMLString("SIGNED_UNSIGNED_OPERATION_0", "Signed/Unsigned operation");
                                    throw new error((int)eErrorCode.TYPE_ERROR, _pStr);
                                }
                                break;
                            // Less-than mirrors the >= case: the same greater-or-equal opcode
                            // followed by NOT.
                            case TOK_LT:                 // <
                                if (1 == type.m_bSigned)
                                {
                                    GenerateCode(CT_LES);
                                }
                                else
                                {
                                    GenerateCode(CT_LE);
                                }
                                GenerateCode(CT_NOT);
                                type.m_bOperatorLogical = 1;
                                if (_oper.m_bSigned != type.m_bSigned)
                                {
                                    _pStr = this.xmlResourceManager.GetMLString("SIGNED_UNSIGNED_OPERATION_0", "Signed/Unsigned operation");
                                    throw new error((int)eErrorCode.TYPE_ERROR, _pStr);
                                }
                                break;
                        }
                    break;
                    default:
                        // Records the operand just parsed as the left side for the next
                        // comparison.
                        _oper.CopyFrom(type);                  // Update LVALUE info
                        break;
                }
                // Comparisons chain left to right like the other levels. For "a < b < c" the code
                // becomes a, b, the first comparison's opcodes, c, then the second comparison's
                // opcodes, and both comparisons are type-checked against the first operand's
                // stored info.
                int tok = NextToken();
                if ((tok != TOK_GE) && (tok != TOK_LE) && (tok != TOK_GT) && (tok != TOK_LT))
                {
                    PushBack();
                    break;
                }
                // Counts comparison operators only inside a bracket region, as tracked by
                // m_nBracketCountInCond, which Level0 decrements on each opening bracket.
                if (type.m_nBracketCountInCond > 0)
                {
                    type.m_nOperatorCountInCond++;
                }

                _oper.m_nAtribLValue = LVALUE;
                oper_type = tok;
            }

            // The operator count is copied into _oper first because the copy below replaces type
            // with _oper, which would otherwise drop the count gathered in this loop.
            _oper.m_nOperatorCountInCond = type.m_nOperatorCountInCond;

            type.CopyFrom(_oper);
        }
    }
}
