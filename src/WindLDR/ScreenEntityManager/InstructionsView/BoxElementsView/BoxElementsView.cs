/*
 * Draws a box-style ladder instruction. It puts one short input stub per input row on the left and
 * one output stub on the right at the top row. A rectangle between the stubs is tall enough to
 * span every input row, and the instruction's mnemonic goes inside it. Draw turns the rung start
 * point into an upper-left corner below the comment area and passes it to DrawCoil, which reads
 * all sizes from the shared ladder preferences. Layout math stays in unscaled units, and each
 * coordinate is multiplied by GetDPIRatio only when a Point or Rectangle is built.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.BoxElementsView
{
    public class BoxElementsView : InstructionView
    {
        #region Constructors

        /// <summary>
        /// Leaves RungElement unset, so a derived view such as LabelReturnView must assign it in
        /// its own constructor before Draw is called.
        /// </summary>
        public BoxElementsView()
        {
        }

        public BoxElementsView(RungElement boxElementsInstruction)
        {
            RungElement = boxElementsInstruction;
        }

        #endregion

        #region Methods

        public override void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            //Parenthesis - Coil border
            var coilBorderTiltLength = System.Math.Max(3, (int)WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);//Initial tilt of 1/2 of the linewidth + 2px due to the curvature effect
            // Horizontal inset passed with the mnemonic: the stub length plus half the line width
            // plus 3, truncated to an int.
            var lineWidthOffset = (int)(coilBorderTiltLength + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
            //Coil height
            var coilHeight = (int)System.Math.Ceiling(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

            //Height of the vertical line = 
            //RightmostPoingDistanceBetweenBoxEleRungEleRows + _coilHeight(height of horizontal block adjacent to instruction's box) + (Rung Element Height) 
            var rungHeight = (int)((rungElement.GetStartPosition(rungElement.GetNoOfInputPositions()).Y - rungElement.GetStartPosition(0).Y) * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID));

            using (Pen linePen = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                Point startPoint, endPoint;

                #region Initialize pen

                linePen.DashStyle = DashStyle.Solid;
                linePen.StartCap = linePen.EndCap = LineCap.Square;
                // Pen width follows the line-width preference, scaled by the device's
                // horizontal-to-vertical DPI ratio.
                linePen.Width = WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

                #endregion

                //LEFT PARENTHESIS
                //TOP-HORIZTONAL TRAILING LINE(Inclination)
                for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
                {
                    // Each input stub sits half a coil height below the top plus its row's offset.
                    // For example, CoilHeight 20 and a row one element (40) below row 0 put it at
                    // upperLeft.Y + 10 + 40 = upperLeft.Y + 50.
                    startPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHeight + (rungElement.GetStartPosition(i).Y - rungElement.GetStartPosition(0).Y) * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID)) * GetDPIRatio(graphicsObject)));
                    endPoint = new Point((int)((upperLeft.X + coilBorderTiltLength) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHeight + (rungElement.GetStartPosition(i).Y - rungElement.GetStartPosition(0).Y) * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID)) * GetDPIRatio(graphicsObject)));
                    graphicsObject.DrawLine(linePen, startPoint, endPoint);
                }

                //RIGHT PARENTHESIS
                startPoint = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - coilBorderTiltLength) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHeight) * GetDPIRatio(graphicsObject)));
                // There is a single output stub, on the first row only; it ends one pixel further
                // right when the line width is exactly 1.
                endPoint = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHeight) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(linePen, startPoint, endPoint);

                //BOTTOM-HORIZTONAL TRAILING LINE(Inclination)
                var bottomLineY = (int)(upperLeft.Y + rungHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + 2 * WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                // Skips the rectangle and any simulation fill when the bottom edge would be at or
                // above 0, meaning the whole box lies above the drawing origin.
                if (bottomLineY > 0)
                {
                    var boxLeftX = (int)((upperLeft.X + coilBorderTiltLength) * GetDPIRatio(graphicsObject));
                    var boxTopY = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                    // The box runs from tilt inside the left cell edge to tilt inside the right
                    // one, so X 0, tilt 3 and CoilWidth 60 give left 3 and width 54. Its bottom is
                    // one coil height plus two line widths below the last row offset.
                    var boxRect = new Rectangle(boxLeftX, boxTopY,
                        ((int)((upperLeft.X - coilBorderTiltLength + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject))) - boxLeftX, ((int)(bottomLineY * GetDPIRatio(graphicsObject))) - boxTopY);

                    graphicsObject.DrawRectangle(linePen, boxRect);
                    // In simulation mode, an element that cannot be simulated has its box filled
                    // with the unsupported-state brush, painted after the outline. The brush is
                    // disposed straight after.
                    if (EditorMode == EnumEditorMode.Simulation && !rungElement.SimulationSupported)
                    {
                        using (Brush simulationBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.SimulationUnsupported))
                        {
                            graphicsObject.FillRectangle(simulationBrush, boxRect);
                        }
                    }
                }

                //Display the name of the Instruction(MOV , ADD , SUB) in the center of the box
                DisplayCoilName(graphicsObject, new Point(upperLeft.X + lineWidthOffset, upperLeft.Y),rungElement.GetMnemonicSymbol());
            }
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            var upperLeft = GetUpperLeftPoint(RungElement, startPoint);
            // Pushes the coil down by the per-coil comment line count times the average character
            // height, leaving that many text lines above the box.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            DrawCoil(RungElement, graphicsObject, upperLeft);
        }

        #endregion
    }
}
