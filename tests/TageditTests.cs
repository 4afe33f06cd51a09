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
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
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

        [Fact]
        public void TheTagEditorsProgramShowsTheUsesOfItsDevicesInTheRungs()
        {
            string configPath = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(configPath, "002_Config")))
            {
                configPath = Path.GetDirectoryName(configPath.TrimEnd(Path.DirectorySeparatorChar));
            }
            configPath = Path.Combine(configPath, "002_Config", "data", "TCE.Config");
            Common.Multilang.ResourceManager.Instance.ResourceLocation = Path.Combine(configPath, "TCE_EN.xml");
            Common.Multilang.ResourceManager.Instance.LoadResources();
            Config.ConfigManager.Instance.ConfigPath = configPath;
            Config.ConfigManager.Instance.ReadINIConfig();
            var index = (Dictionary<string, string>)typeof(Config.ConfigManager).GetField("ConfigFiles", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Config.ConfigManager.Instance);
            index["FC6A"] = "PLC_TagRange.xml";
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_AllClear();
            DocumentManager docMgr = new DocumentManager() { DocumentType = typeof(TCEDocument), WorkingPath = workingPath };
            Config.ConfigManager.Instance.PrgFiles = docMgr.PrgFiles;
            docMgr.Initialize();

            // The program file as the main window's Edit > Tag Editor gives it, with the uses the
            // cross reference writes for the rungs.
            docMgr.PrgFiles.Add(new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", XRefFileName = "Main.xref", Type = (uint)Common.Defines.CommentType.XREF });
            List<DeviceInfoV2> devices = new TagFileSerializer().WriteCrossReferenceFile(Path.Combine(workingPath, "Main"), symbolTable, new List<ICrossReferenceInformation>() { UsesOfOutput("Q0000") });
            Document document = docMgr.Documents["Main"];
            document.RefreshCRW(devices);
            document.GenerateDevice("Q (Output)");

            DataTable table = document.AssociatedDataTables("DeviceTable");
            Assert.Equal(1, table.Rows[0][(int)enumDeviceTableColumn.USED]);
            Assert.Equal("Q0000", table.Rows[0][(int)enumDeviceTableColumn.ALLOCATION_NO]);
        }
    }
}
