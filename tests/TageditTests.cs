using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using Data;
using Data.Core;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The use counts of the tag editor: the uses of a device in the rungs, as the cross
    /// reference finds them, in the USED column of the editor's device grid.
    /// </summary>
    public class TageditTests : IDisposable
    {
        private readonly string workingPath = Path.Combine(Path.GetTempPath(), "tagedit" + Guid.NewGuid().ToString("N"));
        private readonly SymbolTable symbolTable = new SymbolTable(-1);

        public TageditTests()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Directory.CreateDirectory(workingPath);
        }

        public void Dispose()
        {
            Directory.Delete(workingPath, true);
        }

        private ICrossReferenceInformation UsesOfOutput(string operand)
        {
            Output output = new Output(new Point(0, 0));
            output.SetOperand(0, new OperandStruct(EnumOperandFieldType.Device, false, operand));
            return output.ProcessRungElement(symbolTable);
        }

        [Fact]
        public void AnOutCoilUsesTheOneBitOfItsOperand()
        {
            ICrossReferenceInformation uses = UsesOfOutput("Q0000");

            Assert.Equal("Q0000", Assert.Single(uses).SymbolName.Trim());
        }

        /// <summary>
        /// The tag editor's document of the program file as the main window's Edit > Tag Editor
        /// gives it: its tag file (written from the tag table), with the uses the cross reference
        /// writes.
        /// </summary>
        private Document OpenTagEditor(List<ICrossReferenceInformation> uses, out DocumentManager docMgr, string host = "FC6A")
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
            // The hosts' device definition files as Config.xml selects them.
            DataSet hosts = new DataSet();
            hosts.ReadXml(Path.Combine(configPath, "Config.xml"));
            foreach (DataRow row in hosts.Tables["Host"].Rows)
            {
                index[(string)row["ID"]] = (string)row["FileName"];
            }
            // Device properties are kept per program name (as in TceTests): a "Main" read by an earlier test would stand in.
            Config.ConfigManager.Instance.Clear();
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_AllClear();
            docMgr = new DocumentManager() { DocumentType = typeof(TCEDocument), WorkingPath = workingPath };
            Config.ConfigManager.Instance.PrgFiles = docMgr.PrgFiles;
            docMgr.Initialize();

            new TagFileSerializer().Write(Path.Combine(workingPath, "Main"), symbolTable);
            docMgr.PrgFiles.Add(new ProgramFile("Main") { HostPLCName = host, Section = "PLCDEVICE", TagFileName = "Main.tag", XRefFileName = "Main.xref", Type = (uint)Common.Defines.CommentType.XREF });
            List<DeviceInfoV2> devices = new TagFileSerializer().WriteCrossReferenceFile(Path.Combine(workingPath, "Main"), symbolTable, uses);
            Document document = docMgr.Documents["Main"];
            document.RefreshCRW(devices);
            return document;
        }

        [Fact]
        public void TheTagEditorsProgramShowsTheUsesOfItsDevicesInTheRungs()
        {
            Document document = OpenTagEditor(new List<ICrossReferenceInformation>() { UsesOfOutput("Q0000") }, out _);
            document.GenerateDevice("Q (Output)");

            DataTable table = document.AssociatedDataTables("DeviceTable");
            Assert.Equal(1, table.Rows[0][(int)enumDeviceTableColumn.USED]);
            Assert.Equal("Q0000", table.Rows[0][(int)enumDeviceTableColumn.ALLOCATION_NO]);
        }

        /// <summary>
        /// A script's bit device is used (as a rung's is) under its tag; what the editor saves is the
        /// tag table again: the tags of the script's devices kept, the tag deleted there gone.
        /// </summary>
        [Fact]
        public void TheTagEditorCountsTheScriptsBitDevicesAndItsSavedTagsAreTheTablesAgain()
        {
            symbolTable.Add("Motor", string.Empty, "Q0000");
            symbolTable.Add("Running", string.Empty, "M0000");
            symbolTable.Add("Valve", string.Empty, "Q0002");
            Ladder ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            IScript script = ladder.ScriptTable.CreateNewScript();
            script.ScriptData = "[Q0000] = [M0000];";
            ladder.ScriptTable.AddScript(script);
            Document document = OpenTagEditor(new WindLDR.DataClasses.Online.CrossReference().ProcessSymbolAll(ladder, symbolTable), out DocumentManager docMgr);
            document.GenerateDevice("M (Internal Relay)");
            Assert.Equal(1, document.AssociatedDataTables("DeviceTable").Rows[0][(int)enumDeviceTableColumn.USED]);

            // Valve deleted as the editor's Delete does it.
            docMgr.UpdateDevice(new Device_CrossREF("Q0002") { Key = "Q0002", Tag = string.Empty, Comment = string.Empty, TagFileName = document.TagFileName, ProgramFileName = document.PrgFileName });
            docMgr.Save();
            new TagFileSerializer().Read(Path.Combine(workingPath, "Main"), symbolTable);

            Assert.Equal(new[] { "Motor", "Running", "Q0002" }, new[] { symbolTable.GetTagName("Q0000"), symbolTable.GetTagName("M0000"), symbolTable.GetTagName("Q0002") });
        }

        /// <summary>
        /// FT1A-24: the tag editor lists the special internal relays M8000-M8177 (M8177's use counted)
        /// and keeps a tag typed on M8177.
        /// </summary>
        [Fact]
        public void TheFt1aTagEditorTakesATagOnItsLastSpecialInternalRelay()
        {
            Document document = OpenTagEditor(new List<ICrossReferenceInformation>() { UsesOfOutput("M8177") }, out DocumentManager docMgr, "FT1A");
            document.GenerateDevice("M (Special Internal Relay)");
            DataTable table = document.AssociatedDataTables("DeviceTable");
            Assert.Equal(new object[] { "M8177", 1 }, new[] { table.Rows[table.Rows.Count - 1][(int)enumDeviceTableColumn.ALLOCATION_NO], table.Rows[table.Rows.Count - 1][(int)enumDeviceTableColumn.USED] });

            docMgr.UpdateDevice(new Device_CrossREF("M8177") { Key = "M8177", Tag = "LastFlag", Comment = string.Empty, TagFileName = document.TagFileName, ProgramFileName = document.PrgFileName });
            docMgr.Save();
            new TagFileSerializer().Read(Path.Combine(workingPath, "Main"), symbolTable);

            Assert.Equal("LastFlag", symbolTable.GetTagName("M8177"));
        }
    }
}
