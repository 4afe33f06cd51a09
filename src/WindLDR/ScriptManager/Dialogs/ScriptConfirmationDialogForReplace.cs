using System.Windows.Forms;
using ScriptManager.Dialogs;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.ScriptManager.Dialogs
{
    /// <summary>
    /// Asks before the selected match in the script is replaced. btnYesClicked counts the
    /// replacements confirmed since the last search ran out of matches (IsMatchNotFound).
    /// </summary>
    public static class ScriptConfirmationDialogForReplace
    {
        public static int btnYesClicked;

        public static bool IsMatchNotFound;

        public static ConfirmationDialogBoxResult Ask(IWin32Window owner)
        {
            if (IsMatchNotFound)
            {
                btnYesClicked = 0;
            }
            XMLResourceManager res = XMLResourceManager.Default;
            DialogResult result = MessageBox.Show(owner, res.GetMLString("REPLACE_THIS_OCCURRENCE", "Replace this occurrence?"),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return ConfirmationDialogBoxResult.No;
            }
            btnYesClicked++;
            return ConfirmationDialogBoxResult.Yes;
        }
    }
}
