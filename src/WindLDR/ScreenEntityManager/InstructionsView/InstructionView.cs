/*
 * Draws box-style ladder instructions (coils and advanced instructions) with GDI+, plus their
 * monitor/simulation view. DrawCoil first calls DrawAdvancedBox to draw the frame and the short
 * connecting lines. It then places each operand's label and its tag or device text in columns,
 * either on one row or wrapped into a grid when the fixed RPR layout applies. All sizes, colours
 * and flags come from WindLDROptionsData.LadderPreferences, and names and comments come from the
 * inherited symbolTable. DrawCoil and DrawAdvancedBox repeat the same shrink-offset and RPR tests,
 * so a change to one must be mirrored in the other. MonitorSimulateCoil fills a box in on or off
 * colours and prints the operand's current value in decimal or hex.
 */
namespace WindLDR.ScreenEntityManager.InstructionsView
{
    #region ++++++++++++++ Using directives ++++++++++++++

    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DataClasses;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView;
    #endregion

    /// <summary>
    /// This class provides methods to handle manage the Rung elements view
    /// </summary>
    public class InstructionView : RungElementView
    {
        #region ////////////////// Constants ////////////////

        /// <summary>
        /// Coil type codes compared with GetCoilType(). They select fixed operand counts, special
        /// first-operand labels, FC6A name trimming, UMACRO handling, the on/off state in
        /// monitoring and the hex width of the displayed value.
        /// </summary>
        private const int CoilTypeOutput = 1023;
        private const int CoilTypeSetOnly = 1033;
        private const int CoilTypeResetOnly = 1034;
        private const int CoilTypeNormal = 1268;
        private const int CoilTypeSetKeep = 1269;
        private const int CoilTypeSetPulseFallDetect = 1270;
        private const int CoilTypeResetKeep = 1287;
        private const int CoilTypeSetWithoutOperation = 1324;
        private const int CoilTypeResetWithoutOperation = 1325;
        private const int CoilTypeFileRegister = 1326;
        private const int CoilTypeTopSd = 1359;
        private const int CoilTypeTopLd = 1360;
        private const int CoilTypeMemoryBit = 1368;
        private const int CoilTypeOutlineControl = 1370;
        private const int CoilTypeAdvancedPid = 1378;
        private const int CoilTypeTimeData = 1382;
        private const int CoilTypeUserDefinedMacro = 1500;

        /// <summary>
        /// ArgNoOfUserDefinedMacro holds this value when an operand is not bound to a user defined
        /// macro argument; any other value makes DrawCoil show the argument's device instead.
        /// </summary>
        private const int NoArgumentNumber = -1;
        /// <summary>
        /// Index passed to GetCurrentValue for the numeric value printed under a monitored coil.
        /// </summary>
        private const int OperandValueIndex = 0;
        /// <summary>
        /// Index passed to GetCurrentValue for the coil state: 1 means on for the coil types that
        /// are tested, and 0 selects the monitored-value colour for the printed number.
        /// </summary>
        private const int CoilOnOffIndex = 1;
        /// <summary>
        /// Operand whose allocation (or tag name) follows the mnemonic on the first text line of
        /// the monitor box.
        /// </summary>
        private const int CoilRelatedOperandIndex = 0;
        /// <summary>
        /// Operand whose allocation (or tag name) is printed on the second text line of the monitor
        /// box.
        /// </summary>
        private const int CoilDataOperandIndex = 1;
        /// <summary>
        /// Width the printed current value is left-padded to; longer strings such as eight hex
        /// digits are printed unpadded.
        /// </summary>
        private const int OperandValueTrimCount = 6;

        #endregion

        #region /////////////// Constructor ////////////////

        /// <summary>
        /// Initializes a new instance of the InstructionView class.
        /// </summary>
        public InstructionView()
        {

        }

        #endregion



        #region ////////////////// Public methods ////////////////

        /// <summary>
        /// This method draws a box for any comment and a line below
        /// for data.
        /// </summary>
        /// <param name="rungElement">The RungElement instance which contains the instruction </param>
        /// <param name="graphicsObject">The Graphics object used to draw the box and line</param>
        /// <param name="upperLeft">The upper left point of the region within which the box
        /// is to be drawn</param>
        public virtual void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            #region ++++++++  Shrink +++++++
            // Zero columns per page means normal mode; any other value means shrink mode, where
            // the element may be clipped at the page edge. The box is drawn before any text so the
            // labels land on top of it.
            int numberOfColumns = WindLDROptionsData.LadderPreferences.NumberofColumnsPerPage;
            DrawAdvancedBox(rungElement, graphicsObject, upperLeft, numberOfColumns);
            // Horizontal origin for every text position below. It stays upperLeft.X unless the
            // shrink test replaces it.
            int widthOffsetForShrinkMode = upperLeft.X;

            #region * RPR start pos X is 0 or 1 value  * 
            int startPosition = 0;
            // In shrink mode, an element whose upper-left X is smaller than one coil width is
            // treated as continuing from the previous page. The origin is then pinned to one coil
            // width, and the element's start column shifts every operand column to the right.
            if (numberOfColumns != 0 && WindLDROptionsData.LadderPreferences.CoilWidth > upperLeft.X)
            {
                widthOffsetForShrinkMode = (int)WindLDROptionsData.LadderPreferences.CoilWidth;
                startPosition = rungElement.GetStartPosition(0).X;
            }
            #endregion *.Shrink.*
            #endregion

