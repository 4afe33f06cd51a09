/*
 * Renders a set coil: operand comments on top, the coil below them, and the operand symbol
 * underneath, with the letter S drawn inside the circle. Draw places one comment column per
 * operand, then moves the origin past the comment lines. In online-edit, simulation and monitor
 * modes the force mark and live-state fill are painted before DrawCoil, so the outline and letter
 * stay on top. Each point is scaled by GetDPIRatio, so DrawCoil and MonitorSimulateCoil agree on
 * the circle bounds for one origin.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView
{
    /// <summary>
    /// View of Set 
    /// </summary>
    internal class SetView : SingleInputElementView
    {
        public SetView(Set set)
        {
            RungElement = set;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point l_ptUpperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Draws one operand's comments in its column; the column X is origin X plus index
            // times CoilWidth, so index 2 with CoilWidth 30 starts at X+60.
            Action<int> displayCoilCommentAction = (iIndex) =>
            {
                int currentCommentPosition = 0;
                bool bDisplayInfo = false;

                // Showing user macro argument comments pushes the I/O comment down by half the
                // comment lines, e.g. 2 half lines at height 12 give 24, even when no real-device
                // comment is drawn above.
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    currentCommentPosition = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    bDisplayInfo = true;
                }

                if (bDisplayInfo)
                {
                    // The real-device comment is looked up via the tag name of
                    // ArgNoOfUmacroRealDevice and drawn on the top line in UserDefinedMacroColor.
                    if (IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                    {
                        string l_sRealDeviceComment = symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                        DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), l_ptUpperLeft.Y), l_sRealDeviceComment, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                    }
                }
                string l_sIOComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), l_ptUpperLeft.Y + currentCommentPosition), l_sIOComment);
            };
            // With IsRPRFixed, comments are drawn only for indexes below RPRColumnNo - 1;
            // RPRColumnNo 3 keeps indexes 0 and 1, and RPRColumnNo 1 keeps none.
            for (int iIndex = 0; iIndex < RungElement.GetNoOfOperands(); iIndex++)
            {
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (iIndex < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        displayCoilCommentAction(iIndex);
                    }
                }
                else
                {
                    displayCoilCommentAction(iIndex);
                }
            }
            // Shifts the origin below the comment block; 4 comment lines at height 12 move it 48
            // down, truncated to int.
            l_ptUpperLeft = new Point(l_ptUpperLeft.X, (int)(l_ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            // Force and live-state marks appear only in these three modes and only for a rung that
            // is not commented out.
            switch (editorMode)
            {
                case EnumEditorMode.OnlineEdit:
                case EnumEditorMode.Simulation:
                case EnumEditorMode.Monitor:
                    if (!isRungCommented)
                    {
                        DrawIOForcedMark(graphicsObject, l_ptUpperLeft);
                        MonitorSimulateCoil(graphicsObject, l_ptUpperLeft);
                    }
                    break;
            }

            DrawCoil(graphicsObject, l_ptUpperLeft);

            // The operand symbol goes directly beneath the coil, CoilHeight below the shifted
            // origin.
            DisplaySymbol(graphicsObject, RungElement, new Point(l_ptUpperLeft.X, l_ptUpperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        /// <summary>
        /// Draws left lead, circle and right lead in thirds of CoilWidth, then writes S; CoilWidth
        /// 31 gives thirds of 10, so the right lead spans 11.
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point upperLeft)
        {
            using (Pen coilPen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                coilPen.DashStyle = DashStyle.Solid;
                coilPen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                coilPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                // DpiX/DpiY scaling leaves the pen at the preference width when both resolutions
                // are equal.
                coilPen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * ((float)graphicsObject.DpiX / graphicsObject.DpiY);
                int leftLineLen = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);
                // The leads run at the rounded-up half height: CoilHeight 15 places them 8 below
                // the top.
                int height = (int)(Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0));
                Point leftLineStartPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
                Point leftLineEndPoint = new Point((int)((upperLeft.X + leftLineLen) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(coilPen, leftLineStartPoint, leftLineEndPoint);

                //The circle will be hidden by LR and force mark, if LBS is 0 and force mark exists
                int ellipseBottom = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight);
                if (ellipseBottom > 0)
                {
                    Point ellipseUpperLeft = new Point((int)((upperLeft.X + leftLineLen) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                    // Sizes come from differences of scaled edges, so the circle meets the lead
                    // ends on the same rounded pixels.
                    Size ellipseSize = new Size((int)((upperLeft.X + 2 * leftLineLen) * GetDPIRatio(graphicsObject)) - ellipseUpperLeft.X, (int)(ellipseBottom * GetDPIRatio(graphicsObject)) - ellipseUpperLeft.Y);
                    Rectangle ellipseBounds = new Rectangle(ellipseUpperLeft, ellipseSize);
                    graphicsObject.DrawEllipse(coilPen, ellipseBounds);
                }

                Point rightLineStartPoint = new Point((int)((upperLeft.X + 2 * leftLineLen) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
                // A truncated LadderLineWidth of 1 makes the right lead end one unit past
                // CoilWidth; wider pens stop at CoilWidth.
                Point rightLineEndPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + ((int)WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(coilPen, rightLineStartPoint, rightLineEndPoint);
                // The letter position is given in layout units without the DPI ratio applied here:
                // CoilWidth 30 and average character width 9 give X + 15 - 3 = X+12, inside the
                // circle.
                DisplayCoilName(graphicsObject, new Point((int)(upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth / 2 - WindLDROptionsData.LadderPreferences.AvrageCharacterWidth / 3.0), upperLeft.Y), "S");
            }
        }

        /// <summary>
        /// Paints the live state within the bounds DrawCoil gives its circle; current value 0
        /// selects the L pen and brush, and any nonzero value the LR ones.
        /// </summary>
        public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft)
        {
            Pen coilPen = null;
            Brush brush = null;

            try
            {
                if (RungElement.GetCurrentValue(0) == 0)
                {
                    coilPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.L);
                    brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.L);
                }
                else
                {
                    coilPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.LR);
                    brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.LR);
                }
                int leftLineLen = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                int left = (int)((upperLeft.X + leftLineLen) * GetDPIRatio(graphicsObject));
                int top = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                int width = (int)((upperLeft.X + 2 * leftLineLen) * GetDPIRatio(graphicsObject)) - left;
                int height = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - top;

                Rectangle coilBounds = new Rectangle(left, top, width, height);
                graphicsObject.FillEllipse(brush, coilBounds);
                graphicsObject.DrawEllipse(coilPen, coilBounds);
            }
            finally
            {
                // The pen and brush from the getters are disposed here; the null checks handle a
                // getter throwing before both are set.
                if (coilPen != null)
                {
                    coilPen.Dispose();
                }
                if (brush != null)
                {
                    brush.Dispose();
                }
            }
        }
    }
}
