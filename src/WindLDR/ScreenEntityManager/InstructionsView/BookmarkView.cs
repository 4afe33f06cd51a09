/*
 * Draws a rung's bookmark marker just left of the ladder reference area, on the row where the
 * bookmark element sits. Bookmarks with an index below 10 use a numbered bitmap embedded in the
 * entry assembly, and higher indices share one flag image. When the chosen resource is missing, a
 * dark blue box with the index number is drawn at the same point instead.
 */
using System;
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;

using WindLDR.DataClasses.Instructions;

namespace WindLDR.ScreenEntityManager.InstructionsView
{
    /// <summary>
    /// Visual representation of a bookmark
    /// </summary>
    internal class BookmarkView : RungElementView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rungElement"></param>
        public BookmarkView(Bookmark rungElement) :
            base()
        {
            this.RungElement = rungElement;
        }

        /// <summary>
        /// Draw the bookmark
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            System.IO.Stream stream;
            // Indices 0 to 9 map to per-index resource names, so for example index 3 looks up the
            // Bookmark3 bitmap; any larger index falls through to the shared flag picture.
            if (((Bookmark)this.rungElement).BookmarkIndex < 10)
            {
                stream = assembly.GetManifestResourceStream("WINDLDR.Resources.Bitmaps.Bookmark" + ((Bookmark)this.rungElement).BookmarkIndex.ToString() + ".bmp");
            }
            else
            {
                stream = assembly.GetManifestResourceStream("WINDLDR.Resources.Bitmaps.Flag 5_16.png");
            }
            // Places the marker two thirds of a coil width to the left of the reference area,
            // scaled by the DPI ratio; with a coil width of 30 and a ratio of 1 it sits 20 pixels
            // left.
            int posX = (int)(WindLDROptionsData.LadderPreferences.GetReferenceArea().X - (WindLDROptionsData.LadderPreferences.CoilWidth * 2) / 3 * this.GetDPIRatio(graphicsObject));
            // Moves down by the element's row times the row height, plus a third of a row, so with
            // row 2, height 30 and a start of 0 the marker's top is at 70.
            int posY = (int)(startPoint.Y + this.rungElement.GetStartPosition(0).Y * WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID) + WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID) / 3);
            Point drawPoint = new Point(posX, posY);

            // A null stream means the resource name was not found in the assembly, which selects
            // the text fallback below.
            if (stream != null)
            {
                Image image = new Bitmap(stream);
                // Scales the bitmap by the page scale, rounding up so a small scale never yields a
                // zero-size image; a 16-pixel icon at 0.3 becomes 5 pixels.
                Size smallerSize = new Size((int)Math.Ceiling(image.Size.Width * graphicsObject.PageScale), (int)Math.Ceiling(image.Size.Height * graphicsObject.PageScale));
                Image smallerImage = new Bitmap(image, smallerSize);
                graphicsObject.DrawImage(smallerImage, drawPoint);
            }
            else
            {
                // Draw the bookmark number.
                string bookmark = ((Bookmark)this.rungElement).BookmarkIndex.ToString();

                using (FontFamily fontFamily = new FontFamily(WindLDROptionsData.LadderPreferences.RungFont.Name))
                {
                    FontStyle regular = FontStyle.Regular;
                    if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                    {
                        regular = FontStyle.Regular;
                    }
                    else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
                    {
                        regular = FontStyle.Bold;
                    }
                    else if (fontFamily.IsStyleAvailable(FontStyle.Italic))
                    {
                        regular = FontStyle.Italic;
                    }

                    // Bold is added to whichever base style the family supports.
                    FontStyle fontStyle = regular | FontStyle.Bold;
                    Font font = null;

                    try
                    {
                        try
                        {
                            font = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, 10, fontStyle);
                        }
                        catch
                        {
                            // Constructing the font throws if the family lacks the combined style,
                            // so the base style alone is tried.
                            font = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, 10, regular);
                        }

                        using (Brush brush = new SolidBrush(Color.DarkBlue))
                        {
                            using (Pen bluePen = new Pen(brush, 2f))
                            {
                                // The box is a fixed 35 by 14 pixels, one pixel below the text
                                // origin, regardless of scale.
                                graphicsObject.DrawRectangle(bluePen, new Rectangle(posX, posY + 1, 35, 14));
                                graphicsObject.DrawString(bookmark, font, brush, drawPoint);
                            }
                        }
                    }
                    finally
                    {
                        if (font != null)
                        {
                            font.Dispose();
                        }
                    }
                }
            }
        }
    }
}