            bool canVisibleRPR = false;
            // Negative operand counts are clamped to 0 so the loop below simply does nothing.
            int noOfOperands = Math.Max(0, rungElement.GetNoOfOperands());
            int coilType = rungElement.GetCoilType();
            // These coil types always lay out a fixed number of operand columns (4 or 7), whatever
            // GetNoOfOperands reports. DrawAdvancedBox uses the same counts, so the two stay
            // aligned.
            if (coilType == CoilTypeTopSd
                || coilType == CoilTypeTopLd)
            {
                noOfOperands = 4;
            }
            if (coilType == CoilTypeAdvancedPid)
            {
                noOfOperands = 7;
            }
            // Get the column number where to start displaying a coil from the RPR start column position
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true
                && noOfOperands >= WindLDROptionsData.LadderPreferences.RPRColumnNo)
            {
                canVisibleRPR = true;
            }

            // Gap between a column's left edge and its text. Example: LadderLineWidth 1 gives 3 +
            // 0 + 3 = 6, and LadderLineWidth 4 gives 4 + 2 + 3 = 9.
            int lineWidthColumnNo = (int)(Math.Max(WindLDROptionsData.LadderPreferences.LadderLineWidth, 3) +
                WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);

            // In shrink mode without RPR, columns past the page end are cut off. Example: 10
            // columns per page, start column 7 and 5 operands give 10 - 7 = 3 operands drawn.
            if (numberOfColumns != 0 && !canVisibleRPR && (noOfOperands + startPosition) > numberOfColumns)
            {
                noOfOperands = numberOfColumns - startPosition; //Displaying Last operand .. 1010 01244
            }
            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

            // Holds the parsed number of operand 1 of a user defined macro. Later operands (index
            // above 1) use it to look up argument tag names, so operand 1 must be processed first
            // in this loop. A failed int.TryParse sets it to 0.
            int userDefineMacroExternalNo = -1;

            // The index starts at minus startPosition, so operandIndex + startPosition counts
            // drawing columns from 0 across the whole element.
            for (int operandIndex = 0 - startPosition; operandIndex < noOfOperands; operandIndex++)
            {
                /* Shrink */
                if (ladderPreferences.NumberofColumnsPerPage > 0)
                {
                    var currentSize = rungElement.GetRungElementSize();
                    // The column is taken modulo the element width, so a wrapped operand maps back
                    // to its column within a row.
                    var currentColumnNo = (operandIndex + startPosition) % currentSize.Width;
                    // Skips operands whose column lies beyond the columns left on the page after
                    // the element's own start column. The other operands in the same row are still
                    // drawn.
                    if (ladderPreferences.NumberofColumnsPerPage - (rungElement.GetStartPosition(0).X - startPosition) < currentColumnNo)
                    {
                        continue;
                    }
                }

                string display;
                // Operand 0 shows the instruction mnemonic with a suffix; all other operands show
                // their prompt text.
                if (operandIndex == 0)
                {
                    if (RungElement.GetCoilType() == CoilTypeMemoryBit)
                    {
                        // For a memory-bit coil, communication data null or "0" gives the "(W)"
                        // suffix, and any other value gives "(I)".
                        var instructionDataString = rungElement.GetCommunicationData(0);
                        var instructionMnemonicsString =
                            instructionDataString == null ? "(W)" :
                            instructionDataString == "0" ? "(W)" : "(I)";
                        display = rungElement.GetMnemonicSymbol() + instructionMnemonicsString;
                    }
                    else if (RungElement.GetCoilType() == CoilTypeOutlineControl)
                    {
                        // For outline control, communication data item 4 equal to "0" gives "(W)";
                        // null or any other value gives "(D)".
                        var instructionDataString = rungElement.GetCommunicationData(4);
                        var instructionMnemonicsString =
                            instructionDataString == null ? "(D)" :
                            instructionDataString == "0" ? "(W)" : "(D)";
                        display = rungElement.GetMnemonicSymbol() + instructionMnemonicsString;
                    }
                    else if(RungElement.GetCoilType() == CoilTypeAdvancedPid)
                    {
                        // The first operand's allocation is shown after the mnemonic when it is a
                        // number within range. A number above the PID maximum minus one is
                        // blanked, so with a maximum of 8 the value 7 is shown and 8 is not.
                        // Non-numeric text is shown unchanged.
                        var display_temp = rungElement.GetOperand(0).AllocationNumber;
                        int max_pidd = -1;
                        if (Int32.TryParse(display_temp, out max_pidd))
                        {
                            var pidd_total = PLCTypeDependentInstructionUtility.GetMaximumOfSumTotalOfPIDD();
                            if (max_pidd > (pidd_total - 1))
                            {
                                display_temp = string.Empty;
                            }
                        }

                        display = rungElement.GetMnemonicSymbol() + " " + display_temp;                                              
                    }
                    else
                    {
                        display = rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol();
                    }
                }
                else
                {
                    string displayRepeat = string.Empty;
                    // Operands with a repeat flag get " R" when the flag is set and " -" when it
                    // is clear. Time-data coils never show this marker.
                    if (rungElement.HasRepeatFlag(operandIndex) &&
                        RungElement.GetCoilType() != CoilTypeTimeData)
                    {
                        if (rungElement.GetRepeatFlag(operandIndex) == false)
                        {
                            displayRepeat = " -";
                        }
                        else
                        {
                            displayRepeat = " R";
                        }
                    }

                    //UMACRO realdeviceArg operand
                    if (operandIndex > 1
                        && GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType)
                        && RungElement.GetCoilType() == CoilTypeUserDefinedMacro
                        && WindLDROptionsData.LadderPreferences.CanShowTagName
                        && this is UmacroInstructionView)
                    {
                        string displayArgTagName = ((UmacroInstructionView)this).GetTagNameFromUserDefinedMacroArgument(userDefineMacroExternalNo, rungElement.GetOperandPrompt(operandIndex));
                        if (string.IsNullOrEmpty(displayArgTagName))
                        {
                            displayArgTagName = rungElement.GetOperandPrompt(operandIndex);
                        }
                        display = string.Format("{0}{1}", displayArgTagName, displayRepeat);
                    }
                    else
                    {
                        display = rungElement.GetOperandPrompt(operandIndex) + displayRepeat;
                    }
                }

