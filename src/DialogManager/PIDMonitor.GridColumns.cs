/*
 * Adds to the PIDMonitor form a private enum naming its grid columns, whose members take the
 * values 0 through 4 in declaration order.
 */
namespace DialogManager
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using WindLDR.CommonInterfaces.DialogManager;


    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Data grid view column
        /// </summary>
        private enum dataGridViewcolum
        {
            /// <summary>
            /// No is 0; inserting or reordering members changes the value of each one after it.
            /// </summary>
            No,
            FunctionName,
            FunctionValue,
            Value,
            Device
        }
    }
}
