/*
 * Expands each user-defined macro call in the non-macro programs into an inline copy of the
 * macro's rungs. It then checks the resulting mnemonics for devices claimed by more than one
 * instruction, and finally numbers the expanded instances. ExpandToMnemonicForUMACRO walks every
 * uncommented rung and rewrites each UMACRO call into a UMSTART line. It splices in cloned
 * mnemonics of the macro's uncommented rungs, with the call's arguments substituted for A-numbered
 * operands, and closes the block with UMEND. The mnemonics visited along the way are gathered into
 * one list that IsDuplicatedDeviceUsed scans, and errors go to the current message list through
 * local delegates that also clear a shared success flag. SetInstanceNoToUMSTARTandUMENDInMnemonic
 * must run after expansion, because it rewrites the UMSTART/UMEND operands with a running counter
 * and copies that counter to the matching UMACRO rung element.
 */
namespace WindLDR.LadderCompiler
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using WindLDR.CommonClasses;
    using WindLDR.CommonExceptions;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses;
    using WindLDR.DataClasses.Instructions;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.DataClasses.Instructions.MacroInstructions;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.MessageHandler;
    using WindLDR.TagManager;

    /// <summary>
    /// Class compiles ladder program into Bit File.
    /// </summary>
    public partial class LadderCompiler : ILadderCompiler
    {
        /// <summary>
        /// Expand to mnemonic for user defined macro
        /// </summary>
        /// <param name="ladderProgram">Ladder Program</param>
        /// <returns>Success or failure</returns>
        private bool ExpandToMnemonicForUMACRO(ILadder ladderProgram)
        {
            // Shared result flag captured by the three error delegates below. Any reported
            // message, warnings included, turns it false, so the method returns false even when
            // only duplicate-output warnings were raised.
            bool isSuccess = true;
            // Builds one Error entry and adds it to the current message list. With no rung
            // element, the error is placed at position (0,0) with element ID 0, which is what the
            // two lookups below pass on when they find no match. The program name is resolved
            // through the ladder program given to the outer method.
            Action<IProgram, IRungElement, string, Severity, int> SetErrMessage2 = delegate(IProgram iProgram, IRungElement iRungElement, string errorMessage, Severity severity, int rungIndex)
                {
                    Point position;
                    uint rungElementId;
                    if (iRungElement == null)
                    {
                        position = new Point(0, 0);
                        rungElementId = 0;
                    }
                    else
                    {
                        position = iRungElement.StartPosition;
                        rungElementId = iRungElement.ID;
                    }

                    IError error = new Error();
                    error.ProgramName = ladderProgram.GetProgramIDName(iProgram);
                    error.ProgramID = iProgram.ID;
                    error.ErrorMessage = errorMessage;
                    error.RungIndex = rungIndex;
                    error.ErrorPositionOnRung = position;
                    error.RungElementID = rungElementId;
                    error.SeverityType = severity;
                    MessageHandler.GetCurrentMessageList().AddMessage(error);

                    isSuccess = false;
                };

            // Reports an error at the rung element whose StartPosition equals the mnemonic's
            // Location. The first element matching both X and Y is used, and if none matches the
            // error is reported without an element.
            Action<IProgram, IRung, IMnemonic, string, Severity> SetErrMessage = delegate(IProgram iProgram, IRung iRung, IMnemonic iMnemonic, string errorMessage, Severity severity)
                {
                    IRungElement rungElement = null;
                    for (int iRungElement = 0; iRungElement < iRung.GetRungElementCount(); iRungElement++)
                    {
                        IRungElement elem = iRung.GetRungElement(iRungElement);
                        if (elem.StartPosition.X == iMnemonic.Location.X)
                        {
                            if (elem.StartPosition.Y == iMnemonic.Location.Y)
                            {
                                rungElement = elem;
                                break;
                            }
                        }
                    }

                    SetErrMessage2(iProgram, rungElement, errorMessage, severity, iRung.RungIndex);
                    isSuccess = false;
                };

            // Reports an error against the rung element that has an operand whose AllocationNumber
            // equals the given text. The break only leaves the operand loop, so scanning continues
            // over later elements and the last matching element is the one reported. With no
            // match, the error carries no element.
            Action<IProgram, IRung, string, string, Severity> SetErrMessage3 = delegate(IProgram iProgram, IRung iRung, string allocationNumber, string errorMessage, Severity severity)
                {
                    IRungElement rungElement = null;
                    for (int iRungElement = 0; iRungElement < iRung.GetRungElementCount(); iRungElement++)
                    {
                        IRungElement elem = iRung.GetRungElement(iRungElement);
                        for (int iOperand = 0; iOperand < elem.GetNoOfOperands(); iOperand++)
                        {
                            if (elem.GetOperand(iOperand).AllocationNumber == allocationNumber)
                            {
                                rungElement = elem;
                                break;
                            }
                        }
                    }

                    SetErrMessage2(iProgram, rungElement, errorMessage, severity, iRung.RungIndex);
                    isSuccess = false;
                };

            // Gathers, in visiting order, each non-UMACRO mnemonic of the calling rungs and each
            // inserted macro mnemonic, together with the program and rung to report against. The
            // duplicate check after the loop works on this list.
            List<MnemonicInfo> mnemonicInfoList = new List<MnemonicInfo>();
            foreach (IProgram program in ladderProgram.AllPrograms)
            {
                // Programs registered as user-defined macros are not scanned for calls themselves.
                // Their rungs enter the output only as copies spliced into a calling rung.
                if (ladderProgram.UserDefineMacroInfoList.ContainsKey(program.ID))
                {
                    continue;
                }

                for (int iRung = 0; iRung < program.GetRungCount(); iRung++)
                {
                    IRung rung = program.GetRung(iRung);
                    // Commented-out rungs are neither expanded nor added to the duplicate check.
                    if (rung.IsRungCommented())
                    {
                        continue;
                    }

                    IMnemonicList mnemonicList = rung.GetMnemonicList();
                    // A rung without a mnemonic list has nothing to expand.
                    if (mnemonicList == null)
                    {
                        continue;
                    }

                    // The bound is re-read each pass because expansion inserts and removes lines
                    // in this list, and the end of the loop body moves iMnemonic past each
                    // finished expansion.
                    for (int iMnemonic = 0; iMnemonic < mnemonicList.GetMnemonicCount(); iMnemonic++)
                    {
                        IMnemonic mnemonic = mnemonicList.GetMnemonic(iMnemonic);

                        // Any other mnemonic is recorded as is for the duplicate check. This
                        // includes the operand lines of a call that failed one of the checks
                        // below, since those lines are visited next with an empty command.
                        if (!mnemonic.MnemonicCommand.Equals("UMACRO"))
                        {
                            MnemonicInfo mnemonicInfo = new MnemonicInfo();
                            mnemonicInfo.Mnemonic = mnemonic;
                            mnemonicInfo.Program = program;
                            mnemonicInfo.Rung = program.GetRung(iRung);
                            mnemonicInfoList.Add(mnemonicInfo);
                            continue;
                        }

                        // When the selected PLC does not allow user-defined macros, the call is
                        // reported and left unexpanded.
                        if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) == false)
                        {
                            string errMsg = this.resourceManager.GetMLString("CONVERSION_ERROR_020", "The coil '{0}' is not valid for the selected PLC.");
                            errMsg = string.Format(errMsg, mnemonic.MnemonicCommand);
                            SetErrMessage(program, rung, mnemonic, errMsg, Severity.Error);
                            continue;
                        }

                        // Reads the operand lines after the call, which carry an empty command, up
                        // to the next line that has a command. The first gives the macro number,
                        // and each later one becomes argument A1, A2 and so on. For example,
                        // UMACRO followed by lines '3', 'D100' and 'M0' gives instance 3, A1 =
                        // D100 and A2 = M0.
                        Dictionary<string, string> operandList = new Dictionary<string, string>();
                        int instanceNo = -1;
                        int operandNo = 1;
                        for (int operandIndex = iMnemonic + 1; operandIndex < mnemonicList.GetMnemonicCount(); operandIndex++)
                        {
                            IMnemonic operandMnemonic = mnemonicList.GetMnemonic(operandIndex);
                            if (operandMnemonic.MnemonicCommand != string.Empty)
                            {
                                break;
                            }

                            if (operandIndex == iMnemonic + 1)
                            {
                                instanceNo = int.Parse(operandMnemonic.Operand);
                            }
                            else
                            {
                                operandList.Add(string.Format("A{0}", operandNo), operandMnemonic.Operand);
                                operandNo++;
                            }
                        }

                        // With no operand line after UMACRO the number stays -1, which is reported
                        // as an undefined macro.
                        if (instanceNo == -1)
                        {
                            string errMsg = this.resourceManager.GetMLString("UMACRO_ERROR_MSG_1", "Corresponding User-defined Macro is not defined in the project.");
                            SetErrMessage(program, rung, mnemonic, errMsg, Severity.Error);
                            continue;
                        }

                        // The number must be a key of UserDefineMacroInfoList and also the ID of a
                        // program in UserDefineMacros. Either miss is reported with the external
                        // number from ConvertToExternalNo.
                        if (!ladderProgram.UserDefineMacroInfoList.ContainsKey(instanceNo))
                        {
                            string errMsg = this.resourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-defined Macro '{0}' is not registered.");
                            SetErrMessage(program, rung, mnemonic, string.Format(errMsg, UserDefineMacro.ConvertToExternalNo(instanceNo)), Severity.Error);
                            continue;
                        }

                        IProgram userDefineMacroProgram = null;
                        foreach (IProgram userDefineMacro in ladderProgram.UserDefineMacros)
                        {
                            if (userDefineMacro.ID == instanceNo)
                            {
                                userDefineMacroProgram = userDefineMacro;
                                break;
                            }
                        }

                        if (userDefineMacroProgram == null)
                        {
                            string errMsg = this.resourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-defined Macro '{0}' is not registered.");
                            SetErrMessage(program, rung, mnemonic, string.Format(errMsg, UserDefineMacro.ConvertToExternalNo(instanceNo)), Severity.Error);
                            continue;
                        }

                        // Sets each argument line's operand setting data type from the macro's
                        // ArgumentDeviceType, matched by position. Starting two lines after the
                        // call skips the macro-number line, so A1 pairs with entry 0. Every
                        // argument first gets Both. Codes 17, 18, 19, 20 and 21 change it to DECW,
                        // DECI, DECD, DECL and FLOAT. The other listed codes, unlisted codes and
                        // arguments beyond the array's length keep Both.
                        int[] deviceTypeArray = ((IUserDefineMacro)userDefineMacroProgram).ArgumentDeviceType;
                        int valueIndex = iMnemonic + 2;
                        int deviceTypeIndex = 0;
                        for (; valueIndex < mnemonicList.GetMnemonicCount(); valueIndex++, deviceTypeIndex++)
                        {
                            IMnemonic valueMnemonic = mnemonicList.GetMnemonic(valueIndex);
                            if (valueMnemonic.MnemonicCommand != string.Empty)
                            {
                                break;
                            }

                            // AB or AD : Valid when 'O2 : Bit/Word chars' flag is ON.
                            valueMnemonic.OperandSettingDataType = EnumOperandSettingDataType.Both;

                            if (deviceTypeIndex < deviceTypeArray.Length)
                            {
                                switch (deviceTypeArray[deviceTypeIndex])
                                {
                                    // AB or AD : Valid when 'O2 : Bit/Word chars' flag is ON.
                                    case CommonConstants.NUMBER_ZERO:
                                    case CommonConstants.NUMBER_ONE:
                                    case CommonConstants.NUMBER_TWO:
                                    case CommonConstants.NUMBER_THREE:
                                    case CommonConstants.NUMBER_FOUR:
                                    case CommonConstants.NUMBER_FIVE:
                                    case CommonConstants.NUMBER_SIX:
                                    case CommonConstants.NUMBER_TEN:
                                    case CommonConstants.NUMBER_ELEVEN:
                                    case CommonConstants.NUMBER_TWELVE:
                                    case CommonConstants.NUMBER_THIRTEEN:
                                    case 16:
                                        valueMnemonic.OperandSettingDataType = EnumOperandSettingDataType.Both;
                                        break;

                                    // AB : Valid only when 'O2 : Bit/Word chars' flag is ON.
                                    // Taking packages as an example. For AB : When packages is specified with AB, the upper 4 bits are ignored. (symbols are allowed)
                                    case CommonConstants.NUMBER_SEVENTEEN:
                                        valueMnemonic.OperandSettingDataType = EnumOperandSettingDataType.DECW;
                                        break;

                                    // AW : Always Valid
                                    case CommonConstants.NUMBER_EIGHTEEN:
                                        valueMnemonic.OperandSettingDataType = EnumOperandSettingDataType.DECI;
                                        break;

                                    // X-NO : Always Valid
                                    case CommonConstants.NUMBER_NINETEEN:
                                        valueMnemonic.OperandSettingDataType = EnumOperandSettingDataType.DECD;
                                        break;

                                    // Y-NO : Always Valid
                                    case CommonConstants.NUMBER_TWENTY:
                                        valueMnemonic.OperandSettingDataType = EnumOperandSettingDataType.DECL;
                                        break;

                                    case CommonConstants.NUMBER_TWENTY_ONE:
                                        // AD : Valid only when 'O2 : Bit/Word chars' flag is ON.
                                        // Taking packages as an example. For AD : When packages is specified with AD, the upper 4 bits are ignored. (symbols are allowed)
                                        valueMnemonic.OperandSettingDataType = EnumOperandSettingDataType.FLOAT;
                                        break;
                                }
                            }
                        }

                        // Rewrites the call in place as UMSTART with operand '<external no> *',
                        // keeping its Location, which SetInstanceNoToUMACRORungElement later
                        // matches against the UMACRO rung element.
                        // SetInstanceNoToUMSTARTandUMENDInMnemonic replaces the second field '*'
                        // with the running counter.
                        IMnemonic currentMnemonic = null;
                        int currentMnemonicIndex = iMnemonic;
                        currentMnemonic = mnemonicList.GetMnemonic(currentMnemonicIndex);
                        currentMnemonic.MnemonicCommand = "UMSTART";
                        currentMnemonic.Operand = string.Format("{0} *", UserDefineMacro.ConvertToExternalNo(instanceNo));

                        // Drops the macro-number line and steps past the argument lines, which
                        // stay after UMSTART. Tracing the example with the call at index 5: the
                        // number line at 6 is removed, the arguments move to 6 and 7, and macro
                        // mnemonics are inserted from index 8.
                        currentMnemonicIndex += 1;
                        mnemonicList.RemoveMnemonicAtRange(currentMnemonicIndex, 1);
                        currentMnemonicIndex += operandList.Count;

                        List<InitPidMacro> initPidMacroList;

                        // Each uncommented macro rung is validated against the call's arguments.
                        // Its mnemonics are then cloned and inserted in order, so the substitution
                        // below edits the copies and not the macro program itself.
                        for (int userDefineMacroRungIndex = 0; userDefineMacroRungIndex < userDefineMacroProgram.GetRungCount(); userDefineMacroRungIndex++)
                        {
                            if (userDefineMacroProgram.GetRung(userDefineMacroRungIndex).IsRungCommented())
                            {
                                continue;
                            }

                            // ArganumentDeviceType validation
                            bool argumentValidation = ValidateOperandForUmacro(userDefineMacroProgram, userDefineMacroRungIndex, operandList, UserDefineMacro.ConvertToExternalNo(instanceNo), deviceTypeArray);
                            // A rung that fails argument validation is skipped entirely: none of
                            // its mnemonics are inserted, and the method will return false.
                            if (!argumentValidation)
                            {
                                isSuccess = false;
                                continue;
                            }

                            IMnemonicList userDefineMacroMnemonicList = userDefineMacroProgram.GetRung(userDefineMacroRungIndex).GetMnemonicList();

                            for (int mnemonicIndex = 0; mnemonicIndex < userDefineMacroMnemonicList.GetMnemonicCount(); mnemonicIndex++)
                            {
                                // Clones go to consecutive positions starting at
                                // currentMnemonicIndex, ahead of whatever followed the call in
                                // this rung.
                                IMnemonic tmpMnemonic = userDefineMacroMnemonicList.GetMnemonic(mnemonicIndex).Clone() as IMnemonic;
                                mnemonicList.InsertMnemonic(currentMnemonicIndex + mnemonicIndex, tmpMnemonic);
                            }

                            // Builds one InitPidMacro for each element of this macro rung with
                            // coil type 1295, in element order. The n-th PIDST met in the walk
                            // below is paired with the n-th entry.
                            initPidMacroList = new List<InitPidMacro>();
                            for (int rungElementIndex = 0; rungElementIndex < userDefineMacroProgram.GetRung(userDefineMacroRungIndex).GetRungElementCount(); rungElementIndex++)
                            {
                                IRungElement rungElement = userDefineMacroProgram.GetRung(userDefineMacroRungIndex).GetRungElement(rungElementIndex);
                                if (rungElement.GetCoilType() == 1295)
                                {
                                    InitPidMacro initPidMacro = new InitPidMacro(this.symbolTable);
                                    initPidMacro.SetRungElementDataToMemberVariable(rungElement);
                                    initPidMacroList.Add(initPidMacro);
                                }
                            }

                            // Shift register of the last 40 commands seen in this walk, newest at
                            // index 0, started empty for each macro rung.
                            // GetDeviceIncrementValueForUserDefinedMacro looks back through it to
                            // decide device offsets.
                            string[] historyMnemonicCommand = new string[40];

                            // 初期化
                            for (int init = 0; init < historyMnemonicCommand.Length; init++)
                            {
                                historyMnemonicCommand[init] = string.Empty;
                            }

                            // operandIndex counts operand lines since the last command line, and
                            // is 0 on the command line itself. mnemonicIndex2 counts visited lines
                            // so only the inserted clones are recorded. initPidMacroListIndex
                            // starts at -1 so the first PIDST selects entry 0.
                            int operandIndex = 0;
                            int mnemonicIndex2 = 0;
                            int initPidMacroListIndex = -1;
                            InitPidMacro currentInitPidMacro = null;

                            // Substitutes arguments into the inserted lines. The walk runs to the
                            // end of the rung's list, so lines after the insertion are visited as
                            // well, and only the first lines up to the macro rung's mnemonic count
                            // are added to mnemonicInfoList.
                            for (int modifyMnemomicIndex = currentMnemonicIndex; modifyMnemomicIndex < mnemonicList.GetMnemonicCount(); modifyMnemomicIndex++)
                            {
                                IMnemonic mnemonicToSetOperand = mnemonicList.GetMnemonic(modifyMnemomicIndex);

                                if (mnemonicToSetOperand.MnemonicCommand != string.Empty)
                                {
                                    // Moves each entry one place older and drops the oldest before
                                    // storing the current command at index 0. Operand lines leave
                                    // the history unchanged.
                                    for (int i = historyMnemonicCommand.Length - 1; i > 0; i--)
                                    {
                                        historyMnemonicCommand[i] = historyMnemonicCommand[i - 1];
                                    }

                                    historyMnemonicCommand[0] = mnemonicToSetOperand.MnemonicCommand;
                                }

                                // 現在の行が何行目になるか算出
                                if (mnemonicToSetOperand.MnemonicCommand != string.Empty)
                                {
                                    // Example: for a command followed by two operand lines,
                                    // operandIndex is 0, 1 and 2 on those three lines.
                                    operandIndex = 0;
                                }
                                else
                                {
                                    operandIndex++;
                                }

                                // Each PIDST advances to the next InitPidMacro. Once the list is
                                // used up, currentInitPidMacro becomes null, and arguments above
                                // 100 are then looked up like any other argument key.
                                if (mnemonicToSetOperand.MnemonicCommand == "PIDST")
                                {
                                    initPidMacroListIndex++;
                                    if ((initPidMacroListIndex < 0) || (initPidMacroList.Count <= initPidMacroListIndex))
                                    {
                                        currentInitPidMacro = null;
                                    }
                                    else
                                    {
                                        currentInitPidMacro = initPidMacroList[initPidMacroListIndex];
                                    }

                                    // The first register data of PIDST is substituted separately
                                    // from the Operand text. A missing argument is reported
                                    // against the macro rung, and the register data is left as
                                    // written.
                                    if (GlobalFunctions.GetOperandType(mnemonicToSetOperand.GetRegisterData(0)) == EnumOperandTypes.UmacroArgument)
                                    {
                                        int substitutionDestinationAllocationNumber = GlobalFunctions.GetAllocationNumberValue(mnemonicToSetOperand.GetRegisterData(0));
                                        string argumentKey = "A" + substitutionDestinationAllocationNumber;
                                        if (operandList.ContainsKey(argumentKey))
                                        {
                                            mnemonicToSetOperand.SetRegisterData(0, operandList[argumentKey]);
                                        }
                                        else
                                        {
                                            string errorMsg = string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_5", "'{0}' is not configured for User-defined Macro '{1}'."), argumentKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                            SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.GetRegisterData(0), errorMsg, Severity.Error);
                                        }
                                    }
                                }

                                // 変数をマクロのオペランドに割り当て
                                if (GlobalFunctions.GetOperandType(mnemonicToSetOperand.Operand) == EnumOperandTypes.UmacroArgument)
                                {
                                    // Resolves an A-numbered operand on any line. When the number
                                    // is above 100 and a PID block is current, the device is
                                    // derived by offsetting the PID block's base argument instead
                                    // of looking the key up directly.
                                    int substitutionDestinationAllocationNumber = GlobalFunctions.GetAllocationNumberValue(mnemonicToSetOperand.Operand);
                                    string argumentKey = "A" + substitutionDestinationAllocationNumber;

                                    if (substitutionDestinationAllocationNumber > CommonConstants.NUMBER_HUNDRED && currentInitPidMacro != null)
                                    {
                                        string operandKey = string.Empty;
                                        if ((mnemonicToSetOperand.MnemonicCommand == "SET") || (mnemonicToSetOperand.MnemonicCommand == "RST"))
                                        {
                                            // SET and RST take the base from the PID element's
                                            // second operand, and every other command takes it
                                            // from the first.
                                            operandKey = currentInitPidMacro.Operand[1];
                                        }
                                        else
                                        {
                                            operandKey = currentInitPidMacro.Operand[0];
                                        }

                                        operandKey = "A" + GlobalFunctions.GetAllocationNumberValue(operandKey);
                                        // Example: if the operand's allocation number is 105 and
                                        // the base operand resolves to A2, valueDiff is 105 - 100
                                        // - 2 = 3, so the A2 argument is incremented by 3.
                                        int valueDiff = substitutionDestinationAllocationNumber - CommonConstants.NUMBER_HUNDRED - GlobalFunctions.GetAllocationNumberValue(operandKey);
                                        string newOperand = operandList.ContainsKey(operandKey) ? GlobalFunctions.IncrementOperand(operandList[operandKey], (uint)valueDiff) : null;

                                        // A base argument missing from the call is reported as not
                                        // configured. A result other than 1 means the derived device is
                                        // outside the PLC's range. The operand is then blanked,
                                        // and the error is reported against the macro rung.
                                        if (newOperand == null)
                                        {
                                            string errorMsg = string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_5", "'{0}' is not configured for User-defined Macro '{1}'."), operandKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                            SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.Operand, errorMsg, Severity.Error);
                                        }
                                        else if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref newOperand) != CommonConstants.NUMBER_ONE)
                                        {
                                            string errorMsg = string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_2", "'{0}' is invalid as '{1}' of User-defined Macro '{2}'."), mnemonicToSetOperand.Operand, argumentKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                            SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.Operand, errorMsg, Severity.Error);

                                            mnemonicToSetOperand.Operand = string.Empty;
                                        }
                                        else
                                        {
                                            mnemonicToSetOperand.Operand = newOperand;
                                        }
                                    }
                                    else if (operandList.ContainsKey(argumentKey))
                                    {
                                        // Ordinary substitution: the argument text replaces the
                                        // operand, then an offset taken from the command history
                                        // may move it to a following device. If the moved device
                                        // is outside the PLC's range, the error names the unmoved
                                        // argument and the operand is blanked.
                                        mnemonicToSetOperand.Operand = operandList[argumentKey];
                                        // Example: on a line whose command has PULSST two commands
                                        // back in the history, the increment is 1, so an argument
                                        // D100 would be advanced by one device.
                                        uint incrementValue = GetDeviceIncrementValueForUserDefinedMacro(ref historyMnemonicCommand, operandIndex);
                                        if (incrementValue > 0)
                                        {
                                            string newOperand = mnemonicToSetOperand.Operand;
                                            newOperand = GlobalFunctions.IncrementOperand(newOperand, incrementValue);

                                            if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref newOperand) != CommonConstants.NUMBER_ONE)
                                            {
                                                string errorMsg = string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_2", "'{0}' is invalid as '{1}' of User-defined Macro '{2}'."), mnemonicToSetOperand.Operand, argumentKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                                SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.Operand, errorMsg, Severity.Error);

                                                mnemonicToSetOperand.Operand = string.Empty;
                                            }
                                            else
                                            {
                                                mnemonicToSetOperand.Operand = newOperand;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An argument that the call did not supply is reported
                                        // against the macro rung, and the operand keeps its
                                        // A-number text.
                                        string errorMsg = string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_5", "'{0}' is not configured for User-defined Macro '{1}'."), argumentKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                        SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.Operand, errorMsg, Severity.Error);
                                    }
                                }
                                else if (historyMnemonicCommand[0] == "RXD" && Regex.IsMatch(mnemonicToSetOperand.Operand, "A\\d+ .+ .+"))
                                {
                                    // replace operands of No.1 No.2 (RXD SxxxY D(string))
                                    string operand = mnemonicToSetOperand.Operand;
                                    // For an RXD operand with more space-separated fields after an
                                    // A-number, the text before the first space is read as the
                                    // argument and replaced, and the rest is kept. For example,
                                    // 'A1 x y' with A1 = D100 becomes 'D100 x y'.
                                    int allocationNumber = GlobalFunctions.GetAllocationNumberValue(operand.Substring(0, operand.IndexOf(" ")));
                                    string argumentKey = "A" + allocationNumber;

                                    // A missing argument is reported against the macro rung, and
                                    // the operand is left as written.
                                    if (argumentValidation && operandList.ContainsKey(argumentKey))
                                    {
                                        string newOperand = operandList[argumentKey].ToString() + " " + operand.Substring(operand.IndexOf(" ") + 1);
                                        mnemonicToSetOperand.Operand = newOperand;
                                    }
                                    else
                                    {
                                        string errorMsg = string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_5", "'{0}' is not configured for User-defined Macro '{1}'."), argumentKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                        SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.Operand, errorMsg, Severity.Error);
                                    }
                                }
                                else if (historyMnemonicCommand[0] == "PIDA" && Regex.IsMatch(mnemonicToSetOperand.Operand, "S\\d A[\\d]+"))
                                {
                                    // PIDA command never be a target of allocation number automatic adjustment,
                                    // because it can specify an operand together with the argument specification.
                                    // replace operands of No.1 No.2 (PIDA Sp An)
                                    string operand = mnemonicToSetOperand.Operand;
                                    // For a PIDA operand such as 'S3 A2', the number after the
                                    // first space selects the argument, and the text up to and
                                    // including that space is kept. With A2 = D100 the result is
                                    // 'S3 D100'.
                                    int allocationNumber = GlobalFunctions.GetAllocationNumberValue(operand.Substring(operand.IndexOf(" ") + 1));
                                    string argumentKey = "A" + allocationNumber;

                                    if (argumentValidation && operandList.ContainsKey(argumentKey))
                                    {
                                        string newOperand = operandList[argumentKey].ToString();

                                        // With S3 the argument's allocation number must be a
                                        // multiple of 10. An argument numbered 105 leaves
                                        // remainder 5 and is reported both on the calling UMACRO
                                        // and on the macro rung, and the calling rung is marked
                                        // modified. The substitution below still takes place.
                                        if (operand.Substring(0, operand.IndexOf(" ")) == "S3")
                                        {
                                            int remainderValue;
                                            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(newOperand), 10, out remainderValue);
                                            if (remainderValue != 0)
                                            {
                                                string warningMsg = string.Empty;
                                                warningMsg += string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_2", "'{0}' is invalid as '{1}' of User-defined Macro '{2}'."), newOperand, argumentKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                                warningMsg += resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
                                                SetErrMessage(program, rung, mnemonic, warningMsg, Severity.Error);

                                                warningMsg = this.resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                                warningMsg = warningMsg.Replace("%s", "PIDA");
                                                SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.Operand, warningMsg, Severity.Error);
                                                rung.IsModified = true;
                                            }
                                        }

                                        mnemonicToSetOperand.Operand = operand.Substring(0, operand.IndexOf(" ") + 1) + newOperand;
                                    }
                                    else
                                    {
                                        string errorMsg = string.Format(resourceManager.GetMLString("UMACRO_ERROR_MSG_5", "'{0}' is not configured for User-defined Macro '{1}'."), argumentKey, UserDefineMacro.ConvertToExternalNo(instanceNo));
                                        SetErrMessage3(userDefineMacroProgram, userDefineMacroProgram.GetRung(userDefineMacroRungIndex), mnemonicToSetOperand.Operand, errorMsg, Severity.Error);
                                    }
                                }

                                // Records the line with the macro program and rung as its origin,
                                // so duplicate errors on expanded code point into the macro
                                // definition.
                                if (mnemonicIndex2 < userDefineMacroMnemonicList.GetMnemonicCount())
                                {
                                    MnemonicInfo mnemonicInfo = new MnemonicInfo();
                                    mnemonicInfo.Mnemonic = mnemonicToSetOperand;
                                    mnemonicInfo.Program = userDefineMacroProgram;
                                    mnemonicInfo.Rung = userDefineMacroProgram.GetRung(userDefineMacroRungIndex);
                                    mnemonicInfoList.Add(mnemonicInfo);
                                }

                                mnemonicIndex2++;
                            }

                            // Advances past this rung's clones so the next macro rung's mnemonics
                            // are inserted after them, keeping the macro's rung order.
                            currentMnemonicIndex += userDefineMacroMnemonicList.GetMnemonicCount();
                        }

                        // UMENDを挿入
                        currentMnemonic = new Mnemonic(new Point(0, 0), "UMEND");
                        // UMEND is placed at (0,0) with the same '<external no> *' operand form as
                        // UMSTART. The numbering pass reads its first field.
                        currentMnemonic.Operand = string.Format("{0} *", UserDefineMacro.ConvertToExternalNo(instanceNo));
                        mnemonicList.InsertMnemonic(currentMnemonicIndex, currentMnemonic);
                        currentMnemonicIndex += 1;

                        // Resumes scanning after UMEND, because the loop's increment adds back the
                        // 1 subtracted here. In the example with one two-line macro rung, the
                        // clones sit at 8 and 9, UMEND at 10, and the next search starts at 11.
                        iMnemonic = currentMnemonicIndex;
                        iMnemonic -= 1;
                    }
                }
            }

            // Checks the gathered mnemonics for a device used by more than one instruction of the
            // same group. Entries already marked by an earlier scan are skipped, so each
            // duplicated device is reported once, at its first occurrence.
            for (int checkIndex = 0; checkIndex < mnemonicInfoList.Count; checkIndex++)
            {
                MnemonicInfo info = mnemonicInfoList[checkIndex];
                if (info.DuplicationChecked == true)
                {
                    continue;
                }

                bool isDuplicated = false;
                string message = string.Empty;
                Severity severity = Severity.Error;

                switch (info.Mnemonic.MnemonicCommand)
                {
                    case "CNT":
                    case "CDP":
                    case "CUD":
                    case "CNTD":
                    case "CDPD":
                    case "CUDD":
                        // All six counter commands share one device space. The same operand used
                        // by CNT in one rung and by CUD in another counts twice and is reported.
                        List<string> countOperator = new List<string> { "CNT", "CDP", "CUD", "CNTD", "CDPD", "CUDD" };
                        isDuplicated = this.IsDuplicatedDeviceUsed(countOperator, info.Mnemonic.Operand, mnemonicInfoList);
                        message = this.resourceManager.GetMLString("CONVERSION_ERROR_015");
                        break;
                    case "TML":
                    case "TIM":
                    case "TMH":
                    case "TMS":
                    case "TMLO":
                    case "TIMO":
                    case "TMHO":
                    case "TMSO":
                        List<string> timerOperator = new List<string> { "TML", "TIM", "TMH", "TMS", "TMLO", "TIMO", "TMHO", "TMSO" };
                        isDuplicated = this.IsDuplicatedDeviceUsed(timerOperator, info.Mnemonic.Operand, mnemonicInfoList);
                        message = this.resourceManager.GetMLString("CONVERSION_ERROR_015");
                        break;
                    // Duplicate outputs are only a warning. The message depends on whether the
                    // operand is an allocation device.
                    case "OUT":
                    case "OUTN":
                        List<string> outputOperator = new List<string> { "OUT", "OUTN" };
                        isDuplicated = this.IsDuplicatedDeviceUsed(outputOperator, info.Mnemonic.Operand, mnemonicInfoList);
                        if (GlobalFunctions.GetOperandType(info.Mnemonic.Operand) == EnumOperandTypes.AllocationDevice)
                        {
                            message = this.resourceManager.GetMLString("CONVERSION_ERROR_016");
                        }
                        else
                        {
                            message = this.resourceManager.GetMLString("CONVERSION_ERROR_017");
                        }

                        severity = Severity.Warning;
                        break;
                    case "TXD":
                    case "RXD":
                    case "ETXD":
                    case "ERXD":
                        // For these commands, the compared device is the operand of the entry
                        // three places after the command in the gathered list.
                        // IsDuplicatedDeviceUsed looks at the same offset for every candidate.
                        int offset2 = 3;
                        List<string> operatorMnemonic2 = new List<string> { "TXD", "RXD", "ETXD", "ERXD" };
                        string currentMne2 = mnemonicInfoList[checkIndex + offset2].Mnemonic.Operand;
                        isDuplicated = this.IsDuplicatedDeviceUsed(operatorMnemonic2, currentMne2, mnemonicInfoList, offset2);
                        message = this.resourceManager.GetMLString("CONVERSION_ERROR_019");
                        break;
                    // EMAIL and PING are each checked only against their own command, with the
                    // same offset of three, and the message names the command.
                    case "EMAIL":
                        int offset3 = 3;
                        List<string> operatorMnemonic3 = new List<string> { "EMAIL" };
                        string currentMne3 = mnemonicInfoList[checkIndex + offset3].Mnemonic.Operand;
                        isDuplicated = this.IsDuplicatedDeviceUsed(operatorMnemonic3, currentMne3, mnemonicInfoList, offset3);
                        message = string.Format(this.resourceManager.GetMLString("ERROR_ON_D2_DUPLICATED"), info.Mnemonic.MnemonicCommand);
                        break;
                    case "PING":
                        int offset4 = 3;
                        List<string> operatorMnemonic4 = new List<string> { "PING" };
                        string currentMne4 = mnemonicInfoList[checkIndex + offset4].Mnemonic.Operand;
                        isDuplicated = this.IsDuplicatedDeviceUsed(operatorMnemonic4, currentMne4, mnemonicInfoList, offset4);
                        message = string.Format(this.resourceManager.GetMLString("ERROR_ON_D2_DUPLICATED"), info.Mnemonic.MnemonicCommand);
                        break;
                    default:
                        break;
                }

                // Reported at the rung element of the first occurrence. Severity is Warning only
                // for outputs.
                if (isDuplicated)
                {
                    SetErrMessage(info.Program, info.Rung, info.Mnemonic, message, severity);
                }
            }

            // Numbers the UMSTART/UMEND pairs now that every call is expanded. This step reads the
            // ladder program from the instance field, not from the parameter.
            this.SetInstanceNoToUMSTARTandUMENDInMnemonic();

            return isSuccess;
        }

        /// <summary>
        /// Sets instance number to UMSTART and UMEND in Mnemonic.
        /// </summary>
        protected void SetInstanceNoToUMSTARTandUMENDInMnemonic()
        {
            // Running counter shared by all programs and rungs in visiting order.
            int nextInstanceNo = CommonConstants.NUMBER_ZERO;
            // Returns the first space-separated field as an integer, or -1 when it does not parse;
            // '3 *' gives 3.
            Func<string, int> GetInstanceNoFromOperand = (operand) =>
            {
                string[] operands = operand.Split(' ');
                if (operands.Length == CommonConstants.NUMBER_ZERO)
                {
                    return CommonConstants.NUMBER_MINUS_ONE;
                }

                int instanceNo;
                if (!int.TryParse(operands[CommonConstants.NUMBER_ZERO], out instanceNo))
                {
                    return CommonConstants.NUMBER_MINUS_ONE;
                }

                return instanceNo;
            };
            // Returns the current counter and advances it only when asked. A UMSTART and the UMEND
            // after it therefore receive the same number, and the next pair gets the next one.
            Func<bool, int> GetNextInstanceNo = (needsIncrement) =>
            {
                int noToUse = nextInstanceNo;
                if (true == needsIncrement)
                {
                    nextInstanceNo++;
                }

                return noToUse;
            };

            // Visits the same programs and rungs as the expansion, skipping macro programs and
            // commented rungs, so numbers follow the order in which calls appear.
            foreach (IProgram program in this.ladderProgram.AllPrograms)
            {
                if (this.ladderProgram.UserDefineMacroInfoList.ContainsKey(program.ID))
                {
                    continue;
                }

                for (int iRung = CommonConstants.NUMBER_ZERO, nRungs = program.GetRungCount(); iRung < nRungs; iRung++)
                {
                    IRung rung = program.GetRung(iRung);
                    if (rung.IsRungCommented())
                    {
                        continue;
                    }

                    IMnemonicList mnemonicList = rung.GetMnemonicList();
                    for (int iMnemonic = CommonConstants.NUMBER_ZERO; iMnemonic < mnemonicList.GetMnemonicCount(); iMnemonic++)
                    {
                        IMnemonic mnemonic = mnemonicList.GetMnemonic(iMnemonic);
                        if (mnemonic.MnemonicCommand != "UMSTART" && mnemonic.MnemonicCommand != "UMEND")
                        {
                            continue;
                        }

                        bool needsIncrement = mnemonic.MnemonicCommand == "UMEND" ? true : false;
                        int instanceNo = GetInstanceNoFromOperand(mnemonic.Operand);
                        // An operand whose first field is not an integer is left unchanged and
                        // does not use up a number.
                        if (instanceNo == -1)
                        {
                            continue;
                        }

                        int noToUse = GetNextInstanceNo(needsIncrement);
                        // Example: the first expanded pair, 'UMSTART N *' and 'UMEND N *', both
                        // become 'N 0', and the next pair becomes 'M 1'.
                        mnemonic.Operand = string.Format("{0} {1}", instanceNo, noToUse);

                        if (mnemonic.MnemonicCommand == "UMSTART")
                        {
                            // Only UMSTART copies the number to the rung element, since it kept
                            // the call's Location while UMEND sits at (0,0).
                            this.SetInstanceNoToUMACRORungElement(noToUse, rung, mnemonic);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the instance no to U macro rung element.
        /// </summary>
        /// <param name="instanceNo">The instance no.</param>
        /// <param name="rung">The rung.</param>
        /// <param name="umacroMnemonic">The umacro mnemonic.</param>
        /// <returns>true : success : false : failed.</returns>
        protected bool SetInstanceNoToUMACRORungElement(int instanceNo, IRung rung, IMnemonic umacroMnemonic)
        {
            // Sets InstanceNoForUMACRO on each Umacro element of coil type 1500 whose
            // StartPosition equals the mnemonic's Location. It returns whether at least one was
            // set, and SetInstanceNoToUMSTARTandUMENDInMnemonic does not check the result.
            bool returnValue = false;
            for (int i = CommonConstants.NUMBER_ZERO; i < rung.GetRungElementCount(); i++)
            {
                IRungElement rungElement = rung.GetRungElement(i);
                if (rungElement.GetCoilType() != 1500)
                {
                    continue;
                }

                if (rungElement.StartPosition.X != umacroMnemonic.Location.X)
                {
                    continue;
                }

                if (rungElement.StartPosition.Y != umacroMnemonic.Location.Y)
                {
                    continue;
                }

                if (rungElement is Umacro)
                {
                    ((Umacro)rungElement).InstanceNoForUMACRO = instanceNo;
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the device increment value for user defined macro.
        /// </summary>
        /// <param name="historyMnemonicCommand">The history of mnemonic command.</param>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns>The device increment vaule</returns>
        private uint GetDeviceIncrementValueForUserDefinedMacro(ref string[] historyMnemonicCommand, int operandIndex)
        {
            // Gives the device offset for an argument on the current line, based on how many
            // commands back one of six commands appears in the history.
            uint incrementValue = 0;
            // Paired by position with the ranges: each command is searched in history indexes 1 up
            // to its range, so RAMPST is found up to 8 commands back and MACRO up to 2.
            string[] mnemonicCommandListForIncrement = new string[] { "PULSST", "PWMST", "RAMPST", "ZRNST", "MACRO", "CMACRO" };
            int[] checkRangeList = new int[] { 3, 3, 8, 4, 2, 4 };

            // All six commands are tried, and a later match in this list overwrites an earlier
            // one. With both PULSST and CMACRO within reach, the CMACRO result wins.
            for (int i = 0; i < mnemonicCommandListForIncrement.Length; i++)
            {
                int foundIndex = -1;
                // The search starts at 1 because index 0 holds the command that owns the current
                // line, and the nearest occurrence is taken.
                for (int j = 1; j <= checkRangeList[i]; j++)
                {
                    if (historyMnemonicCommand[j] == mnemonicCommandListForIncrement[i])
                    {
                        foundIndex = j;
                        break;
                    }
                }

                if (foundIndex == -1)
                {
                    continue;
                }

                if (historyMnemonicCommand[foundIndex] == mnemonicCommandListForIncrement[i])
                {
                    if (mnemonicCommandListForIncrement[i] == "CMACRO")
                    {
                        incrementValue = 0;
                        if (foundIndex == CommonConstants.NUMBER_FOUR)
                        {
                            if (operandIndex == CommonConstants.NUMBER_TWO)
                            {
                                incrementValue = 1;
                            }
                            else if (operandIndex == CommonConstants.NUMBER_THREE)
                            {
                                incrementValue = CommonConstants.NUMBER_TWO;
                            }
                        }
                    }
                    else
                    {
                        // Other commands give one less than the distance. PULSST found 3 commands
                        // back yields 2, and found 1 back yields 0.
                        incrementValue = (uint)(foundIndex - CommonConstants.NUMBER_ONE);
                    }
                }
            }

            return incrementValue;
        }

        /// <summary>
        /// Determines whether [is duplicated device used] [the specified target instruction list].
        /// </summary>
        /// <param name="targetInstructionList">The target instruction list.</param>
        /// <param name="targetDevice">The target device.</param>
        /// <param name="mnemonicList">The mnemonic list.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>true : duplicated : false not duplicated.</returns>
        private bool IsDuplicatedDeviceUsed(List<string> targetInstructionList, string targetDevice, List<MnemonicInfo> mnemonicList, int offset = 0)
        {
            // Counts, across the whole group, the entries whose command matches and whose entry
            // offset places later has the target operand. More than one such entry means a
            // duplicate. Each matching entry is marked DuplicationChecked so the caller skips it.
            bool returnValue = false;
            try
            {
                int detectCount = 0;
                foreach (string targetInst in targetInstructionList)
                {
                    // The bound keeps mneIndex + offset inside the list. With offset 0, the
                    // command's own operand is compared.
                    for (int mneIndex = 0; mneIndex < mnemonicList.Count - offset; mneIndex++)
                    {
                        if (mnemonicList[mneIndex].Mnemonic.MnemonicCommand.Equals(targetInst) && mnemonicList[mneIndex + offset].Mnemonic.Operand.Equals(targetDevice))
                        {
                            detectCount++;
                            mnemonicList[mneIndex].DuplicationChecked = true;
                        }
                    }
                }

                if (detectCount > 1)
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the console, and the device is then treated as not
                // duplicated.
                Console.WriteLine("IsDuplicatedDeviceUsed : {0}", ex.Message);
            }

            return returnValue;
        }
    }
}
