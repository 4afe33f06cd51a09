/*
 * A text cell that paints a grey hint over its normal rendering when its formatted value is empty,
 * the hint is not empty and the grid is not editing this cell. The hint is kept per cell, and
 * Clone carries it over, because the grid makes new row cells by cloning the column's cell
 * template.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common.DataViewAutoFilter
{
    /// <summary>
    /// A text cell that shows WatermarkText in grey while it has no value and is not being edited.
    /// </summary>
    public class DataGridViewWatermarkCell : DataGridViewTextBoxCell
    {
        private string watermarkText = string.Empty;

        public string WatermarkText
        {
            get { return watermarkText; }
            set { watermarkText = value; }
        }

        public override object Clone()
        {
            // base.Clone creates the new cell and copies the base cell properties, but not this
            // class's field, so the hint is copied here. Without this, cells cloned from a
            // template would show no hint.
            DataGridViewWatermarkCell cell = (DataGridViewWatermarkCell)base.Clone();
            cell.WatermarkText = this.WatermarkText;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // The hint is left out only while this very cell is the grid's current cell in edit
            // mode. Other empty cells keep their hint during that time.
            bool editing = this.DataGridView != null && this.DataGridView.IsCurrentCellInEditMode && this.DataGridView.CurrentCell == this;
            if (!editing && string.IsNullOrEmpty(formattedValue as string) && !string.IsNullOrEmpty(watermarkText))
            {
                // BorderWidths gives the left, top, right and bottom border widths as X, Y, Width
                // and Height. For a 100x20 cell with borders (0,0,1,1), the text box starts 2
                // pixels in, is 100-1-4 = 95 wide and is 20-1 = 19 high.
                Rectangle textBounds = this.BorderWidths(advancedBorderStyle);
                textBounds = new Rectangle(cellBounds.X + textBounds.X + 2, cellBounds.Y + textBounds.Y, cellBounds.Width - textBounds.Width - 4, cellBounds.Height - textBounds.Height);
                TextRenderer.DrawText(graphics, watermarkText, cellStyle.Font, textBounds, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
