/*
 * Reuses the FT2A touch host dialog with an FT1J input configuration page in place of the FT2A
 * one. The private constructor hands one page instance to the base, which lays it out and
 * validates it, and keeps the same instance here so the two overrides can fill and read it with
 * the FT1J settings.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager.FT1J;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Function area settings of the FT1J: the pages of the FT2A touch host, with the FT1J's
    /// own input configuration page (FT1J/).
    /// </summary>
    public class FT1JDialog : FT2ATouchDialog
    {
        private readonly FT1JInputConfigurationTab inputConfigurationTab;

        public FT1JDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, ITagProvider tagManager)
            : this(functionAreaSettings, selectedTab, tagManager, new FT1JInputConfigurationTab())
        {
        }

        private FT1JDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, ITagProvider tagManager, FT1JInputConfigurationTab inputTab)
            : base(functionAreaSettings, selectedTab, tagManager, inputTab)
        {
            // The base holds this page only as an InputConfigurationTab, so this typed copy is
            // what lets SetData and GetData take FAS_FT1J.
            inputConfigurationTab = inputTab;
        }

        protected override void SetInputData()
        {
            // The cast throws InvalidCastException when the settings given to the constructor are
            // not FAS_FT1J.
            inputConfigurationTab.SetData((FAS_FT1J)objFAS);
        }

        protected override void GetInputData()
        {
            inputConfigurationTab.GetData((FAS_FT1J)objFAS);
        }
    }
}
