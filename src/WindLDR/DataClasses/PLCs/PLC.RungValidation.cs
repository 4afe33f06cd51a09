/*
 * Checks every element of one ladder rung against the current PLC, adds each problem to the
 * current message list, and returns false when any element fails. ValidateRung first picks the
 * rung from the main ladder, a subroutine or a user-defined macro, and stores the symbol table on
 * the instance. It then runs each element through the coil check, ValidateRungElement, the comm
 * port and network connection checks, the MSG parameter checks, the three PID instruction checks
 * and the user-defined macro rule. The PID checks read the function area settings and expansion
 * module info through the ladder and write resolved analog values back into the instruction. They
 * can also return early, and in monitor mode they show a message box. Get1stPortNumber gives the
 * lowest allowed port, and the checks share the fields m_SymbolTable, m_FunctionAreaSettings and
 * resourceManager.
 */
namespace WindLDR.DataClasses.PLCs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WindLDR;
    using WindLDR.CommonExceptions;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.ConfigurationManagement;
    using WindLDR.DataClasses;
    using WindLDR.DataClasses.Instructions;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.MessageHandler;

    public partial class PLC : IPlc
    {
        /// <summary>
        /// Problems are reported as a side effect, by adding entries to
        /// MessageHandler.GetCurrentMessageList(), and the returned bool only sums them up.
        /// rungIndex is an index inside the chosen program, while every error entry is tagged with
        /// rung.RungIndex. programName is used only to label those entries. Some PID paths return
        /// false at once, and then the rest of the elements in the rung are not checked at all.
        /// </summary>
        public virtual bool ValidateRung(string programName, int programID, ILadder ladder, int rungIndex, ISymbolTable symbolTable)
        {
            // For the main program this is the rung to check. A subroutine or user-defined macro
            // ID replaces it with the rung at the same index in that program.
            IRung rung = ladder.GetRung(rungIndex);
            // -1 means the main ladder. Any other ID must be a known subroutine or user-defined
            // macro, or the rung is rejected.
            if (programID != -1)
            {
                // Subroutines are looked up before user-defined macros, so an ID that is in both
                // lists resolves to the subroutine.
                if (ladder.SubroutineInfoList.ContainsKey(programID))
                {
                    rung = ladder.GetSubroutine(programID).GetRung(rungIndex);
                }
                else if (ladder.UserDefineMacroInfoList.ContainsKey(programID))
                {
                    rung = ladder.GetUserDefineMacro(programID).GetRung(rungIndex);
                }
                else
                {
                    // This path adds nothing to the message list. The caller gets false with no
                    // message explaining it.
                    Console.WriteLine("ValidateRung Error");
                    return false;
                }
            }
            // Kept on the instance so that ValidateRungElement and the MSG allocation check below
            // use the same table.
            this.m_SymbolTable = symbolTable;
            // The count is read once before the loop. Validation reads the elements and never adds
            // or removes them, so the count stays correct for the whole loop.
            int rungElementCount = rung.GetRungElementCount();
            // coilType is reassigned for each element. Every block below tests it, so one element
            // can go through several blocks. For example, coil type 0x4ed can go through both the
            // port check and the connection check.
            int coilType = -1;
            // isValid only ever goes from true to false. A rung with no elements skips the loop
            // and returns true.
            bool isValid = true;
            // The same configuration manager is used for the coil check and is also passed to
            // ValidateRungElement.
            IConfigurationManager instance = ConfigurationManager.Instance;
            // Each element is checked independently, and most failures only clear isValid so later
            // elements still report their errors. The PID checks below are the exception, because
            // they can return early.
            for (int i = 0; i < rungElementCount; i++)
            {
                IRungElement rungElement = rung.GetRungElement(i);
                // The coil type is read before the skip switch, so a skipped element still leaves
                // its type in coilType. Nothing uses that value after the continue.
                coilType = rungElement.GetCoilType();
                // Elements with these coil types get no validation at all.
                switch (coilType)
                {
                    case 0x40c:
                    case 0x40d:
                    case 0x40b:
                    case 0x3f8:
                    case 0x3fa:
                    case 0x3f9:
                    case 0x526:
                        // continue skips every later block for these elements, including the
                        // invalid-coil warning and the user-defined macro rule.
                        continue;
                }
                // This is set only inside the port check. Every other path leaves it at 0.
                int portNumber = 0;
                // The second argument is the coil type. isCoilValid stays false for coil types not
                // allowed on this PLC, and the invalid-coil message is added at the end of the
                // loop.
                bool isCoilValid = instance.ValidateCoil(GlobalFunctions.CurrentPLC, coilType);
                // errorMsg carries a port or comm-port message to the invalid-coil warning at the
                // end of the loop. The macro blocks also write it, so the final warning uses
                // whatever text was put here last.
                string errorMsg = string.Empty;
                // When the element check fails, the rest of the checks for this element are
                // skipped, but the loop goes on to the next element.
                if (isCoilValid && !this.ValidateRungElement(programName, programID, rungElement, rung.RungIndex, instance, ladder.SubroutineInfoList, ladder.UserDefineMacroInfoList, ladder))
                {
                    // ValidateRungElement runs only for coils that ValidateCoil accepted. A coil
                    // it rejected skips that call and still goes through the port, connection,
                    // MSG, PID and macro blocks before its warning is added.
                    isValid = false;
                    continue;
                }
                // Port check: both 0x442 and 0x443 always take a port operand. 0x4ed does so only
                // when operand 0 does not start with S or C, because S and C name network
                // connections, which are checked further down.
                if ((coilType == 0x442) || (coilType == 0x443) || ((coilType == 0x4ed) && (!rungElement.GetOperand(0).AllocationNumber.StartsWith("S") && !rungElement.GetOperand(0).AllocationNumber.StartsWith("C"))))
                {
                    // The tag name of operand 0 must be a number. A non-numeric tag makes
                    // Convert.ToInt32 throw.
                    portNumber = Convert.ToInt32(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(false));
                    // The upper bound depends on the coil type, and the lower bound depends on the
                    // PLC type. For example, a first port of 2 and a count of 3 allow ports 2 and
                    // 3, and port 1 or 4 gives CONVERSION_ERROR_023.
                    int noOfCommPorts = ConfigurationManager.Instance.GetNoOfCommPorts(coilType);
                    // The global PLCType is used here, not the instance type returned by
                    // GetPLCType, which the connection check switches on.
                    int firstPortNumber = Get1stPortNumber(GlobalFunctions.PLCType);
                    // Valid ports run from the first port number for this PLC type up to the
                    // number of comm ports for this coil type, both ends included.
                    if ((portNumber < firstPortNumber) || (portNumber > noOfCommPorts))
                    {
                        // The port number fills both placeholders of the message.
                        errorMsg = string.Format(this.resourceManager.GetMLString("CONVERSION_ERROR_023"), portNumber, portNumber);
                        // Clearing isCoilValid skips the connection check. The message stays in
                        // errorMsg, so the invalid-coil warning at the end of the loop shows the
                        // port number instead of the generic text.
                        isCoilValid = false;
                    }
                    else if (!GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType) && (this.m_FunctionAreaSettings.GetCommunicationPrt(portNumber) != Communication.Serial))
                    {
                        // On PLC types that are not OpenNet, the chosen port must be set to Serial
                        // in the function area settings. A port in range but set to anything else
                        // gets COMM_PORT_ERROR_1.
                        errorMsg = string.Format(this.resourceManager.GetMLString("COMM_PORT_ERROR_1"), portNumber);
                        // Like the range failure, this turns into the invalid-coil warning at the
                        // end of the loop.
                        isCoilValid = false;
                    }
                }
                // isCoilValid is false here when ValidateCoil rejected the coil type or the port
                // check above failed.
                if (isCoilValid)
                {
                    // Network connection check, done only when the coil is still valid after the
                    // port check.
                    if ((coilType == 0x54b) || (coilType == 0x54c) || (coilType == 0x4ed))
                    {
                        // One Error object is prepared for each element but added only when a
                        // connection message has to be reported. The rest of the connection check
                        // fills in only its message.
                        IError error = new WindLDR.MessageHandler.Error();
                        error.RungIndex = rung.RungIndex;
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.RungElementID = rungElement.ID;
                        error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                        // connectionNumber is set only by the TryParse calls below. Of the three
                        // message keys, only the FC5A server message uses it.
                        int connectionNumber = -1;
                        // An empty allocation number gives an empty tag name. In the FC5A branch,
                        // tagName[0] then throws.
                        string tagName = string.IsNullOrEmpty(rungElement.GetOperand(0).AllocationNumber) ? string.Empty : symbolTable.Find(rungElement.GetOperand(0).AllocationNumber).GetTagName(false);
                        // communicationMode stays empty when no connection setting is read. An
                        // empty mode never equals an accepted mode, so any message set without
                        // reading a mode is always reported.
                        string communicationMode = string.Empty;
                        string connectionError = string.Empty;
                        // The switch uses the instance's own PLC type, while the FT1A and FC6A
                        // tests in the default branch use the global PLCType.
                        switch (this.GetPLCType())
                        {
                            case EnumPLCTypes.PLCT_FC5A:
                                {
                                    // FC5A tag names are S or C followed by a one-digit connection
                                    // number, which is 1-based. For example, "S3" reads
                                    // ServerConnections[2].
                                    if (tagName[0].Equals('S'))
                                    {
                                        // The communication mode is read before TryParse. A
                                        // non-digit second character makes int.Parse throw first,
                                        // and digit 0 gives index -1.
                                        communicationMode = ((FAS_FC5A_Book) this.m_FunctionAreaSettings).ServerConnections[int.Parse(tagName[1].ToString()) - 1].GetCommunicationMode().ToString();
                                        // When int.Parse above succeeds on the same character,
                                        // TryParse succeeds too. The message is therefore always
                                        // built, and the mode test below decides whether it is
                                        // shown.
                                        if (int.TryParse(tagName[1].ToString(), out connectionNumber))
                                        {
                                            // For example, "S2" with server connection 2 in User
                                            // mode builds this message, but the mode test then
                                            // drops it.
                                            connectionError = string.Format(this.resourceManager.GetMLString("SERVER_CONNECTION_ERROR_1"), connectionNumber);
                                        }
                                    }
                                    else if (tagName[0].Equals('C'))
                                    {
                                        // Client tags follow the same 1-based rule. For example,
                                        // "C1" reads ClientConnections[0].
                                        communicationMode = ((FAS_FC5A_Book) this.m_FunctionAreaSettings).ClientConnections[int.Parse(tagName[1].ToString()) - 1].GetCommunicationMode().ToString();
                                        if (int.TryParse(tagName[1].ToString(), out connectionNumber))
                                        {
                                            // Like the server case, the message is built whenever
                                            // the digit parses, and only the mode test below
                                            // decides whether it is added.
                                            connectionError = string.Format(this.resourceManager.GetMLString("CLIENT_CONNECTION_ERROR_1"), int.Parse(tagName[1].ToString()));
                                        }
                                    }
                                    else if ((tagName.Length == 1) && (coilType != 0x4ed))
                                    {
                                        // This is a one-character tag that is neither S nor C, on
                                        // a coil type other than 0x4ed. No mode is read, so this
                                        // message is always reported.
                                        connectionError = string.Format(this.resourceManager.GetMLString("CONVERSION_ERROR_035"), rungElement.GetOperand(0).AllocationNumber);
                                    }
                                    // A connection set to User mode is accepted. Any other mode
                                    // with a connection error message is reported.
                                    if ((connectionError != string.Empty) && !communicationMode.Equals(WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings.CommunicationMode.User.ToString()))
                                    {
                                        // The shared Error object gets its message only at this
                                        // point, after the mode test.
                                        error.ErrorMessage = connectionError;
                                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                                        // The connection failure clears isValid but leaves
                                        // isCoilValid true, so it does not also cause the
                                        // invalid-coil warning.
                                        isValid = false;
                                    }
                                    // This break ends the FC5A case and goes on to the MSG check
                                    // for the same element.
                                    break;
                                }
                            // PLC types that are neither FT1A nor FC6A, and coil type 0x4ed on
                            // those two types, get no connection check here.
                            default:
                                // On FT1A the tag name must be a single character, and its value
                                // cannot be larger than the number of connection settings.
                                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && (coilType != 0x4ed))
                                {
                                    if (tagName.Length == 1)
                                    {
                                        // Convert.ToInt32 reads the one-character tag as a number.
                                        // For example, tag "5" with a four-entry ConnectionSetting
                                        // array gives CONVERSION_ERROR_035, with no mode read, so
                                        // it is reported.
                                        if (System.Convert.ToInt32(tagName) > ((FAS_FT1A)m_FunctionAreaSettings).ConnectionSetting.Length)
                                        {
                                            connectionError = string.Format(this.resourceManager.GetMLString("CONVERSION_ERROR_035"), rungElement.GetOperand(0).AllocationNumber);
                                        }
                                        else
                                        {
                                            // The connection index is 1-based. For example, tag
                                            // "2" reads ConnectionSetting[1].
                                            communicationMode = ((FAS_FT1A) this.m_FunctionAreaSettings).ConnectionSetting[int.Parse(tagName[0].ToString()) - 1].GetCommunicationMode().ToString();
                                            // As in the FC5A branch, TryParse succeeds whenever
                                            // the int.Parse above succeeded, so the message is
                                            // always built for an in-range tag.
                                            if (int.TryParse(tagName[0].ToString(), out connectionNumber))
                                            {
                                                // This message is discarded when the connection is
                                                // in UserClient or UserServer mode.
                                                connectionError = string.Format(this.resourceManager.GetMLString("CONNECTION_ERROR_0"), int.Parse(tagName[0].ToString()));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A tag of two or more characters is rejected on FT1A
                                        // whatever the connection mode, because no mode is read.
                                        connectionError = string.Format(this.resourceManager.GetMLString("CONVERSION_ERROR_035"), rungElement.GetOperand(0).AllocationNumber);
                                    }
                                    // On FT1A only UserClient and UserServer modes are accepted.
                                    if ((connectionError != string.Empty) && (!communicationMode.Equals(WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings.CommunicationMode.UserClient.ToString()) && !communicationMode.Equals(WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings.CommunicationMode.UserServer.ToString())))
                                    {
                                        // The shared Error object is filled in and added only when
                                        // the mode test fails.
                                        error.ErrorMessage = connectionError;
                                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                                        isValid = false;
                                    }
                                }
                                else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && (coilType != 0x4ed))
                                {
                                    // On FC6A the tag name is the whole 1- or 2-digit connection
                                    // number. For example, "12" reads ConnectionSetting[11].
                                    if (tagName.Length <= 2)
                                    {
                                        // For example, tag "3" reads ConnectionSetting[2].
                                        // int.Parse on an empty or non-numeric tag throws before
                                        // TryParse is reached.
                                        communicationMode = ((FAS_FC6A) this.m_FunctionAreaSettings).ConnectionSetting[int.Parse(tagName.ToString()) - 1].GetCommunicationMode().ToString();
                                        if (int.TryParse(tagName.ToString(), out connectionNumber))
                                        {
                                            // For example, if tag "3" names a connection in
                                            // UserUDP mode, this message is built but not added.
                                            connectionError = string.Format(this.resourceManager.GetMLString("CONNECTION_ERROR_0"), int.Parse(tagName.ToString()));
                                        }
                                    }
                                    else
                                    {
                                        // On FC6A a tag of three or more characters is always
                                        // reported, because communicationMode stays empty.
                                        connectionError = string.Format(this.resourceManager.GetMLString("CONVERSION_ERROR_035"), rungElement.GetOperand(0).AllocationNumber);
                                    }
                                    // FC6A also accepts UserUDP as well as UserClient and
                                    // UserServer.
                                    if ((((connectionError != string.Empty) && !communicationMode.Equals(WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings.CommunicationMode.UserClient.ToString())) && !communicationMode.Equals(WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings.CommunicationMode.UserServer.ToString())) && !communicationMode.Equals(WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings.CommunicationMode.UserUDP.ToString()))
                                    {
                                        // This is reached when the connection mode is not one of
                                        // the three user modes accepted on FC6A.
                                        error.ErrorMessage = connectionError;
                                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                                        isValid = false;
                                    }
                                }
                                // Only PLC types not handled by the FC5A case reach this break.
                                break;
                        }
                    }
                }

                // MSG instruction: every parameter's allocation number is checked. Text parameters
                // must also point to text that exists.
                if (coilType == 0x556)
                {
                    // The same Error object is passed by ref to ValidateAllocationNumForMSG for
                    // every parameter of this element. The text check uses it as well.
                    IError msgError = new WindLDR.MessageHandler.Error();
                    msgError.RungIndex = rung.RungIndex;
                    msgError.ProgramID = programID;
                    msgError.ProgramName = programName;
                    msgError.RungElementID = rungElement.ID;
                    msgError.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                    // For this coil type the element configuration is expected to be
                    // MSGParameters. An empty parameter list passes without any check.
                    List<MSGParameter> parameterList = (rungElement.RungElementConfiguration as MSGParameters).ParameterList;

                    // Go through all the parameters to validate the allocation numbers
                    for (int j = 0; j < parameterList.Count; j++)
                    {
                        // Each parameter's result is kept apart, so an error recorded by an
                        // earlier element in this rung is not lost. The loop stops at the first
                        // parameter that fails.
                        bool isParamValid = this.ValidateAllocationNumForMSG(parameterList[j].ParaType.ParameterTypeID, parameterList[j].ParameterData, ref msgError);
                        if (isParamValid)
                        {
                            // Only FormattedText parameters get the second check, which looks the
                            // text up by ID.
                            if (parameterList[j].ParaType.ParameterTypeID == MSGInstructionParametersType.FormattedText)
                            {
                                // Direct text is stored in the parameter itself, so only text kept
                                // by ID is looked up.
                                FormattedTextParameter parameterData = (FormattedTextParameter)parameterList[j].ParameterData;
                                // Formatted text is kept by ID in the editor's text list. An ID
                                // with no entry there is a configuration error.
                                if (!parameterData.IsDirectText && (ladder.TextList.GetText(parameterData.FormattedTextID) == null))
                                {
                                    string parametersConfigError = this.resourceManager.GetMLString("PARAMETERS_CONFIG_ERROR");
                                    // The message is formatted with the element's mnemonic symbol.
                                    msgError.ErrorMessage = string.Format(parametersConfigError, rungElement.GetMnemonicSymbol());
                                    MessageHandler.GetCurrentMessageList().AddMessage(msgError);
                                    isParamValid = false;
                                }
                            }
                        }
                        if (!isParamValid)
                        {
                            isValid = false;
                            // Parameters after the first failing one are not checked, so each MSG
                            // element reports at most one parameter problem.
                            break;
                        }
                    }
                }
                // PIDA check. It is skipped when the PLC type does not support this instruction.
                if ((coilType == 0x55f) && PLCTypeDependentInstructionUtility.SupportsInstruction(0x581))
                {
                    // This Error object is used only for the analog-input-not-configured message
                    // later in the block.
                    var error = new Error();
                    error.RungIndex = rung.RungIndex;
                    error.ProgramID = programID;
                    error.ProgramName = programName;
                    error.RungElementID = rungElement.ID;
                    error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                    // For this coil type the configuration is expected to be PIDTouchSettings. The
                    // same object is changed in place below, so the values resolved here stay in
                    // the instruction after validation.
                    var pidTouchSettings = rungElement.RungElementConfiguration as PIDTouchSettings;
                    // Both flags start false. Each becomes true when its side is turned off or its
                    // analog parameters resolve from the function area settings.
                    bool isInputAnalogValResolved = false;
                    bool isOutputAnalogValResolved = false;
                    // The input resolves only when analog input is turned on and
                    // GetAnalogInputParametersFromFAS succeeds.
                    if (pidTouchSettings.PIDTouchInputSettings.AnalogInput)
                    {
                        var nodeNumberForInput = pidTouchSettings.PIDTouchInputSettings.NodeNumberForInput;
                        var moduleTypeForInput = pidTouchSettings.PIDTouchInputSettings.ModuleTypeForInputTab;
                        var analogInputAddress = pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput;

                        // The settings are cast to FC6A, so this block expects FC6A function area
                        // settings. A module in FC4A-compatible mode gives a warning but
                        // validation goes on.
                        var analogCartridgeType = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).IsFC4ACompatibleMode(ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(nodeNumberForInput, moduleTypeForInput));
                        // The compatibility warning does not stop the resolving below, so the same
                        // input can also produce a not-configured message.
                        if (analogCartridgeType)
                        {
                            var compatibleError = new Error();
                            compatibleError.ErrorMessage = resourceManager.GetMLString("PIDA_PIDD_COMPATIBLE_ERROR_0");
                            compatibleError.RungIndex = rung.RungIndex;
                            compatibleError.ProgramID = programID;
                            compatibleError.ProgramName = programName;
                            compatibleError.ErrorPositionOnRung = rungElement.StartPosition;
                            compatibleError.ErrorHelpId = 0x4d;
                            compatibleError.RungElementID = rungElement.ID;
                            compatibleError.SeverityType = Severity.Warning;
                            MessageHandler.GetCurrentMessageList().AddMessage(compatibleError);
                            // The entry has Warning severity but still clears isValid, so a
                            // warning alone makes the rung fail validation.
                            isValid = false;
                        }
                        // When the input can be resolved from the settings, the PV range and data
                        // type are copied into the instruction. This means validation also changes
                        // the instruction settings.
                        if (PIDTouch.GetAnalogInputParametersFromFAS(nodeNumberForInput, moduleTypeForInput, analogInputAddress, ladder, out var signalType, out var analogInType, out var dataTypeForPV, out var minValuePV, out var maxValuePV))
                        {
                            // The resolved signal type replaces the stored one. The PTC check at
                            // the end of this block compares against it.
                            pidTouchSettings.PIDTouchInputSettings.SignalType = signalType;
                            pidTouchSettings.PIDTouchInputSettings.MinValuePV = minValuePV;
                            pidTouchSettings.PIDTouchInputSettings.MaxValuePV = maxValuePV;
                            pidTouchSettings.PIDTouchInputSettings.DataTypeForPV = dataTypeForPV;

                            // Both process alarm limits are clamped into [minValuePV, maxValuePV].
                            // For example, with a range of 0 to 4000, a high alarm of 5000 becomes
                            // 4000 and a low alarm of -10 becomes 0.
                            if (pidTouchSettings.PIDTouchInputSettings.HighAlarmValue > maxValuePV)
                            {
                                pidTouchSettings.PIDTouchInputSettings.HighAlarmValue = maxValuePV;
                            }
                            // After both high-alarm clamps, the high alarm lies within the PV
                            // range, and values already in range are left unchanged.
                            if (pidTouchSettings.PIDTouchInputSettings.HighAlarmValue < minValuePV)
                            {
                                pidTouchSettings.PIDTouchInputSettings.HighAlarmValue = minValuePV;
                            }
                            if (pidTouchSettings.PIDTouchInputSettings.LowAlarmValue < minValuePV)
                            {
                                pidTouchSettings.PIDTouchInputSettings.LowAlarmValue = minValuePV;
                            }
                            if (pidTouchSettings.PIDTouchInputSettings.LowAlarmValue > maxValuePV)
                            {
                                pidTouchSettings.PIDTouchInputSettings.LowAlarmValue = maxValuePV;
                            }

                            // Each alarm's settings object is changed in place, so the clamped
                            // values stay in the list.
                            foreach (var alarmSettings in pidTouchSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList)
                            {
                                // Only alarm types 5 and 6 are clamped into the PV range. Other
                                // alarm types are left as they are.
                                if (alarmSettings.PIDTouchAlarmType == 5 || alarmSettings.PIDTouchAlarmType == 6)
                                {
                                    // For example, a type 5 alarm of 4500 with a PV range of 0 to
                                    // 4000 becomes 4000, and a type 6 alarm of -20 becomes 0.
                                    if (alarmSettings.PIDTouchAlarmValue > maxValuePV)
                                    {
                                        alarmSettings.PIDTouchAlarmValue = maxValuePV;
                                    }
                                    if (alarmSettings.PIDTouchAlarmValue < minValuePV)
                                    {
                                        alarmSettings.PIDTouchAlarmValue = minValuePV;
                                    }
                                }
                            }

                            // Hysteresis, alarm and SP bias values are shown with decimals only
                            // for these two resolution types.
                            if ((EnumAnalogCartridgeDataType.Resolution1_32000 == analogInType) || (EnumAnalogCartridgeDataType.Resolution2_10 == analogInType))
                            {
                                // All three flags are assigned on both branches, so each
                                // validation overwrites whatever was stored before.
                                pidTouchSettings.PIDTouchInputSettings.IsHysteresisDecimal = true;
                                pidTouchSettings.PIDTouchInputSettings.IsAlarmValueDecimal = true;
                                pidTouchSettings.PIDTouchControlSettingss.IsSPATBiasDecimal = true;
                            }
                            else
                            {
                                pidTouchSettings.PIDTouchInputSettings.IsHysteresisDecimal = false;
                                pidTouchSettings.PIDTouchInputSettings.IsAlarmValueDecimal = false;
                                pidTouchSettings.PIDTouchControlSettingss.IsSPATBiasDecimal = false;
                            }

                            // The input counts as resolved only when
                            // GetAnalogInputParametersFromFAS returned true. A false result leaves
                            // the flag false for the checks below.
                            isInputAnalogValResolved = true;
                        }
                    }
                    else
                    {
                        // When analog input is off, nothing needs resolving.
                        isInputAnalogValResolved = true;
                    }
                    // The output side resolves the same way as the input, using the output node,
                    // module and address.
                    if (pidTouchSettings.PIDTouchOutputSettingss.AnalogOutput)
                    {
                        var nodeNumberForOutput = pidTouchSettings.PIDTouchOutputSettingss.NodeNumberForOutput;
                        var moduleTypeForOutput = pidTouchSettings.PIDTouchOutputSettingss.ModuleTypeForOutput;
                        var analogOutputAddress = pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput;

                        // The compatibility check is repeated with the output node and module, so
                        // input and output can each add their own warning.
                        var analogCartridgeType = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).IsFC4ACompatibleMode(ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(nodeNumberForOutput, moduleTypeForOutput));
                        if (analogCartridgeType)
                        {
                            var compatibleError = new Error();
                            compatibleError.ErrorMessage = resourceManager.GetMLString("PIDA_PIDD_COMPATIBLE_ERROR_0");
                            compatibleError.RungIndex = rung.RungIndex;
                            compatibleError.ProgramID = programID;
                            compatibleError.ProgramName = programName;
                            compatibleError.ErrorPositionOnRung = rungElement.StartPosition;
                            compatibleError.ErrorHelpId = 0x4d;
                            compatibleError.RungElementID = rungElement.ID;
                            compatibleError.SeverityType = Severity.Warning;
                            MessageHandler.GetCurrentMessageList().AddMessage(compatibleError);
                            isValid = false;
                        }
                        if (PIDTouch.GetAnalogOutputParametersFromFAS(nodeNumberForOutput, moduleTypeForOutput, analogOutputAddress, ladder, out var signalType, out var analogOutType, out var dataTypeForOutput, out var minValueMV, out var maxValueMV))
                        {
                            // Only the MV range and data type are copied into the output settings.
                            // Unlike the input, nothing here is clamped and no decimal flags are
                            // set.
                            pidTouchSettings.PIDTouchOutputSettingss.MinValueMV = minValueMV;
                            pidTouchSettings.PIDTouchOutputSettingss.MaxValueMV = maxValueMV;
                            pidTouchSettings.PIDTouchOutputSettingss.DataTypeForOutput = dataTypeForOutput;
                            isOutputAnalogValResolved = true;
                        }
                    }
                    else
                    {
                        // With analog output turned off, the output needs no resolving and counts
                        // as resolved.
                        isOutputAnalogValResolved = true;
                    }

                    // The input could not be resolved. The checks below find out whether the
                    // selection itself is invalid ("not selected", return at once) or only
                    // unconfigured, which gives a warning and validation goes on.
                    if (!isInputAnalogValResolved)
                    {
                        // The local function captures the rung, program and element, and builds a
                        // new Error each time it is called. Its text comes from
                        // XMLResourceManager.Default with an English fallback, not from
                        // this.resourceManager.
                        void isInputAnalogNotResolved()
                        {
                            var notSelectedError = new Error();
                            notSelectedError.RungIndex = rung.RungIndex;
                            notSelectedError.ProgramID = programID;
                            notSelectedError.ProgramName = programName;
                            notSelectedError.RungElementID = rungElement.ID;
                            notSelectedError.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                            notSelectedError.ErrorMessage = XMLResourceManager.Default.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected.");
                            MessageHandler.GetCurrentMessageList().AddMessage(notSelectedError);
                        }

                        // These are the same input selection values read above, read again in this
                        // scope.
                        var nodeNumberForInput2 = pidTouchSettings.PIDTouchInputSettings.NodeNumberForInput;
                        var moduleTypeForInput2 = pidTouchSettings.PIDTouchInputSettings.ModuleTypeForInputTab;
                        var analogInputAddress2 = pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput;
                        // A node number above zero is not allowed when the PLC type cannot select
                        // nodes for PIDA input.
                        if (!PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDA())
                        {
                            // A node number of 0 or less means no node is selected, so only a
                            // positive node fails on PLC types without node selection.
                            if (0 < nodeNumberForInput2)
                            {
                                isInputAnalogNotResolved();
                                return false;
                            }
                        }
                        if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            // A module value of 0 or less means the built-in module, and needs no
                            // slot check.
                            if (0 < moduleTypeForInput2)
                            {
                                // The list of selectable slots depends on the PLC type. A slot
                                // name that parses but is not in this list is still rejected.
                                var expansionSlot = PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogInputForPIDA();
                                EnumModuleItemsOfAnalogInputForPIDA moduleSlot;
                                // The module number is turned into an enum name with two digits.
                                // For example, 3 becomes "ExpansionModuleSlot03". It must parse
                                // and be one of the selectable slots.
                                if (!GlobalFunctions.ToEnum<EnumModuleItemsOfAnalogInputForPIDA>($"ExpansionModuleSlot{moduleTypeForInput2:00}", out moduleSlot) || !expansionSlot.Contains(moduleSlot))
                                {
                                    isInputAnalogNotResolved();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Without expansion modules, any module value above 0 cannot be
                            // selected.
                            if (0 < moduleTypeForInput2)
                            {
                                isInputAnalogNotResolved();
                                return false;
                            }
                        }

                        // The address range comes from the built-in module when the PLC has no
                        // expansion modules, or when no node and no module are selected.
                        var targetModule = EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule;
                        // With expansion modules, a selected node or module chooses the expansion
                        // address range.
                        if (!PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            targetModule = EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn;
                        }
                        else if ((nodeNumberForInput2 <= 0) && (moduleTypeForInput2 <= 0))
                        {
                            targetModule = EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn;
                        }

                        // The address must be in the range for the chosen module. An address
                        // outside it counts as not selected, not as unconfigured.
                        if (!PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(targetModule).Contains(analogInputAddress2))
                        {
                            isInputAnalogNotResolved();
                            return false;
                        }

                        // In monitor mode the user gets a message box instead of a list entry. The
                        // whole message list is cleared and false is returned.
                        if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDA_MONITOR_MODE_ERROR", "PIDA instruction has invalid setting. Please check settings."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // The clear removes every entry in the current list, not only the ones
                            // added for this element.
                            MessageHandler.GetCurrentMessageList().Clear();
                            // Returning here ends validation of the whole rung, so later elements
                            // are not checked.
                            return false;
                        }

                        // An address that is in range but still unresolved means the input was
                        // never configured.
                        string errMsg = resourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_NOT_CONFIGURED_0", "Analog input '{0}' is not configured. Please configure it on Module Configuration Editor.");
                        // For example, analog input address 3 fills the placeholder with "AI3".
                        errMsg = string.Format(errMsg, "AI" + pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput.ToString());

                        // The Error object made at the start of the PIDA block carries this
                        // message.
                        error.ErrorMessage = errMsg;

                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                        // Validation goes on after this, so the output and alarm checks can still
                        // add their own entries.
                        isValid = false;
                    }

                    // The output is resolved the same way as the input. Here, unlike the input
                    // branch, monitor mode does not clear the message list.
                    if (!isOutputAnalogValResolved)
                    {
                        // This mirrors the input helper, but uses the analog output message key.
                        void isOutputAnalogNotResolved()
                        {
                            IError notSelectedError = new Error();
                            notSelectedError.RungIndex = rung.RungIndex;
                            notSelectedError.ProgramID = programID;
                            notSelectedError.ProgramName = programName;
                            notSelectedError.RungElementID = rungElement.ID;
                            notSelectedError.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                            notSelectedError.ErrorMessage = XMLResourceManager.Default.GetMLString("ERROR_MSG_ANALOG_OUTPUT_IS_NOT_SELECTED_0", "Analog Output is not selected.");
                            MessageHandler.GetCurrentMessageList().AddMessage(notSelectedError);
                        }

                        // These are the output selection values read in this scope, matching the
                        // ones used to resolve the output.
                        var nodeNumberForOutput2 = pidTouchSettings.PIDTouchOutputSettingss.NodeNumberForOutput;
                        var moduleTypeForOutput2 = pidTouchSettings.PIDTouchOutputSettingss.ModuleTypeForOutput;
                        var analogOutputAddress2 = pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput;
                        if (!PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogOutputForPIDA())
                        {
                            // A positive node fails here only on PLC types that cannot select a
                            // node for PIDA output.
                            if (0 < nodeNumberForOutput2)
                            {
                                isOutputAnalogNotResolved();
                                return false;
                            }
                        }
                        if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            if (0 < moduleTypeForOutput2)
                            {
                                // The selectable output slots can differ from the input slots, so
                                // the output list is fetched separately.
                                var expansionSlot = PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogOutputForPIDA();
                                EnumModuleItemsOfAnalogOutputForPIDA moduleSlot;
                                if (!GlobalFunctions.ToEnum<EnumModuleItemsOfAnalogOutputForPIDA>($"ExpansionModuleSlot{moduleTypeForOutput2:00}", out moduleSlot) || !expansionSlot.Contains(moduleSlot))
                                {
                                    isOutputAnalogNotResolved();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Without expansion modules, any output module above 0 is rejected.
                            if (0 < moduleTypeForOutput2)
                            {
                                isOutputAnalogNotResolved();
                                return false;
                            }
                        }

                        // The same rule as the input picks the output address range: built-in when
                        // there are no expansion modules or no node or module is selected.
                        var targetModule = EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule;
                        if (!PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            targetModule = EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn;
                        }
                        else if ((nodeNumberForOutput2 <= 0) && (moduleTypeForOutput2 <= 0))
                        {
                            targetModule = EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn;
                        }

                        // An output address outside the chosen range is reported as not selected,
                        // and validation of the rung stops.
                        if (!PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(targetModule).Contains(analogOutputAddress2))
                        {
                            isOutputAnalogNotResolved();
                            return false;
                        }

                        if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDA_MONITOR_MODE_ERROR", "PIDA instruction has invalid setting. Please check settings."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // The message list entries added so far for this element are kept, and
                            // the rung returns false.
                            return false;
                        }

                        string errMsg = resourceManager.GetMLString("ERROR_MSG_ANALOG_OUTPUT_NOT_CONFIGURED_0", "Analog output '{0}' is not configured. Please configure it on Module Configuration Editor.");
                        // For example, output address 1 fills the placeholder with "AQ1".
                        errMsg = string.Format(errMsg, "AQ" + pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput.ToString());

                        // A separate Error is used so the input warning above keeps its own
                        // message.
                        var outputError = new Error();
                        outputError.ErrorMessage = errMsg;
                        outputError.RungIndex = rung.RungIndex;
                        outputError.ProgramID = programID;
                        outputError.ProgramName = programName;
                        outputError.ErrorPositionOnRung = rungElement.StartPosition;
                        // Unlike the input entry, the output entry sets help ID, severity and
                        // element position itself.
                        outputError.ErrorHelpId = 0x4d;
                        outputError.RungElementID = rungElement.ID;
                        outputError.SeverityType = Severity.Warning;
                        MessageHandler.GetCurrentMessageList().AddMessage(outputError);
                        // The process alarm check below still runs after this.
                        isValid = false;
                    }

                    // The high alarm must be strictly above the low alarm. Equal values are
                    // reported too.
                    if (pidTouchSettings.PIDTouchInputSettings.HighAlarmValue <= pidTouchSettings.PIDTouchInputSettings.LowAlarmValue)
                    {
                        // With a PV range of 0 to 4000, a high alarm of 5000 and a low alarm of
                        // 4500 are both clamped to 4000. The equal values then lead here.
                        if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDA_MONITOR_MODE_ERROR", "PIDA instruction has invalid setting. Please check settings."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        // This key has no fallback text, unlike most of the PID messages.
                        var errMsg = resourceManager.GetMLString("ERROR_MSG_PID_PROCESS_ALARM_0");
                        var alarmError = new WindLDR.MessageHandler.Error();
                        alarmError.ErrorMessage = errMsg;
                        alarmError.RungIndex = rung.RungIndex;
                        alarmError.ProgramID = programID;
                        alarmError.ProgramName = programName;
                        alarmError.ErrorPositionOnRung = rungElement.StartPosition;
                        alarmError.ErrorHelpId = 0x4d;
                        alarmError.RungElementID = rungElement.ID;
                        alarmError.SeverityType = Severity.Warning;
                        MessageHandler.GetCurrentMessageList().AddMessage(alarmError);
                        isValid = false;
                    }

                    // The PTC check depends only on the analog input flag. If the input did not
                    // resolve, SignalType still holds whatever was stored before.
                    if (pidTouchSettings.PIDTouchInputSettings.AnalogInput)
                    {
                        // SignalType was written from the settings above, so this compares the
                        // resolved signal type with the localized PTC thermistor names.
                        if ((pidTouchSettings.PIDTouchInputSettings.SignalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0")) || (pidTouchSettings.PIDTouchInputSettings.SignalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1")))
                        {
                            // In monitor mode, a PTC input shows the message box and ends the rung
                            // without a list entry.
                            if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDA_MONITOR_MODE_ERROR", "PIDA instruction has invalid setting. Please check settings."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }

                            var errMsg = resourceManager.GetMLString("ERROR_MSG_PID_PTC_THERMISTOR_0", "PTC thermistor cannot be used with PID control.");
                            var ptcError = new WindLDR.MessageHandler.Error();
                            ptcError.ErrorMessage = errMsg;
                            ptcError.RungIndex = rung.RungIndex;
                            ptcError.ProgramID = programID;
                            ptcError.ProgramName = programName;
                            ptcError.ErrorPositionOnRung = rungElement.StartPosition;
                            ptcError.ErrorHelpId = 0x4d;
                            ptcError.RungElementID = rungElement.ID;
                            ptcError.SeverityType = Severity.Warning;
                            MessageHandler.GetCurrentMessageList().AddMessage(ptcError);
                            // This is the last PIDA check, so the loop goes on to the PIDD, FT1A
                            // PID and macro checks for the same element.
                            isValid = false;
                        }

                    }
                }
                // PIDD check. It is laid out like PIDA but reads its settings from PIDDSettings
                // and does not change the PV range.
                if ((coilType == 0x562) && PLCTypeDependentInstructionUtility.SupportsInstruction(0x582))
                {
                    // This Error object is used for the analog-input-not-configured message, and a
                    // fresh one replaces it for the output side.
                    var error = new Error();
                    error.RungIndex = rung.RungIndex;
                    error.ProgramID = programID;
                    error.ProgramName = programName;
                    error.RungElementID = rungElement.ID;
                    error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                    // For this coil type the configuration is expected to be PIDDSettings. The
                    // fields are read and never written.
                    var pidTouchSettings = rungElement.RungElementConfiguration as PIDDSettings;
                    bool isInputAnalogValResolved = false;
                    bool isOutputAnalogValResolved = false;
                    // One flag covers both sides, so only one PTC warning is added.
                    bool isPTCSelected = false;
                    // channel holds the selected input node and is later reused for the output
                    // node.
                    var channel = pidTouchSettings.SelectedNodeNumber;
                    // When a node is selected, the module index is shifted up by one. For example,
                    // node 2 with module 0 gives 1 and node 0 with module 0 gives 0, so the
                    // built-in module is chosen only when both are zero.
                    var builtinOrExpansion = channel == 0 ? pidTouchSettings.SelectedAnalogInputModule : pidTouchSettings.SelectedAnalogInputModule + 1;
                    var analogInputAddress = pidTouchSettings.SelectedAnalogInput;
                    // When the input is turned off, none of the input checks run.
                    if (pidTouchSettings.AnalogInputEnable)
                    {
                        // The shifted module index is passed to the expansion module lookup, the
                        // same as to the resolving call below.
                        var analogCartridgeType = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).IsFC4ACompatibleMode(ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(channel, builtinOrExpansion));
                        if (analogCartridgeType)
                        {
                            var compatibleError = new Error();
                            compatibleError.ErrorMessage = resourceManager.GetMLString("PIDA_PIDD_COMPATIBLE_ERROR_0");
                            compatibleError.RungIndex = rung.RungIndex;
                            compatibleError.ProgramID = programID;
                            compatibleError.ProgramName = programName;
                            compatibleError.ErrorPositionOnRung = rungElement.StartPosition;
                            compatibleError.ErrorHelpId = 0x4d;
                            compatibleError.RungElementID = rungElement.ID;
                            compatibleError.SeverityType = Severity.Warning;
                            MessageHandler.GetCurrentMessageList().AddMessage(compatibleError);
                            isValid = false;
                        }
                        // A PTC thermistor on either the input or the output is recorded and
                        // reported once, after both sides are checked.
                        if (PIDTouch.GetAnalogInputParametersFromFAS(channel, builtinOrExpansion, analogInputAddress, ladder, out var signalType, out var analogInType, out var dataTypeForPV, out var minValuePV, out var maxValuePV))
                        {
                            // Unlike PIDA, the resolved PV range, data type and signal type are
                            // not stored in the instruction.
                            isInputAnalogValResolved = true;
                            if ((signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0")) ||
                                (signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1")))
                            {
                                // A PTC signal type is recorded here but reported only after the
                                // output side is checked.
                                isPTCSelected = true;
                            }
                        }
                    }
                    else
                    {
                        // When the input is turned off, it counts as resolved.
                        isInputAnalogValResolved = true;
                    }
                    // The unresolved-input handling matches PIDA, but node support and selectable
                    // slots are asked for with the PIDD variants.
                    if (!isInputAnalogValResolved)
                    {
                        void isInputAnalogNotResolved()
                        {
                            IError notSelectedError = new Error();
                            notSelectedError.RungIndex = rung.RungIndex;
                            notSelectedError.ProgramID = programID;
                            notSelectedError.ProgramName = programName;
                            notSelectedError.RungElementID = rungElement.ID;
                            notSelectedError.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                            notSelectedError.ErrorMessage = XMLResourceManager.Default.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected.");
                            MessageHandler.GetCurrentMessageList().AddMessage(notSelectedError);
                        }

                        if (!PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDD())
                        {
                            // A positive input node fails when the PLC type cannot select nodes
                            // for PIDD input.
                            if (0 < channel)
                            {
                                isInputAnalogNotResolved();
                                return false;
                            }
                        }
                        if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            // builtinOrExpansion already includes the node shift. For example,
                            // node 1 with module 2 looks for slot 03.
                            if (0 < builtinOrExpansion)
                            {
                                var expansionSlot = PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogInputForPIDD();
                                EnumModuleItemsOfAnalogInputForPIDD moduleSlot;
                                if (!GlobalFunctions.ToEnum<EnumModuleItemsOfAnalogInputForPIDD>($"ExpansionModuleSlot{builtinOrExpansion:00}", out moduleSlot) || !expansionSlot.Contains(moduleSlot))
                                {
                                    isInputAnalogNotResolved();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Without expansion modules, any shifted module index above 0 is
                            // rejected, and that includes any selected node.
                            if (0 < builtinOrExpansion)
                            {
                                isInputAnalogNotResolved();
                                return false;
                            }
                        }

                        var targetModule = EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule;
                        if (!PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            targetModule = EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn;
                        }
                        else if ((channel <= 0) && (builtinOrExpansion <= 0))
                        {
                            // Because of the shift, this is true only when node and module are
                            // both zero.
                            targetModule = EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn;
                        }

                        // An out-of-range input address is reported as not selected, and the rung
                        // returns false.
                        if (!PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(targetModule).Contains(analogInputAddress))
                        {
                            isInputAnalogNotResolved();
                            return false;
                        }

                        if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDD_MONITOR_MODE_ERROR", "PIDD instruction has invalid setting. Please check settings."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // As on the PIDA input side, the whole message list is cleared in
                            // monitor mode.
                            MessageHandler.GetCurrentMessageList().Clear();
                            return false;
                        }

                        var errMsg = resourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_NOT_CONFIGURED_0", "Analog input '{0}' is not configured. Please configure it on Module Configuration Editor.");
                        // For example, input address 2 fills the placeholder with "AI2".
                        errMsg = string.Format(errMsg, "AI" + pidTouchSettings.SelectedAnalogInput.ToString());

                        error.ErrorMessage = errMsg;

                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                        // Validation goes on to the output side after this entry.
                        isValid = false;
                    }

                    // A new Error is made for the output side, so the input error added to the
                    // message list above keeps its own message.
                    error = new Error();
                    // The new Error is filled in the same way as the input one, but is added only
                    // if the output stays unresolved.
                    error.RungIndex = rung.RungIndex;
                    error.ProgramID = programID;
                    error.ProgramName = programName;
                    error.RungElementID = rungElement.ID;
                    error.ErrorPositionOnRung = rungElement.GetStartPosition(0);

                    // channel now holds the output node, which replaces the input node.
                    channel = pidTouchSettings.SelectedAnalogOutputNodeNumber;
                    // The output side uses the same shift: node 0 keeps the module index as it is,
                    // and any other node adds one.
                    builtinOrExpansion = channel == 0 ? pidTouchSettings.SelectedAnalogOutputModule : pidTouchSettings.SelectedAnalogOutputModule + 1;
                    // The output address is stored in analogInputAddress. Everything from here to
                    // the end of this PIDD block uses it as the output address.
                    analogInputAddress = pidTouchSettings.SelectedAnalogOutput;
                    // The output is checked only when analog value output and analog output are
                    // both on.
                    if (pidTouchSettings.AnalogValue && pidTouchSettings.AnalogOutputEnable)
                    {
                        // The output compatibility check is made only when both output flags are
                        // on.
                        var analogCartridgeType = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).IsFC4ACompatibleMode(ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(channel, builtinOrExpansion));
                        if (analogCartridgeType)
                        {
                            var compatibleError = new Error();
                            compatibleError.ErrorMessage = resourceManager.GetMLString("PIDA_PIDD_COMPATIBLE_ERROR_0");
                            compatibleError.RungIndex = rung.RungIndex;
                            compatibleError.ProgramID = programID;
                            compatibleError.ProgramName = programName;
                            compatibleError.ErrorPositionOnRung = rungElement.StartPosition;
                            compatibleError.ErrorHelpId = 0x4d;
                            compatibleError.RungElementID = rungElement.ID;
                            compatibleError.SeverityType = Severity.Warning;
                            MessageHandler.GetCurrentMessageList().AddMessage(compatibleError);
                            isValid = false;
                        }
                        // The resolved range values are not written back. Only resolution and the
                        // PTC signal type matter here.
                        if (PIDTouch.GetAnalogOutputParametersFromFAS(channel, builtinOrExpansion, analogInputAddress, ladder, out var signalType, out var analogOutType, out var dataTypeForOutput, out var minValuePV, out var maxValuePV))
                        {
                            // The out values are read only for the PTC test. The output settings
                            // are not updated.
                            isOutputAnalogValResolved = true;
                            if ((signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0")) ||
                                (signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1")))
                            {
                                // The PTC flag may already be set from the input. Setting it again
                                // does not add a second warning.
                                isPTCSelected = true;
                            }
                        }
                    }
                    else
                    {
                        // If either AnalogValue or AnalogOutputEnable is off, the output side is
                        // not checked and counts as resolved.
                        isOutputAnalogValResolved = true;
                    }
                    // The unresolved-output handling matches the input side, but uses the PIDD
                    // output node and slot rules.
                    if (!isOutputAnalogValResolved)
                    {
                        void isOutputAnalogNotResolved()
                        {
                            IError notSelectedError = new Error();
                            notSelectedError.RungIndex = rung.RungIndex;
                            notSelectedError.ProgramID = programID;
                            notSelectedError.ProgramName = programName;
                            notSelectedError.RungElementID = rungElement.ID;
                            notSelectedError.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                            notSelectedError.ErrorMessage = XMLResourceManager.Default.GetMLString("ERROR_MSG_ANALOG_OUTPUT_IS_NOT_SELECTED_0", "Analog Output is not selected.");
                            MessageHandler.GetCurrentMessageList().AddMessage(notSelectedError);
                        }

                        if (!PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogOutputForPIDD())
                        {
                            // A positive output node fails when the PLC type cannot select nodes
                            // for PIDD output.
                            if (0 < channel)
                            {
                                isOutputAnalogNotResolved();
                                return false;
                            }
                        }
                        if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            if (0 < builtinOrExpansion)
                            {
                                // The selectable output slots for PIDD come from their own list,
                                // separate from the input slots.
                                var expansionSlot = PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogOutputForPIDD();
                                EnumModuleItemsOfAnalogOutputForPIDD moduleSlot;
                                if (!GlobalFunctions.ToEnum<EnumModuleItemsOfAnalogOutputForPIDD>($"ExpansionModuleSlot{builtinOrExpansion:00}", out moduleSlot) || !expansionSlot.Contains(moduleSlot))
                                {
                                    isOutputAnalogNotResolved();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Without expansion modules, any shifted output module index above 0
                            // is rejected.
                            if (0 < builtinOrExpansion)
                            {
                                isOutputAnalogNotResolved();
                                return false;
                            }
                        }

                        var targetModule = EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule;
                        if (!PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                        {
                            targetModule = EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn;
                        }
                        else if ((channel <= 0) && (builtinOrExpansion <= 0))
                        {
                            // This is true only when the output node and module are both zero.
                            targetModule = EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn;
                        }

                        if (!PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(targetModule).Contains(analogInputAddress))
                        {
                            isOutputAnalogNotResolved();
                            return false;
                        }

                        if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDD_MONITOR_MODE_ERROR", "PIDD instruction has invalid setting. Please check settings."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Unlike the PIDA output side, the PIDD output side clears the message
                            // list in monitor mode.
                            MessageHandler.GetCurrentMessageList().Clear();
                            return false;
                        }

                        var errMsg = resourceManager.GetMLString("ERROR_MSG_ANALOG_OUTPUT_NOT_CONFIGURED_0", "Analog output '{0}' is not configured. Please configure it on Module Configuration Editor.");
                        // For example, output address 0 fills the placeholder with "AQ0".
                        errMsg = string.Format(errMsg, "AQ" + pidTouchSettings.SelectedAnalogOutput.ToString());

                        // The Error object made for the output side carries this message.
                        error.ErrorMessage = errMsg;

                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                        isValid = false;
                    }
                    // The PTC warning is added once, even when both input and output use PTC.
                    if (isPTCSelected)
                    {
                        // In monitor mode, a PTC selection shows the message box and returns
                        // without clearing the list.
                        if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDD_MONITOR_MODE_ERROR", "PIDD instruction has invalid setting. Please check settings."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        var errMsg = resourceManager.GetMLString("ERROR_MSG_PID_PTC_THERMISTOR_0", "PTC thermistor cannot be used with PID control.");
                        var ptcError = new WindLDR.MessageHandler.Error();
                        ptcError.ErrorMessage = errMsg;
                        ptcError.RungIndex = rung.RungIndex;
                        ptcError.ProgramID = programID;
                        ptcError.ProgramName = programName;
                        ptcError.ErrorPositionOnRung = rungElement.StartPosition;
                        ptcError.ErrorHelpId = 0x4d;
                        ptcError.RungElementID = rungElement.ID;
                        ptcError.SeverityType = Severity.Warning;
                        MessageHandler.GetCurrentMessageList().AddMessage(ptcError);
                        // PIDD has no process alarm check, so its block ends here.
                        isValid = false;
                    }
                }
                // FT1A PID check. It uses fixed cartridge slots and does not call the PLC-type
                // functionality used by PIDA and PIDD.
                if (coilType == 0x5b3)
                {
                    // This Error object carries the input message. The output message gets its own
                    // Error.
                    var error = new Error();
                    error.RungIndex = rung.RungIndex;
                    error.ProgramID = programID;
                    error.ProgramName = programName;
                    error.RungElementID = rungElement.ID;
                    error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                    // For this coil type the configuration is expected to be PIDTouchSettings, and
                    // the FT1A function area settings supply its analog data.
                    var pidTouchSettings = rungElement.RungElementConfiguration as PIDTouchSettings;
                    bool isInputAnalogValResolved = false;
                    bool isOutputAnalogValResolved = false;
                    // Slot base for the first analog cartridge. The second cartridge is read at
                    // 304. Output signal types are read at offsets from this base: +2/+3 and
                    // +18/+19.
                    const int analogCartridgeSlot1 = 288;
                    // Both values are passed by ref to AssignFASDataToDialogProperties, which
                    // overwrites them. Binary is used when the call leaves the type unchanged.
                    string signalType = string.Empty;
                    EnumAnalogCartridgeDataType analogCartridgeType = EnumAnalogCartridgeDataType.Binary;
                    // Without function area settings nothing is resolved, so both input and output
                    // are reported as errors below.
                    if (m_FunctionAreaSettings != null)
                    {
                        // Copies data from the function area settings into the instruction and
                        // sets analogCartridgeType and signalType. This happens before the decimal
                        // flags are chosen.
                        AssignFASDataToDialogProperties(pidTouchSettings, ref analogCartridgeType, analogCartridgeSlot1, pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput, ref signalType);
                        // With analog input on, the input resolves only for addresses 0 to 5 that
                        // pass their rule. Any other address stays unresolved.
                        if (pidTouchSettings.PIDTouchInputSettings.AnalogInput)
                        {
                            // The first cartridge type is read once and replaced only when inputs
                            // 4 or 5 need the second cartridge.
                            var cartrigeName = ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeType(analogCartridgeSlot1);
                            // Inputs 0 and 1 are built in. Each one resolves when its
                            // analog/digital selection is 0 or 64.
                            if ((((FAS_FT1A)this.m_FunctionAreaSettings).AnalogDigitalSetting[0].selection == 0 || ((FAS_FT1A)this.m_FunctionAreaSettings).AnalogDigitalSetting[0].selection == 64)
                                && (pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 0))
                            {
                                // For example, input 0 with selection 64 resolves, and input 0
                                // with any other selection matches none of the other branches and
                                // stays unresolved.
                                isInputAnalogValResolved = true;
                            }
                            else if ((((FAS_FT1A)this.m_FunctionAreaSettings).AnalogDigitalSetting[1].selection == 64 || ((FAS_FT1A)this.m_FunctionAreaSettings).AnalogDigitalSetting[1].selection == 0)
                                && (pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 1))
                            {
                                isInputAnalogValResolved = true;
                            }
                            else if (pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 2 || pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 3)
                            {
                                // Inputs 2 and 3 resolve only when the first cartridge's type
                                // string equals one of the two names listed.
                                if (cartrigeName == "FC6A-PJ2A"
                                    || cartrigeName == "FC6A-PJ2CP")
                                {
                                    isInputAnalogValResolved = true;
                                }
                            }
                            else if (pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 4 || pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 5)
                            {
                                // Inputs 4 and 5 check the second cartridge against the same two
                                // type strings.
                                cartrigeName = ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeType(304);
                                if (cartrigeName == "FC6A-PJ2A"
                                    || cartrigeName == "FC6A-PJ2CP")
                                {
                                    isInputAnalogValResolved = true;
                                }
                            }

                            // The decimal flags follow the cartridge data type set by
                            // AssignFASDataToDialogProperties, whether or not the input resolved.
                            if ((EnumAnalogCartridgeDataType.Resolution1_32000 == analogCartridgeType) || (EnumAnalogCartridgeDataType.Resolution2_10 == analogCartridgeType))
                            {
                                pidTouchSettings.PIDTouchInputSettings.IsHysteresisDecimal = true;
                                pidTouchSettings.PIDTouchInputSettings.IsAlarmValueDecimal = true;
                                pidTouchSettings.PIDTouchControlSettingss.IsSPATBiasDecimal = true;
                            }
                            else
                            {
                                pidTouchSettings.PIDTouchInputSettings.IsHysteresisDecimal = false;
                                pidTouchSettings.PIDTouchInputSettings.IsAlarmValueDecimal = false;
                                pidTouchSettings.PIDTouchControlSettingss.IsSPATBiasDecimal = false;
                            }
                        }
                        else
                        {
                            // With analog input off, the decimal flags are not changed.
                            isInputAnalogValResolved = true;
                        }

                        if (pidTouchSettings.PIDTouchOutputSettingss.AnalogOutput)
                        {
                            string outputAnalogType = string.Empty;
                            // Slot 288 is the same base as analogCartridgeSlot1, so outputs 2 and
                            // 3 check the first cartridge.
                            var cartrigeName = ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeType(288);
                            // Outputs 0 and 1 resolve when their setting is 0 or 64.
                            if ((((FAS_FT1A)this.m_FunctionAreaSettings).IsAnalogOutputSettingTouchOnly[0] == 64 || ((FAS_FT1A)this.m_FunctionAreaSettings).IsAnalogOutputSettingTouchOnly[0] == 0)
                                && (pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 0))
                            {
                                isOutputAnalogValResolved = true;
                            }
                            else if ((((FAS_FT1A)this.m_FunctionAreaSettings).IsAnalogOutputSettingTouchOnly[1] == 0 || ((FAS_FT1A)this.m_FunctionAreaSettings).IsAnalogOutputSettingTouchOnly[1] == 64)
                                && (pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 1))
                            {
                                isOutputAnalogValResolved = true;
                            }
                            else if (pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 2 || pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 3)
                            {
                                // Output 2 reads the signal type at 288 + 2 = 290, and output 3
                                // reads it at 291.
                                outputAnalogType = pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 2 
                                    ? ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeSlot1 + 2) 
                                    : ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeSlot1 + 3);
                                // Outputs 2 and 3 resolve when the signal type is not the "Unused"
                                // text and the first cartridge's type string is one of the two
                                // output names.
                                if (outputAnalogType != XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused") &&
                                    (cartrigeName == "FC6A-PK2AV"
                                    || cartrigeName == "FC6A-PK2AW"))
                                {
                                    isOutputAnalogValResolved = true;
                                }
                            }
                            else if (pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 4 || pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 5)
                            {
                                cartrigeName = ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeType(304);
                                // Output 4 reads 288 + 18 = 306 and output 5 reads 307. That is
                                // 304 + 2 and 304 + 3, matching the layout of the first cartridge.
                                outputAnalogType = pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput == 4 
                                    ? ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeSlot1 + 18) 
                                    : ((FAS_FT1A)this.m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeSlot1 + 19);
                                if (outputAnalogType != XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused") &&
                                    (cartrigeName == "FC6A-PK2AV"
                                    || cartrigeName == "FC6A-PK2AW"))
                                {
                                    isOutputAnalogValResolved = true;
                                }
                            }
                        }
                        else
                        {
                            // With analog output off, the output counts as resolved.
                            isOutputAnalogValResolved = true;
                        }
                    }

                    // This is also reached when m_FunctionAreaSettings is null, because both flags
                    // then stay false.
                    if (!isInputAnalogValResolved)
                    {
                        string errMsg = string.Empty;
                        var AIaddress = pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput;
                        // An address outside the built-in range is shown as "not selected". An
                        // address inside the range is shown as not configured.
                        if (!PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn).Contains(AIaddress))
                        {
                            // The built-in input range decides which text is used. Only an address
                            // outside it is called not selected.
                            errMsg = resourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected.");
                        }
                        else
                        {
                            // PID_ERROR_MSG_1 has no fallback text here. For example, address 4
                            // fills it with "AI4".
                            errMsg = resourceManager.GetMLString("PID_ERROR_MSG_1");
                            errMsg = string.Format(errMsg, "AI" + AIaddress.ToString());
                        }
                        // Unlike the output entry below, the input entry gets no severity, help ID
                        // or element start position.
                        error.ErrorMessage = errMsg;


                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                        // Neither unresolved side returns early on FT1A, so input, output and
                        // alarm messages can all be added for one element.
                        isValid = false;
                    }
                    if (!isOutputAnalogValResolved)
                    {
                        string errMsg = string.Empty;
                        var AQaddress = pidTouchSettings.PIDTouchOutputSettingss.CmbAnalogOutput;
                        // The built-in output range decides between not selected and not
                        // configured, the same way as for the input.
                        if (!PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn).Contains(AQaddress))
                        {
                            errMsg = resourceManager.GetMLString("ERROR_MSG_ANALOG_OUTPUT_IS_NOT_SELECTED_0", "Analog Output is not selected.");
                        }
                        else
                        {
                            // For example, output address 3 fills PID_ERROR_MSG_2 with "AQ3".
                            errMsg = resourceManager.GetMLString("PID_ERROR_MSG_2");
                            errMsg = string.Format(errMsg, "AQ" + AQaddress.ToString());
                        }

                        var outputError = new WindLDR.MessageHandler.Error();
                        outputError.ErrorMessage = errMsg;
                        outputError.RungIndex = rung.RungIndex;
                        outputError.ProgramID = programID;
                        outputError.ProgramName = programName;
                        outputError.ErrorPositionOnRung = rungElement.StartPosition;
                        outputError.ErrorHelpId = 0x4d;
                        outputError.RungElementID = rungElement.ID;
                        outputError.SeverityType = Severity.Warning;
                        MessageHandler.GetCurrentMessageList().AddMessage(outputError);
                        // Unlike PIDA and PIDD, this block has no compatibility or PTC check.
                        isValid = false;
                    }
                    // Unlike PIDA, this alarm check runs only when the coil itself is still valid.
                    if (isCoilValid && pidTouchSettings.PIDTouchInputSettings.HighAlarmValue <= pidTouchSettings.PIDTouchInputSettings.LowAlarmValue)
                    {
                        // In monitor mode the box uses GetMessageBoxTitle for its title instead of
                        // the resource title used elsewhere, and returns without clearing the
                        // list.
                        if (EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PIDA_MONITOR_MODE_ERROR", "PIDA instruction has invalid setting. Please check settings."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        var errMsg = resourceManager.GetMLString("ERROR_MSG_PID_PROCESS_ALARM_0");
                        var alarmError = new WindLDR.MessageHandler.Error();
                        alarmError.ErrorMessage = errMsg;
                        alarmError.RungIndex = rung.RungIndex;
                        alarmError.ProgramID = programID;
                        alarmError.ProgramName = programName;
                        alarmError.ErrorPositionOnRung = rungElement.StartPosition;
                        alarmError.ErrorHelpId = 0x4d;
                        alarmError.RungElementID = rungElement.ID;
                        alarmError.SeverityType = Severity.Warning;
                        MessageHandler.GetCurrentMessageList().AddMessage(alarmError);
                        // Like the other PID warnings, this entry clears isValid even though its
                        // severity is Warning.
                        isValid = false;
                    }


                }
                // On PLC types with user-defined macros, an instruction placed in a macro must be
                // allowed there. On other PLC types, coil type 0x5dc is always rejected.
                if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    // The message format gets the symbol name as an argument, but the fallback
                    // text has no placeholder.
                    if (UserDefineMacro.IsUserDefineMacroNo(programID) && !GlobalFunctions.isEnableInstructionForUserDefineMacro(GlobalFunctions.GetCursorIDFromCoilType(coilType)))
                    {

                        // IsUserDefineMacroNo gets the program ID, and the allowed-instruction
                        // test gets the cursor ID mapped from the coil type. The main program's -1
                        // is passed too.
                        errorMsg = this.resourceManager.GetMLString("UMACRO_ERROR_MSG_4", "UMACRO, LABEL, LCAL, LJMP, LRET, DJNZ, JMP, JEND, MCS, MCR, PIDD and END instructions cannot be used in User-defined Macro.");
                        // string.Format ignores an argument the text has no placeholder for, so
                        // the fallback text is shown unchanged.
                        errorMsg = string.Format(errorMsg, rungElement.GetSymbolName());
                        IError macroError = new WindLDR.MessageHandler.Error();
                        macroError.RungIndex = rung.RungIndex;
                        macroError.ProgramID = programID;
                        macroError.ProgramName = programName;
                        macroError.ErrorPositionOnRung = rungElement.StartPosition;
                        macroError.ErrorMessage = errorMsg;
                        macroError.ErrorHelpId = 0x4d;
                        macroError.RungElementID = rungElement.ID;
                        macroError.SeverityType = Severity.Warning;
                        MessageHandler.GetCurrentMessageList().AddMessage(macroError);
                        // The macro text stays in errorMsg, so if the coil is also invalid, the
                        // invalid-coil warning below repeats this text.
                        isValid = false;
                    }
                }
                else if (coilType == 0x5dc)
                {
                    // Without user-defined macro support, this coil type gets the generic
                    // conversion message with its symbol name.
                    errorMsg = this.resourceManager.GetMLString("CONVERSION_ERROR_020");
                    errorMsg = string.Format(errorMsg, rungElement.GetSymbolName());
                    IError conversionError = new WindLDR.MessageHandler.Error();
                    conversionError.RungIndex = rung.RungIndex;
                    conversionError.ProgramID = programID;
                    conversionError.ProgramName = programName;
                    conversionError.ErrorPositionOnRung = rungElement.StartPosition;
                    conversionError.ErrorMessage = errorMsg;
                    conversionError.ErrorHelpId = 0x4d;
                    conversionError.RungElementID = rungElement.ID;
                    conversionError.SeverityType = Severity.Warning;
                    MessageHandler.GetCurrentMessageList().AddMessage(conversionError);
                    // This entry and the invalid-coil warning below can both be added for the same
                    // element.
                    isValid = false;
                }
                // Gives the invalid-coil warning. The port or comm-port message is used if one was
                // set. If not, the generic conversion message is used.
                if (!isCoilValid)
                {
                    // errorMsg is still empty only when neither the port check nor a macro block
                    // set a message for this element.
                    if (errorMsg == string.Empty)
                    {
                        errorMsg = this.resourceManager.GetMLString("CONVERSION_ERROR_020");
                        // The generic message is formatted with the element's symbol name.
                        errorMsg = string.Format(errorMsg, rungElement.GetSymbolName());
                    }
                    IError invalidCoilError = new WindLDR.MessageHandler.Error();
                    invalidCoilError.RungIndex = rung.RungIndex;
                    invalidCoilError.ProgramID = programID;
                    invalidCoilError.ProgramName = programName;
                    invalidCoilError.ErrorPositionOnRung = rungElement.StartPosition;
                    invalidCoilError.ErrorMessage = errorMsg;
                    invalidCoilError.ErrorHelpId = 0x4d;
                    invalidCoilError.RungElementID = rungElement.ID;
                    invalidCoilError.SeverityType = Severity.Warning;
                    MessageHandler.GetCurrentMessageList().AddMessage(invalidCoilError);
                    // Each invalid element adds its own warning, so one rung can report several.
                    isValid = false;
                }
            }
            // This is false when any element reported a problem.
            return isValid;
        }

        /// <summary>
        /// The lowest communication port number that the PLC type offers (the ports are numbered
        /// from 1; a model without port 1, such as the FC5A-D12, starts at 2). 1 when the type
        /// lists no ports.
        /// </summary>
        public static int Get1stPortNumber(EnumPLCTypes plcType)
        {
            // The port list comes from the simulation port list of the given PLC type, not from
            // the current function area settings.
            List<int> ports = PLCTypeDependentFunctionality.GetInstance(plcType).GetPLCCommunicationPortsForUseInSimulation();
            // For example, ports {2, 3} give 2.
            return (ports != null && ports.Count > 0) ? ports.Min() : 1;
        }
    }
}
