/*
 * Compiles script source into code held by a CCode instance. Parsing covers blocks, if, while, do,
 * for, switch, break, continue and return, plus the device statements SET, RST and REV. Each Instr
 * method reads its own keyword through NextToken and reports bad input by throwing error, with a
 * message taken from xmlResourceManager. Jump targets are numbered labels taken from
 * m_nLabelCount, which only grows. Loops push their break and continue targets onto
 * m_BreakLabelArr and m_ContinueLabelArr and pop them on a normal return, so a nested break or
 * continue always uses the innermost entry. Switch and for send part of their output to a separate
 * CCode while recording it, then paste that recording into the main output at a later position.
 */
#region includes

using ScriptManager.ScriptInterfaces;
using ScriptManager.CommonClasses;
using System;
using WindLDR.ScriptManager.Enums;
using System.Data;
using System.Data.OleDb;
using TCE.ICore;
using System.Collections.Generic;

using Enums = WindLDR.ScriptManager.Enums;
using ConfigManager = WindLDR.ScriptManager.ConfigurationManager.ConfigManager;
using System.Text.RegularExpressions;
using ScriptFunctionCDC = ScriptManager.ScriptCompiler.CScriptFunctionCDC;

using WindLDR.Globals.ResourceManagement;

#endregion

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Nesting level that Parse resets to 0 and IncreaseLevel/DecreaseLevel move; Parse stores
        /// its value in the root symbol's m_nNivel.
        /// </summary>
        private int m_iVNivel;
        public CCode m_pCode;
        /// <summary>
        /// Label number shared by every return statement; 0 means no return has been compiled yet,
        /// which works because m_nLabelCount starts at 1, so no real label is 0.
        /// </summary>
        public int m_iReturnLabel;
        public int m_bIsTriggerCondition;
        private Enums.eDataType m_eDataType;
        /// <summary>
        /// Next free label number. Each use is a post-increment, so every label made during one
        /// compilation has a distinct number, starting at 1.
        /// </summary>
        private int m_nLabelCount;
        /// <summary>
        /// 1 when the data type is treated as signed and 0 otherwise, as chosen by SetFlagSigned;
        /// it is passed into every new ExprInfo.
        /// </summary>
        private int m_bSigned;
        private ScriptFunctionCDC m_pScriptFunctionCDC;
        private DelOnCompileError delCompile;
        private DataSet scriptInstructionDataSet;
        public DelValidateDevice delValidateDevice;
        public DelValidateDeviceString delValidateDeviceString;
        public DelGetNextDevice delGetNextDevice;
        public DelGetDeviceStringFromTagName getDeviceStringFromTagName;
        private bool isGenerateMnemonics;
        /// <summary>
        /// Static, so one map is shared by every CCompiler instance in the process.
        /// </summary>
        private static Dictionary<string, bool> m_DelValidateDeviceStringMap;

        /// <summary>
        /// Stack of labels that break jumps to. Switch, for, while and do each push one entry and
        /// pop it at their end.
        /// </summary>
        private List<string> m_BreakLabelArr = new List<string>();
        /// <summary>
        /// Stack of labels that continue jumps to. Switch pushes nothing here, so a continue inside
        /// a switch targets the enclosing loop.
        /// </summary>
        private List<string> m_ContinueLabelArr = new List<string>();
        private Enums.ScriptLauncher launcher = Enums.ScriptLauncher.WLR;
        private List<CRecord> m_RecordList = new List<CRecord>();

        private ConfigManager cfgManager = ConfigManager.Instance;
       
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private IScriptCode scriptCode = new ScriptCode();
        /// <summary>
        /// Matches an operand prefix, optional whitespace, a decimal address and an optional bit
        /// suffix of a dot, any leading zeros and 0 to 15. For example "D 100.05" matches, while
        /// "M10.16" does not, because after "1" the "6" is left before the end anchor. Matching
        /// ignores case.
        /// </summary>
        private Regex scriptAllocationNumberPattern = new Regex("\\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(\\s)*(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Symbol RetreaveSymbol_IIDSim = new Symbol();

        /// <summary>
        /// Created lazily on first get. Setting null makes the next get create a fresh empty map.
        /// </summary>
        public static Dictionary<string, bool> IsDelValidateDeviceStringMap
        {
            get
            {
                if (m_DelValidateDeviceStringMap == null)
                {
                    m_DelValidateDeviceStringMap = new Dictionary<string, bool>();
                }
                return m_DelValidateDeviceStringMap;
            }
            set { m_DelValidateDeviceStringMap = value; }
        }

        #region Open_Scripts_Properties

        private List<DeviceInfo> lstDeviceInfo;
        public List<DeviceInfo> listOfDeviceInfo
        {
            get { return lstDeviceInfo; }
            set { lstDeviceInfo = value; }
        }

        #endregion   

        public DelOnCompileError OnCompilationError
        {
            get { return delCompile; }
            set { delCompile = value; }
        }

        /// <summary>
        /// The lexer base receives the source text, and the output starts as a fresh CCode. Label
        /// numbering starts at 1 and no return label exists yet.
        /// </summary>
        public CCompiler(string str, Enums.eDataType a_eDataType, ref IScriptCode scriptCode, Enums.ScriptLauncher launcher, bool isGenerateMnemonics, params string[] scriptArguments)
            : base(ref str)
        {
            m_eDataType = a_eDataType;
            m_iVNivel = 0;
            m_iReturnLabel = 0;
            m_nLabelCount = 1;
            // The incoming scriptCode argument is overwritten with the new ScriptCode that this
            // compiler writes into, so the caller's variable refers to the compiler's output
            // object.
            this.scriptCode = new ScriptCode();
            scriptCode = this.scriptCode;
            m_pCode = new CCode(m_eDataType, launcher, scriptCode, isGenerateMnemonics);
            this.launcher = launcher;
            this.isGenerateMnemonics = isGenerateMnemonics;
            SetFlagSigned(m_eDataType);
        }

        #region Methods

        /// <summary>
        /// Unsigned for BIN16_PLUS, BIN32_PLUS, WORD, DOUBLE and any unlisted type; signed for the
        /// rest, including BCD4 and BCD8. The four unsigned types are also the ones for which
        /// InstrSwitch rejects negative case values and accepts hexadecimal ones.
        /// </summary>
        private void SetFlagSigned(Enums.eDataType argEDataType)
        {
            switch (argEDataType)
            {
                case Enums.eDataType.E_DT_BIN16_PLUS:
                    m_bSigned = 0;
                    break;
                case Enums.eDataType.E_DT_BIN16_PLUSMINUS:
                    m_bSigned = 1;
                    break;
                case Enums.eDataType.E_DT_BIN32_PLUS:
                    m_bSigned = 0;
                    break;
                case Enums.eDataType.E_DT_BIN32_PLUSMINUS:
                    m_bSigned = 1;
                    break;
                case Enums.eDataType.E_DT_BCD4:
                    m_bSigned = 1;
                    break;
                case Enums.eDataType.E_DT_BCD8:
                    m_bSigned = 1;
                    break;
                case Enums.eDataType.E_DT_FLOAT32:
                    m_bSigned = 1;
                    break;
                case Enums.eDataType.E_DT_INTEGER:
                case Enums.eDataType.E_DT_LONG:
                case Enums.eDataType.E_DT_FLOAT:
                    m_bSigned = 1;
                    break;
                case Enums.eDataType.E_DT_WORD:
                case Enums.eDataType.E_DT_DOUBLE:
                    m_bSigned = 0;
                    break;
                default:
                    m_bSigned = 0;
                    break;
            }
        }

        /// <summary>
        /// Appends the current LineNo() to the error's own text, giving "&lt;message&gt;  at :
        /// &lt;line&gt;".
        /// </summary>
        public string GetErrStr(ref error e)
        {
            return string.Format("{0}  at : {1}", e.GetErrStr(), LineNo());
        }

        #region Parsing Methods

        /// <summary>
        /// Entry point for parsing. It resets the level to 0 and raises it once, then inserts a
        /// root symbol named by the current string value at that level. ParseBlock parses the body
        /// against that symbol, and the level is lowered again at the end.
        /// </summary>
        private void Parse()
        {
            m_iVNivel = 0;
            IncreaseLevel();
            Symbol symbol = new Symbol();
            symbol.m_sName = GetStrValue();
            symbol.m_nNivel = m_iVNivel;
            InsertSymbol(symbol);
            ParseBlock(symbol);
            DecreaseLevel();
        }

        #endregion

        #region Generate Code Methods

        /// <summary>
        /// Registers the label in the current output and emits a code-24 entry carrying it. Because
        /// it writes to whatever m_pCode points at, labels placed while output is redirected land
        /// in the redirected CCode.
        /// </summary>
        private void InsertLabel(ref string str)
        {
            if (m_pCode != null)
            {
                m_pCode.InsertLabel(ref str);
                m_pCode.GenerateCode(24, 0, ref str);
            }
        }

        /// <summary>
        /// Each GenerateCode overload forwards to m_pCode and does nothing when m_pCode is null.
        /// </summary>
        private void GenerateCode(byte code, ref StackEntry Param)
        {
            if (m_pCode != null)
            {
                m_pCode.GenerateCode(code, ref Param);
            }
        }

        private void GenerateCode(byte code, byte param)
        {
            if (m_pCode != null)
            {
                m_pCode.GenerateCode(code, param);
            }
        }

        private void GenerateCode(byte code)
        {
            if (m_pCode != null)
            {
                m_pCode.GenerateCode(code);
            }
        }

        private void GenerateCode(byte code, ushort wByteCode)
        {
            if (m_pCode != null)
            {
                m_pCode.GenerateCode(code, wByteCode);
            }
        }

        #endregion

        #endregion


        #region Instruction continue

        /// <summary>
        /// Compiles "continue;" as an unconditional jump to the top of m_ContinueLabelArr. It
        /// throws a logical error when no enclosing loop has pushed a continue label.
        /// </summary>
        private void InstrContinue()
        {
            if (NextToken() != (int)Enums.eTokenId.T_CONTINUE)
            {
                string strCont = xmlResourceManager.GetMLString("CONTINUE_1", "continue");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, strCont);
            }
            if (m_ContinueLabelArr.Count > 0)
            {

                string strContinueLabel = m_ContinueLabelArr[m_ContinueLabelArr.Count - 1];
                // To Add a fake unconditional jump to point on the next instruction and
                // founds the following instructions
                m_pCode.GenerateCode(Constants.GENERATE_UNCONDITIONNAL_JUMP, 0, ref strContinueLabel);
                // The label is passed by ref, so any change GenerateCode makes to it is stored
                // back into the stack entry for later jumps.
                m_ContinueLabelArr[m_ContinueLabelArr.Count - 1] = strContinueLabel;
            }
            else
            {
                string strInvalidContinue = xmlResourceManager.GetMLString("INVALID_CONTINUE_0", "invalid continue");
                throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, strInvalidContinue);
            }

            if (NextToken() != ';')
            {
                string missingSemicolon = xmlResourceManager.GetMLString(";_1", ";");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, missingSemicolon);
            }

        }
        #endregion

        #region Instruction return

        /// <summary>
        /// Compiles "return;" as an unconditional jump to one shared return label. Every return in
        /// the script targets the same label number.
        /// </summary>
        private void InstrReturn()
        {
            string strLabel;

            if (NextToken() != (int)Enums.eTokenId.T_RETURN)
            {
                string strRet = xmlResourceManager.GetMLString("RETURN_0", "return");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, strRet);
            }
            // The return label number is allocated only on the first return. For example, if
            // m_nLabelCount is 12, the first return takes "12", and every later return reuses
            // "12".
            if (m_iReturnLabel == 0)
                m_iReturnLabel = m_nLabelCount++;

            strLabel = String.Format("{0}", m_iReturnLabel);
            m_pCode.GenerateCode(Constants.GENERATE_UNCONDITIONNAL_JUMP, 0, ref strLabel);

            if (NextToken() != ';')
            {
                string missingSemicolon = xmlResourceManager.GetMLString(";_1", ";");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, missingSemicolon);
            }
        }

        #endregion

        #region Instruction break

        /// <summary>
        /// Compiles "break;" as an unconditional jump to the top of m_BreakLabelArr, which belongs
        /// to the innermost switch or loop. Outside any of them it throws a logical error.
        /// </summary>
        private void InstrBreak()
        {
            if (NextToken() != (int)Enums.eTokenId.T_BREAK)
            {
                string strBrk = xmlResourceManager.GetMLString("BREAK_0", "break");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, strBrk);
            }
            if (m_BreakLabelArr.Count > 0)
            {
                string strBreakLabel = m_BreakLabelArr[m_BreakLabelArr.Count - 1];
                m_pCode.GenerateCode(Constants.GENERATE_UNCONDITIONNAL_JUMP, 0, ref strBreakLabel);
            }
            else
            {
                string strInvalidBreak = xmlResourceManager.GetMLString("INVALID_BREAK_0", "invalid break");
                throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, strInvalidBreak);
            }
            if (NextToken() != ';')
            {
                string missingSemicolon = xmlResourceManager.GetMLString(";_1", ";");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, missingSemicolon);
            }
        }
        #endregion

        #region Instruction begin

        /// <summary>
        /// Parses "{ ... }", raising the nesting level for the statements inside. Instr is called
        /// before the first '}' check, so the block's first token is always handed to Instr.
        /// </summary>
        private void InstrBegin()
        {
            string errorText = string.Empty;
            if (NextToken() != (int)Enums.eTokenId.T_BEGIN)
            {
                errorText = "{";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            IncreaseLevel();

            // After each statement the next token is read. '}' ends the block; any other token is
            // pushed back, and running into EOF before '}' throws a syntax error.
            while (true)
            {
                Instr();

                if (NextToken() == (int)Enums.eTokenId.T_END)
                    break;
                else
                {
                    // The token is pushed back and read again so it can be compared with EOF, then
                    // pushed back once more so the next Instr sees it.
                    PushBack();
                    if (NextToken() == (int)Enums.eTokenId.EOF)
                    {
                        errorText = "}";
                        throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
                    }
                    else
                    {
                        PushBack();
                    }
                }
            }

            DecreaseLevel();
        }

        #endregion

        #region Instruction switch

        /// <summary>
        /// Compiles a switch as a chain of compare-and-jump tests, one per case, in source order.
        /// The switch expression's code is recorded once and pasted before every case constant,
        /// then compared with E_CMP_EQ and followed by a false-jump to the next test. Each case
        /// body ends with a jump that lands just after the next case's test. The default body is
        /// compiled into a separate CCode and pasted after all cases, whatever its position in the
        /// source.
        /// </summary>
        private void InstrSwitch()
        {
            string errorText = string.Empty;

            if (NextToken() != (int)Enums.eTokenId.T_SWITCH)
            {
                errorText = xmlResourceManager.GetMLString("SWITCH_3", "switch");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            // m_pScriptFunctionCDC is renamed in place, so the check below tests that
            // FUNCTION_SWITCH_CASE is available.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_SWITCH_CASE";

            //This function needs to be present in the cfc file for the switch case syntax used.
            ValidateFunction(m_pScriptFunctionCDC);


            if (NextToken() != '(')
            {
                errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            CCode oldCode = null;
            CCode defCode = null;
            int defChk = 0;

            IScriptCode code;
            code = new ScriptCode();
            // The switch expression is compiled into this throwaway CCode, so it does not appear
            // at this position in the real output. Only the recording made around Expr is used,
            // pasted once per case.
            CCode newCode = new CCode(this.m_eDataType, this.m_pCode.m_eDeviceAddressFormat, this.launcher, code, this.isGenerateMnemonics, this.m_pCode.IsChangingDataType, this.m_pCode.OriginalEDataType);
            oldCode = Redirect(newCode);

            ExprInfo expr = new ExprInfo(m_bSigned);
            // startPos identifies the recording of the expression's code. It stays valid until
            // RemoveRecord(startPos) near the end of this method.
            int startPos = StartNewRecord();//Original Code
            Expr(ref expr);
            StopRecord(startPos);//Code which will not be executed

            Redirect(oldCode);

            if (NextToken() != ')')
            {
                errorText = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            if (NextToken() != (int)Enums.eTokenId.T_BEGIN)
            {
                errorText = "{";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            // Label for the end of the whole switch. Breaks inside case bodies jump here, and it
            // is inserted after the pasted default code.
            string BreakLabelStr = string.Empty;
            BreakLabelStr = String.Format("{0}", m_nLabelCount++);

            m_BreakLabelArr.Add(BreakLabelStr);

            // ClabelStr is the false-jump target of the latest case test, and XClabelStr is the
            // end-of-body jump target of the latest case. Both start empty, so the first case
            // inserts neither.
            string ClabelStr = string.Empty;
            string XClabelStr = string.Empty;

            int tkn;
            int tkn2;
            bool hBreak = false;

            // Loops once per case or default label until '}' or EOF. Those two tokens are pushed
            // back so the closing brace can be checked after the loop.
            while (true)
            {
                tkn = NextToken();
                if (tkn == (int)Enums.eTokenId.T_CASE)
                {
                    // Places the previous case's false-jump target here, so a failed test falls
                    // through to this next test.
                    if (!string.IsNullOrEmpty(ClabelStr))
                        InsertLabel(ref ClabelStr);

                    int sign = 0;
                    // Pastes the recorded switch-expression code again, so each case evaluates the
                    // expression before pushing its own constant.
                    PasteRecord(startPos);
                    int tkn1 = NextToken();
                    if (tkn1 == '-')
                    {
                        tkn1 = NextToken();
                        sign = 1;
                    }
                    switch (tkn1)
                    {
                        case (int)Enums.eTokenId.T_INTCONST:
                            {
                                StackEntry stk = new StackEntry();
                                stk.m_nType = Enums.eOperandType.OP_TYPE_INT;

                                // Case should accept negative number also
                                if (sign != 0)
                                {
                                    // A leading '-' was consumed above, and the value is negated
                                    // here. For example, "case -3:" pushes -3, but only when the
                                    // output's data type is a signed one.
                                    stk.m_Info = -1 * GetNumValue();

                                    if (Enums.eDataType.E_DT_BIN16_PLUS == this.m_pCode.m_eDataType || Enums.eDataType.E_DT_BIN32_PLUS == this.m_pCode.m_eDataType || Enums.eDataType.E_DT_WORD == this.m_pCode.m_eDataType || Enums.eDataType.E_DT_DOUBLE == this.m_pCode.m_eDataType)
                                    {
                                        string strNegativeDataTypeError = xmlResourceManager.GetMLString("NEGATIVE_VALUE_IS_NOT_AVAILABL_0", "negative value is not available for current data type.");
                                        throw new error((int)Enums.eErrorCode.TYPE_ERROR, strNegativeDataTypeError);
                                    }
                                }
                                else
                                {
                                    stk.m_Info = GetNumValue();
                                }

                                // ValidateValueForDataType returning 0 means the constant is out
                                // of range for the data type. The token is pushed back before the
                                // error is thrown.
                                if (0 == ValidateValueForDataType(m_pCode.m_eDataType, stk.m_Info))
                                {
                                    PushBack();
                                    string strInvalidCaseLimit = xmlResourceManager.GetMLString("INVALID_CASE_LIMIT_0", "Invalid Case Limit");
                                    throw new error((int)Enums.eErrorCode.TYPE_ERROR, strInvalidCaseLimit);
                                }
                                GenerateCode(Constants.GENERATE_OP_PUSH, ref stk);
                            }
                            break;
                        case (int)Enums.eTokenId.T_HEXCONST:
                            {
                                StackEntry stk = new StackEntry();
                                stk.m_nType = Enums.eOperandType.OP_TYPE_INT;
                                stk.m_Info = GetNumValue();

                                // Hexadecimal case constants are accepted only for BIN16_PLUS,
                                // BIN32_PLUS, WORD and DOUBLE. A '-' in front of a hex constant
                                // sets sign, but this branch never applies it.
                                if (Enums.eDataType.E_DT_BIN16_PLUS != this.m_pCode.m_eDataType && Enums.eDataType.E_DT_BIN32_PLUS != this.m_pCode.m_eDataType && Enums.eDataType.E_DT_WORD != this.m_pCode.m_eDataType && Enums.eDataType.E_DT_DOUBLE != this.m_pCode.m_eDataType)
                                {
                                    string strHexDataTypeError = xmlResourceManager.GetMLString("HEXADECIMAL_VALUE_MUST_BE_NOT__0", "Hexadecimal value is not available when Data Type is not Word(W) or Double(D).");
                                    throw new error((int)Enums.eErrorCode.TYPE_ERROR, strHexDataTypeError);
                                }

                                if (0 == ValidateValueForDataType(m_pCode.m_eDataType, GetNumValue()))
                                {
                                    PushBack();
                                    string strInvalidCaseLimit = xmlResourceManager.GetMLString("INVALID_CASE_LIMIT_0", "Invalid Case Limit");
                                    throw new error((int)Enums.eErrorCode.TYPE_ERROR, strInvalidCaseLimit);
                                }
                                GenerateCode(Constants.GENERATE_OP_PUSH, ref stk);
                                break;
                            }
                        case (int)Enums.eTokenId.T_FLOATCONST:
                            {
                                StackEntry stk = new StackEntry();
                                stk.m_nType = Enums.eOperandType.OP_TYPE_FLOAT;
                                // The range check runs before the data-type check. An out-of-range
                                // float is therefore reported as a case-limit error, even when
                                // floats are not allowed for the type at all.
                                stk.m_Info = (sign != 0) ? -1 * GetNumValue() : (double)GetNumValue();
                                string FLimit = string.Empty;

                                if (0 == ValidateValueForDataType(m_pCode.m_eDataType, stk.m_Info))
                                {
                                    PushBack();
                                    FLimit = xmlResourceManager.GetMLString("INVALID_CASE_LIMIT_0", "Invalid Case Limit");
                                    throw new error((int)Enums.eErrorCode.TYPE_ERROR, FLimit);
                                }
                                if (Enums.eDataType.E_DT_FLOAT32 != this.m_pCode.m_eDataType && Enums.eDataType.E_DT_FLOAT != this.m_pCode.m_eDataType)
                                {
                                    FLimit = xmlResourceManager.GetMLString("DATA_TYPE_OF_CASE_VALUE_AND_SE_0", "data type of case value and selected data type are mismatch.");
                                    throw new error((int)Enums.eErrorCode.TYPE_ERROR, FLimit);
                                }
                                GenerateCode(Constants.GENERATE_OP_PUSH, ref stk);

                            }
                            break;
                        // A character case constant is pushed as a signed byte, and is only
                        // accepted when launcher is WNV. With any other launcher it is a syntax
                        // error.
                        case '\'':
                            if (this.launcher == Enums.ScriptLauncher.WNV)
                            {
                                StackEntry cstk = new StackEntry();
                                cstk.m_nType = Enums.eOperandType.OP_TYPE_CHAR;
                                cstk.m_Info = (sbyte)GetNumValue();
                                GenerateCode(Constants.GENERATE_OP_PUSH, ref cstk);
                            }
                            else
                            {
                                errorText = xmlResourceManager.GetMLString("NUMBER_OR_CONSTANT_OR_IDENTIFI_0", "number or constant or identifier or function or variable or ;");
                                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
                            }
                            break;
                        default:
                            {
                                PushBack();
                                errorText = xmlResourceManager.GetMLString("CONSTANT_1", "Constant:");
                                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
                            }
                    }

                    if (NextToken() != ':')
                    {
                        PushBack();
                        errorText = ":";
                        throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, errorText);
                    }

                    // The comparison consumes the pasted expression value and the pushed constant.
                    // The false-jump that follows skips this case's body when they differ.
                    GenerateCode((byte)eOpcodes.E_CMP_EQ);

                    ClabelStr = String.Format("{0}", m_nLabelCount++);
                    m_pCode.GenerateCode(Constants.GENERATE_CONDITIONNAL_FALSE_JUMP, 0, ref ClabelStr);

                    // Places the previous case's end-of-body jump target after this case's test.
                    // That earlier body therefore continues into this body without running this
                    // case's comparison.
                    if (!string.IsNullOrEmpty(XClabelStr))
                        InsertLabel(ref XClabelStr);
                }
                else if (tkn == (int)Enums.eTokenId.T_DEFAULT)
                {
                    if (NextToken() != ':')
                    {
                        PushBack();

                        errorText = xmlResourceManager.GetMLString(":_0", ":");
                        throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, errorText);
                    }

                    // A second default label throws, because defCode is already set.
                    if (defCode != null)
                    {
                        errorText = xmlResourceManager.GetMLString("DEFAULT:_ALREADY_USED_IN_THE_S_0", "default: already used in the switch");
                        throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, errorText);
                    }

                    IScriptCode defcode;
                    defcode = new ScriptCode();
                    // The default body goes to its own CCode and is recorded under defChk, so it
                    // can be pasted at the end of the switch.
                    defCode = new CCode(this.m_eDataType, this.m_pCode.m_eDeviceAddressFormat, this.launcher, defcode, this.isGenerateMnemonics, this.m_pCode.IsChangingDataType, this.m_pCode.OriginalEDataType);
                    oldCode = Redirect(defCode);
                    defChk = StartNewRecord();
                    hBreak = false;
                    while (true)
                    {
                        tkn2 = NextToken();
                        PushBack();

                        // hBreak is set only when a break starts a statement at this level. A
                        // break nested inside an inner statement is consumed by Instr and does not
                        // count.
                        if (tkn2 == (int)Enums.eTokenId.T_BREAK)
                        {
                            hBreak = true;
                        }

                        if ((tkn2 == (int)Enums.eTokenId.T_CASE) ||
                            (tkn2 == (int)Enums.eTokenId.T_DEFAULT) ||
                            (tkn2 == (int)Enums.eTokenId.T_END) ||
                            (tkn2 == (int)Enums.eTokenId.EOF))
                        {
                            break;
                        }
                        else if (tkn2 == (int)Enums.eTokenId.T_BREAK)
                        {
                            // Inside default, the break and its ';' are consumed here and emit no
                            // jump. The default code is pasted just before the break label, so
                            // execution reaches that label without one.
                            tkn2 = NextToken();
                            if (NextToken() != ';')
                            {
                                string missingSemicolon = xmlResourceManager.GetMLString(";_1", ";");
                                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, missingSemicolon);
                            }
                        }
                        else
                        {
                            Instr();

                        }
                    }

                    // after default there must be a break
                    if (!hBreak)
                    {
                        errorText = xmlResourceManager.GetMLString("BREAK_0", "break");
                        throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
                    }

                    // The recording must stop before output is redirected back to the real CCode.
                    StopRecord(defChk);//default case code
                    Redirect(oldCode);

                    continue;

                }
                else if ((tkn == (int)Enums.eTokenId.T_END) || (tkn == (int)eTokenId.EOF))
                {
                    PushBack();
                    break;
                }
                else
                {
                    errorText = xmlResourceManager.GetMLString("MISSING_SWITCH_OR_CASE_0", "missing switch or case");
                    throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
                }

                // Collects one case body up to the next case, default, '}' or EOF. At least one
                // top-level break must appear in it, or a syntax error is thrown.
                hBreak = false;
                while (true)
                {
                    tkn2 = NextToken();
                    PushBack();

                    if (tkn2 == (int)Enums.eTokenId.T_BREAK)
                    {
                        hBreak = true;
                    }
                    if ((tkn2 == (int)Enums.eTokenId.T_CASE) ||
                        (tkn2 == (int)Enums.eTokenId.T_DEFAULT) ||
                        (tkn2 == (int)Enums.eTokenId.T_END) ||
                        (tkn2 == (int)Enums.eTokenId.EOF))
                    {
                        break;
                    }
                    else
                    {
                        Instr();
                    }
                }
                // after all instructions besides default there must be a break
                if (!hBreak)
                {
                    errorText = xmlResourceManager.GetMLString("BREAK_0", "break");
                    throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
                }
                // Only case bodies get this closing jump. Its label is placed after the next
                // case's test, or at the end of the switch when no case follows.
                if (tkn == (int)Enums.eTokenId.T_CASE)
                {
                    XClabelStr = String.Format("{0}", m_nLabelCount++);
                    m_pCode.GenerateCode(Constants.GENERATE_UNCONDITIONNAL_JUMP, 0, ref XClabelStr);
                }
            } // end while(true)

            // Final placement of pending labels. The last test's false target and the last body's
            // end jump both land here, just before the default code.
            if (!string.IsNullOrEmpty(ClabelStr))
                InsertLabel(ref ClabelStr);

            if (!string.IsNullOrEmpty(XClabelStr))
                InsertLabel(ref XClabelStr);

            // The default code is pasted only when a default label was present.
            if (defCode != null)
                PasteRecord(defChk);


            // Break jumps from case bodies reach this label, which lies past the default code.
            InsertLabel(ref BreakLabelStr);

            // The '}' pushed back by the loop is consumed here. Ending on EOF instead of '}'
            // throws a syntax error.
            if (NextToken() != (int)Enums.eTokenId.T_END)
            {
                string missingBrace = "}";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, missingBrace);
            }

            // The recordings are released only after their last paste.
            RemoveRecord(startPos);
            if (defCode != null)
                RemoveRecord(defChk);


            // Pops the break label pushed by this switch. On an exception this pop is skipped.
            m_BreakLabelArr.RemoveAt(m_BreakLabelArr.Count - 1);
        }

        #endregion

        #region Instruction for

        /// <summary>
        /// Compiles for(init; cond; step) body. The emitted order is: init, label c, cond,
        /// false-jump to exit, body, step label, pasted step code, jump back to c, exit label. The
        /// step statement is parsed before the body but compiled into a side CCode, then pasted
        /// after the body. The false-jump's target address is also patched once the exit position
        /// is known.
        /// </summary>
        private void InstrFor()
        {
            if (NextToken() != (int)Enums.eTokenId.T_FOR)
            {
                string strFor = xmlResourceManager.GetMLString("FOR_0", "for");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, strFor);
            }

            if (NextToken() != '(')
            {
                string errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            ExprInfo expr = new ExprInfo(m_bSigned);
            // parses an asignment statement to intialize the for counter variable

            ParseLValue(ref expr);

            // The variable name is taken from the current string value. The first '[' and the last
            // ']' are removed; for example "D[10]" becomes "D10".
            string forParseLValueOperandAddress = this.GetStrValue();
            if (forParseLValueOperandAddress.Contains("["))
            {
                forParseLValueOperandAddress = forParseLValueOperandAddress.Remove(forParseLValueOperandAddress.IndexOf('['), 1);
            }
            if (forParseLValueOperandAddress.Contains("]"))
            {
                forParseLValueOperandAddress = forParseLValueOperandAddress.Remove(forParseLValueOperandAddress.LastIndexOf(']'), 1);
            }
            string errorMessage = string.Empty;

            // The loop counter must be a variable of integer type. Both checks run on the
            // ParseLValue result before '=' is read.
            if (expr.m_nAtribLValue != Enums.eAttribute.IS_VARIABLE)
            {
                errorMessage = xmlResourceManager.GetMLString("VARIABLE_EXPECTED_0", "Variable expected");
                throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, errorMessage);
            }
            if (expr.m_nAtribTip != Enums.eAttribute.IS_INT)
            {
                errorMessage = xmlResourceManager.GetMLString("VARIABLE_OF_INTEGER_TYPE_EXPEC_0", "Variable of integer type expected");
                throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, errorMessage);
            }

            if (NextToken() != (int)Enums.eTokenId.T_ASSIGN)
            {
                errorMessage = "=";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorMessage);
            }

            // The initial value expression is evaluated, and SET_VARIABLE stores it into the
            // counter by name.
            Expr(ref expr);//evaluate the parameter
            m_pCode.GenerateCode(Constants.GENERATE_OP_SET_VARIABLE, 0, ref forParseLValueOperandAddress);//and set the value in the variable

            if (expr.m_nAtribTip != Enums.eAttribute.IS_INT)
            {
                errorMessage = xmlResourceManager.GetMLString("THE_FOR_VALUE_MUST_BE_OF_INTEG_0", "The For value must be of integer type");
                throw new error((int)Enums.eErrorCode.LOGICAL_ERROR, errorMessage);
            }

            if (NextToken() != ';')
            {
                errorMessage = xmlResourceManager.GetMLString(";_1", ";");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorMessage);
            }

            // Three consecutive labels: condition start, loop exit and step. For example, with
            // m_nLabelCount at 4 they are "4", "5" and "6", and m_nLabelCount ends at 7.
            string clabelStr = string.Empty;
            clabelStr = String.Format("{0}", m_nLabelCount++);
            string xclabelStr = string.Empty;
            xclabelStr = String.Format("{0}", m_nLabelCount++);
            string stepLabelStr = String.Format("{0}", m_nLabelCount++);
            // For continue targets the step label and break targets the exit label; both are
            // pushed before the body so nested statements see them.
            m_BreakLabelArr.Add(xclabelStr);
            m_ContinueLabelArr.Add(stepLabelStr);

            // Address of the first condition instruction, saved before the label is inserted. The
            // backward jump at the end of the loop receives it.
            int contAddr = m_pCode.GetCurCodePos() + 1; // save the address where the condition starts

            InsertLabel(ref clabelStr);

            Conditie();//conditions expression evaluation

            if (NextToken() != ';')
            {
                errorMessage = xmlResourceManager.GetMLString(";_1", ";");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorMessage);
            }

            // The step statement goes into a side CCode and is recorded under forStmtStartPos, so
            // it is kept out of the real output at this position.
            IScriptCode code = new ScriptCode();
            CCode newCode = new CCode(this.m_eDataType, this.m_pCode.m_eDeviceAddressFormat, this.launcher, code, this.isGenerateMnemonics, this.m_pCode.IsChangingDataType, this.m_pCode.OriginalEDataType);
            CCode oldcode = Redirect(newCode);
            int forStmtStartPos = StartNewRecord();//for_stmt Whole record
            Statement();//for statement
            StopRecord(forStmtStartPos);
            if (NextToken() != ')')
            {
                errorMessage = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorMessage);
            }
            Redirect(oldcode);
            // Position of the conditional jump about to be emitted. SetAddress later rewrites its
            // destination to the loop's end position.
            int addr = m_pCode.GetCurCodePos() + 1; // save the address where we have to set the jump out of the for false
            m_pCode.GenerateCode(Constants.GENERATE_CONDITIONNAL_FALSE_JUMP, 0, ref xclabelStr);

            Instr();//for body

            // The step is pasted after the body, behind the step label that continue jumps to,
            // so a continue still runs the step.
            InsertLabel(ref stepLabelStr);
            PasteRecord(forStmtStartPos);//for_stmt


            // Backward jump to the condition. It carries both the numeric address contAddr and the
            // label clabelStr.
            m_pCode.GenerateCode(Constants.GENERATE_UNCONDITIONNAL_JUMP, (uint)contAddr, ref clabelStr);

            // Patches the false-jump at addr now that the end-of-loop position is known.
            m_pCode.SetAddress(addr, m_pCode.GetCurCodePos()); // set the destination of the conditional jump

            InsertLabel(ref xclabelStr);

            RemoveRecord(forStmtStartPos);

            m_BreakLabelArr.RemoveAt(m_BreakLabelArr.Count - 1);
            m_ContinueLabelArr.RemoveAt(m_ContinueLabelArr.Count - 1);
        }

        #endregion

        #region Instruction if

        /// <summary>
        /// Compiles if (cond) {..} with an optional else. The condition's false result jumps past
        /// the then-block. With an else, the then-block ends with a jump past the else part. The
        /// then part must start with '{', which is checked and pushed back so Instr parses it as a
        /// block.
        /// </summary>
        private void InstrIf()
        {
            int tkn = NextToken();
            string errorText = string.Empty;
            if (tkn != (int)Enums.eTokenId.T_IF)
            {
                errorText = xmlResourceManager.GetMLString("IF_0", "if");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            if (NextToken() != '(')
            {
                errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
            Conditie();

            if (NextToken() != ')')
            {
                errorText = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            if (NextToken() != (int)Enums.eTokenId.T_BEGIN)
            {
                errorText = "{";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            // The '{' is pushed back so that Instr dispatches to block parsing.
            PushBack();

            // the if compares to false 
            string label = m_nLabelCount.ToString();
            m_nLabelCount++;
            m_pCode.GenerateCode(Constants.GENERATE_CONDITIONNAL_FALSE_JUMP, 0, ref label);

            Instr();

            tkn = NextToken();

            // A token after the then-block other than else is pushed back below. The false-jump
            // label is then placed right after the then-block.
            if (tkn == (int)Enums.eTokenId.T_ELSE)
            {

                string label1 = string.Format("{0}", m_nLabelCount++);
                m_pCode.GenerateCode(Constants.GENERATE_UNCONDITIONNAL_JUMP, 0, ref label1);

                InsertLabel(ref label);

                Instr();

                // The last token is pushed back and read again, so an else part that runs into end
                // of input raises an error.
                PushBack();

                if (NextToken() == (int)Enums.eTokenId.EOF)
                {
                    string missingSemicolon = xmlResourceManager.GetMLString(";");
                    throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, missingSemicolon);
                }

                InsertLabel(ref label1);
            }
            else
            {
                InsertLabel(ref label);
                PushBack();
            }
            // Only reachable with a token other than else. A ';' directly after the closing brace
            // is rejected even though it was pushed back.
            if (tkn == ';')
            {
                string strNonExpected = xmlResourceManager.GetMLString(";_NOT_EXPECTED_0");
                throw new error((int)Enums.eErrorCode.TYPE_ERROR, strNonExpected);
            }
        }
        #endregion

        /// <summary>
        /// Parses a condition with Level11 in logical-operator mode and requires ')' or ';' after
        /// it, peeking without consuming it.
        /// </summary>
        private void ExprLogica()
        {
            ExprInfo expr = new ExprInfo(m_bSigned);

            // Marks the expression as logical and counts one bracket level. Level11 reads both
            // settings from expr.
            expr.m_bOperatorLogical = 1;
            expr.m_nBracketCountInCond++;
            Level11(ref expr);


            int tkn = NextToken();
            PushBack();

            // The token was peeked and pushed back, so the caller still reads the ')' or ';'
            // itself.
            switch (tkn)
            {
                case ')':
                case ';':
                    if (expr.m_bOperatorLogical == Enums.eLogicalOperator.UNARY_NOT)
                    {
                        //Generate Push/Convert/NOT instuctions to make the result, either 0 or 1.
                        GenerateCode(Constants.GENERATE_OP_NOT);
                        GenerateCode(Constants.GENERATE_OP_NOT);
                    }
                    break;
                default:
                    // Error - ')' or ';' expected
                    string missingParenthesisOrSemicolon = xmlResourceManager.GetMLString(") OR ;_0", ") or ;");
                    throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, missingParenthesisOrSemicolon);
            } // end switch(tkn)
        }

        private void Conditie()
        {
            ExprLogica();
        }

        #region Instruction while

        /// <summary>
        /// Compiles while(cond) body: label at the condition start, condition, false-jump to exit,
        /// body, jump back to the condition, exit label. Here clabelStr is the exit (break) label
        /// and xclabelStr is the loop-start (continue) label.
        /// </summary>
        private void InstrWhile()
        {
            // The labels are pushed before the keyword check, so the body's break and continue use
            // them. If the check throws, they are not popped.
            string clabelStr = string.Format("{0}", m_nLabelCount++);
            string xclabelStr = string.Format("{0}", m_nLabelCount++);
            m_BreakLabelArr.Add(clabelStr);
            m_ContinueLabelArr.Add(xclabelStr);
            string errorText = string.Empty;
            if (NextToken() != (int)Enums.eTokenId.T_WHILE)
            {
                errorText = xmlResourceManager.GetMLString("while", "");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            // Unlike InstrFor, no +1 is added here. The backward jump gets the current position
            // itself as its address.
            int Conaddr = m_pCode.GetCurCodePos(); // save the address where the ni starts

            InsertLabel(ref xclabelStr);

            if (NextToken() != '(')
            {
                errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            Conditie();

            if (NextToken() != ')')
            {
                errorText = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
            int tkn = NextToken();
            PushBack();
            if (tkn == (int)Enums.eTokenId.EOF)
            {
                errorText = xmlResourceManager.GetMLString(";");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
            // Records the position of the false-jump for the SetAddress patch after the body.
            int addr = m_pCode.GetCurCodePos() + 1; // save the address where we have to set the jump out of the while false

            m_pCode.GenerateCode(Constants.GENERATE_CONDITIONNAL_FALSE_JUMP, 0, ref clabelStr);
            Instr();
            m_pCode.GenerateCode(Constants.GENERATE_UNCONDITIONNAL_JUMP, (uint)Conaddr, ref xclabelStr);

            InsertLabel(ref clabelStr);

            m_pCode.SetAddress(addr, m_pCode.GetCurCodePos()); // set the destination of the conditional jump

            m_BreakLabelArr.RemoveAt(m_BreakLabelArr.Count - 1);
            m_ContinueLabelArr.RemoveAt(m_ContinueLabelArr.Count - 1);
            // A ';' directly after the loop body is rejected, like after an if.
            tkn = NextToken();
            PushBack();
            if (tkn == ';')
            {
                string strNonExpected = xmlResourceManager.GetMLString(";_NOT_EXPECTED_0", "; Not Expected");
                throw new error((int)Enums.eErrorCode.TYPE_ERROR, strNonExpected);
            }
        }

        #endregion

        #region Instruction do

        /// <summary>
        /// Compiles do body while(cond); as: top label, body, continue label, condition, jump to
        /// top when true, exit label. Continue therefore skips to the condition test rather than to
        /// the top.
        /// </summary>
        private void InstrDo()
        {
            // Three labels: top of body, exit (break) and condition (continue). For example, with
            // m_nLabelCount at 8 they are "8", "9" and "10".
            string clabelStr = String.Format("{0}", m_nLabelCount++);
            string xclabelStr = String.Format("{0}", m_nLabelCount++);
            string Goconlabel = String.Format("{0}", m_nLabelCount++);
            m_BreakLabelArr.Add(xclabelStr);
            m_ContinueLabelArr.Add(Goconlabel);
            string errorText = string.Empty;

            if (NextToken() != (int)Enums.eTokenId.T_DO)
            {
                errorText = xmlResourceManager.GetMLString("DO_0", "do");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            int Conaddr = m_pCode.GetCurCodePos(); // save the address where the ni starts

            InsertLabel(ref clabelStr);

            Instr();

            // The continue label sits between the body and the condition, so a continue still
            // re-tests the loop.
            InsertLabel(ref Goconlabel);

            if (NextToken() != (int)Enums.eTokenId.T_WHILE)
            {
                errorText = xmlResourceManager.GetMLString("WHILE_0", "while");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
            if (NextToken() != '(')
            {
                errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            Conditie();

            if (NextToken() != ')')
            {
                errorText = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            // Unlike while and for, this is a jump taken when the condition holds, going back to
            // the top label.
            m_pCode.GenerateCode(Constants.GENERATE_CONDITIONNAL_JUMP, 0, ref clabelStr);

            InsertLabel(ref xclabelStr);

            // The do-while form must end with ';'.
            if (NextToken() != ';')
            {
                errorText = ";";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            m_BreakLabelArr.RemoveAt(m_BreakLabelArr.Count - 1);
            m_ContinueLabelArr.RemoveAt(m_ContinueLabelArr.Count - 1);
        }

        #endregion

        #region Instruction SET

        /// <summary>
        /// Compiles SET(device); into a SET opcode. The device name is taken from the parsed
        /// l-value with its first '[' and last ']' removed, then validated. The device is
        /// registered as written before the code is emitted.
        /// </summary>
        private void InstrSET()
        {
            string errorText = string.Empty;

            if (NextToken() != (int)Enums.eTokenId.T_SET)
            {
                errorText = xmlResourceManager.GetMLString("SET_0", "Set");
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            if (NextToken() != '(')
            {
                errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
            ExprInfo expr = new ExprInfo(m_bSigned);

            ParseLValue(ref expr);

            string dest = GetStrValue();
            string protocol = string.Empty;

            // protocol is set to an empty string just above, so the bracket removal below runs for
            // every launcher.
            if ((protocol.CompareTo("Ethernet/IP(Logix Native Tag)") != 0) || (this.launcher.Equals(Enums.ScriptLauncher.WLR)))//WindLDR
            {
                if (dest.Contains("["))
                {
                    dest = dest.Remove(dest.IndexOf('['), 1);
                }
                if (dest.Contains("]"))
                {
                    dest = dest.Remove(dest.LastIndexOf(']'), 1);
                }
            }

            // Validation runs on the name after the brackets are removed.
            ValidateDeviceForSET_RST_REV(dest);

            if (NextToken() != ')')
            {
                errorText = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.m_sDevice = dest;
            // SET registers its device as write-only. RST and REV register theirs as read-write.
            deviceInfo.m_bReadWriteDevice = Enums.eReadWriteMethod.WRITE_DEVICE;
            AddScriptDevices(deviceInfo);

            m_pCode.GenerateCode(Constants.GENERATE_OP_SET, 0, deviceInfo);//final code generation

            if (NextToken() != ';')
            {
                errorText = ";";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
        }
        #endregion

        #region Instruction RST

        /// <summary>
        /// Compiles RST(device); by the same steps as InstrSET: bracket removal, validation, device
        /// registration and then code generation. The device is registered as read-write and the
        /// RST opcode is emitted.
        /// </summary>
        private void InstrRST()
        {
            string protocol = string.Empty;
            string errorText = string.Empty;
            if (NextToken() != (int)Enums.eTokenId.T_RST)
            {
                errorText = "RST";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
            if (NextToken() != '(')
            {
                errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
            ExprInfo expr = new ExprInfo(m_bSigned);
            ParseLValue(ref expr);
            string dest = GetStrValue();

            if ((protocol.CompareTo("Ethernet/IP(Logix Native Tag)") != 0) || (this.launcher.Equals(Enums.ScriptLauncher.WLR)))//WindLDR
            {
                if (dest.Contains("["))
                {
                    dest = dest.Remove(dest.IndexOf('['), 1);
                }
                if (dest.Contains("]"))
                {
                    dest = dest.Remove(dest.LastIndexOf(']'), 1);
                }
            }

            ValidateDeviceForSET_RST_REV(dest);

            if (NextToken() != ')')
            {
                errorText = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.m_sDevice = dest;
            // Read-write access is registered, unlike SET, which registers write-only.
            deviceInfo.m_bReadWriteDevice = Enums.eReadWriteMethod.READ_WRITE_DEVICE;
            AddScriptDevices(deviceInfo);

            m_pCode.GenerateCode(Constants.GENERATE_OP_RST, 0, deviceInfo);//final code generation

            if (NextToken() != ';')
            {
                errorText = ";";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
        }

        #endregion

        #region Instruction REV

        /// <summary>
        /// Compiles REV(device); by the same steps as InstrRST, registering the device as
        /// read-write and emitting the REV opcode.
        /// </summary>
        private void InstrREV()
        {
            string errorText = string.Empty;

            if (NextToken() != (int)Enums.eTokenId.T_REV)
            {
                errorText = "REV";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            if (NextToken() != '(')
            {
                errorText = "(";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            ExprInfo expr = new ExprInfo(m_bSigned);
            ParseLValue(ref expr);
            string dest = GetStrValue();
            string protocol = string.Empty;
            if ((protocol.CompareTo("Ethernet/IP(Logix Native Tag)") != 0) || (this.launcher.Equals(Enums.ScriptLauncher.WLR)))//WindLDR
            {
                if (dest.Contains("["))
                {
                    dest = dest.Remove(dest.IndexOf('['), 1);
                }
                if (dest.Contains("]"))
                {
                    dest = dest.Remove(dest.LastIndexOf(']'), 1);
                }
            }

            ValidateDeviceForSET_RST_REV(dest);

            if (NextToken() != ')')
            {
                errorText = ")";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }

            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.m_sDevice = dest;
            deviceInfo.m_bReadWriteDevice = Enums.eReadWriteMethod.READ_WRITE_DEVICE;
            AddScriptDevices(deviceInfo);

            m_pCode.GenerateCode(Constants.GENERATE_OP_REV, 0, deviceInfo);//final code generation

            if (NextToken() != ';')
            {
                errorText = ";";
                throw new error((int)Enums.eErrorCode.SYNTAX_ERROR, errorText);
            }
        }
        #endregion
    }
}
