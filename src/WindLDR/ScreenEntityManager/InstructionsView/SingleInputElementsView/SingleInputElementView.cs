/*
 * Base for single-input coil views that draws the force indicator beside the coil.
 * DrawIOForcedMark clears a small box left of the coil circle with the background color in every
 * branch. Only when force status is 3, forcing is supported, the first operand is an output or
 * internal relay, and the current value at index 1 is nonzero does it draw a circle with a
 * diagonal stroke inside that box.
 */
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView
{
    public class SingleInputElementView : InstructionView
    {
        public SingleInputElementView()
        {
        }

        /// <summary>
        /// Fills from X + sideWidth - height to X + sideWidth - 2, and from Y to Y + height - 2;
        /// CoilWidth 30 and CoilHeight 16 give X+2..X+8 by Y..Y+6, ending 2 units left of the coil
        /// circle and above its lead line.
        /// </summary>
        private void DrawForceRectangle(global::System.Drawing.Graphics graphicsObject, global::System.Drawing.Point startPosition, uint sideWidth, uint height, float dpiRatio)
        {
            using (Brush brushObject = new SolidBrush(GlobalObjects.BackgroundColor))
            {
                int left = (int)((startPosition.X + sideWidth - height) * dpiRatio);
                int top = (int)(startPosition.Y * dpiRatio);
                int width = (int)((startPosition.X + sideWidth - 2) * dpiRatio) - left;
                int heigth = (int)((startPosition.Y - 2 + height) * dpiRatio) - top;
                graphicsObject.FillRectangle(brushObject, left, top, width, heigth);
            }
        }

        public void DrawIOForcedMark(Graphics graphicsObject, Point startPosition)
        {
            uint sideWidth = WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            uint height = WindLDROptionsData.LadderPreferences.CoilHeight / 2;
            // Inset of the diagonal's ends from the box corners: CoilHeight 30 gives height 15,
            // (15 - 2) / 2 = 6, and 6 * 0.293 truncates to 1.
            uint diagonalHeight = (uint)(((height - 2) / 2) * (1 - 0.707));
            float dpi = GetDPIRatio(graphicsObject);
            
            if (GlobalObjects.ForceStatus == 3 && GlobalObjects.IsForceSupported)
            {
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(this.rungElement.GetOperand(0).AllocationNumber);
                if (operandType == EnumOperandTypes.OutputRelay || operandType == EnumOperandTypes.InternalRelays)
                {
                    if (this.rungElement.GetCurrentValue(1) != 0)
                    {
                        this.DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpi);
                        using (Pen forcePen = new Pen(WindLDROptionsData.LadderPreferences.HighlightMonitorColor, 1.0f))
                        {
                            int left = (int)((startPosition.X + sideWidth - height) * dpi);
                            int top = (int)(startPosition.Y * dpi);
                            // One unit is taken off width and height so the outline stays inside
                            // the cleared box.
                            int width = (int)((startPosition.X + sideWidth - 2) * dpi) - left - 1;
                            int heigth = (int)((startPosition.Y - 2 + height) * dpi) - top - 1;
                            graphicsObject.DrawEllipse(forcePen, left, top, width, heigth);

                            left = (int)(((diagonalHeight) + startPosition.X + sideWidth - height) * dpi);
                            top = (int)(((diagonalHeight) + startPosition.Y) * dpi);
                            // Here width and heigth hold the end point's coordinates rather than
                            // sizes; the stroke runs between the box corners, each pulled in by
                            // the inset.
                            width = (int)((-diagonalHeight + startPosition.X + sideWidth - 2) * dpi) - 1;
                            heigth = (int)((-diagonalHeight + startPosition.Y - 2 + height) * dpi) - 1;
                            Point p1 = new Point(left, top);
                            Point p2 = new Point(width, heigth);
                            graphicsObject.DrawLine(forcePen, p1, p2);
                        }
                    }
                    else
                    {
                        //force double off
                        this.DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpi);
                    }
                }
                else
                {
                    //force input
                    this.DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpi);
                }
            }
            else
            {
                this.DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpi);
            }
        }
    }
}