                #region * Shrink Calculation *
                // RPR layout: operands before column RPRColumnNo - 1 sit on the first row, and
                // later operands wrap into rows of RPRColumnNo - 1 columns. Each operand shows a
                // name line with its data line below it, and wrapped operands also show comments.
                if (canVisibleRPR)
                {
                    Color toColor = WindLDROptionsData.LadderPreferences.CoilNameColor;

                    #region * to   draw data name under the line *
                    EnumOperandFieldType toFieldType = rungElement.GetOperandFieldType(operandIndex);

                    // Data text is drawn only for operands with a field type and a non-empty
                    // allocation. Operand 0 of a user defined macro always gets data text.
                    if ((toFieldType != EnumOperandFieldType.UNSPECIFIED &&
                        !rungElement.GetOperand(operandIndex).AllocationNumber.Equals(string.Empty)) ||
                        (operandIndex == 0 && rungElement.GetCoilType() == CoilTypeUserDefinedMacro))
                    {
                        // Starts from the symbol table's tag name. Instruction-device operands
                        // fall back to the raw allocation when tag names are turned off.
                        string tagName = symbolTable.GetTagName(rungElement.GetOperand(operandIndex).AllocationNumber);
                        if (rungElement.GetOperand(operandIndex).EnumOperandFieldType == EnumOperandFieldType.INSTRUCTION_DEVICE &&
                            !ladderPreferences.CanShowTagName)
                        {
                            tagName = rungElement.GetOperand(operandIndex).AllocationNumber;
                        }

                        // A tag name beginning with "U" is blanked unless the operand is an
                        // identifier.
                        if (!string.IsNullOrEmpty(tagName) && tagName.Substring(0, 1).Equals("U") && toFieldType != EnumOperandFieldType.IDENTIFIER)
                        {
                            tagName = string.Empty;
                        }
                        // Outside programming mode, and with the rung comment flag off, a UMACRO's
                        // first operand shows "ID-" plus its instance number in the macro colour.
                        if (operandIndex == 0 && rungElement.GetCoilType() == CoilTypeUserDefinedMacro && EditorMode != EnumEditorMode.PROG && !WindLDROptionsData.LadderPreferences.RungCommentFlag && rungElement is Umacro)
                        {
                            tagName = string.Format("ID-{0}", ((Umacro)rungElement).InstanceNoForUMACRO);
                            toColor = WindLDROptionsData.LadderPreferences.UserDefinedMacroColor;
                        }
                        // Operand 1 of a user defined macro stores its parsed number for the later
                        // argument lookups, and it is shown converted by
                        // UserDefineMacro.ConvertToExternalNo.
                        if (operandIndex == 1 && rungElement.GetCoilType() == CoilTypeUserDefinedMacro)
                        {
                            if (int.TryParse(rungElement.GetOperand(operandIndex).AllocationNumber, out userDefineMacroExternalNo))
                            {
                                int intExternalNo = UserDefineMacro.ConvertToExternalNo(userDefineMacroExternalNo);
                                tagName = intExternalNo.ToString();
                            }
                        }
                        Point point;
                        // First-row operands use their own column index. The name is drawn at
                        // upperLeft.Y and the data one character height lower.
                        if (operandIndex < ladderPreferences.RPRColumnNo - 1)
                        {
                            point = new Point((int)(widthOffsetForShrinkMode + ((operandIndex + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo)), upperLeft.Y);
                            DisplayCoilName(graphicsObject, point, display);


                            point = new Point((int)(widthOffsetForShrinkMode + ((operandIndex + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo)), (int)(upperLeft.Y + ladderPreferences.AvrageCharacterHeight));
                            DisplayCoilName(graphicsObject, point, tagName, toColor);
                        }
                        else
                        {
                            // Wrapped position. Example: RPRColumnNo 5 gives a divisor of 4, so
                            // operand 6 lands in column 2 of row 1, one rung element height below
                            // the first row.
                            int col = operandIndex % (ladderPreferences.RPRColumnNo - 1);
                            int row = operandIndex / (ladderPreferences.RPRColumnNo - 1);

                            //name is fixed position only the name value changed
                            point = new Point((int)((widthOffsetForShrinkMode + ((col + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo))), (int)(upperLeft.Y + (ladderPreferences.GetRungElementHeight(this.ProgramID) * row)));

                            DisplayCoilName(graphicsObject, point, display);


                            //data is fixed position only the data value changed
                            point = new Point((int)((widthOffsetForShrinkMode + ((col + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo))), (int)(upperLeft.Y + (ladderPreferences.GetRungElementHeight(this.ProgramID) * row) + ladderPreferences.AvrageCharacterHeight));

                            DisplayCoilName(graphicsObject, point, tagName, toColor);

                            //Display Comment
                            int offsetComment = 0;
                            bool isShowArgumetComment = false;
                            // When UMACRO argument comments are shown, the general comment is
                            // pushed down by half the comment lines per coil, making room for the
                            // argument comment above it.
                            if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(this.ProgramID))
                            {
                                offsetComment = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(this.ProgramID) * (int)ladderPreferences.AvrageCharacterHeight;
                                isShowArgumetComment = true;
                            }
                            //UMACRO Argument comment
                            if (isShowArgumetComment && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(operandIndex)))
                            {
                                // The argument comment comes from the tag of the real device bound
                                // to the macro argument. It is drawn above the row by the full
                                // comment height, in the macro colour.
                                string check = symbolTable.GetComment(
                                    symbolTable.GetTagName(RungElement.GetOperand(operandIndex).ArgNoOfUmacroRealDevice)
                                    );
                                point = new Point((int)((widthOffsetForShrinkMode + ((col + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo))), (int)(upperLeft.Y + (ladderPreferences.GetRungElementHeight(this.ProgramID) * row) - (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * ladderPreferences.AvrageCharacterHeight)));
                                DisplayComment(graphicsObject, rungElement, point, check, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                            }
                            //General Comment
                            string comment = symbolTable.GetComment(RungElement.GetOperand(operandIndex).AllocationNumber);
                            point = new Point((int)((widthOffsetForShrinkMode + ((col + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo))), (int)(upperLeft.Y + (ladderPreferences.GetRungElementHeight(this.ProgramID) * row)
                                - (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * ladderPreferences.AvrageCharacterHeight)
                                + offsetComment));

                            DisplayComment(graphicsObject, rungElement, point, comment);
                        }
                    }
                    else if (operandIndex < ladderPreferences.RPRColumnNo - 1)
                    {
                        Point point = new Point((int)((widthOffsetForShrinkMode + ((operandIndex + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo))), upperLeft.Y);
                        DisplayCoilName(graphicsObject, point, display);
                    }
                    else
                    {
                        // Wrapped operand with no data text: only its name is drawn at its grid
                        // position, using the same column/row split as above.
                        int col = operandIndex % (ladderPreferences.RPRColumnNo - 1);
                        int row = operandIndex / (ladderPreferences.RPRColumnNo - 1);

                        //name is fixed position only the name value changed
                        Point point = new Point((int)((widthOffsetForShrinkMode + ((col + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo))), (int)(upperLeft.Y + (ladderPreferences.GetRungElementHeight(this.ProgramID) * row)));

                        DisplayCoilName(graphicsObject, point, display);
                    }
                    #endregion
                }
                else
                {
                    // Single-row layout. The data text defaults to the tag colour, which the
                    // UMACRO instance label can replace.
                    Color color = WindLDROptionsData.LadderPreferences.TagColor;

                    #region Get Tag or Device to Display.

                    // The name position is scaled by the DPI ratio of the Graphics object.
                    Point point = new Point((int)((widthOffsetForShrinkMode + ((operandIndex + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo)) * this.GetDPIRatio(graphicsObject)),
                                                            (int)(upperLeft.Y * this.GetDPIRatio(graphicsObject)));
                    DisplayCoilName(graphicsObject, point, display);

                    EnumOperandFieldType fieldType = rungElement.GetOperandFieldType(operandIndex);
                    if ((fieldType != EnumOperandFieldType.UNSPECIFIED &&
                        !rungElement.GetOperand(operandIndex).AllocationNumber.Equals(string.Empty)) ||
                        (operandIndex == 0 && rungElement.GetCoilType() == CoilTypeUserDefinedMacro))
                    {
                        // Resolves the data text: identifiers keep their raw allocation, and other
                        // operands are looked up in the symbol table.
                        string tagName = rungElement.GetOperand(operandIndex).AllocationNumber;
                        string deviceto = string.Empty;
                        if (rungElement.GetOperand(operandIndex).EnumOperandFieldType != EnumOperandFieldType.IDENTIFIER)
                        {
                            deviceto = symbolTable.GetTagName(tagName);
                        }
                        else
                        {
                            deviceto = tagName;
                        }

                        // With no tag name, the raw allocation is shown instead, blanked when it
                        // starts with "U" and is not an identifier.
                        if (deviceto.Equals(string.Empty))
                        {
                            deviceto = tagName;

                            if (!string.IsNullOrEmpty(deviceto) && deviceto.Substring(0, 1).Equals("U") && fieldType != EnumOperandFieldType.IDENTIFIER)
                            {
                                deviceto = string.Empty;
                            }
                        }
                        else if (operandIndex == 0 && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                            && rungElement.GetCoilType() == CoilTypeSetKeep)
                        {
                            if (deviceto.Length > 1)
                            {
                                deviceto = deviceto.Substring(0, 1);
                            }
                        }
                        else if (operandIndex == 0 && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                            && rungElement.GetCoilType() == CoilTypeResetKeep)
                        {
                            if (deviceto.Length > 1)
                            {
                                deviceto = deviceto.Substring(0, 1);
                            }
                        }
                        else if (operandIndex == 0 && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            if (rungElement.GetCoilType() == CoilTypeNormal ||
                                rungElement.GetCoilType() == CoilTypeSetPulseFallDetect)
                            {
                                if (deviceto.Length > 1)
                                {
                                    deviceto = deviceto.Substring(0, 1);
                                }
                            }
                        }
                        // With tag names turned off, the raw allocation replaces any tag name.
                        // Here a "U" prefix blanks it only when the text is longer than one
                        // character.
                        if (!ladderPreferences.CanShowTagName)
                        {
                            deviceto = tagName;
                            if (!string.IsNullOrEmpty(deviceto) && deviceto.Length > 1 && deviceto.Substring(0, 1).Equals("U"))
                            {
                                deviceto = string.Empty;
                            }
                        }
                        // Operand 1 of a user defined macro records its number for later operands
                        // and is shown converted by UserDefineMacro.ConvertToExternalNo.
                        if (operandIndex == 1 && rungElement.GetCoilType() == CoilTypeUserDefinedMacro
                            && int.TryParse(deviceto, out userDefineMacroExternalNo))
                        {
                            deviceto = UserDefineMacro.ConvertToExternalNo(userDefineMacroExternalNo).ToString();
                        }
                        if (operandIndex == 0 && rungElement.GetCoilType() == CoilTypeAdvancedPid)
                        {
                            // For advanced PID, the data under operand 0 reflects the
                            // configuration: "Casc." when cascade control is on, followed by the
                            // cascade PID number unless that number is -1. When cascade is off the
                            // text is empty.
                            var tmp_settings = (PIDDSettings)rungElement.RungElementConfiguration.DeepClone();
                            if (tmp_settings.CascadeControl)
                            {
                                string temp = "Casc.";
                                if (tmp_settings.CascadePIDDnumber == -1)
                                {
                                    deviceto = temp;
                                }
                                else
                                {
                                    deviceto = temp + " " + tmp_settings.CascadePIDDnumber;
                                }
                            }
                            else
                            {
                                deviceto = string.Empty;
                            }
                        }
                        // Same UMACRO instance label as in the RPR branch: "ID-" plus the instance
                        // number in the macro colour, outside programming mode with the rung
                        // comment flag off.
                        if (operandIndex == 0 && rungElement.GetCoilType() == CoilTypeUserDefinedMacro
                            && EditorMode != EnumEditorMode.PROG && !WindLDROptionsData.LadderPreferences.RungCommentFlag
                            && rungElement is Umacro)
                        {
                            deviceto = string.Format("ID-{0}", ((Umacro)rungElement).InstanceNoForUMACRO);
                            color = WindLDROptionsData.LadderPreferences.UserDefinedMacroColor;
                        }

                        // The data line sits one average character height below the name line.
                        point = new Point((int)((widthOffsetForShrinkMode + ((operandIndex + startPosition) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + lineWidthColumnNo))), (int)(upperLeft.Y + ladderPreferences.AvrageCharacterHeight));
                        // Outside programming mode, an operand bound to a macro argument shows the
                        // device passed for that argument, replaced by its tag name when tag names
                        // are on and one exists.
                        if (EditorMode != EnumEditorMode.PROG &&
                            this.rungElement.GetOperand(operandIndex).ArgNoOfUserDefinedMacro != NoArgumentNumber)
                        {
                            deviceto = GetDeviceArgumetOfUserDefinedMacro(this.rungElement.GetOperand(operandIndex).ArgNoOfUserDefinedMacro);
                            if (ladderPreferences.CanShowTagName)
                            {
                                string tempTagName = symbolTable.GetTagName(deviceto);
                                if (!string.IsNullOrEmpty(tempTagName))
                                {
                                    deviceto = tempTagName;
                                }
                            }
                        }
                        DisplayTagName(graphicsObject, point, deviceto, color);
                    }
                    #endregion
                }
                #endregion *.Shrink.*
            }
        }
        /// <summary>
        /// This method is used to draw lines above and below the box
        /// Also it draws two rectangles, one each for writing the
        /// comments and the data for an instruction 
        /// </summary>
        /// <param name="rungElement">The RungElement corresponding to the coil</param>
        /// <param name="graphicsObject">The Graphics object which is used for drawing the box</param>
        /// <param name="upperLeft">The upper left point of the area for drawing</param>
        /// <param name="numberOfColumns">The number of columns which will be displayed in the window</param>
        private void DrawAdvancedBox(IRungElement rungElement, Graphics graphicsObject, Point upperLeft, int numberOfColumns)
        {
            // Rounded up, so an odd coil height of 21 gives 11; the input and output lines are
            // drawn at this height.
            int halfCoilHeight = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
            // Width of the short line stubs on each side of the box, never less than 3.
            int lineWidth = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);

            int widthForShrinkMode = upperLeft.X;

            // Same shrink-mode test as DrawCoil, so the frame and the text share one origin and
            // one column offset.
            int startPosition = 0;
            if (numberOfColumns != 0 && WindLDROptionsData.LadderPreferences.CoilWidth > upperLeft.X)
            {
                widthForShrinkMode = (int)WindLDROptionsData.LadderPreferences.CoilWidth;
                startPosition = rungElement.GetStartPosition(0).X;
            }

            var rungElementSize = rungElement.GetRungElementSize();
            // Box width spans every column, including carried-over ones, minus the two stubs.
            // Example: width 3, start 0, CoilWidth 60, LadderLineWidth 1 and lineWidth 3 give 180
            // + 2 - 6 = 176.
            int boxWidth = (int)(((rungElementSize.Width + startPosition) *
                    WindLDROptionsData.LadderPreferences.CoilWidth)
                + ((rungElementSize.Width - 1 + startPosition) *
                    WindLDROptionsData.LadderPreferences.LadderLineWidth - 2 * lineWidth));
            bool canVisibleRPR = false;
            // Get the column number where to start displaying a coil from the RPR start column position
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
            {
                // Counts operands the same way as DrawCoil, including the fixed 4 and 7, to decide
                // whether the box must grow to hold the wrapped RPR rows.
                int noOfOperands = 0;
                if (rungElement.GetCoilType() == CoilTypeTopSd
                    || rungElement.GetCoilType() == CoilTypeTopLd)
                {
                    noOfOperands = 4;
                }
                else if (rungElement.GetCoilType() == CoilTypeAdvancedPid)
                {
                    noOfOperands = 7;
                }
                else
                {
                    noOfOperands = rungElement.GetNoOfOperands();
                }
                if (noOfOperands >= WindLDROptionsData.LadderPreferences.RPRColumnNo)
                {
                    canVisibleRPR = true;
                }
            }

            using (var lineRunningThroughThePoints = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                lineRunningThroughThePoints.Color = WindLDROptionsData.LadderPreferences.LadderLineColor;
                lineRunningThroughThePoints.DashStyle = DashStyle.Solid;
                lineRunningThroughThePoints.StartCap = LineCap.Square;
                lineRunningThroughThePoints.EndCap = LineCap.Square;
                // Scaled by DpiX/DpiY, which is 1 on a display with square pixels.
                lineRunningThroughThePoints.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth *
                    (graphicsObject.DpiX / graphicsObject.DpiY);

                Point startPoint, endPoint;
                // Shrink mode draws the box from separate lines, so an element split across pages
                // can leave out its left or right edge.
                if (numberOfColumns != 0)
                {
                    //In shrink mode the box width take one coilwidth but only 4 chracters can displayed
                    //make the width
                    //_ _ _ _ _|_ _ _ _ _
                    //        | |
                    //_ _ _ _ _|_ _ _ _ _
                    //        ^ ^
                    //        | |
                    //        upper left ,bottom right  

                    Point upperLeftPoint, bottomRightPoint;
                    // With RPR, the box bottom is the number of rows times the rung element
                    // height, minus half a row. Otherwise it is one coil height plus one character
                    // height.
                    if (canVisibleRPR)
                    {
                        upperLeftPoint = new Point((int)((widthForShrinkMode + lineWidth) * GetDPIRatio(graphicsObject)),
                                                        (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                        bottomRightPoint = new Point((int)((widthForShrinkMode + lineWidth + boxWidth) * GetDPIRatio(graphicsObject)),
                            (int)((upperLeft.Y + (long)WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID) * rungElement.GetRungElementSize().Width
                                - (long)(WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID) / 2)) * GetDPIRatio(graphicsObject)));
                    }
                    else
                    {
                        upperLeftPoint = new Point((int)((widthForShrinkMode + lineWidth) * GetDPIRatio(graphicsObject)),
                                            (int)((upperLeft.Y) * GetDPIRatio(graphicsObject)));
                        bottomRightPoint = new Point((int)((widthForShrinkMode + lineWidth + boxWidth) * GetDPIRatio(graphicsObject)),
                                                (int)((upperLeft.Y + (long)WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)));
                    }

                    // Nothing is drawn in shrink mode when the box bottom is above the visible
                    // area.
                    if (bottomRightPoint.Y >= 0)
                    {
                        // The column just past the element; it is compared with the page's column
                        // count to see whether the right edge fits.
                        int operandEnd = rungElement.GetStartPosition(0).X + rungElement.GetRungElementSize().Width;

                        // The left stub and left edge are drawn only when the element starts on
                        // this page.
                        if (startPosition == 0) /* start position = 0 */
                        {
                            startPoint = new Point((int)(widthForShrinkMode * GetDPIRatio(graphicsObject)),
                                                          (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                            endPoint = new Point((int)((widthForShrinkMode + lineWidth) * GetDPIRatio(graphicsObject)),
                                                        (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                            graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);

                            startPoint = new Point(upperLeftPoint.X, upperLeftPoint.Y);
                            endPoint = new Point(upperLeftPoint.X, bottomRightPoint.Y);
                            graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);
                        }
                        // If the element ends on this page, the right edge and output stub are
                        // drawn. The stub gains one extra pixel when LadderLineWidth is 1.
                        if (operandEnd <= numberOfColumns) /* end position < no. of columns */
                        {
                            startPoint = new Point(bottomRightPoint.X, upperLeftPoint.Y);
                            endPoint = new Point(bottomRightPoint.X, bottomRightPoint.Y);
                            graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);

                            startPoint = new Point((int)((widthForShrinkMode + lineWidth + boxWidth) * GetDPIRatio(graphicsObject)),
                                                            (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                            endPoint = new Point((int)((widthForShrinkMode + lineWidth + boxWidth + lineWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)),
                                                        (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                            graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);
                        }
                        else /* end position > no. of columns */
                        {
                            // Otherwise the top and bottom lines run to the page edge, and no
                            // right edge is drawn. For an element starting on this page, the
                            // column count is first reduced by its start column.
                            if (startPosition == 0)
                            {
                                numberOfColumns = numberOfColumns - rungElement.GetStartPosition(0).X;
                            }
                            bottomRightPoint.X = (int)((widthForShrinkMode + lineWidth + numberOfColumns * (long)WindLDROptionsData.LadderPreferences.GetRungElementWidth() - lineWidth) * GetDPIRatio(graphicsObject));
                        }

                        //_ _ _ _ _|_ _ _ _ _
                        //        | |
                        //_ _ _ _ _|_ _ _ _ _
                        startPoint = new Point(upperLeftPoint.X, upperLeftPoint.Y);
                        // Top and bottom lines are always drawn once the box is visible, whichever
                        // edges were left out.
                        endPoint = new Point(bottomRightPoint.X, upperLeftPoint.Y);
                        graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);

                        startPoint = new Point(upperLeftPoint.X, bottomRightPoint.Y);
                        endPoint = new Point(bottomRightPoint.X, bottomRightPoint.Y);
                        graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);
                    }
                }
                else
                {
                    // Normal mode draws the input stub, a single rectangle, and the output stub.
                    startPoint = new Point((int)(widthForShrinkMode * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                    endPoint = new Point((int)((widthForShrinkMode + lineWidth) * GetDPIRatio(graphicsObject)),
                                                (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                    graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);

                    int firstRectangleBottomRightY;
                    /* if PRR Activated draw only top rectangle or display 1st line has group of components */
                    if (canVisibleRPR)
                    {
                        // With RPR, the rectangle covers all rows of the element, minus half a row
                        // height.
                        firstRectangleBottomRightY = (int)(upperLeft.Y + (rungElementSize.Height * (long)WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID)) - (long)(WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID) / 2));
                        // Skipped when the bottom is at or above the top of the drawing area.
                        if (firstRectangleBottomRightY > 0)
                        {
                            int xOffset = (int)((widthForShrinkMode + lineWidth) * GetDPIRatio(graphicsObject));
                            int yOffset = (int)((upperLeft.Y) * GetDPIRatio(graphicsObject));
                            Rectangle rect = new Rectangle(xOffset, yOffset,
                                    (int)((widthForShrinkMode + lineWidth + boxWidth) * GetDPIRatio(graphicsObject)) - xOffset,
                                    (int)(firstRectangleBottomRightY * GetDPIRatio(graphicsObject) - yOffset));
                            graphicsObject.DrawRectangle(lineRunningThroughThePoints, rect);
                            // In simulation mode, an element that simulation does not support is
                            // filled with the not-supported brush.
                            if (EditorMode == EnumEditorMode.Simulation && !rungElement.SimulationSupported)
                            {
                                using (Brush brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.NotSupported))
                                {
                                    graphicsObject.FillRectangle(brush, rect);
                                }
                            }
                        }
                    }
                    else  /* Draw both rectangle */
                    {
                        // Without RPR, the rectangle is one coil height plus one character height
                        // tall.
                        firstRectangleBottomRightY = (int)(upperLeft.Y + (long)WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);
                        if (firstRectangleBottomRightY > 0)
                        {
                            int xOffset = (int)((widthForShrinkMode + lineWidth) * GetDPIRatio(graphicsObject));
                            int yOffset = (int)((upperLeft.Y) * GetDPIRatio(graphicsObject));
                            Rectangle rect = new Rectangle(
                                                        xOffset,
                                                        yOffset,
                                                        (int)((widthForShrinkMode + lineWidth + boxWidth) * GetDPIRatio(graphicsObject)) - xOffset,
                                                        (int)(firstRectangleBottomRightY * GetDPIRatio(graphicsObject)) - yOffset);
                            graphicsObject.DrawRectangle(lineRunningThroughThePoints, rect);

                            if (EditorMode == EnumEditorMode.Simulation &&
                                !rungElement.SimulationSupported)
                            {
                                using (Brush brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.NotSupported))
                                {
                                    graphicsObject.FillRectangle(brush, rect);
                                }
                            }
                        }
                    }
                    startPoint = new Point(
                            (int)((widthForShrinkMode + lineWidth + boxWidth) * GetDPIRatio(graphicsObject)),
                            (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));

                    // The output stub gets one extra pixel when LadderLineWidth is 1, matching the
                    // shrink-mode stub.
                    endPoint = new Point(
                            (int)((widthForShrinkMode + lineWidth + boxWidth +
                                    lineWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)),
                            (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));

                    graphicsObject.DrawLine(lineRunningThroughThePoints, startPoint, endPoint);
                }
            }
        }

        /// <summary>
        /// This method is used for simulating the output coil in the monitoring bar
        /// </summary>
        /// <param name="rungElement">The RungElement satisfying the coil</param>
        /// <param name="graphicsObject">The Graphics object containing the drawing surface</param>
        /// <param name="upperLeft">The upper left area for simulation box</param>
        public virtual void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            int lineWidth = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // Text inset from the box's left edge, computed as in DrawCoil except that the first
            // term here is clamped to at least 3.
            int lineWidthColumnNo = (int)(lineWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
            // Truncated, not rounded up as in DrawAdvancedBox; an odd coil height of 21 gives 10
            // here.
            int halfCoilHeight = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);
            // Vertical span between the first and last input positions. Example: inputs at rows 2
            // and 4 with an element height of 40 give 80. The box is stretched by this amount.
            int rungHeight = (int)((rungElement.GetStartPosition((rungElement.GetNoOfInputPositions() - 1)).Y -
                             rungElement.GetStartPosition(0).Y) * (long)WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID));

            Point startPoint, endPoint;
            EnumMonitorSimulationCoilState coilState;
            int coilType = rungElement.GetCoilType();
            // For these coil types, a current value of 1 at the on/off index means on and anything
            // else means off. All other coil types are always painted as on.
            if (coilType == CoilTypeOutput
                || coilType == CoilTypeSetOnly
                || coilType == CoilTypeResetOnly
                || coilType == CoilTypeSetWithoutOperation
                || coilType == CoilTypeResetWithoutOperation
                || coilType == CoilTypeFileRegister)
            {
                bool coilOperation = false;
                if (rungElement.GetCurrentValue(CoilOnOffIndex) == 1)
                {
                    coilOperation = true;
                }
                if (coilOperation == true)
                {
                    coilState = EnumMonitorSimulationCoilState.On;
                }
                else
                {
                    coilState = EnumMonitorSimulationCoilState.Off;
                }
            }
            else
            {
                coilState = EnumMonitorSimulationCoilState.On;
            }

            using (Pen linePenRelayCoil = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                // Draws one input stub per input position, each shifted down by its row distance
                // from the first input.
                for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++)
                {
                    startPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)),
                                       (int)((upperLeft.Y + halfCoilHeight +
                                        ((rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) *
                                        (long)WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID))) * GetDPIRatio(graphicsObject)));
                    endPoint = new Point((int)((upperLeft.X + lineWidth) * GetDPIRatio(graphicsObject)),
                                        (int)((upperLeft.Y + halfCoilHeight +
                                        ((rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) *
                                        (long)WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID))) * GetDPIRatio(graphicsObject)));
                    graphicsObject.DrawLine(linePenRelayCoil, startPoint, endPoint);
                }

