using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDScreenManager
{
    /// <summary>
    /// Selects, moves, resizes and draws the text objects of a circuit diagram. A selected text
    /// object shows a dashed frame with eight resize handles.
    /// </summary>
    public class TextObjectView : ITextObjectView
    {
        #region Private Members

        /// <summary>
        /// Side length of a resize handle.
        /// </summary>
        private const int ThumbSize = 6;

        private readonly ICircuitDiagram circuitDiagram;
        private readonly List<ITextObject> selectedTextObjectList = new List<ITextObject>();
        private readonly List<Cursor> usedCursorList = new List<Cursor>
        {
            Cursors.Default, Cursors.SizeAll, Cursors.SizeNS, Cursors.SizeWE, Cursors.SizeNESW, Cursors.SizeNWSE
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the view of the text objects of a diagram.
        /// </summary>
        /// <param name="circuitDiagram">diagram holding the text objects</param>
        /// <param name="symbolTable">symbol table of the project (text objects show plain text)</param>
        public TextObjectView(ICircuitDiagram circuitDiagram, ISymbolTable symbolTable)
        {
            this.circuitDiagram = circuitDiagram;
        }

        #endregion

        #region Properties

        public bool IsTextObjectSelected { get; set; }

        public ITextObject SelectedTextObject { get; set; }

        public List<ITextObject> SelectedtextObjectList => selectedTextObjectList;

        public List<Cursor> UsedCursorList => usedCursorList;

        #endregion

        #region Public Methods

        /// <summary>
        /// Selects only the text object under the point; with none there, nothing stays selected.
        /// </summary>
        public void SetTextOjectRectangleSelected(Point currentPosition)
        {
            UnselectAllTextObject();
            ITextObject textObject = GetTextObjectAt(currentPosition);
            if (textObject != null)
                Select(textObject);
        }

        /// <summary>
        /// Adds the text object under the point to the selection, or removes it when it is
        /// already selected.
        /// </summary>
        public void SetTextObjectRectangleMultiSelected(Point currentPosition)
        {
            ITextObject textObject = GetTextObjectAt(currentPosition);
            if (textObject == null)
                return;
            if (textObject.IsTextSelected)
            {
                textObject.IsTextSelected = false;
                selectedTextObjectList.Remove(textObject);
                SelectedTextObject = selectedTextObjectList.LastOrDefault();
                IsTextObjectSelected = selectedTextObjectList.Count > 0;
            }
            else
            {
                Select(textObject);
            }
        }

        public bool IsTextObjectHit(Point p)
        {
            return GetTextObjectAt(p) != null;
        }

        /// <summary>
        /// Draws every text object; the frame and handles of the selected ones are drawn unless
        /// the flag passed is false, and the object under Location gets a plain frame.
        /// </summary>
        public void DrawTextObjectRectangle(Point Location, Graphics g, params bool[] canShowSelected)
        {
            bool showSelected = canShowSelected.Length == 0 || canShowSelected[0];
            FBDGraphicsSettings settings = FBDGraphicsSettings.Settings;
            foreach (ITextObject textObject in circuitDiagram.TextObjectElements)
            {
                Rectangle rect = textObject.TextObjectRect;
                g.DrawString(textObject.Text, settings.FBDFont, settings.NormalTextColorBrush, rect, settings.GetStringFormat());
                if (showSelected && textObject.IsTextSelected)
                {
                    using (Pen framePen = new Pen(Color.Blue) { DashStyle = DashStyle.Dash })
                    {
                        g.DrawRectangle(framePen, rect);
                    }
                    foreach (Rectangle thumb in GetThumbRectangles(rect).Values)
                    {
                        g.FillRectangle(Brushes.White, thumb);
                        g.DrawRectangle(Pens.Blue, thumb);
                    }
                }
                else if (rect.Contains(Location))
                {
                    g.DrawRectangle(Pens.Gray, rect);
                }
            }
        }

        /// <summary>
        /// The cursor for the point: a resize cursor over a handle of the selected text object,
        /// the move cursor over a selected text object, otherwise the default cursor.
        /// </summary>
        public Cursor ChangeMouseCursor(Point mousePointer)
        {
            switch (GetSelectedThumb(mousePointer))
            {
                case SizableRectThumbs.UpMiddle:
                case SizableRectThumbs.BottomMiddle:
                    return Cursors.SizeNS;
                case SizableRectThumbs.LeftMiddle:
                case SizableRectThumbs.RightMiddle:
                    return Cursors.SizeWE;
                case SizableRectThumbs.LeftBottom:
                case SizableRectThumbs.RightUp:
                    return Cursors.SizeNESW;
                case SizableRectThumbs.LeftUp:
                case SizableRectThumbs.RightBottom:
                    return Cursors.SizeNWSE;
            }
            ITextObject textObject = GetTextObjectAt(mousePointer);
            return textObject != null && textObject.IsTextSelected ? Cursors.SizeAll : Cursors.Default;
        }

        /// <summary>
        /// Moves or resizes the selected text object while the mouse is dragged: rect is its
        /// rectangle when the button went down at mouseDownPoint. A drag started on a handle
        /// moves that side or corner, any other drag moves the whole object.
        /// </summary>
        public void RedrawTextObjectRectangle(Point mouseDownPoint, Point mousePointer, Rectangle rect)
        {
            if (SelectedTextObject == null)
                return;
            int dx = mousePointer.X - mouseDownPoint.X;
            int dy = mousePointer.Y - mouseDownPoint.Y;
            int left = rect.Left, top = rect.Top, right = rect.Right, bottom = rect.Bottom;
            SizableRectThumbs thumb = GetThumbAt(rect, mouseDownPoint);
            switch (thumb)
            {
                case SizableRectThumbs.None:
                    left += dx; right += dx; top += dy; bottom += dy;
                    break;
                default:
                    if (thumb == SizableRectThumbs.LeftUp || thumb == SizableRectThumbs.LeftMiddle || thumb == SizableRectThumbs.LeftBottom)
                        left = System.Math.Min(left + dx, right - ThumbSize);
                    if (thumb == SizableRectThumbs.RightUp || thumb == SizableRectThumbs.RightMiddle || thumb == SizableRectThumbs.RightBottom)
                        right = System.Math.Max(right + dx, left + ThumbSize);
                    if (thumb == SizableRectThumbs.LeftUp || thumb == SizableRectThumbs.UpMiddle || thumb == SizableRectThumbs.RightUp)
                        top = System.Math.Min(top + dy, bottom - ThumbSize);
                    if (thumb == SizableRectThumbs.LeftBottom || thumb == SizableRectThumbs.BottomMiddle || thumb == SizableRectThumbs.RightBottom)
                        bottom = System.Math.Max(bottom + dy, top + ThumbSize);
                    break;
            }
            Rectangle newRect = Rectangle.FromLTRB(left, top, right, bottom);
            SelectedTextObject.TextObjectRect = newRect;
            SelectedTextObject.Location = newRect.Location;
            SelectedTextObject.Width = newRect.Width;
            SelectedTextObject.Height = newRect.Height;
        }

        /// <summary>
        /// The handle of the selected text object under the point; None when there is none or
        /// when the flag passed is false.
        /// </summary>
        public SizableRectThumbs GetSelectedThumb(Point p, params bool[] canSelectThumb)
        {
            if ((canSelectThumb.Length > 0 && !canSelectThumb[0]) || SelectedTextObject == null || !SelectedTextObject.IsTextSelected)
                return SizableRectThumbs.None;
            return GetThumbAt(SelectedTextObject.TextObjectRect, p);
        }

        public void UnselectAllTextObject()
        {
            foreach (ITextObject textObject in circuitDiagram.TextObjectElements)
                textObject.IsTextSelected = false;
            selectedTextObjectList.Clear();
            SelectedTextObject = null;
            IsTextObjectSelected = false;
        }

        #endregion

        #region Private Methods

        private void Select(ITextObject textObject)
        {
            textObject.IsTextSelected = true;
            if (!selectedTextObjectList.Contains(textObject))
                selectedTextObjectList.Add(textObject);
            SelectedTextObject = textObject;
            IsTextObjectSelected = true;
        }

        /// <summary>
        /// The topmost (last drawn) text object whose rectangle holds the point.
        /// </summary>
        private ITextObject GetTextObjectAt(Point p)
        {
            return circuitDiagram.TextObjectElements.LastOrDefault(t => t.TextObjectRect.Contains(p));
        }

        private static SizableRectThumbs GetThumbAt(Rectangle rect, Point p)
        {
            foreach (KeyValuePair<SizableRectThumbs, Rectangle> thumb in GetThumbRectangles(rect))
            {
                if (thumb.Value.Contains(p))
                    return thumb.Key;
            }
            return SizableRectThumbs.None;
        }

        private static Dictionary<SizableRectThumbs, Rectangle> GetThumbRectangles(Rectangle rect)
        {
            int h = ThumbSize / 2;
            int midX = rect.Left + rect.Width / 2;
            int midY = rect.Top + rect.Height / 2;
            return new Dictionary<SizableRectThumbs, Rectangle>
            {
                { SizableRectThumbs.LeftUp, new Rectangle(rect.Left - h, rect.Top - h, ThumbSize, ThumbSize) },
                { SizableRectThumbs.UpMiddle, new Rectangle(midX - h, rect.Top - h, ThumbSize, ThumbSize) },
                { SizableRectThumbs.RightUp, new Rectangle(rect.Right - h, rect.Top - h, ThumbSize, ThumbSize) },
                { SizableRectThumbs.LeftMiddle, new Rectangle(rect.Left - h, midY - h, ThumbSize, ThumbSize) },
                { SizableRectThumbs.RightMiddle, new Rectangle(rect.Right - h, midY - h, ThumbSize, ThumbSize) },
                { SizableRectThumbs.LeftBottom, new Rectangle(rect.Left - h, rect.Bottom - h, ThumbSize, ThumbSize) },
                { SizableRectThumbs.BottomMiddle, new Rectangle(midX - h, rect.Bottom - h, ThumbSize, ThumbSize) },
                { SizableRectThumbs.RightBottom, new Rectangle(rect.Right - h, rect.Bottom - h, ThumbSize, ThumbSize) },
            };
        }

        #endregion
    }
}
