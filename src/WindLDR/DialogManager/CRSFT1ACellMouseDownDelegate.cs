using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Delegate which handles cell mouse down event.
    /// </summary>
    /// <param name="e">Cell mouse event arguments.</param>
    public delegate void CRSFT1ACellMouseDownDelegate(DataGridViewCellMouseEventArgs e);  
}
