/*
 * Tests the shared static settings in GlobalFunctions: choosing a PLC type swaps the
 * PLCTypeDependentFunctionality instance and related values, hex data types map to logging tags,
 * and the project password round-trips through the temporary folder. The values are static, so
 * each setting stays in force for later tests, and every test sets what it relies on first.
 */
using System;
using System.IO;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using Xunit;

namespace Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void PLCTypeSetterPicksTheFamilyOfEachController()
        {
            // ProgramType is static and may have been changed by an earlier test, so it is set
            // before PLCType.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;

            // Setting PLCType also replaces PLCTypeDependentFunctionality.Instance and the
            // instruction set file name. For FC6A_C24XXXE this gives the brick class and
            // "FC6A-C24XXXEIns.xml".
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Assert.IsType<PLCTypeDep_FC6ABrick>(PLCTypeDependentFunctionality.Instance);
            Assert.True(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType));
            Assert.False(GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType));
            Assert.Equal("FC6A-C24XXXEIns.xml", GlobalFunctions.PLCInstructionSetFileName);

            // Switching to FC5A_D32 replaces the instance with the book class and flips both
            // family checks.
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_D32;
            Assert.IsType<PLCTypeDep_FC5ABook>(PLCTypeDependentFunctionality.Instance);
            Assert.True(GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType));
            Assert.False(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType));
        }

        [Fact]
        public void TouchPanelVariantFollowsTheEnhancedAnalogFlag()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;

            // The flag is set before PLCType, and PLCType is set again after the flag changes, so
            // that each assignment picks its instance with the flag as it is at that moment.
            GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected = false;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_TOUCH;
            Assert.False(PLCTypeDependentFunctionality.Instance.SupportsCartridgesOrCartridgesModulesForFAS());

            GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected = true;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_TOUCH;
            Assert.True(PLCTypeDependentFunctionality.Instance.SupportsCartridgesOrCartridgesModulesForFAS());
        }

        [Fact]
        public void TheLoggingTagOfEachHexDataTypeIsItsOwn()
        {
            // Each hex type must give the int value of its own enum member, not that of the other
            // one.
            Assert.Equal((int)EnumOperandSettingDataType.HEXD, GlobalFunctions.GetTagOperandForLogging("HEXD"));
            Assert.Equal((int)EnumOperandSettingDataType.HEXW, GlobalFunctions.GetTagOperandForLogging("HEXW"));
        }

        [Fact]
        public void ProjectPasswordReadsBackFromItsFile()
        {
            // A unique folder ending in a directory separator keeps the test apart from other
            // runs; finally removes it and its files even when an assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), "GlobalsTests" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            GlobalFunctions.ProjectTemporaryFolderPath = folder;
            try
            {
                // The password holds a space, a hyphen and a non-ASCII letter, and it must read
                // back unchanged.
                ArchiveManager.SaveProjectPassword("project", "Pass-wörd 12");
                Assert.Equal("Pass-wörd 12", ArchiveManager.LoadProjectPassword());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
