/*
 * Sets up individual cell editors in functionTableGrid (integer input, numeric up-down and combo
 * box) and derives two scaled values from the width of a min/max range. The cell helpers return
 * the cell and its edit control through out parameters so the caller can configure them further.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for PIDAMonitor.
    /// </summary>
    public partial class PIDAMonitor : Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {

        /// <summary>
        /// Looks up the cell by row and column index and casts its edit control, so that cell's
        /// editor must already be an integer input. The limits come from the shared analog
        /// cartridge minimum and maximum.
        /// </summary>
        private void SetIntegerInputCurrentValue(out GridCell atBiasCell, out GridIntegerInputEditControl atBiasControl, int row, int cell)
        {
            atBiasCell = functionTableGrid.Rows[row].Cells[cell];
            atBiasControl = (GridIntegerInputEditControl)atBiasCell.EditControl;
            atBiasControl.BackColor = Color.White;
            atBiasControl.MinValue = minAnalogCartridgeValue;
            atBiasControl.MaxValue = maxAnalogCartridgeValue;
        }

        /// <summary>
        /// Works like the integer helper, but the limits are passed in and the cell's editor must
        /// be a numeric up-down.
        /// </summary>
        private void SetDoubleInputCurrentValue(out GridCell atBiasCell, out GridNumericUpDownEditControl grdControl, int row, int cell, decimal minValue, decimal maxVlaue)
        {
            atBiasCell = functionTableGrid.Rows[row].Cells[cell];
            grdControl = (GridNumericUpDownEditControl)atBiasCell.EditControl;
            grdControl.Maximum = maxVlaue;
            try
            {
                grdControl.Minimum = minValue;
            }
            catch
            {
                grdControl.Minimum = minValue;
            }
            grdControl.BackColor = Color.White;
        }

        /// <summary>
        /// Setting EditorType and then passing the items as EditorParams makes the grid build a
        /// CustomComboBox filled with fillCombo. The drop-down is sized to list every item at once.
        /// </summary>
        private void SetComboxGridCell(int row, int cell, string[] fillCombo)
        {
            GridCell biasCell = functionTableGrid.Rows[row].Cells[cell];
            biasCell.EditorType = typeof(WindLDR.DialogManager.CustomComboBox);
            functionTableGrid.Rows[row].Cells[cell].EditorParams = new object[] { fillCombo };
            ((WindLDR.DialogManager.CustomComboBox)biasCell.EditControl).MaxDropDownItems = fillCombo.Length;
        }
        /// <summary>
        /// Only the width of the range matters. For example, min 1.23 and max 5.67 give Bottomcut
        /// 1.2 and Topcut 5.6 - 1.2 = 4.4. That makes calcmax 4.4 / 100 * 20 = 0.88, and calcmin is
        /// 4.4 / NumberOfPlotsToRemove * 2 rounded up to two decimals.
        /// </summary>
        private void CalcDBMinMax(double min, double max, ref double calcmin, ref double calcmax)
        {
            // Convert.ToDecimal throws OverflowException for NaN, infinity or values outside the
            // decimal range.
            decimal mindata = Convert.ToDecimal(min);
            decimal maxdata = Convert.ToDecimal(max);
            decimal Bottomcut = Math.Floor(mindata*10)/10; //正規化する前に、下地削除範囲を決めるための値
            decimal Topcut = Math.Floor(((Math.Floor(maxdata*10)/10) - Bottomcut) * 10) / 10; //トップカット値
            decimal ConvecMin = Topcut / NumberOfPlotsToRemove * 2; //データをプロットのピクセルサイズに合わせて正規化
            decimal ConvecMax = Topcut / 100 * 20;                  //データをプロットの高さに合わせて正規化

            double GCDM = Convert.ToDouble(ConvecMin);

            calcmax = Convert.ToDouble(ConvecMax);

            // Rounds up to hundredths, so 0.123 becomes 0.13.
            calcmin = Math.Ceiling(GCDM * 100) / 100 ; 
        }
    }
}
