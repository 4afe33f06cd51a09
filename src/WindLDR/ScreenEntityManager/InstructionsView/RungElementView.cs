/*
 * Draws the text parts of a ladder rung element: tag names, coil names and comments, plus the pens
 * and brushes used in monitor, simulation and online-edit modes. A subclass sets the element,
 * symbol table, tag provider, editor mode and program ID, then overrides Draw. Its Draw computes a
 * start point with GetUpperLeftPoint and calls the Display methods. Those methods scale
 * coordinates by the DPI ratio. They draw with a freshly built font scaled by the page scale when
 * the page scale differs from LadderPreferences.ZoomFactor, and otherwise with the shared
 * ZoomRungFont. Per-program layout values come from LadderPreferences using ProgramID.
 */
using System;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using static WindLDR.Globals.WindLDROptions.WindLDROptionsData;

namespace WindLDR.ScreenEntityManager.InstructionsView
{
    public class RungElementView
    {
        #region Members

        protected ITagProvider tagManager;
        /// <summary>
        /// Public field that is also exposed through SymbolTable. DisplaySymbol and subclasses read
        /// it directly for tag names and comments, so it must be set before drawing when tag names
        /// or comments are shown.
        /// </summary>
        public ISymbolTable symbolTable;
        /// <summary>
        /// Starts as Edit. Only non-Edit modes show user-defined macro real devices, and only
        /// non-Edit modes make the monitor pen and brush helpers return anything.
        /// </summary>
        protected EnumEditorMode editorMode;
        protected IRungElement rungElement;

        #endregion

        #region Constructor

        /// <summary>
        /// Defaults to Edit mode; all other state is left for the caller to assign.
        /// </summary>
        public RungElementView()
        {
            this.editorMode = EnumEditorMode.Edit;
        }

        #endregion

        #region Properties



        public IRungElement RungElement
        {
            get { return rungElement; }
            set { rungElement = value; }
        }

        public ITagProvider TagManager
        {
            get { return tagManager; }
            set { tagManager = value; }
        }

        public ISymbolTable SymbolTable
        {
            get { return symbolTable; }
            set { symbolTable = value; }
        }

        public EnumEditorMode EditorMode
        {
            get { return editorMode; }
            set { editorMode = value; }
        }

        /// <summary>
        /// Passed to the per-program LadderPreferences lookups for element height and comment line
        /// count, so it must match the program being drawn.
        /// </summary>
        public int ProgramID { get; set; }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Horizontal DPI divided by vertical DPI, for example 96/96 = 1.0. The display methods
        /// multiply both x and y coordinates by this value.
        /// </summary>
        public float GetDPIRatio(Graphics graphicsObject)
        {
            return graphicsObject.DpiX / graphicsObject.DpiY;
        }

        /// <summary>
        /// Gets the Upper Left point for the rung element tag names (TAG_NAME_42_CHARS_MAX ex X1, T0.ACC, NOT, etc..)
        /// </summary>
        /// <param name="rungElement">The rung element</param>
        /// <param name="startPoint">The Start position of the element</param>
        /// <returns>Upper left point for the cell tag name</returns>
        public Point GetUpperLeftPoint(IRungElement rungElement, Point startPoint)
        {
            // X is the start point, less one, plus the reference area X, one line width, and the
            // element's column times (coil width + line width). Y is the start point plus the
            // element's row times the rung element height. Example: start (0,0), reference X 20,
            // line width 2, coil width 60, element at column 3, row 1, height 40 gives X =
            // -1+20+2+3*62 = 207 and Y = 40.
            return new Point((int)(startPoint.X - 1 +
                                  LadderPreferences.GetReferenceArea().X +
                                  LadderPreferences.LadderLineWidth +
                                  (rungElement.GetStartPosition(0).X * (LadderPreferences.CoilWidth + LadderPreferences.LadderLineWidth))),
                             (int)(startPoint.Y +
                                  (rungElement.GetStartPosition(0).Y * LadderPreferences.GetRungElementHeight(this.ProgramID)))
                             );
        }

        #endregion  // END Helper Methods

        #region Coil Drawing Methods
        /// <summary>
        /// Empty in the base class, so an element view that does not override it draws nothing.
        /// </summary>
        public virtual void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {

        }

        /// <summary>
        /// Displays the comment.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="upperLeft">The upper left.</param>
        public void DisplayComment(Graphics graphicsObject, IRungElement rungElement, Point upperLeft, string comment)
        {
            // Same as the full overload, using the tag color.
            DisplayComment(graphicsObject, rungElement, upperLeft, comment, LadderPreferences.TagColor);
        }

