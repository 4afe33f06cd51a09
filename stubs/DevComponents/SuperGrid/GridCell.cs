// Stands in for the SuperGrid control (commercial grid library): a grid cell, its value and its editor.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>
    /// A cell: a value, the editor that edits it and the control that formats it.
    /// </summary>
    public class GridCell : GridElement
    {
        private object value;
        private Type editorType;
        private object[] editorParams;
        private Type renderType;
        private object[] renderParams;
        private IGridCellEditControl editControl;
        private IGridCellEditControl renderControl;
        private bool readOnly;

        public GridCell()
        {
            AllowSelection = true;
            CellStyles = new CellVisualStyles();
        }

        public GridCell(object value) : this()
        {
            this.value = value;
        }

        /// <summary>
        /// The cell's value; a change raises the grid's CellValueChanged.
        /// </summary>
        public object Value
        {
            get { return value; }
            set
            {
                object oldValue = this.value;
                this.value = value;
                if (!Equals(oldValue, value))
                {
                    SuperGridControl grid = SuperGrid;
                    if (grid != null)
                    {
                        grid.OnCellValueChanged(new GridCellValueChangedEventArgs(GridPanel, this, oldValue, value));
                    }
                    Invalidate();
                }
            }
        }

        public object Tag { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Invalidate(); }
        }

        public bool AllowSelection { get; set; }

        public CellVisualStyles CellStyles { get; set; }

        /// <summary>The editor type; a new one drops the current editor.</summary>
        public Type EditorType
        {
            get { return editorType; }
            set { editorType = value; DropEditControl(); }
        }

        /// <summary>The editor's constructor arguments; new ones drop the current editor.</summary>
        public object[] EditorParams
        {
            get { return editorParams; }
            set { editorParams = value; DropEditControl(); }
        }

        public Type RenderType
        {
            get { return renderType; }
            set { renderType = value; renderControl = null; Invalidate(); }
        }

        public object[] RenderParams
        {
            get { return renderParams; }
            set { renderParams = value; renderControl = null; Invalidate(); }
        }

        /// <summary>The row that holds the cell.</summary>
        public GridRow GridRow
        {
            get { return Parent as GridRow; }
        }

        /// <summary>The column the cell sits in (by position).</summary>
        public GridColumn GridColumn
        {
            get
            {
                GridPanel panel = GridPanel;
                int index = ColumnIndex;
                return (panel != null && index >= 0 && index < panel.Columns.Count) ? panel.Columns[index] : null;
            }
        }

        /// <summary>Position of the cell in its row.</summary>
        public int ColumnIndex
        {
            get { return (GridRow != null) ? GridRow.Cells.IndexOf(this) : -1; }
        }

        /// <summary>
        /// The control that edits this cell, made from the cell's (or column's) editor type and
        /// parameters on first use.
        /// </summary>
        public IGridCellEditControl EditControl
        {
            get
            {
                // An editor made before the cell joined its column follows the column's type once known.
                if (editControl == null || (editorType == null && editControl.GetType() != EffectiveEditorType))
                {
                    editControl = CreateControl(EffectiveEditorType, EffectiveEditorParams);
                }
                return editControl;
            }
        }

        /// <summary>
        /// The control that formats this cell's value for display.
        /// </summary>
        public IGridCellEditControl RenderControl
        {
            get
            {
                if (renderControl == null)
                {
                    Type type = renderType ?? (GridColumn != null ? GridColumn.RenderType : null);
                    if (type == null)
                    {
                        return EditControl;
                    }
                    renderControl = CreateControl(type, renderParams ?? (GridColumn != null ? GridColumn.RenderParams : null));
                }
                return renderControl;
            }
        }

        internal Type EffectiveEditorType
        {
            get
            {
                return editorType ?? (GridColumn != null ? GridColumn.EditorType : null) ?? typeof(GridTextBoxXEditControl);
            }
        }

        private object[] EffectiveEditorParams
        {
            get { return editorParams ?? (GridColumn != null ? GridColumn.EditorParams : null); }
        }

        /// <summary>The text the grid shows for the value.</summary>
        internal string DisplayText
        {
            get
            {
                IGridCellEditControl control = RenderControl;
                if (control is IGridCellFormatter)
                {
                    return ((IGridCellFormatter)control).Format(value);
                }
                return Convert.ToString(value);
            }
        }

        private IGridCellEditControl CreateControl(Type type, object[] args)
        {
            IGridCellEditControl control = (IGridCellEditControl)Activator.CreateInstance(type, args ?? new object[0]);
            control.EditorCell = this;
            return control;
        }

        private void DropEditControl()
        {
            if (editControl != null)
            {
                SuperGridControl grid = SuperGrid;
                if (grid != null && grid.ActiveEditor == editControl)
                {
                    grid.CancelCellEdit();
                }
                Control control = editControl as Control;
                editControl = null;
                if (control != null && control.Parent != null)
                {
                    control.Parent.Controls.Remove(control);
                }
            }
            Invalidate();
        }
    }
}
