// Stands in for the SuperGrid control (commercial grid library): the grid's element tree
// (panel, rows, cells, columns) and their collections.
using System;
using System.Drawing;
using DevComponents.DotNetBar.SuperGrid.Primitives;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>
    /// Any part of the grid: panel, row, cell or column.
    /// </summary>
    public abstract class GridElement
    {
        private bool visible = true;

        /// <summary>The element that holds this one.</summary>
        public GridElement Parent { get; internal set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Invalidate(); }
        }

        /// <summary>The control that shows this element (null while detached).</summary>
        public SuperGridControl SuperGrid
        {
            get
            {
                GridElement element = this;
                while (element.Parent != null)
                {
                    element = element.Parent;
                }
                GridPanel panel = element as GridPanel;
                return (panel != null) ? panel.Owner : null;
            }
        }

        /// <summary>The panel this element belongs to.</summary>
        public GridPanel GridPanel
        {
            get
            {
                for (GridElement element = this; element != null; element = element.Parent)
                {
                    if (element is GridPanel)
                    {
                        return (GridPanel)element;
                    }
                }
                return null;
            }
        }

        /// <summary>Repaints the control that shows this element.</summary>
        protected void Invalidate()
        {
            SuperGridControl grid = SuperGrid;
            if (grid != null)
            {
                grid.LayoutAndInvalidate();
            }
        }
    }

    /// <summary>
    /// An element that holds rows.
    /// </summary>
    public abstract class GridContainer : GridElement
    {
        private readonly GridItemsCollection rows;

        protected GridContainer()
        {
            rows = new GridItemsCollection(this);
        }

        public GridItemsCollection Rows
        {
            get { return rows; }
        }

        /// <summary>Position in the parent's rows (-1 while detached).</summary>
        public int RowIndex
        {
            get
            {
                GridContainer parent = Parent as GridContainer;
                return (parent != null) ? parent.Rows.IndexOf(this) : -1;
            }
        }

        /// <summary>Position in the parent's rows (-1 while detached).</summary>
        public int Index
        {
            get { return RowIndex; }
        }
    }

    /// <summary>
    /// The rows of a panel or row.
    /// </summary>
    public class GridItemsCollection : CustomCollection<GridElement>
    {
        private readonly GridContainer owner;

        internal GridItemsCollection(GridContainer owner)
        {
            this.owner = owner;
            Changed += delegate
            {
                SuperGridControl grid = owner.SuperGrid;
                if (grid != null)
                {
                    grid.LayoutAndInvalidate();
                }
            };
        }

        /// <summary>The row at <paramref name="index"/>.</summary>
        public new GridRow this[int index]
        {
            get { return base[index] as GridRow; }
            set { base[index] = value; }
        }

        protected override void OnInserted(GridElement item)
        {
            if (item != null)
            {
                item.Parent = owner;
            }
        }
    }

    /// <summary>
    /// The title of a panel.
    /// </summary>
    public class GridPanelTitle
    {
        public GridPanelTitle()
        {
            RowHeaderVisibility = RowHeaderVisibility.PanelControlled;
        }

        public RowHeaderVisibility RowHeaderVisibility { get; set; }
    }

    /// <summary>
    /// A table: columns and rows.
    /// </summary>
    public class GridPanel : GridContainer
    {
        private readonly GridColumnCollection columns;
        private int defaultRowHeight = 20;
        private bool showRowHeaders = true;

        public GridPanel()
        {
            columns = new GridColumnCollection(this);
            Title = new GridPanelTitle();
            MouseEditMode = MouseEditMode.DoubleClick;
        }

        /// <summary>The control that shows this panel as its primary grid.</summary>
        internal SuperGridControl Owner { get; set; }

        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        public GridPanelTitle Title { get; private set; }

        public int DefaultRowHeight
        {
            get { return defaultRowHeight; }
            set { defaultRowHeight = Math.Max(1, value); Invalidate(); }
        }

        public bool ShowRowHeaders
        {
            get { return showRowHeaders; }
            set { showRowHeaders = value; Invalidate(); }
        }

        public MouseEditMode MouseEditMode { get; set; }

        public bool MultiSelect { get; set; }

        public bool AutoGenerateColumns { get; set; }

        public bool AutoHideDeletedRows { get; set; }

        public CellDragBehavior CellDragBehavior { get; set; }

        public ColumnDragBehavior ColumnDragBehavior { get; set; }

        public ColumnHeaderClickBehavior ColumnHeaderClickBehavior { get; set; }

        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }

        public bool AllowRowHeaderResize { get; set; }

        public bool AutoExpandSetGroup { get; set; }

        /// <summary>Number of columns shown.</summary>
        public int VisibleColumnCount
        {
            get
            {
                int count = 0;
                foreach (GridColumn column in columns)
                {
                    count += column.Visible ? 1 : 0;
                }
                return count;
            }
        }

        /// <summary>The size the panel's header, columns and shown rows take.</summary>
        public Size Size
        {
            get
            {
                SuperGridControl grid = SuperGrid;
                return (grid != null) ? grid.PanelSize : Size.Empty;
            }
        }

        /// <summary>Selects <paramref name="cell"/>.</summary>
        public void Select(GridCell cell)
        {
            SuperGridControl grid = SuperGrid;
            if (grid != null)
            {
                grid.SelectCell(cell);
            }
        }

        /// <summary>Clears the cell selection.</summary>
        public void ClearSelectedCells()
        {
            SuperGridControl grid = SuperGrid;
            if (grid != null)
            {
                grid.SelectCell(null);
            }
        }
    }

    /// <summary>
    /// A row of cells.
    /// </summary>
    public class GridRow : GridContainer
    {
        private readonly GridCellCollection cells;

        public GridRow()
        {
            cells = new GridCellCollection(this);
        }

        /// <summary>A row with one cell for each value.</summary>
        public GridRow(params object[] values) : this()
        {
            if (values != null)
            {
                foreach (object value in values)
                {
                    cells.Add(new GridCell(value));
                }
            }
        }

        public GridCellCollection Cells
        {
            get { return cells; }
        }
    }

    /// <summary>
    /// The cells of a row.
    /// </summary>
    public class GridCellCollection : CustomCollection<GridCell>
    {
        private readonly GridRow owner;

        internal GridCellCollection(GridRow owner)
        {
            this.owner = owner;
        }

        protected override void OnInserted(GridCell item)
        {
            if (item != null)
            {
                item.Parent = owner;
            }
        }
    }

    /// <summary>
    /// The columns of a panel.
    /// </summary>
    public class GridColumnCollection : CustomCollection<GridColumn>
    {
        private readonly GridPanel owner;

        internal GridColumnCollection(GridPanel owner)
        {
            this.owner = owner;
            Changed += delegate
            {
                SuperGridControl grid = owner.SuperGrid;
                if (grid != null)
                {
                    grid.LayoutAndInvalidate();
                }
            };
        }

        /// <summary>The column named <paramref name="name"/>, or null.</summary>
        public GridColumn this[string name]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.Name == name)
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        protected override void OnInserted(GridColumn item)
        {
            if (item != null)
            {
                item.Parent = owner;
            }
        }
    }

    /// <summary>
    /// A column: header, width and the default editor of its cells.
    /// </summary>
    public class GridColumn : GridElement
    {
        private int width = 100;

        public GridColumn()
        {
            AllowSelection = true;
            CellStyles = new CellVisualStyles();
            HeaderStyles = new ColumnHeaderVisualStyles();
        }

        public GridColumn(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }

        public string HeaderText { get; set; }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>The editor of the column's cells when a cell names none.</summary>
        public Type EditorType { get; set; }

        public object[] EditorParams { get; set; }

        /// <summary>The control that formats the column's cells when a cell names none.</summary>
        public Type RenderType { get; set; }

        public object[] RenderParams { get; set; }

        public bool AllowSelection { get; set; }

        public bool ReadOnly { get; set; }

        public CellVisualStyles CellStyles { get; set; }

        public ColumnHeaderVisualStyles HeaderStyles { get; set; }

        public ColumnAutoSizeMode AutoSizeMode { get; set; }

        public ColumnResizeMode ResizeMode { get; set; }

        public ColumnSortMode ColumnSortMode { get; set; }

        public SortIndicator SortIndicator { get; set; }

        public Alignment InfoImageAlignment { get; set; }

        /// <summary>The name of the bound data field (the grid is filled by code here).</summary>
        public string DataPropertyName { get; set; }

        /// <summary>Position in the panel's columns (-1 while detached).</summary>
        public int ColumnIndex
        {
            get
            {
                GridPanel panel = Parent as GridPanel;
                return (panel != null) ? panel.Columns.IndexOf(this) : -1;
            }
        }
    }
}