        public void DisplayComment(Graphics graphicsObject, IRungElement rungElement, Point upperLeft, string comment, Color drawColor)
        {
            //Position: (upper left corner)
            //  x pos = x coordinates for left edge of coil
            //  y pos = y coordinates for top of coil
            //
            if (LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) <= 0)
            {
                // When the program allows zero or fewer comment lines per coil, no comment is
                // drawn at all.
                return; // Skip display comment
            }

            // A null comment becomes an empty string, so DrawString always receives a string.
            comment = comment ?? string.Empty;   // Makes sure we have a string
            using (var stringFormat = new StringFormat())
            using (Brush drawBrush = new SolidBrush(drawColor))
            {
                // NoClip lets text that is longer than the rectangle spill past it instead of
                // being cut off.
                stringFormat.FormatFlags = StringFormatFlags.NoClip;

                // add left line width and its own 1 dot or line width (max (2u, LineWidth / 2))
                int xPosComment = (int)(upperLeft.X + Math.Max(2u, LadderPreferences.LadderLineWidth / 2) * GetDPIRatio(graphicsObject));
                // X starts past the left line by at least 2 units (half the line width when that
                // is larger), scaled by the DPI ratio; Y is the upper-left Y scaled the same way.
                int yPosComment = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));

                // Width runs to the coil's right edge less one line width. Height uses the
                // CommentLinesPerCoil property rather than the per-program lookup above. Example
                // with ratio 1, upperLeft (100,50), line width 2, coil width 60: x = 102 and width
                // = 100+60-2-102 = 56.
                Rectangle drawRectangle = new Rectangle(
                                                        xPosComment,
                                                        yPosComment,
                                                        (int)((upperLeft.X + LadderPreferences.CoilWidth - LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject)) - xPosComment,
                                                        (int)((upperLeft.Y + LadderPreferences.CommentLinesPerCoil * LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - yPosComment
                                                       );

                var coilComment = comment;

                // A page scale that differs from the zoom factor gets a font built from RungFont
                // and multiplied by the page scale; otherwise the shared ZoomRungFont is used.
                if (graphicsObject.PageScale != LadderPreferences.ZoomFactor)
                {
                    // This font is created per call and disposed by the using block right after
                    // drawing.
                    using (var printRungFont = new Font(LadderPreferences.RungFont.FontFamily, LadderPreferences.RungFont.Size * graphicsObject.PageScale, LadderPreferences.RungFont.Style))
                    {
                        graphicsObject.DrawString(coilComment, printRungFont, drawBrush, drawRectangle, stringFormat);
                    }
                }
                else
                {
                    graphicsObject.DrawString(coilComment, LadderPreferences.ZoomRungFont, drawBrush, drawRectangle, stringFormat);
                }
            }
        }