                // The output stub is drawn at the first input's height, inside the element width.
                startPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - lineWidth) * GetDPIRatio(graphicsObject)),
                             (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                endPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth +
                            (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)),
                            (int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(linePenRelayCoil, startPoint, endPoint);


                // Bottom of the filled state box: the input span plus coil height, line width and
                // one character height, less 2.
                int firstRectangleBottomRightY = (int)(upperLeft.Y + rungHeight +
                        (long)WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth +
                        WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
                // The fill is skipped when the box bottom is at or above the top of the drawing
                // area.
                if (firstRectangleBottomRightY > 0)
                {
                    int xOffset = (int)((upperLeft.X + 1 + lineWidth) * GetDPIRatio(graphicsObject));
                    int yOffset = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));
                    // Inset by one pixel and by the stub width, so the fill stays inside the
                    // stubs.
                    Rectangle rect = new Rectangle(
                            xOffset, yOffset,
                            (int)((upperLeft.X - lineWidth + (long)WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - xOffset,
                            (int)(firstRectangleBottomRightY * GetDPIRatio(graphicsObject)) - yOffset);
                    using (Brush brush = GetMonitorSimulationBrush(coilState))
                    {
                        graphicsObject.FillRectangle(brush, rect);
                    }
                }


                string deviceComment;
                if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    // First text line: the mnemonic, then the tag name or raw allocation of the
                    // first operand, depending on the tag-name preference.
                    deviceComment = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(CoilRelatedOperandIndex).AllocationNumber);
                }
                else
                {
                    deviceComment = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(CoilRelatedOperandIndex).AllocationNumber;
                }

                DisplayCoilName(graphicsObject,
                        new Point(upperLeft.X + lineWidthColumnNo, upperLeft.Y),
                        deviceComment);

                int xOffset1 = (int)((upperLeft.X + lineWidthColumnNo) * GetDPIRatio(graphicsObject));
                int xOffset2 = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
                // Text rectangle for the data operand, one character height below the name and
                // between the text insets. Both of its offsets are scaled by the DPI ratio.
                Rectangle r = new Rectangle(xOffset1, xOffset2, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - lineWidthColumnNo) * GetDPIRatio(graphicsObject)) - xOffset1, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + (2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)) * GetDPIRatio(graphicsObject)) - xOffset2);
                using (StringFormat drawFormat = new StringFormat())
                {
                    // NoClip lets text longer than the rectangle be drawn past its edges instead
                    // of being cut off.
                    drawFormat.FormatFlags = StringFormatFlags.NoClip;

                    using (Brush deviceBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor))
                    {
                        // The data line uses the tag name or raw allocation of operand 1, chosen
                        // by the same preference as the first line.
                        if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                        {
                            deviceComment = symbolTable.GetTagName(rungElement.GetOperand(CoilDataOperandIndex).AllocationNumber);
                        }
                        else
                        {
                            deviceComment = rungElement.GetOperand(CoilDataOperandIndex).AllocationNumber;
                        }
                        graphicsObject.DrawString(
                                deviceComment, WindLDROptionsData.LadderPreferences.ZoomRungFont,
                                deviceBrush, r,
                                drawFormat);
                    }

                    // Value area below the coil body, one character height tall. The current value
                    // is drawn at its top-left corner.
                    int xOffset = (int)((upperLeft.X + lineWidth + (long)WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
                    int yOffset = (int)((upperLeft.Y + (long)WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + 3 - WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
                    Rectangle depressedRectangle = new Rectangle(
                            xOffset,
                            yOffset,
                            (int)((upperLeft.X - lineWidth + (long)WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - xOffset,
                            (int)((upperLeft.Y +
                                    (long)WindLDROptionsData.LadderPreferences.CoilHeight +
                                    WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2 + 3 - WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject)) - yOffset);

                    /* clear the OPERAND value for V592 and V593 bug */
                    using (Brush brush = new SolidBrush(GlobalObjects.BackgroundColor))
                    {
                        // Painting the area in the background colour first means the value is
                        // drawn on a blank area, not over whatever was drawn there before.
                        graphicsObject.FillRectangle(brush, depressedRectangle);
                    }
                    string coilCurrentStatus = string.Empty;
                    // Decimal display pads the value to 6 characters, so 42 becomes four spaces
                    // followed by "42".
                    if (GlobalObjects.IsOperandValuesInDec)
                    {
                        coilCurrentStatus =
                                rungElement.GetCurrentValue(OperandValueIndex).ToString().PadLeft(
                                        OperandValueTrimCount, ' ');

                    }
                    else
                    {
                        coilType = rungElement.GetCoilType();
                        // Hex display uses 8 digits for these coil types and 4 for all others.
                        // Example: 255 becomes "  00FF" with 4 digits, or "000000FF" with 8, which
                        // is already longer than the pad width.
                        if (coilType == CoilTypeSetWithoutOperation
                            || coilType == CoilTypeResetWithoutOperation
                            || coilType == CoilTypeFileRegister)
                        {
                            coilCurrentStatus = string.Format("{0:X8}", rungElement.GetCurrentValue(
                                                               OperandValueIndex)).PadLeft(
                                                               OperandValueTrimCount, ' ');
                        }
                        else
                        {
                            coilCurrentStatus = string.Format("{0:X4}",
                                                               rungElement.GetCurrentValue(
                                                                       OperandValueIndex)).PadLeft(
                                                               OperandValueTrimCount, ' ');
                        }

                    }
                    Color count;
                    // The value is drawn in the monitored-value colour when the on/off value is 0,
                    // and in the coil-name colour otherwise.
                    if (rungElement.GetCurrentValue(CoilOnOffIndex) == 0)
                    {
                        count = WindLDROptionsData.LadderPreferences.MonitoredValueColor;
                    }
                    else
                    {
                        count = WindLDROptionsData.LadderPreferences.CoilNameColor;
                    }
                    using (Brush brush = new SolidBrush(count))
                    {
                        graphicsObject.DrawString(
                                coilCurrentStatus, WindLDROptionsData.LadderPreferences.ZoomRungFont,
                                brush, new Point(xOffset, yOffset),
                                drawFormat);
                    }
                }
            }
        }

        #endregion
    }
}
