using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// The ladder editing surface of one diagram (main program, subroutine or user macro): a
    /// double-buffered, scrolling panel that paints through the screen manager and passes mouse
    /// and keyboard input to it. Clicking selects a cell, dragging selects an area, dragging with
    /// the Shift key draws lines (with Ctrl, erases them). The diagram is drawn at the zoom of the
    /// ladder preferences; mouse positions are handed on in diagram units.
    /// </summary>
    public class LadderEditorControl : Panel
    {
        private readonly IScreenManager screenManager;
        private int diagramID;
        private Point mouseDownPoint;
        private bool isMouseDown;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="screenManager">the screen manager that holds the diagram's view</param>
        /// <param name="diagramID">the ID of the diagram the view was added under</param>
        public LadderEditorControl(IScreenManager screenManager, int diagramID)
        {
            this.screenManager = screenManager;
            this.diagramID = diagramID;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            DoubleBuffered = true;
            AutoScroll = true;
            TabStop = true;
        }

        /// <summary>
        /// The ID of the diagram shown.
        /// </summary>
        public int DiagramID
        {
            get { return diagramID; }
            set { diagramID = value; Invalidate(); }
        }

        /// <summary>
        /// The part of the ladder shown: the left and top hold the scroll position, the size is
        /// the visible size.
        /// </summary>
        public Rectangle LadderClientRectangle
        {
            get { return new Rectangle((int)(-AutoScrollPosition.X / Zoom), (int)(-AutoScrollPosition.Y / Zoom), (int)(ClientSize.Width / Zoom), (int)(ClientSize.Height / Zoom)); }
        }

        private static float Zoom
        {
            get { return WindLDROptionsData.LadderPreferences.ZoomFactor; }
        }

        private static MouseEventArgs Unzoomed(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, (int)(e.X / Zoom), (int)(e.Y / Zoom), e.Delta);
        }

        /// <summary>
        /// Redraws the diagram and updates the scroll range to its size.
        /// </summary>
        public void RefreshDiagram()
        {
            Size size = ZoomedDiagramSize();
            if (size != AutoScrollMinSize)
            {
                AutoScrollMinSize = size;
            }
            Invalidate();
        }

        private Size ZoomedDiagramSize()
        {
            Size size = screenManager.CalculateLadderDiagramSize(diagramID);
            return new Size((int)(size.Width * Zoom), (int)(size.Height * Zoom));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A scale transform rather than the page scale, which Mono's drawing library ignores.
            e.Graphics.ScaleTransform(Zoom, Zoom);
            screenManager.RedrawScreen(diagramID, e.Graphics, LadderClientRectangle);
            Size size = ZoomedDiagramSize();
            if (size != AutoScrollMinSize)
            {
                AutoScrollMinSize = size;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(Unzoomed(e));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(Unzoomed(e));
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            e = Unzoomed(e);
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            isMouseDown = true;
            mouseDownPoint = e.Location;
            if ((ModifierKeys & Keys.Shift) == 0)
            {
                screenManager.UpdatePivotPoint(diagramID, e.Location);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            e = Unzoomed(e);
            base.OnMouseMove(e);
            if (isMouseDown == false)
            {
                return;
            }
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // The lines a drag would draw are shown over the diagram until the button is let go.
                Refresh();
                using (Graphics graphics = CreateGraphics())
                {
                    graphics.ScaleTransform(Zoom, Zoom);
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        screenManager.DrawRedEraseExcursion(diagramID, graphics, mouseDownPoint, e.Location);
                    }
                    else
                    {
                        screenManager.DrawExcursion(diagramID, graphics, mouseDownPoint, e.Location);
                    }
                }
            }
            else
            {
                screenManager.ChangeSelectionArea(diagramID, e.Location, 0, 0);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            e = Unzoomed(e);
            base.OnMouseUp(e);
            if (isMouseDown && (ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    screenManager.EraseLines(diagramID, mouseDownPoint, e.Location);
                }
                else
                {
                    screenManager.DrawEraseLines(diagramID, mouseDownPoint, e.Location);
                }
            }
            isMouseDown = false;
            RefreshDiagram();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            bool handled = true;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    screenManager.MoveCursorLeft(diagramID, e.Modifiers, false);
                    break;
                case Keys.Right:
                    screenManager.MoveCursorRight(diagramID, e.Modifiers, false);
                    break;
                case Keys.Up:
                    screenManager.MoveCursorUpOneLadderLine(diagramID, e.Modifiers, false);
                    break;
                case Keys.Down:
                    screenManager.MoveCursorDown(diagramID, e.Modifiers);
                    break;
                case Keys.Delete:
                    screenManager.DeleteSelection(diagramID);
                    break;
                case Keys.Z:
                    if (e.Control) screenManager.UndoLastAction(diagramID); else handled = false;
                    break;
                case Keys.Y:
                    if (e.Control) screenManager.RedoLastUndoAction(diagramID); else handled = false;
                    break;
                case Keys.X:
                    if (e.Control) screenManager.PerformCutCopyPaste(diagramID, MenuButtonOptions.EditCut, false, 0); else handled = false;
                    break;
                case Keys.C:
                    if (e.Control) screenManager.PerformCutCopyPaste(diagramID, MenuButtonOptions.EditCopy, false, 0); else handled = false;
                    break;
                case Keys.V:
                    if (e.Control) screenManager.PerformCutCopyPaste(diagramID, MenuButtonOptions.EditPaste, false, 0); else handled = false;
                    break;
                default:
                    handled = false;
                    break;
            }
            if (handled)
            {
                e.Handled = true;
                RefreshDiagram();
            }
        }
    }
}
