/*
 * Draws a two-input data-register coil on a ladder rung, either as a plain outlined box or with a
 * live overlay while conditions are monitored or tested. Draw is the entry point. It places the
 * operand comment above the coil and moves the origin below the comment lines. For the
 * ANDI16–DIV16 and ANDH1A–SPLH coil types in the three condition modes, it calls
 * MonitorSimulateCoil, which fills the box by state and prints the current value. It then calls
 * DrawCoil, which draws the stubs, outline and addresses over that fill. DisplayModifiedValues is
 * a shortcut that repaints only the overlay when no full redraw is requested.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Globals = WindLDR.Globals;
using System.Drawing.Imaging;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    public class DataRegisterView : TwoInputElementsView
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataRegisterInstruction"></param>
        public DataRegisterView(RungElement dataRegisterInstruction)
        {
            // Stores the element in the RungElement property, which Draw later uses for layout,
            // operands and comments.
            RungElement = dataRegisterInstruction;
        }

        #endregion

        #region Display functions

        /// <summary>
        /// Monitor simulation of coil
        /// </summary>
        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {

            // Horizontal stub length is at least 3 units, even when the ladder line is thinner, so
            // the coil box never touches the rung ends.
            float width = Math.Max(3.0f, WindLDROptionsData.LadderPreferences.LadderLineWidth);
            const int marginForDrawingCoilTypeAndName = 3;
            // Text inset from the box's left edge. For example, a line width of 1 gives width 3
            // and 3 + 0 + 3 = 6 (or 3.5 + 3 truncated to 6), and a line width of 4 gives 4 + 2 + 3
            // = 9.
            int numOfPartsInLineWidth = (int)(width + (WindLDROptionsData.LadderPreferences.LadderLineWidth / 2) + marginForDrawingCoilTypeAndName);

            // Vertical offset of the rung line from the top of the coil; halving truncates, so a
            // CoilHeight of 15 gives 7 here, whereas DrawCoil rounds up to 8.
            int yBaselineDiff = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);

            Pen relayPen = null;
            Brush blinkRectBrush = null;
            Brush currentValueBrush = null;
            StringFormat stringFormatCenterAlign = null;

            // Every disposable is created inside the try and released in finally, so a failure in
            // any drawing call still frees the pen, brushes and format.
            try
            {
                stringFormatCenterAlign = new StringFormat();
                stringFormatCenterAlign.FormatFlags = StringFormatFlags.NoClip;
                // Call function to get the PEN for drawing  
                if (rungElement.GetCurrentValue((int)EnumMonitorElementOperandIndex.STATE) == 1)
                {
                    // The pen and brush come back from the getters and are disposed in finally
                    // below, so this method treats them as its own.
                    relayPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                    blinkRectBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                }
                else
                {
                    relayPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
                    blinkRectBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
                }
                // Draw English Power Rail line
                Point p1 = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaselineDiff) * GetDPIRatio(graphicsObject)));
                // Left stub from the coil's left edge to the start of the box, drawn in the state
                // colour on the rung baseline.
                Point p2 = new Point((int)((upperLeft.X + width) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaselineDiff) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(relayPen, p1, p2);

                // Draw English Power Rail line
                p1 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - width) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaselineDiff) * GetDPIRatio(graphicsObject)));
                // Right stub from the box's right edge to the coil's right edge; it is stretched
                // by one extra unit only when the ladder line width is exactly 1.
                p2 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaselineDiff) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(relayPen, p1, p2);

                // Bottom of the box: coil height plus line width plus one character height, less
                // 2, measured from the top of the coil.
                int yBottom = upperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight + (int)WindLDROptionsData.LadderPreferences.LadderLineWidth + (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2;
                int w = 0, h = 0;
                // The fill is skipped when the bottom would be at or above zero, so no rectangle
                // with a non-positive bottom edge is filled.
                if (yBottom > 0)
                {
                    w = (int)((upperLeft.X + 1 + width) * GetDPIRatio(graphicsObject));
                    h = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));
                    // The fill starts one unit right of and below the corner DrawCoil outlines, at
                    // (X + width, Y), so the outline drawn afterwards stays visible on top of it.
                    Rectangle rectangle = new Rectangle(w, h, (int)((upperLeft.X - width + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - w, (int)(yBottom * GetDPIRatio(graphicsObject)) - h);
                    graphicsObject.FillRectangle(blinkRectBrush, rectangle);
                }

                // Draw coil name
                string coilNameToDisplay;
                // The first label line is the mnemonic followed by either the P1 operand's tag
                // name from the symbol table or its raw allocation number.
                if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    coilNameToDisplay = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P1_ADDRESS).AllocationNumber);
                }
                else
                {
                    coilNameToDisplay = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P1_ADDRESS).AllocationNumber;
                }
                DisplayCoilName(graphicsObject, new Point(upperLeft.X + numOfPartsInLineWidth, upperLeft.Y), coilNameToDisplay);

                // Calculating the string rectangle
                w = (int)((upperLeft.X + numOfPartsInLineWidth) * GetDPIRatio(graphicsObject));
                h = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
                // Band for the second text line inside the box: it starts one line width plus one
                // character height below the top and is one character high, with the same
                // horizontal inset on both sides.
                Rectangle rect = new Rectangle(w, h, (int)(((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth) - numOfPartsInLineWidth) * GetDPIRatio(graphicsObject)) - w, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + ((2.0) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)) * GetDPIRatio(graphicsObject)) - h);

                // Draw detailed address
                using (var linkColor = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor))
                {
                    if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                    {
                        coilNameToDisplay = symbolTable.GetTagName(rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P2_ADDRESS).AllocationNumber);
                    }
                    else
                    {
                        coilNameToDisplay = rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P2_ADDRESS).AllocationNumber;
                    }

                    // The P2 operand is drawn in the coil name colour here, whereas DrawCoil draws
                    // the same text in TagColor.
                    graphicsObject.DrawString(coilNameToDisplay, WindLDROptionsData.LadderPreferences.ZoomRungFont, linkColor, rect, stringFormatCenterAlign);
                }

                // Band for the current value: from X + 4 + line width to the coil's right edge,
                // and one character high just below the coil height plus one character.
                w = (int)((upperLeft.X + 4 + WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
                h = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
                rect = new Rectangle(w, h, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - w, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + (WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2)) * GetDPIRatio(graphicsObject)) - h);

                // Chooses the colour of the current value by coil type and state. For ANDI16,
                // MUL16, DIV16 and SPLH, state 0 uses the coil name colour and any other state
                // uses the monitored value colour. All other types use the reverse.
                switch (rungElement.GetCoilType())
                {
                    case (int)EnumLadderSymbol.ANDI16:
                    case (int)EnumLadderSymbol.MUL16:
                    case (int)EnumLadderSymbol.DIV16:
                    case (int)EnumLadderSymbol.SPLH:
                        currentValueBrush = rungElement.GetCurrentValue((int)EnumMonitorElementOperandIndex.STATE) == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor);
                        break;

                    default:
                        currentValueBrush = rungElement.GetCurrentValue((int)EnumMonitorElementOperandIndex.STATE) == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);
                        break;
                }

                // Draw filled rectangle from current data 
                using (Brush rectBrush = new SolidBrush(GlobalObjects.BackgroundColor))
                {
                    // The value band is cleared with the background colour first, so a shorter new
                    // value does not leave digits of the previous one visible.
                    graphicsObject.FillRectangle(rectBrush, rect);
                }
                string currentValue = string.Empty;

                // Both formats are padded to six characters. For example, 255 shows as "   255" in
                // decimal and as "  00FF" in hexadecimal.
                if (GlobalObjects.IsOperandValuesInDec)
                {
                    currentValue = rungElement.GetCurrentValue((int)EnumMonitorElementOperandIndex.CURRENT_VALUE).ToString().PadLeft(6, ' ');
                }
                else
                {
                    currentValue = string.Format("{0:X4}", rungElement.GetCurrentValue((int)EnumMonitorElementOperandIndex.CURRENT_VALUE)).PadLeft(6, ' ');
                }
                graphicsObject.DrawString(currentValue, WindLDROptionsData.LadderPreferences.ZoomRungFont, currentValueBrush, new Point(w, h), stringFormatCenterAlign);
            }
            finally
            {
                if (relayPen != null)
                {
                    relayPen.Dispose();
                }

                if (blinkRectBrush != null)
                {
                    blinkRectBrush.Dispose();
                }

                if (currentValueBrush != null)
                {
                    currentValueBrush.Dispose();
                }

                // Each disposal is null-checked because an exception may leave some of these
                // objects unassigned.
                if (stringFormatCenterAlign != null)
                {
                    stringFormatCenterAlign.Dispose();
                }
            }
        }

        /// <summary>
        /// For drawing coil
        /// </summary>
        public void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // Uses the same stub length and text inset as MonitorSimulateCoil, so the outline and
            // labels line up with the monitor fill.
            float width = Math.Max(3.0f, WindLDROptionsData.LadderPreferences.LadderLineWidth);
            const int marginForDrawingCoilTypeAndName = 3;
            int numOfPartsInLineWidth = (int)(width + (WindLDROptionsData.LadderPreferences.LadderLineWidth / 2) + marginForDrawingCoilTypeAndName);

            // Rounds up, unlike MonitorSimulateCoil; for odd coil heights the baseline here sits
            // one unit lower than the monitor stubs.
            int yBaseline = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
            using (Pen relayPen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                relayPen.DashStyle = DashStyle.Solid;
                relayPen.StartCap = LineCap.Square;
                relayPen.EndCap = LineCap.Square;
                // Scales the line width by the horizontal-to-vertical DPI ratio, so with equal DPI
                // on both axes the width is unchanged.
                relayPen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);
                // Draw English Power Rail line
                Point p1 = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaseline) * GetDPIRatio(graphicsObject)));
                Point p2 = new Point((int)((upperLeft.X + width) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaseline) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(relayPen, p1, p2);

                int yBottom = upperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight + (int)WindLDROptionsData.LadderPreferences.LadderLineWidth + (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2;
                // As in MonitorSimulateCoil, the box is drawn only when its bottom edge is
                // positive.
                if (yBottom > 0)
                {
                    int x = (int)((upperLeft.X + width) * GetDPIRatio(graphicsObject));
                    int y = (int)((upperLeft.Y) * GetDPIRatio(graphicsObject));
                    // The outline runs from the end of the left stub to the start of the right
                    // stub, and from the top of the coil down to yBottom.
                    Rectangle rectangle = new Rectangle(x, y, (int)((upperLeft.X - width + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - x, (int)(yBottom * GetDPIRatio(graphicsObject)) - y);
                    graphicsObject.DrawRectangle(relayPen, rectangle);
                }

                // Draw English Power Rail line
                p1 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - width) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaseline) * GetDPIRatio(graphicsObject)));
                p2 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + yBaseline) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(relayPen, p1, p2);
            }

            // Draw coil name
            string coilNameToDisplay;
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                coilNameToDisplay = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P1_ADDRESS).AllocationNumber);
            }
            else
            {
                string allocationNumber = rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P1_ADDRESS).AllocationNumber;
                // Without tag names, an allocation number longer than one character that starts
                // with "U" is blanked, so only the mnemonic and a trailing space are shown.
                // MonitorSimulateCoil shows such numbers unchanged.
                if (!string.IsNullOrEmpty(allocationNumber) && allocationNumber.Length > 1 && allocationNumber.Substring(0, 1) == "U")
                {
                    allocationNumber = string.Empty;
                }
                coilNameToDisplay = rungElement.GetMnemonicSymbol() + " " + allocationNumber;
            }
            DisplayCoilName(graphicsObject, new Point(upperLeft.X + numOfPartsInLineWidth, upperLeft.Y), coilNameToDisplay);

            // Calculating the string rectangle
            int x1 = (int)((upperLeft.X + numOfPartsInLineWidth) * GetDPIRatio(graphicsObject));
            int y1 = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
            Rectangle rect = new Rectangle(x1, y1, (int)(((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth) - numOfPartsInLineWidth) * GetDPIRatio(graphicsObject)) - x1, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + ((2.0) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)) * GetDPIRatio(graphicsObject)) - y1);

            using (StringFormat stringFormatCenterAlign = new StringFormat())
            {
                using (Brush linkColor = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor))
                {
                    stringFormatCenterAlign.FormatFlags = StringFormatFlags.NoClip;
                    // Draw detailed address
                    if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                    {
                        coilNameToDisplay = symbolTable.GetTagName(rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P2_ADDRESS).AllocationNumber);
                    }
                    else
                    {
                        coilNameToDisplay = rungElement.GetOperand((int)EnumMonitorElementOperandIndex.SEGMENT_P2_ADDRESS).AllocationNumber;
                    }
                    // When the graphics page scale differs from the configured zoom factor, a
                    // temporary font scaled by PageScale is built and disposed. Otherwise the
                    // precomputed ZoomRungFont is used.
                    if (graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                    {
                        using (Font font = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, (WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale), WindLDROptionsData.LadderPreferences.RungFont.Style))
                        {
                            graphicsObject.DrawString(coilNameToDisplay, font, linkColor, rect, stringFormatCenterAlign);
                        }
                    }
                    else
                    {
                        graphicsObject.DrawString(coilNameToDisplay, WindLDROptionsData.LadderPreferences.ZoomRungFont, linkColor, rect, stringFormatCenterAlign);
                    }
                }
            }
        }

        /// <summary>
        /// If Rung is a Data Comparison Coil and monitor simulation is ON, 
        /// Result needs to be updated in Simulation Mode.
        /// </summary>
        public bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            // Whenever a full redraw is not requested, this returns true, even if nothing was
            // painted because the rung is commented, unmodified or in another editor mode. Draw
            // then skips the comments and the outline altogether.
            if (!GlobalObjects.DrawAll)
            {
                if (!isRungCommented && rungElement.IsModified)
                {
                    switch (editorMode)
                    {
                        case EnumEditorMode.CONDITION_MONITOR:
                        case EnumEditorMode.CONDITION_TEST:
                        case EnumEditorMode.CONDITION_TEST_MULTIPLECOIL:
                            {
                                // Moves the origin down by the comment lines per coil times the
                                // character height, matching the shift Draw applies before calling
                                // MonitorSimulateCoil.
                                upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
                                MonitorSimulateCoil(rungElement, graphicsObject, upperLeft);
                            }
                            break;
                    }
                }

                return true;
            }

            // False tells Draw to go on with the full drawing of comments, overlay and outline.
            return false;
        }

        /// <summary>
        /// Draw contact odd coils
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point l_ptUpperLeft = GetUpperLeftPoint(RungElement, startPoint);
            EnumLadderSymbol coilType = (EnumLadderSymbol)rungElement.GetCoilType();
            // The coil types are matched by enum ranges, so the ordering of EnumLadderSymbol
            // decides which types get the monitor overlay.
            if ((coilType >= EnumLadderSymbol.ANDI16 && coilType <= EnumLadderSymbol.DIV16) || (coilType >= EnumLadderSymbol.ANDH1A && coilType <= EnumLadderSymbol.SPLH))
            {
                if (DisplayModifiedValues(graphicsObject, l_ptUpperLeft, isRungCommented))
                {
                    return;
                }
            }
            #region For coil symbols step-1

            // Draws the comment for the operand at the given index, offset by index times the coil
            // width. When user-defined macro argument comments are shown, the argument's comment
            // goes on the first half of the comment area in the macro colour, and the operand's
            // own comment moves down by that half height.
            Action<int> DrawLines = delegate (int iIndex)
            {
                int lineHeight = 0;
                var isUmacroArgument = false;
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    lineHeight = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    isUmacroArgument = true;
                }

                // The argument comment is drawn only if the operand is converted from an A-device
                // to a real device for the user-defined macro; the operand comment is always
                // drawn.
                if (isUmacroArgument
                    && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    string argumentValue = symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), l_ptUpperLeft.Y), argumentValue, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }

                var strInstructionComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), l_ptUpperLeft.Y + lineHeight), strInstructionComment);
            };

            // Runs once, for operand index 0 only. When the right power rail is fixed, the comment
            // is drawn only if RPRColumnNo is greater than 1, so a rail in the first column
            // suppresses it.
            for (int i = 0; i < 1; ++i)
            {
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (i < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        DrawLines(i);
                    }
                }
                else
                {
                    DrawLines(i);
                }
            }

            // Moves the drawing origin below the comment area; both the overlay and the outline
            // are drawn from this shifted point.
            l_ptUpperLeft = new Point(l_ptUpperLeft.X, (int)(l_ptUpperLeft.Y + (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
            #endregion

            // # If Rung is being Monitor or Simulated
            if (!isRungCommented)
            {
                // The overlay is drawn only for uncommented rungs of the listed coil types in the
                // condition monitor and test modes, and always before the outline.
                if ((coilType >= EnumLadderSymbol.ANDI16 && coilType <= EnumLadderSymbol.DIV16) || (coilType >= EnumLadderSymbol.ANDH1A && coilType <= EnumLadderSymbol.SPLH))
                {
                    switch (editorMode)
                    {
                        case EnumEditorMode.CONDITION_MONITOR:
                        case EnumEditorMode.CONDITION_TEST:
                        case EnumEditorMode.CONDITION_TEST_MULTIPLECOIL:
                            {
                                MonitorSimulateCoil(RungElement, graphicsObject, l_ptUpperLeft);
                            }
                            break;
                    }
                }
            }

            // DrawCoil runs last, so the outline, name and address are painted on top of any fill
            // MonitorSimulateCoil made; the current value band lies below the outline's left and
            // right edges, so DrawCoil does not overwrite it.
            DrawCoil(RungElement, graphicsObject, l_ptUpperLeft);
        }

        #endregion
    }
}
