using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDConfigurationManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

namespace FBDScreenManager
{
    /// <summary>
    /// The function block diagram editor window: the main circuit diagram of the FBD screen
    /// manager drawn on a canvas, a toolbox of the blocks the selected PLC supports and a property
    /// sheet beside it. A click with a toolbox block chosen places the block; a drag from a
    /// connector to another wires them; a drag of a block moves the selection.
    /// </summary>
    public class FunctionalBlockDiagram : Form
    {
        /// <summary>
        /// The main circuit diagram's view is looked up by this ID.
        /// </summary>
        private const int MainDiagramID = -1;

        private readonly IFBDScreenManager screenManager;
        private readonly ICircuitDiagramView view;
        private readonly DiagramCanvas canvas = new DiagramCanvas() { Name = "Diagram", Dock = DockStyle.Fill, BackColor = Color.White };
        private readonly ToolStrip toolbox = new ToolStrip() { Name = "Toolbox", Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow };
        private IFunctionBlockInfo chosenBlock;
        private IFBConnector wireSource;
        private Point mousePosition;
        private Point dragPosition;
        private bool isDragging;

        /// <summary>
        /// Raised when the selected block changes; the property sheet shows the new selection.
        /// </summary>
        public event EventHandler SelectedBlockChanged;

        /// <summary>
        /// Opens the editor on the circuit diagram (a new one when null) with the tags of the
        /// tag provider.
        /// </summary>
        public FunctionalBlockDiagram(ITagProvider tagProvider, ICircuitDiagram circuit)
        {
            Name = "FunctionalBlockDiagram";
            screenManager = new FBDScreenEntityManager(tagProvider);
            view = screenManager.CreateMainCircuitDiagramView(MainDiagramID, circuit);
            // A diagram handed over (an opened project) keeps its controller and the settings read into it.
            if (circuit == null)
            {
                view.CircuitDiagram.SetPlc(WindLDR.Globals.Functions.GlobalFunctions.PLCType);
            }
            view.OnDiagramRefresh += (s, e) => canvas.Invalidate();
            view.OnElementSelectionChange += (s, e) => SelectedBlockChanged?.Invoke(this, EventArgs.Empty);
            view.CreateDrawingViews();
            FBDGraphicsSettings.Settings.SetEditMode(EnumEditorMode.Edit);

            foreach (PLCFunctionBlock.FunctionBlockRow row in FBConfigurationDataHandler.Instance.ReadFunctionBlocksSupportedByPLC().FunctionBlock.Rows)
            {
                IFunctionBlockInfo info = FBConfigurationDataHandler.Instance.GetInstructionInfo((FBType)int.Parse(row.ID));
                ToolStripButton button = new ToolStripButton(info.FunctionBlockDisplayText) { Name = info.FunctionBlockName, CheckOnClick = true, Tag = info };
                button.Click += (s, e) => ChooseBlock(button);
                toolbox.Items.Add(button);
            }
            PropertySheet = new PropertyGrid() { Name = "PropertySheet", Dock = DockStyle.Right, Width = 260 };
            canvas.Paint += Canvas_Paint;
            canvas.MouseDown += Canvas_MouseDown;
            canvas.MouseMove += Canvas_MouseMove;
            canvas.MouseUp += Canvas_MouseUp;
            KeyPreview = true;
            KeyDown += FunctionalBlockDiagram_KeyDown;
            Controls.Add(canvas);
            Controls.Add(PropertySheet);
            Controls.Add(toolbox);
        }

        /// <summary>
        /// The screen manager of the editor; the main diagram is its view -1.
        /// </summary>
        public IFBDScreenManager ScreenManager
        {
            get { return screenManager; }
        }

        /// <summary>
        /// The property sheet beside the diagram.
        /// </summary>
        public PropertyGrid PropertySheet { get; }

        /// <summary>
        /// The part of the diagram shown on the screen, in diagram coordinates.
        /// </summary>
        public Rectangle DisplayedRectangle
        {
            get { return canvas.ClientRectangle; }
        }

        /// <summary>
        /// The blocks in the screen area whose values are monitored or simulated.
        /// </summary>
        public List<IFunctionBlock> GetMonitoringFBsBetweenScreenArea(Rectangle screenArea)
        {
            return view.GetMonitoringFBsBetweenScreenArea(screenArea);
        }

        /// <summary>
        /// Draws the diagram anew. The views (and with them the selection) stay: the screen
        /// manager makes them anew itself where it adds, deletes, undoes or redoes entities.
        /// </summary>
        public void RefreshDiagram()
        {
            canvas.Invalidate();
        }

        private void ChooseBlock(ToolStripButton button)
        {
            foreach (ToolStripButton other in toolbox.Items.OfType<ToolStripButton>().Where(b => b != button))
            {
                other.Checked = false;
            }
            chosenBlock = button.Checked ? (IFunctionBlockInfo)button.Tag : null;
        }

        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            FBDGraphicsSettings.Settings.SetGraphics(this, e.Graphics);
            view.Draw(canvas.ClientRectangle, mousePosition);
        }

        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            view.CurrentMousePointer = e.Location;
            canvas.Focus();
            if (chosenBlock != null)
            {
                screenManager.AddDrawEntity(MainDiagramID, chosenBlock, e.Location);
                return;
            }
            wireSource = view.GetHoveredConnector();
            if (wireSource == null)
            {
                // Ctrl+click adds the block to the selection (or takes it out).
                view.ChangeSelectionArea(e.Location, ModifierKeys == Keys.Control ? EnumEntitySelectionCriteria.SelectMultiple : EnumEntitySelectionCriteria.EnsureSelect);
                isDragging = view.IsSomeElementHit(e.Location);
                dragPosition = e.Location;
            }
            canvas.Invalidate();
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            mousePosition = e.Location;
            if (chosenBlock != null)
            {
                // Escape (no more of the chosen block) goes to the editor, also after a message
                // box gave the focus back to the main window.
                canvas.Focus();
            }
            if (isDragging)
            {
                view.MoveSelection(new Point(e.X - dragPosition.X, e.Y - dragPosition.Y));
                dragPosition = e.Location;
            }
            canvas.Invalidate();
            // The hovered connector is found while drawing, so a wire's end needs the drawing
            // at the cursor first.
            canvas.Update();
        }

        private void Canvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (wireSource != null && view.GetHoveredConnector() != null && view.GetHoveredConnector() != wireSource)
            {
                view.CreateConnectionBetweenBlocks(wireSource);
            }
            else if (isDragging)
            {
                screenManager.SetModifiedFlag(MainDiagramID, true);
            }
            wireSource = null;
            isDragging = false;
            canvas.Invalidate();
        }

        private void FunctionalBlockDiagram_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                screenManager.DeleteSelection(MainDiagramID);
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                screenManager.ExecuteUndo();
            }
            else if (e.Control && e.KeyCode == Keys.Y)
            {
                screenManager.ExecuteRedo();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                chosenBlock = null;
                foreach (ToolStripButton button in toolbox.Items.OfType<ToolStripButton>())
                {
                    button.Checked = false;
                }
            }
            else
            {
                return;
            }
            RefreshDiagram();
            SelectedBlockChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A double-buffered drawing surface, so the diagram does not flicker while it is redrawn
        /// on every mouse move.
        /// </summary>
        private class DiagramCanvas : Panel
        {
            public DiagramCanvas()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
                SetStyle(ControlStyles.Selectable, true);
            }
        }
    }
}
