using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// Configuration > Expansion Modules: the project's expansion slots and temperature
        /// control module settings, edited through dialogManager; OK keeps them in the project.
        /// Only controllers with an expansion module configuration have the command.
        /// </summary>
        private void ShowExpansionModuleConfiguration()
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModuleConfiguration())
            {
                new DialogManager.dialogManager().ShowExpansionModulesDialog(ladder, tagProvider);
            }
        }
    }
}
