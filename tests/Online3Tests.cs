using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Program verify: the details of a comparison of the project with the controller's program.
    /// </summary>
    public class Online3Tests
    {
        /// <summary>
        /// The function area settings details list each setting with its project and controller value; a setting that
        /// differs is shown in red, one that is equal is not.
        /// </summary>
        [Fact]
        public void VerifyDetailsShowTheSettingThatDiffersInRed()
        {
            CompareResult result = new CompareResult();
            result.CompareFASResult = new CompareResultRow("Function Area Settings", string.Empty, string.Empty);
            result.CompareFASResult.AddChildNode(new CompareResultRow("Run/Stop", "M0000", "M0000"));
            result.CompareFASResult.AddChildNode(new CompareResultRow("Keep", "M0010", "M0020"));

            using (ComparisonResultDisplay display = new ComparisonResultDisplay(result, 1))
            {
                DataGridView grid = (DataGridView)display.Controls["grdResult"];

                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("M0020", grid.Rows[2].Cells[2].Value);
                Assert.Equal(Color.Red, grid.Rows[2].DefaultCellStyle.ForeColor);
                Assert.NotEqual(Color.Red, grid.Rows[1].DefaultCellStyle.ForeColor);
                Assert.Equal(Color.Red, grid.Rows[0].DefaultCellStyle.ForeColor);
            }
        }
    }
}
