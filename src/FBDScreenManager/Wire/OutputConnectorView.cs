/*
 * Draws an output connector as a horizontal line at the top of its rectangle that extends half a
 * block offset past the right edge, adding a circle for an inverted output. The colour comes from
 * GetBrushes for the connector, the width is the caller's width scaled by DpiX / 96, and the pen
 * is disposed after drawing.
 */
using FBCommonInterfaces;
using Globals.FBD;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FBDScreenManager.Wire
{
    internal class OutputConnectorView : DrawingView
    {
        IFBConnector connector;
        public OutputConnectorView(IFBConnector connector) : base(connector)
        {
            this.connector = connector;
        }

        public override void Draw(FBDGraphicsSettings gs, float drawingLineWidthOfConnenctor)
        {
            DrawOutputLine(gs, drawingLineWidthOfConnenctor);
        }

        private void DrawOutputLine(FBDGraphicsSettings gs, float drawingLineWidthOfConnenctor)
        {
            Graphics graphicsObject = gs.Graphics;
            Rectangle jRectString = connector.ConnectorRectangle;
            Pen outputLine = new Pen(gs.GetBrushes(connector))
            {
                DashStyle = DashStyle.Solid,
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                Width = GetLineWidth(gs, drawingLineWidthOfConnenctor)
            };

            if (connector.IsInverted)
            {
                graphicsObject.DrawEllipse(outputLine, jRectString.X, jRectString.Y - jRectString.Height / 2, jRectString.Width, jRectString.Height);
                // When inverted, the circle covers the rectangle's width, so the line starts at
                // the right edge instead of the left.
                graphicsObject.DrawLine(outputLine, jRectString.Right, jRectString.Top, jRectString.Right + ScreenConstants.BlockOffset / 2, jRectString.Top);
            }
            else
            {
                graphicsObject.DrawLine(outputLine, jRectString.Left, jRectString.Top, jRectString.Right + ScreenConstants.BlockOffset / 2, jRectString.Top);
            }
            outputLine.Dispose();
        }

        private float GetLineWidth(FBDGraphicsSettings gs, float drawingLineWidthOfConnenctor)
        {
            // At 120 DPI a width of 2 becomes 2.5.
            return drawingLineWidthOfConnenctor * gs.Graphics.DpiX / 96f;
        }
    }
}
