/*
 * Renders an output coil on a ladder rung: operand comments on top, the coil below them, and the
 * operand symbol underneath. Draw lays out one comment column per operand, then moves the origin
 * down past the reserved comment lines. In online-edit, simulation and monitor modes it paints the
 * force mark and the live-state fill before DrawCoil strokes the outline over them. Sizes come
 * from the shared ladder preferences and each point is scaled by GetDPIRatio, so DrawCoil and
 * MonitorSimulateCoil get the same circle bounds for one origin.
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
    internal class OutputView : SingleInputElementView
    {
        public OutputView(Output a_Output)
        {
            RungElement = a_Output;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point l_ptUpperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Draws the comments of one operand in its own column; the column X is origin X plus
            // index times CoilWidth, so with CoilWidth 30 operand 2 starts at X+60.
            Action<int> displayCoilCommentAction = (iIndex) =>
            {
                int currentCommentPosition = 0;
                bool bDisplayInfo = false;

                // When argument comments of the user macro are shown, the I/O comment moves down
                // by half the comment lines, e.g. 2 half lines at character height 12 put it 24
                // lower, even when no real-device comment is drawn above it.
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    currentCommentPosition = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    bDisplayInfo = true;
                }

                if (bDisplayInfo)
                {
                    // The real-device comment takes the top line in UserDefinedMacroColor and is
                    // looked up through the tag name of ArgNoOfUmacroRealDevice, not through the
                    // operand's own allocation number.
                    if (IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                    {
                        string l_sRealDeviceComment = symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                        DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), l_ptUpperLeft.Y), l_sRealDeviceComment, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                    }
                }
                string l_sIOComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), l_ptUpperLeft.Y + currentCommentPosition), l_sIOComment);
            };

            // With IsRPRFixed, only operands whose index is below RPRColumnNo - 1 get comments:
            // RPRColumnNo 3 allows indexes 0 and 1, and RPRColumnNo 1 allows none.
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

            // Shifts the origin below the whole comment block; 4 comment lines at height 12 move
            // the coil 48 down, and the product is truncated to int.
            l_ptUpperLeft = new Point(l_ptUpperLeft.X, (int)(l_ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            // Live-state marks are painted only in these three modes and only when the rung is not
            // commented out; any other mode draws just the plain coil.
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

            DisplaySymbol(graphicsObject, RungElement, new Point(l_ptUpperLeft.X, l_ptUpperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));

        }

        /// <summary>
        /// Strokes a left lead, a circle and a right lead across CoilWidth; with CoilWidth 30 they
        /// span X..X+10, X+10..X+20 and X+20..X+30, and integer division gives any remainder to the
        /// right lead (31 gives 10, 10, 11).
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point upperLeft)
        {
            using (Pen coilPen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                coilPen.DashStyle = DashStyle.Solid;
                coilPen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                coilPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                coilPen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * ((float)graphicsObject.DpiX / graphicsObject.DpiY);
                int leftLineLen = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);
                // Both leads sit at the rounded-up half height, so CoilHeight 15 puts them 8 below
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
                    // The size is taken as a difference of scaled edges, not a scaled width, so
                    // the circle's edges round to the same pixels as the lead ends.
                    Size ellipseSize = new Size((int)((upperLeft.X + 2 * leftLineLen) * GetDPIRatio(graphicsObject)) - ellipseUpperLeft.X, (int)(ellipseBottom * GetDPIRatio(graphicsObject)) - ellipseUpperLeft.Y);
                    Rectangle ellipseBounds = new Rectangle(ellipseUpperLeft, ellipseSize);
                    graphicsObject.DrawEllipse(coilPen, ellipseBounds);
                }

                Point rightLineStartPoint = new Point((int)((upperLeft.X + 2 * leftLineLen) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
                // When the truncated LadderLineWidth is 1, the right lead ends one unit past
                // CoilWidth; wider pens end exactly at CoilWidth.
                Point rightLineEndPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + ((int)WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(coilPen, rightLineStartPoint, rightLineEndPoint);
            }
        }

        /// <summary>
        /// Paints the live state inside the same bounds DrawCoil uses for its circle: current value
        /// 0 selects the L pen and brush, and any other value selects the LR ones.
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
                // The pen and brush from the getters are disposed here; the null checks cover a
                // getter throwing before both are assigned.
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
