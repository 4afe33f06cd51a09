using System;
using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MessageHandler;
using WindLDR.TagManager;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// See the comments of ISubProgram for the interface details.
    /// </summary>
    public class SubProgram : Program, ISubProgram
    {
        #region Data members

        /// <summary>
        /// Defaults to int.MaxValue until a derived constructor assigns a real number, so an
        /// unnumbered subprogram sorts after every numbered one.
        /// </summary>
        protected int mNumber = int.MaxValue;
        protected string mName = string.Empty;
        protected ILadder mLadder;
        protected IRungElement mHeaderLabel;
        protected IRungElement mFooterLRet;
        protected int mStartAddress;
        protected bool mIsProtected;
        protected string mPassword = string.Empty;
        /// <summary>
        /// Raw delegate kept protected so derived classes such as UserDefineMacro can read its
        /// invocation list when cloning; subscribers go through NumberChangedEvent.
        /// </summary>
        protected EventHandler<NumberChangedEventArgs> NumberChanged;

        #endregion Data members

        #region Constructors

        public SubProgram() : base()
        { }
        #endregion Constructors

        #region Properties

        public virtual int Number
        {
            get { return mNumber; }
            set
            {
                // Setting the same number is a no-op and raises no event, so listeners only see
                // real changes.
                if (mNumber.Equals(value))
                    return;

                NumberChangedEventArgs eventArgs = new NumberChangedEventArgs();
                eventArgs.Change.OldValue = mNumber;
                eventArgs.Change.NewValue = value;
                // The field is updated before handlers run, so a handler reading Number already
                // sees the new value.
                mNumber = value;
                if (NumberChanged != null)
                    NumberChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// The ID is the subprogram number, so renumbering changes the ID that other code uses to
        /// look this program up.
        /// </summary>
        public override int ID { get { return Number; } }

        public virtual string Name
        {
            // The base class has no name; only overrides such as UserDefineMacro store one, and
            // this setter silently ignores the value.
            get { return string.Empty; }
            set { return; }
        }

        public virtual string DisplayText
        {
            get { return string.Empty; }
        }

        public virtual ILadder Ladder
        {
            get { return mLadder; }
            internal set { mLadder = value; }
        }

        /// <summary>
        /// The header element is created lazily on first read; the base CreateHeaderElement does
        /// nothing, so this stays null unless a derived class builds one.
        /// </summary>
        public virtual IRungElement HeaderElement
        {
            get
            {
                if (mHeaderLabel == null)
                    CreateHeaderElement();

                return mHeaderLabel;
            }
        }

        protected virtual void CreateHeaderElement()
        {
        }

        /// <summary>
        /// The footer element is created lazily, like the header; it stays null unless a derived
        /// class overrides CreateFooterElement.
        /// </summary>
        public virtual IRungElement FooterElement
        {
            get
            {
                if (mFooterLRet == null)
                    CreateFooterElement();

                return mFooterLRet;
            }
        }

        protected virtual void CreateFooterElement()
        {
        }

        public virtual int StartAddress
        {
            get { return mStartAddress; }
            internal set { mStartAddress = value; }
        }

        public virtual bool IsProtected
        {
            get { return mIsProtected; }
            set { mIsProtected = value; }
        }

        public virtual string Password
        {
            get { return mPassword; }
            set { mPassword = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Calculate rung starting points.
        /// Calculated positions include both step and line offsets.
        /// </summary>
        public override void RecalculateRungStartPixels()
        {
            // Running pixel offset of the next rung. It is a long so that many tall rungs do not
            // overflow before the final cast to int for the document height.
            long nextStep = 0;
            // Ladder line numbering is 1-based and counts only rungs that are not commented out.
            int nextLineNumber = 1;
            int largestRung = 0;

            for (int rungCount = 0; rungCount < rungArray.Count; rungCount++)
            {
                IRung rung = rungArray[rungCount];

                int rPRPosition = rung.GetRightPowerRailPosition().X;
                int coilColumnWidth =
                    (int)
                        (WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth
                         + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                // Rung width in pixels is the reference area plus one coil column per
                // right-power-rail position. For example, a reference area of 40, a rail at column
                // 10 and a coil column of 60 give 40 + 600 = 640.
                int rungReferenceWidth =
                    WindLDROptions.WindLDROptionsData.LadderPreferences.GetReferenceArea().X
                    + (rPRPosition*coilColumnWidth);

                if (largestRung < rungReferenceWidth)
                    largestRung = rungReferenceWidth;

                rung.SetStartPixel(nextStep);
                // Each rung is followed by a separator gap of RungSeperatorHeight character
                // heights, so the next rung starts below both the rung and the gap.
                nextStep += (long) (rung.GetRungSizeInPixels(ID)
                            + WindLDROptions.WindLDROptionsData.LadderPreferences.RungSeperatorHeight*
                                       WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);

                // A commented-out rung gets line number 0 and does not advance the numbering of
                // the rungs after it.
                if (rung.IsRungCommented())
                {
                    rung.StartLineNumber = 0;
                }
                else
                {
                    rung.StartLineNumber = (uint) nextLineNumber;
                    nextLineNumber += rung.GetLadderLines();
                }
                // RungIndex is reassigned on every pass, so it stays valid after rungs are
                // inserted or removed.
                rung.RungIndex = rungCount;
            }

            // Bookmarks are repositioned only after every rung has its new start pixel.
            RecalculateBookmarkPositions();

            // The document is as wide as the widest rung and as tall as the total stacked height.
            SetDocumentSize(new Size(largestRung, (int) nextStep));
        }

        public virtual IPlc GetPlc()
        {
            return mLadder == null ? null : mLadder.GetPlc();
        }

        /// <summary>
        /// Change the event subscription of the number changed event.
        /// </summary>
        public event EventHandler<NumberChangedEventArgs> NumberChangedEvent
        {
            add { NumberChanged += value; }
            // Removing a handler that was never added is harmless; the null check only avoids
            // touching an empty delegate.
            remove { if (NumberChanged != null) NumberChanged -= value; }
        }

        public override bool ConvertInstructions(string programName, int programID, IPlc newPLC,
            EnumPLCTypes oldPLCType, ISymbolTable symbolTable, bool convertOperands)
        {
            string errorMessage = string.Empty;
            // With a fixed right power rail, continuation lines are stripped before conversion and
            // added back at the end, so replacement instructions are placed on unwrapped rungs.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                RemoveContinuationLines();
            }
            // The rung count is read once; conversion changes elements within rungs but never the
            // number of rungs.
            int numberOfRungs = rungArray.Count;
            int operandsConverted = 0;
            for (int rungCount = 0; rungCount < numberOfRungs; rungCount++)
            {
                IRung rung = rungArray[rungCount];
                int rungWidth = rung.GetLadderColumns();
                // The element count is re-read on every pass because elements are deleted and
                // added inside this loop.
                for (int elementCount = 0; elementCount < rung.GetRungElementCount(); elementCount++)
                {
                    IRungElement rungElement = rung.GetRungElement(elementCount);
                    errorMessage = string.Empty;
                    IRungElement newRungElement = null;
                    try
                    {
                        // Any exception thrown by the target PLC's conversion is swallowed. The
                        // element is then treated as having no replacement and goes to the
                        // unsupported-instruction check below.
                        newRungElement = newPLC.ConvertInstruction(rungElement, ref errorMessage, symbolTable,
                            oldPLCType);
                    }
                    catch
                    {
                    }

                    // An element is replaced only when the PLC returns both a new element and a
                    // message; the message is reported as a warning at the new element's position.
                    if (newRungElement != null && !string.IsNullOrEmpty(errorMessage))
                    {
                        //Remove instruction from rung being converted.
                        rung.DeleteNonVerticalLineAtPosition(rungElement.GetStartPosition(0));
                        rung.AddRungElement(newRungElement);
                        // A replacement can be wider than the original, so the rung column count
                        // grows to fit its right edge.
                        int right = newRungElement.GetStartPosition(0).X + newRungElement.GetRungElementSize().Width;
                        if (right > rungWidth)
                        {
                            rungWidth = right;
                        }
                        IError error = new Error();
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.SeverityType = Severity.Warning;
                        error.RungIndex = rungCount;
                        error.ErrorPositionOnRung = newRungElement.GetStartPosition(0);
                        error.ModuleType = Facility.FAC_WINDLDR;
                        error.ErrorMessage = errorMessage;
                        error.RungElementID = newRungElement.ID;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                    else if (!newPLC.CheckForUnsupportedInstructions(rungElement.GetCoilType()))
                    {
                        //Unable to find replacement instruction
                        IError error = new Error();
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.SeverityType = Severity.Warning;
                        error.RungIndex = rungCount;
                        error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                        error.ModuleType = Facility.FAC_WINDLDR;
                        error.RungElementID = rungElement.ID;
                        error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("CONVERSION_ERROR_020"),
                            rungElement.GetSymbolName());
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                    // Timer and counter operands are converted on the original element, including
                    // when it was replaced above.
                    if (rungElement != null && convertOperands)
                        ConvertTimerCounterOperands(programName, programID, rungElement, symbolTable, rungCount,
                            ref operandsConverted);
                    CheckSelectedConnection(rungElement, newPLC, oldPLCType, programName, programID, rungCount);
                }
                // Column widths are written back once per rung, after every element has been
                // processed.
                rung.SetLadderColumns(rungWidth);
            }
            // The completion dialog appears only when at least one operand was actually converted.
            if (convertOperands && operandsConverted > 0)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR");
                MessageHandler.MessageHandler.AddMessageBoxItem(
                    string.Format(
                        xmlResourceManager.GetMLString("OPERAND_CONVERSION_COMPLETION",
                            "The conversion completed successfully. {0} devices were converted."),
                        operandsConverted), title, Severity.Information);
            }

            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                AddContinuationLines(LadderEditorOperations.LEOP_AUTO);
            }

            // Positions are recalculated last because conversion and continuation-line handling
            // change rung sizes.
            RecalculateRungStartPixels();
            return true;
        }

        public override void ConvertTimerCounterOperands(string programName, int ProgramID, IRungElement rungElement,
            ISymbolTable symbolTable, int rungIndex, ref int operandsConverted)
        {
            int coilType = rungElement.GetCoilType();

            switch (coilType)
            {
                // These instructions hold no timer or counter memory, so their operands are never
                // converted.
                case (int) EnumOperatorTypes.LDPC:
                case (int) EnumOperatorTypes.ANDPC:
                case (int) EnumOperatorTypes.ORPC:
                case (int) EnumOperatorTypes.LDPF:
                case (int) EnumOperatorTypes.ANDPF:
                case (int) EnumOperatorTypes.ORPF:
                case (int) EnumOperatorTypes.LDT:
                    //PulseOnCounters and PulseOffCounters don't have an allocated memory address, so they should be ignored.
                    return;
                // For this instruction, communication data entries that begin with '<' hold an
                // operand, followed by a space and a data-type indicator. Only the operand text
                // between them is converted. After this, the general operand loop below still
                // runs.
                case (int) EnumOperatorTypes.DDD:
                    //Convert operands of messages.
                    IConfigurationManager configManager = ConfigurationManager.Instance;
                    for (int commentIndex = 0; commentIndex < rungElement.GetCommunicationDataItemsInContainer(); commentIndex++)
                    {
                        string comment = rungElement.GetCommunicationData(commentIndex);
                        //Data will be null if no data has been entered.
                        if (!string.IsNullOrEmpty(comment) && comment[0] == '<')
                        {
                            //Find the position where the data type indicator starts.
                            int dataTypeIndicatorStart = comment.IndexOf(" ");
                            //Extract just the operand.
                            string operandString = comment.Substring(1, dataTypeIndicatorStart - 1);
                            EnumOperandTypes operandType =
                                GlobalFunctions.GetOperandType(operandString);
                            if ((operandType == EnumOperandTypes.OT_COUNTER) ||
                                (operandType == EnumOperandTypes.OT_TIMER))
                            {
                                OperandStruct operand = new OperandStruct();
                                operand.AllocationNumber = operandString;
                                EnumOperandTypes timerOrCounterType = configManager.GetValidTimerCounterType(
                                    ((int) EnumPLCTypes.IDS_PLCTYPE_COMM).ToString(), //Force IDS_PLCTYPE_COMM
                                    "1", rungElement.DataType, operandType);

                                bool conversionSuccess = ConvertOperand(operand, timerOrCounterType, symbolTable);
                                // The entry is rebuilt from the leading '<', the converted operand
                                // and the original data-type suffix, so only the operand part
                                // changes.
                                string convertedOperand = comment[0] + operand.AllocationNumber +
                                                          comment.Substring(dataTypeIndicatorStart);

                                rungElement.SetCommunicationData(commentIndex, convertedOperand);

                                // A negative operandsConverted lets a caller convert operands
                                // without any messages being logged or counted.
                                if (conversionSuccess && operandsConverted > -1)
                                {
                                    IError error = new Error();
                                    error.ProgramID = ProgramID;
                                    error.ProgramName = programName;
                                    error.SeverityType = Severity.Information;
                                    error.RungIndex = rungIndex;
                                    error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                                    error.ModuleType = Facility.FAC_WINDLDR;
                                    error.RungElementID = rungElement.ID;
                                    string coilData = rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol();
                                    error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION"),
                                        coilData, rungElement.GetOperandPrompt(1), operandString,
                                        operand.AllocationNumber);
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                    operandsConverted++;
                                }
                            }
                        }
                    }
                    break;
            }

            //This section converts counter and timer operands.
            int cursorIDType = GlobalFunctions.GetCursorIDFromCoilType(coilType);
            int numberOfOperands = rungElement.GetOperandList().Count;
            for (int operandIndex = 0; operandIndex < numberOfOperands; operandIndex++)
            {
                OperandStruct currentOperand = rungElement.GetOperand(operandIndex);
                EnumOperandTypes currentOperandType = GlobalFunctions.GetOperandType(currentOperand.AllocationNumber);
                if ((currentOperandType == EnumOperandTypes.OT_COUNTER) || (currentOperandType == EnumOperandTypes.OT_TIMER))
                {
                    int tagIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorIDType,
                        currentOperand.Index, numberOfOperands);

                    // -1 means the operand has no tag slot for this cursor type, so it is skipped.
                    if (tagIndex != -1)
                    {
                        IConfigurationManager configurationManager = ConfigurationManager.Instance;
                        switch (cursorIDType)
                        {
                            case (int) EnumCursorIDs.IDC_CURSORTIMERCOUNTERS:
                            case (int) EnumCursorIDs.IDC_TIMERENABLE:
                                {
                                    // When the first operand is a set point, the tag index moves
                                    // forward by one slot.
                                    if (rungElement.GetOperand(0).EnumOperandFieldType ==
                                        EnumOperandFieldType.Timer_SetPoint_Operand)
                                        tagIndex++;
                                }
                                break;
                            case (int) EnumCursorIDs.IDC_TIMERRESET:
                            case (int) EnumCursorIDs.IDC_COUNTERRESET:
                                // A first operand with allocation number "1" moves the tag index
                                // three slots forward for reset instructions.
                                if (GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)).Equals("1"))
                                {
                                    tagIndex += 3;
                                }
                                break;
                        }

                        EnumOperandTypes newOperandType =
                            configurationManager.GetValidTimerCounterType(cursorIDType.ToString(),
                                tagIndex.ToString(), rungElement.DataType, currentOperandType);
                        // The old allocation number is saved before ConvertOperand overwrites it,
                        // for use in the message.
                        string currentAllocationNumber = currentOperand.AllocationNumber;
                        bool conversionSuccess = ConvertOperand(currentOperand, newOperandType, symbolTable);
                        if (conversionSuccess && operandsConverted > -1)
                        {
                            IError error = new Error();
                            error.ProgramID = ProgramID;
                            error.ProgramName = programName;
                            error.SeverityType = Severity.Information;
                            error.RungIndex = rungIndex;
                            error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                            error.ModuleType = Facility.FAC_WINDLDR;
                            error.RungElementID = rungElement.ID;
                            string coilData = rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol();

                            error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION"),
                                coilData, rungElement.GetOperandPrompt(operandIndex), currentAllocationNumber,
                                currentOperand.AllocationNumber);
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                            operandsConverted++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves an operand to the current or preset area of the timer or counter. It returns
        /// false, and leaves the operand unchanged, for any other target type.
        /// </summary>
        private bool ConvertOperand(OperandStruct operand, EnumOperandTypes timerCounterType, ISymbolTable symbolTable)
        {
            string tagSuffix = string.Empty;
            switch (timerCounterType)
            {
                case EnumOperandTypes.OT_COUNTER_CURRENT:
                case EnumOperandTypes.OT_TIMER_CURRENT:
                    tagSuffix = "_C";
                    break;
                case EnumOperandTypes.OT_COUNTER_PRESET:
                case EnumOperandTypes.OT_TIMER_PRESET:
                    tagSuffix = "_P";
                    break;
                default:
                    return false;
            }

            ISymbol oldSymbol = symbolTable.GetSymbolFromAllocationNumber(operand.AllocationNumber);
            if (oldSymbol == null)
            {
                // An operand with no symbol is handled as a symbol whose tag name equals its
                // allocation number.
                oldSymbol = new Symbol(operand.AllocationNumber, string.Empty, operand.AllocationNumber, false, -1);
            }
            string allocationNumber = GlobalFunctions.GetOperandTypePrefix(timerCounterType) +
                                      GlobalFunctions.GetAllocationNumberValue(oldSymbol.GetAllocationNumber());
            allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);

            string newTagName = string.Empty;
            // A tag name equal to the allocation number means no user tag exists, so the new
            // symbol is named after its new address. Otherwise the tag name gets "_C" or "_P".
            if (oldSymbol.GetTagName(false).Equals(oldSymbol.GetAllocationNumber())) //No tag name specified
                newTagName = allocationNumber;
            else
                newTagName = oldSymbol.GetTagName(false) + tagSuffix;

            ISymbol newSymbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);
            // An existing symbol at the target address is reused, and its name and comment are
            // kept.
            if (newSymbol == null)
            {
                newSymbol = new Symbol(newTagName, oldSymbol.GetComment(), allocationNumber, true, -1);
                symbolTable.Add(newSymbol);
            }

            operand.AllocationNumber = newSymbol.GetAllocationNumber();

            return true;
        }
        #endregion Methods
    }
}
