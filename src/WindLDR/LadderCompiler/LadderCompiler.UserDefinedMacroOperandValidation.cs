/*
 * Checks every operand of every element on one rung of a user-defined macro program, after putting
 * the operands supplied by the call in place of the macro's A-numbered argument placeholders. For
 * each element it walks the operands in order and maps each operand number to the tag index the
 * validator expects, with per-instruction remapping. It resolves argument placeholders through the
 * argument dictionary and runs range, data-type and operand checks through the shared TagValidator
 * singleton. After an element's last operand it checks dependencies between the collected
 * operands, and after the operand loop it applies value rules that span operands for UDT/UDTS and
 * SortAsc. Each failure adds an Error to the current message list and clears the returned flag,
 * and checking carries on so every problem on the rung is reported.
 */
using CommonInterfaces;
using System;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.CommonInterfaces.LadderCompiler;
using System.Collections.Generic;
using WindLDR.TagManager;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        /// <summary>
        /// Returns true only when no error was added for this rung. umacroArgList maps names such
        /// as "A1" and "A2" to the operand text supplied by the macro call. externalMacroNo appears
        /// only in message text. argDeviceType, indexed by argument number minus one, gives each
        /// argument's declared device type and is consulted only when the substituted operand is a
        /// DIGIT constant.
        /// </summary>
        private bool ValidateOperandForUmacro(IProgram umacroProgram, int umacroRungIndex, Dictionary<string, string> umacroArgList, int externalMacroNo, int[] argDeviceType)
        {
            // Every range and type check below goes through this singleton; the branches that
            // write TagValidator.Instance reach the same object.
            TagValidator tagValidator = TagValidator.Instance;
            IRung umacroRung = umacroProgram.GetRung(umacroRungIndex);
            // The flag starts true and is only ever set to false. An error on one operand or
            // element does not stop checking of later ones.
            bool validateFlag = true;
            for (int rungElementIndex = 0; rungElementIndex < umacroRung.GetRungElementCount(); rungElementIndex++)
            {
                IRungElement rungElement = umacroRung.GetRungElement(rungElementIndex);
                // acn is the element's cursor ID in string form, the key most validator calls use
                // to look up per-instruction operand rules. It is computed once per element.
                string acn = GlobalFunctions.GetCursorIDFromCoilType(rungElement.GetCoilType()).ToString();
                // operandIndex is the tag index passed to the validator. It is reset for each
                // element but not for each operand, so PID, CVDT, FunctionBlock and JVM read the
                // value it carried from earlier operands.
                int operandIndex = 0;
                // rungElementOperands collects every non-empty operand, substituted if it was an
                // argument, so the dependency pass after the last operand can compare them.
                // rungElementArgument records which argument name each operand number came from,
                // for use in error text.
                List<TagOperandEx> rungElementOperands = new List<TagOperandEx>();
                Dictionary<int, string> rungElementArgument = new Dictionary<int, string>();
                // The element's last operand, at noOfOperands - 1, is where the repeat count is
                // read from when repeat is enabled.
                int noOfOperands = rungElement.GetNoOfOperands();
                for (int operandNo = 0; operandNo < noOfOperands; operandNo++)
                {
                    int coilType = rungElement.GetCoilType();
                    int valueErrorType = 0;
                    string allocationNumber = rungElement.GetOperand(operandNo).AllocationNumber;
                    EnumDataTypes dataType = rungElement.DataType;
                    // repeatFlag and repeatCount are read per operand. When the repeat flag is on,
                    // repeatCount is replaced just below by the value parsed from the element's
                    // last operand.
                    bool repeatFlag = rungElement.GetRepeatFlag(operandNo);
                    int repeatCount = rungElement.GetRepeatCount(operandNo);

                    // The repeat check applies only to operands that support repeat and have it
                    // switched on. If the last operand is empty or not a decimal integer, an error
                    // saying REP of this instruction is not configured is added. Because this runs
                    // once per operand, each repeat-enabled operand adds its own copy of the
                    // error.
                    if (rungElement.HasRepeatFlag(operandNo))
                    {
                        if (rungElement.GetRepeatFlag(operandNo))
                        {
                            bool convertableToInt = false;
                            if (!rungElement.GetOperand(noOfOperands - 1).AllocationNumber.Equals(string.Empty))
                            {
                                // On success TryParse overwrites repeatCount, so "4" gives 4. On
                                // failure repeatCount becomes 0 and convertableToInt is set true,
                                // which here marks the count as unusable and triggers the error
                                // below.
                                if (!int.TryParse(rungElement.GetOperand(noOfOperands - 1).AllocationNumber, out repeatCount))
                                {
                                    convertableToInt = true;
                                }
                            }
                            else
                            {
                                convertableToInt = true;
                            }

                            if (convertableToInt)
                            {
                                string errorMessage = resourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_01", "The {0} of {1} is not configured yet.");
                                errorMessage = String.Format(errorMessage, "REP", rungElement.GetInstructionName());
                                string UMacroName = string.Empty;
                                // The display name is looked up only when the program ID is a
                                // user-defined macro number. Otherwise the error carries an empty
                                // program name. Every error built in this method follows the same
                                // pattern.
                                if (UserDefineMacro.IsUserDefineMacroNo(umacroProgram.ID))
                                {
                                    UMacroName = ladderProgram.UserDefineMacroInfoList[umacroProgram.ID];
                                }
                                // Each error records program ID, rung index, the element's start
                                // position and its ID, so the message list can locate the
                                // offending element.
                                IError error = new Error();
                                error.ProgramName = UMacroName;
                                error.ProgramID = umacroProgram.ID;
                                error.ErrorMessage = errorMessage;
                                error.RungIndex = umacroRung.RungIndex;
                                error.ErrorPositionOnRung = rungElement.StartPosition;
                                error.RungElementID = rungElement.ID;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                validateFlag = false;
                            }
                        }
                    }

                    // Empty operand slots are skipped without validation and are not collected.
                    // For operand 0 the running index stays where it is; for later operands it
                    // still advances, so it keeps pace with slot positions.
                    if (string.IsNullOrEmpty(allocationNumber))
                    {
                        if (operandNo != 0)
                        {
                            operandIndex++;
                        }
                        continue;
                    }

                    // When no case below overwrites it, this running count becomes a 1-based
                    // position. If operand 0 is filled, operand 0 gives 1 and operand 1 gives 2.
                    // If operand 0 is empty, operand 1 gives 1.
                    operandIndex++;
                    // cursorID, the integer form of acn, feeds the table lookups and a few
                    // ValidateOperand calls. Both come from the same coil type.
                    int cursorID = GlobalFunctions.GetCursorIDFromCoilType(coilType);

                    // Translates the operand number into the validator's tag index for each
                    // instruction. A case that uses continue drops the operand entirely: it is not
                    // validated, not collected, and if it is the last operand the dependency pass
                    // for the element does not run.
                    switch (coilType)
                    {
                        case (int)GlobalConstants.CursorIdentification.MacroOperation:
                            // MacroOperation uses the table mapping. Operand 5 is then forced to
                            // tag index 3 when MacroStartingType is 0 and to 7 otherwise.
                            operandIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorID, operandNo, rungElement.GetNoOfOperands());
                            if (operandNo == 5)
                            {
                                operandIndex = rungElement.MacroStartingType == 0 ? 3 : 7;
                            }
                            break;
                        case (int)GlobalConstants.CursorIdentification.JumpMainRoutineCall:
                        case (int)GlobalConstants.CursorIdentification.JumpSubRoutineCall:
                            // For jump calls, operand 0 holds a label type parsed with
                            // Convert.ToInt32. Non-numeric text throws a FormatException, while
                            // null gives 0. With label type 1, operand n maps to n + 3, so operand
                            // 1 maps to 4. Otherwise the running count is kept.
                            int labelType = Convert.ToInt32(rungElement.GetOperand(0).AllocationNumber);
                            if (labelType == 1)
                            {
                                operandIndex = operandNo + 3;
                            }
                            break;
                        case (int)GlobalConstants.CursorIdentification.BreakCmd:
                            // BreakCmd shifts every operand by 3 when operand 0 reads "XOR", so
                            // operand 1 maps to 4. Otherwise it uses the 0-based operand number
                            // directly.
                            if (GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)).Equals("XOR"))
                            {
                                operandIndex = operandNo + 3;
                            }
                            else
                            {
                                operandIndex = operandNo;
                            }
                            break;

                        case (int)GlobalConstants.CursorIdentification.PIDCmd:
                        case (int)GlobalConstants.CursorIdentification.PIDCmdEx:
                            // PID skips one tag index depending on operand 0's field type. With
                            // PIDOperand, operand 0 reaches index 1, is bumped to 2, and operand 1
                            // then lands on 3. The extra step carries to every later operand
                            // because the running count continues from it.
                            if (operandIndex == 1 && rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.PIDOperand)
                            {
                                operandIndex++;
                            }
                            else if (operandIndex == 2 && rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.PIDOperandForTag)
                            {
                                operandIndex++;
                            }
                            // For PID the repeat count is halved with integer division, so 6
                            // becomes 3 and 5 becomes 2.
                            if (repeatCount > 0)
                            {
                                repeatCount /= 2;
                            }
                            break;

                        case (int)GlobalConstants.CursorIdentification.CVDT:
                            // CVDT reads the operand's data symbol using the running 1-based count
                            // before switching operandIndex to the 0-based operand number. The
                            // order of these two lines decides which symbol is read.
                            dataType = ((CVDT)rungElement).GetOperandDataSymbol(operandIndex);
                            operandIndex = operandNo;
                            break;

                        case (int)GlobalConstants.CursorIdentification.FunctionBlock:
                            // FunctionBlock validates tag index 3 as Bit, whatever the element's
                            // own data type is.
                            if (operandIndex == 3)
                            {
                                dataType = EnumDataTypes.Bit;
                            }
                            break;

                        case (int)GlobalConstants.CursorIdentification.JVMAdd:
                        case (int)GlobalConstants.CursorIdentification.JVMRemove:
                            // JVMAdd and JVMRemove drop operands whose running index has reached
                            // 4. Operands below that use the operand number as the tag index.
                            if (operandIndex >= 4)
                            {
                                continue;
                            }
                            operandIndex = operandNo;
                            break;

                        case (int)GlobalConstants.CursorIdentification.YearlyTimer:
                            // The as cast yields null for any other configuration type. In that
                            // case, and when the data register option is on, the running count is
                            // kept as the tag index.
                            YearlyTimerConfiguration yearlyTimerConfiguration = rungElement.RungElementConfiguration as YearlyTimerConfiguration;
                            // When the timer does not use a data register, only operand 4 is
                            // checked, and it is mapped to tag index 4.
                            if (yearlyTimerConfiguration != null && !yearlyTimerConfiguration.IsDataRegisterCheck && operandNo != 4)
                            {
                                continue;
                            }
                            else if (yearlyTimerConfiguration != null && !yearlyTimerConfiguration.IsDataRegisterCheck)
                            {
                                operandIndex = 4;
                            }
                            break;

                        case (int)GlobalConstants.CursorIdentification.WeeklyTimer:
                            WeeklyTimerConfiguration weeklyTimerConfiguration = rungElement.RungElementConfiguration as WeeklyTimerConfiguration;
                            // WeeklyTimer follows the same rule as YearlyTimer. Without the data
                            // register option only operand 4 is checked, at tag index 4, and other
                            // operands are dropped.
                            if (weeklyTimerConfiguration != null && !weeklyTimerConfiguration.IsDataRegisterCheck && operandNo != 4)
                            {
                                continue;
                            }
                            else if (weeklyTimerConfiguration != null && !weeklyTimerConfiguration.IsDataRegisterCheck)
                            {
                                operandIndex = 4;
                            }
                            break;
                        case (int)GlobalConstants.CursorIdentification.OPCUAServer:
                            // OPCUAServer maps operand 4 to tag index 5 and every other operand to
                            // its own number.
                            if (operandNo == 4)
                            {
                                operandIndex = 5;
                            }
                            else
                            {
                                operandIndex = operandNo;
                            }
                            break;

                        default:
                            // The table lookup returns -1 when it has no mapping, and the operand
                            // then falls back to tag index 1.
                            operandIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorID, operandNo, rungElement.GetNoOfOperands());
                            if (operandIndex == -1)
                            {
                                operandIndex = 1;
                            }
                            break;
                    }

                    // Only operands that both classifiers report as macro arguments are
                    // substituted and checked here. Anything else is collected as written further
                    // down and is not validated by this method except in the dependency pass.
                    if (GlobalFunctions.GetOperandType(allocationNumber) ==
                        EnumOperandTypes.UmacroArgument &&
                        GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber) ==
                        EnumOperandTypes.UmacroArgument)
                    {
                        // The argument number becomes the dictionary key, so argument 3 looks up
                        // "A3". If the call did not supply that key, the operand is neither
                        // validated nor collected and no error is raised for it.
                        int argNo = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                        string argName = string.Format("A{0}", argNo);
                        if (umacroArgList.ContainsKey(argName))
                        {
                            string operandUsedInMacro = umacroArgList[argName];
                            rungElementArgument.Add(operandNo, argName);
                            // The collected entry holds the substituted operand, so the dependency
                            // pass compares the devices actually passed in rather than the
                            // placeholders.
                            TagOperandEx tmp = new TagOperandEx(operandIndex, operandUsedInMacro, repeatFlag, repeatCount, operandNo);
                            rungElementOperands.Add(tmp);
                            // This chain handles instructions that use a block of consecutive
                            // registers from the substituted address. Each branch computes the
                            // block size and asks OperandRangeCheck whether the block fits,
                            // setting DREndAdress if not. Only the first matching branch runs, and
                            // most of them skip the general ValidateOperand call.
                            if (coilType == (int)GlobalConstants.CursorIdentification.COMOpen && operandIndex == 5 && operandUsedInMacro.StartsWith("D"))
                            {
                                // COMOpen at tag index 5 reads a count from communication data
                                // item 2 and needs 2 + 6 × count registers. A count of 3 needs 20.
                                int count = Convert.ToInt32(rungElement.GetCommunicationData(2));
                                uint resource = Convert.ToUInt32(2 + 6 * count);
                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.MailReceive && operandIndex == 2 && operandUsedInMacro.StartsWith("D"))
                            {
                                // MailReceive at tag index 2 takes a byte count from operand 3 as
                                // written and needs half of it rounded up. 7 gives 3 + 1 = 4
                                // registers, and 8 gives 4.
                                string Data_Hleg = rungElement.GetOperand(3).AllocationNumber;
                                uint resource1 = Convert.ToUInt32(Convert.ToInt32(Data_Hleg) / 2);
                                if (Convert.ToInt32(Data_Hleg) % 2 == 1)
                                {
                                    resource1 = resource1 + 1;
                                }
                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource1))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.COMOpen && operandIndex == 1 && operandUsedInMacro.StartsWith("D"))
                            {
                                // COMOpen at tag index 1 needs one register when communication
                                // data item 4 is 0 and two otherwise. Only when the block fits
                                // does the general validation run as well.
                                uint resource = Convert.ToUInt32((Convert.ToInt32(rungElement.GetCommunicationData(4)) == 0) ? 1 : 2);

                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                                else
                                {
                                    valueErrorType = tagValidator.ValidateOperand(cursorID.ToString(), operandUsedInMacro, operandIndex, dataType, repeatFlag, repeatCount);

                                }
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.ARAMP && operandIndex == 1 && operandUsedInMacro.StartsWith("D"))
                            {
                                // ARAMP needs 2 + 8 × NoOfSteps registers, so 4 steps need 34. The
                                // explicit cast requires the configuration to be an
                                // ARAMPConfiguration.
                                int noOfSteps = ((ARAMPConfiguration)rungElement.RungElementConfiguration).NoOfSteps;
                                uint resource = Convert.ToUInt32(2 + 8 * noOfSteps);
                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.COMLoopBack && operandIndex == 5 && operandUsedInMacro.StartsWith("D"))
                            {
                                // COMLoopBack uses the same 2 + 6 × count rule as COMOpen, with
                                // the count taken from communication data item 3.
                                int count = Convert.ToInt32(rungElement.GetCommunicationData(3));
                                uint resource = Convert.ToUInt32(2 + 6 * count);
                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.PRINTF && operandIndex == 1 && operandUsedInMacro.StartsWith("D"))
                            {
                                // PRINTF checks a fixed block of 40 registers for a D operand at
                                // tag index 1. The next branch checks 16 for an M operand at tag
                                // index 3.
                                uint resource = 40;
                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.PRINTF && operandIndex == 3 && operandUsedInMacro.StartsWith("M"))
                            {
                                uint resource = 16;
                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.NSET && operandIndex == 2)
                            {
                                uint resource = 1;
                                // NSET treats all but two operands as values, so n_B is the
                                // operand count minus 2. Double and Long need two registers per
                                // value, while Bit and Word need one. With 6 operands and Long,
                                // n_B is 4 and the block is 8. Other types check a single
                                // register. The general validation runs only if the range fits.
                                int n_B = rungElement.GetNoOfOperands() - 2;
                                switch (dataType)
                                {
                                    case EnumDataTypes.Double:
                                    case EnumDataTypes.Long:
                                        resource = Convert.ToUInt32(2 * n_B);
                                        break;
                                    case EnumDataTypes.Bit:
                                    case EnumDataTypes.Word:
                                        resource = Convert.ToUInt32(n_B);
                                        break;
                                    default:
                                        break;
                                }
                                if (!tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }

                                if (valueErrorType == 0)
                                    valueErrorType = tagValidator.ValidateOperand(acn, operandUsedInMacro, operandIndex, dataType, repeatFlag, repeatCount);

                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.ModbusMasterRW && operandIndex == 2)
                            {
                                var register = rungElement.GetOperand(0).AllocationNumber;
                                // ModbusMasterRW reads the last character of operand 0 as a digit
                                // and adds 4, so an operand ending in "2" needs 6 registers. A
                                // non-digit last character makes Convert.ToInt32 throw.
                                int resource = Convert.ToInt32(register.Substring(register.Length - 1)) + 4;
                                if (!WindLDR.TagManager.TagValidator.Instance.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, (uint)resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }

                                if (valueErrorType == 0)
                                    valueErrorType = tagValidator.ValidateOperand(acn, operandUsedInMacro, operandIndex, dataType, repeatFlag, repeatCount);
                            }
                            else if (coilType == (int)GlobalConstants.CursorIdentification.ModbusMasterFunctions && (operandIndex == 1 || operandIndex == 2))
                            {
                                // ModbusMasterFunctions checks 4 registers at tag index 1. At tag
                                // index 2 it checks as many as the last digit of operand 0. This
                                // branch never calls ValidateOperand.
                                int resource = 1;
                                if (operandIndex == 1)
                                {
                                    resource = 4;
                                }
                                else if (operandIndex == 2)
                                {
                                    var register = rungElement.GetOperand(0).AllocationNumber;
                                    resource = Convert.ToInt32(register.Substring(register.Length - 1));
                                }

                                if (!WindLDR.TagManager.TagValidator.Instance.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, (uint)resource))
                                {
                                    valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                }
                            }
                            else
                            {
                                // In the general branch, some instructions get an extra check
                                // first. Then the substituted operand's kind decides the data
                                // type, and ValidateOperand runs only if nothing has failed.
                                if (coilType == (int)GlobalConstants.CursorIdentification.PulseOutput)
                                {
                                    if (operandIndex == 2 || operandIndex == 3)
                                    {
                                        // PulseOutput accepts a DIGIT constant of exactly 10000 at
                                        // tag index 2 or 3 and skips every further check for that
                                        // operand. The continue also leaves it out of the
                                        // collected operands.
                                        if (GlobalFunctions.GetOperandType(operandUsedInMacro) == EnumOperandTypes.DIGIT &&
                                            GlobalFunctions.GetAllocationNumberValue(operandUsedInMacro) == 10000)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                else if (coilType == (int)GlobalConstants.CursorIdentification.StringConvert)
                                {
                                    // StringConvert clears the data type, so the general
                                    // validation does not hold the operand to the element's data
                                    // type.
                                    dataType = EnumDataTypes.NoDataType;
                                }
                                else if (coilType == (int)GlobalConstants.CursorIdentification.ArrayTable && operandIndex == 3)
                                {
                                    // ArrayTable at tag index 3 needs rows × columns + 2
                                    // registers, so 3 rows and 4 columns need 14. The rows and
                                    // columns come from operands 1 and 2, which may themselves be
                                    // arguments. The resolver substitutes an argument, keeps a
                                    // DIGIT as written, and returns an empty string for anything
                                    // else, which then fails TryParse and sets code 12.
                                    Func<string, string> resolveOperand = (string tmpAllocationNumber) =>
                                    {
                                        string resolvedOperand = string.Empty;
                                        EnumOperandTypes tmpOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(tmpAllocationNumber);
                                        if (tmpOperandType == EnumOperandTypes.UmacroArgument)
                                        {
                                            string tmpArgName = string.Format("A{0}", GlobalFunctions.GetAllocationNumberValue(tmpAllocationNumber));
                                            if (umacroArgList.ContainsKey(tmpArgName))
                                            {
                                                resolvedOperand = umacroArgList[tmpArgName];
                                            }
                                        }
                                        else if (tmpOperandType == EnumOperandTypes.DIGIT)
                                        {
                                            resolvedOperand = tmpAllocationNumber;
                                        }
                                        return resolvedOperand;
                                    };
                                    string rowText = resolveOperand(rungElement.GetOperand(1).AllocationNumber);
                                    string columnText = resolveOperand(rungElement.GetOperand(2).AllocationNumber);
                                    int rows, columns;
                                    if (!int.TryParse(rowText, out rows))
                                    {
                                        valueErrorType = 12;
                                    }
                                    if (!int.TryParse(columnText, out columns))
                                    {
                                        valueErrorType = 12;
                                    }
                                    if (valueErrorType == 0)
                                    {
                                        int resource = rows * columns + 2;
                                        if (!WindLDR.TagManager.TagValidator.Instance.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, (uint)resource))
                                        {
                                            valueErrorType = (int)WindLDR.Globals.GlobalConstants.ValueError.DREndAdress;
                                        }
                                    }
                                }
                                else if (coilType == (int)GlobalConstants.CursorIdentification.StringMove)
                                {
                                    // StringMove at tag index 2 reads the byte count from operand
                                    // 1 as written, not substituted. It rejects a substituted
                                    // operand of one character or less before computing an end
                                    // address.
                                    if (operandIndex == 2)
                                    {
                                        int byteCount;
                                        if (!int.TryParse(rungElement.GetOperand(1).AllocationNumber, out byteCount))
                                        {
                                            valueErrorType = 12;
                                        }
                                        else if (operandUsedInMacro.Length <= 1)
                                        {
                                            valueErrorType = 12;
                                        }
                                        else
                                        {
                                            // The end address is start + ceil(bytes / 2) − 1,
                                            // formatted to four digits with a D prefix. D0100 with
                                            // 5 bytes gives 100 + 2 + 1 − 1 = 102, that is D0102,
                                            // which must come back from the PLC range check as 1.
                                            string endAddress = (GlobalFunctions.GetAllocationNumberValue(operandUsedInMacro) + byteCount / 2 + byteCount % 2 - 1).ToString("0000");
                                            endAddress = endAddress.Insert(0, "D");
                                            if (WindLDR.TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref endAddress) != 1)
                                            {
                                                valueErrorType = 12;
                                            }
                                        }
                                    }
                                }
                                else if (coilType == (int)GlobalConstants.CursorIdentification.DataLog)
                                {
                                    if (operandIndex == 1)
                                    {
                                        // DataLog at tag index 1 checks that the operand seven
                                        // positions after the substituted one is still inside the
                                        // current PLC's range.
                                        string lastAddress = GlobalFunctions.IncrementOperand(operandUsedInMacro, 7);
                                        if (WindLDR.TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref lastAddress) != 1)
                                        {
                                            valueErrorType = 12;
                                        }
                                    }
                                }
                                else if (coilType == (int)GlobalConstants.CursorIdentification.OPCUAServer)
                                {
                                    // OPCUAServer reads a control code from communication data
                                    // item 10. Code "0" at tag index 5 checks 4 registers, and
                                    // code "1" at tag index 3 checks 2. Every other combination
                                    // does no range check here.
                                    string controlCode = rungElement.GetCommunicationData(10);
                                    uint resource = 0;
                                    bool checkRange = false;
                                    if (controlCode == "0" && operandIndex == 5)
                                    {
                                        resource = 4;
                                        checkRange = true;
                                    }
                                    else if (controlCode == "1" && operandIndex == 3)
                                    {
                                        resource = 2;
                                        checkRange = true;
                                    }
                                    if (checkRange && !tagValidator.OperandRangeCheck(operandUsedInMacro, EnumDataTypes.NoDataType, resource))
                                    {
                                        valueErrorType = 12;
                                    }
                                }
                                else if (coilType == (int)GlobalConstants.CursorIdentification.IOREF)
                                {
                                    // IOREF has its own validator, and any non-zero result becomes
                                    // code 12.
                                    if (tagValidator.ValidateOperandOfIOREF(cursorID.ToString(), EnumDataTypes.NoDataType, operandUsedInMacro) != 0)
                                    {
                                        valueErrorType = 12;
                                    }
                                }

                                // This part runs even when an instruction check above has already
                                // set an error. Timer and counter operands are refined to their
                                // specific kind before the data type is chosen.
                                EnumOperandTypes operType = GlobalFunctions.GetOperandType(operandUsedInMacro);
                                if (operType == EnumOperandTypes.Timer ||
                                    operType == EnumOperandTypes.Counter)
                                {
                                    operType = GlobalFunctions.GetTimerCounterType(operandUsedInMacro);
                                }

                                // A Constant clears the data type, so it is not held to the
                                // element's data type.
                                if (operType == EnumOperandTypes.Constant)
                                {
                                    dataType = EnumDataTypes.NoDataType;
                                }
                                else if (operType == EnumOperandTypes.DIGIT)
                                {
                                    // For a DIGIT, the expected type comes from the argument's
                                    // declared device type. An argument number outside
                                    // argDeviceType, or an unknown device type, sets code 1. DWord
                                    // and UDInt both map to Double, and DInt maps to Long.
                                    int index = argNo - 1;
                                    if (index < 0 || index >= argDeviceType.Length)
                                    {
                                        valueErrorType = 1;
                                    }
                                    else
                                    {
                                        switch (argDeviceType[argNo - 1])
                                        {
                                            case (int)GlobalConstants.OperandType.Bit:
                                                dataType = EnumDataTypes.Bit;
                                                break;
                                            case (int)GlobalConstants.OperandType.Word:
                                                dataType = EnumDataTypes.Word;
                                                break;
                                            case (int)GlobalConstants.OperandType.DWord:
                                                dataType = EnumDataTypes.Double;
                                                break;
                                            case (int)GlobalConstants.OperandType.UDInt:
                                                dataType = EnumDataTypes.Double;
                                                break;
                                            case (int)GlobalConstants.OperandType.DInt:
                                                dataType = EnumDataTypes.Long;
                                                break;
                                            default:
                                                valueErrorType = 1;
                                                break;
                                        }
                                    }
                                    // The declared type is then compared with the type the
                                    // validator expects at this tag index, with ArrayTable indexes
                                    // 2 and 3 forced to Bit. A mismatch among Bit, Word, Double
                                    // and Long sets code 12, even over an earlier code 1. An
                                    // argument declared Word where Double is expected fails.
                                    EnumDataTypes currentDataType = TagValidator.GetDataTypeFromOperand(acn.ToString(), operandIndex, EnumDataTypes.NoDataType);
                                    if (coilType == (int)GlobalConstants.CursorIdentification.ArrayTable)
                                    {
                                        if (operandIndex == 2 || operandIndex == 3)
                                        {
                                            currentDataType = EnumDataTypes.Bit;
                                        }
                                    }

                                    switch (currentDataType)
                                    {
                                        case EnumDataTypes.Bit:
                                        case EnumDataTypes.Word:
                                        case EnumDataTypes.Double:
                                        case EnumDataTypes.Long:
                                            if (currentDataType != dataType)
                                            {
                                                valueErrorType = 12;
                                            }
                                            break;

                                        default:
                                            break;
                                    }
                                }
                                // The general check runs only when nothing has failed so far,
                                // using acn and the data type as adjusted above.
                                if (valueErrorType == 0)
                                    valueErrorType = tagValidator.ValidateOperand(acn, operandUsedInMacro, operandIndex, dataType, repeatFlag, repeatCount);
                            }

                            // Any non-zero code adds one message naming the substituted operand,
                            // the argument name and the external macro number.
                            if (valueErrorType != 0)
                            {
                                string errorMessage = resourceManager.GetMLString(
                                        "UMACRO_ERROR_MSG_2",
                                        "'{0}' is invalid as '{1}' of User-defined Macro '{2}'.");
                                errorMessage = String.Format(errorMessage, operandUsedInMacro, argName, externalMacroNo);
                                string UMacroName = string.Empty;
                                if (UserDefineMacro.IsUserDefineMacroNo(umacroProgram.ID))
                                {
                                    UMacroName = ladderProgram.UserDefineMacroInfoList[umacroProgram.ID];
                                }
                                IError error = new Error();
                                error.ProgramName = UMacroName;
                                error.ProgramID = umacroProgram.ID;
                                error.ErrorMessage = errorMessage;
                                error.RungIndex = umacroRung.RungIndex;
                                error.ErrorPositionOnRung = rungElement.StartPosition;
                                error.RungElementID = rungElement.ID;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                validateFlag = false;
                            }
                        }
                    }
                    else
                    {
                        // An operand that is not an argument is collected as written, so it still
                        // takes part in the dependency pass.
                        TagOperandEx tmp = new TagOperandEx(operandIndex, allocationNumber, repeatFlag, repeatCount, operandNo);
                        rungElementOperands.Add(tmp);
                    }

                    // The dependency pass runs once per element, after the last operand, and only
                    // if that last operand raised no error. For each collected operand the
                    // validator lists the operand numbers it depends on. Each matching collected
                    // operand is then checked against it with CheckDependency, using the data type
                    // left by the last operand.
                    if (operandNo == rungElement.GetNoOfOperands() - 1 && valueErrorType == 0)
                    {
                        foreach (TagOperandEx rungOperand in rungElementOperands)
                        {
                            List<int> dependentOperands = tagValidator.GetDependentOperandList(acn, rungOperand.OperandNumber.ToString(), dataType);
                            if (dependentOperands != null)
                            {
                                List<TagOperandEx> rungDependentOperands = new List<TagOperandEx>();
                                foreach (TagOperandEx rungTmpOperand in rungElementOperands)
                                {
                                    if (dependentOperands.Contains(rungTmpOperand.OperandNumber))
                                    {
                                        rungDependentOperands.Add(rungTmpOperand);
                                    }
                                }
                                foreach (TagOperandEx rungTmpOperand in rungDependentOperands)
                                {
                                    if (tagValidator.CheckDependency(acn, dataType, rungOperand.AllocationNumber, rungTmpOperand.AllocationNumber, rungOperand.OperandNumber, rungTmpOperand.OperandNumber) != (int)WindLDR.Globals.GlobalConstants.ValueError.Normal)
                                    {
                                        string errorMessage = string.Empty;
                                        // When the failing operand is recorded as coming from an
                                        // argument, the message names that argument and the macro
                                        // number. Otherwise the message reports an invalid device
                                        // address.
                                        if (rungElementArgument.ContainsKey(rungOperand.operandIndex))
                                        {
                                            errorMessage = resourceManager.GetMLString(
                                                    "UMACRO_ERROR_MSG_2",
                                                    "'{0}' is invalid as '{1}' of User-defined Macro '{2}'.");
                                            errorMessage = String.Format(errorMessage, rungOperand.AllocationNumber, rungElementArgument[rungOperand.operandIndex], externalMacroNo);
                                        }
                                        else
                                        {
                                            errorMessage = resourceManager.GetMLString(
                                                            "DR_CONFIGUREE_MAIL_SETTINGS_ERROR2",
                                                            "Device address '{0}' is not valid for the selected PLC.");
                                            errorMessage = String.Format(errorMessage, rungOperand.AllocationNumber);
                                        }
                                        string UMacroName = string.Empty;
                                        if (UserDefineMacro.IsUserDefineMacroNo(umacroProgram.ID))
                                        {
                                            UMacroName = ladderProgram.UserDefineMacroInfoList[umacroProgram.ID];
                                        }
                                        IError error = new Error();
                                        error.ProgramName = UMacroName;
                                        error.ProgramID = umacroProgram.ID;
                                        error.ErrorMessage = errorMessage;
                                        error.RungIndex = umacroRung.RungIndex;
                                        error.ErrorPositionOnRung = rungElement.StartPosition;
                                        error.RungElementID = rungElement.ID;
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                        validateFlag = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // UDT and UDTS with more than three operands compare operands 3 and 4 after
                // substituting arguments. The rule applies only when operand 3 is not a valid
                // allocation number and both operands are DIGIT constants.
                if (rungElement.GetCoilType() == (int)GlobalConstants.CursorIdentification.UDT ||
                    rungElement.GetCoilType() == (int)GlobalConstants.CursorIdentification.UDTS)
                {
                    if (rungElement.GetNoOfOperands() > 3)
                    {
                        string Tn = rungElement.GetOperand(3).AllocationNumber;
                        string Tb = rungElement.GetOperand(4).AllocationNumber;
                        if (EnumOperandTypes.UmacroArgument == GlobalFunctions.GetOperandType(Tn))
                        {
                            string argName = string.Format("A{0}", GlobalFunctions.GetAllocationNumberValue(Tn));
                            if (umacroArgList.ContainsKey(argName))
                            {
                                Tn = umacroArgList[argName];
                            }
                        }
                        if (EnumOperandTypes.UmacroArgument == GlobalFunctions.GetOperandType(Tb))
                        {
                            string argName = string.Format("A{0}", GlobalFunctions.GetAllocationNumberValue(Tb));
                            if (umacroArgList.ContainsKey(argName))
                            {
                                Tb = umacroArgList[argName];
                            }
                        }

                        if (!GlobalFunctions.IsValidAllocationNumber(Tn))
                        {
                            EnumOperandTypes UDT_OT_TN = GlobalFunctions.GetOperandType(Tn);
                            EnumOperandTypes UDT_OT_TB = GlobalFunctions.GetOperandType(Tb);
                            if (EnumOperandTypes.DIGIT == UDT_OT_TB && EnumOperandTypes.DIGIT == UDT_OT_TN)
                            {
                                int val_Tb = 0, val_Tn = 0;
                                // Both values must parse as decimal integers, otherwise the rule
                                // is skipped without error. An error is added when operand 4
                                // exceeds operand 3: 8 and 16 fail, while 16 and 8 pass.
                                if (int.TryParse(Tb, out val_Tb) && int.TryParse(Tn, out val_Tn) && val_Tb > val_Tn)
                                {
                                    string errorMessage = resourceManager.GetMLString("Range_Validation", "N_B has to be bigger than or equal to Bits");
                                    string UMacroName = string.Empty;
                                    if (UserDefineMacro.IsUserDefineMacroNo(umacroProgram.ID))
                                    {
                                        UMacroName = ladderProgram.UserDefineMacroInfoList[umacroProgram.ID];
                                    }
                                    IError error = new Error();
                                    error.ProgramName = UMacroName;
                                    error.ProgramID = umacroProgram.ID;
                                    error.ErrorMessage = errorMessage;
                                    error.RungIndex = umacroRung.RungIndex;
                                    error.ErrorPositionOnRung = rungElement.StartPosition;
                                    error.RungElementID = rungElement.ID;
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    validateFlag = false;
                                }
                            }
                        }
                    }
                }
                else if ((int)GlobalConstants.CursorIdentification.SortAsc == rungElement.GetCoilType()) //SORT Instruction
                {
                    // SortAsc compares operands 1 and 2 after substituting arguments. The rule
                    // applies only when both are DIGIT constants.
                    string Tn = rungElement.GetOperand(1).AllocationNumber;
                    string Tb = rungElement.GetOperand(2).AllocationNumber;
                    if (EnumOperandTypes.UmacroArgument == GlobalFunctions.GetOperandType(Tn))
                    {
                        string argName = string.Format("A{0}", GlobalFunctions.GetAllocationNumberValue(Tn));
                        if (umacroArgList.ContainsKey(argName))
                        {
                            Tn = umacroArgList[argName];
                        }
                    }
                    if (EnumOperandTypes.UmacroArgument == GlobalFunctions.GetOperandType(Tb))
                    {
                        string argName = string.Format("A{0}", GlobalFunctions.GetAllocationNumberValue(Tb));
                        if (umacroArgList.ContainsKey(argName))
                        {
                            Tb = umacroArgList[argName];
                        }
                    }
                    if (GlobalFunctions.GetOperandType(Tn) == EnumOperandTypes.DIGIT &&
                        GlobalFunctions.GetOperandType(Tb) == EnumOperandTypes.DIGIT)
                    {
                        int val_Tb = 0, val_Tn = 0;
                        bool invalidFlag = false;

                        // Values in the hex form are parsed from the text after the first
                        // character. Anything else must parse as a decimal integer, or the
                        // comparison is skipped.
                        if (GlobalFunctions.IsWindLDRHexString(Tn))
                        {
                            val_Tn = GlobalFunctions.HexToInt(Tn.Substring(1));
                        }
                        else if (!int.TryParse(Tn, out val_Tn))
                        {
                            invalidFlag = true;
                        }

                        if (GlobalFunctions.IsWindLDRHexString(Tb))
                        {
                            val_Tb = GlobalFunctions.HexToInt(Tb.Substring(1));
                        }
                        else if (!int.TryParse(Tb, out val_Tb))
                        {
                            invalidFlag = true;
                        }

                        // Operand 1 must be strictly smaller than operand 2, so equal values such
                        // as 5 and 5 add an error.
                        if (!invalidFlag && val_Tn >= val_Tb)
                        {
                            string errorMessage = resourceManager.GetMLString("IDS_S1_S2_Comparison", "S1 value must be smaller than S2 value.");
                            string UMacroName = string.Empty;
                            if (UserDefineMacro.IsUserDefineMacroNo(umacroProgram.ID))
                            {
                                UMacroName = ladderProgram.UserDefineMacroInfoList[umacroProgram.ID];
                            }
                            IError error = new Error();
                            error.ProgramName = UMacroName;
                            error.ProgramID = umacroProgram.ID;
                            error.ErrorMessage = errorMessage;
                            error.RungIndex = umacroRung.RungIndex;
                            error.ErrorPositionOnRung = rungElement.StartPosition;
                            error.RungElementID = rungElement.ID;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                            validateFlag = false;
                        }
                    }
                }
            }
            // The result is true only if no check on any element of the rung added an error.
            return validateFlag;
        }
    }
}
