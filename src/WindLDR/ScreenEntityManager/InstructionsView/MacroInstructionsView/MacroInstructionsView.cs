/*
 * Draws a macro instruction element of a rung: the operand comments above the coil, the live value
 * of each bit-type operand under it, the coil outline and the symbol below. Draw calls
 * DrawMacroInstructionCoil, which first asks DisplayModifiedValues whether this pass is a partial
 * refresh. While GlobalObjects.DrawAll is false, only the values of a modified, uncommented
 * element are repainted and the full drawing is skipped. Otherwise the comments come first, then
 * the point moves down past the comment lines for the values (in Edit, Drawing and Simulation
 * modes) and the coil. All layout reads the shared LadderPreferences, the display base from
 * GlobalObjects.IsOperandValuesInDec, and the base view's editorMode, symbolTable and ProgramID.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Resources;

using WindLDR.Globals;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;

using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
    /// <summary>
    /// Instructions view
    /// </summary>
    public class MacroInstructionsView : InstructionView
    {
        public MacroInstructionsView() { }

        /// <summary>
        /// Binds the view to the element it draws; Draw and DrawMacroInstructionCoil read it back
        /// through RungElement.
        /// </summary>
        public MacroInstructionsView(RungElement macroInstruction)
        {
            this.RungElement = macroInstruction;
        }

        /// <summary>
        /// Draws the live value of each bit-type operand under its coil, and for operands passed
        /// through a user-defined macro argument also the real device name above the value.
        /// Operands of any other field type get nothing drawn.
        /// </summary>
        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft, bool drawAll)
        {
            // The operand count bounds the loop. The element's starting column is added to each
            // operand index to decide whether that operand's coil would pass the fixed right power
            // rail.
            int iNoOfOperands = rungElement.GetNoOfOperands();
            int iRungStartX = rungElement.GetStartPosition(0).X;
            for (int iIndex = 0; iIndex < iNoOfOperands; iIndex++)
            {
                // Only the three bit field types get a value row; for any other field type the
                // loop moves on without drawing or filling anything.
                if (rungElement.GetOperand(iIndex).EnumOperandFieldType == EnumOperandFieldType.BitValue || 
                    rungElement.GetOperand(iIndex).EnumOperandFieldType == EnumOperandFieldType.BitClosedValue ||
                    rungElement.GetOperand(iIndex).EnumOperandFieldType == EnumOperandFieldType.BitOpenValue)
                {
                    string Anum = rungElement.GetOperand(iIndex).AllocationNumber;
                    // Inside a user-defined macro body the operand's own allocation number is only
                    // an argument placeholder, so the real device mapped to that argument is what
                    // gets monitored.
                    if (DataClasses.UserDefineMacro.IsUserDefineMacroNo(ProgramID) && rungElement.GetOperand(iIndex).ArgNoOfUserDefinedMacro != -1)
                    {
                        Anum = rungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice;
                    }
                    // The monitor type is looked up with Anum, so for a macro argument it is the
                    // real device's type that picks the format below.
                    int monitorTypeForOperand = rungElement.GetMonitorType(iIndex, Anum);
                    string sValue = "";
                    // A monitor type of zero means the operand has no live value, and nothing is
                    // drawn for it, not even the background fill.
                    if (monitorTypeForOperand != 0)
                    {
                        // This decimal text is the default. It stays as is for any monitor type
                        // the branches below do not name, and for the two data-type switches when
                        // the symbol is none of (W), (D), (I) or (L).
                        sValue = rungElement.GetCurrentValue(iIndex).ToString();
                        // Each branch follows the same rule: hex through UintToHexString when the
                        // global display base is not decimal, otherwise decimal. The branches
                        // differ only in how the decimal text treats the sign.
                        if ((monitorTypeForOperand == (int)MonitorType.BitinUhex) ||
                            (monitorTypeForOperand == (int)MonitorType.CountingOn) ||
                            (monitorTypeForOperand == (int)MonitorType.TimingOn)
                            )
                        {
                            if (!GlobalObjects.IsOperandValuesInDec)
                            {
                                sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                            }
                            else
                            {
                                sValue = rungElement.GetCurrentValue(iIndex).ToString();
                            }
                        }
                        else if ((monitorTypeForOperand == (int)MonitorType.BitinSint) ||
                            (monitorTypeForOperand == (int)MonitorType.CountingStep) ||
                            (monitorTypeForOperand == (int)MonitorType.TimingStep)
                            )
                        {
                            if (!GlobalObjects.IsOperandValuesInDec)
                            {
                                sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                            }
                            else
                            {
                                // The value is cut to 16 bits and read as signed, so 0xFFFF shows
                                // as -1 rather than 65535.
                                sValue = ((short)rungElement.GetCurrentValue(iIndex)).ToString();
                            }
                        }
                        else if ((monitorTypeForOperand == (int)MonitorType.BitinSdec) ||
                            (monitorTypeForOperand == (int)MonitorType.CountingBase) ||
                            (monitorTypeForOperand == (int)MonitorType.TimingBase)
                            )
                        {
                            if (!GlobalObjects.IsOperandValuesInDec)
                            {
                                sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                            }
                            else
                            {
                                sValue = rungElement.GetCurrentValue(iIndex).ToString();
                            }
                        }
                        else if ((monitorTypeForOperand == (int)MonitorType.BitinIint) ||
                            (monitorTypeForOperand == (int)MonitorType.CountingPreset) ||
                            (monitorTypeForOperand == (int)MonitorType.TimingPreset)
                            )
                        {
                            if (!GlobalObjects.IsOperandValuesInDec)
                            {
                                sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                            }
                            else
                            {
                                // A cast to int makes a value above int.MaxValue show as negative,
                                // for example 0xFFFFFFFF shows as -1.
                                sValue = ((int)rungElement.GetCurrentValue(iIndex)).ToString();
                            }
                        }
                        else if (monitorTypeForOperand == (int)MonitorType.BitStatus)
                        {
                            if (!GlobalObjects.IsOperandValuesInDec)
                            {
                                sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                            }
                            else
                            {
                                sValue = rungElement.GetCurrentValue(iIndex).ToString();
                            }
                        }
                        else if (monitorTypeForOperand == (int)MonitorType.BitinFloat)
                        {
                            if (!GlobalObjects.IsOperandValuesInDec)
                            {
                                sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                            }
                            else
                            {
                                sValue = rungElement.GetCurrentValue(iIndex).ToString();
                            }
                        }
                        else if (monitorTypeForOperand == (int)MonitorType.BitinDouble)
                        {
                            if (!GlobalObjects.IsOperandValuesInDec)
                            {
                                sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                            }
                            else
                            {
                                sValue = rungElement.GetCurrentValue(iIndex).ToString();
                            }
                        }
                        else if (monitorTypeForOperand == (int)MonitorType.FileNumber ||
                            monitorTypeForOperand == (int)MonitorType.Data_BinValue ||
                            monitorTypeForOperand == (int)MonitorType.Extend_RegNumber)
                        {
                            // For these types the format follows the element's data type symbol.
                            // (W) and (D) show unsigned. (I) is cut to 16 bits and (L) to 32, both
                            // read as signed, so 0xFFFF as (I) and 0xFFFFFFFF as (L) both show as
                            // -1.
                            switch (rungElement.GetDataTypeSymbol())
                            {
                                case "(W)":
                                case "(D)":
                                    if (!GlobalObjects.IsOperandValuesInDec)
                                    {
                                        sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                                    }
                                    else
                                    {
                                        sValue = rungElement.GetCurrentValue(iIndex).ToString();
                                    }
                                    break;
                                case "(I)":
                                case "(L)":
                                    if (!GlobalObjects.IsOperandValuesInDec)
                                    {
                                        sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                                    }
                                    else
                                    {
                                        // In the conditional the short branch is widened to int,
                                        // so the sign of the 16-bit value survives into the text.
                                        sValue = (rungElement.GetDataTypeSymbol() == "(L)" ? (int)rungElement.GetCurrentValue(iIndex) : (short)rungElement.GetCurrentValue(iIndex)).ToString();
                                    }
                                    break;
                            }
                        }
                        else if (monitorTypeForOperand == (int)MonitorType.BCDValue ||
                            monitorTypeForOperand == (int)MonitorType.Data_AnalogTimerValue || monitorTypeForOperand == (int)MonitorType.ConstantValue)
                        {
                            // These monitor types use the same data-type scheme as the branch
                            // above: unsigned for (W) and (D), signed 16 or 32 bits for (I) and
                            // (L), hex whenever the base is not decimal.
                            switch (rungElement.GetDataTypeSymbol())
                            {
                                case "(W)":
                                case "(D)":
                                    if (!GlobalObjects.IsOperandValuesInDec)
                                    {
                                        sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                                    }
                                    else
                                    {
                                        sValue = rungElement.GetCurrentValue(iIndex).ToString();
                                    }
                                    break;
                                case "(I)":
                                case "(L)":
                                    if (!GlobalObjects.IsOperandValuesInDec)
                                    {
                                        sValue = GlobalFunctions.UintToHexString(rungElement.GetCurrentValue(iIndex));
                                    }
                                    else
                                    {
                                        sValue = (rungElement.GetDataTypeSymbol() == "(L)" ? (int)rungElement.GetCurrentValue(iIndex) : (short)rungElement.GetCurrentValue(iIndex)).ToString();
                                    }
                                    break;
                            }
                        }
                        else if (monitorTypeForOperand == (int)MonitorType.UserMacro)
                        {
                            // A user macro value is always shown in decimal, whatever the display
                            // base.
                            sValue = rungElement.GetCurrentValue(iIndex).ToString();
                        }
                        // By default operand iIndex sits in column iIndex of the first row under
                        // the coil; the wrap below only changes this for operands beyond the rail.
                        Point ptUpperLeafCoil = upperLeft;
                        int iPosX = iIndex;
                        int iPosY = 0;
                        // With a fixed right power rail, operands that would pass the rail column
                        // wrap onto further rows. Each row holds RPRColumnNo - 1 coils. For
                        // example, with RPRColumnNo 10, operand 11 lands at column 2 of row 1.
                        if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed && iRungStartX + iIndex >= WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo)
                        {
                            // RPRColumnNo must be greater than 1 here, or the modulo divides by
                            // zero.
                            iPosX = iIndex % (WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1);
                            iPosY = iIndex / (WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1);
                        }

                        LadderPreferences Preferences = WindLDROptions.WindLDROptionsData.LadderPreferences;
                        // The ratio is cast to int where it scales the box, so a ratio of 1.5
                        // scales by 1 and any ratio below 1 gives an empty box.
                        float dpiRatio = GetDPIRatio(graphicsObject);

                        // Builds the text box under the coil for a given extra vertical offset, so
                        // the device row and the value row share one layout.
                        Func<int, Rectangle> needToDisplayRect = (int argOffsetY) =>
                        {
                            // The box's x is the operand's column times one coil plus one line
                            // width. Its y is the coil height plus one character height less one,
                            // plus one rung element height per wrapped row, less the line width,
                            // plus the given offset.
                            Point argPointToDisplayValue =
                                new Point(ptUpperLeafCoil.X + iPosX * (int)(Preferences.CoilWidth + Preferences.LadderLineWidth)
                                    , ptUpperLeafCoil.Y + (int)Preferences.CoilHeight + (int)Preferences.AvrageCharacterHeight - 1 + iPosY * (int)WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID) - (int)Preferences.LadderLineWidth + argOffsetY);

                            // Before the inset, the box is CoilWidth less the line width wide and
                            // 3 + character height + 3 high. With CoilWidth 60, line width 2 and
                            // character height 12, that is 58 by 18, and 50 by 10 after the inset.
                            Rectangle rectToDisplayValue = new Rectangle(
                                (argPointToDisplayValue.X + (int)Preferences.LadderLineWidth - 1) * (int)dpiRatio
                              , (argPointToDisplayValue.Y + (int)Preferences.LadderLineWidth - 1) * (int)dpiRatio
                              , (Convert.ToInt16(Preferences.CoilWidth) - (int)Preferences.LadderLineWidth) * (int)dpiRatio
                              , (3 + (int)Preferences.AvrageCharacterHeight + Math.Abs(-6) / 2) * (int)dpiRatio);

                            // The 4-pixel inset on each side keeps the background fill and the
                            // text off the coil's outline.
                            rectToDisplayValue.Inflate(-4, -4);

                            return rectToDisplayValue;
                        };

                        // Text starts at the left of the box and is centred vertically. Text too
                        // long for the box ends in an ellipsis, and NoClip lets glyphs spill past
                        // its edges. The brush and format are made and disposed on each call.
                        Action<Rectangle, string, Color> drawString = (Rectangle argRect, string argString, Color argStringColor) =>
                        {
                            using (Brush _fontBrush = new SolidBrush(argStringColor))
                            {
                                using (StringFormat format = new StringFormat())
                                {
                                    format.Alignment = StringAlignment.Near;
                                    format.LineAlignment = StringAlignment.Center;
                                    format.Trimming = StringTrimming.EllipsisCharacter;
                                    format.FormatFlags = StringFormatFlags.NoClip;

                                    graphicsObject.DrawString(argString, Preferences.ZoomRungFont, _fontBrush, argRect, format);
                                }
                            }
                        };

                        // Each row is painted with the background colour before drawing, so a
                        // changing value leaves no trace of the previous, longer text.
                        using (SolidBrush _backColorBrush = new SolidBrush(GlobalObjects.BackgroundColor))
                        {
                            // startH is the vertical offset of the value row: zero when no
                            // argument row is drawn above it.
                            int startH = 0;

                            // Argument operands of a user-defined macro get an extra first row
                            // with the real device or its tag name. The value row is then pushed
                            // down by one character height.
                            if (!(this.rungElement.GetOperand(iIndex).ArgNoOfUserDefinedMacro == -1))
                            {
                                Rectangle rectFirstRowArea = needToDisplayRect(0);
                                graphicsObject.FillRectangle(_backColorBrush, rectFirstRowArea);

                                // The first row reads the operand from the view's own element
                                // field, not from the rungElement parameter, and shows the real
                                // device the argument maps to.
                                string monitoredStringFirstRow = this.rungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice;

                                // A tag name replaces the device name only when the preference
                                // asks for tag names and the symbol table gives a non-empty one.
                                if (Preferences.CanShowTagName)
                                {
                                    string sTagString = this.symbolTable.GetTagName(monitoredStringFirstRow);

                                    if (!String.IsNullOrEmpty(sTagString))
                                    {
                                        monitoredStringFirstRow = sTagString;
                                    }
                                }

                                // The device row is coloured with the user-defined macro colour,
                                // which sets it apart from the value row drawn in the monitored
                                // value colour.
                                drawString(rectFirstRowArea, monitoredStringFirstRow, Preferences.UserDefinedMacroColor);

                                // Pushing the value row down by one character height less one
                                // keeps it just below the device row, since both boxes come from
                                // the same layout.
                                startH = (int)Preferences.AvrageCharacterHeight - 1;
                            }

                            // The value row is filled and then drawn, so a shorter new value fully
                            // replaces a longer old one.
                            Rectangle rectToDisplayValue = needToDisplayRect(startH);
                            graphicsObject.FillRectangle(_backColorBrush, rectToDisplayValue);
                            drawString(rectToDisplayValue, sValue, Preferences.MonitoredValueColor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true whenever not drawing everything, which tells the caller to skip the full
        /// coil redraw. In that case only the values of modified, uncommented elements are
        /// repainted.
        /// </summary>
        public bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            // DrawAll false marks a partial refresh; only here are values drawn outside the full
            // draw.
            if (!GlobalObjects.DrawAll)
            {
                // A commented rung or an unmodified element gets nothing repainted, but the method
                // still returns true so the caller skips the full redraw too.
                if (!isRungCommented && rungElement.IsModified)
                {
                    // In editor modes other than these three, a partial refresh draws no values at
                    // all, matching the full draw.
                    switch (editorMode)
                    {
                        case EnumEditorMode.Edit:
                        case EnumEditorMode.Drawing:
                        case EnumEditorMode.Simulation:
                            // The value area sits below the comment lines, so the point is shifted
                            // by comment lines times the character height, the same offset the
                            // full draw uses.
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
                            // drawAll is passed as true, although MonitorSimulateCoil does not
                            // read it.
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft, true);
                            break;
                    }
                }
                return true;
            }
            // A full draw is needed: DrawMacroInstructionCoil goes on to draw the comments, the
            // values and the coil.
            return false;
        }

        /// <summary>
        /// The coil, comments and values are drawn first. The symbol is then placed below both the
        /// comment lines and the coil body, from the same upper left point.
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
            //Upper left point of the rungelement
            Point upperLeftPointOfRungElement = GetUpperLeftPoint(RungElement, startPoint);
            // The symbol goes below the comment lines and the coil body, hence both offsets.
            Point upperLeftPoint = new Point(upperLeftPointOfRungElement.X, (int)(upperLeftPointOfRungElement.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
            //Draw the symbol
            DisplaySymbol(graphicsObject, RungElement, new Point(upperLeftPoint.X, (int)(upperLeftPoint.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight))));
        }

        /// <summary>
        /// Draws the operand comments, the live values and the coil outline, in that order. Nothing
        /// is drawn here when only modified values need refreshing.
        /// </summary>
        protected void DrawMacroInstructionCoil(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // The element's upper left point is found once here, and every offset below is added
            // to it.
            Point upperLeftPointOfRungElement = GetUpperLeftPoint(RungElement, startPoint);

            // A partial refresh has already repainted what it needs, so returning keeps the
            // comments and the coil from being drawn again.
            if (DisplayModifiedValues(graphicsObject, upperLeftPointOfRungElement, isRungCommented))
            {
                return;
            }

            int iNoOfOperands = RungElement.GetNoOfOperands();

            // Each operand's comments go in its own coil column, iIndex coil widths from the
            // element's left edge, at the top of the comment area.
            Action<int> drawOperand = (iIndex) =>
                {
                    // With no argument comments the offset stays zero, so the operand's own
                    // comment fills the comment area from its top.
                    int comentHeightOffset = 0;
                    bool isShowMinorLabel = false;

                    // When argument comments are shown, the comment area is split in half. The
                    // real device's comment goes in the top half and the operand's own comment in
                    // the bottom half.
                    if (WindLDROptions.WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(this.ProgramID))
                    {
                        comentHeightOffset = WindLDROptions.WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(this.ProgramID) * (int)WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                        isShowMinorLabel = true;
                    }

                    // The real device's comment is drawn in the top half only for operands that
                    // IsConvertFromAxxxToRealDeviceForUserDefinedMacro accepts; other operands
                    // leave the top half empty.
                    if (isShowMinorLabel && this.IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                    {
                        // The real device's comment is drawn in the user-defined macro colour,
                        // setting it apart from the operand's own comment below.
                        string majorLabel =  symbolTable.GetComment(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice);
                        DisplayComment(graphicsObject, RungElement, new Point((int)(upperLeftPointOfRungElement.X + iIndex * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth), upperLeftPointOfRungElement.Y), majorLabel, WindLDROptions.WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                    }

                    // The operand's own comment is looked up by its allocation number, which
                    // inside a macro body is the argument placeholder.
                    string minorLabel = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                    DisplayComment(graphicsObject, RungElement, new Point((int)(upperLeftPointOfRungElement.X + iIndex * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth), upperLeftPointOfRungElement.Y + comentHeightOffset), minorLabel);
                };
            // Comments are drawn for operands in index order; operands past the rail limit are
            // skipped below while their values still wrap onto further rows.
            for (int iIndex = 0; iIndex < iNoOfOperands; iIndex++)
            {
                // This matches the RPRColumnNo - 1 coils-per-row limit used when wrapping values.
                if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed &&
                    iIndex >= (WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1))
                {
                    //No need to draw the comment if the operand cannot be displayed in the current page width
                    continue;
                }

                drawOperand(iIndex);
            }

            // The point moves down past the comment lines by the same offset DisplayModifiedValues
            // applies, so a full draw and a partial refresh put the values in the same place.
            upperLeftPointOfRungElement = new Point(upperLeftPointOfRungElement.X, (int)(upperLeftPointOfRungElement.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));

            // A commented rung shows no live values, but its coil outline is still drawn below.
            if (!isRungCommented)
            {
                // Values are shown only in Edit, Drawing and Simulation modes; any other mode
                // draws just the comments and the coil.
                switch (editorMode)
                {
                    case EnumEditorMode.Edit:
                    case EnumEditorMode.Drawing:
                    case EnumEditorMode.Simulation:
                        MonitorSimulateCoil(RungElement, graphicsObject, upperLeftPointOfRungElement, true);
                        break;

                }
            }
            // The coil outline is drawn last, after the comments and value rows, from the point
            // below the comment lines.
            DrawCoil(RungElement, graphicsObject, upperLeftPointOfRungElement);
        }
    }
}
