// Stands in for the SuperGrid control (commercial grid library): the arguments of its events.
using System;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>
    /// Arguments of the begin, end, cancel and editor-value events of a cell edit.
    /// </summary>
    public class GridEditEventArgs : EventArgs
    {
        public GridEditEventArgs(GridPanel gridPanel, GridCell gridCell, IGridCellEditControl editControl)
        {
            GridPanel = gridPanel;
            GridCell = gridCell;
            EditControl = editControl;
        }

        public GridPanel GridPanel { get; private set; }

        public GridCell GridCell { get; private set; }

        public IGridCellEditControl EditControl { get; private set; }

        /// <summary>Set by a BeginEdit handler to refuse the edit.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Arguments of a cell value change.
    /// </summary>
    public class GridCellValueChangedEventArgs : EventArgs
    {
        public GridCellValueChangedEventArgs(GridPanel gridPanel, GridCell gridCell, object oldValue, object newValue)
        {
            GridPanel = gridPanel;
            GridCell = gridCell;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public GridPanel GridPanel { get; private set; }

        public GridCell GridCell { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }
}
