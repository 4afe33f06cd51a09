using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using Xunit;

namespace Tests
{
    public class ExpansionModuleFamilyTests
    {
        [Fact]
        public void ExpansionModuleTextAndTemperatureRuleFollowTheModuleFamily()
        {
            XMLResourceManager resources = XMLResourceManager.Default;

            // The FC5A and FC6A PID modules show the plain temperature module text, the ICL
            // controllers the other one.
            Assert.Equal(resources.GetMLString("TEMP_MODULE"),
                ExpansionModulesInfo.GetModuleString(MicroSmartExpansionModuleType.FC6A_F2Mx));
            Assert.Equal(resources.GetMLString("TEMP_MODULE"),
                ExpansionModulesInfo.GetModuleString(MicroSmartExpansionModuleType.FC5A_F2MR2));
            Assert.Equal(resources.GetMLString("TEMP_MODULE_SHINKO_VER"),
                ExpansionModulesInfo.GetModuleString(MicroSmartExpansionModuleType.ICL_13A_RR_MM));

            // Only the FC5A PID modules and the ICL controllers are temperature control modules.
            Assert.True(ExpansionModulesInfo.IsTemperatureControlModule(MicroSmartExpansionModuleType.FC5A_F2M2));
            Assert.True(ExpansionModulesInfo.IsTemperatureControlModule(MicroSmartExpansionModuleType.ICL_13A_AA_MM_W));
            Assert.False(ExpansionModulesInfo.IsTemperatureControlModule(MicroSmartExpansionModuleType.FC6A_F2Mx));
            Assert.False(ExpansionModulesInfo.IsTemperatureControlModule(MicroSmartExpansionModuleType.IO_MODULES));
        }
    }
}
