using System.Windows.Forms;

namespace Common.DataViewAutoFilter
{
    /// <summary>
    /// Represents a column that makes use of <see cref="DataGridViewWatermarkCell"/>
    /// as the default cell template, allowing watermarks to be rendered in the grid.
    /// A <see cref="WatermarkText"/> property also proxies the one in <see cref="CellTemplate"/>, and
    /// if this value is changed then the new value gets set in all watermark cells of the column.
    /// </summary>
    public class DataGridViewWatermarkColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Every new row gets its cells from this template, so the cells can draw the watermark.
        /// </summary>
        public DataGridViewWatermarkColumn()
        {
            this.CellTemplate = new DataGridViewWatermarkCell();
        }
        public string WatermarkText
        {
            get
            {
                // The template can be set to null after construction. In that case this throws, so
                // there is no null cast.
                if (this.CellTemplate == null)
                {
                    throw new System.InvalidOperationException("cell template required");
                }
                return ((DataGridViewWatermarkCell)this.CellTemplate).WatermarkText;
            }
            set
            {
                // The new value is compared with the current one first, so setting the same text
                // skips the row loop.
                if (this.WatermarkText != value)
                {
                    ((DataGridViewWatermarkCell)this.CellTemplate).WatermarkText = value;
                    // Without a grid, only the template changes. Rows that are added later copy
                    // the new text from it.
                    if (this.DataGridView != null)
                    {
                        DataGridViewRowCollection rows = this.DataGridView.Rows;
                        int rowCount = rows.Count;
                        for (int rowIndex = 0; rowIndex < rowCount; ++rowIndex)
                        {
                            // SharedRow is used so that rows are not unshared, which keeps the
                            // memory of large grids low. The "as" cast skips cells of any other
                            // type in this column.
                            DataGridViewWatermarkCell cell = rows.SharedRow(rowIndex).Cells[this.Index] as DataGridViewWatermarkCell;
                            if (cell != null)
                            {
                                cell.WatermarkText = value;
                            }
                        }
                    }
                }
            }
        }
    }
}
