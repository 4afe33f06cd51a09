using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrossReference;
using CrossReference.Controls;
using Data;
using Data.Core;
using TCE.ICore.Data;
using WindLDR;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cross reference window: the device made active when it opens, and the uses it shows.
    /// </summary>
    public class CrossrefTests : IDisposable
    {
        private readonly string workingPath = Path.Combine(Path.GetTempPath(), "cref" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(workingPath))
                Directory.Delete(workingPath, true);
        }

        /// <summary>
        /// The cross reference window's document of the program file, with the uses given.
        /// </summary>
        private CRefDocument OpenCrossReference(List<DeviceInfoV2> uses)
        {
            Directory.CreateDirectory(workingPath);
            LoadDeviceDefinitions();

            CrossRefManager manager = CrossRefManager.Instance;
            manager.WorkingPath = workingPath;
            ProgramFiles programFiles = new ProgramFiles();
            programFiles.Add(new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", XRefFileName = "Main.xref", Type = 2 });
            manager.AddProgramFiles(programFiles);
            CRefDocument document = (CRefDocument)manager.DocMgr.Documents["Main"];
            document.RefreshCRW(uses);
            return document;
        }

        /// <summary>
        /// The FC6A device definitions of the program file "Main" from the TCE.Config data, as the tag editor's
        /// manager loads them beside the program (the test host starts elsewhere).
        /// </summary>
        private static void LoadDeviceDefinitions()
        {
            string configPath = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(configPath, "src", "Config")))
            {
                configPath = Path.GetDirectoryName(configPath.TrimEnd(Path.DirectorySeparatorChar));
            }
            configPath = Path.Combine(configPath, "src", "Config", "data", "TCE.Config");
            Common.Multilang.ResourceManager.Instance.ResourceLocation = Path.Combine(configPath, "TCE_EN.xml");
            Common.Multilang.ResourceManager.Instance.LoadResources();
            Config.ConfigManager.Instance.ConfigPath = configPath;
            Config.ConfigManager.Instance.ReadINIConfig();
            var index = (Dictionary<string, string>)typeof(Config.ConfigManager).GetField("ConfigFiles", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Config.ConfigManager.Instance);
            index["FC6A"] = "PLC_TagRange.xml";
            // Device properties are kept per program name (as in TceTests): a "Main" read by an earlier test would stand in.
            Config.ConfigManager.Instance.Clear();
            // The device definitions of the program file, as the tag editor's manager loads them.
            ProgramFiles definitions = new ProgramFiles();
            Config.ConfigManager.Instance.PrgFiles = definitions;
            definitions.Add(new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", Type = 1 });
        }

        [Fact]
        public void DeviceTypedFromItsAddressBecomesActiveWithItsUses()
        {
            CRContainer container = new CRContainer();
            CrossRefManager manager = CrossRefManager.Instance;
            DeviceInfoV2 used = new DeviceInfoV2() { symbolName = "Q0000", usedCount = 1 };
            used.lstCrossReferenceData.Add(new CrossReferenceDataV2() { programID = 0, programName = "Main", rungNo = 3, lineNo = 1, instName = "OUT", operandValue = "Q0000" });
            CRefDocument document = OpenCrossReference(new List<DeviceInfoV2>() { used });

            manager.RefreshDeviceForPrgFile(new Device_CrossREF("Q0000") { DeviceType = manager.GetDeviceType("Q0000") }, "Main");

            Assert.Equal("Q0000", manager.DocMgr.ActiveDocument.ActiveDevice.Key);
            Assert.Equal("Q0000", manager.CrossRefHeader.OprndText);
            Assert.Equal(1, document.LDRCRefTable.Rows.Count);
            Assert.Equal("3", document.LDRCRefTable.Rows[0][2]);
            container.Dispose();
        }

        /// <summary>
        /// The header's down button steps from an input to the next input (no bit of it).
        /// </summary>
        [Fact]
        public void TheDownButtonStepsFromAnInputToTheNextInput()
        {
            using (CRContainer container = new CRContainer())
            {
                CrossRefManager manager = CrossRefManager.Instance;
                OpenCrossReference(new List<DeviceInfoV2>());
                manager.RefreshDeviceForPrgFile(new Device_CrossREF("I0000") { DeviceType = manager.GetDeviceType("I0000") }, "Main");

                ((DevComponents.DotNetBar.ButtonX)typeof(CRHeader).GetField("DownButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(manager.CrossRefHeader)).PerformClick();

                Assert.Equal("I0001", manager.CrossRefHeader.OprndText);
            }
        }

        /// <summary>
        /// Edit > Cross Reference of a rung LOD I0 / TIM T0 10 opens on I0000, its first used
        /// device: the timer's preset (10) is a symbol too, but no device.
        /// </summary>
        [Fact]
        public void EditCrossReferenceOfATimerWithAConstantPresetOpensOnTheFirstUsedDevice()
        {
            LoadDeviceDefinitions();
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                foreach (var placed in new[] { Tuple.Create(CursorTypes.LOD, "I0", 0), Tuple.Create(CursorTypes.TIM, "T0 10", 1) })
                {
                    typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, GlobalFunctions.GetCoilTypeFromCursorID(placed.Item1));
                    CommandsTests.Field<TextBox>(form, "operandBox").Text = placed.Item2;
                    typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), placed.Item3) });
                }
                string shown = null;
                using (CommandsTests.Answer(dialog => { shown = CrossRefManager.Instance.CrossRefHeader.AllocNoText; dialog.Close(); }))
                {
                    form.ExecuteCommand(MenuButtonOptions.CrossReference);
                }

                Assert.Equal("I0000", shown);
            }
        }

        /// <summary>
        /// FC6A: the cross reference of the special internal relay M8000 and of the special data
        /// register D8000 (as the main window opens it on a device) lists their rungs.
        /// </summary>
        [Fact]
        public void TheSpecialRelayAndRegisterBecomeActiveWithTheirRungs()
        {
            using (CRContainer container = new CRContainer())
            {
                CrossRefManager manager = CrossRefManager.Instance;
                List<DeviceInfoV2> uses = new List<DeviceInfoV2>();
                foreach (var use in new[] { Tuple.Create("M8000", 1, "LOD"), Tuple.Create("D8000", 2, "TIM") })
                {
                    DeviceInfoV2 used = new DeviceInfoV2() { symbolName = use.Item1, usedCount = 1 };
                    used.lstCrossReferenceData.Add(new CrossReferenceDataV2() { programID = 0, programName = "Main", rungNo = use.Item2, lineNo = 1, instName = use.Item3, operandValue = use.Item1 });
                    uses.Add(used);
                }
                CRefDocument document = OpenCrossReference(uses);
                List<string> rungs = new List<string>();
                foreach (string device in new[] { "M8000", "D8000" })
                {
                    manager.RefreshDeviceForPrgFile(new Device_CrossREF(device) { DeviceType = manager.GetDeviceType(device) }, "Main");
                    rungs.Add(manager.DocMgr.ActiveDocument.ActiveDevice.Key + " " + string.Join(",", document.LDRCRefTable.Rows.Cast<System.Data.DataRow>().Select(row => row[2])));
                }

                Assert.Equal(new[] { "M8000 1", "D8000 2" }, rungs);
            }
        }
    }
}
