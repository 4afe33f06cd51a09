// Stands in for the SuperGrid control (commercial grid library): the control that draws the primary
// grid panel and hosts a cell's editor over the cell while it is edited.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>
    /// A grid control: draws its PrimaryGrid's columns and rows, selects a cell on click and edits
    /// it with the cell's editor control.
    /// </summary>
    public class SuperGridControl : Control
    {
        private const int RowHeaderWidth = 20;
        private readonly GridPanel primaryGrid;
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly List<GridRow> shownRows = new List<GridRow>();
        private int[] columnWidths = new int[0];
        private GridCell selectedCell;
        private IGridCellEditControl activeEditor;
        private object valueBeforeEdit;

        public SuperGridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            DefaultVisualStyles = new DefaultVisualStyles();
            primaryGrid = new GridPanel();
            primaryGrid.Owner = this;
            hScroll.Visible = false;
            vScroll.Visible = false;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Dock = DockStyle.Right;
            hScroll.ValueChanged += delegate { PlaceEditor(); Invalidate(); };
            vScroll.ValueChanged += delegate { PlaceEditor(); Invalidate(); };
            Controls.Add(hScroll);
            Controls.Add(vScroll);
        }

        /// <summary>Raised before a cell edit starts; a handler may cancel it.</summary>
        public event EventHandler<GridEditEventArgs> BeginEdit;

        /// <summary>Raised after an edited value reached its cell.</summary>
        public event EventHandler<GridEditEventArgs> EndEdit;

        /// <summary>Raised when an edit is dropped (Escape).</summary>
        public event EventHandler<GridEditEventArgs> CancelEdit;

        /// <summary>Raised as the user changes the value in the editor.</summary>
        public event EventHandler<GridEditEventArgs> EditorValueChanged;

        /// <summary>Raised when a cell's value changes.</summary>
        public event EventHandler<GridCellValueChangedEventArgs> CellValueChanged;

        public GridPanel PrimaryGrid
        {
            get { return primaryGrid; }
        }

        public DefaultVisualStyles DefaultVisualStyles { get; set; }

        /// <summary>The library's licence marker; kept, not checked.</summary>
        public string LicenseKey { get; set; }

        /// <summary>The selected cell, or null.</summary>
        internal GridCell SelectedCell
        {
            get { return selectedCell; }
        }

        /// <summary>The editor shown over a cell now, or null.</summary>
        internal IGridCellEditControl ActiveEditor
        {
            get { return activeEditor; }
        }

        /// <summary>The size the primary panel takes (all columns and shown rows).</summary>
        internal Size PanelSize { get; private set; }

        /// <summary>True while the grid loads a cell's value into its editor.</summary>
        internal bool LoadingEditor { get; private set; }

        private int HeaderHeight
        {
            get { return primaryGrid.Columns.Count > 0 ? primaryGrid.DefaultRowHeight : 0; }
        }

        private int RowHeadersWidth
        {
            get
            {
                RowHeaderVisibility visibility = primaryGrid.Title.RowHeaderVisibility;
                bool show = visibility == RowHeaderVisibility.Always || (visibility == RowHeaderVisibility.PanelControlled && primaryGrid.ShowRowHeaders);
                return show ? RowHeaderWidth : 0;
            }
        }

        /// <summary>Lays the grid out again (after column widths or the size changed).</summary>
        public void ArrangeGrid()
        {
            LayoutAndInvalidate();
        }

        /// <summary>Selects <paramref name="cell"/> (null clears the selection).</summary>
        internal void SelectCell(GridCell cell)
        {
            if (cell != selectedCell)
            {
                if (activeEditor != null)
                {
                    EndCellEdit();
                }
                // Only one cell can be selected here. SuperGrid can also select several cells or
                // rows at once when its panel allows multiple selection; this stub has no such
                // mode.
                selectedCell = cell;
                Invalidate();
            }
        }

        internal void OnCellValueChanged(GridCellValueChangedEventArgs e)
        {
            CellValueChanged?.Invoke(this, e);
        }

        internal void OnEditorValueChanged(IGridCellEditControl editor)
        {
            EditorValueChanged?.Invoke(this, new GridEditEventArgs(primaryGrid, editor.EditorCell, editor));
        }

        /// <summary>Recomputes the layout after the rows or columns changed, then repaints.</summary>
        internal void LayoutAndInvalidate()
        {
            UpdateLayout();
            Invalidate();
        }

        /// <summary>
        /// Shows the cell's editor over the cell, loaded with the cell's value.
        /// </summary>
        internal bool StartCellEdit(GridCell cell)
        {
            if (!CanEdit(cell))
            {
                return false;
            }
            IGridCellEditControl editor = cell.EditControl;
            Control control = editor as Control;
            if (control == null || editor is GridLabelXEditControl)
            {
                return false;
            }
            GridEditEventArgs args = new GridEditEventArgs(primaryGrid, cell, editor);
            BeginEdit?.Invoke(this, args);
            if (args.Cancel)
            {
                return false;
            }
            LoadingEditor = true;
            try
            {
                editor.EditorCell = cell;
                editor.EditorValue = cell.Value;
                editor.EditorValueChanged = false;
            }
            finally
            {
                LoadingEditor = false;
            }
            if (!editor.BeginEdit(true))
            {
                return false;
            }
            valueBeforeEdit = cell.Value;
            activeEditor = editor;
            if (control.Parent != this)
            {
                Controls.Add(control);
            }
            PlaceEditor();
            control.Visible = true;
            control.BringToFront();
            control.Focus();
            return true;
        }

        /// <summary>
        /// Ends the edit: the editor's value goes to the cell and EndEdit is raised.
        /// </summary>
        internal void EndCellEdit()
        {
            IGridCellEditControl editor = activeEditor;
            if (editor == null)
            {
                return;
            }
            activeEditor = null;
            GridCell cell = editor.EditorCell;
            object value = editor.EditorValue;
            if (!Equals(value, valueBeforeEdit) || editor.EditorValueChanged)
            {
                cell.Value = value;
            }
            HideEditor((Control)editor);
            EndEdit?.Invoke(this, new GridEditEventArgs(primaryGrid, cell, editor));
            Invalidate();
        }

        /// <summary>
        /// Drops the edit: the cell keeps its value and CancelEdit is raised.
        /// </summary>
        internal void CancelCellEdit()
        {
            IGridCellEditControl editor = activeEditor;
            if (editor == null)
            {
                return;
            }
            activeEditor = null;
            HideEditor((Control)editor);
            CancelEdit?.Invoke(this, new GridEditEventArgs(primaryGrid, editor.EditorCell, editor));
            Invalidate();
        }

        /// <summary>Hides the editor; a focused one is hidden once focus has moved on.</summary>
        private void HideEditor(Control control)
        {
            if (IsHandleCreated && control.ContainsFocus)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (activeEditor != control)
                    {
                        control.Visible = false;
                    }
                });
            }
            else
            {
                control.Visible = false;
            }
        }

        private bool CanEdit(GridCell cell)
        {
            GridColumn column = cell.GridColumn;
            return cell.GridRow != null && !cell.ReadOnly && cell.AllowSelection && (column == null || (!column.ReadOnly && column.AllowSelection && column.Visible));
        }

        private bool CanSelect(GridCell cell)
        {
            GridColumn column = cell.GridColumn;
            return cell.AllowSelection && (column == null || column.AllowSelection);
        }

        /// <summary>
        /// Works out column widths, the rows shown and the scroll ranges.
        /// </summary>
        private void UpdateLayout()
        {
            GridColumnCollection columns = primaryGrid.Columns;
            columnWidths = new int[columns.Count];
            int fixedWidth = RowHeadersWidth;
            int fillCount = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                GridColumn column = columns[i];
                if (!column.Visible)
                {
                    continue;
                }
                ColumnAutoSizeMode mode = (column.AutoSizeMode == ColumnAutoSizeMode.NotSet) ? primaryGrid.ColumnAutoSizeMode : column.AutoSizeMode;
                if (mode == ColumnAutoSizeMode.Fill)
                {
                    fillCount++;
                    continue;
                }
                columnWidths[i] = (mode == ColumnAutoSizeMode.AllCells) ? MeasureColumn(i) : column.Width;
                fixedWidth += columnWidths[i];
            }
            if (fillCount > 0)
            {
                int share = Math.Max(20, (ClientSize.Width - fixedWidth) / fillCount);
                for (int i = 0; i < columns.Count; i++)
                {
                    ColumnAutoSizeMode mode = (columns[i].AutoSizeMode == ColumnAutoSizeMode.NotSet) ? primaryGrid.ColumnAutoSizeMode : columns[i].AutoSizeMode;
                    if (columns[i].Visible && mode == ColumnAutoSizeMode.Fill)
                    {
                        columnWidths[i] = share;
                        fixedWidth += share;
                    }
                }
            }
            shownRows.Clear();
            foreach (GridElement element in ((Primitives.CustomCollection<GridElement>)primaryGrid.Rows))
            {
                AddShownRows(element as GridRow);
            }
            // Every row and the column header use DefaultRowHeight in this stub. In SuperGrid, a
            // row can set its own height.
            int totalHeight = HeaderHeight + shownRows.Count * primaryGrid.DefaultRowHeight;
            PanelSize = new Size(fixedWidth, totalHeight);
            bool needV = totalHeight > ClientSize.Height;
            bool needH = fixedWidth > ClientSize.Width - (needV ? vScroll.Width : 0);
            needV = totalHeight > ClientSize.Height - (needH ? hScroll.Height : 0);
            SetScroll(vScroll, needV, totalHeight, ClientSize.Height - (needH ? hScroll.Height : 0), primaryGrid.DefaultRowHeight);
            SetScroll(hScroll, needH, fixedWidth, ClientSize.Width - (needV ? vScroll.Width : 0), 20);
            PlaceEditor();
        }

        /// <summary>Adds a row and, below it, the visible rows it holds.</summary>
        private void AddShownRows(GridRow row)
        {
            if (row == null || !row.Visible)
            {
                return;
            }
            // This stub lists the child rows of every visible row whether or not their parent is
            // expanded. SuperGrid shows nested rows only while their parent row is expanded.
            shownRows.Add(row);
            foreach (GridElement child in ((Primitives.CustomCollection<GridElement>)row.Rows))
            {
                AddShownRows(child as GridRow);
            }
        }

        private static void SetScroll(ScrollBar bar, bool need, int total, int page, int step)
        {
            bar.Visible = need;
            if (!need)
            {
                bar.Value = 0;
                return;
            }
            bar.Minimum = 0;
            bar.Maximum = Math.Max(0, total);
            bar.LargeChange = Math.Max(1, page);
            bar.SmallChange = step;
            bar.Value = Math.Min(bar.Value, Math.Max(0, total - page));
        }

        private int MeasureColumn(int index)
        {
            GridColumn column = primaryGrid.Columns[index];
            int width = TextRenderer.MeasureText(column.HeaderText ?? string.Empty, Font).Width + 8;
            foreach (GridElement element in ((Primitives.CustomCollection<GridElement>)primaryGrid.Rows))
            {
                GridRow row = element as GridRow;
                if (row != null && index < row.Cells.Count)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(row.Cells[index].DisplayText ?? string.Empty, Font).Width + 8);
                }
            }
            return width;
        }

        /// <summary>The bounds of a cell in client coordinates (empty when not shown).</summary>
        private Rectangle CellBounds(GridCell cell)
        {
            int rowPosition = shownRows.IndexOf(cell.GridRow);
            int columnIndex = cell.ColumnIndex;
            if (rowPosition < 0 || columnIndex < 0 || columnIndex >= columnWidths.Length)
            {
                return Rectangle.Empty;
            }
            int x = RowHeadersWidth - hScroll.Value;
            for (int i = 0; i < columnIndex; i++)
            {
                x += columnWidths[i];
            }
            int y = HeaderHeight + rowPosition * primaryGrid.DefaultRowHeight - vScroll.Value;
            return new Rectangle(x, y, columnWidths[columnIndex], primaryGrid.DefaultRowHeight);
        }

        private void PlaceEditor()
        {
            Control control = activeEditor as Control;
            if (control != null)
            {
                Rectangle bounds = CellBounds(activeEditor.EditorCell);
                control.Bounds = new Rectangle(bounds.X + 1, bounds.Y + 1, Math.Max(1, bounds.Width - 1), Math.Max(1, bounds.Height - 1));
            }
        }

        /// <summary>The cell under a client point, or null.</summary>
        private GridCell HitTest(Point point)
        {
            // In this stub, a click on a column header finds no cell, so it neither selects nor
            // sorts anything. SuperGrid can sort by a clicked column header.
            if (point.Y < HeaderHeight || point.X < RowHeadersWidth)
            {
                return null;
            }
            int rowPosition = (point.Y - HeaderHeight + vScroll.Value) / primaryGrid.DefaultRowHeight;
            if (rowPosition < 0 || rowPosition >= shownRows.Count)
            {
                return null;
            }
            GridRow row = shownRows[rowPosition];
            int x = RowHeadersWidth - hScroll.Value;
            for (int i = 0; i < columnWidths.Length; i++)
            {
                if (point.X >= x && point.X < x + columnWidths[i])
                {
                    return (i < row.Cells.Count) ? row.Cells[i] : null;
                }
                x += columnWidths[i];
            }
            return null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateLayout();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            GridCell cell = HitTest(e.Location);
            if (cell == null || !CanSelect(cell))
            {
                return;
            }
            bool wasSelected = cell == selectedCell;
            SelectCell(cell);
            if (primaryGrid.MouseEditMode == MouseEditMode.SingleClick || (wasSelected && primaryGrid.MouseEditMode != MouseEditMode.None))
            {
                StartCellEdit(cell);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            GridCell cell = HitTest(e.Location);
            if (cell != null && activeEditor == null && primaryGrid.MouseEditMode != MouseEditMode.None && CanSelect(cell))
            {
                StartCellEdit(cell);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vScroll.Visible)
            {
                int value = vScroll.Value - Math.Sign(e.Delta) * primaryGrid.DefaultRowHeight * 3;
                vScroll.Value = Math.Max(0, Math.Min(value, vScroll.Maximum - vScroll.LargeChange + 1));
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (selectedCell == null || activeEditor != null)
            {
                return;
            }
            int rowPosition = shownRows.IndexOf(selectedCell.GridRow);
            int column = selectedCell.ColumnIndex;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    rowPosition--;
                    break;
                case Keys.Down:
                    rowPosition++;
                    break;
                case Keys.Left:
                    column--;
                    break;
                case Keys.Right:
                    column++;
                    break;
                case Keys.F2:
                case Keys.Enter:
                    StartCellEdit(selectedCell);
                    e.Handled = true;
                    return;
                default:
                    return;
            }
            if (rowPosition >= 0 && rowPosition < shownRows.Count && column >= 0 && column < shownRows[rowPosition].Cells.Count && CanSelect(shownRows[rowPosition].Cells[column]))
            {
                SelectCell(shownRows[rowPosition].Cells[column]);
            }
            e.Handled = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Background panelBackground = DefaultVisualStyles.GridPanelStyle.Background;
            using (SolidBrush brush = new SolidBrush(!panelBackground.PaintColor.IsEmpty ? panelBackground.PaintColor : BackColor))
            {
                g.FillRectangle(brush, ClientRectangle);
            }
            GridColumnCollection columns = primaryGrid.Columns;
            int rowHeight = primaryGrid.DefaultRowHeight;
            using (Pen gridPen = new Pen(SystemColors.ControlDark))
            {
                int y = HeaderHeight - vScroll.Value;
                for (int r = 0; r < shownRows.Count; r++, y += rowHeight)
                {
                    if (y + rowHeight < HeaderHeight || y > ClientSize.Height)
                    {
                        continue;
                    }
                    GridRow row = shownRows[r];
                    int x = RowHeadersWidth - hScroll.Value;
                    for (int c = 0; c < columnWidths.Length; c++)
                    {
                        Rectangle bounds = new Rectangle(x, y, columnWidths[c], rowHeight);
                        x += columnWidths[c];
                        if (bounds.Width == 0 || c >= row.Cells.Count)
                        {
                            continue;
                        }
                        GridCell cell = row.Cells[c];
                        CellVisualStyle cellStyle = cell.CellStyles.Default;
                        CellVisualStyle columnStyle = columns[c].CellStyles.Default;
                        Color back = !cellStyle.Background.PaintColor.IsEmpty ? cellStyle.Background.PaintColor : !columnStyle.Background.PaintColor.IsEmpty ? columnStyle.Background.PaintColor : SystemColors.Window;
                        back = (cell == selectedCell) ? SystemColors.Highlight : back;
                        Color fore = (cell == selectedCell) ? SystemColors.HighlightText : (!cellStyle.TextColor.IsEmpty ? cellStyle.TextColor : !columnStyle.TextColor.IsEmpty ? columnStyle.TextColor : ForeColor);
                        using (SolidBrush brush = new SolidBrush(back))
                        {
                            g.FillRectangle(brush, bounds);
                        }
                        Alignment alignment = (cellStyle.Alignment != Alignment.NotSet) ? cellStyle.Alignment : columnStyle.Alignment;
                        TextRenderer.DrawText(g, cell.DisplayText, cellStyle.Font ?? columnStyle.Font ?? Font, Rectangle.Inflate(bounds, -2, 0), fore, TextFlags(alignment));
                        g.DrawRectangle(gridPen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    }
                    if (RowHeadersWidth > 0)
                    {
                        Rectangle header = new Rectangle(0, y, RowHeadersWidth, rowHeight);
                        g.FillRectangle(SystemBrushes.Control, header);
                        g.DrawRectangle(gridPen, 0, y, RowHeadersWidth - 1, rowHeight - 1);
                        if (selectedCell != null && selectedCell.GridRow == row)
                        {
                            TextRenderer.DrawText(g, "\u25B6", Font, header, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                    }
                }
                if (HeaderHeight > 0)
                {
                    int x = RowHeadersWidth - hScroll.Value;
                    g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HeaderHeight);
                    for (int c = 0; c < columnWidths.Length; c++)
                    {
                        Rectangle bounds = new Rectangle(x, 0, columnWidths[c], HeaderHeight);
                        x += columnWidths[c];
                        if (bounds.Width == 0)
                        {
                            continue;
                        }
                        ColumnHeaderVisualStyle style = columns[c].HeaderStyles.Default;
                        if (!style.Background.PaintColor.IsEmpty)
                        {
                            using (SolidBrush brush = new SolidBrush(style.Background.PaintColor))
                            {
                                g.FillRectangle(brush, bounds);
                            }
                        }
                        Alignment alignment = (style.Alignment != Alignment.NotSet) ? style.Alignment : Alignment.MiddleCenter;
                        TextRenderer.DrawText(g, columns[c].HeaderText ?? columns[c].Name, style.Font ?? Font, Rectangle.Inflate(bounds, -2, 0), style.TextColor.IsEmpty ? SystemColors.ControlText : style.TextColor, TextFlags(alignment));
                        g.DrawRectangle(gridPen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    }
                    if (RowHeadersWidth > 0)
                    {
                        g.DrawRectangle(gridPen, 0, 0, RowHeadersWidth - 1, HeaderHeight - 1);
                    }
                }
            }
        }

        private static TextFormatFlags TextFlags(Alignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            switch (alignment)
            {
                case Alignment.TopLeft:
                case Alignment.TopCenter:
                case Alignment.TopRight:
                    flags |= TextFormatFlags.Top;
                    break;
                case Alignment.BottomLeft:
                case Alignment.BottomCenter:
                case Alignment.BottomRight:
                    flags |= TextFormatFlags.Bottom;
                    break;
                default:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
            }
            switch (alignment)
            {
                case Alignment.TopCenter:
                case Alignment.MiddleCenter:
                case Alignment.BottomCenter:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case Alignment.TopRight:
                case Alignment.MiddleRight:
                case Alignment.BottomRight:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            return flags;
        }
    }
}
