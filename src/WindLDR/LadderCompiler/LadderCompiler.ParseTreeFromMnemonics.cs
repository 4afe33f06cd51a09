/*
 * Converts one rung's mnemonic list into a stack of parse trees. Each pass of the main loop turns
 * one instruction line into a rung element and reads its operands from the empty-command lines
 * that follow it, recording in repeatOffSet how many of those lines it used. A second switch on
 * the coil type then pushes, combines or folds trees on parseTreeStack. Pending AND/OR operations
 * wait on operationStack until CleanParseTreeStack or a bracket close resolves them, and bracket
 * markers share the tree stack with real trees. Failures jump to Abort, which shares the final
 * checks: leftover pending operations or an empty stack give null, and otherwise the stack is
 * returned.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

using WindLDR.MessageHandler;

using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;



namespace WindLDR.LadderCompiler {
    public partial class LadderCompiler : ILadderCompiler {

        /// <summary> This method takes the given list of stack elements, and 
        /// 
        /// constructs a parse tree of cascading binary trees.</summary>
        /// 
        /// <param name="mnemonicList"> List of mnemonic RungElements that make up 
        /// 
        /// a rung. </param> 
        /// 
        /// <returns> A stack of binary trees containing all the objects of
        /// 
        /// RungElements. </returns>
        public Stack<ParseTree> CreateParseTreeFromMnemonicList(IMnemonicList mnemonicList
            , int rungIndex, ILadder ladder) { 

            // Pending AND/OR operations, each waiting to join two trees on parseTreeStack; if any
            // are still here when the method finishes, the result is null.
            Stack<EnumOperation> operationStack = new Stack<EnumOperation>();

            // Holds finished subtrees together with open- and close-bracket marker trees, with the
            // latest entry on top.
            Stack<ParseTree> parseTreeStack = new Stack<ParseTree>();

            // Declared outside the loop because the per-instruction processors advance it by ref,
            // and its final value is passed to the closing CleanParseTreeStack call.
            int mnemonicIndex;
            int mnemonicCount = mnemonicList.GetMnemonicCount();
            for (mnemonicIndex = 0; mnemonicIndex < mnemonicCount; mnemonicIndex++) {

                // Number of lines after the current one that belong to this instruction as operand
                // lines. It is added to mnemonicIndex at Exit so the loop's own increment lands on
                // the next instruction. Example: an instruction at index 5 with two operand lines
                // sets it to 2, so the next pass reads index 8.
                int repeatOffSet = 0;

                string mnemonicString = mnemonicList.GetMnemonic(mnemonicIndex).MnemonicCommand;

                // remove the data types m, l, f for register memory operands that are used in some mnemonics like
               // IB, OB, ANDNP etc.
                mnemonicString = RemoveDataTypeFromMnemonic(mnemonicString);

                // Lines whose command is empty, or becomes empty once the type suffix is removed,
                // are operand lines not claimed by any instruction and are passed over.
                if(mnemonicString.Equals(string.Empty))
                    continue;

                // Stays null for table codes that build no element, such as the code that only
                // runs the temperature-module processor; the data-type step below checks for that.
                IRungElement rungElement = null;

                // Looks the mnemonic up in the special table. Ordinary instructions come back as
                // RUNG_TABLE_NO_MATCH and are built from their mnemonic, while matched codes are
                // handled by the later cases of this switch.
                int coilType = GetSpecialCoilTypeCode(mnemonicString);

                switch (coilType) {
                    case EnumRungConstants.RUNG_TABLE_NO_MATCH :
                        rungElement = NewRungElementFromCoilType(mnemonicString, new Point(-1, -1), ladderProgram.GetPlc()); //PLCType);
                        // The element's own coil type replaces the table result, so both the inner
                        // switch and the structural switch further down key on it.
                        coilType = rungElement.GetCoilType();
                        // Location.X of the instruction line is stored as the element's mnemonic
                        // address.
                        rungElement.MnemonicAddress = mnemonicList.GetMnemonic(mnemonicIndex).Location.X;
                        // These communication instructions take their first register data from the
                        // instruction line itself, stored as communication data slot 0 before any
                        // operands are read.
                        if(coilType == EnumRungConstants.COIL_TYPE_SD_READ
                            || coilType == EnumRungConstants.COIL_TYPE_SD_WRITE
                            || coilType == EnumRungConstants.COIL_TYPE_RENEW
                            || coilType == EnumRungConstants.COIL_TYPE_RESTART
                            || coilType == EnumRungConstants.COIL_TYPE_CHECK_STATUS
                            || coilType == EnumRungConstants.COIL_TYPE_APP_CHANGE)
                        {
                            rungElement.SetCommunicationData(0, mnemonicList.GetMnemonic(mnemonicIndex).GetRegisterData(0));
                        }
                        // Each case reads the operand lines this instruction owns and sets
                        // repeatOffSet. The Process helpers take both mnemonicIndex and
                        // repeatOffSet by ref, so either one can be moved.
                        switch (coilType) {
                            case EnumRungConstants.COIL_TYPE_NDATASET: //ND
                                ProcessNDATASet(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_WKTBL: // WKTBL
                                ProcessWKTBL(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                // Its width follows the dates read (two at its making), as after its edit.
                                rungElement.ReformElement();
                                break;
                            case EnumRungConstants.COIL_TYPE_TXD: // TXD
                            case EnumRungConstants.COIL_TYPE_RXD: // RXD
                            case EnumRungConstants.COIL_TYPE_CCDISP: // CCDISP
                                ProcessTXDRXDCDISP(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                // ReformElement runs after the operands are loaded, so the element
                                // is reshaped from the values just read.
                                rungElement.ReformElement();
                                break;
                            case EnumRungConstants.COIL_TYPE_eTXD: // eTXD
                            case EnumRungConstants.COIL_TYPE_eRXD: // eRXD
                                ProcessETXDERXD(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                rungElement.ReformElement();
                                break;
                            case EnumRungConstants.COIL_TYPE_XYFS: // XYFS
                                ProcessXYFS(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                rungElement.ReformElement();
                                break;
                            case EnumRungConstants.COIL_TYPE_MACRO: // Macro
                                ProcessMacro(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_CMACRO: // CMACRO
                                ProcessCommMacro(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_ANST: // ANST
                                ProcessANST(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                rungElement.ReformElement();
                                break;
                            case EnumRungConstants.COIL_TYPE_PWMST: // PWM & PWM+
                            case EnumRungConstants.COIL_TYPE_PULSST: // PULSE & PULSE+
                                ProcessPWMSTAndPULSST(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_RAMPST: // RAMP
                                ProcessRAMPST(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_ZRNST: // ZRN
                                ProcessZRNST(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_PIDST: // PID
                                ProcessPIDST(ref mnemonicIndex , ref repeatOffSet, mnemonicList , rungElement );
                                rungElement.ReformElement();
                                break;

                            case EnumRungConstants.COIL_TYPE_DCAT: // D->AT
                            case EnumRungConstants.COIL_TYPE_DCAF: // D->AF
                            case EnumRungConstants.COIL_TYPE_DCAN: // D->AN
                            case EnumRungConstants.COIL_TYPE_DCATI: // D->ATI
                            case EnumRungConstants.COIL_TYPE_DCAFI: // D->AFI
                            case EnumRungConstants.COIL_TYPE_DCANI: // D->ANI
                                // Both operands come from the two lines after the instruction
                                // line, which is why repeatOffSet is 2 here.
                                rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + 1)));
                                rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + 2)));
                                repeatOffSet = 2; // DCAT D0 D1
                                break;

                            case EnumRungConstants.COIL_TYPE_DCMP: // DCMP
                            case EnumRungConstants.COIL_TYPE_WIFN: // WIFN 
                            case EnumRungConstants.COIL_TYPE_WIFB: // WIFB 
                            case EnumRungConstants.COIL_TYPE_WIFW: // WIFW
                            case EnumRungConstants.COIL_TYPE_WIFDW: // WIFDW
                            case EnumRungConstants.COIL_TYPE_WIFL: // WIFL 
                            case EnumRungConstants.COIL_TYPE_WIFF: // WIFF 
                            case EnumRungConstants.COIL_TYPE_WIFD: // WIFD 
                            case EnumRungConstants.COIL_TYPE_WIFM: // WIFM
                                // Operand 0 is read from the instruction line itself; further
                                // operands come from the empty-command lines right after it.
                                rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex)));
                                int count;
                                // Stops at the first following line that has a command, or at the
                                // end of the list. Example: WIFB at index 4, followed by two empty
                                // lines and then a LOD line, fills operands 1 and 2, breaks at
                                // count 3 and sets repeatOffSet to 2.
                                for (count = 1; count + mnemonicIndex < mnemonicList.GetMnemonicCount(); count++) {
                                    if (count > 0 && !mnemonicList.GetMnemonic(mnemonicIndex + count).MnemonicCommand.Equals(string.Empty))
                                        break;
                                    else {
                                        rungElement.SetOperand(count, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + count)));
                                        // An operand line marked with RepeatChar 'R' sets the
                                        // repeat flag for that operand slot.
                                        if (count > 0 && mnemonicList.GetMnemonic(mnemonicIndex + count).RepeatChar == 'R')
                                            rungElement.SetRepeatFlag(count, true);
                                    }
                                }
                                repeatOffSet = count - 1;
                                break;
                            case EnumRungConstants.COIL_TYPE_RUNA: // RUN_A
                                ProcessRUNASTPA(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_STPA: // STP_A
                                ProcessRUNASTPA(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_WEEK_TIMER: // Week Timer
                                ProcessWeekTimer(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_LOG_T: // LOG-T
                            case EnumRungConstants.COIL_LOG_E: // LOG-E
                                ProcessLogging(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_WEEKLYTIMER: // Weekly Timer
                                ProcessWeeklyTimer(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_YEARLYTIMER: // Yearly Timer
                                ProcessYearlyTimer(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                break;
                            case EnumRungConstants.COIL_TYPE_ARAMP: // ARAMP
                                // ARAMP operands are laid out differently per PLC type, so the PLC
                                // type picks which reader runs.
                                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                                {
                                    ProcessARAMPForFC6A(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                }
                                else
                                {
                                    ProcessARAMP(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                }
                                break;
                            case EnumRungConstants.COIL_MSG:// MSG
                                ProcessMSG(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement,ladder);
                                break;
                            case EnumRungConstants.COIL_NEW_PID: // NEW_PID
                                ProcessPID(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement,ladder);
                                break;
                            case EnumRungConstants.COIL_TYPE_SCALE: // SCALE 
                                ProcessScale(ref mnemonicIndex , ref repeatOffSet, mnemonicList , rungElement,ladder );
                                break;
                            case EnumRungConstants.COIL_TYPE_PULSE_FLOW:
                                ProcessAnalogFlowTotalizer(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement, ladder);
                                break;
                            case EnumRungConstants.COIL_TYPE_FLOW_IN:
                                ProcessPulseFlowTotalizer(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement, ladder);
                                break;
                            case EnumRungConstants.COIL_TYPE_DJOG: // DJOG
                                // Operand 0 comes from the instruction line and operand 1 from the
                                // next line, so one line is skipped afterwards.
                                rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex)));
                                rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + 1)));
                                repeatOffSet = 1; // DJOG DV ST
                                break;
                            case EnumRungConstants.COIL_TYPE_JOGCTRL: //JOGCTRL
                                ProcessJOGControl(ref mnemonicIndex , ref repeatOffSet, mnemonicList , rungElement,ladder );
                                break;
                            case EnumRungConstants.COIL_TYPE_NEW_PIDA: //PIDA
                                ProcessPIDAForFC6A(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement, ladder);
                                break;
                            case EnumRungConstants.COIL_TYPE_NEW_PIDD: //PIDD
                                ProcessPIDDForFC6A(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement, ladder);
                                break;
                            case EnumRungConstants.COIL_TYPE_MOVC: // MOVC
                                ProcessMovc(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement, ladder);
                                break;
                            default:
                                // PULS, PWM, RAMP and ZRN get dedicated readers only when the
                                // PLC-dependent dialog style for that instruction matches;
                                // otherwise they drop to the generic operand loop below.
                                if(coilType.Equals(EnumRungConstants.COIL_TYPE_PULS)
                                    && (EnumPULSDialogBoxStyleTypes.FT1A_PULS_INSTRUCTION
                                    == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction()))
                                {
                                    ProcessFT1APULS(ref mnemonicIndex,ref repeatOffSet, mnemonicList , rungElement );
                                }
                                else if (coilType.Equals(EnumRungConstants.COIL_TYPE_PULS)
                                    && (EnumPULSDialogBoxStyleTypes.FC6A_PULS_INSTRUCTION
                                    ==PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction()))
                                {
                                    ProcessFC6APULS(ref mnemonicIndex,ref repeatOffSet, mnemonicList , rungElement );
                                }
                                else if (coilType.Equals(EnumRungConstants.COIL_TYPE_PWM)
                                    && ((EnumPWMDialogBoxStyleTypes.FT1A_PWM_INSTRUCTION  == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction())
                                    ||(EnumPWMDialogBoxStyleTypes.FC6A_PWM_INSTRUCTION  == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction()) ))
                                {
                                    ProcessFT1APWM(ref mnemonicIndex,ref repeatOffSet, mnemonicList , rungElement );
                                }
                                else if (coilType.Equals(EnumRungConstants.COIL_TYPE_RAMP)
                                    && (EnumRAMPDialogBoxStyleTypes.FT1A_RAMP_INSTRUCTION
                                    ==PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction()))
                                {
                                    ProcessFT1ARAMP(ref mnemonicIndex,ref repeatOffSet, mnemonicList , rungElement );
                                }
                                else if (coilType.Equals(EnumRungConstants.COIL_TYPE_RAMP)
                                    && (EnumRAMPDialogBoxStyleTypes.FC6AStyle
                                    ==PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction()))
                                {
                                    ProcessFC6ARAMP(ref mnemonicIndex,ref repeatOffSet, mnemonicList , rungElement );
                                    rungElement.ReformElement();
                                }
                                else if (coilType.Equals(EnumRungConstants.COIL_TYPE_ZRN)
                                    && ((EnumZRNDialogBoxStyleTypes.FT1A_ZRN_INSTRUCTION
                                    ==PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction())
                                    ||(EnumZRNDialogBoxStyleTypes.FC6A_ZRN_INSTRUCTION
                                    ==PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction())))
                                {
                                    ProcessFT1AZRN(ref mnemonicIndex,ref repeatOffSet, mnemonicList , rungElement );
                                }
                                else if (coilType.Equals(EnumRungConstants.COIL_TYPE_USER_MACRO)
                                    && (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType)))
                                {
                                    ProcessUserDefineMacro(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                }
                                else if (coilType.Equals(EnumRungConstants.COIL_TYPE_RAMPL))
                                {
                                    ProcessRAMPL(ref mnemonicIndex, ref repeatOffSet, mnemonicList, rungElement);
                                }
                                  else if (rungElement.GetNoOfOperands() > 0) {
                                    // Process the standard mnemonics
                                    // index of the operands
                                    repeatOffSet = -1;
                                    // repeatOffSet starts at -1 and rises once for each line
                                    // accepted, with index 0 being the instruction line, so it
                                    // ends as the number of extra lines used. Example: a
                                    // three-operand element followed by two empty lines and then a
                                    // new instruction accepts indices 0, 1 and 2 and ends at 2.
                                    for (int operandCount = rungElement.GetNoOfOperands(), index = 0;
                                        index < operandCount; index++) {

                                        // Reading stops at the end of the list or at the first
                                        // following line that has its own command; an element
                                        // given fewer lines than GetNoOfOperands keeps its
                                        // remaining operands unset here.
                                        if (mnemonicIndex + index >= mnemonicCount || (index > 0
                                            && !(mnemonicList.GetMnemonic(mnemonicIndex + index)
                                            .MnemonicCommand.Equals(string.Empty)))) {
                                            break;
                                        }
                                        repeatOffSet++;
                                    int relativeIndex = 0;
                                        // For the PLC type this check accepts, a RAMP whose
                                        // instruction-line operand text contains the standard-mode
                                        // marker reads every operand after the first five lines
                                        // further down. Example: operand 1 is taken from
                                        // mnemonicIndex + 6 instead of mnemonicIndex + 1.
                                        if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) & rungElement.GetCoilType().Equals(EnumRungConstants.COIL_TYPE_RAMP) && (index > 0))
                                        {
                                            if (mnemonicList.GetMnemonic(mnemonicIndex).Operand.Contains("FC6A Standard Mode"))
                                            {
                                            relativeIndex = 5;
                                            }
                                            rungElement.SetOperand(index, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + index + relativeIndex)));
                                        }
                                    else if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) & rungElement.GetCoilType().Equals(EnumRungConstants.COIL_TYPE_PWM) && (index > 0))
                                    {
                                        if (mnemonicList.GetMnemonic(mnemonicIndex).Operand.Contains("FC6A Standard Mode"))
                                        {
                                            relativeIndex = 4;
                                        }
                                        rungElement.SetOperand(index, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + index + relativeIndex)));
                                    }
                                    else if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) & rungElement.GetCoilType().Equals(EnumRungConstants.COIL_TYPE_PULS) && (index > 0))
                                    {
                                        if (mnemonicList.GetMnemonic(mnemonicIndex).Operand.Contains("FC6A Standard Mode"))
                                        {
                                            relativeIndex = 3;
                                        }
                                        rungElement.SetOperand(index, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + index + relativeIndex)));
                                    }

                                    else
                                        rungElement.SetOperand(index, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex + index)));

                                        // The repeat check adds the same relativeIndex, so the
                                        // flag comes from the line the operand was actually read
                                        // from.
                                        if (index > 0 && mnemonicList.GetMnemonic(mnemonicIndex + index + relativeIndex).RepeatChar == 'R')
                                            rungElement.SetRepeatFlag(index, true);

                                    }
                                // Clamped because the counter starts at -1.
                                repeatOffSet = Math.Max(0, repeatOffSet);
                                }
                                break;
                        }
                        break;
                    // These four table codes build an element whose single operand is read from
                    // the instruction line. coilType keeps the table value, and the structural
                    // switch uses that value to place them.
                    case 1040:
                    case 1041:
                    case 1042:
                    case 1043:
                        rungElement = NewRungElementFromCoilType(mnemonicString, new Point(-1, -1), ladderProgram.GetPlc()); //PLCType);
                        rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(mnemonicIndex)));
                        break;
                    case 1357:
                        // This processor advances the index over its own lines and builds no
                        // element, so rungElement stays null and the structural switch takes its
                        // default.
                        ProcessTemperatureModule(ref mnemonicIndex, ref repeatOffSet, mnemonicList);
                        break;
                    default :
                        break;
                }

                if (rungElement != null) {

                    // The type is read from the unstripped command, because the stripped string no
                    // longer carries the type suffix. When a type is found, the cast expects the
                    // element to be an AdvancedInstruction and would throw InvalidCastException
                    // otherwise.
                    EnumDataTypes dataType = GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(mnemonicIndex).MnemonicCommand);

                    if (dataType != EnumDataTypes.NoDataType)
                        ((AdvancedInstruction)rungElement).SetDataType(dataType);
                }

                string mnemonic;

                // Second decision for the same instruction: the coil type decides how its element
                // joins the trees already on parseTreeStack.
                switch (coilType) {

                    // These first resolve all pending operations on the stack and then start a
                    // fresh tree of their own; a failed clean aborts the whole rung.
                    case 1006:
                    case 1010:
                    case 1014:
                    case 1051:
                    case 1132:
                    case 1133:
                    case EnumRungConstants.COIL_TYPE_CMACRO:
                    case EnumRungConstants.COIL_TYPE_STPA:
                    case 1315:
                        if (!CleanParseTreeStack(mnemonicIndex, parseTreeStack, operationStack, rungIndex))
                            goto Abort;
                        parseTreeStack.Push(new ParseTree(rungElement, rungIndex));
                        break;
                    case 1026:
                    case 1027:
                    case 1092:
                    case 1093:
                    case 1094:
                    case 1095:
                    case EnumRungConstants.COIL_TYPE_DCAT:
                    case EnumRungConstants.COIL_TYPE_DCAF:
                    case EnumRungConstants.COIL_TYPE_DCAN:
                    case EnumRungConstants.COIL_TYPE_DCATI:
                    case EnumRungConstants.COIL_TYPE_DCAFI:
                    case EnumRungConstants.COIL_TYPE_DCANI:
                        // CC=, CC>=, DC=, DC>=, TC= and TC>= after a contact with no output after them end the rung as the editor
                        // places them (as a timer not followed by an output does).
                        if ((coilType == 1026 || coilType == 1027 || (coilType >= 1092 && coilType <= 1095)) && parseTreeStack.Count > 0 && !IsFollowingOutEquivalent(mnemonicList, mnemonicIndex + 1))
                            goto case EnumRungConstants.COIL_TYPE_MACRO;
                        // To comply with  WindR4 regarding Hegithtening the timer 
                        // when there is no elements before it.
                        int orIndex = 1;
                        for (int mnemIndex = mnemonicIndex + 2; mnemIndex < mnemonicCount; mnemIndex++) {
                            mnemonic = mnemonicList.GetMnemonic(mnemIndex).MnemonicCommand;
                            if (IsLodEquivalentMnemonic(mnemonic)) {
                                orIndex++;
                            } else {
                                if (mnemonic.Equals("ANDLOD") || mnemonic.Equals("ORLOD")) {
                                    orIndex--;
                                    if(orIndex == 0) 
                                        break;
                                } else if (IsOutputEquivalentMnemonic(mnemonic)) {
                                    if(orIndex > 0 && !CleanParseTreeStack(mnemonicIndex, parseTreeStack, operationStack, rungIndex))
                                        goto Abort;
                                    break;
                                } else if(NewRungElementFromCoilType(mnemonic, 
                                    new Point(0, 0), ladderProgram.GetPlc()) != null && rungElement.IsTimerEquivalent() && !IsFollowingOutEquivalent(mnemonicList, mnemIndex+1)){
                                    if(orIndex > 0 && !CleanParseTreeStack(mnemonicIndex, parseTreeStack, operationStack, rungIndex))
                                        goto Abort;
                                    break;
                                }
                            }
                        }
                        // Whatever the scan found, the element is then pushed as its own tree and
                        // joined by later steps.
                        parseTreeStack.Push(new ParseTree(rungElement, rungIndex));
                        break;
                    case 1001:
                    case 1002:
                    case 1038:
                    case 1039:
                        // Pushed as standalone trees with no pending operation; later steps join
                        // them to their neighbours.
                        parseTreeStack.Push(new ParseTree(rungElement, rungIndex));
                        break;
                    case 1023:
                    case 1024:
                    case 1025:
                    case 1033:
                    case 1034:
                    case 1324:
                    case 1325:
                    case 1326:
                        // The element is pushed first. Then, unless an output-equivalent
                        // instruction follows directly, pending operations are resolved so that
                        // the next instructions start on a folded stack.
                        parseTreeStack.Push(new ParseTree(rungElement, rungIndex));
                        // Jumping to Exit skips the cleaning but still advances past the operand
                        // lines.
                        if (IsFollowingOutEquivalent(mnemonicList, mnemonicIndex + 1))
                            goto Exit;
                        if (!CleanParseTreeStack(mnemonicIndex, parseTreeStack, operationStack, rungIndex))
                            goto Abort;
                         // A second clean runs when the top tree is not made up entirely of
                         // LOD-equivalent elements.
                         if(parseTreeStack.Peek() != null && !parseTreeStack.Peek().AllLODEquivalent() && !CleanParseTreeStack(mnemonicIndex, parseTreeStack, operationStack, rungIndex))
                                goto Abort;
                        break;
                    case 1042:
                    case 1043:
                        // Needs a tree to join to. If the top tree is not all LOD-equivalent,
                        // nothing is pushed and this element does not appear in the trees.
                        if (parseTreeStack.Count == 0)
                            goto Abort;
                        if (parseTreeStack.Peek().AllLODEquivalent()) {
                            ParseTree firstTree = new ParseTree(rungElement, rungIndex);
                            ParseTree secondTree = parseTreeStack.Pop();
                            // When the popped tree is made of outputs, it stays as it is and the
                            // element is paired with it through a pending OR; otherwise the two
                            // are ORed into one tree right away.
                            if (secondTree.AllOUTEquivalent()) {
                                parseTreeStack.Push(secondTree);
                                parseTreeStack.Push(firstTree);
                                operationStack.Push(EnumOperation.OR);
                            } else {
                                parseTreeStack.Push(new ParseTree(EnumOperation.OR, secondTree, firstTree, rungIndex));
                            }
                        }
                        break;
                    case 1044:
                        // Needs two trees, because the top one is joined to the one below it.
                        if (parseTreeStack.Count < 2)
                            goto Abort;
                        ParseTree firstSubTree = parseTreeStack.Pop();
                        // Directly after an open-bracket marker, the top tree goes back with a
                        // pending AND until the bracket is closed.
                        if (parseTreeStack.Peek().GetOperation() == EnumOperation.OPENBRACS) {
                            parseTreeStack.Push(firstSubTree);
                            operationStack.Push(EnumOperation.AND);
                        } else {
                            if (parseTreeStack.Peek().AllLODEquivalent()) {
                                ParseTree secondTree = parseTreeStack.Pop();
                                bool isBracketFlag = false;
                                // Timer-equivalent trees check whether their block began right
                                // after BRD or BPP; if it did, they are kept apart like output
                                // trees instead of being ANDed.
                                if (secondTree.AllTimerEquivalent()) {
                                    string mn = string.Empty;
                                    // This steps to find if the previous element is &(
                                    int reverseIndex = mnemonicIndex - 1;
                                    // Walks backwards, counting ANDLOD and ORLOD as extra closed
                                    // blocks and LOD-equivalents as openings. The test looks at
                                    // the mnemonic read on the previous step, so when the
                                    // unmatched LOD-equivalent is found, reverseIndex already
                                    // points one line above it. Example: with BRD at index 2, LOD
                                    // at 3 and the current line at 5, the walk stops with
                                    // reverseIndex at 2.
                                    for (int extraClosedBracket = 0; reverseIndex >= 0; reverseIndex--) {
                                        if (IsLodEquivalentMnemonic(mn)) {
                                            if (extraClosedBracket == 0) 
                                                break;
                                            extraClosedBracket--;
                                        }
                                        if (mn.Equals("ANDLOD") || mn.Equals("ORLOD"))
                                            extraClosedBracket++;
                                        mn = mnemonicList.GetMnemonic(reverseIndex).MnemonicCommand;
                                    }
                                    // The mnemonic just above the block's opening line decides the
                                    // bracket flag.
                                    mn = mnemonicList.GetMnemonic(reverseIndex).MnemonicCommand;
                                    if (mn.Equals("BRD") || mn.Equals("BPP"))
                                        isBracketFlag = true;
                                }
                                if (secondTree.AllOUTEquivalent() | isBracketFlag) {
                                    parseTreeStack.Push(secondTree);
                                    parseTreeStack.Push(firstSubTree);
                                    operationStack.Push(EnumOperation.OR);
                                } else {
                                    ParseTree parseTree = new ParseTree(EnumOperation.AND, secondTree, firstSubTree, rungIndex);
                                    parseTreeStack.Push(parseTree);
                                }
                                // Exit skips the fallback push below, because the trees are
                                // already back on the stack.
                                goto Exit;
                            }
                            // When the lower tree is not all LOD-equivalent, the top tree goes
                            // back with a pending OR.
                            parseTreeStack.Push(firstSubTree);
                            operationStack.Push(EnumOperation.OR);
                        }
                        break;
                    case 1045:
                        if (parseTreeStack.Count < 2)
                            goto Abort;
                        // Pops the two latest trees and ORs them, with the earlier tree on the
                        // left. Example: the stack [A, B] becomes [OR(A, B)].
                        ParseTree upperTree = parseTreeStack.Pop();
                        ParseTree lowerTree = parseTreeStack.Pop();
                        parseTreeStack.Push(new ParseTree(EnumOperation.OR, lowerTree, upperTree, rungIndex));
                        break;
                    case 1046:
                        // Pushes the marker tree that the bracket-close cases later fold down to.
                        parseTreeStack.Push(new ParseTree(EnumOperation.OPENBRACS, rungIndex));
                        break;
                    case 1019:
                    case 1020:
                    case 1021:
                    case 1022:
                    case 1320:
                    case 1321:
                    case 1322:
                    case 1323:
                        // When no output-equivalent instruction follows, these are handled like
                        // outputs; when one does, they join in series like the group below.
                        if (!IsFollowingOutEquivalent(mnemonicList, mnemonicIndex + 1))
                            goto case EnumRungConstants.COIL_TYPE_MACRO;
                        goto case EnumRungConstants.COIL_TYPE_APP_CHANGE;
                    case EnumRungConstants.COIL_TYPE_APP_CHANGE:
                    case EnumRungConstants.COIL_TYPE_CHECK_STATUS:
                    case 1040:
                    case 1041:
                    case 1012: // SOTU and SOTD join the circuit in series, as an AND.
                    case 1013:
                        // With nothing to join to, the rung is aborted.
                        if(parseTreeStack.Count == 0)
                        {
                            goto Abort;
                        }
                        // Right after an open-bracket marker, the element waits with a pending
                        // AND. After an all-LOD tree it is ANDed in at once, unless that tree is
                        // all outputs or a timer block opened by BRD or BPP; in those cases it
                        // waits with a pending OR. Any other top tree also leaves it waiting with
                        // a pending OR.
                        if (parseTreeStack.Peek().GetOperation() == EnumOperation.OPENBRACS) {
                            parseTreeStack.Push(new ParseTree(rungElement, rungIndex));                            
                            operationStack.Push(EnumOperation.AND);
                       } else if (parseTreeStack.Peek().AllLODEquivalent()) {
                            ParseTree firstTree = new ParseTree(rungElement, rungIndex);
                            ParseTree secondTree = parseTreeStack.Pop();
                            bool isBracketFlag = false;
                            if (secondTree.AllTimerEquivalent()) {
                                string mn = string.Empty;
                                // This steps to find if the previous element is &(
                                int reverseIndex = mnemonicIndex - 1;
                                // Here the backward look skips only empty operand lines and takes
                                // the nearest instruction above this one.
                                while (reverseIndex >= 0 && mn.Equals(string.Empty))
                                    mn = mnemonicList.GetMnemonic(reverseIndex--).MnemonicCommand;
                                if (mn.Equals("BRD") || mn.Equals("BPP"))
                                    isBracketFlag = true;
                            }
                            if (secondTree.AllOUTEquivalent() | isBracketFlag) {
                                parseTreeStack.Push(secondTree);
                                parseTreeStack.Push(firstTree);
                                operationStack.Push(EnumOperation.OR);
                            } else {
                                ParseTree parseTree = new ParseTree(EnumOperation.AND, secondTree, firstTree, rungIndex);
                                parseTreeStack.Push(parseTree);
                            }
                        } else {
                            parseTreeStack.Push(new ParseTree(rungElement, rungIndex));                            
                            operationStack.Push(EnumOperation.OR);
                        }
                        break;
                    case 1003:
                    case 1004:
                    case 1005:
                    case 1007:
                    case 1008:
                    case 1009:
                    case EnumRungConstants.COIL_TYPE_MACRO:
                    case 1078:
                    case 1310:
                    case 1079:
                    case 1052:
                    case 1053:
                    case 1054:
                    case 1055:
                    case 1056:
                    case 1057:
                    case 1058:
                    case 1059:
                    case 1060:
                    case 1061:
                    case 1062:
                    case 1063:
                    case 1064:
                    case 1065:
                    case 1066:
                    case 1067:
                    case 1068:
                    case 1069:
                    case 1070:
                    case 1071:
                    case 1072:
                    case EnumRungConstants.COIL_TYPE_RENEW:
                    case EnumRungConstants.COIL_TYPE_RESTART:
                    case EnumRungConstants.COIL_TYPE_TXD:
                    case EnumRungConstants.COIL_TYPE_RXD:
                    case 1096:
                    case EnumRungConstants.COIL_TYPE_NDATASET:
                    case 1098:
                    case 1099:
                    case 1100:
                    case 1101:
                    case 1102:
                    case 1103:
                    case 1104:
                    case 1105:
                    case 1106:
                    case 1107:
                    case 1108:
                    case 1109:
                    case 1110:
                    case 1111:
                    case 1112:
                    case 1113:
                    case 1114:
                    case 1115:
                    case 1116:
                    case 1117:
                    case 1118:
                    case 1119:
                    case EnumRungConstants.COIL_TYPE_WKTBL:
                    case EnumRungConstants.COIL_TYPE_CCDISP:
                    case 1129:
                    case 1130:
                    case 1131:
                    case EnumRungConstants.COIL_TYPE_XYFS:
                    case 1135:
                    case 1136:
                    case EnumRungConstants.COIL_TYPE_SD_WRITE:
                    case 1260:
                    case EnumRungConstants.COIL_TYPE_WEEK_TIMER:
                    case EnumRungConstants.COIL_TYPE_PULS:
                    case EnumRungConstants.COIL_TYPE_PWM:
                    case EnumRungConstants.COIL_TYPE_RAMP:
                    case 1271:
                    case 1272:
                    case 1273:
                    case 1274:
                    case 1275:
                    case 1276:
                    case 1277:
                    case 1278:
                    case 1279:
                    case 1280:
                    case 1281:
                    case 1282:
                    case 1283:
                    case 1284:
                    case 1285:
                    case 1286:
                    case EnumRungConstants.COIL_TYPE_ZRN:
                    case EnumRungConstants.COIL_TYPE_RUNA:
                    case EnumRungConstants.COIL_TYPE_ANST:
                    case EnumRungConstants.COIL_TYPE_PWMST:
                    case EnumRungConstants.COIL_TYPE_PULSST:
                    case EnumRungConstants.COIL_TYPE_RAMPST:
                    case EnumRungConstants.COIL_TYPE_ZRNST:
                    case EnumRungConstants.COIL_TYPE_PIDST:
                    case 1296:
                    case 1297:
                    case 1298:
                    case 1299:
                    case 1300:
                    case 1301:
                    case 1302:
                    case 1303:
                    case 1304:
                    case 1305:
                    case 1306:
                    case 1307:
                    case 1308:
                    case 1309:
                    case EnumRungConstants.COIL_TYPE_SD_READ:
                    case 1312:
                    case 1313:
                    case 1314:
                    case 1319:
                    case 1333:
                    case EnumRungConstants.COIL_TYPE_DCMP:
                    case EnumRungConstants.COIL_TYPE_WIFN:
                    case EnumRungConstants.COIL_TYPE_WIFB:
                    case EnumRungConstants.COIL_TYPE_WIFW:
                    case EnumRungConstants.COIL_TYPE_WIFDW:
                    case EnumRungConstants.COIL_TYPE_WIFL:
                    case EnumRungConstants.COIL_TYPE_WIFF:
                    case EnumRungConstants.COIL_TYPE_WIFD:
                    case EnumRungConstants.COIL_TYPE_WIFM:
                    case 1343:
                    case 1344:
                    case 1345:
                    case 1346:
                    case 1347:
                    case 1348:
                    case 1349:
                    case 1350:
                    case 1351:
                    case 1352:
                    case EnumRungConstants.COIL_TYPE_eTXD:
                    case EnumRungConstants.COIL_TYPE_eRXD:
                    case 1358:
                    case EnumRungConstants.COIL_LOG_T:
                    case EnumRungConstants.COIL_LOG_E:
                    case EnumRungConstants.COIL_TYPE_YEARLYTIMER:
                    case EnumRungConstants.COIL_TYPE_WEEKLYTIMER:
                    case EnumRungConstants.COIL_TYPE_ARAMP:
                    case EnumRungConstants.COIL_MSG:
                    case EnumRungConstants.COIL_TYPE_SCALE:
                    case EnumRungConstants.COIL_TYPE_PULSE_FLOW:
                    case EnumRungConstants.COIL_TYPE_FLOW_IN:
                    case EnumRungConstants.COIL_TYPE_DJOG:
                    case EnumRungConstants.COIL_TYPE_JOGCTRL:
                    case EnumRungConstants.COIL_TYPE_NEW_PIDA:
                    case EnumRungConstants.COIL_TYPE_NEW_PIDD:
                    case EnumRungConstants.COIL_TYPE_MOVC:
                    case EnumRungConstants.COIL_NEW_PID:
                    case EnumRungConstants.COIL_TYPE_USER_MACRO:
                    case EnumRungConstants.COIL_TYPE_RAMPL:
                        // Output-like instructions need a tree to attach to, and how they join
                        // depends on the marker or tree at the top.
                        if (parseTreeStack.Count == 0)
                            goto Abort;
                        // An AUANDXOR marker on top is discarded with its data, and the element is
                        // ORed with the tree beneath it.
                        if (parseTreeStack.Peek().GetOperation() == EnumOperation.AUANDXOR) {
                            parseTreeStack.Pop().RemoveAllAndData();
                            
                            ParseTree rightTree = new ParseTree(rungElement, rungIndex);
                            ParseTree leftTree = parseTreeStack.Pop();
                            ParseTree parseTree = new ParseTree(EnumOperation.OR, leftTree, rightTree, rungIndex);
                            parseTreeStack.Push(parseTree);
                        } else if (parseTreeStack.Peek().GetOperation() == EnumOperation.CLOSEBRACS) {
                            // To comply with WindR4 issue of &
                            // & will treated like and if preceded by can   
                            ParseTree startTree = parseTreeStack.Pop();
                            // A close-bracket marker stays on top of that tree: the tree under the
                            // marker is ORed with the element, the marker is put back, and the
                            // combined tree is pushed above it.
                            ParseTree rightTree = new ParseTree(rungElement, rungIndex);
                            ParseTree leftTree = parseTreeStack.Pop();
                            parseTreeStack.Push(startTree);
                            ParseTree parseTree = new ParseTree(EnumOperation.OR, leftTree, rightTree, rungIndex);
                            parseTreeStack.Push(parseTree);
                        } else {
                            // lodFlag picks the operation: AND when the top tree is all
                            // LOD-equivalent, OR otherwise.
                            bool lodFlag = parseTreeStack.Peek().AllLODEquivalent();
                            // To comply with the behavior of WindR4
                            if ( lodFlag && parseTreeStack.Peek().AllTimerEquivalent()) {
                                string mn = string.Empty;
                                // This steps to find if the previous element is &(
                                int reverseIndex = mnemonicIndex - 1;
                                // Walks up past empty lines and AND/ANDN lines. If the first other
                                // instruction is BRD or BPP, the timer block is treated as not
                                // LOD-equivalent, so an OR is used.
                                while (reverseIndex >= 0 && (mn.Equals(string.Empty) || ( mn.Equals("AND")
                                    || mn.Equals("ANDN")) ))
                                    mn = mnemonicList.GetMnemonic(reverseIndex--).MnemonicCommand;
                                if (mn.Equals("BRD") || mn.Equals("BPP"))
                                    lodFlag = false;
                                
                            }
                            // This code find the next valid mnemonic.
                            int nextMnemonicIndex = mnemonicIndex + 1;
                            // Finds the next instruction line by skipping empty operand lines.
                            while(nextMnemonicIndex < mnemonicCount && mnemonicList.GetMnemonic(nextMnemonicIndex).MnemonicCommand == string.Empty)
                                nextMnemonicIndex++;
                            
                            int coilTypeCode = rungElement.GetCoilType();
                            // For macros and for coil types from ANST to PIDST, the next
                            // instruction is taken as mnemonicIndex + repeatOffSet + 1 instead of
                            // the first non-empty line. Example: repeatOffSet 4 at index 10 points
                            // at index 15.
                            if (coilTypeCode == EnumRungConstants.COIL_TYPE_MACRO || (coilTypeCode>=EnumRungConstants.COIL_TYPE_ANST  
                                && coilTypeCode <= EnumRungConstants.COIL_TYPE_PIDST))
                            { 
                                nextMnemonicIndex = mnemonicIndex + repeatOffSet + 1;
                            }

                            // When another instruction follows, it decides whether this element
                            // waits or is combined now; at the end of the list, the else branch
                            // combines it with the top tree straight away.
                            if(nextMnemonicIndex < mnemonicCount)
                            {
                                string nextMnemonicCommand = mnemonicList.GetMnemonic(nextMnemonicIndex).MnemonicCommand;
                                nextMnemonicCommand = RemoveDataTypeFromMnemonic(nextMnemonicCommand);
                                // A next mnemonic that yields no rung element leaves this one on
                                // the stack with a pending operation.
                                if (!HasRungElement(nextMnemonicCommand)){
                                    parseTreeStack.Push(new ParseTree(rungElement, rungIndex));
                                    operationStack.Push(lodFlag ? EnumOperation.AND : EnumOperation.OR);
                                    break;
                                }

                                // The original logic of getting the valid mnemonic command 
                                // will be altered if the mnemonic command contains LDTYPE bit.
                                // So, the following code is used for determining, the 
                                // mnemonic command just previous to that mnemonic command.
                                IRungElement dummyRungElement = NewRungElementFromCoilType(nextMnemonicCommand, new Point(-1, -1), ladderProgram.GetPlc()); // PLCType);
                                // If the next command passes HasRungElement but still builds no
                                // element, the conversion error is reported with the current
                                // mnemonic, filed under rung index 0 at position (0, 0), and the
                                // rung is dropped.
                                if(dummyRungElement == null) {
                                    string mnemonicError = resourceManager.GetMLString("CONVERSION_ERROR_002");
                                    mnemonicError = string.Format(mnemonicError, mnemonicString);
                                    IError error = new Error();                                   
                                    error.RungIndex = 0;
                                    error.ErrorPositionOnRung = new Point(0,0);
                                    error.ErrorMessage = mnemonicError;
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    goto Abort;
                                }

                                // When IsConnectAnd reports that the next element does not
                                // connect, this element is combined with the top tree at once and
                                // the stack is cleaned. Otherwise it waits with a pending
                                // operation for the next element.
                                if (!IsConnectAnd(mnemonicList, nextMnemonicIndex, nextMnemonicCommand, dummyRungElement)) {
                                    ParseTree rightTree = new ParseTree(rungElement, rungIndex);
                                    ParseTree leftTree = parseTreeStack.Pop();
                                    ParseTree parseTree = new ParseTree(lodFlag ? EnumOperation.AND : EnumOperation.OR,
                                        leftTree, rightTree, rungIndex);
                                    parseTreeStack.Push(parseTree);
                                    
                                    if(CleanParseTreeStack(mnemonicIndex, parseTreeStack, operationStack, rungIndex))
                                        break;
                                    goto Abort;
                                }
                                parseTreeStack.Push(new ParseTree(rungElement, rungIndex));
                                operationStack.Push(lodFlag ? EnumOperation.AND : EnumOperation.OR);
                            } else {
                                // Last instruction in the list: it is combined with the top tree
                                // directly.
                                ParseTree rightTree = new ParseTree(rungElement, rungIndex);
                                ParseTree leftTree = parseTreeStack.Pop();
                                ParseTree parseTree = new ParseTree(lodFlag ? EnumOperation.AND : EnumOperation.OR,
                                    leftTree, rightTree, rungIndex);
                                parseTreeStack.Push(parseTree);
                            }
                        }
                        break;
                    case 1047:
                    case 1048: {
                        // The following code effect the bracket insertion for and opening bracket
                        // Ex
                        //  &( C0
                        //  & C1  is inserted between the brackets
                        // 
                        //  The above code is required for the following reason.
                        //  Whenever one opens up a bracket it need not necessarily
                        //  also INSERT AN & OPERATION. IN case a CB is inserted
                        //  with node selected , it will replicate it as 
                        //  &(C0)
                        //
                        //  When this under goes compilation, since there is no & operator 
                        //  in the parse tree ,it assumes that C0 is one single element 
                        //  leading to compilation failure.
                        if (parseTreeStack.Count < 2)
                            goto Abort;
                        ParseTree leftTree;
                        ParseTree rightTree = null;
                        // Folds trees downward. Each step pops two entries and joins them with the
                        // latest pending operation, stopping at the first bracket marker. Each
                        // fold consumes one pending operation, so an empty operationStack here
                        // would make Pop throw InvalidOperationException.
                        do {
                            leftTree = parseTreeStack.Pop();
                            // If the popped entry is itself a marker, leftTree becomes null and
                            // the loop ends with nothing to fold.
                            if (leftTree.GetOperation() == EnumOperation.OPENBRACS || leftTree.GetOperation() == EnumOperation.CLOSEBRACS) {
                                rightTree = leftTree;
                                leftTree = null;
                            } else {
                                rightTree = parseTreeStack.Pop();
                            }
                            if (rightTree.GetOperation() != EnumOperation.OPENBRACS && rightTree.GetOperation() != EnumOperation.CLOSEBRACS) {
                                // Pop the Operation at the top of the operationStack and assign.
                                ParseTree tree = new ParseTree(operationStack.Pop(), rightTree, leftTree, rungIndex);
                                parseTreeStack.Push(tree);
                            }
                        } while (rightTree.GetOperation() != EnumOperation.OPENBRACS && rightTree.GetOperation() != EnumOperation.CLOSEBRACS);

                        // With a marker on top there is no tree to keep, so only the marker's data
                        // is removed.
                        if (leftTree == null)
                            rightTree.RemoveAllAndData();
                        else {
                            // The folded tree is pushed back. An open marker is then dropped along
                            // with its data, while a close marker is simply not pushed back.
                            if (rightTree.GetOperation() == EnumOperation.CLOSEBRACS) {
                                parseTreeStack.Push(leftTree);
                            } else {
                                parseTreeStack.Push(leftTree);
                                rightTree.RemoveAllAndData();
                            }
                            // Also the paired circuit block would have pushed a closed bracket.
                            // This had to be removed from the stack to stop compilation.
                             if (mnemonicString.Equals("BRD"))
                                 parseTreeStack.Push(new ParseTree(EnumOperation.CLOSEBRACS, rungIndex));
                        }
                        break;
                    }
                    default:
                        // This default will handle the ignored mnemonics.
                        break;
                }
            // Every path that finishes an instruction lands here: repeatOffSet is clamped at 0 and
            // added, so the loop's increment moves past the operand lines.
            Exit:
                repeatOffSet = Math.Max(0, repeatOffSet);
                mnemonicIndex += repeatOffSet;
            }

            // Resolves whatever operations are still pending after the last instruction; its
            // result is not checked, and the checks after Abort decide what is returned.
            CleanParseTreeStack(mnemonicIndex, parseTreeStack, operationStack, rungIndex);

        // Reached both by goto on failure and by falling through after the loop. A pending
        // operation still on operationStack means some trees were never joined: the top tree's
        // data is removed and null is returned.
        Abort:
            // something wrong with the parse tree
            if(operationStack.Count > 0) { 
                if(parseTreeStack.Count > 0) {
                    parseTreeStack.Pop().RemoveAllAndData();
                }
                return null;
            }
            // An empty stack also gives null; otherwise the caller receives the stack holding the
            // rung's trees.
            if(parseTreeStack.Count == 0)
                return null;
            return parseTreeStack;
        }

    }
}
