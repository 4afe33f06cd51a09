/*
 * Checks configuration lookups against the shipped files: operand ranges per controller type,
 * finding an instruction by its display name, and whether an instruction id is valid for the
 * current controller.
 */
using System;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Configuration data read through ConfigurationManager from the shipped configurationData files.
    /// </summary>
    public class ConfigTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so this constructor sets ApplicationPath
        /// before each one.
        /// </summary>
        public ConfigTests()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        [Fact]
        public void InternalRelayRangeDependsOnTheControllerType()
        {
            // As the asserted start values show, the third argument selects which range is
            // returned: 10000 gives the FC6A range that starts at 10000, and 0 gives the FC5A
            // range that starts at 0.
            PLCRange fc6aUpper = ConfigurationManager.Instance.GetOperandTagRange(EnumPLCTypes.FC6A_C24XXXE, EnumOperandTypes.InternalRelay, 10000);
            PLCRange fc5a = ConfigurationManager.Instance.GetOperandTagRange(EnumPLCTypes.FC5A_C24R2, EnumOperandTypes.InternalRelay, 0);

            Assert.Equal(10000, fc6aUpper.StartRange);
            Assert.Equal(17497, fc6aUpper.EndRange);
            Assert.True(fc6aUpper.IsTalviniaOctet);
            Assert.Equal(0, fc5a.StartRange);
            Assert.Equal(2557, fc5a.EndRange);
            Assert.Equal(EnumOperandTypes.InternalRelay, fc5a.OperandType);
        }

        [Fact]
        public void InstructionIsFoundByItsDisplayName()
        {
            InstructionListInstruction timer = ConfigurationManager.Instance.GetInstruction("TIM (100-ms Timer)");

            Assert.Equal(1019, timer.InstructionId);
            Assert.Equal(1014, timer.CursorId);
            Assert.Equal("TIM", timer.MnemonicSymbol);
            Assert.Null(ConfigurationManager.Instance.GetInstruction("TIMX (Unknown)"));
        }

        [Fact]
        public void TheScriptInstructionIsInTheInstructionSetOnlyOfTheTypeThatRunsScripts()
        {
            // PLCType is a shared static, set before each ValidateCoil. The test leaves it at
            // FC6A_C24XXXE, the type NewMainForm also sets.
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            Assert.False(ConfigurationManager.Instance.ValidateCoil(GlobalFunctions.CurrentPLC, 1358));
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Assert.True(ConfigurationManager.Instance.ValidateCoil(GlobalFunctions.CurrentPLC, 1358));
        }
    }
}
