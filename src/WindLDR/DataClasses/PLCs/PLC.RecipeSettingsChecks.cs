/*
 * Checks every recipe block in m_ladder.Recipies and reports each problem as an IError added to
 * MessageHandler.GetCurrentMessageList(); nothing is returned, so callers read the results from
 * that list. CheckRecipeSettings takes each block through a fixed sequence of checks. The read and
 * write triggers are checked for presence, tag registration through CheckforUnregisteredTags, PLC
 * range, operand category and stepping across channels. Each channel is checked for category,
 * registration, span and file name. Per-trigger flags and a per-channel flag skip the later checks
 * once one check has failed. After all blocks, CheckForMultipleUsedOfInternalMemRang1or2 and
 * CheckForMaxDeviceNumOfInternalMemRang1or2 look at the two internal memory ranges across the
 * whole ladder. All checks share the TagValidator singleton, resourceManager and
 * GlobalFunctions.CurrentPLC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLC : IPlc
    {
        /// <summary>
        /// Gives the largest value in the two lists of output device ranges that
        /// PLCTypeDependentFunctionality returns for the current PLC, for example 31 for the lists
        /// {7, 15} and {31}. CheckRecipeSettings compares a trigger's allocation number against
        /// this value.
        /// </summary>
        protected static int GetcurrentOutputBuiltInValue()
        {
            // The two lists are joined into one so that a single Max covers both; Enumerable.Max
            // throws InvalidOperationException if both lists are empty, so an empty pair does not
            // give a default value.
            List<int> cList = new List<int>();
            cList.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForIOREFable());
            cList.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForNotIOREFable());
            return cList.Max();
        }

        /// <summary>
        /// Blocks are visited in list order and each block is checked completely before the next
        /// one. Every error records "Recipe Editor" as ProgramName, the block number as ProgramID
        /// and the RecipeEditor facility, plus a control name for the field at fault.
        /// </summary>
        public void CheckRecipeSettings(ILadder ladder,ISymbolTable symbolTable)
        {
            // strError and strElement are shared by every check below; each error branch rebuilds
            // them fully before formatting, so no text carries over from an earlier error.
            string strError = string.Empty;
            string strElement = string.Empty;
            // These flags gate the checks: once a check sets one, the later checks for that
            // trigger in the current block are skipped, so a trigger normally gets a single error.
            // The exception is a Bit reset further down, which clears the flag.
            bool readTriggerErr = false;
            bool writeTriggerErr = false;
            // tagErr plays the same gating role for one channel at a time and is cleared at the
            // start of each channel.
            bool tagErr = false;

            TagManager.TagValidator tagValidtor = TagManager.TagValidator.Instance;
            // errMsgFormat is always filled with four arguments in this order: block number, block
            // name, the element at fault (a trigger or channel label), and the specific error
            // text.
            string errMsgFormat = resourceManager.GetMLString("INFO_WINDOW_ERR_MSG_RECIPE_EDITOR_0");
            // Both limits are read once per call, before the empty-ladder return, and reused for
            // the relay range check of every block's triggers.
            int currentPLCInputBuiltInValue = GetCurrentInputBuiltInValue();
            int currentPLCOutputBuiltInValue = GetcurrentOutputBuiltInValue();

            //if the ladder has no recipe block return with no error
            if (m_ladder.Recipies.Count <= 0)
            {
               // Returning here also skips the internal memory range checks at the end, which
               // would find no blocks to examine.
               return;
            }
            
            //re-examine each recipe block that is inserted ot the ladder
            foreach (IRecipeBlock item in m_ladder.Recipies)
            {
                // Flags are cleared for each block, so an error in one block does not suppress the
                // checks on the next.
                readTriggerErr = false;
                writeTriggerErr = false;

                // type is shared by the trigger and channel sections below. The Bit resets after
                // each section read whatever value was assigned last, which may still be Constant
                // from this line when the category check did not run.
                EnumOperandTypes type = EnumOperandTypes.Constant;
                #region Check if device is set or not; Verify if read Trigger and write Trigger is required
                // This block is entered when either trigger is empty. An error is raised only for
                // an empty trigger that IsRequiredRecipeReadTrigger or
                // IsRequiredRecipeWriteTrigger says the block's AccessTarget and Action need; an
                // empty trigger that is not required passes.
                if (string.IsNullOrEmpty(item.ReadTriggerDevice) == true ||
                    string.IsNullOrEmpty(item.WriteTriggerDevice) == true)
                {
                    strError = resourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED");
                    strElement = XMLResourceManager.Default.GetMLString("READ_TRIGGER_1");
                    // The message is prepared with the read trigger label up front; the write
                    // trigger branch rebuilds it with its own label.
                    string strMessage = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strElement, strError);

                    if (string.IsNullOrEmpty(item.ReadTriggerDevice) && IsRequiredRecipeReadTrigger(item.AccessTarget, item.Action))
                    {
                        // Setting the flag here means every later read trigger check, which runs
                        // only while the flag is clear and the trigger is required, works on a
                        // non-empty device.
                        readTriggerErr = true;
                        // Generate error message
                        IError error = new WindLDR.MessageHandler.Error();
                        error.ErrorMessage = strMessage;
                        error.ProgramName = "Recipe Editor";
                        error.ProgramID = item.BlockNumber;
                        error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                        error.ControlToBeFocused = "ReadTrigger";
                        // The control name tells the editor which field the error belongs to:
                        // ReadTrigger here, WriteTrigger for the write trigger, and TagName or
                        // FileName plus the channel index for channels.
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }

                    if (string.IsNullOrEmpty(item.WriteTriggerDevice) && IsRequiredRecipeWriteTrigger(item.AccessTarget, item.Action))
                    {
                        writeTriggerErr = true;
                        // Generate error message
                        IError error = new WindLDR.MessageHandler.Error();
                        strError = resourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED");
                        strElement = XMLResourceManager.Default.GetMLString("WRITE_TRIGGER_1");
                        strMessage = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strElement, strError);
                        error.ErrorMessage = strMessage;
                        error.ProgramName = "Recipe Editor";
                        error.ProgramID = item.BlockNumber;
                        error.ControlToBeFocused = "WriteTrigger";
                        error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
                #endregion
                #region Checks for tag being set or not; Verify read Trigger and write Trigger is required
                // The registration check runs only for a non-empty, required read trigger with no
                // earlier error; a trigger passes when it is an allocation number, a constant or a
                // registered tag.
                if (!readTriggerErr && !string.IsNullOrEmpty(item.ReadTriggerDevice) && IsRequiredRecipeReadTrigger(item.AccessTarget, item.Action) &&
                    CheckforUnregisteredTags(symbolTable, item.ReadTriggerDevice) == false)
                {
                    readTriggerErr = true;
                    strError = resourceManager.GetMLString("IDS_TAGNAME_NOT_REGISTERED");
                    // The not-registered text is a composite format whose placeholder receives the
                    // device text; the result is then wrapped in errMsgFormat.
                    strError = string.Format(strError, item.ReadTriggerDevice);
                    strElement = XMLResourceManager.Default.GetMLString("READ_TRIGGER_1");
                    strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strElement, strError);
                    IError error = new WindLDR.MessageHandler.Error();
                    error.ErrorMessage = strError;
                    error.ProgramName = "Recipe Editor";
                    error.ProgramID = item.BlockNumber;
                    error.ControlToBeFocused = "ReadTrigger";
                    error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }

                // Same registration check for the write trigger, gated on writeTriggerErr.
                if (!writeTriggerErr && !string.IsNullOrEmpty(item.WriteTriggerDevice) && IsRequiredRecipeWriteTrigger(item.AccessTarget, item.Action) &&
                    CheckforUnregisteredTags(symbolTable, item.WriteTriggerDevice) == false)
                {
                    writeTriggerErr = true;
                    strError = resourceManager.GetMLString("IDS_TAGNAME_NOT_REGISTERED");
                    strError = string.Format(strError, item.WriteTriggerDevice);
                    strElement = XMLResourceManager.Default.GetMLString("WRITE_TRIGGER_1");
                    strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strElement, strError);
                    IError error = new WindLDR.MessageHandler.Error();
                    error.ErrorMessage = strError;
                    error.ProgramName = "Recipe Editor";
                    error.ProgramID = item.BlockNumber;
                    error.ControlToBeFocused = "WriteTrigger";
                    error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
                #endregion
                #region Checks tag is within the correct range by plc type
                // item1 is passed by ref to ValidateAllocationNumberByPLCRange, and the error
                // message shows whatever value it holds after the call. For that reason it is
                // reloaded from the device before each call.
                string item1 = string.Empty;

                // read trigger
                if (!readTriggerErr && IsRequiredRecipeReadTrigger(item.AccessTarget, item.Action))
                {
                    item1 = item.ReadTriggerDevice;
                    // A return of 0 means the device is rejected for GlobalFunctions.CurrentPLC;
                    // any other value passes.
                    if (TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(Globals.Functions.GlobalFunctions.CurrentPLC, ref item1) == 0)
                    {
                        readTriggerErr = true;
                        strError = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                        // This resource uses a "%s" placeholder, so it is filled with Replace
                        // rather than string.Format.
                        strError = strError.Replace("%s", item1);
                        strElement = XMLResourceManager.Default.GetMLString("READ_TRIGGER_1");
                        strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strElement, strError);
                        IError error = new WindLDR.MessageHandler.Error();
                        error.ErrorMessage = strError;
                        error.ProgramName = "Recipe Editor";
                        error.ProgramID = item.BlockNumber;
                        error.ControlToBeFocused = "ReadTrigger";
                        error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
                // write trigger
                if (!writeTriggerErr && IsRequiredRecipeWriteTrigger(item.AccessTarget, item.Action))
                {
                    item1 = item.WriteTriggerDevice;
                    // Mirrors the read trigger range check, with the write trigger device and
                    // control name.
                    if (TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(Globals.Functions.GlobalFunctions.CurrentPLC, ref item1) == 0)
                    {
                        writeTriggerErr = true;
                        strError = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                        strError = strError.Replace("%s", item1);
                        strElement = XMLResourceManager.Default.GetMLString("WRITE_TRIGGER_1");
                        strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strElement, strError);
                        IError error = new WindLDR.MessageHandler.Error();
                        error.ErrorMessage = strError;
                        error.ProgramName = "Recipe Editor";
                        error.ProgramID = item.BlockNumber;
                        error.ControlToBeFocused = "WriteTrigger";
                        error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
                #endregion

                #region Checks the devicenumber in recipe block and the channel is not of an unsupported category
                // read trigger
                if (!readTriggerErr && IsRequiredRecipeReadTrigger(item.AccessTarget, item.Action))
                {
                    // GetOperandTypeFromAllocationNumber gives the category. Timer and Counter
                    // results are then resolved again from the device prefix, so the category
                    // check below sees the type the prefix names.
                    type = Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(item.ReadTriggerDevice);

                    // get operand type using the device prefix
                    if (type == EnumOperandTypes.Timer || type == EnumOperandTypes.Counter)
                    {
                        type = Globals.Functions.GlobalFunctions.GetOperandTypeFromPrefix(item.ReadTriggerDevice);

                    }

                    // && binds tighter than ||, so this reads as "not one of the accepted types,
                    // or an indirect allocation number". An indirect reference is therefore
                    // rejected even when its type is accepted.
                    if (type != EnumOperandTypes.InputRelay && type != EnumOperandTypes.OutputRelay && type != EnumOperandTypes.InternalRelay &&
                        type != EnumOperandTypes.SpecialInternalRelay && type != EnumOperandTypes.Timer &&
                        type != EnumOperandTypes.Counter &&
                        type != EnumOperandTypes.ShiftRegister &&
                        type != EnumOperandTypes.LinkRelay ||
                        Globals.Functions.GlobalFunctions.IsValidIndirectionAllocationNumber(item.ReadTriggerDevice))
                    {
                        readTriggerErr = true;
                        strError = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                        // The label here comes from resourceManager rather than
                        // XMLResourceManager.Default, and it fills both the "%s" of the error text
                        // and the element argument.
                        string strTriggerName = resourceManager.GetMLString("READ_TRIGGER_1");
                        strError = strError.Replace("%s", strTriggerName);
                        strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strTriggerName, strError);
                        IError error = new WindLDR.MessageHandler.Error();
                        error.ErrorMessage = strError;
                        error.ProgramName = "Recipe Editor";
                        error.ProgramID = item.BlockNumber;
                        error.ControlToBeFocused = "ReadTrigger";
                        error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
                // When the resolved type is Bit the flag is cleared, so the stepping checks below
                // still run for this trigger even though the category check above has just
                // reported it.
                readTriggerErr = type == EnumOperandTypes.Bit ? false : readTriggerErr;

                //then checking if having enough channel after doing single-word-allocation
                if (!readTriggerErr && IsRequiredRecipeReadTrigger(item.AccessTarget, item.Action))
                {
                    tagValidtor.OperandRangeCheck(item.ReadTriggerDevice, EnumDataTypes.NotApplicable, 1);

                    // previousValue holds the latest stepped allocation number and
                    // previousGetNewValue the value it was stepped from; starting the latter as
                    // empty makes the first pass always step.
                    string previousValue = item.ReadTriggerDevice;
                    string previousGetNewValue = string.Empty;
                    
                    // Data registers skip the stepping. Every other operand is stepped with
                    // GetNewAllocNumberForIncrementDecrement using a step of 1, once per channel
                    // of the block.
                    if (Globals.Functions.GlobalFunctions.IsDataRegister(Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(item.ReadTriggerDevice)) == false)
                    {
                        for (int i = 0; i < ((RecipeBlock)item).ChannelContents.Count; i++)
                        {
                            // From the second pass on, each pass compares the latest result with
                            // its input. A step that returned the text it was given means the
                            // allocation number did not move, and one error is reported before the
                            // loop is left.
                            if (!previousValue.Equals(previousGetNewValue))
                            {
                                previousGetNewValue = previousValue;
                                previousValue = tagValidtor.GetNewAllocNumberForIncrementDecrement(previousValue, 1);
                            }
                            else
                            {
                                // The error message uses the trigger label, not the device text,
                                // for its "%s".
                                readTriggerErr = true;
                                strError = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                string strTriggerName = resourceManager.GetMLString("READ_TRIGGER_1");
                                strError = strError.Replace("%s", strTriggerName);
                                strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strTriggerName, strError);
                                IError error = new WindLDR.MessageHandler.Error();
                                error.ErrorMessage = strError;
                                error.ProgramName = "Recipe Editor";
                                error.ProgramID = item.BlockNumber;
                                error.ControlToBeFocused = "ReadTrigger";
                                error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                break;
                            }
                        }
                    }
                }
                // Cleared again for Bit so that the range check below still runs.
                readTriggerErr = type == EnumOperandTypes.Bit ? false : readTriggerErr;

                // then checking if the channel number is within the supported range(using full word allocation),
                if (!readTriggerErr && IsRequiredRecipeReadTrigger(item.AccessTarget, item.Action))
                {
                    tagValidtor.OperandRangeCheck(item.ReadTriggerDevice, EnumDataTypes.NotApplicable, 1);

                    string previousValue = item.ReadTriggerDevice;
                    string previousGetNewValue = string.Empty;

                    // The allocation number value is compared with the PLC's built-in input or
                    // output limit before any stepping takes place.
                    int iAllocationNumber = Globals.Functions.GlobalFunctions.GetAllocationNumberValue(item.ReadTriggerDevice);

                    // Input relays are compared with the input limit and every other type with the
                    // output limit. When the device's number is above that limit, the step-through
                    // is skipped and no error is raised here: with an output limit of 10 and a
                    // device numbered 12, nothing more is checked for this trigger.
                    if (((type == EnumOperandTypes.InputRelay) ? currentPLCInputBuiltInValue : currentPLCOutputBuiltInValue) >= iAllocationNumber)
                    {
                        // Only input and output relays are stepped; the other accepted types leave
                        // this section with no further check.
                        if (type == EnumOperandTypes.InputRelay || type == EnumOperandTypes.OutputRelay)
                        {
                            for (int i = 0; i < ((RecipeBlock)item).ChannelContents.Count; ++i)
                            {
                                // If an earlier step did not advance, previousValue stays the same
                                // and is simply tested again against the limit below.
                                if (!previousValue.Equals(previousGetNewValue))
                                {
                                    previousGetNewValue = previousValue;
                                    previousValue = tagValidtor.GetNewAllocNumberForIncrementDecrement(previousValue, 1);
                                }

                                // After each step, the value GetAllocationNumberValue returns for
                                // the stepped allocation number must not exceed 30. The first
                                // value above 30 reports one error and leaves the loop. The "%s"
                                // is filled with the trigger device itself, not the stepped one.
                                if (Convert.ToInt32(Globals.Functions.GlobalFunctions.GetAllocationNumberValue(previousValue)) > 30)
                                {
                                    readTriggerErr = true;
                                    strError = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                    string strTriggerName = resourceManager.GetMLString("READ_TRIGGER_1");
                                    strError = strError.Replace("%s", item.ReadTriggerDevice);
                                    strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strTriggerName, strError);
                                    IError error = new WindLDR.MessageHandler.Error();
                                    error.ErrorMessage = strError;
                                    error.ProgramName = "Recipe Editor";
                                    error.ProgramID = item.BlockNumber;
                                    error.ControlToBeFocused = "ReadTrigger";
                                    error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    break;
                                }
                            }
                        }
                    }
                }
                readTriggerErr = type == EnumOperandTypes.Bit ? false : readTriggerErr;

                // write trigger
                if (!writeTriggerErr && IsRequiredRecipeWriteTrigger(item.AccessTarget, item.Action))
                {
                    // The write trigger category check mirrors the read trigger one, including the
                    // prefix lookup for timers and counters and the rejection of indirect
                    // references.
                    type = Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(item.WriteTriggerDevice);
                    if (type == EnumOperandTypes.Timer || type == EnumOperandTypes.Counter)
                    {
                        type = Globals.Functions.GlobalFunctions.GetOperandTypeFromPrefix(item.WriteTriggerDevice);
                    }
                    if (type != EnumOperandTypes.InputRelay && type != EnumOperandTypes.OutputRelay &&
                        type != EnumOperandTypes.InternalRelay && type != EnumOperandTypes.SpecialInternalRelay &&
                        type != EnumOperandTypes.Timer && type != EnumOperandTypes.Counter &&
                        type != EnumOperandTypes.ShiftRegister &&
                        type != EnumOperandTypes.LinkRelay ||
                        Globals.Functions.GlobalFunctions.IsValidIndirectionAllocationNumber(item.WriteTriggerDevice))
                    {
                        writeTriggerErr = true;
                        strError = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                        string strTriggerName = resourceManager.GetMLString("WRITE_TRIGGER_1");
                        strError = strError.Replace("%s", strTriggerName);
                        strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strTriggerName, strError);
                        IError error = new WindLDR.MessageHandler.Error();
                        error.ErrorMessage = strError;
                        error.ProgramName = "Recipe Editor";
                        error.ProgramID = item.BlockNumber;
                        error.ControlToBeFocused = "WriteTrigger";
                        error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
                // Clears writeTriggerErr for Bit, as for the read trigger. When the write trigger
                // is not required, type still holds the read trigger's value, but the checks below
                // are skipped anyway by the required test.
                writeTriggerErr = type == EnumOperandTypes.Bit ? false : writeTriggerErr;

                //then checking if having enough channel after doing single-word-allocation
                if (!writeTriggerErr && IsRequiredRecipeWriteTrigger(item.AccessTarget, item.Action))
                {
                    // The write trigger is stepped like the read trigger; data registers are not
                    // stepped.
                    tagValidtor.OperandRangeCheck(item.WriteTriggerDevice, EnumDataTypes.NotApplicable, 1);

                    string previousValue = item.WriteTriggerDevice;
                    string previousGetNewValue = string.Empty;
                    
                    if (Globals.Functions.GlobalFunctions.IsDataRegister(Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(item.WriteTriggerDevice)) == false)
                    {
                        for (int i = 0; i < ((RecipeBlock)item).ChannelContents.Count; i++)
                        {
                            if (!previousValue.Equals(previousGetNewValue))
                            {
                                previousGetNewValue = previousValue;
                                previousValue = tagValidtor.GetNewAllocNumberForIncrementDecrement(previousValue, 1);
                            }
                            else
                            {
                                // The error is raised when a step returns its own input, as in the
                                // read trigger loop.
                                writeTriggerErr = true;
                                strError = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                string strTriggerName = resourceManager.GetMLString("WRITE_TRIGGER_1");
                                strError = strError.Replace("%s", strTriggerName);
                                strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strTriggerName, strError);
                                IError error = new WindLDR.MessageHandler.Error();
                                error.ErrorMessage = strError;
                                error.ProgramName = "Recipe Editor";
                                error.ProgramID = item.BlockNumber;
                                error.ControlToBeFocused = "WriteTrigger";
                                error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                break;
                            }
                        }
                        
                    }
                }

                writeTriggerErr = type == EnumOperandTypes.Bit ? false : writeTriggerErr;

                // then checking if the channel number is within the supported range(using full word allocation),
                if (!writeTriggerErr && IsRequiredRecipeWriteTrigger(item.AccessTarget, item.Action))
                {
                    // The relay limit check for the write trigger selects the limit from type as
                    // it stands after the write trigger category check.
                    tagValidtor.OperandRangeCheck(item.WriteTriggerDevice, EnumDataTypes.NotApplicable, 1);

                    string previousValue = item.WriteTriggerDevice;
                    string previousGetNewValue = string.Empty;

                    int iAllocationNumber = Globals.Functions.GlobalFunctions.GetAllocationNumberValue(item.WriteTriggerDevice);

                    if (((type == EnumOperandTypes.InputRelay) ? currentPLCInputBuiltInValue : currentPLCOutputBuiltInValue) >= iAllocationNumber)
                    {

                        if (type == EnumOperandTypes.InputRelay || type == EnumOperandTypes.OutputRelay)
                        {
                            // Only input and output relays are stepped; after each step the
                            // stepped value is held to the same limit of 30.
                            for (int i = 0; i < ((RecipeBlock)item).ChannelContents.Count; ++i)
                            {
                                if (!previousValue.Equals(previousGetNewValue))
                                {
                                    previousGetNewValue = previousValue;
                                    previousValue = tagValidtor.GetNewAllocNumberForIncrementDecrement(previousValue, 1);
                                }

                                if (Convert.ToInt32(Globals.Functions.GlobalFunctions.GetAllocationNumberValue(previousValue)) > 30)
                                {
                                    writeTriggerErr = true;
                                    strError = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                    string strTriggerName = resourceManager.GetMLString("WRITE_TRIGGER_1");
                                    // As for the read trigger, the message names the configured
                                    // device rather than the stepped allocation number.
                                    strError = strError.Replace("%s", item.WriteTriggerDevice);
                                    strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, strTriggerName, strError);
                                    IError error = new WindLDR.MessageHandler.Error();
                                    error.ErrorMessage = strError;
                                    error.ProgramName = "Recipe Editor";
                                    error.ProgramID = item.BlockNumber;
                                    error.ControlToBeFocused = "WriteTrigger";
                                    error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Validation of recipe block channels; examine each channel to check for device and tagname missing error
                // Every channel check sits inside the non-empty StartDeviceAddr test, so a channel
                // with no start device gets no error at all, not even for a missing file name.
                for (int i = 0; i < ((RecipeBlock)item).ChannelContents.Count; i++)
                {
                    tagErr = false;
                    // Channels are read through a cast to RecipeBlock, because ChannelContents is
                    // used from the class rather than from IRecipeBlock.
                    RecipeChannel channel = ((RecipeBlock)item).ChannelContents[i];

                    //check if the start device is valid
                    if (string.IsNullOrEmpty(channel.StartDeviceAddr) == false)
                    {
                        // Only text that IsValidAllocationNumber accepts gets the category check;
                        // a tag name skips it and goes straight to the registration check.
                        if (Globals.Functions.GlobalFunctions.IsValidAllocationNumber(channel.StartDeviceAddr) == true)
                        {
                            string strDataDecription = string.Empty;
                            // If this branch is skipped, type keeps whatever value the trigger
                            // sections or an earlier channel left in it.
                            type = Globals.Functions.GlobalFunctions.GetOperandType(channel.StartDeviceAddr);

                            // get operand type using the device prefix
                            if (type == EnumOperandTypes.Timer || type == EnumOperandTypes.Counter)
                            {
                                type = Globals.Functions.GlobalFunctions.GetTimerCounterType(channel.StartDeviceAddr);
                            }

                            // Bit always passes. Otherwise the type must be a shift register,
                            // data, special data, extended word or link register. Because && binds
                            // tighter than ||, an indirect allocation number fails even for those
                            // types.
                            if (type != EnumOperandTypes.Bit &&
                                (type != EnumOperandTypes.ShiftRegister && type != EnumOperandTypes.Data &&
                                 type != EnumOperandTypes.SPECIAL_DATA && type != EnumOperandTypes.EXTWORD &&
                                 type != EnumOperandTypes.LinkRegister ||
                                 Globals.Functions.GlobalFunctions.IsValidIndirectionAllocationNumber(channel.StartDeviceAddr)))
                            {
                                tagErr = true;
                                strError = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                strDataDecription = resourceManager.GetMLString("TAG_NAME_0", "Tag Name");
                                strError = strError.Replace("%s", strDataDecription);
                                // The element argument is the channel label followed by the
                                // zero-based index, so the first channel reads as the label plus "
                                // 0".
                                strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, XMLResourceManager.Default.GetMLString("CHANNEL_0") + " " + Convert.ToInt32(i), strError);
                                IError error = new WindLDR.MessageHandler.Error();
                                error.ErrorMessage = strError;
                                error.ProgramName = "Recipe Editor";
                                error.ProgramID = item.BlockNumber;
                                error.ControlToBeFocused = "TagName" + i.ToString();
                                error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                // break leaves the channel loop, so after a category error none of
                                // the remaining channels of this block are checked.
                                break;
                            }
                        }

                        tagErr = type == EnumOperandTypes.Bit ? false : tagErr;
                        string strTagDescription = resourceManager.GetMLString("TAG_NAME_0", "Tag Name");
                        // The registration check uses the same rule as the triggers: an allocation
                        // number or constant passes, and any other name must be found in
                        // symbolTable.
                        if (!tagErr && string.IsNullOrEmpty(channel.StartDeviceAddr) == false)
                        {
                            if (!tagErr && CheckforUnregisteredTags(symbolTable, channel.StartDeviceAddr) == false)
                            {
                                tagErr = true;
                                strError = resourceManager.GetMLString("IDS_TAGNAME_NOT_REGISTERED");
                                // The unregistered start device text fills the placeholder, then
                                // the whole message is wrapped with the channel label as element.
                                strError = string.Format(strError, channel.StartDeviceAddr);
                                strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, XMLResourceManager.Default.GetMLString("CHANNEL_0") + " " + Convert.ToInt32(i), strError);

                                IError error = new WindLDR.MessageHandler.Error();
                                error.ErrorMessage = strError;
                                error.ProgramName = "Recipe Editor";
                                error.ProgramID = item.BlockNumber;
                                error.ControlToBeFocused = "TagName" + i.ToString();
                                error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                            }
                        }

                        // The span check runs only when the category and registration checks
                        // passed for this channel.
                        if (!tagErr)
                        {
                            item1 = channel.StartDeviceAddr;
                            // nNumberOfChannel starts at 1, and item1 is reused here for the
                            // channel's start device.
                            uint nNumberOfChannel = 1;
                            EnumDataTypes enumDataType = EnumDataTypes.Bit;
                            // The raw DataType codes map to 0 Bit, 1 ASCII, 2 Word, 3 Double and 4
                            // FLOAT_BIT; any other code keeps the Bit default.
                            switch (channel.DataType)
                            {
                                case 0:
                                    enumDataType = EnumDataTypes.Bit;
                                    break;
                                case 1:
                                    enumDataType = EnumDataTypes.ASCII;
                                    break;
                                case 2:
                                    enumDataType = EnumDataTypes.Word;
                                    break;
                                case 3:
                                    enumDataType = EnumDataTypes.Double;
                                    break;
                                case 4:
                                    enumDataType = EnumDataTypes.FLOAT_BIT;
                                    break;
                            }

                            switch (enumDataType)
                            {
                                case EnumDataTypes.Word:
                                case EnumDataTypes.FLOAT_BIT:
                                case EnumDataTypes.Double:
                                    // Word, FLOAT_BIT and Double count two channels per data item,
                                    // and Bit and ASCII count one. A Word channel with
                                    // QuantityOfData 5 therefore asks OperandRangeCheck for 10
                                    // channels, and a Bit channel with 5 asks for 5.
                                    nNumberOfChannel = (uint)(2 * channel.QuantityOfData);
                                    break;
                                case EnumDataTypes.Bit:
                                case EnumDataTypes.ASCII:
                                    nNumberOfChannel = (uint)(channel.QuantityOfData);
                                    break;
                            }
                            // nResult becomes 0 when OperandRangeCheck rejects the span that
                            // starts at item1. The PLC range check runs only when the span fits,
                            // and its result then decides.
                            int nResult = 1;
                            if (!tagValidtor.OperandRangeCheck(item1, EnumDataTypes.NotApplicable, nNumberOfChannel))
                            {
                                nResult = 0;
                            }
                            else
                            {
                                nResult = TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(Globals.Functions.GlobalFunctions.CurrentPLC, ref item1);
                            }
                            if (nResult == 0)
                            {
                                tagErr = true;
                                strError = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                                // item1 may have been changed by the ref call, and the message
                                // shows its current value.
                                strError = strError.Replace("%s", item1);
                                strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, XMLResourceManager.Default.GetMLString("CHANNEL_0") + " " + Convert.ToInt32(i), strError);
                                IError error = new WindLDR.MessageHandler.Error();
                                error.ErrorMessage = strError;
                                error.ProgramName = "Recipe Editor";
                                error.ProgramID = item.BlockNumber;
                                error.ControlToBeFocused = "TagName" + i.ToString();
                                error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                            }
                        }

                        // check if filename is set
                        if (string.IsNullOrEmpty(channel.FileName) == true && item.AccessTarget == 0)
                        {
                            if (!tagErr)
                            {
                                strError = resourceManager.GetMLString("ERR_MSG_FILE_NAME_NOT_CONFIGURED_0");
                                strError = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, XMLResourceManager.Default.GetMLString("CHANNEL_0") + " " + Convert.ToInt32(i), strError);
                                IError error = new WindLDR.MessageHandler.Error();
                                error.ErrorMessage = strError;
                                error.ProgramName = "Recipe Editor";
                                error.ProgramID = item.BlockNumber;
                                // The control name carries the channel index, so the editor can
                                // reach the file name field of this particular channel.
                                error.ControlToBeFocused = "FileName" + i.ToString();
                                error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                            }
                        }
                    }
                }
                #endregion
            }

            //verify if internalrang1 and internalrang2 are set to use multiple times
            RecipeBlock.EnumAccessTarget[] internalRanges = new RecipeBlock.EnumAccessTarget[]{RecipeBlock.EnumAccessTarget.internalRange1, 
                                                                                               RecipeBlock.EnumAccessTarget.internalRange2};
            // These range checks run once per call, after all blocks. Each range raises at most
            // one multiple-use error, and that error's ProgramID is the number of the second block
            // found using the range.
            foreach (var accessTarget in internalRanges)
            {
                // iNO keeps -1 when the range is used at most once; it is only read when the check
                // fails.
                int iNO=-1;
                if (!CheckForMultipleUsedOfInternalMemRang1or2(accessTarget,out iNO))
                {
                    strError = resourceManager.GetMLString("RECIPE_INTERNAL_MEMORY_LIMITATION_0", "'{0}' cannot be set multiple.");
                    // GetstringAccessTarget supplies the range name that fills {0} of the message.
                    strError = string.Format(strError, GetstringAccessTarget(accessTarget));
                    IError error = new WindLDR.MessageHandler.Error();
                    error.ErrorMessage = strError;
                    error.ProgramName = "Recipe Editor";
                    error.ProgramID = iNO;
                    error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
            }
            foreach (var accessTarget in internalRanges)
            {
                // The span check runs for both ranges whether or not the multiple-use check
                // failed, so one range can raise both kinds of error.
                CheckForMaxDeviceNumOfInternalMemRang1or2(accessTarget);
            }

            
            return;
        }

        /// <summary>
        /// True when the trigger is usable: an allocation number written in the invariant culture,
        /// a constant, or a tag name registered in the symbol table.
        /// </summary>
        private static bool CheckforUnregisteredTags(ISymbolTable symbolTable, string tagName)
        {
            // The text is converted to its culture-invariant form, and both the allocation-number
            // test and the symbol table lookup use the converted text.
            string input = Globals.Functions.GlobalFunctions.ConvertToCultureInvariantString(tagName);
            bool isAllocationNumberDevice = Globals.Functions.GlobalFunctions.IsValidAllocationNumber(input);
            // If the converted text is a valid allocation number but differs from what was typed,
            // the input is refused, even though the converted form would have been accepted.
            if (isAllocationNumberDevice && !input.Equals(tagName))
            {
                return false;
            }

            // In a culture whose decimal separator is not "." (for example ","), text that
            // contains "." and that GetOperandType classes as a constant is refused.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator
                && tagName.Contains(System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator)
                && Globals.Functions.GlobalFunctions.GetOperandType(tagName) == EnumOperandTypes.Constant)
            {
                return false;
            }

            // Otherwise the text passes as an allocation number, as a constant, or when
            // symbolTable.Find returns an entry for the converted text. || short-circuits, so Find
            // is reached only when the first two tests fail.
            return isAllocationNumberDevice || Globals.Functions.GlobalFunctions.GetOperandType(tagName) == EnumOperandTypes.Constant
                || symbolTable.Find(input) != null;
        }

        /// <summary>
        /// False when more than one recipe block of the ladder uses the internal range;
        /// blockNumber is then the number of the second block that uses it (-1 otherwise).
        /// </summary>
        private bool CheckForMultipleUsedOfInternalMemRang1or2(RecipeBlock.EnumAccessTarget accessTarget, out int blockNumber)
        {
            // blockNumber starts at -1 and keeps that value whenever the method returns true.
            blockNumber = -1;
            bool isUsed = false;
            foreach (IRecipeBlock item in m_ladder.Recipies)
            {
                // AccessTarget is an int on IRecipeBlock, so the enum is cast before it is
                // compared.
                if (item.AccessTarget != (int)accessTarget)
                {
                    continue;
                }

                // The first matching block only sets isUsed, and the second match returns at once.
                // If blocks 1, 3 and 4 use the range, the result is false with blockNumber 3, and
                // block 4 is not reported separately.
                if (isUsed)
                {
                    blockNumber = item.BlockNumber;
                    return false;
                }
                isUsed = true;
            }
            return true;
        }

        /// <summary>
        /// The name of an internal memory range as the recipe editor shows it.
        /// </summary>
        private string GetstringAccessTarget(RecipeBlock.EnumAccessTarget accessTarget)
        {
            // Any value other than internalRange2 gets the range 1 name.
            return accessTarget == RecipeBlock.EnumAccessTarget.internalRange2
                ? resourceManager.GetMLString("RECIPE_INTERNAL_ROM_RANGE2", "Internal Memory (ROM-Range 2)")
                : resourceManager.GetMLString("RECIPE_INTERNAL_ROM_RANGE1", "Internal Memory (ROM-Range 1)");
        }

        /// <summary>
        /// Reports each channel of a block stored in the internal range whose last device
        /// (start device plus the quantity of data, two words for double word, long and float
        /// data) lies beyond the device range of the current PLC.
        /// </summary>
        private void CheckForMaxDeviceNumOfInternalMemRang1or2(RecipeBlock.EnumAccessTarget accessTarget)
        {
            // Uses the same four-argument message format as CheckRecipeSettings, with the range
            // name in place of a trigger or channel label.
            string errMsgFormat = resourceManager.GetMLString("INFO_WINDOW_ERR_MSG_RECIPE_EDITOR_0");
            foreach (IRecipeBlock item in m_ladder.Recipies)
            {
                if (item.AccessTarget != (int)accessTarget)
                {
                    continue;
                }

                // Every channel of a matching block is checked, and an error is raised for each
                // failing channel rather than stopping at the first.
                List<RecipeChannel> channels = ((RecipeBlock)item).ChannelContents;
                for (int i = 0; i < channels.Count; i++)
                {
                    // Channels with no start device or a QuantityOfData of zero or less are
                    // skipped, so the step count below is never negative.
                    if (string.IsNullOrEmpty(channels[i].StartDeviceAddr) || channels[i].QuantityOfData <= 0)
                    {
                        continue;
                    }

                    // DataType codes at or above RecipeChannel.EnumDataTypes.Double take two words
                    // per data item; lower codes take one.
                    int words = channels[i].DataType >= (int)RecipeChannel.EnumDataTypes.Double ? 2 : 1;
                    // The step is QuantityOfData × words − 1 because the start device holds the
                    // first word. QuantityOfData 3 at two words steps 5 from the start, and
                    // QuantityOfData 1 at one word steps 0, which checks the start device itself.
                    string lastDevice = TagManager.TagValidator.Instance.GetNewAllocNumberForIncrementDecrement(channels[i].StartDeviceAddr, channels[i].QuantityOfData * words - 1);
                    // An empty stepped result counts as out of range. Because || short-circuits,
                    // ValidateAllocationNumberByPLCRange never receives an empty string.
                    if (string.IsNullOrEmpty(lastDevice)
                        || TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(Globals.Functions.GlobalFunctions.CurrentPLC, ref lastDevice) == 0)
                    {
                        // The message names the start device rather than the computed last device,
                        // so the user sees the address they configured.
                        string strError = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC").Replace("%s", channels[i].StartDeviceAddr);
                        IError error = new WindLDR.MessageHandler.Error();
                        // The range name serves as the element argument; no ControlToBeFocused is
                        // set, unlike the errors raised in CheckRecipeSettings.
                        error.ErrorMessage = string.Format(errMsgFormat, item.BlockNumber, item.BlockName, GetstringAccessTarget(accessTarget), strError);
                        error.ProgramName = "Recipe Editor";
                        error.ProgramID = item.BlockNumber;
                        error.ModuleType = CommonExceptions.Facility.RecipeEditor;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
            }
        }
    }
}
