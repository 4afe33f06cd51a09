namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    using System;
    using System.Drawing;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using DataClasses.Instructions.AdvancedInstructions;

    /// <summary>
    /// Base Class for all advanced instructions view
    /// </summary>
    public class AdvancedInstructionsView : InstructionView
    {

        /// <summary>
        /// To Monitor values in Coil
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft, bool drawAll)
        {
            int operandCount = rungElement.GetNoOfOperands();
            int startAddress = rungElement.GetStartPosition(0).X;

            float dpiRatio = GetDPIRatio(graphicsObject);

            // In simulation mode, elements without simulation support draw no values at all, not
            // even the background boxes.
            if (editorMode == EnumEditorMode.Simulation && rungElement.SimulationSupported == false)
            {
                return;
            }

            WindLDR.Globals.WindLDROptions.LadderPreferences ladderPreferences = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences;
            for (int i = 0; i < operandCount; i++)
            {
                // Only real-number operand fields carry live values. Every other field type is
                // skipped.
                if (rungElement.GetOperand(i).EnumOperandFieldType == EnumOperandFieldType.RealNumber)
                {
                    string allocationNumber = rungElement.GetOperand(i).AllocationNumber;

                    // Inside a user-defined macro program, an operand bound to a macro argument is
                    // looked up by the real device it maps to, not by its own allocation number.
                    if (UserDefineMacro.IsUserDefineMacroNo(ProgramID) &&
                        rungElement.GetOperand(i).ArgNoOfUserDefinedMacro != -1)
                    {
                        allocationNumber = rungElement.GetOperand(i).ArgNoOfUmacroRealDevice;
                    }

                    int monitorType = rungElement.GetMonitorType(i, allocationNumber);

                    // A monitor type of 0 means this operand has no live value to show.
                    if (monitorType != 0)
                    {
                        string monitoredValue = string.Empty;

                        // Operands beyond the end of the current-value list are skipped, so
                        // GetCurrentValue is never called with an index past the end of that list.
                        if (i >= rungElement.GetCurrentValueLength())
                        {
                            continue;
                        }

                        // This plain decimal string is the result for monitor types the switch
                        // does not list. It is also the result for data-type symbols the inner
                        // switches do not match.
                        monitoredValue = rungElement.GetCurrentValue(i).ToString();

                        switch (monitorType)
                        {
                            case 14:
                            case 23:
                            case 27:
                                if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                {
                                    monitoredValue = rungElement.GetCurrentValue(i).ToString();
                                }
                                else
                                {
                                    // X4 pads to at least four hex digits, so 10 becomes "000A". A
                                    // wider value is not cut off; 0x12345 prints as "12345".
                                    monitoredValue = string.Format("{0:X4}", rungElement.GetCurrentValue(i));
                                }
                                break;
                            case 15:
                            case 24:
                            case 28:
                                if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                {
                                    // In decimal mode the cast keeps only the low 16 bits and
                                    // reads them as signed. A stored 0xFFFF therefore shows as -1,
                                    // and 0x8000 shows as -32768.
                                    monitoredValue = ((short)rungElement.GetCurrentValue(i)).ToString();
                                }
                                else
                                {
                                    monitoredValue = string.Format("{0:X4}", rungElement.GetCurrentValue(i));
                                }
                                break;
                            case 16:
                            case 25:
                            case 29:
                                if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                {
                                    monitoredValue = rungElement.GetCurrentValue(i).ToString();
                                }
                                else
                                {
                                    // X8 pads to eight hex digits, so 255 becomes "000000FF". Use
                                    // this group for values that are read as 32 bits.
                                    monitoredValue = string.Format("{0:X8}", rungElement.GetCurrentValue(i));
                                }
                                break;
                            case 17:
                            case 26:
                            case 30:
                                if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                {
                                    // In decimal mode the cast reads the low 32 bits as signed. A
                                    // stored 0xFFFFFFFF shows as -1 instead of 4294967295.
                                    monitoredValue = ((int)rungElement.GetCurrentValue(i)).ToString();
                                }
                                else
                                {
                                    monitoredValue = string.Format("{0:X8}", rungElement.GetCurrentValue(i));
                                }
                                break;
                            // Type 1 is always shown in decimal, whatever the display-radix
                            // setting is.
                            case 1:
                                monitoredValue = rungElement.GetCurrentValue(i).ToString();
                                break;
                            case 18:
                                if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                {
                                    monitoredValue = rungElement.GetCurrentValue(i).ToString();
                                }
                                else
                                {
                                    monitoredValue = WindLDR.Globals.Functions.GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(i));
                                }
                                break;
                            case 19:
                                if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                {
                                    monitoredValue = rungElement.GetCurrentValue(i).ToString();
                                }
                                else
                                {
                                    monitoredValue = WindLDR.Globals.Functions.GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(i));
                                }
                                break;
                            case 3:
                            case 4:
                            case 5:
                                {
                                    // For these monitor types the instruction's data-type symbol
                                    // picks the format. "(I)" is read as a signed 16-bit value and
                                    // "(L)" as a signed 32-bit value in decimal mode.
                                    switch (rungElement.GetDataTypeSymbol())
                                    {
                                        case "(W)":
                                        case "(D)":
                                            if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                monitoredValue = rungElement.GetCurrentValue(i).ToString();
                                            }
                                            else
                                            {
                                                monitoredValue = WindLDR.Globals.Functions.GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(i));
                                            }
                                            break;
                                        case "(I)":
                                        case "(L)":
                                            if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                monitoredValue = (rungElement.GetDataTypeSymbol() == "(L)" ? (int)rungElement.GetCurrentValue(i) : (short)rungElement.GetCurrentValue(i)).ToString();
                                            }
                                            else
                                            {
                                                monitoredValue = WindLDR.Globals.Functions.GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(i));
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 11:
                            case 21:
                            case 22:
                                {
                                    switch (rungElement.GetDataTypeSymbol())
                                    {
                                        case "(W)":
                                        case "(D)":
                                            if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                monitoredValue = rungElement.GetCurrentValue(i).ToString();
                                            }
                                            else
                                            {
                                                monitoredValue = WindLDR.Globals.Functions.GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(i));
                                            }
                                            break;
                                        case "(I)":
                                        case "(L)":
                                            if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                monitoredValue = (rungElement.GetDataTypeSymbol() == "(L)" ? (int)rungElement.GetCurrentValue(i) : (short)rungElement.GetCurrentValue(i)).ToString();
                                            }
                                            else
                                            {
                                                monitoredValue = WindLDR.Globals.Functions.GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(i));
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 20:
                                {
                                    // The bytes of the current value are read back as a
                                    // single-precision float, so the raw bit pattern is shown
                                    // rather than a numeric conversion. For example, the bits
                                    // 0x3F800000 display as 1, not 1065353216.
                                    monitoredValue = GlobalFunctions.FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(rungElement.GetCurrentValue(i)), 0));
                                    break;
                                }
                        }

                        Point Original_ptUpperLeft = upperLeft;
                        int PosX = i;
                        int PosY = 0;
                        // When the RPR column is fixed and this operand reaches that column,
                        // operands wrap onto further rows of RPRColumnNo - 1 columns each. For
                        // example, with RPRColumnNo = 10 and i = 12, PosX = 12 % 9 = 3 and PosY =
                        // 12 / 9 = 1.
                        if (ladderPreferences.IsRPRFixed && startAddress + i >= ladderPreferences.RPRColumnNo)
                        {
                            // RPRColumnNo must be greater than 1 here. A value of 1 makes the
                            // divisor zero and throws.
                            PosX = i % (ladderPreferences.RPRColumnNo - 1);
                            PosY = i / (ladderPreferences.RPRColumnNo - 1);
                        }

                        // The lambda captures PosX, PosY and the unshifted upper-left point. Each
                        // section rectangle differs from the others only by the vertical offset
                        // passed in.
                        Func<int, Rectangle> toRect = (int argOffsetY) =>
                        {
                            //ref A1 calc
                            Point refA1;
                            // The top edge lies below the coil body and one average character
                            // line: Y + CoilHeight + AvrageCharacterHeight - 1. It then moves down
                            // one rung-element height for each wrapped row and up by the line
                            // width.
                            refA1 = new Point(
                                ((Original_ptUpperLeft.X + (PosX * (int)(ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth)))),
                                ((Original_ptUpperLeft.Y + (int)ladderPreferences.CoilHeight + (int)(ladderPreferences.AvrageCharacterHeight) - 1) + ((PosY) * (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID)) - (int)ladderPreferences.LadderLineWidth) + argOffsetY);
                            //init Rect
                            Rectangle initRt = new Rectangle(
                                ((refA1.X + (int)ladderPreferences.LadderLineWidth) - 1) * (int)dpiRatio,
                                ((refA1.Y + (int)ladderPreferences.LadderLineWidth) - 1) * (int)dpiRatio,
                                ((Convert.ToInt16(ladderPreferences.CoilWidth) - (int)(ladderPreferences.LadderLineWidth))) * (int)dpiRatio,
                                ((3 + (int)(ladderPreferences.AvrageCharacterHeight)) + Math.Abs(-6) / 2) * (int)dpiRatio);

                            //set padding
                            initRt.Inflate(-4, -4);

                            //return
                            return initRt;
                        };

                        Action<Rectangle, string, Color> drawStringFrom = (Rectangle argRect, string argString, Color argStringColor) =>
                        {
                            using (Brush brushOfForeground = new SolidBrush(argStringColor))
                            {
                                using (StringFormat stringFormat = new StringFormat())
                                {
                                    stringFormat.Alignment = StringAlignment.Near;
                                    stringFormat.LineAlignment = StringAlignment.Center;
                                    // Long values are ended with an ellipsis. NoClip still lets
                                    // glyphs that overhang the layout box be drawn in full.
                                    stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                    stringFormat.FormatFlags = StringFormatFlags.NoClip;
                                    graphicsObject.DrawString(argString, ladderPreferences.ZoomRungFont, brushOfForeground, argRect, stringFormat);
                                }
                            }
                        };
                        // Each section is filled with the background color before its text is
                        // drawn. Without this fill, the previous frame's value would show through
                        // when the new value is shorter.
                        using (SolidBrush brush = new SolidBrush(WindLDR.Globals.Objects.GlobalObjects.BackgroundColor))
                        {
                            // The value row stays at the top of the area unless a macro-argument
                            // row is drawn above it.
                            int refAOffsetY = 0;
                            //if exists UMacroArg
                            if (this.rungElement.GetOperand(i).ArgNoOfUserDefinedMacro != -1)
                            {
                                //First section string process
                                Rectangle firstSectionRect = toRect(0);
                                //Fill background
                                graphicsObject.FillRectangle(brush, firstSectionRect);

                                //Fix string
                                string firstSectionString = this.rungElement.GetOperand(i).ArgNoOfUmacroRealDevice;
                                // The tag name replaces the device number only when the lookup
                                // returns a non-empty name. Otherwise the device number is shown.
                                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
                                {
                                    string convertedTagName = symbolTable.GetTagName(firstSectionString);
                                    if (string.IsNullOrEmpty(convertedTagName) == false)
                                    {
                                        firstSectionString = convertedTagName;
                                    }
                                }
                                //Draw First section string
                                drawStringFrom(firstSectionRect, firstSectionString, ladderPreferences.UserDefinedMacroColor);

                                //Refresh refA1's Y
                                refAOffsetY = (int)(ladderPreferences.AvrageCharacterHeight) - 1;
                            }

                            //Second section
                            Rectangle secondSectionRect = toRect(refAOffsetY);
                            graphicsObject.FillRectangle(brush, secondSectionRect);
                            drawStringFrom(secondSectionRect, monitoredValue, ladderPreferences.MonitoredValueColor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method handles partial redraws, when DrawAll is off. Only modified elements get
        /// their live values repainted. It returns true so the caller skips the comments and the
        /// coil. It returns true even when nothing was drawn because the rung is commented or the
        /// mode does not monitor.
        /// </summary>
        private bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            if (GlobalObjects.DrawAll == false)
            {
                if (isRungCommented == false)
                {
                    if (rungElement.IsModified)
                    {
                        if (editorMode == EnumEditorMode.Simulation || editorMode == EnumEditorMode.DebugMode ||
                            editorMode == EnumEditorMode.WatchTableMode)
                        {
                            // The values are shifted below the comment lines so they land in the
                            // same place as in a full draw. The shift is GetCommentLinesPerCoil
                            // times AvrageCharacterHeight.
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft, true);
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every advanced instruction view uses the shared coil drawing, unless a subclass replaces
        /// it.
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        /// <summary>
        /// The drawing order is: operand comments at the top, live values, then the coil below the
        /// comment area.
        /// </summary>
        protected void DrawAdvancedInstructionCoil(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            WindLDR.Globals.WindLDROptions.LadderPreferences ladderPreference = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences;

            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

            if (DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented))
            {
                return;
            }

            // The text keeps at least 3 pixels of left margin, or the line width if that is
            // larger.
            int textLeftMargin = Math.Max(3, (int)ladderPreference.LadderLineWidth);

            int operandCount = RungElement.GetNoOfOperands();
            // An SNO coil always gets seven comment columns, whatever operand count the element
            // reports.
            if (RungElement.GetCoilType() == EnumCoilTypes.SNO)
            {
                operandCount = 7;
            }

            Action<int> drawComment = (int iIndex) =>
            {
                int cmtOffsetY = 0;

                bool needsInsertionCommentSpaceBlank = false;
                // When macro-argument comments are shown, the argument comment takes the upper
                // half of the comment lines. The operand comment moves down by half the lines
                // times the character height.
                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(this.ProgramID) == true)
                {
                    cmtOffsetY = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(this.ProgramID) * (int)(ladderPreference.AvrageCharacterHeight);
                    needsInsertionCommentSpaceBlank = true;
                }

                // The argument comment appears only when the comment area is split and the operand
                // maps from a macro argument to a real device.
                if (needsInsertionCommentSpaceBlank && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    string argumentComment =
                        symbolTable.GetComment(
                            symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    // Column X is upperLeft.X + index × (CoilWidth + LadderLineWidth) + margin.
                    // For example, index 2 with width 60 and line 2 gives X + 124 + margin.
                    DisplayComment(
                        graphicsObject,
                        RungElement,
                        new Point(
                            (int)(upperLeft.X
                                + iIndex * (ladderPreference.CoilWidth + ladderPreference.LadderLineWidth)
                                + textLeftMargin),
                            upperLeft.Y)
                            ,
                        argumentComment,
                        WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }

                string argument = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(
                    graphicsObject,
                    RungElement,
                    new Point(
                        (int)(upperLeft.X
                            + iIndex * (ladderPreference.CoilWidth + ladderPreference.LadderLineWidth)
                            + textLeftMargin)
                            ,
                        upperLeft.Y + cmtOffsetY),
                    argument);
            };

            for (int i = 0; i < operandCount; i++)
            {
                // With the RPR column fixed, only the first RPRColumnNo - 1 operands get comments,
                // because wrapped operands have no comment row.
                if (ladderPreference.IsRPRFixed)
                {
                    if (i < ladderPreference.RPRColumnNo - 1)
                    {
                        drawComment(i);
                    }
                }
                else
                {
                    drawComment(i);
                }
            }
            // Values and the coil are placed below all comment lines, whether or not any comment
            // text was drawn.
            upperLeft = new Point(upperLeft.X,
                (int)(upperLeft.Y +
                (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) *
                 ladderPreference.AvrageCharacterHeight)));

            if (isRungCommented == false)
            {
                if (editorMode == EnumEditorMode.Simulation || editorMode == EnumEditorMode.DebugMode || editorMode == EnumEditorMode.WatchTableMode)
                {
                    MonitorSimulateCoil(RungElement, graphicsObject, upperLeft, true);
                }
            }

            // The coil is drawn last, after the live values.
            DrawCoil(RungElement, graphicsObject, upperLeft);
        }

    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class BinaryArithmeticView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryArithmeticView"/> class.
        /// </summary>
        public BinaryArithmeticView()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryArithmeticView"/> class.
        /// </summary>
        /// <param name="binaryArithmetic">The binary arithmetic instruction.</param>
        public BinaryArithmeticView(RungElement binaryArithmetic)
        {
            this.RungElement = binaryArithmetic;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class BooleanComputationView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BooleanComputationView"/> class.
        /// </summary>
        /// <param name="booleanComputation">The boolean computation.</param>
        public BooleanComputationView(RungElement booleanComputation)
        {
            this.RungElement = booleanComputation;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class BranchingInstructionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BranchingInstructionView"/> class.
        /// </summary>
        /// <param name="branchingInstruction">The branching instruction.</param>
        public BranchingInstructionView(RungElement branchingInstruction)
        {
            this.RungElement = branchingInstruction;
        }
        #region Overrides of InstructionView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        /// <param name="isRungCommented">if set to <c>true</c> [is rung commented].</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// 拡張命令：I/O REF View
    /// </summary>
    internal class IORefreshView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IORefreshView"/> class.
        /// </summary>
        /// <param name="iORefresh">I/O Refresh</param>
        public IORefreshView(IORefresh iORefresh)
        {
            this.RungElement = iORefresh;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    internal class LabelCallView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelCallView"/> class.
        /// </summary>
        /// <param name="labelCallInstruction">The label call instruction.</param>
        public LabelCallView(LabelCall labelCallInstruction)
        {
            this.RungElement = labelCallInstruction;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    internal class LabelJumpView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelJumpView"/> class.
        /// </summary>
        /// <param name="labelJumpInstruction">The label jump instruction.</param>
        public LabelJumpView(LabelJump labelJumpInstruction)
        {
            this.RungElement = labelJumpInstruction;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class UmacroInstructionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UmacroInstructionView"/> class.
        /// </summary>
        /// <param name="umacroInstruction">The umacro instruction.</param>
        public UmacroInstructionView(RungElement umacroInstruction)
        {
            this.RungElement = umacroInstruction;
        }
        #region Overrides of InstructionView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            WindLDR.Globals.WindLDROptions.LadderPreferences ladderPreference = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences;

            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // A partial redraw ends here, the same as in the base class, so no comments or coil
            // are redrawn.
            if (DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented))
            {
                return;
            }

            int textLeftMargin = Math.Max(3, (int)ladderPreference.LadderLineWidth);

            // Unlike the shared drawing, a macro instruction uses its reported operand count with
            // no SNO override.
            int operandCount = RungElement.GetNoOfOperands();

            Action<int> drawComment = (int iIndex) =>
            {
                int cmtOffsetY = 0;

                bool needsInsertionCommentSpaceBlank = false;
                // This uses the same half-split of the comment area as the shared drawing, so the
                // argument and operand comments line up across instruction types.
                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(this.ProgramID) == true)
                {
                    cmtOffsetY = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(this.ProgramID) * (int)(ladderPreference.AvrageCharacterHeight);
                    needsInsertionCommentSpaceBlank = true;
                }

                //add UMacro argument's comment
                if (needsInsertionCommentSpaceBlank && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    string argumentComment =
                        symbolTable.GetComment(
                            symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(
                        graphicsObject,
                        RungElement,
                        new Point(
                            (int)(upperLeft.X
                                + iIndex * (ladderPreference.CoilWidth + ladderPreference.LadderLineWidth)
                                + textLeftMargin)
                            ,
                            upperLeft.Y)
                            ,
                        argumentComment,
                        WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }


                //instruction comment
                string argument = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(
                    graphicsObject,
                    RungElement,
                    new Point(
                        (int)(upperLeft.X
                            + iIndex * (ladderPreference.CoilWidth + ladderPreference.LadderLineWidth)
                            + textLeftMargin)
                            ,
                        upperLeft.Y + cmtOffsetY),
                    argument);

            };
            for (int i = 0; i < operandCount; i++)
            {
                if (ladderPreference.IsRPRFixed)
                {
                    // RPR引数が１枠目に入らないので特別対応
                    if (i < ladderPreference.RPRColumnNo - 1)
                    {
                        drawComment(i);
                    }
                }
                else
                {
                    drawComment(i);
                }
            }

            // The coil and values start below the full set of comment lines.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * ladderPreference.AvrageCharacterHeight)));

            if (isRungCommented == false)
            {
                if (editorMode == EnumEditorMode.Simulation || editorMode == EnumEditorMode.DebugMode || editorMode == EnumEditorMode.WatchTableMode)
                {
                    MonitorSimulateCoil(RungElement, graphicsObject, upperLeft, true);
                }
            }

            //Draw Coil
            DrawCoil(RungElement, graphicsObject, upperLeft);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This repeats the base partial-redraw logic. It returns true whenever DrawAll is off,
        /// even when nothing is painted.
        /// </summary>
        private bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            if (GlobalObjects.DrawAll == false)
            {
                if (isRungCommented == false)
                {
                    if (rungElement.IsModified)
                    {
                        if (editorMode == EnumEditorMode.Simulation || editorMode == EnumEditorMode.DebugMode ||
                            editorMode == EnumEditorMode.WatchTableMode)
                        {
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft, true);
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the comment from user defined macro argment.
        /// </summary>
        /// <param name="internalMacroNo">The internal macro no.</param>
        /// <param name="umacroArgument">The umacro argument.</param>
        /// <returns></returns>
        internal string GetCommentFromUserDefinedMacroArgment(int internalMacroNo, string umacroArgument)
        {
            // UMacroであること
            if (!UserDefineMacro.IsUserDefineMacroNo(internalMacroNo))
            {
                return string.Empty;
            }

            // Aのみ受け付ける
            if (EnumOperandTypes.A != GlobalFunctions.GetOperandType(umacroArgument))
            {
                return string.Empty;
            }


            // The lookup uses the macro program's own symbol table, not the current view's table.
            ISymbolTable symTable = this.tagManager.GetSymbolTable(internalMacroNo);

            // Tag名 or 先頭 Aが表示されているならそれをDeviceに変換
            string deviceNo = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(umacroArgument);

            string comment = symTable.GetComment(deviceNo);
            // A null comment is turned into an empty string, so callers can test one value.
            if (string.IsNullOrEmpty(comment))
            {
                return string.Empty;
            }

            return comment;
        }

        /// <summary>
        /// Gets the name of the tag from user defined macro argument.
        /// </summary>
        /// <param name="internalMacroNo">The internal macro no.</param>
        /// <param name="umacroArgument">The umacro argument.</param>
        /// <returns></returns>
        internal string GetTagNameFromUserDefinedMacroArgument(int internalMacroNo, string umacroArgument)
        {
            // UMacroであること
            if (!UserDefineMacro.IsUserDefineMacroNo(internalMacroNo))
            {
                return string.Empty;
            }

            // Aのみ受け付ける
            if (EnumOperandTypes.A != GlobalFunctions.GetOperandType(umacroArgument))
            {
                return string.Empty;
            }

            ISymbolTable symTable = this.tagManager.GetSymbolTable(internalMacroNo);

            // Tag名 or 先頭 Aが表示されているならそれをDeviceに変換
            string deviceNo = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(umacroArgument);

            // For a device without a tag, the symbol table returns the device number itself rather
            // than null.
            string tagName = symTable.GetTagName(deviceNo);
            if (tagName == null)
            {
                return string.Empty;
            }

            // Deviceの場合も null ではないことに注意
            if (tagName == deviceNo)
            {
                return string.Empty;
            }

            return tagName;
        }

        #endregion

    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class ClockView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClockView"/> class.
        /// </summary>
        /// <param name="clockInstruction">The clock instruction.</param>
        public ClockView(RungElement clockInstruction)
        {
            this.RungElement = clockInstruction;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class TSubADDView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TSubADDView"/> class.
        /// </summary>
        /// <param name="timeSubAddInstruction">The time sub add instruction.</param>
        public TSubADDView(RungElement timeSubAddInstruction)
        {
            this.RungElement = timeSubAddInstruction;
        }
        #region Overrides of InstructionView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        ///  /// <param name="isRungCommented">if set to <c>true</c> [is rung commented].</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class CoordinateConversionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateConversionView"/> class.
        /// </summary>
        /// <param name="coordinateConversion">The coordinate conversion.</param>
        public CoordinateConversionView(RungElement coordinateConversion)
        {
            this.RungElement = coordinateConversion;
        }
    }

    /// <summary>
    /// class definition for DataComparisonView
    /// </summary>
    public class DataComparisonView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes the Data comparison instruction class
        /// </summary>
        /// <param name="dataComparisonInstruction">The data comparison instruction.</param>
        public DataComparisonView(RungElement dataComparisonInstruction)
        {
            this.RungElement = dataComparisonInstruction;
        }
        #region Overrides of InstructionView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        /// <param name="isRungCommented">if set to <c>true</c> [is rung commented].</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class LoadCompareView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadCompareView"/> class.
        /// </summary>
        /// <param name="loadCompareElement">The load compare element.</param>
        public LoadCompareView(RungElement loadCompareElement)
        {
            this.RungElement = loadCompareElement;
        }

        #region Overrides of InstructionView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        /// <param name="isRungCommented">if set to <c>true</c> [is rung commented].</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    internal class AsciiToBCDView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsciiToBCDView"/> class.
        /// </summary>
        /// <param name="asciiToBCDInstruction">The ASCII to BCD instruction.</param>
        public AsciiToBCDView(AsciiToBCD asciiToBCDInstruction)
        {
            this.RungElement = asciiToBCDInstruction;
        }
        #region Overrides of AdvancedInstructionsView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        /// <param name="isRungCommented">if set to <c>true</c> [is rung commented].</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class DataConversionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataConversionView"/> class.
        /// </summary>
        /// <param name="dataConversion">The data conversion.</param>
        public DataConversionView(RungElement dataConversion)
        {
            this.RungElement = dataConversion;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    internal class CVDTView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CVDTView"/> class.
        /// </summary>
        /// <param name="CVDTInstruction">The CVDT instruction.</param>
        public CVDTView(DataClasses.Instructions.AdvancedInstructions.CVDT CVDTInstruction)
        {
            this.RungElement = CVDTInstruction;
        }
        #region Overrides of AdvancedInstructionsView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        /// <param name="isRungCommented">if set to <c>true</c> [is rung commented].</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    internal class EncodeView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EncodeView"/> class.
        /// </summary>
        /// <param name="encodeInstruction">The encode instruction.</param>
        public EncodeView(Encode encodeInstruction)
        {
            this.RungElement = encodeInstruction;
        }
        #region Overrides of AdvancedInstructionsView

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="startPoint">The start point.</param>
        /// <param name="isRungCommented">if set to <c>true</c> [is rung commented].</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class DualTeachingTimerView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DualTeachingTimerView"/> class.
        /// </summary>
        /// <param name="dualTeachingTimer">The dual teaching timer.</param>
        public DualTeachingTimerView(RungElement dualTeachingTimer)
        {
            this.RungElement = dualTeachingTimer;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class EthernetInstructionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EthernetInstructionView"/> class.
        /// </summary>
        /// <param name="fileDataProcessingInstruction">The file data processing instruction.</param>
        public EthernetInstructionView(RungElement fileDataProcessingInstruction)
        {
            this.RungElement = fileDataProcessingInstruction;
        }
        #region Overrides of InstructionView

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            this.DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class FileDataProcessingView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileDataProcessingView"/> class.
        /// </summary>
        /// <param name="fileDataProcessingInstruction">The file data processing instruction.</param>
        public FileDataProcessingView(RungElement fileDataProcessingInstruction)
        {
            this.RungElement = fileDataProcessingInstruction;
        }
        #region Overrides of InstructionView

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// 拡張命令：SCL（SCL命令）のViewModel
    /// </summary>
    internal class ScaleView : AdvancedInstructionsView
    {
        /// <summary>
        /// SCL（SCL命令）のViewModelのインスタンス
        /// </summary>
        /// <param name="scaleInstruction">SCL命令</param>
        public ScaleView(RungElement scaleInstruction)
        {
            this.RungElement = scaleInstruction;
        }

        #region Overrides of AdvancedInstructionsView

        /// <summary>
        /// View を描画する処理を実行する
        /// </summary>
        /// <param name="graphicsObject">指定されたオブジェクト</param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented">コメントアウトしているか</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class FLWAView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FLWAView"/> class.
        /// </summary>
        /// <param name="AnalogFlowInstruction">The analog flow instruction.</param>
        public FLWAView(RungElement AnalogFlowInstruction)
        {
            this.RungElement = AnalogFlowInstruction;
        }
        #region Overrides of InstructionView

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
        
        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class FLWPView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FLWPView"/> class.
        /// </summary>
        /// <param name="PulseFlowInstruction">The pulse flow instruction.</param>
        public FLWPView(RungElement PulseFlowInstruction)
        {
            this.RungElement = PulseFlowInstruction;
        }
        #region Overrides of InstructionView

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
        
        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    internal class FT1APulseView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FT1APulseView"/> class.
        /// </summary>
        /// <param name="pulseInstruction">The pulse instruction.</param>
        public FT1APulseView(RungElement pulseInstruction)
        {
            this.RungElement = pulseInstruction;
        }
        #region Overrides of AdvancedInstructionsView

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class IntelligentModuleView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntelligentModuleView"/> class.
        /// </summary>
        /// <param name="intelligentModuleInstruction">The intelligent module instruction.</param>
        public IntelligentModuleView(RungElement intelligentModuleInstruction)
        {
            this.RungElement = intelligentModuleInstruction;
        }
        #region Overrides of InstructionView

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
        
        #endregion
    }

    /// <summary>
    /// Class For CharacterDisplayView
    /// </summary>
    internal class CharacterDisplayView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CharacterDisplayView"/> class.
        /// </summary>
        /// <param name="characterDisplayInstruction">The character display instruction.</param>
        public CharacterDisplayView(CharacterDisplay characterDisplayInstruction)
        {
            this.RungElement = characterDisplayInstruction;
        }
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class InterfaceView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceView"/> class.
        /// </summary>
        /// <param name="interfaceInstruction">The interface instruction.</param>
        public InterfaceView(RungElement interfaceInstruction)
        {
            this.RungElement = interfaceInstruction;
        }
        #region Overrides of InstructionView

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }

    /// <summary>
    /// Class For AdvancedInstructionsView
    /// </summary>
    public class LogarithmPowerView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogarithmPowerView"/> class.
        /// </summary>
        /// <param name="logarithmPowerInstruction">The logarithm power instruction.</param>
        public LogarithmPowerView(RungElement logarithmPowerInstruction)
        {
            this.RungElement = logarithmPowerInstruction;
        }
    }

    /// <summary>
    /// Class For MoveInstructionsView
    /// </summary>
    public class MoveInstructionsView : AdvancedInstructionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MoveInstructionsView"/> class.
        /// </summary>
        /// <param name="moveInstruction">The move instruction.</param>
        public MoveInstructionsView(RungElement moveInstruction)
        {
            this.RungElement = moveInstruction;
        }
    }
}
