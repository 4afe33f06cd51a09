using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    public class ExpansionTests
    {
        [Fact]
        public void TemperatureControlModuleOccupiesRegistersUntilItsSlotTakesAnotherModule()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_D32;
            ExpansionModulesInfo modules = new ExpansionModulesInfo();
            modules.QuantityOfModules = 7;
            Assert.False(modules.IsTemperatureControlModuleUsed());

            modules.SetModuleType(2, MicroSmartExpansionModuleType.FC5A_F2MR2);

            Assert.True(modules.IsTemperatureControlModuleUsed());
            Assert.Equal(TemperatureModuleBlocks.NumOfOccupiedDR, modules.GetQuantityOfDataRegisters(2));
            Assert.Equal(TemperatureModuleBlocks.NumOfOccupiedIR, modules.GetQuantityOfInternalRelays(2));
            Assert.Equal(0, modules.GetQuantityOfDataRegisters(1));

            // Another module in the slot drops the temperature settings and their registers.
            modules.SetModuleType(2, MicroSmartExpansionModuleType.OTHER_MODULES);

            Assert.False(modules.IsTemperatureControlModuleUsed());
            Assert.Equal(0, modules.GetQuantityOfDataRegisters(2));
        }
    }
}
