/*
 * Maps an instruction mnemonic string to a new ladder rung element placed at a given point.
 * NewRungElementFromCoilType trims the mnemonic and matches it against a fixed set of exact,
 * case-sensitive labels. It then constructs the matching element class and passes the start
 * position through unchanged. For some mnemonics the class depends on what the controller
 * supports, as reported by the PLCTypeDependentFunctionality singleton, the global PLC type, the
 * passed IPlc, or this compiler's own SupportsNewModeForIBMVandIBMVN. An unmatched mnemonic yields
 * null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions;
using CommonClasses.DataClasses.Instructions.MacroInstructions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.TwoInputElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using Exchange = WindLDR.DataClasses.Instructions.AdvancedInstructions.Exchange;
using Encode = WindLDR.DataClasses.Instructions.AdvancedInstructions.Encode;
using Label = WindLDR.DataClasses.Instructions.AdvancedInstructions.Label;
using LabelCall = WindLDR.DataClasses.Instructions.AdvancedInstructions.LabelCall;
using LOG10 = WindLDR.DataClasses.Instructions.AdvancedInstructions.LOG10;
using LOGE = WindLDR.DataClasses.Instructions.AdvancedInstructions.LOGE;
using Logging = WindLDR.DataClasses.Instructions.AdvancedInstructions.Logging;
namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        #region [private] IRungElement NewRungElementFromCoilType(string mnemonic, Point startPosition, IPlc plc)
        /// <summary>
        /// Builds a new element on every call, so two calls with the same mnemonic never return a
        /// shared instance. The result is typed only as IRungElement, so code that needs
        /// instruction-specific members has to cast, as the CVDT case does. The plc argument is
        /// dereferenced only in the PID case; every other mnemonic ignores it.
        /// </summary>
        private IRungElement NewRungElementFromCoilType(string mnemonic, Point startPosition, IPlc plc)
        {
            // Starts as null. There is no default branch, so a mnemonic that matches no case label
            // leaves this value untouched and the method returns null instead of throwing.
            IRungElement rungElement = null;
            // Trim removes only leading and trailing white space, so " MOV " matches "MOV". By
            // contrast, "mov" matches nothing, because string switch labels compare ordinally and
            // case-sensitively, and "CMP >" with an inner space also matches nothing. A null
            // mnemonic throws NullReferenceException here before any label is tested.
            switch (mnemonic.Trim())
            {
                // Labels match whole strings only, so "ANDW" never reaches the AND contact case
                // further down, and "AND" never reaches this one. C# rejects duplicate case
                // labels, so each trimmed mnemonic can select at most one branch.
                case "ANDW":
                    rungElement = new ANDWord(startPosition);
                    break;
                case "CMP=":
                    // All six CMP comparisons ask the same capability question. On any one
                    // controller, therefore, they are built either all as FC5A variants or all as
                    // the plain classes, never a mix. The query is repeated in each case, so
                    // changing the rule means editing all six branches.
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions(
                        ))
                        rungElement = new FC5ACompareEqual(startPosition);
                    else
                        rungElement = new CompareEqual(startPosition);
                    break;
                case "CMP<>":
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                        rungElement = new FC5ACompareEqualNot(startPosition);
                    else
                        rungElement = new CompareEqualNot(startPosition);
                    break;
                case "CMP>":
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                        rungElement = new FC5ACompareGreaterThan(startPosition);
                    else
                        rungElement = new CompareGreaterThan(startPosition);
                    break;
                case "CMP>=":
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                        rungElement = new FC5ACompareGreaterThanOrEqual(startPosition);
                    else
                        rungElement = new CompareGreaterThanOrEqual(startPosition);
                    break;
                case "CMP<":
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                        rungElement = new FC5ACompareLessThan(startPosition);
                    else
                        rungElement = new CompareLessThan(startPosition);
                    break;
                case "CMP<=":
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                        rungElement = new FC5ACompareLessThanOrEqual(startPosition);
                    else
                        rungElement = new CompareLessThanOrEqual(startPosition);
                    break;
                // The counter, timer and data register comparisons list only the = and >= forms. A
                // mnemonic such as "CC<" or "TC<>" matches no label and comes back as null.
                case "CC=":
                    rungElement = new CounterEqual(startPosition);
                    break;
                case "CC>=":
                    rungElement = new CounterGreaterThan(startPosition);
                    break;
                case "TC=":
                    rungElement = new TimerEqual(startPosition);
                    break;
                case "TC>=":
                    rungElement = new TimerGreaterThan(startPosition);
                    break;
                case "DC=":
                    rungElement = new DataRegisterEqual(startPosition);
                    break;
                case "DC>=":
                    rungElement = new DataRegisterGreaterThan(startPosition);
                    break;
                // END is matched to a Stop element rather than to a class with the same name, so
                // searching the element classes for END will not turn up this mapping.
                case "END":
                    rungElement = new Stop(startPosition);
                    break;
                case "SFR":
                    rungElement = new ForwardShiftRegister(startPosition);
                    break;
                case "JMP":
                    rungElement = new Jump(startPosition);
                    break;
                case "JEND":
                    rungElement = new JumpEnd(startPosition);
                    break;
                case "MCR":
                    rungElement = new MasterControlReset(startPosition);
                    break;
                case "MCS":
                    rungElement = new MasterControlSet(startPosition);
                    break;
                case "MOV":
                    rungElement = new Move(startPosition);
                    break;
                case "MOVN":
                    rungElement = new MoveNot(startPosition);
                    break;
                case "MOVC":
                    rungElement = new MoveCharacter(startPosition);
                    break;
                case "IMOV":
                    rungElement = new IndirectMove(startPosition);
                    break;
                case "IMOVN":
                    rungElement = new IndirectMoveNot(startPosition);
                    break;
                case "NOP":
                    rungElement = new NoOperation(startPosition);
                    break;
                // The three inverted contact mnemonics share one case and build the same
                // NormallyClosed class. Which of LODN, ANDN or ORN was given is not passed to the
                // constructor, so nothing this method sets records whether the contact starts a
                // rung or joins in series or parallel.
                case "LODN":
                case "ANDN":
                case "ORN":
                    rungElement = new NormallyClosed(startPosition);
                    break;
                // Same sharing as the inverted contacts. Worked example: "  OR" trims to "OR" and
                // produces a NormallyOpen element built exactly as one made from "LOD", with only
                // startPosition passed in.
                case "LOD":
                case "AND":
                case "OR":
                    rungElement = new NormallyOpen(startPosition);
                    break;
                case "OUT":
                    rungElement = new Output(startPosition);
                    break;
                case "OUTN":
                    rungElement = new OutputNot(startPosition);
                    break;
                case "RST":
                    rungElement = new Reset(startPosition);
                    break;
                case "SFRN":
                    rungElement = new ReverseShiftRegister(startPosition);
                    break;
                case "ROTL":
                    rungElement = new RotateLeft(startPosition);
                    break;
                case "ROTR":
                    rungElement = new RotateRight(startPosition);
                    break;
                case "RXD":
                    rungElement = new Receive(startPosition);
                    break;
                case "SFTL":
                    // SFTL and SFTR ask the same capability question. On one controller both
                    // shifts are therefore either the FC5A classes or both the plain ones.
                    if (PLCTypeDependentFunctionality.Instance.SupportsS2_NB_BitsOperandForSFTandSFTR())
                        rungElement = new ShiftLeftFC5A(startPosition);
                    else
                        rungElement = new ShiftLeft(startPosition);
                    break;
                case "SFTR":
                    if (PLCTypeDependentFunctionality.Instance.SupportsS2_NB_BitsOperandForSFTandSFTR())
                        rungElement = new ShiftRightFC5A(startPosition);
                    else
                        rungElement = new ShiftRight(startPosition);
                    break;
                case "SOTD":
                    rungElement = new SingleOutputDown(startPosition);
                    break;
                case "SOTU":
                    rungElement = new SingleOutputUp(startPosition);
                    break;
                // The timer letter sets the unit: TML is 1 s, TIM 100 ms, TMH 10 ms and TMS 1 ms.
                // The dual timers (DTML, DTIM, DTMH, DTMS) and the off-delay timers (TMLO, TIMO,
                // TMHO, TMSO) further down follow the same letters. For example, "TMHO" builds
                // Timer10MSecOffDelay.
                case "TML":
                    rungElement = new Timer1Sec(startPosition);
                    break;
                case "TMS":
                    rungElement = new Timer1MSec(startPosition);
                    break;
                case "TMH":
                    rungElement = new Timer10MSec(startPosition);
                    break;
                case "TIM":
                    rungElement = new Timer100MSec(startPosition);
                    break;
                case "TXD":
                    rungElement = new Transmit(startPosition);
                    break;
                case "CNT":
                    rungElement = new CounterAdding(startPosition);
                    break;
                case "BMOV":
                    rungElement = new BlockMove(startPosition);
                    break;
                case "NSET":
                    rungElement = new NDataSet(startPosition);
                    break;
                case "NRS":
                    rungElement = new NDataRepeatSet(startPosition);
                    break;
                case "IBMV":
                    // Unlike most capability checks here, this calls a member of this compiler
                    // instead of the singleton. IBMV and IBMVN both consult it, so the MicroSmart
                    // variants are chosen for both or for neither.
                    if (SupportsNewModeForIBMVandIBMVN())
                        rungElement = new IndirectBitMoveMicroSmart(startPosition);
                    else rungElement = new IndirectBitMove(startPosition);
                    break;
                case "IBMVN":
                    if (SupportsNewModeForIBMVandIBMVN())
                        rungElement = new IndirectBitMoveNotMicroSmart(startPosition);
                    else
                        rungElement = new IndirectBitMoveNot(startPosition);
                    break;

                case "ROOT":
                    rungElement = new Root(startPosition);
                    break;
                case "SUM":
                    // Compares the global PLC type with one exact enum value. Only EarthRoverPLC
                    // gets Sum; every other value of GlobalFunctions.PLCType gets FC5ASum.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.EarthRoverPLC)
                        rungElement = new Sum(startPosition);
                    else
                        rungElement = new FC5ASum(startPosition);
                    break;
                // Interval compare is listed only as ICMP>=. Any other ICMP operator text returns
                // null.
                case "ICMP>=":
                    rungElement = new IntervalCompareGreaterThanOrEqual(startPosition);
                    break;
                case "INC":
                    rungElement = new Increment(startPosition);
                    break;
                case "SET":
                    rungElement = new Set(startPosition);
                    break;
                case "DEC":
                    rungElement = new Decrement(startPosition);
                    break;
                case "NEG":
                    rungElement = new Negate(startPosition);
                    break;
                case "ROTLC":
                    rungElement = new RotateLeftWithCarry(startPosition);
                    break;
                case "ROTRC":
                    rungElement = new RotateRightWithCarry(startPosition);
                    break;
                case "BCDLS":
                    // Chooses by exact, case-sensitive string equality with "S2". Any other text,
                    // including "s2", an empty string or null, selects BCDLeftShift.
                    if (PLCTypeDependentFunctionality.Instance.GetTextOfS2ForBCDLS() == "S2")
                        rungElement = new BCDLeftShiftMicroSmart(startPosition);
                    else rungElement = new BCDLeftShift(startPosition);
                    break;
                case "HTOB":
                    rungElement = new HexToBCD(startPosition);
                    break;
                case "DTCB":
                    rungElement = new DataCombine(startPosition);
                    break;
                case "BTOH":
                    rungElement = new BCDToHex(startPosition);
                    break;
                case "DTDV":
                    rungElement = new DataDivide(startPosition);
                    break;
                case "HTOA":
                    rungElement = new HexToAscii(startPosition);
                    break;
                case "ATOH":
                    rungElement = new AsciiToHex(startPosition);
                    break;
                case "BTOA":
                    rungElement = new BCDToAscii(startPosition);
                    break;
                case "ATOB":
                    rungElement = new AsciiToBCD(startPosition);
                    break;
                case "XCHG":
                    rungElement = new Exchange(startPosition);
                    break;
                // LJMP, LCAL, LRET and LABEL each build their own class. LabelCall and Label
                // resolve through the aliases at the top of the file.
                case "LJMP":
                    rungElement = new LabelJump(startPosition);
                    break;
                case "LCAL":
                    rungElement = new LabelCall(startPosition);
                    break;
                case "LRET":
                    rungElement = new LabelReturn(startPosition);
                    break;
                case "LABEL":
                    rungElement = new Label(startPosition);
                    break;
                case "CDISP":
                    rungElement = new CharacterDisplay(startPosition);
                    break;
                case "XYFS":
                    rungElement = new XYFormatSet(startPosition);
                    break;
                case "CVXTY":
                    rungElement = new ConvertXToY(startPosition);
                    break;
                case "CVYTX":
                    rungElement = new ConvertYToX(startPosition);
                    break;
                case "AVRG":
                    rungElement = new Average(startPosition);
                    break;
                case "WKCMP":
                    rungElement = new WeekCompare(startPosition);
                    break;
                case "WKTBL":
                    rungElement = new WeekTable(startPosition);
                    break;
                case "ADD":
                    rungElement = new Addition(startPosition);
                    break;
                case "SUB":
                    rungElement = new Subtraction(startPosition);
                    break;
                case "MUL":
                    rungElement = new Multiplication(startPosition);
                    break;
                case "DIV":
                    rungElement = new Division(startPosition);
                    break;
                case "ORW":
                    rungElement = new ORWord(startPosition);
                    break;
                case "XORW":
                    rungElement = new XORWord(startPosition);
                    break;
                case "DISP":
                    rungElement = new Display(startPosition);
                    break;
                case "DGRD":
                    rungElement = new DigitalRead(startPosition);
                    break;
                // The FT1A variant is chosen when the supported-mode list contains either of the
                // two listed modes; otherwise the standard element is built. PWM and ZRN
                // follow the same pattern with their own lists and mode pairs. A controller whose
                // list holds neither mode gets the standard element, even if it supports other
                // modes.
                case "PULS":
                    // The mode list is fetched anew on each PULS call, so the choice follows the
                    // current controller setting at the moment of the call. If the getter returned
                    // null, the Contains call below would throw NullReferenceException.
                    List<EnumSupportedModesForPULS> modesForPULS = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS();
                    if (modesForPULS.Contains(EnumSupportedModesForPULS.Device_Type_167_SmartAxis_AI_Pro)
                        || modesForPULS.Contains(EnumSupportedModesForPULS.Default_7))
                        rungElement = new FT1APULS(startPosition);
                    else
                        rungElement = new PulseOutput(startPosition);
                    break;
                case "PWM":
                    // The PWM mode list is fetched anew on each call, like the PULS list. A null
                    // list would throw at Contains.
                    List<EnumSupportedModesForPWM> modesForPWM = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM();
                    if (modesForPWM.Contains(EnumSupportedModesForPWM.Default_15)
                        || modesForPWM.Contains(EnumSupportedModesForPWM.Device_Type_700_Polaris))
                        rungElement = new FT1APWM(startPosition);
                    else
                        rungElement = new PulseWidthModulation(startPosition);
                    break;
                // RAMP is one instruction on every controller: FT1ARAMP, as the editor places it.
                case "RAMP":
                    rungElement = new FT1ARAMP(startPosition);
                    break;
                // RAMPL is built unconditionally, with no mode-list check, unlike PULS, PWM and
                // ZRN.
                case "RAMPL":
                    rungElement = new RampPulseOutputWithLinerInterpolation(startPosition);
                    break;
                case "ZRN":
                    // The ZRN mode list is read anew on each call. Only the two modes named in the
                    // condition select FT1AZRN.
                    List<EnumSupportedModesForZRN> modesForZRN = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN();
                    if (modesForZRN.Contains(EnumSupportedModesForZRN.Device_Type_169_SmartPLC)
                        || modesForZRN.Contains(EnumSupportedModesForZRN.Device_Type_174_SmartAxis_AI_Lite))
                        rungElement = new FT1AZRN(startPosition);
                    else
                        rungElement = new ZeroReturn(startPosition);
                    break;
                case "DJNZ":
                    rungElement = new DecrementJumpNonzero(startPosition);
                    break;
                case "CDP":
                    rungElement = new CounterDualPulse(startPosition);
                    break;
                case "CUD":
                    rungElement = new CounterUpDown(startPosition);
                    break;
                case "PID":
                    // The checks run in order and the first true one wins. A plc that reports true
                    // for both IsFc6a and IsFT1ADisplay gets PIDControlEx, not PIDTouch. A plc
                    // that reports none of the three gets PIDControl.
                    if (plc.IsFc5a() || plc.IsFc6a())
                        rungElement = new PIDControlEx(startPosition);
                    else
                    if (plc.IsFT1ADisplay())
                        rungElement = new PIDTouch(startPosition, 1459);
                    else rungElement = new PIDControl(startPosition);
                    break;
                case "IOREF":
                    rungElement = new IORefresh(startPosition);
                    break;
                case "WKTIM":
                    rungElement = new WeekTimer(startPosition);
                    break;
                case "WSFT":
                    rungElement = new WordShift(startPosition);
                    break;
                case "ENCO":
                    rungElement = new Encode(startPosition);
                    break;
                case "DECO":
                    rungElement = new Decode(startPosition);
                    break;
                case "BCNT":
                    rungElement = new BitCount(startPosition);
                    break;
                case "ALT":
                    rungElement = new AlternateOutput(startPosition);
                    break;
                case "DTIM":
                    rungElement = new DualTimer100MSec(startPosition);
                    break;
                case "DTMH":
                    rungElement = new DualTimer10MSec(startPosition);
                    break;
                case "DTMS":
                    rungElement = new DualTimer1MSec(startPosition);
                    break;
                case "DTML":
                    rungElement = new DualTimer1Sec(startPosition);
                    break;
                case "EI":
                    rungElement = new EI(startPosition);
                    break;
                case "DI":
                    rungElement = new DI(startPosition);
                    break;
                case "TTIM":
                    rungElement = new TeachingTimer(startPosition);
                    break;
                case "RUNA":
                    rungElement = new RunAccess(startPosition);
                    break;
                case "STPA":
                    rungElement = new StopAccess(startPosition);
                    break;
                // MACRO, CMACRO and UMACRO build three separate classes, and none of them depends
                // on the controller.
                case "MACRO":
                    rungElement = new Macro(startPosition);
                    break;
                case "CMACRO":
                    rungElement = new CommunicationMacro(startPosition);
                    break;
                // The ST forms (PWMST, PULSST, RAMPST, ZRNST, PIDST, ANST) are built
                // unconditionally. Their class does not vary with the controller's mode lists, as
                // the PWM, PULS and ZRN classes do.
                case "PWMST":
                    rungElement = new PWMST(startPosition);
                    break;
                case "PULSST":
                    rungElement = new PULSST(startPosition);
                    break;
                case "RAMPST":
                    rungElement = new RAMPST(startPosition);
                    break;
                case "ZRNST":
                    rungElement = new ZRNST(startPosition);
                    break;
                case "PIDST":
                    rungElement = new PIDST(startPosition);
                    break;
                case "ANST":
                    rungElement = new ANST(startPosition);
                    break;
                case "CVDT":
                    // CVDT is the only case that configures the element after construction. The
                    // cast always succeeds because rungElement was just assigned a CVDT. The
                    // element receives the compiler's symbolTable member as it stands at this
                    // call, so whatever that member holds at that moment is what the element gets.
                    rungElement = new CVDT(startPosition);
                    ((CVDT)rungElement).SymbolTable = symbolTable;
                    break;
                case "RAD":
                    rungElement = new Radian(startPosition);
                    break;
                case "DEG":
                    rungElement = new Degree(startPosition);
                    break;
                // The trigonometric, logarithmic, exponent and power instructions are all built
                // without any capability check. LOG10 and LOGE resolve through the aliases at the
                // top of the file.
                case "SIN":
                    rungElement = new Sin(startPosition);
                    break;
                case "COS":
                    rungElement = new Cos(startPosition);
                    break;
                case "TAN":
                    rungElement = new Tan(startPosition);
                    break;
                case "ASIN":
                    rungElement = new ASin(startPosition);
                    break;
                case "ACOS":
                    rungElement = new ACos(startPosition);
                    break;
                case "ATAN":
                    rungElement = new ATan(startPosition);
                    break;
                case "LOG10":
                    rungElement = new LOG10(startPosition);
                    break;
                case "LOGE":
                    rungElement = new LOGE(startPosition);
                    break;
                case "EXP":
                    rungElement = new Exponent(startPosition);
                    break;
                case "POW":
                    rungElement = new Power(startPosition);
                    break;
                case "HSCRF":
                    rungElement = new HighSpeedCounterRefresh(startPosition);
                    break;
                case "FRQRF":
                    rungElement = new FrequencyRefresh(startPosition);
                    break;
                case "COMRF":
                    rungElement = new CommunicationRefresh(startPosition);
                    break;
                // The six LC comparisons always build the same classes, with no capability query,
                // unlike the CMP family above.
                case "LC=":
                    rungElement = new LoadCompareEqual(startPosition);
                    break;
                case "LC<>":
                    rungElement = new LoadCompareNotEqual(startPosition);
                    break;
                case "LC>":
                    rungElement = new LoadCompareGreaterThan(startPosition);
                    break;
                case "LC<":
                    rungElement = new LoadCompareLessThan(startPosition);
                    break;
                case "LC>=":
                    rungElement = new LoadCompareGreaterThanOrEqual(startPosition);
                    break;
                case "LC<=":
                    rungElement = new LoadCompareLessThanOrEqual(startPosition);
                    break;
                // The FIFO instructions always build FC5A classes, whatever controller is
                // selected.
                case "FIFOF":
                    rungElement = new FC5AFirstInFirstOutFormat(startPosition);
                    break;
                case "FIEX":
                    rungElement = new FC5AFirstInExecution(startPosition);
                    break;
                case "FOEX":
                    rungElement = new FC5AFirstOutExecution(startPosition);
                    break;
                case "SWAP":
                    rungElement = new Swap(startPosition);
                    break;
                case "TCCST":
                    rungElement = new TCCST(startPosition);
                    break;
                case "TMLO":
                    rungElement = new Timer1SecOffDelay(startPosition);
                    break;
                case "TIMO":
                    rungElement = new Timer100MSecOffDelay(startPosition);
                    break;
                case "TMHO":
                    rungElement = new Timer10MSecOffDelay(startPosition);
                    break;
                case "TMSO":
                    rungElement = new Timer1MSecOffDelay(startPosition);
                    break;
                // CNTD, CDPD and CUDD pair with CNT, CDP and CUD, building the DoubleWord
                // counterparts of those classes.
                case "CNTD":
                    rungElement = new CounterAddingDoubleWord(startPosition);
                    break;
                case "CDPD":
                    rungElement = new CounterDualPulseDoubleWord(startPosition);
                    break;
                case "CUDD":
                    rungElement = new CounterUpDownDoubleWord(startPosition);
                    break;
                case "HOUR":
                    rungElement = new Hour(startPosition);
                    break;
                case "NDSRC":
                    rungElement = new NDataSearch(startPosition);
                    break;
                case "TADD":
                    rungElement = new TADD(startPosition);
                    break;
                case "TSUB":
                    rungElement = new TSUB(startPosition);
                    break;
                case "RNDM":
                    rungElement = new RNDM(startPosition);
                    break;
                case "HTOS":
                    rungElement = new HTOS(startPosition);
                    break;
                case "STOH":
                    rungElement = new STOH(startPosition);
                    break;
                // The network and script instructions (PING, EMAIL, ETXD, ERXD, SCRPT) are built
                // unconditionally. Whether the current controller supports them is not checked
                // here.
                case "PING":
                    rungElement = new PING(startPosition);
                    break;
                case "EMAIL":
                    rungElement = new EMAIL(startPosition);
                    break;
                case "ETXD":
                    rungElement = new EthernetTransmit(startPosition);
                    break;
                case "ERXD":
                    rungElement = new EthernetReceive(startPosition);
                    break;
                case "SCRPT":
                    rungElement = new ScriptInstruction(startPosition);
                    break;
                case "DLOG":
                    // DLOG and TRACE build the same Logging class and differ only in the number
                    // passed to the constructor, 1359 or 1360. The element's type alone therefore
                    // does not distinguish the two mnemonics.
                    rungElement = new Logging(startPosition, 1359);
                    break;
                case "TRACE":
                    rungElement = new Logging(startPosition, 1360);
                    break;
                case "WEEK":
                    rungElement = new WeeklyTimer(startPosition);
                    break;
                case "YEAR":
                    rungElement = new YearlyTimer(startPosition);
                    break;
                case "ARAMP":
                    rungElement = new ARAMP(startPosition);
                    break;
                case "MSG":
                    rungElement = new MSGInstruction(startPosition);
                    break;
                case "PIDTOUCH":
                    // Uses 1459, the same number as the PID branch for FT1A displays. PIDTOUCH
                    // therefore builds an element identical to that one.
                    rungElement = new PIDTouch(startPosition, 1459);
                    break;
                case "SCALE":
                    rungElement = new ScaleInstruction(startPosition);
                    break;
                case "FLWA":
                    rungElement = new AnalogFlowTotalizerInstruction(startPosition);
                    break;
                case "FLWP":
                    rungElement = new PluseFlowTotalizerInstruction(startPosition);
                    break;
                case "ABS":
                    rungElement = new InitializeAbsoluteCounter(startPosition);
                    break;
                case "JOG":
                    rungElement = new JOGControl(startPosition);
                    break;
                case "PIDA":
                    // PIDA is a third route into PIDTouch. It differs from the PIDTOUCH case only
                    // in passing 1375 instead of 1459.
                    rungElement = new PIDTouch(startPosition, 1375);
                    break;
                case "PIDD":
                    rungElement = new PIDDControl(startPosition);
                    break;
                case "UMACRO":
                    rungElement = new Umacro(startPosition);
                    break;
            }
            // Returns null for every unmatched mnemonic. That includes an empty string, or one of
            // only spaces, because it trims to an empty string and no label is empty.
            return rungElement;
        }
    }
    #endregion
}
