/*
 * Carries a row and a column index to event handlers; the values are stored as given with no range
 * check, so negative indexes pass through.
 */
using System;

namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// Event argument that hold index of the selected/cleared cell.
    /// </summary>
    public class TagEventArgs : EventArgs
    {
        private int rowIndex;
        private int columnIndex;

        public TagEventArgs(int row, int column)
        {
            rowIndex = row;
            columnIndex = column;
        }

        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }
        }
    }
}
