using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// Converts between the cells of a rung (logical points), pixels of the whole ladder (screen
    /// points, as the rung's start pixel counts them) and pixels of the visible area.
    /// </summary>
    public static class CoordinatesConverstion
    {
        /// <summary>
        /// The pixel of the upper left corner of a cell of the rung, in ladder pixels.
        /// </summary>
        public static Point GetScreenPointFromLogicalPoint(IRung rung, Point logicalPoint, int programID)
        {
            return new Point(
                (int)(WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth) * logicalPoint.X),
                (int)(rung.GetStartPixel() + WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) * logicalPoint.Y));
        }

        /// <summary>
        /// A screen point in the coordinates of the given visible area. The rung views keep the
        /// visible area in ladder pixels (its location is the scroll position), so the point is
        /// already in them and the area's Contains tells whether it is shown.
        /// </summary>
        public static Point ScreenPointToLadderPoint(Point screenPoint, Rectangle clientRectangle)
        {
            return screenPoint;
        }
    }
}
