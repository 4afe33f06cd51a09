/*
 * Draws an input connector as a horizontal line along the top edge of its rectangle, with a small
 * circle for an inverted input, in the colour GetBrushes picks for the connector. The width is the
 * caller's width scaled by screen DPI, and the pen is disposed after each draw.
 */
using FBCommonInterfaces;
using Globals.FBD;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FBDScreenManager.Wire
{
    public class InputConnectorView : DrawingView
    {
        #region Constructor
        public InputConnectorView(IFBConnector connector) : base(connector)
        {
            this.connector = connector;
        }

        public override void Draw(FBDGraphicsSettings gs, float drawingLineWidthOfConnenctor)
        {
            DrawInputLine(gs, drawingLineWidthOfConnenctor);
        }

        #endregion

        #region draw input
        private void DrawInputLine(FBDGraphicsSettings gs, float drawingLineWidthOfConnenctor)
        {
            Graphics graphicsObject = gs.Graphics;
            // A new pen is built for each draw so the caller's width does not alter the shared
            // settings pens; it is disposed at the end.
            Pen inputLine = new Pen(gs.GetBrushes(connector))
            {
                DashStyle = DashStyle.Solid,
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                Width = GetLineWidth(gs, drawingLineWidthOfConnenctor)
            };
            RectangleF rect = connector.ConnectorRectangle;
            if (connector.IsInverted)
            {
                // The circle is centred vertically on rect.Top: a rectangle at (100, 50) of size 8
                // by 8 gives a circle spanning Y 46 to 54. The line then stops BlockOffset short
                // of the right edge.
                graphicsObject.DrawEllipse(inputLine, rect.X, rect.Y - rect.Height / 2, rect.Width, rect.Height);
                graphicsObject.DrawLine(inputLine, rect.Left - (ScreenConstants.BlockOffset / 2), rect.Top,
                                                   rect.Right - ScreenConstants.BlockOffset, rect.Top);
            }
            else
            {
                graphicsObject.DrawLine(inputLine, rect.Left - (ScreenConstants.BlockOffset / 2), rect.Top, rect.Right, rect.Top);
            }
            inputLine.Dispose();
        }
#endregion

        public override bool IsSelected
        {
            get => _isSelected;
            set => _isSelected = value;
        }
        private bool _isSelected;
        IFBConnector connector;

        private float GetLineWidth(FBDGraphicsSettings gs, float drawingLineWidthOfConnenctor)
        {
            // At 144 DPI a width of 2 becomes 2 * 144 / 96 = 3.
            return drawingLineWidthOfConnenctor * gs.Graphics.DpiX / 96f;
        }
    }
}
