using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    public partial class dialogManager
    {
        /// <summary>
        /// Expansion module configuration: the project's expansion slots and their temperature
        /// control module settings, edited in the expansion modules dialog (which opens the
        /// temperature module dialog for a slot). OK puts the edited modules into the project.
        /// </summary>
        /// <returns>True when the dialog was closed with OK.</returns>
        public bool ShowExpansionModulesDialog(ILadder ladder, ITagProvider tagManager)
        {
            IExpansionModulesInfo expansionModulesInfo = ladder.ExpansionModulesInfo;
            using (ExpansionModulesMainDialog dialog = new ExpansionModulesMainDialog())
            {
                if (!dialog.OpenDialog(ref expansionModulesInfo, tagManager))
                {
                    return false;
                }
            }
            ladder.ExpansionModulesInfo = expansionModulesInfo;
            return true;
        }
    }
}
