using System;
using System.IO;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Faults found by using the merged program, each through the program's own code.
    /// </summary>
    public class SmokeTests
    {
        public SmokeTests()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        /// <summary>
        /// The tag editor writes its tags to the tag file, which is read back into the project's
        /// tag table: a device already used in the rungs takes the tag name given there.
        /// </summary>
        [Fact]
        public void TagFromTheTagEditorNamesADeviceAlreadyInTheTable()
        {
            string file = Path.Combine(Path.GetTempPath(), "SmokeTests" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(file + ".tag", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TagInfo>\n<Device Name=\"I0000\" Tag=\"StartBtn\" Com=\"start\">\n</Device>\n</TagInfo>");
            SymbolTable table = new SymbolTable(-1);
            table.CheckAndAdd("I0000");

            new TagFileSerializer().Read(file, table);
            File.Delete(file + ".tag");

            Assert.Equal("I0000", table.GetAllocationNumber("StartBtn"));
            Assert.Equal("StartBtn", table.GetTagName("I0000"));
        }
    }
}
