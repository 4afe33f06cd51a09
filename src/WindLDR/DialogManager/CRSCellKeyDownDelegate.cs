using System.Windows.Forms;

namespace WindLDR.DialogManager 
{
    /// <summary>
    /// Delegate which handles cell key down event.
    /// </summary>
    /// <param name="e">Cell event arguments.</param>
    public delegate void CRSCellKeyDownDelegate(DataGridViewCellEventArgs e);  
}
