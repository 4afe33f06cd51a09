using System.Windows.Forms;
using WindLDR.DialogManager;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// Configuration > Expansion Modules: the project's expansion slots and temperature
        /// control module settings, edited through dialogManager; OK keeps them in the project.
        /// Only controllers with an expansion module configuration have that dialog; a controller
        /// with expansion modules (FC6A) gets its module configuration, any other a message.
        /// </summary>
        private void ShowExpansionModuleConfiguration()
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModuleConfiguration())
            {
                new DialogManager.dialogManager().ShowExpansionModulesDialog(ladder, tagProvider);
            }
            else if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
            {
                using (FC6AExpansionModulesDialog dialog = new FC6AExpansionModulesDialog(ladder, tagProvider))
                {
                    dialog.ShowDialog(this);
                }
            }
            else
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("NO_EXPANSION_MODULES_0", "This controller takes no expansion modules."), Text);
            }
        }
    }
}
