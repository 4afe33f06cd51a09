/*
 * Checks one ladder rung element against the rules of the selected PLC model, records a message
 * for every rule it breaks, and returns false if any check failed. Element-level checks run first:
 * END or LRET inside a subroutine, a LABEL number that repeats a subroutine number, and a data
 * type the configuration rejects. A loop then walks the operands in position order through
 * instruction- and model-specific rules, e-mail, host, communication and macro checks, and finally
 * TagValidator range and operand validation. Each operand that reaches tag validation is stored
 * with a tag number, and after the loop a dependency pass checks those entries against each other,
 * followed by one summary message for empty ICRD and ICWT operands. The loop carries state across
 * iterations (the result flag, the running tag operand number, the empty-operand counter and the
 * collected list), so the order of increments and continue statements decides which tag number
 * each later operand gets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using WLRNV4CommonDialog.Functions;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Summary description for PLC class.
    /// </summary>
    public partial class PLC : IPlc
    {
        /// <summary>
        /// Validates the rung element.
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        /// <param name="programID">The program ID.</param>
        /// <param name="rungElement">The rung element.</param>
        /// <param name="startAddress">The start address.</param>
        /// <param name="configurationManager">The configuration manager.</param>
        /// <param name="subroutineInfoList">The subroutine information list.</param>
        /// <param name="userDefineMacroList">The user define macro list.</param>
        /// <param name="ladder">The ladder.</param>
        /// <returns>True if all validations are successful, else return false.</returns>
        public virtual bool ValidateRungElement(string programName, int programID, IRungElement rungElement, int startAddress, IConfigurationManager configurationManager, SortedList<int, string> subroutineInfoList, SortedList<int, string> userDefineMacroList, ILadder ladder)
        {
            // The single result flag for the element. Failed checks set it to false, and the
            // method never sets it back to true directly. Only ValidateEmptyTag and
            // ShowErrorMessage, which receive the current value and whose return replaces it, can
            // change it either way. It is returned at the end, or earlier on the monitor-mode
            // paths.
            bool IsOperandValid = true;

            // The coil type identifies the instruction. Nearly every branch below compares it,
            // cast to int, with MnemonicList.eMnemonic values. It is read once before the loop, so
            // every operand is judged against the same instruction.
            int nCoilType = rungElement.GetCoilType();
            MnemonicList objMnemonicList = new MnemonicList();
            // Stays -1 until a MACROUDF operand fails the macro lookup further down, where it
            // receives the external macro number. It is read only when the MACRO_ID_NOT_FOUND
            // message is built, and it keeps its value for later operands of the same element.
            int nMacro = -1;

            bool isLODNot = rungElement.IsLODNot();
            bool isLODEquivalent = rungElement.IsLODEquivalent();

            // END and LRET are not allowed in a subroutine program, and each one adds an error.
            if (Subroutine.IsSubroutineNo(programID))
            {
                // END and LRET share one message. This check and the LABEL check below run once
                // per element before any operand is examined, so each adds at most one error
                // however many operands the element has.
                if ((nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ENDInstruction || nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_LRET))
                {
                    string errMsg = resourceManager.GetMLString("ERROR_END_OR_LRET_PROGRAMMED_IN_SUBROUTINE");
                    // Every error in this method goes through AddErrorToErrorMessageHandler with
                    // the same program ID, program name, start address and element. All messages
                    // for one element therefore point at the same rung position, and only the text
                    // differs.
                    AddErrorToErrorMessageHandler(errMsg, programID, programName, startAddress, rungElement);
                    IsOperandValid = false;
                }
            }

            // A LABEL number must not repeat a subroutine number in the same program set.
            if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_LABEL && subroutineInfoList.Keys.Contains(GlobalFunctions.GetAllocationNumberValue(rungElement.GetOperand(0).AllocationNumber)))
            {
                // GetAllocationNumberValue converts the LABEL operand to a number first, because
                // subroutineInfoList is keyed by integers. A label whose number is already a key
                // there is reported with the element's symbol name formatted into the message.
                string errMsg = resourceManager.GetMLString("ERROR_SUBRUTINE_OR_NOT_LABEL_NUMBER_IS_DUPLICATED");
                errMsg = string.Format(errMsg, rungElement.GetSymbolName());
                AddErrorToErrorMessageHandler(errMsg, programID, programName, startAddress, rungElement);
                IsOperandValid = false;
            }

            // The element's declared data type stays fixed for the whole call. It drives the
            // configuration data-type check here, the NETS_M width rule and the dependency pass
            // after the loop. lDataType inside the loop is a per-operand copy that some branches
            // override.
            EnumDataTypes dataType = rungElement.DataType;

            // A data type the model does not allow for this instruction is reported. NOT_DEFINED
            // skips the check.
            if (dataType != EnumDataTypes.NoDataType && !configurationManager.ValidateDataType(GlobalFunctions.CurrentPLC, nCoilType, dataType))
            {
                string strMessage = resourceManager.GetMLString("CONVERSION_ERROR_021");
                // This message is added without clearing IsOperandValid. A data type the
                // configuration rejects is reported, but it does not by itself make the method
                // return false.
                AddErrorToErrorMessageHandler(strMessage, programID, programName, startAddress, rungElement);
            }

            // The operand count bounds the loop, locates the repeat count in the last operand, and
            // is compared with the NETR and NETS_M device limits. It is read once, so the
            // SetOperand replacement below does not change it.
            int numberOfOperands = rungElement.GetNoOfOperands();
            // Declared outside the loop so it carries over between operands. It is the tag-side
            // operand number stored in each TagOperand and handed to TagValidator. It differs from
            // operandCounter wherever operands are skipped before counting, advanced while empty,
            // or remapped for an instruction.
            int tagOperandIndex = 0;
            // Set to true only by CWRD operand 2 and cleared at the start of every iteration, so
            // it never carries over to the next operand.
            bool bIsRepeatÇhecked = false;
            // An element with no operands skips this whole block, including the dependency pass
            // and the ICRD/ICWT summary. Only the three element-level checks above then apply.
            if (numberOfOperands > 0)
            {
                #region New TAG validations
                // One TagValidator instance serves the range checks, operand validation, the OPEN
                // sum check, the IOREF check and the dependency checks for this element.
                TagValidator tagValidator = TagValidator.Instance;
                // Holds, in loop order, every operand that reached tag validation, with the tag
                // number, text, repeat flag and width it was validated with. An operand that
                // leaves its iteration with continue before being added never appears here and
                // takes no part in the dependency pass.
                List<TagOperand> lstOpList = new List<TagOperand>();
                // Counts empty operands that were either tolerated (CALL, CALLP, ANST, CNST) or
                // recorded (ICRD, ICWT). It is not reset between operands, so an earlier empty
                // operand changes how later empty operands of the same element are judged.
                int emptyTagCounter = 0;
                // Becomes true once ICRD or ICWT operand 2 is found empty. After the loop it is
                // combined with the empty count to choose between the specific message and the
                // generic one.
                bool bAddErr = false;
                #region Existing Validation
                // Many branches below end the iteration with continue. Errors already added and
                // any change to tagOperandIndex are kept, but every later check for the operand is
                // skipped, including tag validation and collection into lstOpList. Where each
                // continue sits relative to the tag index increment therefore matters.
                for (int operandCounter = 0; operandCounter < numberOfOperands; operandCounter++)
                {
                    // Reset here so the flag set for CWRD operand 2 cannot force tag validation on
                    // operand 3 or later.
                    bIsRepeatÇhecked = false;
                    // Fetched by position. For MrefA operand 3 this reference is replaced further
                    // down by the operand written back into the element.
                    OperandStruct operandStruct = rungElement.GetOperand(operandCounter);
                    // DLOG and Trace setting and indirect operands are not addressed devices. A
                    // setting operand without an allocation is reported, and all of these are
                    // skipped.
                    if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_DLOG ||
                            nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_Trace)
                    {
                        // For DLOG and Trace, setting and indirect operands leave the iteration
                        // here. They never reach the index-4 count check, the RESULT check, the
                        // empty-operand rules or tag validation. The only check they get is the
                        // empty-allocation test for settings.
                        if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.OPERAND_SETTING ||
                            operandStruct.EnumOperandFieldType == EnumOperandFieldType.INDIRECT_ADDRESS)
                        {
                            if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.OPERAND_SETTING &&
                                string.IsNullOrEmpty(operandStruct.AllocationNumber))
                            {
                                string errorMessage = resourceManager.GetMLString("IDS_EMPTY_TAG_ERROR");
                                // The message receives only the mnemonic symbol, so several empty
                                // settings produce identical messages.
                                errorMessage = string.Format(errorMessage, rungElement.GetMnemonicSymbol());
                                AddErrorToErrorMessageHandler(errorMessage, programID, programName,
                                    startAddress, rungElement);
                                IsOperandValid = false;
                            }
                            // Reached whether or not an error was added, so an indirect DLOG or
                            // Trace operand that has a value is accepted without further checks.
                            continue;
                        }
                    }

                    if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_DLOG || nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_Trace)
                    {
                        // Operand index 4 holds the logging setting count, and an empty value or 0
                        // is an error.
                        if (operandStruct.Index == 4)
                        {
                            // The test is an exact text match with "0", so it rejects an empty
                            // value or exactly that string and nothing else.
                            if (string.IsNullOrEmpty(operandStruct.AllocationNumber) || operandStruct.AllocationNumber.Equals("0"))
                            {
                                string errorMessage;
                                // The message key is chosen by instruction so the text names DLOG
                                // or Trace. Both keys are then formatted with the mnemonic symbol.
                                if(nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_DLOG)
                                {
                                    errorMessage = resourceManager.GetMLString("LoggingSettingValidationError_DLOG");
                                }
                                else
                                {
                                    errorMessage = resourceManager.GetMLString("LoggingSettingValidationError_Trace");
                                }
                                errorMessage = string.Format(errorMessage, rungElement.GetMnemonicSymbol());
                                AddErrorToErrorMessageHandler(errorMessage, programID, programName,
                                   startAddress, rungElement);
                                IsOperandValid = false;
                            }
                        }
                    }

                    // Models without second DLOG support reject the RESULT data type.
                    if(nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_DLOG && !GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
                    {
                        // The as-cast gives null for any operand that is not an OperandSetting,
                        // and those operands pass this check unchanged.
                        OperandSetting operandSetting = operandStruct as OperandSetting;
                        // Only the RESULT setting type is rejected. Every other setting type is
                        // accepted on models without second DLOG support.
                        if(operandSetting != null && operandSetting.OperandDataType == EnumOperandSettingDataType.RESULT)
                        {
                            // The message is formatted with the display name of the rejected
                            // setting type, not with the operand text.
                            AddErrorToErrorMessageHandler(
                                string.Format(
                                    resourceManager.GetMLString("DLOG_CONVERSION_ERROR_0"),
                                    GlobalFunctions.GetOperandDataTypeDisplay(operandSetting.OperandDataType)),
                                programID,
                                programName,
                                startAddress,
                                rungElement);
                            IsOperandValid = false;
                        }
                    }

                    // An indirect address cannot be combined with repeat.
                    if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.INDIRECT_ADDRESS && operandStruct.RepeatFlag)
                    {
                        // This check runs before the empty-allocation test, so an indirect operand
                        // with repeat is reported even when it has no value yet. The iteration
                        // then continues with the remaining checks.
                        string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_034");
                        AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                        IsOperandValid = false;
                    }

                    /*For Macro Instruction if the Output start address type is invalid then we will assign a default D value to second operand from left*/
                    if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_MrefA && operandCounter == 3)
                    {
                        // Operand 2 is read from the element rather than from operandStruct,
                        // because the loop is on operand 3 here. Its first character decides
                        // whether operand 3 is kept or replaced.
                        string operand = rungElement.GetOperand(2).AllocationNumber;
                        // Only a non-empty operand 2 starting with "U" keeps the operand 3 the
                        // user entered.
                        if (!(operand.Length > 0 && operand.Substring(0, 1) == "U"))
                        {
                            // CalculateMacroD2 derives the replacement from the element. The
                            // result is wrapped in a new Operand-type struct with repeat off and
                            // written back with SetOperand, so the substitution changes the rung
                            // element itself and stays after validation ends.
                            operand = CalculateMacroD2(rungElement);
                            OperandStruct operandStructD = new OperandStruct(EnumOperandFieldType.Operand,
                                        false, operand);
                            rungElement.SetOperand(3, operandStructD);
                            // Reading operand 3 back makes the rest of this iteration validate the
                            // stored replacement instead of the struct fetched at the top of the
                            // loop.
                            operandStruct = rungElement.GetOperand(3);
                        }
                    }
                    // An empty allocation goes to the empty-operand rules in the else branch.
                    if (!string.IsNullOrEmpty(operandStruct.AllocationNumber))
                    {
                        // From here on, operand is the allocation text every check in this branch
                        // works on. For MrefA operand 3 it is already the replacement value.
                        string operand = operandStruct.AllocationNumber;
                        // Shared by all branches below, and each assigns it before use.
                        string errorMessage;
                        // The condition joins three instruction and style pairs with ||. Because
                        // && binds tighter than ||, each pair needs both its instruction and
                        // FT1AStyle from that instruction's own dialog style getter.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PULSInstructionType &&
                            EnumPULSDialogBoxStyleTypes.FT1AStyle
                        == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction()
                        || nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_RAMPInstructionType &&
                          EnumRAMPDialogBoxStyleTypes.FT1AStyle
                        == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction()
                        || nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PWMInstructionType &&
                          EnumPWMDialogBoxStyleTypes.FT1AStyle
                       == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction())
                        {
                            // Operand 0 of these instructions is the port or output number.
                            if (operandCounter == 0)
                            {
                                // The port or output number must not exceed the number of outputs
                                // the model provides for this instruction. Convert.ToInt16 expects
                                // the operand to be a plain number.
                                if (Convert.ToInt16(operand) > configurationManager.GetNoOfOutputs(nCoilType))
                                {
                                    errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_022");
                                    // An out-of-range port adds two messages: the general
                                    // CONVERSION_ERROR_022 here and a second one naming the
                                    // instruction and the operand 0 text.
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);

                                    // The second message joins the symbol name and the allocation
                                    // text of operand 0 with a space.
                                    errorMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"),
                                                                 rungElement.GetSymbolName() + " " +
                                                                 GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                                 );
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                // Operand 0 is fully handled here, and none of the later checks in
                                // this iteration run for it.
                                continue;
                            }
                            else if (operandCounter == 2)
                            {
                                // Receives the remainder of the division. For a negative value
                                // Math.DivRem returns a negative remainder, which is still
                                // non-zero and is rejected the same way.
                                int reminder;
                                // Start addresses for these blocks must be a multiple of 10. A
                                // numeric value of 105 leaves remainder 5 and is rejected, while
                                // 100 passes.
                                Math.DivRem(GlobalFunctions.GetAllocationNumberValue(operand), 10, out reminder);


                                if (!reminder.Equals(0))
                                {

                                    errorMessage = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    // The result is cleared before continue, so skipping the rest
                                    // of the checks does not hide the failure.
                                    IsOperandValid = false;
                                    // After a bad start address the remaining checks for this
                                    // operand are skipped, which keeps one error per operand.
                                    continue;
                                }
                            }
                        }
                        // The ZRN form of the FT1A style keeps the same port rule for operand 0
                        // but takes the start address from operand 3 instead of operand 2.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ZRNInstructionType &&
                           EnumZRNDialogBoxStyleTypes.FT1AStyle
                             == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction())
                        {
                            if (operandCounter == 0)
                            {
                                // Same port limit as the PULS, RAMP and PWM branch, with the
                                // output count looked up for ZRN's coil type.
                                if (Convert.ToInt16(operand) > configurationManager.GetNoOfOutputs(nCoilType))
                                {
                                    errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_022");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);

                                    errorMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"),
                                                                 rungElement.GetSymbolName() + " " +
                                                                 GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                                 );
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                // Reached whether or not the port was in range. ZRN operand 0 in
                                // this style is therefore never tag-validated and never added to
                                // lstOpList.
                                continue;
                            }
                            else if (operandCounter == 3)
                            {
                                int reminder;
                                // For example, 30 leaves remainder 0 and passes, while 35 leaves 5
                                // and is rejected.
                                Math.DivRem(GlobalFunctions.GetAllocationNumberValue(operand), 10, out reminder);
                                if (!reminder.Equals(0))
                                {
                                    errorMessage = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                    continue;
                                }
                            }
                        }

                        // The model test comes first. Only the instructions named in the switch
                        // act on it, and every other instruction passes through unchanged.
                        if (GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType)
                            || GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                        {
                            switch (nCoilType)
                            {
                                case (int)MnemonicList.eMnemonic.MNEMONIC_RXD:
                                case (int)MnemonicList.eMnemonic.MNEMONIC_TXD:
                                case (int)MnemonicList.eMnemonic.MNEMONIC_ETXD:
                                case (int)MnemonicList.eMnemonic.MNEMONIC_ERXD:
                                    // On FC4A and FC5A book models, the data size in operand 1 of
                                    // the user communication instructions may be at most 200
                                    // bytes.
                                    if (operandCounter == 1 && Convert.ToInt32(rungElement.GetOperand(1).AllocationNumber) > 200)
                                    {
                                        string message = resourceManager.GetMLString(
                                             "ERR_MSG_SIZE_OF_DATA_FOR_USER_COMM_INST_EXCEED_0",
                                             "The size of data for TXD/RXD/ETXD/ERXD exceeds {0} bytes"
                                             );
                                        // The limit is formatted into the message with the same
                                        // number the condition uses, so the text and the test
                                        // agree.
                                        message = string.Format(message, 200);
                                        AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                    }
                                    // The data size check has no continue, so operand 1 still goes
                                    // through the later checks and tag validation.
                                    break;
                                case (int)MnemonicList.eMnemonic.MNEMONIC_DTIMInstruction:
                                // On these models a non-empty operand 3 to 5 leaves with continue
                                // before the tag index is incremented. It consumes no tag number
                                // and never enters lstOpList.
                                case (int)MnemonicList.eMnemonic.MNEMONIC_DWTINInstruction:
                                    // DTIM and DWTIN operands 3 to 5 are not validated on these
                                    // models.
                                    if (operandCounter == 3 || operandCounter == 4)
                                    {
                                        continue;
                                    }
                                    else if (operandCounter == 5)
                                    {
                                        continue;
                                    }
                                    // Operands 0 to 2 fall through to the remaining checks.
                                    break;
                            }
                        }
                        // Only operand 1 of the script exit instruction is examined, and only on
                        // models that report script support.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ScriptExitExecution
                            && PLCTypeDependentFunctionality.Instance.SupportsScript() && operandCounter.Equals(1))
                        {
                            // A direct operand value skips the script table lookup entirely.
                            if (operandStruct.EnumOperandFieldType.Equals(EnumOperandFieldType.INDIRECT_ADDRESS))
                            {
                                // An indirect script number must exist in the script table. A
                                // script whose compile state is "NG" is reported as a compile
                                // error.
                                if (!m_ladder.ScriptTable.GetScriptList.ContainsKey(Convert.ToInt32(operandStruct.AllocationNumber)))
                                {
                                    errorMessage = resourceManager.GetMLString("SCRIPT_NOT_CONFIGURED_IN_SCRIPT_EDITOR_DIALOG");
                                    // The message is formatted with the script number text as
                                    // entered.
                                    errorMessage = string.Format(errorMessage, operandStruct.AllocationNumber);
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName,
                                        startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                else
                                {
                                    // IndexOfKey gives the position of the key, so Values at that
                                    // position is the matching script entry, as in a SortedList.
                                    int index = m_ladder.ScriptTable.GetScriptList.IndexOfKey(Convert.ToInt32(operandStruct.AllocationNumber));
                                    // Only an exact "NG" error value is reported, and any other
                                    // value passes.
                                    if (m_ladder.ScriptTable.GetScriptList.Values[index].Error.Equals("NG"))
                                    {
                                        errorMessage = resourceManager.GetMLString("SCRIPT_COMPILATION_ERROR");
                                        errorMessage = string.Format(errorMessage, operandStruct.AllocationNumber);
                                        AddErrorToErrorMessageHandler(errorMessage, programID, programName,
                                            startAddress, rungElement);
                                        IsOperandValid = false;
                                    }
                                }
                            }
                        }

                        // Same three-way condition as the FT1A style branch, now for FC6AStyle. An
                        // instruction has one dialog style at a time, so at most one of these port
                        // branches applies to it.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PULSInstructionType &&
                              EnumPULSDialogBoxStyleTypes.FC6AStyle
                              ==
                              PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction()
                              || nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_RAMPInstructionType &&
                              EnumRAMPDialogBoxStyleTypes.FC6AStyle
                              ==
                              PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction()
                              || nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PWMInstructionType &&
                              EnumPWMDialogBoxStyleTypes.FC6AStyle
                              ==
                              PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction()
                            )
                        {
                            // In this style operand 0 is the port, and the multiple-of-10 start
                            // address is operand 3 rather than operand 2.
                            if (operandCounter == 0)
                            {
                                if (Convert.ToInt16(operand) > configurationManager.GetNoOfOutputs(nCoilType))
                                {
                                    errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_022");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);

                                    errorMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"),
                                                                 rungElement.GetSymbolName() + " " +
                                                                 GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                                 );
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);

                                    IsOperandValid = false;
                                }
                                // continue follows both a failed and a passed port check, so the
                                // port operand is never tag-validated.
                                continue;
                            }
                            else if (operandCounter == 3)
                            {
                                int reminder;
                                Math.DivRem(GlobalFunctions.GetAllocationNumberValue(operand), 10, out reminder);
                                if (!reminder.Equals(0))
                                {
                                    errorMessage = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                    continue;
                                }
                            }
                        }
                        // ZRN in this style uses operand 0 for the port and operand 4 for the
                        // start address.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ZRNInstructionType &&
                            EnumZRNDialogBoxStyleTypes.FC6AStyle
                            ==
                            PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction())
                        {
                            if (operandCounter == 0)
                            {
                                if (Convert.ToInt16(operand) > configurationManager.GetNoOfOutputs(nCoilType))
                                {
                                    errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_022");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);

                                    errorMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"),
                                                                 rungElement.GetSymbolName() + " " +
                                                                 GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                                 );
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                // As in the other port branches, operand 0 always leaves the
                                // iteration here.
                                continue;
                            }
                            else if (operandCounter == 4)
                            {
                                int reminder;
                                Math.DivRem(GlobalFunctions.GetAllocationNumberValue(operand), 10, out reminder);
                                if (!reminder.Equals(0))
                                {
                                    errorMessage = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                    continue;
                                }
                            }
                        }
                        // On models where IsFT1A holds, ARMP uses operand 0 for the output and
                        // operand 5 for the start address.
                        if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                        {
                            if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ARMP)
                            {
                                if (operandCounter == 0)
                                {
                                    // Unlike the other port branches, an output above the count
                                    // adds only CONVERSION_ERROR_022 with no second message. The
                                    // check for 3 or 4 below runs independently, so one operand
                                    // can add both messages.
                                    if (Convert.ToInt16(operand) > configurationManager.GetNoOfOutputs(nCoilType))
                                    {
                                        errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_022");
                                        AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                    }
                                    // Even when within the output count, outputs 3 and 4 are not
                                    // accepted for ARMP on FT1A.
                                    if (Convert.ToInt32(operandStruct.AllocationNumber) == 3 || Convert.ToInt32(operandStruct.AllocationNumber) == 4)
                                    {
                                        // This message is formatted with the symbol name alone,
                                        // without the operand text.
                                        errorMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"),
                                                           rungElement.GetSymbolName());
                                        AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                    }
                                    // continue follows both checks, so this ARMP operand 0 is
                                    // never tag-validated.
                                    continue;
                                }
                                else if (operandCounter == 5)
                                {
                                    int reminder;
                                    Math.DivRem(GlobalFunctions.GetAllocationNumberValue(operand), 10, out reminder);
                                    if (!reminder.Equals(0))
                                    {
                                        errorMessage = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                        AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                        continue;
                                    }
                                }
                            }
                        }

                        // For the FC5A-compatible ZRN style only operand 0 is handled here, and
                        // the iteration always ends after the port check.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ZRNInstructionType &&
                            EnumZRNDialogBoxStyleTypes.FC5A_COMPATIBLE_STYLE
                                ==
                                PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction()
                            && operandCounter == 0)
                        {
                            // The ZRN port limit is 4 when communication data 10 is "0", otherwise
                            // 3.
                            int conPortCount = rungElement.GetCommunicationData(10) == "0" ? 4 : 3;
                            // For example, with communication data 10 at "1" the limit is 3, so
                            // port 4 is rejected. With "0", port 4 passes.
                            if (Convert.ToInt16(operand) > conPortCount)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"),
                                                             rungElement.GetSymbolName() + " " +
                                                             GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                             );
                                AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                IsOperandValid = false;
                            }
                            // Operand 0 of this ZRN style never reaches tag validation.
                            continue;
                        }
                        // PIDA start address rule for models whose PIDA setting dialog is
                        // supported. A user-defined reference at operand 3 is exempt from it.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PIDAInstruction &&
                                PLCTypeDependentInstructionUtility.SupportsInstruction((int)MnemonicList.eMnemonic.MNEMONIC_PIDASettingDialog)
                                         && operandCounter == 3 && GlobalFunctions.GetOperandType(operand) != EnumOperandTypes.UDREFERENCE)
                        {
                            int reminder;
                            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(operand), 10, out reminder);
                            if (!reminder.Equals(0))
                            {
                                errorMessage = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                IsOperandValid = false;
                                continue;
                            }
                        }
                        // PIDD rules for models with the PIDD setting dialog. Operand 3 must be a
                        // multiple of 10, and operand 7 is compared with operand 1 for overlap.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PIDDInstruction &&
                            PLCTypeDependentInstructionUtility.SupportsInstruction((int)MnemonicList.eMnemonic.MNEMONIC_PIDDSettingDialog))
                        {
                            if (operandCounter == 3)
                            {
                                int reminder = 0;
                                Math.DivRem(GlobalFunctions.GetAllocationNumberValue(operand), 10, out reminder);
                                if (!reminder.Equals(0))
                                {
                                    errorMessage = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                    continue;
                                }
                            }
                            else if (operandCounter == 7)
                            {
                                // Both values pass through GetAllocationNumberFromOperand and then
                                // GetAllocationNumberValue, so they are compared as numbers, not
                                // as text.
                                String strIPVAllocationNumber = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(7));
                                
                                String strPVAllocationNumber = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(1));
                                
                                int IPVValue = GlobalFunctions.GetAllocationNumberValue(strIPVAllocationNumber);
                               
                                int PVValue = GlobalFunctions.GetAllocationNumberValue(strPVAllocationNumber);

                                // The PIDD operand 7 block must not overlap the PV block, which
                                // runs from one register before PV to 99 after it. With PV at 100,
                                // operand 7 at any of 99..199 is rejected.
                                if ((PVValue - 1 <= IPVValue) && (IPVValue < (PVValue + 100)))
                                {
                                    // In monitoring mode the overlap stops validation with a
                                    // dialog and clears the message list. In other modes it is
                                    // recorded like any other error.
                                    if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                                    {
                                        // The dialog is modal and shown during validation, so
                                        // validation waits until the user dismisses it.
                                        MessageBox.Show(XMLResourceManager.Default.
                                                       GetMLString("PIDD_MONITOR_MODE_ERROR",
                                                       "PIDD instruction has invalid setting. Please check settings."),
                                                       XMLResourceManager.Default.
                                                       GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // Clearing the current message list drops every message
                                        // gathered in it so far, including any this call already
                                        // added. In monitoring mode the dialog is then the only
                                        // report.
                                        MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                                        // Returning here leaves the remaining operands and the
                                        // dependency pass unchecked.
                                        return false;
                                    }
                                    else
                                    {
                                        string message = resourceManager.GetMLString(
                                            "ERROR_MSG_PV_DR_RANGE_OF_PIDD_0");
                                        // Outside monitoring mode the overlap is recorded and the
                                        // loop goes on to the next check.
                                        AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                    }

                                }
                            }
                        }
                        // The CMOV count check is tied to operand 2, so it runs once per element,
                        // although the value tested is the count in operand 3. A count above 1024
                        // is reported.
                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_CMOV &&
                                PLCTypeDependentInstructionUtility.SupportsInstruction((int)MnemonicList.eMnemonic.MNEMONIC_CMOVSettingDialog) &&
                               operandCounter == 2)
                        {
                            if (
                                Convert.ToInt32(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(3))) >
                                1024)
                            {
                                string errMsg = resourceManager.GetMLString("MOVC_INPUT_CHARACTER_SETTING_ERROR");
                                AddErrorToErrorMessageHandler(errMsg, programID, programName, startAddress, rungElement);
                                IsOperandValid = false;
                            }
                        }
                        // PWM in FC5A-compatible style skips all remaining checks for operand 0.
                        if (!(nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PWMInstructionType &&
                             EnumPWMDialogBoxStyleTypes.FC5A_COMPATIBLE_STYLE
                                ==
                             PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction()
                             && operandCounter == 0))
                        {
                            // The FC5A-compatible RAMP port rule for operand 0.
                            if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_RAMPInstructionType &&
                                EnumRAMPDialogBoxStyleTypes.FC5A_COMPATIBLE_STYLE
                                    ==
                                    PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction()
                                && operandCounter == 0)
                            {
                                // RAMP in FC5A-compatible style reads only the first character of
                                // operand 0 as the port. The limit is 4 when communication data 0
                                // is "0", otherwise 2.
                                int conPortCount = rungElement.GetCommunicationData(0) == "0" ? 4 : 2;
                                // Only the first character is compared, so an operand of "12" is
                                // read as port 1. With communication data 0 at "1" the limit is 2,
                                // so "3" is rejected.
                                if (Convert.ToInt16(operand.Substring(0, 1)) > conPortCount)
                                {
                                    errorMessage = string.Format(resourceManager.GetMLString("ERROR_MSG_PULSE_INVALID_PORT_FC5A_COMPATIBLE_0"),
                                                                 rungElement.GetSymbolName() + " " +
                                                                 GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                                 );
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);

                                    IsOperandValid = false;
                                }
                            }
                            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) &&
                                     nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ARMP &&
                                     operandCounter == 0)
                            {
                                // On types where IsFC6A holds, ARMP operand 0 is compared with the
                                // output count for ARMP. It is reported with the same message key
                                // as the FC5A-compatible port errors.
                                if (Convert.ToInt16(operand) > configurationManager.GetNoOfOutputs(nCoilType))
                                {
                                    errorMessage = string.Format(resourceManager.GetMLString("ERROR_MSG_PULSE_INVALID_PORT_FC5A_COMPATIBLE_0"),
                                                                 rungElement.GetSymbolName() + " " +
                                                                 GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                                 );
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                            }
                            else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PULSInstructionType &&
                                    EnumPULSDialogBoxStyleTypes.FC5A_COMPATIBLE_STYLE
                                       ==
                                       PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction()
                                    && operandCounter == 0)
                            {
                                // PULS in FC5A-compatible style uses the same first-character port
                                // rule, with a limit of 3 when communication data 0 is not "0".
                                int conPortCount = rungElement.GetCommunicationData(0) == "0" ? 4 : 3;
                                // For example, with communication data 0 at "1" the limit is 3, so
                                // "4" is rejected, while with "0" it passes.
                                if (Convert.ToInt16(operand.Substring(0, 1)) > conPortCount)
                                {
                                    errorMessage = string.Format(resourceManager.GetMLString("ERROR_MSG_PULSE_INVALID_PORT_FC5A_COMPATIBLE_0"),
                                                                 rungElement.GetSymbolName() + " " +
                                                                 GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))
                                                                 );
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                            }                            
                            else if (!(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) &&
                                    nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ZRNAInstructionType && operandCounter == 0))
                            {
                                // The whole block below (e-mail, host, the instruction switch,
                                // communication operands and tag validation) runs only when none
                                // of the operand-0 branches above matched. Those operands are
                                // therefore never tag-validated. The e-mail and MODBUS checks also
                                // need one of these four model predicates to hold.
                                if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)
                                    || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                                {
                                    // For the e-mail instruction, the address book check depends
                                    // on a user option, while the configured-slot check for
                                    // operand 1 always runs.
                                    if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_EMAILInstruction)
                                    {
                                        // The preference is read on each visit, so with the option
                                        // off the address book check is skipped entirely.
                                        if (WindLDROptionsData.LadderPreferences.IsEmailValidationChecked)
                                        {
                                            // With e-mail validation turned on, the whole address
                                            // book is checked for each operand of the instruction.
                                            // A bad entry is reported once per operand visited.
                                            for (int emailIndex = 0; emailIndex < m_ladder.EmailAddressBook.GetNumberOfEmailRecipients(); emailIndex++)
                                            {
                                                Boolean emailBookEntryValid = true;
                                                // Each recipient is validated by its category. A
                                                // category not matched below keeps the initial true
                                                // and is accepted.
                                                IEmailRecipient emailBookEntry = m_ladder.EmailAddressBook.GetEmailRecipient(emailIndex);

                                                if (emailBookEntry.Category == EmailRecipientCategory.Direct)
                                                {
                                                    // A direct recipient's name must itself be a valid
                                                    // e-mail string.
                                                    if (!GlobalFunctions.IsValidEmailString(emailBookEntry.Name))
                                                    {
                                                        emailBookEntryValid = false;
                                                    }
                                                }
                                                else if (emailBookEntry.Category == EmailRecipientCategory.Group)
                                                {
                                                    // A group entry is valid only if all of its
                                                    // addresses are valid. A DR value entry must name a
                                                    // data register.
                                                    emailBookEntryValid = ((FunctionAreaSettings.EmailGroup)emailBookEntry).ValidateGroupEmailAddresses();
                                                }
                                                else if (emailBookEntry.Category == EmailRecipientCategory.DataRegister)
                                                {
                                                    // A data register entry's name must be a data
                                                    // register address string.
                                                    emailBookEntryValid = GlobalFunctions.IsStringOfTypeDataRegister(emailBookEntry.Name);
                                                }

                                                if (!emailBookEntryValid)
                                                {
                                                    // The message carries no recipient detail, so
                                                    // several bad entries produce identical messages.
                                                    errorMessage = resourceManager.GetMLString("EMAIL_ERROR_INVALID");
                                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                                    IsOperandValid = false;
                                                }
                                            }
                                        }

                                        if (operandCounter.Equals(1))
                                        {

                                            // E-mail numbers are 1-based, so e-mail 1 uses
                                            // configuration slot 0.
                                            if (operandStruct.EnumOperandFieldType.Equals(EnumOperandFieldType.INDIRECT_ADDRESS)
                                               && !m_ladder.Emails.IsConfigured[Convert.ToInt32(operandStruct.AllocationNumber) - 1])
                                            {
                                                // The message is formatted with the e-mail number as
                                                // entered.
                                                errorMessage = resourceManager.GetMLString("EMAIL_NOT_CONFIGURED_IN_EMAIL_EDITOR_DIALOG");
                                                errorMessage = string.Format(errorMessage, operandStruct.AllocationNumber);
                                                AddErrorToErrorMessageHandler(errorMessage, programID, programName,
                                                    startAddress, rungElement);
                                                IsOperandValid = false;
                                            }
                                        }
                                    }
                                    else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_MODBUS_READ)
                                    {
                                        // For MODBUS read, the remote host check depends on a user
                                        // option, while the registered-host count check below
                                        // always runs.
                                        if (WindLDROptionsData.LadderPreferences.IsHostNameValidationChecked)
                                        {
                                            // With host name validation on, every remote host is
                                            // checked again for each operand.
                                            for (int hostIndex = 0; hostIndex < m_ladder.RemoteHostList.GetNumberOfRemoteHosts(); hostIndex++)
                                            {
                                                // Each host string goes through
                                                // IsValidHostNameString. A failure adds one message
                                                // per bad host, repeated for every operand visited.
                                                if (!CommonGlobalFunctions.IsValidHostNameString(m_ladder.RemoteHostList.GetRemoteHost(hostIndex).Host))
                                                {
                                                    errorMessage = resourceManager.GetMLString("INVALID_HOST_NAME");

                                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                                    IsOperandValid = false;
                                                }
                                            }
                                        }
                                        // Remote host numbers are 1-based. A number greater than
                                        // the registered host count is reported.
                                        if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.INDIRECT_ADDRESS
                                            && m_ladder.RemoteHostList.GetNumberOfRemoteHosts() < Convert.ToInt32(operandStruct.AllocationNumber))
                                        {
                                            // For example, with two registered hosts an indirect
                                            // host number of 3 is reported, while 1 and 2 pass.
                                            // The message is formatted with the converted number.
                                            errorMessage = resourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_1");

                                            errorMessage = string.Format(errorMessage, Convert.ToInt32(operandStruct.AllocationNumber));
                                            AddErrorToErrorMessageHandler(errorMessage, programID,
                                                programName, startAddress, rungElement);
                                            IsOperandValid = false;
                                        }
                                    }
                                }
                                // This switch runs for every operand that reaches this block. Its
                                // cases that look only at the element, not at the current operand,
                                // therefore repeat once per operand.
                                switch (nCoilType)
                                {
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_NETS_M:
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_NETR:
                                        // int.MaxValue is overwritten in both branches below
                                        // before it is used.
                                        int maxNoCnt = int.MaxValue;
                                        int offset = 0;
                                        // offset counts the operands that are not devices. NETR on
                                        // FC5A allows 50 devices, so more than 51 operands is an
                                        // error. NETS_M allows 200 on FC5A and 255 on other
                                        // models, plus 2.
                                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_NETR)
                                        {
                                            offset = 1;
                                            // On PLC types other than EnumPLCTypes.FC5A the NETR
                                            // limit is 20. With offset 1, an element with 22
                                            // operands is rejected and one with 21 passes.
                                            maxNoCnt = GlobalFunctions.PLCType == EnumPLCTypes.FC5A ? 50 : 20;
                                        }
                                        else
                                        {
                                            offset = 2;
                                            maxNoCnt = GlobalFunctions.PLCType == EnumPLCTypes.FC5A ? 200 : 255;
                                        }
                                        // This test ignores operandCounter, so an over-long NETR
                                        // or NETS_M adds this message once for each operand that
                                        // reaches the switch.
                                        if (numberOfOperands > maxNoCnt + offset)
                                        {
                                            errorMessage = resourceManager.GetMLString("IDS_NO_OF_DEVICES_OUT_OF_RANGE");
                                            // The message shows the device limit and the mnemonic,
                                            // not the actual operand count.
                                            errorMessage = string.Format(errorMessage, maxNoCnt, rungElement.GetMnemonicSymbol());
                                            AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                            IsOperandValid = false;
                                        }
                                        break;
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_CWRD:
                                        // CWRD operand 0 is either a connection name or a port
                                        // number.
                                        if (operandCounter == 0)
                                        {
                                            // Server or client connection names for CWRD are
                                            // accepted only on FC6A.
                                            if (GlobalFunctions.IsValidServerConnectionString(operand) || GlobalFunctions.IsValidClientConnectionString(operand))
                                            {
                                                // An exact comparison with EnumPLCTypes.FC6A, so a
                                                // connection name is rejected on every other PLC
                                                // type value.
                                                if (GlobalFunctions.PLCType != EnumPLCTypes.FC6A)
                                                {
                                                    // The message names the instruction and the operand
                                                    // text, joined with a space.
                                                    string strIns = rungElement.GetSymbolName() + " " + operand;
                                                    string message = string.Format(resourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_1"), strIns);
                                                    AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                                    IsOperandValid = false;
                                                }
                                            }
                                            else
                                            {
                                                // Reached only when operand 0 is not a connection
                                                // name, so it is read as a number.
                                                int convertedOperand = Convert.ToInt32(operand);
                                                int noOfCommports = ConfigurationManager.Instance.GetNoOfCommPorts(rungElement.GetCoilType());
                                                // Get1stPortNumber supplies the lowest accepted port
                                                // for the current PLC type.
                                                int firstPortNumber = Get1stPortNumber(GlobalFunctions.PLCType);
                                                // A CWRD port must be between the first port and the
                                                // first port plus the port count, both ends
                                                // included.
                                                if (convertedOperand < firstPortNumber || convertedOperand > noOfCommports + firstPortNumber)
                                                {
                                                    // For example, with first port 1 and two ports, 1 to
                                                    // 3 pass while 0 and 4 are rejected. The converted
                                                    // number fills both placeholders of the message.
                                                    errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_CWRD1_CWWT1");
                                                    errorMessage = String.Format(errorMessage, convertedOperand, convertedOperand);
                                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                                    IsOperandValid = false;
                                                }
                                                else
                                                {
                                                    switch (GlobalFunctions.PLCType)
                                                    {
                                                        case EnumPLCTypes.FC5A_ROM:
                                                        case EnumPLCTypes.FC5A_D32:
                                                        case EnumPLCTypes.FC6A_C40:
                                                            // On these models port 3 gets a separate message,
                                                            // which ShowErrorMessage adds.
                                                            if (convertedOperand == 3)
                                                            {
                                                                // ShowErrorMessage receives the current result flag
                                                                // and the port, and its return becomes the new
                                                                // result.
                                                                IsOperandValid = ShowErrorMessage(programName, programID, rungElement, startAddress, IsOperandValid, convertedOperand);
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (operandCounter == 2)
                                        {
                                            // This flag sends CWRD operand 2 into tag validation
                                            // below.
                                            bIsRepeatÇhecked = true;
                                        }
                                        // CWRD operands other than 0 and 2 get no extra rule here.
                                        break;
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_EMOV:
                                        // ValidateANST checks the current EMOV operand by
                                        // position. A false return clears the result, and any
                                        // message is left to that method.
                                        if (!ValidateANST(programName, programID, rungElement, operandCounter, startAddress))
                                        {
                                            IsOperandValid = false;
                                        }
                                        break;
                                    // The ARR comparison is evaluated only on operand 1, so it
                                    // runs once per element, and only when operands 1 and 2 are
                                    // both indirect values.
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_ARR:
                                        // Validation to check if S1 is smaller than S2
                                        if (operandCounter == 1
                                            && rungElement.GetOperand(1).EnumOperandFieldType == EnumOperandFieldType.INDIRECT_ADDRESS
                                            && rungElement.GetOperand(2).EnumOperandFieldType == EnumOperandFieldType.INDIRECT_ADDRESS)
                                        {
                                            int s1Val = 0;
                                            int s2Val = 0;
                                            string strS1 = rungElement.GetOperand(1).AllocationNumber;
                                            string strS2 = rungElement.GetOperand(2).AllocationNumber;

                                            // A hex operand has its leading marker character
                                            // removed before the digits are converted.
                                            if (GlobalFunctions.IsWindLDRHexString(strS1))
                                            {
                                                // The first character of a hex string is its marker
                                                // and is dropped before HexToInt converts the
                                                // remaining digits.
                                                s1Val = GlobalFunctions.HexToInt(strS1.Substring(1));
                                            }
                                            else
                                            {
                                                // A value that is not a hex string is parsed as
                                                // decimal.
                                                s1Val = int.Parse(strS1);
                                            }

                                            if (GlobalFunctions.IsWindLDRHexString(strS2))
                                            {
                                                s2Val = GlobalFunctions.HexToInt(strS2.Substring(1));
                                            }
                                            else
                                            {
                                                s2Val = int.Parse(strS2);
                                            }

                                            // The ARR range is valid only when S1 is strictly less
                                            // than S2, so equal values are rejected.
                                            if (s1Val >= s2Val)
                                            {
                                                string message = resourceManager.GetMLString("IDS_S1_S2_Comparison", "S1 value must be smaller than S2 value.");
                                                AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                            }

                                        }
                                        break;
                                    // The OPEN rule applies only when the PLC type is exactly
                                    // EnumPLCTypes.FC5A, and it runs again on every operand
                                    // visited.
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_OPEN:
                                        // Validation to check if s1 and s2 are of the same device type, also S1 has to be 
                                        // smaller than S2.
                                        if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A)
                                        {
                                            // Operands 1 and 2 are read from the element, so the
                                            // same pair is checked each time this case runs.
                                            string operand1 = rungElement.GetOperand(1).AllocationNumber;
                                            string operand2 = rungElement.GetOperand(2).AllocationNumber;
                                            int operandCheck = 0;

                                            // The sum check runs only when neither operand is a U
                                            // reference, so operandCheck stays 0 for U operands.
                                            if (!(operand1.Length > 1 && operand1.Substring(0, 1) == "U"))
                                            {
                                                if (!(operand2.Length > 1 && operand2.Substring(0, 1) == "U"))
                                                {
                                                    // ValidateSumForOpenNet returns an error code that
                                                    // the switch below matches against the OPEN_NET
                                                    // constants.
                                                    operandCheck = tagValidator.ValidateSumForOpenNet(operand1, operand2);
                                                }
                                            }

                                            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
                                            string message;
                                            // Zero, or any code other than the two named ones,
                                            // adds no message. This also covers U operands, which
                                            // skipped the sum check.
                                            switch (operandCheck)
                                            {
                                                case (int)EnumTagValidatorErrors.OPEN_NET_INVALID_OPERANDS:
                                                    message = xmlResourceManager.GetMLString(
                                                        "IDS_DEVICE_TYPE_MUST_BE_SAME");

                                                    AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                                    IsOperandValid = false;
                                                    break;
                                                case (int)EnumTagValidatorErrors.OPEN_NET_S2_LESSTHAN_S1:
                                                    message = xmlResourceManager.GetMLString(
                                                        "IDS_OPERAND_S2_MUST_BE_GREATER_THAN_S1");

                                                    AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                                    IsOperandValid = false;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        break;
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_IOREF:
                                        // The IOREF operand is validated against the group named
                                        // by the coil type's cursor ID, with no data type. Any
                                        // non-zero result gives one generic message.
                                        if (tagValidator.ValidateOperandOfIOREF(
                                            GlobalFunctions.GetCursorIDFromCoilType(nCoilType).ToString(),
                                            EnumDataTypes.NoDataType, operand
                                            ) != 0)
                                        {
                                            errorMessage = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                            // The %s placeholder is replaced by plain text
                                            // substitution, not string.Format. Every
                                            // IDS_INSTRUCTION_ALLOCATION_NUMBER message in this
                                            // method uses the same pattern.
                                            errorMessage = errorMessage.Replace("%s", rungElement.GetMnemonicSymbol());
                                            AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                            IsOperandValid = false;
                                        }
                                        break;
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_UDFB:
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_UDFBX:
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_UDFBR:
                                    case (int)MnemonicList.eMnemonic.MNEMONIC_UDFBXR:
                                        // The element must have more than three operands before
                                        // operand 3 is examined.
                                        if (rungElement.GetNoOfOperands() > 3)
                                        {
                                            rungElement.GetOperand(3);
                                            rungElement.GetOperand(4);
                                            // The N and Bits comparison runs only when operand 3
                                            // is not a device address and both operands are
                                            // constants.
                                            bool isNOperandValid = GlobalFunctions.IsValidAllocationNumber(rungElement.GetOperand(3).AllocationNumber);
                                            // When IsValidAllocationNumber accepts operand 3, the
                                            // N and Bits comparison is skipped.
                                            if (!isNOperandValid)
                                            {
                                                string nOperand = rungElement.GetOperand(3).AllocationNumber;
                                                string bitsOperand = rungElement.GetOperand(4).AllocationNumber;
                                                EnumOperandTypes bitsType = GlobalFunctions.GetOperandType(nOperand);
                                                EnumOperandTypes nOperandType = GlobalFunctions.GetOperandType(bitsOperand);
                                                // Both operands must be plain constants. If either
                                                // is a device or another type, the comparison is
                                                // skipped.
                                                if (EnumOperandTypes.Constant == nOperandType && EnumOperandTypes.Constant == bitsType)
                                                {
                                                    int bits = Convert.ToInt32(rungElement.GetOperand(3).AllocationNumber);
                                                    int nVal = Convert.ToInt32(rungElement.GetOperand(4).AllocationNumber);
                                                    // Operand 3 must be at least operand 4. A value of 8
                                                    // with 16 is rejected.
                                                    if (bits < nVal)
                                                    {
                                                        string rangevalidation = resourceManager.GetMLString("Range_Validation", "N_B has to be bigger than or equal to Bits");
                                                        AddErrorToErrorMessageHandler(rangevalidation, programID, programName, startAddress, rungElement);
                                                        IsOperandValid = false;
                                                    }
                                                }
                                            }
                                        }
                                        // Like the other element-level cases in this switch, a
                                        // failing pair is reported once for every operand that
                                        // reaches it.
                                        break;
                                    default:
                                        break;
                                }

                                // Receives text from ValidateCommunicationOperand by ref. The
                                // macro-not-found message later reuses it.
                                string outputStrObj = string.Empty;
                                // Communication operands are validated again for every operand, so
                                // one fault can be reported more than once.
                                if (!ValidateCommunicationOperand(programName, programID, rungElement, startAddress,
                                        m_SymbolTable, ref outputStrObj))
                                {
                                    // Only the result flag is cleared here, and any message is
                                    // left to ValidateCommunicationOperand.
                                    IsOperandValid = false;
                                }

                                // Operand 0 with field type NONE skips the group-specific skip
                                // rules and tag validation.
                                if (operandCounter != 0 || operandStruct.EnumOperandFieldType != EnumOperandFieldType.None)
                                {
                                    // Each case below ends the iteration for the named positions
                                    // before the tag index is incremented, so those operands take
                                    // no tag number.
                                    switch (nCoilType)
                                    {
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_FAIOV:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_RXD:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_TXD:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_SPDCH:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_CWWT:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_CWWTA_ADVANCED:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_CVDT:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_SDRSetValues:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_SDRGetValues:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_ETXD:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_ERXD:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_ARMP:
                                            // Operand 0 of these instructions is a port or mode
                                            // selector and is not a device, so it is not
                                            // tag-validated.
                                            if (operandCounter == 0)
                                            {
                                                continue;
                                            }
                                            break;
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_RNDM:
                                            switch (operandCounter)
                                            {
                                                case 0:
                                                    // RNDM operands 0 and 3 are not tag-validated and
                                                    // take no tag number.
                                                    continue;
                                                case 3:
                                                    continue;
                                            }
                                            break;
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_FAIOD:
                                            switch (operandCounter)
                                            {
                                                case 0:
                                                case 3:
                                                    // FAIOD operands 0 and 3 are skipped the same way.
                                                    continue;
                                            }
                                            break;
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_DLOG:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_Trace:
                                            // DLOG and Trace operand 1 is not tag-validated.
                                            if (operandCounter == 1)
                                            {
                                                continue;
                                            }
                                            break;
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_MODBUS_READ:
                                        case (int)MnemonicList.eMnemonic.MNEMONIC_EMAILInstruction:
                                            // Operand 0 of MODBUS_READ and EMAIL is not
                                            // tag-validated.
                                            if (operandCounter == 0)
                                            {
                                                continue;
                                            }
                                            break;
                                    }
                                    // Operand 2 of CWRD is forced into tag validation through
                                    // bIsRepeatÇhecked, even when its field type is neither
                                    // OPERAND nor INDIRECT_ADDRESS.
                                    if ((operandStruct.EnumOperandFieldType == EnumOperandFieldType.Operand ||
                                         operandStruct.EnumOperandFieldType == EnumOperandFieldType.AllocationNumberType ||
                                         operandStruct.EnumOperandFieldType == EnumOperandFieldType.Variable ||
                                         operandStruct.EnumOperandFieldType == EnumOperandFieldType.eDevice ||
                                         operandStruct.EnumOperandFieldType == EnumOperandFieldType.INDIRECT_ADDRESS) ||
                                        bIsRepeatÇhecked)
                                    {
                                        // -1 means no width. It changes only when a repeat count
                                        // is read, when DTIM or DWTIN halves that count, or when
                                        // CMOV computes its character width.
                                        int tagWidth = -1;
                                        // Zero means valid. The branches below set it from a range
                                        // check or from TagValidator.ValidateOperand, and the
                                        // switch after them turns it into a message.
                                        int errorCode = 0;
                                        string message;
                                        // With repeat on, the repeat count is read from the last
                                        // operand. An empty count is reported, and tagWidth then
                                        // stays -1.
                                        if (rungElement.HasRepeatFlag(operandCounter) && rungElement.GetRepeatFlag(operandCounter))
                                        {
                                            // The repeat count always comes from the element's
                                            // last operand, whichever operand is being validated.
                                            if (rungElement.GetOperand(numberOfOperands - 1).AllocationNumber.Equals(string.Empty))
                                            {
                                                message = resourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_01", "The {0} of {1} is not configured yet.");
                                                // The message is formatted with the literal "REP"
                                                // and the instruction name.
                                                message = string.Format(message, "REP", rungElement.GetInstructionName());
                                                AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                            }
                                            else
                                            {
                                                // The count is stored in the TagOperand and handed
                                                // to ValidateOperand as its repeat count argument.
                                                tagWidth = Convert.ToInt32(rungElement.GetOperand(numberOfOperands - 1).AllocationNumber);
                                            }

                                        }
                                        // Starts as the element's data type for each operand.
                                        // CVDT, ScriptExecution and MACROUDF replace it before
                                        // validation.
                                        EnumDataTypes lDataType = rungElement.DataType;
                                        // tagOperandIndex counts only operands that reach tag
                                        // validation. Skipped operands are not counted, except
                                        // where the code adjusts the index by hand.
                                        tagOperandIndex++;
                                        switch (nCoilType)
                                        {
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_NETS:
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_NETS_M:
                                                // For NETS and NETS_M the running count is
                                                // discarded, and the tag number comes from the table
                                                // lookup by operand position, so earlier skips do
                                                // not shift it.
                                                tagOperandIndex = GlobalFunctions.GetTagIndexFromOperandIndex(GlobalFunctions.GetCursorIDFromCoilType(nCoilType),
                                                operandCounter,
                                                numberOfOperands);
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_CWRD:
                                                // CWRD uses the same position lookup, which is then
                                                // overridden for operand 5.
                                                tagOperandIndex = GlobalFunctions.GetTagIndexFromOperandIndex(GlobalFunctions.GetCursorIDFromCoilType(nCoilType),
                                                operandCounter,
                                                numberOfOperands);
                                                if (operandCounter == 5)
                                                {
                                                    // CWRD operand 5 takes tag number 3 when
                                                    // MacroStartingType is 0, otherwise 7. This
                                                    // overrides the table lookup just above.
                                                    tagOperandIndex = rungElement.MacroStartingType == 0 ? 3 : 7;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_SDRSetValues:
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_SDRGetValues:
                                                // When SDR operand 0 is 1, the tag numbering shifts
                                                // by 3 to the alternate operand group.
                                                if (Convert.ToInt32(rungElement.GetOperand(0).AllocationNumber).Equals(1))
                                                {
                                                    // For example, SDR operand 2 becomes tag operand 5
                                                    // when operand 0 is 1.
                                                    tagOperandIndex = operandCounter + 3;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_StartupOperands:
                                                // A startup operand selection of XOR uses the
                                                // operand group shifted by 3.
                                                if (GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)).Equals("XOR"))
                                                {
                                                    // For example, operand 1 becomes tag operand 4 when
                                                    // the selection is XOR.
                                                    tagOperandIndex = operandCounter + 3;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_DTIMInstruction:
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_DWTINInstruction:
                                                // An OPTIONAL first operand moves tag index 1 to 2,
                                                // and a FORBIDDEN one moves tag index 2 to 3, so the
                                                // later operands keep their group numbers.
                                                if (tagOperandIndex == 1 && rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.OPTIONAL)
                                                {
                                                    // For example, the first validated operand, counted
                                                    // as 1, becomes tag operand 2 when operand 0 is
                                                    // OPTIONAL.
                                                    tagOperandIndex++;
                                                }
                                                else if (tagOperandIndex == 2 && rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.FORBIDDEN)
                                                {
                                                    tagOperandIndex++;
                                                }
                                                // A width of -1 or 0 is left unchanged.
                                                if (tagWidth > 0)
                                                {
                                                    // The DTIM and DWTIN repeat count from the last
                                                    // operand is halved for the tag width. A repeat of 6
                                                    // becomes 3.
                                                    tagWidth /= 2;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_CVDT:
                                                // The cast assumes a CVDT coil type is always
                                                // carried by a CVDT element. The data type for this
                                                // tag operand comes from that element.
                                                lDataType = ((CVDT)rungElement).GetOperandDataSymbol(tagOperandIndex);
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_ScriptExecution:
                                                if (tagOperandIndex == 3)
                                                {
                                                    // ScriptExecution tag operand 3 is always validated
                                                    // as unsigned binary, whatever the element's data
                                                    // type.
                                                    lDataType = EnumDataTypes.UnSignedBinary;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_CWWT:
                                                if (tagOperandIndex == 2 || tagOperandIndex == 3)
                                                {
                                                    EnumOperandTypes operandType;
                                                    operandType = GlobalFunctions.GetOperandType(operand);
                                                    // The value comes from the current operand's
                                                    // allocation text.
                                                    int value = GlobalFunctions.GetAllocationNumberValue(operandStruct.AllocationNumber);
                                                    // The constant 10000 is accepted as is for CWWT tag
                                                    // operands 2 and 3 and is neither range-checked nor
                                                    // added to the tag list.
                                                    if (operandType == EnumOperandTypes.Constant && value == 10000)
                                                    {
                                                        continue;
                                                    }

                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_ANST:
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_CNST:
                                                // ANST and CNST reject an indirect operand 1 when
                                                // validating tag operand 2, and name S2 in the
                                                // message.
                                                if (tagOperandIndex == 2 &&
                                                    rungElement.GetOperand(1).EnumOperandFieldType == EnumOperandFieldType.INDIRECT_ADDRESS)
                                                {
                                                    // The message names S2 literally instead of the
                                                    // mnemonic symbol.
                                                    message = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                                    message = message.Replace("%s", "S2");
                                                    AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                                    // The iteration continues, so the operand is still
                                                    // collected and validated below.
                                                    IsOperandValid = false;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_DLOG:
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_Trace:
                                                // DLOG and Trace operands from index 4 on are
                                                // settings, and their group comes from the setting's
                                                // data type. Entries that are not OperandSetting are
                                                // skipped. Lower indexes get one extra increment.
                                                if (tagOperandIndex >= 4)
                                                {
                                                    if (!(operandStruct is OperandSetting))
                                                    {
                                                        continue;
                                                    }
                                                    // The tag index here is a group number chosen by
                                                    // data type, not a position.
                                                    tagOperandIndex = GlobalFunctions.TagOperandNumberByDataType(
                                                        GlobalFunctions.GetOperandDataTypeDisplay(
                                                            ((OperandSetting)operandStruct).OperandDataType)
                                                        );
                                                }
                                                else
                                                {
                                                    // The counter persists, so each DLOG or Trace
                                                    // operand below tag number 4 advances it by two in
                                                    // total: once above and once here.
                                                    tagOperandIndex++;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_YTIMInstruction:
                                                // The as-cast leaves null when the element carries a
                                                // different configuration type.
                                                YearlyTimerConfiguration columnData = rungElement.RungElementConfiguration as YearlyTimerConfiguration;
                                                // With the data-register option off, yearly and
                                                // weekly timers validate only operand 4, as tag
                                                // operand 4. A missing configuration is left to the
                                                // other checks.
                                                if (columnData != null && !columnData.IsDataRegisterCheck && operandCounter != 4)
                                                {
                                                    continue;
                                                }
                                                if (columnData != null && !columnData.IsDataRegisterCheck)
                                                {
                                                    // In this mode every yearly operand that gets
                                                    // through is validated as tag operand 4, whatever
                                                    // its position.
                                                    tagOperandIndex = 4;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_WTIMInstruction:
                                                // Same rule as the yearly timer, applied to the
                                                // weekly timer configuration.
                                                WeeklyTimerConfiguration weekColumnData = rungElement.RungElementConfiguration as WeeklyTimerConfiguration;
                                                if (weekColumnData != null && !weekColumnData.IsDataRegisterCheck && operandCounter != 4)
                                                {
                                                    continue;
                                                }
                                                if (weekColumnData != null && !weekColumnData.IsDataRegisterCheck)
                                                {
                                                    // The weekly operand 4 is validated as tag operand
                                                    // 4.
                                                    tagOperandIndex = 4;
                                                }
                                                break;
                                            case (int)MnemonicList.eMnemonic.MNEMONIC_CMOV:
                                                // The extra increment below puts CMOV tag indexes
                                                // one ahead of the running counter.
                                                if (GlobalFunctions.GetOperandType(rungElement.GetOperand(2).AllocationNumber)
                                                    == EnumOperandTypes.UDREFERENCE)
                                                {
                                                    // This clears the repeat flag on the rung element
                                                    // itself, so a user-defined reference at operand 2
                                                    // is validated without repeat.
                                                    rungElement.GetOperand(2).RepeatFlag = false;
                                                }
                                                // CMOV character counts are packed two per register,
                                                // so the width is the count divided by 2, rounded
                                                // up. 5 characters need 3 registers.
                                                tagWidth = Convert.ToInt32(rungElement.GetOperand(3).AllocationNumber) / 2;
                                                if (Convert.ToInt32(rungElement.GetOperand(3).AllocationNumber) % 2 == 1)
                                                {
                                                    tagWidth++;
                                                }
                                                tagOperandIndex++;
                                                break;
                                        }
                                        // Each validated operand is collected so the dependency
                                        // pass after the loop can check it against related
                                        // operands.
                                        TagOperand tagOperand = new TagOperand(tagOperandIndex, operand, operandStruct.RepeatFlag, tagWidth);
                                        // The operand is collected before its own validation
                                        // result is known, so the dependency pass also sees
                                        // operands that fail below.
                                        lstOpList.Add(tagOperand);

                                        // User-defined references such as U addresses are valid
                                        // only inside a program that has user-defined macro
                                        // information. Anywhere else they are reported as invalid
                                        // device addresses.
                                        if (!ladder.UserDefineMacroInfoList.ContainsKey(programID))
                                        {
                                            // GetOperandType decides the operand type from its
                                            // text.
                                            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.UDREFERENCE)
                                            {
                                                errorMessage = resourceManager.GetMLString(
                                                    "IDS_INSTRUCTION_ALLOCATION_NUMBER",
                                                    "%s has an invalid device address.");
                                                errorMessage = errorMessage.Replace("%s", rungElement.GetMnemonicSymbol());
                                                AddErrorToErrorMessageHandler(errorMessage, programID, programName,
                                                        startAddress, rungElement);
                                                IsOperandValid = false;
                                            }
                                        }

                                        // The ZRN mode list is fetched for every validated operand
                                        // and is used only by the ZRN branches below.
                                        List<EnumSupportedModesForZRN> zrnInstruction =
                                       PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN();
                                        if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_MFGI
                                            && tagOperandIndex == 5 && operand.StartsWith("D"))
                                        {
                                            int setCnt = Convert.ToInt32(rungElement.GetCommunicationData(2));
                                            const int byteCntInWord = 2;
                                            // An MFGI data register block holds one leading word
                                            // plus 6 words per setting. With 3 settings in
                                            // communication data 2, the width is 2 + 3 * 6 = 20
                                            // registers, and all of them must exist from the given
                                            // D address.
                                            uint tagFieldWidth = (uint)(byteCntInWord + setCnt * 6);
                                            // OperandRangeCheck gets no data type and the block
                                            // width, so it checks that the whole block starting at
                                            // the given address fits.
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                // Every range failure in this chain uses
                                                // INVALID_OUTPUT_RANGE_FOR_TAG, which the switch
                                                // below reports with the operand text. These
                                                // branches replace ValidateOperand for that operand.
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_MFGI
                                                 && tagOperandIndex == 1 && operand.StartsWith("D"))
                                        {
                                            // The MFGI first operand spans 1 register when
                                            // communication data 4 is 0, otherwise 2. The ordinary
                                            // operand validation runs only when that range fits.
                                            uint tagFieldWidth = (uint)(Convert.ToInt32(rungElement.GetCommunicationData(4)) == 0
                                                ? 1
                                                : 2);
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                            else
                                            {
                                                // Reached only when the range fits. The ordinary
                                                // validation then decides the code.
                                                errorCode = tagValidator.ValidateOperand(GlobalFunctions.GetCursorIDFromCoilType(nCoilType).ToString(),
                                                tagOperand.AllocationNumber, tagOperand.OperandNumber, lDataType,
                                                         tagOperand.IsRepeatChecked, tagOperand.RepeatCount);
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ARMP
                                                 && tagOperandIndex == 1 && operand.StartsWith("D"))
                                        {
                                            // The ARMP table width depends on the number of steps:
                                            // 2 + 8 per step on FC6A brick models, otherwise 2 + 6
                                            // per step. With 4 steps that is 34 or 26 registers.
                                            // The configuration cast assumes an ARMP element
                                            // always carries an ARAMPConfiguration.
                                            int stepCount = ((ARAMPConfiguration)rungElement.RungElementConfiguration).NoOfSteps;
                                            uint tagFieldWidth;
                                            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                                            {
                                                // For example, 3 steps need 26 registers on a model
                                                // where IsFC6ABrick holds, and 20 registers
                                                // otherwise.
                                                tagFieldWidth = (uint)(2 + (8 * stepCount));
                                            }
                                            else
                                            {
                                                tagFieldWidth = (uint)(2 + (6 * stepCount));
                                            }
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_SNRA
                                                 && tagOperandIndex == 5 && operand.StartsWith("D"))
                                        {
                                            int setCnt = Convert.ToInt32(rungElement.GetCommunicationData(3));
                                            // An SNRA block is one leading word plus 6 words per
                                            // set. Communication data 3 gives the set count, so 5
                                            // sets need 32 registers.
                                            uint tagFieldWidth = (uint)(2 + 6 * setCnt);
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ARMPA
                                                 && tagOperandIndex == 1 && operand.StartsWith("D"))
                                        {
                                            // ARMPA reserves a fixed 40-register data block at tag
                                            // operand 1 and a 16-bit internal relay block at tag
                                            // operand 3.
                                            uint tagFieldWidth = 40;
                                            // Unlike the MFGI and SNRA blocks, the ARMPA widths
                                            // are fixed and do not depend on communication data.
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ARMPA
                                                 && tagOperandIndex == 3 && operand.StartsWith("M"))
                                        {
                                            uint tagFieldWidth = 16;
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if ((nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_NETS_M) && (tagOperandIndex == 2))
                                        {
                                            // Starts at 1 and stays 1 for data types not listed
                                            // below.
                                            uint tagFieldWidth = 1;
                                            // NETS_M carries two non-device operands, so each
                                            // remaining operand is one parameter. 32-bit and float
                                            // types take two registers per parameter: 7 operands
                                            // give 5 parameters and a width of 10, or 5 for 16-bit
                                            // types. Any other type keeps a width of 1.
                                            int parameterNumber = rungElement.GetNoOfOperands() - 2;
                                            // The width follows the rung's data type. lDataType is
                                            // not used for this.
                                            switch (dataType)
                                            {
                                                case EnumDataTypes.Double:
                                                case EnumDataTypes.Long:
                                                case EnumDataTypes.Float:
                                                    // For example, 7 operands with a Long data type give
                                                    // 5 parameters and a width of 10.
                                                    tagFieldWidth = (uint)(2 * parameterNumber);
                                                    break;
                                                default:
                                                    if (dataType == EnumDataTypes.UnSignedBinary || dataType == EnumDataTypes.SignedBinary)
                                                    {
                                                        tagFieldWidth = ((uint)(parameterNumber));
                                                    }
                                                    break;
                                            }
                                            // Only tag operand 2 of NETS_M is range-checked this
                                            // way, and ValidateOperand is not run for it.
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_FAIOD && tagOperandIndex == 2)
                                        {
                                            // The last character of FAIOD operand 0 is read as a
                                            // digit, and 4 fixed registers are added to it. An
                                            // operand ending in 2 requires 6 registers from the
                                            // tag address.
                                            const int byteCnt = 4;
                                            int noOfAttachments = Convert.ToInt32(
                                                rungElement.GetOperand(0).AllocationNumber.Substring(
                                                rungElement.GetOperand(0).AllocationNumber.Length - 1)) + byteCnt;
                                            // Uses TagValidator.Instance directly, the same
                                            // instance already held in tagValidator.
                                            if (!TagValidator.Instance.OperandRangeCheck(operand, EnumDataTypes.NoDataType, (uint)noOfAttachments))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if ((nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_FAIOV) && (tagOperandIndex == 1 || tagOperandIndex == 2))
                                        {
                                            uint tagFieldWidth = 1;
                                            // For FAIOV, tag operand 1 always spans 4 registers,
                                            // and tag operand 2 spans as many registers as the
                                            // digit ending operand 0.
                                            int byteCnt = tagOperandIndex == 1 ? 4 : tagOperandIndex == 2 ? Convert.ToInt32(rungElement.GetOperand(0).AllocationNumber.Substring(rungElement.GetOperand(0).AllocationNumber.Length - 1)) : 0;
                                            tagFieldWidth = (uint)byteCnt;
                                            if (!TagValidator.Instance.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if ((nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_PNCQ) && (tagOperandIndex == 3))
                                        {
                                            uint tagFieldWidth = 1;
                                            // The PNCQ block is the square of operand 1 plus 2
                                            // registers. An operand 1 of 3 requires 11.
                                            uint byteCnt = (uint)(tagOperandIndex == 3 ? (Convert.ToInt32(rungElement.GetOperand(1).AllocationNumber) * Convert.ToInt32(rungElement.GetOperand(1).AllocationNumber)) + 2 : 0);

                                            // The initial width of 1 is always overwritten,
                                            // because this branch is reached only for tag operand
                                            // 3.
                                            tagFieldWidth = byteCnt;
                                            if (!TagValidator.Instance.OperandRangeCheck(operand, EnumDataTypes.NoDataType, tagFieldWidth))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ZRNInstructionType
                                                 && zrnInstruction.Contains(EnumSupportedModesForZRN.DATAREGISTER)
                                                 && rungElement.GetCommunicationData(10) == "0")
                                        {
                                            // This branch catches every ZRN operand while the data
                                            // register mode is supported and communication data 10
                                            // is "0", whatever its tag number. ValidateOperand is
                                            // never called for ZRN in that case, and only tag
                                            // operand 4 or 5 gets a range check.
                                            const int ZRN_STEP_AS_DATAREGISTER_SIZE = 4;
                                            // Communication data 0 selects the tag operand that
                                            // holds the step block: "0" selects 4 and "1" selects
                                            // 5. Any other combination leaves errorCode at 0.
                                            if (((rungElement.GetCommunicationData(0) == "0" && tagOperandIndex == 4) ||
                                                (rungElement.GetCommunicationData(0) == "1" && tagOperandIndex == 5))
                                                && !tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, ZRN_STEP_AS_DATAREGISTER_SIZE))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ZRNInstructionType
                                                 && tagOperandIndex == 3
                                                 && ((zrnInstruction.Contains(EnumSupportedModesForZRN.DATAREGISTER)
                                                 && rungElement.GetCommunicationData(10) == "1") || !zrnInstruction.Contains(EnumSupportedModesForZRN.DATAREGISTER)))
                                        {
                                            // Taken for tag operand 3 when the data register mode
                                            // is unsupported, or supported with communication data
                                            // 10 at "1". A 2-register block must fit from the
                                            // address.
                                            const int ZRN_WRD_SIZE = 2;
                                            if (!tagValidator.OperandRangeCheck(operand, EnumDataTypes.NoDataType, ZRN_WRD_SIZE))
                                            {
                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG; // (errorCode equals 3)
                                            }
                                        }
                                        else if (nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_MACROUDF)
                                        {
                                            // Zero means the macro was found. The not-found paths
                                            // below set it.
                                            int macroStatus = 0;
                                            // Filled by int.TryParse, and stays 0 when the text is
                                            // not an integer.
                                            int macroID;

                                            // If the macro number operand is not an integer,
                                            // macroID stays 0 and the status is already
                                            // MACRO_ID_NOT_FOUND. The list lookups below still run
                                            // with 0 and only decide which number goes into the
                                            // message.
                                            if (!int.TryParse(rungElement.GetOperand(1).AllocationNumber, out macroID))
                                            {
                                                macroStatus = (int)EnumTagValidatorErrors.MACRO_ID_NOT_FOUND;
                                            }

                                            // A null macro list means no macro can be found, for
                                            // any operand of the element.
                                            if (userDefineMacroList == null)
                                            {
                                                macroStatus = (int)EnumTagValidatorErrors.MACRO_ID_NOT_FOUND;
                                                // nMacro keeps the external macro number so the
                                                // MACRO_ID_NOT_FOUND message further down can name
                                                // it. It is only set on the not-found paths, so the
                                                // message's number comes from the last operand that
                                                // failed here.
                                                nMacro = UserDefineMacro.ConvertToExternalNo(macroID);
                                            }
                                            else if (!userDefineMacroList.ContainsKey(macroID))
                                            {
                                                macroStatus = (int)EnumTagValidatorErrors.MACRO_ID_NOT_FOUND;
                                                nMacro = UserDefineMacro.ConvertToExternalNo(macroID);
                                            }

                                            // Both branches report the same macro status. On the
                                            // ID operand nothing else is checked, while an
                                            // argument operand goes on to the type checks only
                                            // when the macro exists.
                                            if (tagOperandIndex == 1)
                                            {
                                                if (macroStatus != 0)
                                                {
                                                    errorCode = macroStatus;
                                                }
                                            }
                                            else
                                            {
                                                if (macroStatus != 0)
                                                {
                                                    errorCode = macroStatus;
                                                }
                                                else
                                                {
                                                    EnumOperandTypes operandType;
                                                    // The type is read from the operand whose position
                                                    // equals the tag index, not from the current loop
                                                    // position.
                                                    operandType = GlobalFunctions.GetOperandType(rungElement.GetOperand(tagOperandIndex).AllocationNumber);
                                                    // Timer and counter addresses are narrowed to their
                                                    // specific timer or counter type, so they can be
                                                    // compared with the argument's declared device type.
                                                    if (operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter)
                                                    {
                                                        operandType = GlobalFunctions.GetTimerCounterType(rungElement.GetOperand(tagOperandIndex).AllocationNumber);
                                                    }

                                                    // _countMax is a placeholder for "no argument type
                                                    // found". A constant then falls into the default
                                                    // branch of the type switch below and becomes
                                                    // INVALID_OPERAND.
                                                    int argumentDeviceType = EnumUserDefinedMacroArgumentDeviceTypes._countMax;

                                                    if (macroStatus == 0)
                                                    {
                                                        // Reached only when the macro ID is in the list. The
                                                        // macro is fetched by that ID from the ladder passed
                                                        // in.
                                                        IUserDefineMacro userDefineMacro = ladder.GetUserDefineMacro(macroID);
                                                        // Tag operand 1 is the macro ID and the arguments
                                                        // start at tag operand 2, so tag index 2 maps to
                                                        // argument 0 and index 4 to argument 2. An index
                                                        // outside 0..ArgumentNum-1, or 256 and above, has no
                                                        // declared argument type and is reported as an
                                                        // invalid operand.
                                                        int argWrapper = tagOperandIndex - 2;

                                                        if ((argWrapper < 0) || (argWrapper >= userDefineMacro.ArgumentNum) || (argWrapper >= 256))
                                                        {
                                                            errorCode = (int)EnumTagValidatorErrors.INVALID_OPERAND;
                                                        }
                                                        else
                                                        {
                                                            // The declared device type for this argument
                                                            // position.
                                                            argumentDeviceType = userDefineMacro.ArgumentDeviceType[argWrapper];
                                                            // The declared type is converted to an operand type
                                                            // and compared with the operand's own type. Any
                                                            // mismatch makes the operand invalid.
                                                            if (GlobalFunctions.GetUserDefinedMacrArgumentEnumOperandTypes(argumentDeviceType) != operandType)
                                                            {
                                                                errorCode = (int)EnumTagValidatorErrors.INVALID_OPERAND;
                                                            }
                                                        }

                                                    }


                                                    if (errorCode == 0)
                                                    {
                                                        // A bit device argument is validated as BIT,
                                                        // whatever data type the rung element carries.
                                                        if (operandType == EnumOperandTypes.INDUSTRIAL)
                                                        {
                                                            // For example, an argument given as a bit device is
                                                            // validated as Bit even when the element carries a
                                                            // word type.
                                                            lDataType = EnumDataTypes.Bit;
                                                        }
                                                        else if (operandType == EnumOperandTypes.Constant)
                                                        {
                                                            switch (argumentDeviceType)
                                                            {
                                                                // A constant argument is validated with the data
                                                                // type of its declared constant kind: 16-bit
                                                                // unsigned or signed, 32-bit unsigned or signed, or
                                                                // 32-bit float.
                                                                case EnumUserDefinedMacroArgumentDeviceTypes._uint16:
                                                                    lDataType = EnumDataTypes.UnSignedBinary;
                                                                    break;
                                                                case EnumUserDefinedMacroArgumentDeviceTypes._sint16:
                                                                    lDataType = EnumDataTypes.SignedBinary;
                                                                    break;
                                                                case EnumUserDefinedMacroArgumentDeviceTypes._uint32:
                                                                    lDataType = EnumDataTypes.Double;
                                                                    break;
                                                                case EnumUserDefinedMacroArgumentDeviceTypes._sint32:
                                                                    lDataType = EnumDataTypes.Long;
                                                                    break;
                                                                case EnumUserDefinedMacroArgumentDeviceTypes._fp32:
                                                                    lDataType = EnumDataTypes.Float;
                                                                    break;
                                                                default:
                                                                    // _countMax and any other declaration that is not
                                                                    // one of the constant kinds land here.
                                                                    errorCode = (int)EnumTagValidatorErrors.INVALID_OPERAND;
                                                                    break;
                                                            }
                                                        }

                                                        int operandNumber = tagOperand.OperandNumber;
                                                        // Every macro argument after the first is validated
                                                        // as tag operand 2. Tag operand numbers above 2 are
                                                        // clamped, so argument 5 is checked with the same
                                                        // group rules as argument 1. Only the per-argument
                                                        // device type check above tells the arguments apart.
                                                        operandNumber = operandNumber > 2 ? 2 : operandNumber;
                                                        // This call replaces any errorCode set by the
                                                        // constant type switch above. The switch only
                                                        // selects lDataType for the validator.
                                                        errorCode = tagValidator.ValidateOperand(GlobalFunctions.GetCursorIDFromCoilType(nCoilType).ToString(),
                                                                                                 tagOperand.AllocationNumber, operandNumber, lDataType,
                                                                                                 tagOperand.IsRepeatChecked, tagOperand.RepeatCount);
                                                    }

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The common path. The operand is validated against
                                            // the group named by the coil type's cursor ID, with
                                            // its tag number, data type, repeat flag and width.
                                            errorCode = tagValidator.ValidateOperand(GlobalFunctions.GetCursorIDFromCoilType(nCoilType).ToString(),
                                                tagOperand.AllocationNumber, tagOperand.OperandNumber, lDataType,
                                                         tagOperand.IsRepeatChecked, tagOperand.RepeatCount);
                                        }
                                        string outputErrorMessage;
                                        // The int code is cast to EnumValidationResult and matched
                                        // against the local constants. Zero, or any code not
                                        // listed, adds nothing and leaves the result flag
                                        // unchanged.
                                        switch ((EnumValidationResult)errorCode)
                                        {
                                            case EnumTagValidatorErrors.OPERAND_SELECTION:
                                                outputErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_024");
                                                // The message names the device letter, which is the
                                                // first character of the operand.
                                                outputErrorMessage = outputErrorMessage.Replace("%c", operand[0].ToString());
                                                // One message per failing operand, after which the
                                                // iteration ends normally.
                                                AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                                break;
                                            case EnumTagValidatorErrors.MACRO_ID_NOT_FOUND:
                                                // This message uses nMacro, which is set only when
                                                // the macro was not found.
                                                outputStrObj = string.Format(resourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-defined Macro '{0}' is not registered."), nMacro);
                                                // The formatted text is stored in outputStrObj,
                                                // overwriting whatever ValidateCommunicationOperand
                                                // returned through it.
                                                AddErrorToErrorMessageHandler(outputStrObj, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                                break;
                                            case EnumTagValidatorErrors.INVALID_OPERAND:
                                                outputErrorMessage = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                                // The message names the instruction, not the failing
                                                // operand.
                                                outputErrorMessage = outputErrorMessage.Replace("%s", rungElement.GetMnemonicSymbol());
                                                AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                                break;
                                            case EnumTagValidatorErrors.CONSTANT_RANGE_FOR_TAG:
                                                outputErrorMessage = resourceManager.GetMLString("IDS_CONSTANT_OUTOF_RANGE");
                                                // The message names the instruction, not the
                                                // out-of-range value.
                                                outputErrorMessage = outputErrorMessage.Replace("%s", rungElement.GetMnemonicSymbol());
                                                AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                                break;
                                            case EnumTagValidatorErrors.INVALID_OUTPUT_RANGE_FOR_TAG:
                                                outputErrorMessage = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                                                // The operand text is substituted, so the message
                                                // shows which address failed the range check.
                                                outputErrorMessage = outputErrorMessage.Replace("%s", operand);
                                                AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                                break;
                                            case EnumTagValidatorErrors.DR_SETTING_ERROR:
                                                // This message is added without any formatting or
                                                // substitution.
                                                outputErrorMessage = resourceManager.GetMLString("IDS_EXTRA_DATAREGISTER_DISABLED");
                                                AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                                IsOperandValid = false;
                                                break;
                                        }
                                    }
                                    else if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.ConstantField &&
                                             GlobalFunctions.GetTagIndexFromOperandIndex(GlobalFunctions.GetCursorIDFromCoilType(nCoilType), operandCounter, numberOfOperands) != -1)
                                    {
                                        // A constant read back from the file (ENCO's bits) keeps the
                                        // operands after it at their tag numbers.
                                        tagOperandIndex++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                        // An empty operand still advances the tag index, except at position 0, so
                        // the following operands keep their tag numbers.
                        if (operandCounter > 0)
                        {
                            tagOperandIndex++;
                        }
                        // The index is adjusted per instruction before the switch below, so the
                        // switch sees the corrected index.
                        AdjustOperandforinstruction(ref tagOperandIndex, rungElement, operandCounter, numberOfOperands);

                        // Each empty-operand case decides whether the blank is allowed. The
                        // default case asks ValidateEmptyTag, which returns the updated result
                        // flag.
                        switch (nCoilType)
                        {
                            // For the CALL group an empty operand 0 is accepted without a message.
                            // The rules below apply from operand 1 on.
                            case (int)MnemonicList.eMnemonic.MNEMONIC_CALL:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_CALLP:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_ANST:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_CNST:
                                if (operandCounter > 0)
                                {
                                    // For CALL, CALLP, ANST and CNST, the first empty operand at
                                    // position 2 or 4 is tolerated once. A second empty operand
                                    // there, or an empty operand at any other position except 5,
                                    // is an error.
                                    if (emptyTagCounter == 0)
                                    {
                                        if (operandCounter == 2 || operandCounter == 4)
                                        {
                                            // The counter is never reset within the element, so
                                            // only the first empty operand at position 2 or 4 is
                                            // tolerated. A second one gets the message below.
                                            emptyTagCounter++;
                                            // The tolerated operand is not passed to
                                            // ValidateEmptyTag.
                                            continue;
                                        }
                                    }

                                    // Operand 5 goes through the general empty-tag check instead
                                    // of the fixed message.
                                    if (operandCounter != 5)
                                    {
                                        string message = resourceManager.GetMLString("IDS_EMPTY_TAG_ERROR");
                                        message = string.Format(message, rungElement.GetMnemonicSymbol());
                                        AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                    }
                                    else
                                    {
                                        // ValidateEmptyTag takes the current result flag and
                                        // returns the updated one, which replaces it.
                                        IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                       IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                    }
                                }
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_ICRD:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_ICWT:
                                // Empty ICRD and ICWT operands beyond the first make the result
                                // false without adding a message yet. The count drives the summary
                                // message after the loop.
                                if (operandCounter > 0)
                                {
                                    if (operandCounter == 2)
                                    {
                                        bAddErr = true;
                                    }

                                    IsOperandValid = false;
                                    emptyTagCounter++;
                                }
                                else
                                {
                                    // ICRD and ICWT operand 0 uses the general empty-tag check.
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                }

                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_MrefA:
                                // An empty MrefA operand 3 is allowed only when operand 2 is a
                                // user-defined reference. Otherwise the default D value assigned
                                // earlier would normally have filled it.
                                if (operandCounter == 3)
                                {
                                    if (GlobalFunctions.GetOperandType(rungElement.GetOperand(2).AllocationNumber) == EnumOperandTypes.UDREFERENCE)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        string message = resourceManager.GetMLString("IDS_EMPTY_TAG_ERROR");
                                        message = string.Format(message, rungElement.GetMnemonicSymbol());
                                        AddErrorToErrorMessageHandler(message, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                    }
                                }
                                else
                                {
                                    // MrefA positions other than 3 use the general empty-tag
                                    // check.
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                }

                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_EMOV:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_UTMD_UTY:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_UTMD_UTM:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_UTMD_UTD:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_UTMD_UTH:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_UTMD_UTS:
                                // These instructions need more than one communication data item.
                                // An element with one or none is a configuration error, and the
                                // empty-tag check still runs afterwards.
                                if (rungElement.GetCommunicationDataItemsInContainer() <= 1)
                                {
                                    string outputErrorMessage = string.Empty;
                                    string mnemonicSymbol = rungElement.GetMnemonicSymbol();
                                    // This case sits in the empty-operand branch, so the
                                    // configuration message is added once for every empty operand
                                    // of the element.
                                    outputErrorMessage = resourceManager.GetMLString("PARAMETERS_CONFIG_ERROR");


                                    outputErrorMessage = string.Format(outputErrorMessage, rungElement.GetMnemonicSymbol());
                                    AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_YTIMInstruction:
                                YearlyTimerConfiguration yearlyTimerConfig =
                                                   rungElement.RungElementConfiguration as YearlyTimerConfiguration;
                                // A missing yearly configuration is reported as a parameter
                                // configuration error for each empty operand.
                                if (yearlyTimerConfig == null)
                                {
                                    string outputErrorMessage = string.Empty;
                                    string mnemonicSymbol = rungElement.GetMnemonicSymbol();
                                    outputErrorMessage = resourceManager.GetMLString("PARAMETERS_CONFIG_ERROR");


                                    outputErrorMessage = string.Format(outputErrorMessage, rungElement.GetMnemonicSymbol());
                                    AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                else if (yearlyTimerConfig != null && yearlyTimerConfig.IsDataRegisterCheck == false && tagOperandIndex != 3)
                                {
                                    // With the data register option off, an empty operand advances
                                    // the tag index a second time unless it already equals 3.
                                    tagOperandIndex++;
                                }
                                // Other empty yearly operands are accepted without any check.
                                if (operandCounter == 4 || (yearlyTimerConfig != null && yearlyTimerConfig.IsDataRegisterCheck && (tagOperandIndex == 1 || tagOperandIndex == 2)))
                                {
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                  IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                }
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_WTIMInstruction:
                                // The as-cast gives null when the element carries another
                                // configuration type.
                                WeeklyTimerConfiguration weeklyTimerConfig = rungElement.RungElementConfiguration as WeeklyTimerConfiguration;
                                // Weekly timer indexes come from the operand's own Index field,
                                // not from the running counter.
                                tagOperandIndex = operandStruct.Index;
                                // A weekly timer needs at least one ON day in its first parameter
                                // set. Unless pulse output is checked, it also needs an OFF day.
                                if (weeklyTimerConfig == null || weeklyTimerConfig.WeekParameterList[0].OnSettingDay.Count == 0)
                                {
                                    string outputErrorMessage = string.Empty;
                                    string mnemonicSymbol = rungElement.GetMnemonicSymbol();
                                    outputErrorMessage = resourceManager.GetMLString("PARAMETERS_CONFIG_ERROR");


                                    outputErrorMessage = string.Format(outputErrorMessage, rungElement.GetMnemonicSymbol());
                                    AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                // This check and the one above can both fire, each adding the same
                                // message.
                                if (weeklyTimerConfig != null && !weeklyTimerConfig.IsPulseOutChecked && weeklyTimerConfig.WeekParameterList[0].OFFSettingDay.Count == 0)
                                {
                                    string outputErrorMessage = string.Empty;
                                    string mnemonicSymbol = rungElement.GetMnemonicSymbol();
                                    outputErrorMessage = resourceManager.GetMLString("PARAMETERS_CONFIG_ERROR");


                                    outputErrorMessage = string.Format(outputErrorMessage, rungElement.GetMnemonicSymbol());
                                    AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                else if (weeklyTimerConfig != null && !weeklyTimerConfig.IsDataRegisterCheck && tagOperandIndex != 3)
                                {
                                    // Reached only when the OFF-day check did not fire, so an
                                    // OFF-day error also skips this extra index step.
                                    tagOperandIndex++;
                                }
                                // As with the yearly timer, an empty operand is checked only at
                                // position 4 or at the first two tag operands in data register
                                // mode.
                                if (operandCounter == 4 || (weeklyTimerConfig != null && weeklyTimerConfig.IsDataRegisterCheck && (tagOperandIndex == 1 || tagOperandIndex == 2)))
                                {
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                  IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                }
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_ARMP:
                                // An empty ARMP operand 3 is optional. The index has advanced above (once: a second
                                // step had D1 and D2 checked as the next operands, 'ARAMP has an invalid allocation number').
                                if (operandCounter == 3 && rungElement.GetOperand(3).AllocationNumber == string.Empty)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Other empty ARMP operands use the general check.
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                }
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_DataTransfer:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_DataTransferA:
                                // Operand 1 of DataTransfer must be set, and it gets the fixed
                                // empty-tag message. Other positions use the general check.
                                if (operandCounter == 1)
                                {
                                    // The message is formatted with the mnemonic symbol.
                                    string outputErrorMessage = resourceManager.GetMLString("IDS_EMPTY_TAG_ERROR");
                                    outputErrorMessage = string.Format(outputErrorMessage, rungElement.GetMnemonicSymbol());
                                    AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                else
                                {
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                }
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_RXD:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_TXD:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_ETXD:
                            case (int)MnemonicList.eMnemonic.MNEMONIC_ERXD:
                                // Operand 1 of the user communication instructions holds the data
                                // size, and an empty size has its own message.
                                if (operandCounter == 1)
                                {
                                    string outputErrorMessage = string.Empty;
                                    string mnemonicSymbol = rungElement.GetMnemonicSymbol();
                                    // This message is added unformatted, so it does not name the
                                    // instruction.
                                    outputErrorMessage = resourceManager.GetMLString("IDS_OPERANDERROR_003");
                                    AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                                else
                                {
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                }
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_ZRNInstructionType:
                                // On FC6A models, ZRN operand 6 may be empty.
                                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && operandCounter == 6)
                                {
                                    // The empty operand is accepted without any check.
                                    continue;
                                }
                                IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_PIDAInstruction:
                                // When the PIDA setting dialog is not supported, empty PIDA
                                // operands are accepted without any check.
                                if (PLCTypeDependentInstructionUtility.SupportsInstruction((int)MnemonicList.eMnemonic.MNEMONIC_PIDASettingDialog))
                                {
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                          IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                    // In monitoring mode an invalid PIDA shows a dialog, clears
                                    // the collected messages and returns at once. The remaining
                                    // operands and the dependency pass are skipped.
                                    if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor && (!IsOperandValid))
                                    {
                                        MessageBox.Show(XMLResourceManager.Default.
                                                       GetMLString("PIDA_MONITOR_MODE_ERROR",
                                                       "PIDA instruction has invalid setting. Please check settings."),
                                                       XMLResourceManager.Default.
                                                       GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                                        // IsOperandValid is false here, so the early return
                                        // reports failure.
                                        return IsOperandValid;
                                    }
                                }
                                break;
                            case (int)MnemonicList.eMnemonic.MNEMONIC_PIDDInstruction:
                                PIDDSettings pIDDConfig = rungElement.RungElementConfiguration as PIDDSettings;
                                // Operand 7 is read whichever operand is empty. With analog input
                                // off and operand 7 empty, each empty PIDD operand repeats this
                                // check and its message.
                                OperandStruct operand = rungElement.GetOperand(7);
                                // With analog input disabled, PIDD operand 7 must be filled. The
                                // configuration cast assumes every PIDD element carries
                                // PIDDSettings.
                                if(pIDDConfig.AnalogInputEnable == false && string.IsNullOrEmpty(operand.AllocationNumber))
                                {
                                    // Monitoring mode reports through a dialog instead of the
                                    // message list, clears the list and returns false before the
                                    // other operands are checked.
                                    if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                                    {
                                        MessageBox.Show(XMLResourceManager.Default.
                                                       GetMLString("PIDD_MONITOR_MODE_ERROR",
                                                       "PIDD instruction has invalid setting. Please check settings."),
                                                       XMLResourceManager.Default.
                                                       GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                                        return false;
                                    }
                                    else
                                    {
                                        string outputErrorMessage = string.Empty;
                                        string mnemonicSymbol = rungElement.GetMnemonicSymbol();
                                        outputErrorMessage = resourceManager.GetMLString("PARAMETERS_CONFIG_ERROR");

                                        outputErrorMessage = string.Format(outputErrorMessage, rungElement.GetMnemonicSymbol());
                                        AddErrorToErrorMessageHandler(outputErrorMessage, programID, programName, startAddress, rungElement);
                                        IsOperandValid = false;
                                    }
                                }
                                // The general empty-tag check runs only when the PIDD setting
                                // dialog is supported.
                                if (PLCTypeDependentInstructionUtility.SupportsInstruction((int)MnemonicList.eMnemonic.MNEMONIC_PIDDSettingDialog))
                                {
                                    IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                    if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor && (!IsOperandValid))
                                    {
                                        MessageBox.Show(XMLResourceManager.Default.
                                                       GetMLString("PIDD_MONITOR_MODE_ERROR",
                                                       "PIDD instruction has invalid setting. Please check settings."),
                                                       XMLResourceManager.Default.
                                                       GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                                        // As with PIDA, the early return carries false and skips
                                        // the remaining operands.
                                        return IsOperandValid;
                                    }
                                }
                                break;
                            default:
                                // Instructions without their own case use ValidateEmptyTag for
                                // every empty operand, including operand 0.
                                IsOperandValid = ValidateEmptyTag(programName, programID, rungElement, startAddress,
                                                                   IsOperandValid, nCoilType, numberOfOperands, operandStruct);
                                break;
                        }
                    }
                }
                #endregion

                // The dependency pass runs only after every operand has been collected, because a
                // dependency can point at an operand later in the rung. Empty and user-defined U
                // operands are left out.
                string groupName = GlobalFunctions.GetCursorIDFromCoilType(nCoilType).ToString();
                // Walks lstOpList in collection order. The stored tag numbers, not operand
                // positions, decide which entries depend on each other.
                foreach (TagOperand tagOp in lstOpList)
                {
                    if (tagOp.AllocationNumber != string.Empty
                        && !tagOp.AllocationNumber.StartsWith("U"))
                    {
                        int errorVal;
                        // A null from GetDependentOperand means this operand group has no
                        // dependencies for the rung's data type.
                        List<int> dependentOp = ConfigurationManager.Instance.GetDependentOperand(groupName, tagOp.OperandNumber.ToString(), dataType);
                        // groupName is the coil type's cursor ID, the same group string passed to
                        // ValidateOperand in the loop.
                        if (dependentOp != null)
                        {
                            // Entries are selected by tag number from the whole list, so an entry
                            // matches itself if its own number is listed. Several entries that
                            // share a tag number, such as clamped macro arguments, are all
                            // selected. U entries are not filtered out here, so a U operand can be
                            // the dependent side.
                            List<TagOperand> filteredOp = new List<TagOperand>();

                            foreach (TagOperand op in lstOpList)
                            {
                                if (dependentOp.Contains(op.OperandNumber))
                                {
                                    filteredOp.Add(op);
                                }
                            }

                            // Each dependency failure adds its own message, so one operand can
                            // produce several errors.
                            foreach (TagOperand depTagOp in filteredOp)
                            {
                                // Each pair is checked with the element's data type, both
                                // allocation texts and both tag numbers.
                                errorVal = tagValidator.CheckDependency(groupName, dataType,
                                                                        tagOp.AllocationNumber, depTagOp.AllocationNumber,
                                                                        tagOp.OperandNumber,
                                                                        depTagOp.OperandNumber
                                                                        );
                                if (errorVal != 0)
                                {
                                    // GetErrorString turns the code into text, using the operand
                                    // text and the group name.
                                    string errorMessage = GetErrorString(errorVal, tagOp.AllocationNumber, groupName);
                                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                                    IsOperandValid = false;
                                }
                            }
                        }
                    }
                }

                // ICRD and ICWT empty operands are only counted inside the loop, and a single
                // message is written here.
                if ((nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ICRD ||
                    nCoilType == (int)MnemonicList.eMnemonic.MNEMONIC_ICWT) &&
                    emptyTagCounter > 0)
                {
                    string errorMessage = string.Empty;
                    // A single missing operand at position 2 gets the specific message from
                    // GetErrorString, and any other pattern gets the generic empty-tag message.
                    // The return value was already set to false in the loop.
                    if (bAddErr && emptyTagCounter == 1)
                    {
                        // Code 1 with empty allocation text and the symbol name selects the
                        // specific message for a missing operand 2.
                        errorMessage = GetErrorString(1, string.Empty, rungElement.GetSymbolName());
                    }
                    else
                    {
                        errorMessage = resourceManager.GetMLString("IDS_EMPTY_TAG_ERROR");
                        errorMessage = string.Format(errorMessage, rungElement.GetMnemonicSymbol());
                    }
                    // Only a message is added here, because the result flag was already cleared in
                    // the loop.
                    AddErrorToErrorMessageHandler(errorMessage, programID, programName, startAddress, rungElement);
                }
                #endregion
            }

            // One error is added per failed check, and the return value is false if any check
            // cleared IsOperandValid.
            return IsOperandValid;
        }

        // Names this part gives to tag validation results and to user macro argument device types.
        static class EnumTagValidatorErrors
        {
            /// <summary>
            /// These fields are constants of type EnumValidationResult, so the result switch can
            /// use them as case labels after casting the integer code. The (int) casts on error
            /// assignments turn them back into codes.
            /// </summary>
            public const EnumValidationResult INVALID_OUTPUT_RANGE_FOR_TAG = EnumValidationResult.AllocationNumberRange,
                INVALID_OPERAND = EnumValidationResult.AllocationNumberInvalid, MACRO_ID_NOT_FOUND = EnumValidationResult.MacroIdNotFound,
                OPEN_NET_INVALID_OPERANDS = EnumValidationResult.OperandError,
                OPEN_NET_S2_LESSTHAN_S1 = EnumValidationResult.RightOperandNotGreaterThanLeftOperand,
                OPERAND_SELECTION = EnumValidationResult.AllocationNumberTypeCharacterInvalid,
                CONSTANT_RANGE_FOR_TAG = EnumValidationResult.OperandInvalidInInstructionStep,
                DR_SETTING_ERROR = EnumValidationResult.ExtraDataRegistersFC5ADataType;
        }
        /// <summary>
        /// Integer constants naming UmacroDeviceType values. The constant-type switch uses the
        /// first five as case labels, and _countMax marks an argument whose declared type was not
        /// found.
        /// </summary>
        static class EnumUserDefinedMacroArgumentDeviceTypes
        {
            public const int _uint16 = WindLDR.Globals.Constants.UmacroDeviceType.ConstantWord, _sint16 = WindLDR.Globals.Constants.UmacroDeviceType.ConstantInteger,
                _uint32 = WindLDR.Globals.Constants.UmacroDeviceType.ConstantDoubleW, _sint32 = WindLDR.Globals.Constants.UmacroDeviceType.ConstantLong,
                _fp32 = WindLDR.Globals.Constants.UmacroDeviceType.ConstantFloat, _countMax = WindLDR.Globals.Constants.UmacroDeviceType.Error;
        }
    }
}
