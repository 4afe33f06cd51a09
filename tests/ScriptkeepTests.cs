/*
 * Covers how scripts are kept. One test builds the main window so that its tag table is available
 * and adds a tag to it. It then converts a script in both directions through the script handler
 * singleton, and the calls are made while the window exists. The other test writes a script file
 * with an id, a name and a data type, then reads all of them back.
 */
using System;
using System.IO;
using System.Reflection;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Scripts kept with their devices: the script editor's OK converts tags to devices through the
    /// main window's delegates, and the project keeps each script as a script file.
    /// </summary>
    public class ScriptkeepTests
    {
        [Fact]
        public void DevicesThatAreNoTagsStayInTheScriptAndTagsBecomeTheirDevices()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            using (MainForm form = new MainForm())
            {
                // The symbol table is a private field of the main window, fetched by reflection so
                // that the tag added here is in the table the window holds.
                SymbolTable table = (SymbolTable)typeof(MainForm).GetField("symbolTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                table.Add("Motor", string.Empty, "D0001");

                // With false, tags become their devices, so Motor turns into D0001. With true, a
                // device that has a tag turns back into the tag, while D0000 and D0002, which have
                // none, stay as written.
                Assert.Equal("[D0000] = [D0001] + [D0002];", ScriptHandler.Instance.GetConvertedScript("[D0000] = [Motor] + [D0002];", false));
                Assert.Equal("[D0000] = [Motor] + [D0002];", ScriptHandler.Instance.GetConvertedScript("[D0000] = [D0001] + [D0002];", true));
            }
        }

        [Fact]
        public void AScriptFileIsReadBackWithItsHeaderAndLines()
        {
            // A unique temporary name keeps test runs from sharing a file, and finally deletes it.
            string fileName = Path.Combine(Path.GetTempPath(), "Script" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // The id is passed as the string "3" and read back as the number 3.
                ScriptHandler.Instance.CreateScriptTxt("[D0000] = 1;\n[D0001] = 2;", "3", "Fill", "Word (W)", fileName);
                ScriptHandler.Instance.ReadScriptTxt(fileName, out string script, out int id, out string name, out string dataType);

                Assert.Equal(3, id);
                Assert.Equal("Fill", name);
                Assert.Equal("Word (W)", dataType);
                // Lines come back joined with CRLF, and text may follow the last line, so only the
                // start is compared.
                Assert.StartsWith("[D0000] = 1;\r\n[D0001] = 2;", script);
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
