/*
 * Keeps the ordered rung list of one ladder program and the data derived from its order: one-based
 * start addresses, rung indexes, vertical pixel offsets, ladder line numbers and a bookmark table.
 * Editing operations (append, insert, paste, delete, split, join) change rungArray and then call
 * RecalculateRungStartPixels, which restamps every rung, reconciles bookmarks and resizes the
 * document. ConvertInstructions walks every element when the PLC type changes, swapping elements
 * through IPlc, converting timer and counter operands through the symbol table and posting
 * messages to the current message list. Find functions move through rungs from a rung index and a
 * logical position passed by ref, handing each rung's search to the rung itself. When IsRPRFixed
 * is set, continuation lines are taken out before structural work and put back after it.
 */
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using System.Collections.Generic;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses
{
    using System;
    using System.Drawing;
    using Globals;
    using Globals.Constants;
    using Globals.Enums;
    using Globals.Functions;
    using Globals.ResourceManagement;
    using CommonInterfaces;
    using CommonInterfaces.RungManagement;
    using CommonInterfaces.LadderCompiler;
    using CommonInterfaces.TagManager;
    using DataClasses.Instructions;
    using MessageHandler;
    using CommonExceptions;

    /// <summary>
    /// Construction leaves exactly one empty rung in rungArray. GetCurrentRung,
    /// SetCurrentStartPostion, AddContinuationLines and GetSelectedRungElemets index rungArray with
    /// currentRungIndex without a bounds check, so every editing path must leave currentRungIndex
    /// inside a non-empty list.
    /// </summary>
    public abstract class Program : global::CommonClasses.DataClasses.ProgramEditor, IProgram, global::CommonInterfaces.IProgramEditor
    {
        #region Class Memebers
        /// <summary>
        /// Represents the current rung to operate. Currently selected rung
        /// </summary>
        protected int currentRungIndex;

        /// <summary>
        /// Holds index of rung when context menu was invoked
        /// </summary>
        protected int savedRungIndex;

        /// <summary>
        /// Holds positions of rung element when context menu was invoked
        /// </summary>
        protected Point savedPosition;

        /// <summary>
        /// Array of rungs
        /// </summary>
        protected List<IRung> rungArray = new List<IRung>();

        protected int ladderIndex;

        /// <summary>
        /// The current start postion, from where the ladder logical 
        /// operations can start. The tuple hold the rung and the column to 
        /// the second element of the array
        /// e.g. int[1,3]. start string at rung 1, and column index 3 
        /// </summary>
        protected Point currentStartPosition = new Point(0, 0);

        protected long programStartAddressByte;
        protected IMnemonicList mnemonicList = new MnemonicList();

        /// <summary>
        /// Both selection bounds start at int.MaxValue, which GetSelectedRungs turns into an empty
        /// list. The bounds may be stored in either order; GetSelectedRungs and DeleteSelectedRungs
        /// treat the smaller one as the start.
        /// </summary>
        protected int selectedStartRungIndex = int.MaxValue;
        protected int selectedEndRungIndex = int.MaxValue;

        protected XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Stays null until the first AddRungComment call. Keys pair a macro ID with an address,
        /// and callers that omit the ID all share the int.MinValue slot, so a comment stored with
        /// one ID is not found under another.
        /// </summary>
        protected Dictionary<(int umacroID, uint address), string> rungComments = null;

        /// <summary>
        /// Starts true and is only read and written through IsCRDataUpdateRequired.
        /// </summary>
        protected bool isCRDataUpdateRequired = true;
        protected bool isSelectionRungList;
        protected bool isFixNoOfColsCheckChanged;

        /// <summary>
        /// The initial capacity of 256 also acts as the bound on bookmark indexes: SetBookmarkData
        /// and FindBookmark(uint) reject any index at or above Capacity, so indexes 0 to 255 are
        /// accepted while the list has not grown past that capacity.
        /// </summary>
        protected List<BookmarkData> bookmarkList = new List<BookmarkData>(256);
        /// <summary>
        /// Set to true by every method here that adds, moves or drops an entry in bookmarkList;
        /// nothing in this class sets it back to false, which is left to callers of
        /// BookmarksUpdated.
        /// </summary>
        protected bool bookmarksUpdated;
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Calculate rung starting points.
        /// Calculated positions include both step and line offsets.
        /// </summary>
        public virtual void RecalculateRungStartPixels()
        {
            long nextStep = 0;
            int nextLineNumber = 1;
            // Tracks the widest rung in pixels, which becomes the document width at the end.
            int largestRung = 0;

            for (int rungCount = 0; rungCount < rungArray.Count; rungCount++)
            {
                IRung rung = rungArray[rungCount];

                int rPRPosition = rung.GetRightPowerRailPosition().X;
                // Pixel width of one ladder column: the coil width plus the width of a ladder
                // line.
                int coilColumnWidth =
                    (int)
                        (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth
                         + WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                // Rung width is the reference area width plus one column width per column up to
                // the RPR position. Example: reference area X of 40, RPR position X of 10 and a
                // column width of 30 give 40 + 10 * 30 = 340 pixels.
                int rungReferenceWidth =
                    WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetReferenceArea().X
                    + (rPRPosition*coilColumnWidth);

                if (largestRung < rungReferenceWidth)
                    largestRung = rungReferenceWidth;

                // The rung's start pixel is the running total before this rung is added, so rung 0
                // starts at pixel 0.
                rung.SetStartPixel(nextStep);
                // Each rung advances the offset by its own pixel height plus a separator of
                // RungSeperatorHeight average character heights. Example: a rung of 120 pixels
                // with a separator of 2 and a character height of 15 moves the next rung down by
                // 150 pixels.
                nextStep += (long) (rung.GetRungSizeInPixels(ID)
                            + WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungSeperatorHeight*
                                       WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);

                if (rung.IsRungCommented())
                {
                    rung.StartLineNumber = 0;
                }
                else
                {
                    rung.StartLineNumber = (uint) nextLineNumber;
                    nextLineNumber += rung.GetLadderLines();
                }
                // RungIndex is restamped here for every rung, so after an insert or removal, code
                // that reads RungIndex (JoinRung, SplitRung, RemoveContinuationLines) sees correct
                // values only after this method has run.
                rung.RungIndex = rungCount;
            }

            // Bookmark reconciliation runs after rung indexes are restamped, since it records each
            // bookmark's rung by its position in rungArray.
            RecalculateBookmarkPositions();

            // Width is the widest rung; height is the total offset after the last rung and its
            // separator, cast down from long to int.
            SetDocumentSize(new Size(largestRung, (int) nextStep));
        }

        /// <summary>
        /// Converts the instructions on the program to the given PLC configuration.
        /// Returns true when all the instructions can be converted
        /// Returns false if there are some instructions that can not be converted
        /// In this case warning messages are inserted in the message pool.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="newPLC"></param>
        /// <param name="oldPLCType"></param>
        /// <param name="symbolTable"></param>
        /// <param name="convertOperands"></param>
        /// <returns></returns>
        public virtual bool ConvertInstructions(string programName, int programID, IPlc newPLC,
            EnumPLCTypes oldPLCType, ISymbolTable symbolTable, bool convertOperands)
        {
            // errorMessage is filled through the ref parameter of ConvertInstruction and is reset
            // before each element so one element's message cannot carry over to the next.
            string errorMessage = string.Empty;
            // In fixed-column mode the continuation lines are taken out first so elements sit at
            // their unwrapped positions while they are converted; they are added back near the end
            // of the method.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                RemoveContinuationLines();
            }
            // The rung count is read once; this loop never adds or removes rungs.
            int numberOfRungs = rungArray.Count;
            int operandsConverted = 0;
            for (int rungCount = 0; rungCount < numberOfRungs; rungCount++)
            {
                IRung rung = rungArray[rungCount];
                // rungWidth starts at the rung's current column count and only grows, when a
                // replacement element reaches further to the right.
                int rungWidth = rung.GetLadderColumns();
                // The element count is read again on every pass because a replacement deletes the
                // old element and adds the new one to the same rung.
                for (int elementCount = 0; elementCount < rung.GetRungElementCount(); elementCount++)
                {
                    IRungElement rungElement = rung.GetRungElement(elementCount);
                    errorMessage = string.Empty;
                    IRungElement newRungElement = null;
                    // Any exception from ConvertInstruction leaves newRungElement null, so that
                    // element is handled as if no replacement had been returned.
                    try
                    {
                        newRungElement = newPLC.ConvertInstruction(rungElement, ref errorMessage, symbolTable,
                            oldPLCType);
                    }
                    catch
                    {
                    }

                    // A replacement is applied only when the PLC returns both a new element and a
                    // non-empty message; that message becomes the warning attached to the new
                    // element.
                    if (newRungElement != null && !string.IsNullOrEmpty(errorMessage))
                    {
                        //Remove instruction from rung being converted.
                        rung.DeleteNonVerticalLineAtPosition(rungElement.GetStartPosition(0));
                        rung.AddRungElement(newRungElement);
                        // Right edge of the new element in columns. Example: start X of 5 and
                        // width 2 give 7, which widens a 6-column rung to 7 columns.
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
                        MessageHandler.GetCurrentMessageList().AddMessage(error);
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
                        MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                    // Operand conversion and the connection check work on the original element
                    // reference, whether or not a replacement was added to the rung.
                    if (rungElement != null && convertOperands)
                        ConvertTimerCounterOperands(programName, programID, rungElement, symbolTable, rungCount,
                            ref operandsConverted);
                    CheckSelectedConnection(rungElement, newPLC, oldPLCType, programName, programID, rungCount);
                }
                // Applies the widest right edge seen in this rung's elements.
                rung.SetLadderColumns(rungWidth);
            }
            // The completion box appears only when operand conversion was requested and at least
            // one operand was changed.
            if (convertOperands && operandsConverted > 0)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR");
                MessageHandler.AddMessageBoxItem(
                    string.Format(
                        xmlResourceManager.GetMLString("OPERAND_CONVERSION_COMPLETION",
                            "The conversion completed successfully. {0} devices were converted."),
                        operandsConverted), title, Severity.Information);
            }

            // Restores the continuation lines removed at the start of the method.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                AddContinuationLines(LadderEditorOperations.LEOP_AUTO);
            }

            // Element widths may have changed, so pixel offsets, line numbers and document size
            // are recalculated.
            RecalculateRungStartPixels();
            // Every path reaches this return; problems found during conversion are reported only
            // through the message list.
            return true;
        }

        public virtual void ConvertTimerCounterOperands(string programName, int ProgramID, IRungElement rungElement,
            ISymbolTable symbolTable, int rungIndex, ref int operandsConverted)
        {
            // The coil type decides both the early exit below and the cursor ID used in the
            // operand pass.
            int coilType = rungElement.GetCoilType();

            switch (coilType)
            {
                // For these coil types the method returns before either pass, leaving both their
                // message data and operands untouched.
                case (int) EnumOperatorTypes.LDPC:
                case (int) EnumOperatorTypes.ANDPC:
                case (int) EnumOperatorTypes.ORPC:
                case (int) EnumOperatorTypes.LDPF:
                case (int) EnumOperatorTypes.ANDPF:
                case (int) EnumOperatorTypes.ORPF:
                case (int) EnumOperatorTypes.LDT:
                    //PulseOnCounters and PulseOffCounters don't have an allocated memory address, so they should be ignored.
                    return;
                // This case rewrites operands embedded in the element's communication data, then
                // breaks out and falls through to the normal operand pass below.
                case (int) EnumOperatorTypes.DDD:
                    //Convert operands of messages.
                    IConfigurationManager configManager = ConfigurationManager.Instance;
                    for (int commentIndex = 0; commentIndex < rungElement.GetCommunicationDataItemsInContainer(); commentIndex++)
                    {
                        // Only entries that begin with '<' carry an operand; the operand runs up
                        // to the first space. Example: "<T10 W" has its space at 4, so
                        // Substring(1, 3) gives "T10" and the tail " W" is kept.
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
                            if ((operandType == EnumOperandTypes.Counter) ||
                                (operandType == EnumOperandTypes.Timer))
                            {
                                OperandStruct operand = new OperandStruct();
                                operand.AllocationNumber = operandString;
                                // The valid type is looked up with the IDS_PLCTYPE_COMM value as
                                // cursor ID and tag index "1", together with the element's data
                                // type.
                                EnumOperandTypes timerOrCounterType = configManager.GetValidTimerCounterType(
                                    ((int) EnumPLCTypes.IDS_PLCTYPE_COMM).ToString(), //Force IDS_PLCTYPE_COMM
                                    "1", rungElement.DataType, operandType);

                                // ConvertOperand changes operand.AllocationNumber only when it
                                // returns true; otherwise the string is rebuilt unchanged.
                                bool conversionSuccess = ConvertOperand(operand, timerOrCounterType, symbolTable);
                                // Rebuilds the entry from the leading '<', the possibly new
                                // operand and the unchanged tail from the space onward. Example:
                                // "<T10 W" with the operand converted to a new allocation number
                                // keeps " W" after it.
                                string convertedOperand = comment[0] + operand.AllocationNumber +
                                                          comment.Substring(dataTypeIndicatorStart);

                                rungElement.SetCommunicationData(commentIndex, convertedOperand);

                                // A caller that passes -1 in operandsConverted gets the
                                // conversions without messages, and the count stays at -1 because
                                // it is only increased when already above -1.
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
                                    MessageHandler.GetCurrentMessageList().AddMessage(error);

                                    operandsConverted++;
                                }
                            }
                        }
                    }
                    break;
            }

            //This section converts counter and timer operands.
            int cursorIDType = GlobalFunctions.GetCursorIDFromCoilType(coilType);
            // Operands are visited by position, and each one is checked for a Counter or Timer
            // operand type from its allocation number.
            int numberOfOperands = rungElement.GetOperandList().Count;
            for (int operandIndex = 0; operandIndex < numberOfOperands; operandIndex++)
            {
                OperandStruct currentOperand = rungElement.GetOperand(operandIndex);
                EnumOperandTypes currentOperandType = GlobalFunctions.GetOperandType(currentOperand.AllocationNumber);
                if ((currentOperandType == EnumOperandTypes.Counter) || (currentOperandType == EnumOperandTypes.Timer))
                {
                    // A result of -1 means the operand has no tag slot for this cursor ID, and the
                    // operand is skipped.
                    int tagIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorIDType,
                        currentOperand.Index, numberOfOperands);

                    if (tagIndex != -1)
                    {
                        IConfigurationManager configurationManager = ConfigurationManager.Instance;
                        switch (cursorIDType)
                        {
                            // For these two cursor IDs the tag index moves up by one when the
                            // first operand is a set-point operand.
                            case (int) EnumCursorIDs.IDC_CURSORTIMERCOUNTERS:
                            case (int) EnumCursorIDs.IDC_TIMERENABLE:
                                {
                                    if (rungElement.GetOperand(0).EnumOperandFieldType ==
                                        EnumOperandFieldType.Timer_SetPoint_Operand)
                                        tagIndex++;
                                }
                                break;
                            // For the reset cursor IDs the tag index moves up by three when the
                            // first operand's allocation number is "1".
                            case (int) EnumCursorIDs.IDC_TIMERRESET:
                            case (int) EnumCursorIDs.IDC_COUNTERRESET:
                                if (GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)).Equals("1"))
                                {
                                    tagIndex += 3;
                                }
                                break;
                        }

                        // The cursor ID and adjusted tag index are passed as strings, with the
                        // element's data type and the operand's current type, to pick the target
                        // timer or counter type.
                        EnumOperandTypes newOperandType =
                            configurationManager.GetValidTimerCounterType(cursorIDType.ToString(),
                                tagIndex.ToString(), rungElement.DataType, currentOperandType);
                        // The old allocation number is saved before ConvertOperand overwrites it,
                        // so the message can show both old and new values.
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

                            // The prompt text uses the operand's position in the list, unlike the
                            // message-data pass, which uses prompt 1.
                            error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION"),
                                coilData, rungElement.GetOperandPrompt(operandIndex), currentAllocationNumber,
                                currentOperand.AllocationNumber);
                            MessageHandler.GetCurrentMessageList().AddMessage(error);

                            operandsConverted++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false without touching the operand unless the target type is a current or preset
        /// timer or counter type; current types take the tag suffix "_C" and preset types "_P".
        /// </summary>
        private bool ConvertOperand(OperandStruct operand, EnumOperandTypes timerCounterType, ISymbolTable symbolTable)
        {
            string tagSuffix = string.Empty;
            switch (timerCounterType)
            {
                case EnumOperandTypes.CounterCurrent:
                case EnumOperandTypes.TimerCurrent:
                    tagSuffix = "_C";
                    break;
                case EnumOperandTypes.CounterPreset:
                case EnumOperandTypes.TimerPreset:
                    tagSuffix = "_P";
                    break;
                default:
                    return false;
            }

            // When the symbol table has no entry for the old allocation number, a temporary symbol
            // is built whose tag name equals its allocation number, so it is handled below as
            // having no tag name.
            ISymbol oldSymbol = symbolTable.GetSymbolFromAllocationNumber(operand.AllocationNumber);
            if (oldSymbol == null)
            {
                oldSymbol = new Symbol(operand.AllocationNumber, string.Empty, operand.AllocationNumber, false, -1);
            }
            // The new allocation number joins the target type's prefix with the numeric value of
            // the old allocation number, then is normalised into allocation number format.
            string allocationNumber = GlobalFunctions.GetOperandTypePrefix(timerCounterType) +
                                      GlobalFunctions.GetAllocationNumberValue(oldSymbol.GetAllocationNumber());
            allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);

            string newTagName = string.Empty;
            // A symbol whose tag name equals its allocation number has no user tag, so the new tag
            // name is the new allocation number; otherwise the suffix is appended. Example: tag
            // "Pump" converted to a current type becomes "Pump_C".
            if (oldSymbol.GetTagName(false).Equals(oldSymbol.GetAllocationNumber())) //No tag name specified
                newTagName = allocationNumber;
            else
                newTagName = oldSymbol.GetTagName(false) + tagSuffix;

            // A symbol is added only when none exists yet at the new allocation number; an
            // existing one keeps its own tag name and comment.
            ISymbol newSymbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);
            if (newSymbol == null)
            {
                newSymbol = new Symbol(newTagName, oldSymbol.GetComment(), allocationNumber, true, -1);
                symbolTable.Add(newSymbol);
            }

            // The operand takes the allocation number of whichever symbol now sits at the new
            // address.
            operand.AllocationNumber = newSymbol.GetAllocationNumber();

            // True whenever the target type is a current or preset type, including when the symbol
            // already existed.
            return true;
        }


        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Program class constructor
        /// </summary>
        protected Program() : base()
        {
            // Fields are reset here even though their initialisers already set the same values.
            currentRungIndex = 0;
            currentStartPosition = new Point(0, 0);

            documentSize = new Size(0, 0);

            Point point;
            // The starting document width is ten element widths in fixed-column mode and two
            // otherwise, with a height of 10. Example: an element width of 50 gives 500 or 100
            // pixels.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                point = new Point(((int)WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth()) * 10, 10);
            }
            else
            {
                point = new Point(((int)WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth()) * 2, 10);
            }
            documentSize = new Size(point);

            // AppendNewRung calls the virtual RecalculateRungStartPixels, so an override in a
            // derived class runs here before that class's constructor body has run.
            AppendNewRung();

            // Rung 0 exists only after the append, and SetCurrentStartPostion indexes rungArray
            // with currentRungIndex, so this order is required.
            SetCurrentRung(0);
            SetCurrentStartPostion(new Point(0, 0));
        }
        #endregion

        #region Properties

        /// <summary>
        /// property to access current rung index
        /// </summary>
        public int CurrentRungIndex
        {
            get
            {
                return currentRungIndex;
            }
            // Unlike SetCurrentRung, this setter stores the value without clamping it to the rung
            // list.
            set
            {
                currentRungIndex = value;
            }
        }

        /// <summary>
        /// property to access saved rung index
        /// </summary>
        public int SavedRungIndex
        {
            get
            {
                return savedRungIndex;
            }
            set
            {
                savedRungIndex = value;
            }
        }

        /// <summary>
        /// property to access saved position
        /// </summary>
        public Point SavedPosition
        {
            get
            {
                return savedPosition;
            }
            set
            {
                savedPosition = value;
            }
        }

        /// <summary>
        /// property to access current start position
        /// </summary>
        public Point CurrentStartPosition
        {
            get
            {
                return currentStartPosition;
            }
            // Unlike SetCurrentStartPostion, this setter stores the point without checking it
            // against the current rung's line count.
            set
            {
                currentStartPosition = value;
            }
        }

        public void SetCurrentStartPostion(Point startPosition)
        {
            // Negative coordinates are ignored and the previous position is kept.
            if (startPosition.X < 0 || startPosition.Y < 0)
            {
                return;
            }

            // The line must lie inside the current rung; otherwise the call is ignored without
            // notice. X is not checked against the column count. Example: in a 3-line rung, Y of 3
            // is ignored and Y of 2 is accepted.
            if (startPosition.Y < rungArray[currentRungIndex].GetLadderLines())
            {
                currentStartPosition = startPosition;
            }
        }

        public Point GetCurrentStartPostion()
        {
            return currentStartPosition;
        }

        #endregion

        #region Program Rung Management Functions

        /// <summary>
        /// Returns the current rung.
        /// </summary>
        /// <returns>current rung</returns>
        public IRung GetCurrentRung()
        {
            // Indexes without a bounds check, so it throws if currentRungIndex is outside the
            // list.
            return rungArray[currentRungIndex];
        }

        public virtual int GetStartRungNumber()
        {
            // Base programs search and number from rung 0; derived classes can override this to
            // skip leading rungs in the line and find functions.
            return 0;
        }

        public IRung GetRung(int rungIndex)
        {
            // A negative index is clamped to the first rung rather than rejected. Example:
            // GetRung(-5) returns rung 0; an index at or past the end returns null.
            if (rungIndex < 0)
            {
                rungIndex = 0;
            }
            if (rungArray.Count >= 1 && rungIndex < rungArray.Count)
            {
                return rungArray[rungIndex];
            }
            return null;
        }

        public int GetRungCount()
        {
            return rungArray.Count;
        }

        public bool SetCurrentRung(int rungIndex)
        {
            // With an empty list the index is parked at 0. An index past the end is clamped to the
            // last rung; a negative index is stored unchanged. Example: 10 with 4 rungs becomes 3.
            // The result is true in every case.
            if (rungArray.Count <= 0)
            {
                currentRungIndex = 0;
                return true;
            }
            if (rungIndex >= rungArray.Count)
            {
                currentRungIndex = rungArray.Count - 1;
                return true;
            }
            currentRungIndex = rungIndex;
            return true;
        }

        /// <summary>
        /// Adds the new rung to the document
        /// </summary>
        /// <param name="rungObject">new rung object to add</param>
        public void AddNewRung(IRung rungObject)
        {
            // Start addresses are one-based: the rung appended as the fifth gets address 5.
            // RungIndex and pixel offsets are not updated, so callers must run
            // RecalculateRungStartPixels before relying on them.
            rungObject.StartAddress = rungArray.Count + 1  ;
            rungArray.Add(rungObject);
        }

        public void AddNewRungAtInLoop(int index, IRung rungObject)
        {
            // Inserts without renumbering; meant to be called repeatedly and followed by one
            // AddNewRungAtForEndOfLoop, which fixes indexes and addresses for the whole list.
            rungArray.Insert(index, rungObject);
        }
        public void AddNewRungAtForEndOfLoop()
        {
            // Restamps RungIndex and the one-based StartAddress of every rung, then recalculates
            // offsets once for the whole batch.
            for (int rung = 0; rung < rungArray.Count; rung++)
            {
                rungArray[rung].RungIndex = rung;
                rungArray[rung].StartAddress = rung + 1;
            }
            RecalculateRungStartPixels();

        }


        public void AddNewRungAt(int index, IRung rungObject)
        {
            // Same work as an insert followed by AddNewRungAtForEndOfLoop, done for a single rung.
            rungArray.Insert(index, rungObject);

            for (int rung = 0; rung < rungArray.Count; rung++)
            {
                rungArray[rung].RungIndex = rung;
                rungArray[rung].StartAddress = rung + 1;
            }
            RecalculateRungStartPixels();
        }


        public void AppendNewRung()
        {
            // The new rung is created with 0 passed to Rung; in fixed-column mode it is widened to
            // RPRColumnNo columns before it is added.
            IRung rung = new Rung(0);
            rung.StartAddress = rungArray.Count + 1 ;
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                rung.SetLadderColumns(WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo);
            }
            rungArray.Add(rung);

            RecalculateRungStartPixels();
        }

        public void InsertNewRung(int rungIndex)
        {
            IRung rung = new Rung(0);

            // Only rungs after the insertion point need new addresses. Example: inserting at index
            // 2 into five rungs gives the new rung address 3 and moves the old addresses 3, 4, 5
            // to 4, 5, 6.
            rung.StartAddress = rungIndex + 1  ;

            rungArray.Insert(rungIndex, rung);


            for (int index = rungIndex + 1; index < rungArray.Count; index++)
            {
                rungArray[index].StartAddress = index + 1;
            }

            RecalculateRungStartPixels();
        }



        /// <summary>
        /// Adds the new rung to the document
        /// </summary>
        /// <param name="rungObject">new rung object to add</param>
        public void AddNewRung(IRung rungObject, int rungStartYPostion)
        {
            // Besides the one-based address, this overload sets the rung's start position directly
            // from the given Y value; it does not recalculate offsets either.
            rungObject.StartAddress = rungArray.Count + 1  ;
            rungObject.RungStartPostion = new Point(0, rungStartYPostion);
            rungArray.Add(rungObject);
        }



        /// <summary>
        /// Deletes the given rung
        /// </summary>
        public void DeleteRung(IRung rungObject)
        {
            if (rungObject != null)
            {
                // Removal is by reference; the addresses are renumbered from 1 afterwards, but
                // RungIndex and pixel offsets wait for a later RecalculateRungStartPixels, which
                // JoinRung runs after calling this.
                rungArray.Remove(rungObject);
                // Only a current index that now equals the count, that is one that pointed at the
                // last rung, is moved back one.
                if (currentRungIndex == rungArray.Count)
                {
                    currentRungIndex = rungArray.Count - 1;
                }

                for (int index = 0; index < rungArray.Count; index++)
                {
                    rungArray[index].StartAddress = index + 1;
                }
            }

            //Set the rung modified as true, So that we can show the red color for the rungs
            //In any case of deleting a Rung we have to recalcualte the addresses because all the addresses are numbered
            //So we have to display the red color
            if (UserDefineMacro.IsUserDefineMacroNo(this.ID))
            {
                for (int index = 0; index < rungArray.Count; index++)
                {
                    rungArray[index].IsModified = true;
                }
            }
        }

        public void DeleteRung(int rungIndex)
        {
            // Indexes outside the list are ignored. If the last rung is removed, currentRungIndex
            // becomes -1 and no rung is appended here, unlike DeleteSelectedRungs.
            if (rungIndex >= 0 && rungIndex < rungArray.Count)
            {
                rungArray.RemoveAt(rungIndex);
                if (currentRungIndex >= rungArray.Count)
                {
                    currentRungIndex = rungArray.Count - 1;
                }

                for (int count = 0; count < rungArray.Count; count++)
                {
                    rungArray[count].StartAddress = count + 1;
                }
            }

            //Set the rung modified as true, So that we can show the red color for the rungs
            //In any case of deleting a Rung we have to recalcualte the addresses because all the addresses are numbered
            //So we have to display the red color
            if (UserDefineMacro.IsUserDefineMacroNo(this.ID))
            {
                for (int index = 0; index < rungArray.Count; index++)
                {
                    rungArray[index].IsModified = true;
                }
            }
        }

        public void DeleteSelectedRungs(IStack currentUndoStack)
        {
            // Negative bounds mean there is no selection; the bounds themselves may be in either
            // order.
            if (selectedStartRungIndex < 0 || selectedEndRungIndex < 0)
            {
                return;
            }

            List<IRung> undoRungList = new List<IRung>();
            // indexToDelete is the lower bound; it is also where the undo item reinserts the rungs
            // and where the cursor lands. Example: start 5 and end 2 remove rungs 5, 4, 3 and 2
            // and build the undo list in the order 2, 3, 4, 5.
            int indexToDelete = selectedEndRungIndex >= selectedStartRungIndex ? selectedStartRungIndex : selectedEndRungIndex;

            // Rungs are removed from the highest index down so the lower indexes stay valid while
            // removing. Each rung goes to the front of the undo list, so the list holds the rungs in
            // their program order from the lowest deleted index, where undo puts them back.
            for (int index = selectedEndRungIndex >= selectedStartRungIndex ? selectedEndRungIndex : selectedStartRungIndex; index >= indexToDelete; index--)
            {
                IRung rung = rungArray[index];
                // Each rung's bookmarks are deleted before it leaves the list; the entries in
                // bookmarkList are dropped later by RecalculateBookmarkPositions, once their rung
                // no longer holds them.
                rung.DeleteAllBookmarks();
                undoRungList.Insert(0, rung);
                rungArray.RemoveAt(index);
            }
            // The undo item records the delete type, the lower index, the cursor position before
            // the delete and the removed rungs.
            IActionDataItem actionDataItem = new ActionDataItem(UndoRedoActionType.RungDelete, indexToDelete, this.GetCurrentStartPostion(), undoRungList);

            currentUndoStack.PushItem(actionDataItem);

            int rungCount = rungArray.Count;
            if (currentRungIndex >= rungCount)
            {
                currentRungIndex = rungCount - 1;
            }

            // A program is not left without rungs: if every rung was deleted, one empty rung is
            // appended and made current.
            if (rungCount < 1)
            {
                AppendNewRung();
                currentRungIndex = 0;
            }
            else
            {
                currentRungIndex = indexToDelete;
            }
            // When the deleted block reached the end of the list, the cursor moves to the rung now
            // last. Example: deleting rungs 4 and 5 of six leaves four rungs, so current is set to
            // 4 and then to 3.
            if (this.rungArray.Count <= indexToDelete)
            {
                currentRungIndex = indexToDelete - 1;
            }
            // Restamps indexes and offsets after the removal and puts the cursor at the top-left
            // cell of the new current rung.
            RecalculateRungStartPixels();
            SetCurrentStartPostion(new Point(0, 0));

            //Set the rung modified as true, So that we can show the red color for the rungs
            //In any case of deleting a Rung we have to recalcualte the addresses because all the addresses are numbered
            //So we have to display the red color
            if (UserDefineMacro.IsUserDefineMacroNo(this.ID))
            {
                for (int index = 0; index < rungArray.Count; index++)
                {
                    rungArray[index].IsModified = true;
                }
            }

        }

        public List<IRung> RungList
        {
            get
            {
                // Returns the live list, so changes made through it bypass the address, index and
                // offset updates done by the methods here.
                return rungArray;
            }
        }

        /// <summary>
        /// Splits the current rung into two rungs.
        /// </summary>
        /// <returns>true if successful</returns>
        public bool SplitRung()
        {
            try
            {
                // Splitting needs a rung with more than one line, a cursor below its first line
                // and no whole-rung selection.
                if (IsValidSplitPosition() == false)
                {
                    return false;
                }
                // Elements on this line and below move to the new rung.
                int currentStartPositionY = GetCurrentStartPostion().Y;
                IRung currentRung = GetCurrentRung();
                IRung newRung = new Rung(0);

                newRung.SetLadderColumns(currentRung.GetLadderColumns());
                newRung.SetLadderLines(Math.Max(1, currentRung.GetLadderLines() - currentStartPositionY));

                int count = currentRung.GetRungElementCount();
                for (int index = 0; index < count; index++)
                {
                    IRungElement rungElement = currentRung.GetRungElement(index);
                    // Every element starting on or below the split line is moved; bookmarks go
                    // through DeleteBookmark and CreateBookmark so both rungs keep their bookmark
                    // records in step.
                    if (rungElement.GetStartPosition(0).Y >= currentStartPositionY)
                    {

                        if (rungElement.GetCoilType() == EnumInstructionSetElements.BOOKMARK)
                        {
                            currentRung.DeleteBookmark(rungElement.GetStartPosition(0));
                        }
                        else
                        {
                            currentRung.DeleteRungElement(rungElement.GetStartPosition(0), rungElement.GetCoilType());
                        }
                        rungElement.SetStartPosition(0, new Point(rungElement.GetStartPosition(0).X, rungElement.GetStartPosition(0).Y - currentStartPositionY));

                        if (rungElement.GetCoilType() == EnumInstructionSetElements.BOOKMARK)
                        {
                            newRung.CreateBookmark(((Bookmark)rungElement).BookmarkIndex, rungElement.GetStartPosition(0));
                        }
                        else
                        {
                            newRung.AddRungElement(rungElement);
                        }
                        
                        // The element was removed from the current rung, so the loop steps back to
                        // read the element that moved into this slot and shortens the bound.
                        index--;
                        count--;
                    }
                }

                // The current rung shrinks to the height of what is left, at least one line.
                currentRung.SetLadderLines(Math.Max(1, currentRung.GetRungSize().Height));


                // AddNewRungAt restamps RungIndex, so newRung.RungIndex is valid for
                // SetCurrentRung on the next line.
                AddNewRungAt(GetCurrentRung().RungIndex + 1, newRung);
                SetCurrentRung(newRung.RungIndex);

                // The cursor keeps its column and moves to the first line of the new rung.
                SetCurrentStartPostion(new Point(this.GetCurrentStartPostion().X, 0));
                RecalculateRungStartPixels();

                return true;
            }
            catch (Exception e)
            {
                // Any exception is written to the console and reported as false; changes made
                // before it stay in place.
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Joings the two success rung into a single rung
        /// </summary>
        /// <returns>true if execution was successful</returns>
        public bool JoinRung()
        {
            try
            {
                if (IsValidJoinPosition() == false)
                {
                    return false;
                }

                // we need two rungs to join
                IRung sourceRung = GetCurrentRung();
                // The partner is the next rung by RungIndex, which is correct only while indexes
                // are fresh from the last recalculation.
                IRung targetRung = GetRung(sourceRung.RungIndex + 1);

                if (sourceRung == null || targetRung == null)
                {
                    return false;
                }
               
                // get the current rung properties
                int sourceRungColumWidth = sourceRung.GetLadderColumns();
                int sourceRungLines = sourceRung.GetLadderLines();

                //get the next rung properties
                int targetRungColumWidth = targetRung.GetLadderColumns();
                int targetRungLine = targetRung.GetLadderLines();


                if (sourceRung.GetMnemonicList() != null)
                {
                    //need to clear generated mnemonics if any, because it results in an invalid mnemonic generation.
                    sourceRung.GetMnemonicList().ClearMnemonicList();
                }

                if (targetRung.GetMnemonicList() != null)
                {
                    //need to clear generated mnemonics if any, because it results in an in valid mnemonic generation.
                    targetRung.GetMnemonicList().ClearMnemonicList();
                }

                // if the two rungs have different lines of circuits, we need to make sure
                // they are of same lenght by adding columns to the shorter rung
                if (sourceRungColumWidth != targetRungColumWidth)
                {
                    // The narrower rung is widened to the wider column count so the two bodies
                    // line up. Example: 6 and 9 columns both become 9.
                    int reqRungColumWidth = Math.Max(sourceRungColumWidth, targetRungColumWidth);
                    if (sourceRungColumWidth != reqRungColumWidth)
                    {
                        sourceRung.SetLadderColumns(reqRungColumWidth);
                        sourceRung.IncreaseLadderWidth(reqRungColumWidth, sourceRung.GetRightPowerRailPosition());
                    }
                    else
                    {
                        targetRung.IncreaseLadderWidth(reqRungColumWidth, targetRung.GetRightPowerRailPosition());
                    }
                }

                // delete the power rails in both target and source rung
                sourceRung.DeletePowerRails();
                targetRung.DeletePowerRails();


                //copy all the logic in the status rung to the current rung
                int currenrRungLines = sourceRung.GetLadderLines();
                int count = targetRung.GetRungElementCount();

                // we need to change the line(Y) postion of all the elements
                List<IRungElement> re = targetRung.RungElementList;
                for (int i = 0; i < count; i++)
                {
                    // Element 0 is taken on each pass because the one before it was just removed
                    // from the target, and count was read before the loop began.
                    IRungElement rungElement = targetRung.GetRungElement(0);
                    if (rungElement != null)
                    {
                        if (rungElement.GetCoilType() == EnumInstructionSetElements.BOOKMARK)
                        {
                            targetRung.DeleteBookmark(rungElement.GetStartPosition(0));
                        }
                        else
                        {
                            re.Remove(rungElement);
                        }
                        rungElement.SetStartPosition(0, new Point(rungElement.GetStartPosition(0).X, rungElement.GetStartPosition(0).Y + currenrRungLines));
                        rungElement.ReformElement();

                        if (rungElement.GetCoilType() == EnumInstructionSetElements.BOOKMARK)
                        {
                            sourceRung.CreateBookmark(((Bookmark)rungElement).BookmarkIndex, rungElement.GetStartPosition(0));
                        }
                        else
                        {
                            sourceRung.AddRungElement(rungElement);
                        }
                    }
                }
                // Removing the emptied target renumbers the start addresses; indexes and offsets
                // follow in RecalculateRungStartPixels below.
                DeleteRung(targetRung);

                // we need to add the power rail again
                sourceRung.AddPowerRails(new Size(sourceRung.RungSize.Width, sourceRungLines + targetRungLine));
                sourceRung.SetLadderLines(sourceRungLines + targetRungLine);

                SetCurrentStartPostion(new Point(GetCurrentStartPostion().X, Math.Max(1, sourceRungLines  )));
                

                RecalculateRungStartPixels();

                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        public bool IsValidSplitPosition()
        {
            // True only for a rung of more than one line, a cursor below its first line and a rung
            // that is not wholly selected.
            if (GetCurrentRung().GetLadderLines() > 1)
            {
                if (GetCurrentStartPostion().Y > 0 && GetCurrentRung().IsRungSelected() == false)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsValidJoinPosition()
        {
            // Joining needs at least two rungs and a current rung that is not the last one.
            if (rungArray.Count > 1 && GetCurrentRung().RungIndex < rungArray.Count - 1)
            {
                return true;
            }

            return false;
        }


        #endregion

        #region 'C0'/ 'FBD' Program class related functions

        /// <summary>
        /// Gets the line number of the first uncommented rung in this program
        /// </summary>
        /// <returns>First line number</returns>
        public uint GetFirstLineNumber()
        {
            // Scans forward from GetStartRungNumber; returns 0 when every rung is commented, which
            // cannot be a real line number because numbering starts at 1.
            int startRungIndex = this.GetStartRungNumber();
            for (int index = this.rungArray.Count - 1, rungCount = startRungIndex; rungCount <= index; rungCount++)
            {
                IRung rung = this.rungArray[rungCount];
                if (rung.IsRungCommented() == false)
                {
                    return rung.StartLineNumber;
                }
            }
            return 0;
        }

        /// <summary>
        /// Gets the line number of the last uncommented rung in this program
        /// </summary>
        /// <returns>last line number</returns>
        public uint GetLastLineNumber()
        {
            // Scans backward from the last rung and stops at GetStartRungNumber.
            Int32 endRungIndex = this.GetStartRungNumber();
            for (int rungCount = this.rungArray.Count - 1; rungCount >= endRungIndex; rungCount--)
            {
                IRung rung = this.rungArray[rungCount];
                if (rung.IsRungCommented() == false)
                {
                    return (rung.StartLineNumber + (uint)rung.GetLadderLines() - 1);
                }
            }
            return 0;
        }

        /// <summary>
        /// Get the rung when the line number matches.
        /// </summary>
        /// <param name="ladderLineNumber">line number</param>
        /// <returns>Represented rung</returns>
        public IRung GetRungFromLadderLine(Int32 ladderLineNumber)
        {
            // Searches backward and skips commented rungs, whose start line is 0.
            Int32 startRungIndex = this.GetStartRungNumber();
            for (int rungCount = this.rungArray.Count - 1; rungCount >= startRungIndex; rungCount--)
            {
                IRung rung = this.rungArray[rungCount];
                if (rung.IsRungCommented() == false && rung.StartLineNumber <= ladderLineNumber && ((Int64)rung.StartLineNumber + (Int64)rung.GetLadderLines() - 1) >= ladderLineNumber)
                {
                    return rung;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the count of the instructions in the number of instances on the ladder diagram for the given coil type.
        /// </summary>
        /// <param name="coilType">Coil instance to search for.</param>
        /// <returns>Count of the instructions.</returns>
        public int GetInstructionCountOnLadderDiagram(int coilType)
        {
            var i = 0;
            foreach (IRung rung in this.rungArray)
            {
                // The casts require every rung to be a Rung and every element a RungElement; any
                // other implementation makes the cast throw.
                foreach (IRungElement rungElem in ((Rung)rung).RungElementList)
                {
                    if (((RungElement)rungElem).GetCoilType() == coilType)
                    {
                        i++;
                    }
                }
            }
            return i;
        }

        #endregion

        #region Continuation Line Methods

        public void UpdateSymbolReferences(int oldSymbolID, int newSymbolID) { }

        /// <summary>
        /// Inserts continuation lines for the rungs based on the given number of columns in the ladder preferences.
        /// </summary>
        public void AddContinuationLines(LadderEditorOperations op = LadderEditorOperations.PASTE | LadderEditorOperations.InsertOperation)
        {
            // A no-op unless fixed-column mode is on.
            if(!WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                return;
            }
            for (int index = 0; index < rungArray.Count; index++)
            {
                IRung rung = rungArray[index];
                // Line count before wrapping, used below so the rung cannot end up with fewer
                // lines than it had.
                var currentRungLines = rung.RungSize.Height;
                var columns = WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo;
                Point positionToContinue = new Point(0, 0);
                // Only the current rung passes the cursor position in, so RungAddContinuationLines
                // can move it along with the wrapped elements; other rungs pass a position that is
                // discarded.
                if (index == this.currentRungIndex)
                {
                    positionToContinue = this.currentStartPosition;
                    rung.RungAddContinuationLines(rung.GetRungSize(), columns, ref positionToContinue, op);
                }
                else
                {
                    rung.RungAddContinuationLines(rung.GetRungSize(), columns, ref positionToContinue, op);
                }
                // Every rung is set to RPRColumnNo columns, and its line count to the larger of
                // the old height and the new height.
                rung.SetLadderColumns(columns);
                if (rung.GetRungSize().Height < currentRungLines)
                {
                    rung.SetLadderLines(currentRungLines);
                }
                else
                {
                    rung.SetLadderLines(rung.GetRungSize().Height);
                }

                if (index == this.currentRungIndex)
                {
                    // A cursor past the last column after wrapping is sent back to the rung's
                    // origin.
                    if (positionToContinue.X >= columns)
                    {
                        positionToContinue = new Point(0, 0);
                    }
                    SetCurrentStartPostion(positionToContinue);
                }
            }
        }

        /// <summary>
        /// Removes the continuation lines in the rungs based on the column number in the ladder preferences.
        /// </summary>
        public void RemoveContinuationLines()
        {
            // Without fixed-column mode, rungs are unwrapped against 2 columns.
            int columns = 2;
            bool isRPRFixed = WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed;
            if (isRPRFixed)
            {
                columns = WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo;
                // The shared preference is switched off while unwrapping so SetRPRInfo and the
                // rung calls treat rungs as free-width; it is switched back on after the loop.
                WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed = false;
                //some rung elements may not come inside the required columns, so we need to make it back to the original column pattern
                for (int index = 0; index < rungArray.Count; index++)
                {
                    rungArray[index].SetRPRInfo();
                }
            }
            for (int index = 0; index < rungArray.Count; index++)
            {
                IRung rung = rungArray[index];
                int rungColumns = rung.GetLadderColumns();
                int rungLines = rung.GetLadderLines();
                Point positionToContinue = new Point(0, 0);
                if (index == this.currentRungIndex)
                {
                    positionToContinue = this.currentStartPosition;
                    rung.RemoveContinuationLines(columns, ref positionToContinue);
                    // A cursor on a line that no longer exists after unwrapping is sent back to
                    // the origin.
                    if (positionToContinue.Y >= rung.GetLadderLines())
                    {
                        positionToContinue = new Point(0, 0);
                    }
                    // When unwrapping changed the rung's columns or lines, horizontal lines are
                    // trimmed and the cursor cell becomes a partial selection in place of any
                    // whole-rung selection.
                    if (rungColumns != rung.GetLadderColumns() || rungLines != rung.GetLadderLines())
                    {
                        rung.RemoveHorizontalLine(columns, ref positionToContinue);
                        rung.SetIsRungSelected(false);

                        // In fixed mode the cursor column is clamped to the last fixed column.
                        // Example: with RPRColumnNo 10, column 12 becomes 9.
                        if (isRPRFixed && positionToContinue.X >= rung.GetLadderColumns())
                        {
                            positionToContinue = new Point(WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1, positionToContinue.Y);
                        }

                        rung.SetIsRungPartSelected(true, positionToContinue, positionToContinue);
                    }
                    SetCurrentStartPostion(positionToContinue);
                    // Re-selects the current rung by its stored RungIndex.
                    SetCurrentRung(rung.RungIndex);
                }
                else
                {
                    rung.RemoveContinuationLines(columns, ref positionToContinue);
                    if (rungColumns != rung.GetLadderColumns() || rungLines != rung.GetLadderLines())
                    {
                        rung.RemoveHorizontalLine(columns, ref positionToContinue);
                    }
                }
            }

            if (isRPRFixed)
            {
                WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed = true;
                //some rung elements may not come inside the required columns, so we need to make it back to the original pattern
                for (int index = 0; index < rungArray.Count; index++)
                {
                    rungArray[index].SetRPRInfo();
                }
            }
        }


        #endregion

        /// <summary>
        /// Gets or sets the selected start rung index. This is used when the rung select by rung index is used.
        /// </summary>
        public int SelectedStartRungIndex
        {
            get
            {
                return selectedStartRungIndex;
            }
            set
            {
                selectedStartRungIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected end rung index. This is used when the rung select by rung index is used.
        /// </summary>
        public int SelectedEndRungIndex
        {
            get
            {
                return selectedEndRungIndex;
            }
            set
            {
                selectedEndRungIndex = value;
            }
        }

        public bool IsSelectionRungList
        {
            get
            {
                return isSelectionRungList;
            }
            set
            {
                isSelectionRungList = value;
            }
        }

        public IEnumerable<IRungElement> GetSelectedRungElemets()
        {
            // Reads from the current rung only, through the unchecked index.
            return rungArray[currentRungIndex].GetSelectedRungElements();
        }

        public bool IsRungCommentsNull
        {
            get
            {
                return rungComments == null;
            }
        }

        public void AddRungComment(uint address, string comment, int umacroID = int.MinValue)
        {
            if (rungComments == null)
            {
                // The dictionary is created on the first comment; IsRungCommentsNull reports true
                // until then.
                rungComments = new Dictionary<(int umacroID, uint address), string>();
            }

            // A second comment for the same macro ID and address replaces the first.
            rungComments[(umacroID, address)] = comment;
        }

        public int RungCommentsCount
        {
            get
            {
                // Zero when no comment has ever been added.
                if (rungComments != null)
                {
                    return rungComments.Count;
                }
                return 0;
            }
        }

        public string GetRungComment(uint address, int umacroID = int.MinValue)
        {
            string comment = string.Empty;
            if (rungComments != null)
            {
                // Returns an empty string both when no entry exists and when the stored comment is
                // empty, so callers cannot tell the two apart.
                if (rungComments.TryGetValue((umacroID, address), out comment))
                {
                    return comment;
                }
            }
            return string.Empty;
        }

        public bool BookmarksUpdated
        {
            get
            {
                return bookmarksUpdated;
            }
            set
            {
                bookmarksUpdated = value;
            }
        }

        public int BookmarkCount
        {
            get
            {
                return this.bookmarkList.Count;
            }
        }

        public List<BookmarkData> GetBookMarkList
        {
            get
            {
                return bookmarkList;
            }
        }

        public bool SetBookmarkData(uint index, string comment, uint rungNumber, uint lineNumber)
        {
            // Indexes at or above the list's capacity are rejected with false.
            if (index < 0 || index >= bookmarkList.Capacity)
            {
                return false;
            }

            // An index already at the same rung and line only has its comment replaced. If it sits
            // elsewhere, it is deleted along with whatever bookmark occupies the target spot and
            // then added again; a new index first clears the target spot. Each spot thus holds one
            // bookmark and each index one entry.
            int foundIndex = FindBookmark(index);
            if (foundIndex > -1)
            {
                if (this.bookmarkList[foundIndex].RungNumber == rungNumber && this.bookmarkList[foundIndex].LineNumber == lineNumber)
                {
                    this.bookmarkList[foundIndex].Comment = comment;
                }
                else
                {
                    DeleteBookmarkData(index);
                    DeleteBookmarkData(rungNumber, lineNumber);

                    this.AddBookmarkData(index, comment, rungNumber, lineNumber);
                }
            }
            else
            {
                DeleteBookmarkData(rungNumber, lineNumber);

                this.AddBookmarkData(index, comment, rungNumber, lineNumber);
            }
            return true;
        }

        public void DeleteBookmarkData(uint index)
        {
            int foundIndex = FindBookmark(index);
            if (foundIndex == -1)
            {
                return;
            }

            // The rung number stored in the entry is used as an index into rungArray, so the
            // marker is removed from that rung before the entry leaves the table.
            this.rungArray[(int)bookmarkList[foundIndex].RungNumber].DeleteBookmark(index);
            this.bookmarkList.RemoveAt(foundIndex);

            bookmarksUpdated = true;
        }

        public void DeleteBookmarkData(uint rungNumber, uint lineNumber)
        {
            // Finds the entry by rung and line rather than by bookmark index, then removes the
            // rung's marker using the entry's own index.
            int foundIndex = FindBookmark(rungNumber, lineNumber);
            if (foundIndex == -1)
            {
                return;
            }

            this.rungArray[(int)bookmarkList[foundIndex].RungNumber].DeleteBookmark(bookmarkList[foundIndex].BookmarkIndex);
            this.bookmarkList.RemoveAt(foundIndex);

            bookmarksUpdated = true;
        }

        public bool GetBookmarkStatus(uint index)
        {
            // An index with no entry reports false.
            int foundIndex = FindBookmark(index);
            if (foundIndex == -1)
            {
                return false;
            }

            return bookmarkList[foundIndex].IsUsed;

        }

        public bool SetBookmarkComment(uint index, string comment)
        {
            int foundIndex = FindBookmark(index);
            if (foundIndex == -1)
                return false;

            this.bookmarkList[foundIndex].Comment = comment;

            return true;
        }

        public string GetBookmarkComment(uint index)
        {
            int foundIndex = FindBookmark(index);
            // Returns null, not an empty string, when the index has no entry.
            if (foundIndex == -1)
                return null;

           return bookmarkList[foundIndex].Comment;
        }

        public int GetBookmarkRungNumber(uint index)
        {
            int foundIndex = FindBookmark(index);
            if (foundIndex == -1)
            {
                // -1 signals an index with no entry.
                return -1;
            }

            return (int)bookmarkList[foundIndex].RungNumber;
        }

        public Point GetBookmarkXYPosition(uint index)
        {
            int foundIndex = FindBookmark(index);
            if (foundIndex == -1)
            {
                // An unknown index returns Point.Empty, which is the same as a bookmark at the
                // origin.
                return new Point();
            }
            return bookmarkList[foundIndex].XYPosition;
        }

        private void AddBookmarkData(uint index, string comment, uint rungNumber, uint lineNumber)
        {
            // rungNumber is used directly as an index into rungArray, so it must name an existing
            // rung.
            IRung rung = this.rungArray[(int)rungNumber];

            BookmarkData data = new BookmarkData()
            {
                BookmarkIndex = index,
                Comment = comment,
                IsUsed = true,
                LineNumber = lineNumber,
                RungNumber = rungNumber,
            };
            this.bookmarkList.Add(data);

            // The rung's marker is created at XYPosition as BookmarkData reports it once the rung
            // and line have been set.
            rung.CreateBookmark(index, data.XYPosition);

            bookmarksUpdated = true;
        }

        private int FindBookmark(uint bookmarkIndex)
        {
            // Indexes at or beyond capacity cannot be stored, so they are rejected before the
            // linear search; the first matching entry is returned.
            if (bookmarkIndex >= bookmarkList.Capacity)
            {
                return -1;
            }
            for (int index = 0; index < bookmarkList.Count; index++)
            {
                if (bookmarkList[index].BookmarkIndex == bookmarkIndex)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Linear search for the entry recorded at this rung and line; -1 when there is none.
        /// </summary>
        private int FindBookmark(uint rungNumber, uint lineNumber)
        {
            for (int index = 0; index < bookmarkList.Count; index++)
            {
                if (bookmarkList[index].RungNumber == rungNumber && bookmarkList[index].LineNumber == lineNumber)
                {
                    return index;
                }
            }
            return -1;
        }

        protected void RecalculateBookmarkPositions()
        {
            // First pass: for each modified rung, every line is checked for a bookmark at column
            // 0, and the matching table entry is given that rung and line.
            int bookMarksFound = 0;
            for (int rungCount = 0; rungCount < this.rungArray.Count; rungCount++)
            {
                IRung rung = this.rungArray[rungCount];

                // Rungs not flagged as modified are skipped, so their table entries keep the rung
                // and line already stored.
                if (!rung.IsModified)
                {
                    continue;
                }

                for (int lineIndex = 0; lineIndex < rung.GetLadderLines(); lineIndex++)
                {
                    IRungElement bookmark = rung.FindBookmark(new Point(0, lineIndex));
                    if (bookmark != null)
                    {
                        int index = this.FindBookmark(((Bookmark)bookmark).BookmarkIndex);
                        if (index != -1)
                        {
                            bookmarkList[index].LineNumber = (uint)lineIndex;
                            bookmarkList[index].RungNumber = (uint)rungCount;
                            bookMarksFound++;

                            // Once as many bookmarks have been found as the table holds, the
                            // method returns at once and the second pass does not run.
                            if (bookMarksFound >= bookmarkList.Count)
                            {
                                return;
                            }
                        }
                    }
                }

            }

            // Second pass: entries whose rung is gone, or whose rung no longer holds the marker,
            // are dropped; an entry whose line is past the rung's end goes through
            // DeleteBookmarkData, which also removes the marker. Each removal steps the index back
            // so the next entry is not skipped. Example: with 3 rungs, an entry for rung 4 is
            // removed.
            for (int index = 0; index < this.bookmarkList.Count; index++)
            {
                BookmarkData data = this.bookmarkList[index];
                if (data.RungNumber >= this.rungArray.Count)
                {
                    this.bookmarkList.RemoveAt(index);
                    bookmarksUpdated = true;
                    index--;
                    continue;
                }
                IRung rung = this.rungArray[(int)data.RungNumber];
                if (rung.FindBookmark(data.BookmarkIndex) == null)
                {
                    this.bookmarkList.RemoveAt(index);
                    bookmarksUpdated = true;
                    index--;
                    continue;
                }
                if (data.LineNumber >= rung.GetLadderLines())
                {
                    this.DeleteBookmarkData(data.BookmarkIndex);
                    index--;
                }
            }
        }

        #region Find / Replace functions

        /// <summary>
        /// Finds the given string.
        /// </summary>
        /// <param name="stringToFind">String to find</param>
        /// <param name="searchParameters">Search parameters</param>
        /// <param name="logicalPosition">logical Element position to start the search from</param>
        /// <param name="rungId">Start rung index</param>
        /// <returns>true if found, else returns false</returns>
        public bool FindString(String stringToFind, Search searchParameters, ISymbolTable symbolTable, ref int rungId, ref Point logicalPosition)
        {
            // previousRungId tells the loops below whether the search has moved to another rung,
            // which resets the starting position.
            int previousRungId = rungId;
            //if we have to search from the beginning then reset the indexes
            if ((searchParameters & Search.FIND_FIRST) != 0)
            {
                // A find-first search restarts at rung 0 and the origin.
                rungId = 0;
                logicalPosition = new Point(0, 0);
            }

            if ((searchParameters & Search.FIND_DOWN) == Search.FIND_DOWN || (searchParameters & Search.FIND_FIRST) == Search.FIND_FIRST)
            {
                //First Time in Find All,Find Next
                if (rungId < 0)
                {
                    // A negative rung ID marks the first call of a downward search, which begins
                    // at GetStartRungNumber.
                    rungId = previousRungId = GetStartRungNumber();
                }

                while (rungId < this.rungArray.Count)
                {
                    if (previousRungId != rungId)
                    {
                        // On every rung after the first one searched, the search starts at that
                        // rung's origin.
                        logicalPosition = new Point(0, 0);
                    }
                    // On a hit, rungId and logicalPosition stay at the match, so the next call
                    // resumes from there.
                    if (this.rungArray[rungId].FindString(stringToFind, searchParameters, symbolTable, ref logicalPosition))
                    {
                        return true;
                    }
                    rungId++;
                }
            }
            else
            {
                //this is first time in Find Previous
                if (rungId >= this.rungArray.Count - 1)
                {
                    // An upward search starting at or past the last rung is clamped to the last
                    // rung.
                    rungId = this.rungArray.Count - 1;
                }
                while (rungId >= this.GetStartRungNumber())
                {
                    if (previousRungId != rungId)
                    {
                        // On every rung after the first one searched, the start is set past the
                        // rung's last column and line, so the whole rung is searched backward.
                        logicalPosition = new Point(rungArray[rungId].GetLadderColumns(), rungArray[rungId].GetLadderLines() + rungId);
                    }
                    if (this.rungArray[rungId].FindString(stringToFind, searchParameters, symbolTable, ref logicalPosition))
                    {
                        return true;
                    }
                    rungId--;
                }
            }
            return false;
        }

        public bool FindInstruction(string instructionName, Search searchParameters, ref int rungId, ref Point logicalPosition)
        {
            var previousRungId = rungId;
            //if we have to search from the beginning then reset the indexes
            if ((searchParameters & Search.FIND_FIRST) == Search.FIND_FIRST)
            {
                rungId = 0;
                logicalPosition = new Point(0, 0);
            }

            if ((searchParameters & Search.FIND_DOWN) == Search.FIND_DOWN || (searchParameters & Search.FIND_FIRST) == Search.FIND_FIRST)
            {
                //First Time in Find All,Find Next
                if (rungId < 0)
                {
                    // A negative rung ID begins a downward search at GetStartRungNumber, as in
                    // FindString.
                    rungId = previousRungId = GetStartRungNumber() ;
                }

                while (rungId < this.rungArray.Count)
                {
                    if (previousRungId != rungId)
                    {
                        logicalPosition = new Point(0, 0);
                    }

                    if (this.rungArray[rungId].FindInstruction(instructionName, searchParameters, ref logicalPosition))
                    {
                        return true;
                    }

                    rungId++;
                }
            }
            else
            {
                //this is first time in Find Previous
                if (rungId >= this.rungArray.Count - 1)
                {
                    rungId = this.rungArray.Count - 1;
                }
                var startRungIndex = GetStartRungNumber();
                while (rungId >= startRungIndex)
                {
                    if (previousRungId != rungId)
                    {
                        // Upward search on a new rung starts at column 0, two lines past the
                        // rung's last line.
                        logicalPosition = new Point(0, this.rungArray[rungId].GetLadderLines() + 2);
                    }

                    if (rungArray[rungId].FindInstruction(instructionName, searchParameters, ref logicalPosition))
                    {
                        return true;
                    }

                    rungId--;
                }
            }
            return false;
        }



        /// <summary>
        /// Finds the string to replace.
        /// </summary>
        /// <param name="isRungList">true if it is a rung selection list</param>
        /// <param name="startRungIndex">start rung index of selection.</param>
        /// <param name="endRungIndex">end rung index of selection</param>
        /// <param name="allocationNumber">Allocation number</param>
        /// <param name="searchParameter">Search parameters</param>
        /// <param name="symbolTable">Symbol table</param>
        /// <param name="rungId">rung id</param>
        /// <param name="logicalPosition">logical position to start the find and replace.</param>
        /// <param name="pointToReplace">the point in the allocation number to start the find and replace.</param>
        /// <param name="searchForInvert">true if the search has to be on invert status</param>
        /// <returns>returns true if the string is found the required match.</returns>

        public bool FindStringToReplace(bool isRungList, int startRungIndex, int endRungIndex, string allocationNumber, Search searchParameter, ISymbolTable symbolTable, ref int rungId, ref Point logicalPosition, ref int pointToReplace, bool searchForInvert)
        {
            // Searches downward only; the rung and position are kept at a hit so the next call
            // resumes from there.
            int previousRungId = rungId;
            //if we have to search from the beginning then reset the indexes
            if ((searchParameter & Search.FIND_FIRST) == Search.FIND_FIRST)
            {
                rungId = 0;
                logicalPosition = new Point(0, 0);
            }
            if (rungId < 0)
            {
                rungId = previousRungId = GetStartRungNumber();
            }

            while (rungId < this.rungArray.Count)
            {
                if (previousRungId != rungId)
                {
                    logicalPosition = new Point(0, 0);
                }

                // Read as "not a rung list, or inside the range": without a rung list every rung
                // is searched; with one, only rungs from startRungIndex to endRungIndex inclusive.
                if (!isRungList || rungId >= startRungIndex && rungId <= endRungIndex)
                {
                    bool result;
                    IRung rung = this.rungArray[rungId];
                    do
                    {
                        // The match position is copied into a local and written back only when a
                        // hit is accepted.
                        int point = pointToReplace;
                        result = rung.FindStringToReplace(allocationNumber, searchParameter, symbolTable, ref logicalPosition, ref point, searchForInvert);
                        if (result)
                        {
                            if ((searchParameter & Search.LADDER_WINDOW_SEARCH) == Search.LADDER_WINDOW_SEARCH && !isRungList)
                            {
                                Point upperLeft = rung.UpperLeft;
                                Point lowerRight = rung.LowerRight;

                                // In a ladder-window search, a hit outside the rung's UpperLeft to
                                // LowerRight box is rejected; X moves one step past it and
                                // continue goes to the loop test, which holds while result is
                                // true, so the rung is searched again from there.
                                if (logicalPosition.X < upperLeft.X || logicalPosition.X > lowerRight.X || logicalPosition.Y < upperLeft.Y || logicalPosition.Y > lowerRight.Y)
                                {
                                    logicalPosition.X++;
                                    continue;
                                }
                            }

                            pointToReplace = point;
                            return true;
                        }
                        
                    } while (result);
                }
                rungId++;
            }
            return false;
        }

       


        #endregion 'Find / Replace Functions'


        #region copy paste rung functions


        /// <summary>
        /// Pastes the copied rung at the given rung index. This pastes all the instructions, bookmark and comments
        /// if any.
        /// </summary>
        /// <param name="rungIndex"> the rung index to paste the copied rung in this program.</param>
        /// <param name="rungToPaste"> the rung containing all the copied instructions. bookmark and comments.</param>
        public void PasteCopiedRung(int rungIndex, IRung rungToPaste)
        {
            if (rungToPaste == null)
            {
                return;
            }

            // SetRPRInfo runs on the pasted rung before it is inspected or inserted.
            rungToPaste.SetRPRInfo();
            for (Int32 rungElementCount = 0; rungElementCount < rungToPaste.RungElementList.Count; rungElementCount++)
            {
                IRungElement rungElement = rungToPaste.GetRungElement(rungElementCount);
                int noOfCommunicationDataItems = rungElement.GetCommunicationDataItemsInContainer();
                if (noOfCommunicationDataItems > 0)
                {
                    // For these coil types, communication data slot 0 is cleared on any element
                    // that has communication data; other coil types keep theirs.
                    switch (rungElement.GetCoilType())
                    {
                        case EnumInstructionSetElements.KEEP:
                        case EnumInstructionSetElements.KEEP_SET:
                        case EnumInstructionSetElements.AND:
                        case EnumInstructionSetElements.AND_LD:
                        case EnumInstructionSetElements.OR_ST:
                        case EnumInstructionSetElements.ONE_SUCCESSIVE_OR:

                            rungElement.SetCommunicationData(0, string.Empty);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The pasted rung takes the one-based address of its slot, and every rung after it
            // moves up one address.
            rungToPaste.StartAddress = rungIndex + 1 ;
            rungArray.Insert(rungIndex, rungToPaste);


                for (int index = rungIndex + 1; index < rungArray.Count; index++)
                {
                    rungArray[index].StartAddress = index + 1 ;
                }
            

            // The pasted rung's bookmarks are deleted, so its markers never enter bookmarkList.
            rungToPaste.DeleteAllBookmarks();

            RecalculateRungStartPixels();
        }

        /// <summary>
        /// Copies the selected rungs.
        /// </summary>
        /// <returns>All the selected rungs.</returns>
        public List<IRung> CopySelectedRungs()
        {
            if ((this.selectedStartRungIndex < 0) || (this.selectedEndRungIndex < 0))
            {
                // Negative bounds mean no selection, which returns null rather than an empty list.
                return null;
            }

            // The returned list holds the same rung objects as rungArray.
            return this.GetSelectedRungs();
        }

        protected List<IRung> GetSelectedRungs()
        {
            List<IRung> selectedRungs = new List<IRung>();

            // The bounds may be in either order; the range is inclusive and clipped at the end of
            // the list. Example: start 4 and end 2 return rungs 2, 3 and 4; with both at
            // int.MaxValue the list is empty.
            if (selectedStartRungIndex < selectedEndRungIndex)
            {
                for (int index = selectedStartRungIndex; index < rungArray.Count && index <= selectedEndRungIndex; index++)
                {
                    IRung rung = this.rungArray[index];
                    selectedRungs.Add(rung);
                }
            }
            else
            {
                for (int index = selectedEndRungIndex; index < rungArray.Count && index <= selectedStartRungIndex; index++)
                {
                    IRung rung = this.rungArray[index];
                    selectedRungs.Add(rung);
                }
            }
            return selectedRungs;
        }

        #endregion

        #region PLC utility Functions

        /// <summary>
        /// Method to check if the selected connection is valid
        /// </summary>
        /// <param name="rungElement"></param>
        protected void CheckSelectedConnection(IRungElement rungElement, IPlc newPLC, EnumPLCTypes oldPLCType, string programName, int programID, int index)
        {
            bool function = false;
            // The check reads only the first operand's allocation number.
            string tempAllocationNo = rungElement.GetOperand(0).AllocationNumber;

            // For FC6B, a non-empty allocation number whose first character is neither 'C' nor 'S'
            // is flagged.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC6B)
            {
                if (tempAllocationNo != String.Empty)
                {
                    if (tempAllocationNo[0] != 'C' && tempAllocationNo[0] != 'S')
                        function = true;
                }
            }
            else if (newPLC.GetPLCType() == EnumPLCTypes.FC6A_SERIES_FT1A_MA || newPLC.GetPLCType() == EnumPLCTypes.FC6A_SERIES_FT1A_AC || newPLC.GetPLCType() == EnumPLCTypes.FC6A_SERIES_FT1A_DC)
            {
                // For the three FT1A types, a one-character allocation number is read as a number
                // and flagged when it is larger than the length of ConnectionSetting; longer ones
                // are flagged when they start with 'C' or 'S'. Example: with 3 connection
                // settings, "5" is flagged and "2" is not.
                if (tempAllocationNo.Length == 1)
                {
                    if (Convert.ToInt32(tempAllocationNo) > (((PLCs.FunctionAreaSettings.FAS_FT1A)newPLC.GetFunctionAreaSettings()).ConnectionSetting.Length))
                    {
                        function = true;
                    }
                }
                else if (tempAllocationNo != String.Empty)
                {
                    if (tempAllocationNo[0] == 'C' || tempAllocationNo[0] == 'S')
                        function = true;
                }
            }
            else if (GlobalFunctions.IsFC6ABrickStandard(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCAN(newPLC.GetPLCType()))
            {
                // For FC6A Brick Standard and CAN types, any allocation number longer or shorter
                // than one character is flagged.
                if (tempAllocationNo.Length != 1)
                {
                    function = true;
                }
            }


            if (function == true)
            {
                // A flag produces an error only for timer preset and counter preset elements, with
                // Error severity, the ladder compiler facility and the CONVERSION_ERROR_035 text.
                if (rungElement.GetCoilType() == EnumInstructionSetElements.TIMER_PRESET || rungElement.GetCoilType() == EnumInstructionSetElements.COUNTER_PRESET)
                {
                    IError error = new Error();
                    error.ProgramID = programID;
                    error.ProgramName = programName;
                    error.SeverityType = CommonExceptions.Severity.Error;
                    error.RungIndex = index;
                    error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                    error.ModuleType = CommonExceptions.Facility.LADDER_COMPILER;
                    error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("CONVERSION_ERROR_035"), rungElement.GetOperand(0).AllocationNumber);
                    error.RungElementID = rungElement.ID;
                    MessageHandler.GetCurrentMessageList().AddMessage(error);

                }
            }
        }
        #endregion

        public long ProgramStartAddressByte { get => programStartAddressByte; set => programStartAddressByte = value; }

        public IMnemonicList MnemonicList { get => mnemonicList; set => mnemonicList = value; }

        #region IRungs interface members

        public IEnumerable<IRung> AllRungs
        {
            get
            {
                // Yields rungs lazily from the live list, so changing rungArray while a caller is
                // still enumerating makes the List enumerator throw.
                foreach (IRung rung in this.rungArray)
                {
                    yield return rung;
                }
            }
        }

        public IEnumerable<IRung> UncommentedRungs
        {
            get
            {
                foreach (IRung rung in this.rungArray)
                {
                    // A null entry yields null rather than false here, so null rungs are skipped
                    // along with commented ones.
                    if (rung?.IsRungCommented() == false)
                    {
                        yield return rung;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// This property Identifies whether the data is to be updated first time or not.
        /// </summary>
        public bool IsCRDataUpdateRequired { get => isCRDataUpdateRequired; set => isCRDataUpdateRequired = value; }

        public bool IsFixNoOfColsCheckChanged { get => isFixNoOfColsCheckChanged; set => isFixNoOfColsCheckChanged = value; }

        public void SetRPRInfo()
        {
            // Forwards SetRPRInfo to every rung in list order.
            for (int rung = 0; rung < rungArray.Count; rung++)
            {
                rungArray[rung].SetRPRInfo();
            }
        }
    }
}