        public virtual void DisplaySymbol(Graphics graphicsObject, IRungElement rungElement, Point upperLeft)
        {
            if (rungElement.GetNoOfInputPositions() > 0)
            {
                using (var stringFormat = new StringFormat())
                using (Brush brush = new SolidBrush(LadderPreferences.TagColor))
                using (Brush highlightBrush = new SolidBrush(LadderPreferences.UserDefinedMacroColor))
                using (var printRungFont = new Font(LadderPreferences.RungFont.FontFamily, LadderPreferences.RungFont.Size * graphicsObject.PageScale, LadderPreferences.RungFont.Style))
                {
                    // Helper shared by both lines: it measures the string with the same font it
                    // will draw with, centers it across the coil width, and moves it down by whole
                    // character heights.
                    var displayTagName = new Action<string, int, Brush>((argString, argOffsetLine, argBrush) => {
                        //Position: (upper left corner)
                        //  x pos = x coordinates for left edge of coil
                        //  y pos = y coordinates for top of coil
                        //
                        stringFormat.FormatFlags = StringFormatFlags.NoClip;
                        SizeF stringSize;
                        if (graphicsObject.PageScale != LadderPreferences.ZoomFactor)
                        {
                            stringSize = graphicsObject.MeasureString(argString, printRungFont);
                        }
                        else
                        {
                            stringSize = graphicsObject.MeasureString(argString, LadderPreferences.ZoomRungFont);
                        }

                        // The upperLeft.X terms cancel, leaving (CoilWidth*ratio - text width)/2.
                        // Example: coil 60, ratio 1, text width 20 gives an offset of 20. Text
                        // wider than the coil gives a negative offset, shifting it left.
                        var symbolXStartPoints = (int)(((upperLeft.X + LadderPreferences.CoilWidth - upperLeft.X) * GetDPIRatio(graphicsObject) - stringSize.Width) / 2);
                        var stringDisplayArea = new Rectangle(
                                                              (int)(upperLeft.X * GetDPIRatio(graphicsObject) + symbolXStartPoints),
                                                              (int)(upperLeft.Y * GetDPIRatio(graphicsObject)),
                                                              (int)(upperLeft.X + LadderPreferences.CoilWidth),
                                                              (int)(upperLeft.Y + LadderPreferences.AvrageCharacterHeight));

                        // An offset line of 0 keeps the first line; 1 moves down one average
                        // character height for the real-device line.
                        stringDisplayArea.Y += (int)LadderPreferences.AvrageCharacterHeight * argOffsetLine;

                        if (graphicsObject.PageScale != LadderPreferences.ZoomFactor)
                        {
                            graphicsObject.DrawString(argString, printRungFont, argBrush, stringDisplayArea, stringFormat);
                        }
                        else
                        {
                            graphicsObject.DrawString(argString, LadderPreferences.ZoomRungFont, argBrush, stringDisplayArea, stringFormat);
                        }
                    });

                    // Only operand 0 is displayed, whatever the element's operand count.
                    var deviceAllocationNumber = rungElement.GetOperand(0).AllocationNumber;
                    string tagName = string.Empty;
                    // With tag names enabled, the symbol table supplies the name for the
                    // allocation number.
                    if (LadderPreferences.CanShowTagName)
                    {
                        tagName = this.symbolTable.GetTagName(deviceAllocationNumber);
                    }
                    else
                    {
                        tagName = deviceAllocationNumber;
                        // When raw allocation numbers are shown, one whose first character is "U"
                        // is shown as blank.
                        if (!string.IsNullOrEmpty(tagName) && tagName.Substring(0, 1).Equals("U"))
                        {
                            tagName = string.Empty;
                        }
                    }

                    displayTagName(tagName, 0, brush);
                    // This check reads the view's own rungElement field, not the rungElement
                    // parameter used above.
                    if (this.EditorMode != EnumEditorMode.Edit && this.rungElement.GetOperand(0).ArgNoOfUserDefinedMacro != -1)
                    {
                        // For user-defined Macro, displays the real device tag name for Axxx device
                        var realDevice = this.rungElement.GetOperand(0).ArgNoOfUmacroRealDevice;
                        if (LadderPreferences.CanShowTagName)
                        {
                            string realDeviceTagName = this.symbolTable.GetTagName(realDevice);
                            // Without a non-empty tag name, the raw real-device value is shown
                            // instead.
                            if (!string.IsNullOrEmpty(realDeviceTagName))
                            {
                                realDevice = realDeviceTagName;
                            }
                        }

                        displayTagName(realDevice, 1, highlightBrush);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a single, non-wrapping line starting one ladder line width below the display
        /// point, in the coil name color unless another color is given.
        /// </summary>
        public virtual void DisplayCoilName(Graphics graphicsObject, Point displayPoint, string drawString, Color? drawColor = null)
        {
            var left = displayPoint.X;
            var top = (int)(displayPoint.Y + LadderPreferences.LadderLineWidth); 
            // A point with a negative left or top is skipped rather than drawn.
            if (left < 0 || top < 0) return;
            Rectangle drawRectangle = new Rectangle(left, top, (int)LadderPreferences.CoilWidth, (int)LadderPreferences.AvrageCharacterHeight);

            if (!drawColor.HasValue)
            {
                drawColor = LadderPreferences.CoilNameColor;
            }
            using (var stringFormat = new StringFormat())
            using (Brush drawBrush = new SolidBrush(drawColor.Value))
            using (var printRungFont = new Font(LadderPreferences.RungFont.FontFamily, LadderPreferences.RungFont.Size * graphicsObject.PageScale, LadderPreferences.RungFont.Style))
            {
                // One line: a name wider than the coil (CC>= C0001) runs on instead of wrapping out of its line.
                stringFormat.FormatFlags = StringFormatFlags.NoClip | StringFormatFlags.NoWrap;
                if (graphicsObject.PageScale != LadderPreferences.ZoomFactor)
                {
                    graphicsObject.DrawString(drawString, printRungFont, drawBrush, drawRectangle, stringFormat);
                }
                else
                {
                    graphicsObject.DrawString(drawString, LadderPreferences.ZoomRungFont, drawBrush, drawRectangle, stringFormat);
                }
            }
        }

        /// <summary>
        /// The left and top terms cancel, so the rectangle is CoilWidth wide and
        /// AvrageCharacterHeight tall, placed one line width below the display point. The default
        /// color is the tag color.
        /// </summary>
        public virtual void DisplayTagName(Graphics graphicsObject, Point displayPoint, string drawString, Color? drawColor = null)
        {
            //Center text string horizontal and vertical with box (no-clip)
            //Displays at upper left corner of box.
            var left = displayPoint.X;
            var top = (int)(displayPoint.Y + LadderPreferences.LadderLineWidth);
            // A point with a negative left or top is skipped rather than drawn.
            if (left < 0 || top < 0) return;
            Rectangle drawRectangle = new Rectangle(left, top,
                (int)(displayPoint.X + LadderPreferences.CoilWidth - left),
                (int)(displayPoint.Y + LadderPreferences.LadderLineWidth + LadderPreferences.AvrageCharacterHeight - top));

            if (!drawColor.HasValue)
            {
                drawColor = LadderPreferences.TagColor;
            }
            using (var stringFormat = new StringFormat())
            using (Brush drawBrush = new SolidBrush(drawColor.Value))
            using (var printRungFont = new Font(LadderPreferences.RungFont.FontFamily, LadderPreferences.RungFont.Size * graphicsObject.PageScale, LadderPreferences.RungFont.Style))
            {
                // Wrapping is still allowed here, unlike DisplayCoilName, so a long tag can break
                // onto more lines.
                stringFormat.FormatFlags = StringFormatFlags.NoClip;
                if (graphicsObject.PageScale != LadderPreferences.ZoomFactor)
                {
                    graphicsObject.DrawString(drawString, printRungFont, drawBrush, drawRectangle, stringFormat);
                }
                else
                {
                    graphicsObject.DrawString(drawString, LadderPreferences.ZoomRungFont, drawBrush, drawRectangle, stringFormat);
                }
            }
        }

        #endregion

        #region Monitor & Simulate


        /// <summary>
        /// In Monitor, Simulation and OnlineEdit, the On and Off states both give a
        /// ladder-line-colored pen; any other state or mode returns null. Each call creates a new
        /// Pen that the caller must dispose.
        /// </summary>
        public Pen GetMonitorSimulationPen(EnumMonitorSimulationCoilState monitorSimulationCoilState)
        {
            switch (editorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.Simulation:
                case EnumEditorMode.OnlineEdit:
                    {
                        switch (monitorSimulationCoilState)
                        {
                            case EnumMonitorSimulationCoilState.On:
                                return new Pen(LadderPreferences.LadderLineColor);
                            case EnumMonitorSimulationCoilState.Off:
                                return new Pen(LadderPreferences.LadderLineColor);
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// On gives the highlight color for the current mode and Off gives the background color.
        /// Simulation alone maps ON_CONNECTOR_ONLY to gray. Every other state, and Edit mode,
        /// returns null. Each returned brush is new and belongs to the caller.
        /// </summary>
        public Brush GetMonitorSimulationBrush(EnumMonitorSimulationCoilState monitorSimulationCoilState)
        {
            switch (editorMode)
            {
                case EnumEditorMode.Monitor:
                    {
                        switch (monitorSimulationCoilState)
                        {
                            case EnumMonitorSimulationCoilState.On:
                                return new SolidBrush(LadderPreferences.HighlightMonitorColor);
                            case EnumMonitorSimulationCoilState.Off:
                                return new SolidBrush(GlobalObjects.BackgroundColor);
                            default:
                                break;
                        }
                    }
                    break;
                case EnumEditorMode.Simulation:
                    {
                        switch (monitorSimulationCoilState)
                        {
                            case EnumMonitorSimulationCoilState.On:
                                return new SolidBrush(LadderPreferences.HighlightSimulationColor);
                            case EnumMonitorSimulationCoilState.Off:
                                return new SolidBrush(GlobalObjects.BackgroundColor);
                            case EnumMonitorSimulationCoilState.ON_CONNECTOR_ONLY:
                                return new SolidBrush(Color.Gray);
                            default:
                                break;
                        }
                    }
                    break;
                case EnumEditorMode.OnlineEdit:
                    {
                        switch (monitorSimulationCoilState)
                        {
                            case EnumMonitorSimulationCoilState.On:
                                return new SolidBrush(LadderPreferences.HighlightOnlineEditColor);
                            case EnumMonitorSimulationCoilState.Off:
                                return new SolidBrush(GlobalObjects.BackgroundColor);
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// True only when the operand is a device field and its allocation number is classified as
        /// an Argument operand type.
        /// </summary>
        protected bool IsDeviceArugmentOfUserDefinedMacro(OperandStruct operand)
        {
            return operand.EnumOperandFieldType == EnumOperandFieldType.Device &&
                    GlobalFunctions.GetOperandType(operand.AllocationNumber) == EnumOperandTypes.Argument
                    ? true : false;
        }

        protected string GetDeviceArgumetOfUserDefinedMacro(int argNumber)
        {
            // Builds "A" followed by the number, for example "A5" for 5, then passes it through
            // the allocation-number formatter.
            return GlobalFunctions.ConvertStringIntoAllocationNumberFormat(string.Format("A{0}", argNumber));
        }

        protected bool IsConvertFromAxxxToRealDeviceForUserDefinedMacro(OperandStruct operand)
        {
            // False in Edit mode even for macro devices, so the real device is only substituted in
            // the other editor modes.
            return this.EditorMode != EnumEditorMode.Edit &&
                   operand.ArgNoOfUserDefinedMacro != -1; // -1 Not a UMAC device
        }
    }
}
