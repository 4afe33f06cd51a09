/*
 * Exercises the tag/comment editor's documents: each test builds a DocumentManager over a fresh
 * temporary folder, adds one program file named "Main", and checks devices, tags, comments or
 * cross-reference rows through docMgr.Documents["Main"]. The constructor points the singleton
 * ConfigManager and ResourceManager at the TCE.Config folder found above the test binaries and
 * clears device state left by earlier tests, so every test starts from the same configuration.
 * Dispose removes the folder. Tag files are written as literal XML before the open, and their
 * device names are looked up under the editor's own keys, such as D10 under D0010. The
 * cross-reference tests feed DeviceInfoV2 uses to a CRefDocument and read the rows of its ladder
 * and screen tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Data;
using Data.Core;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tag/comment editor's documents: a tag file read and written back, and the cross
    /// reference of a device used in two places.
    /// </summary>
    public class TceTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps tests apart; xUnit constructs the class once per test, so
        /// every test gets its own empty folder.
        /// </summary>
        private readonly string workingPath = Path.Combine(Path.GetTempPath(), "tce" + Guid.NewGuid().ToString("N"));

        public TceTests()
        {
            Directory.CreateDirectory(workingPath);
            // The program finds TCE.Config beside itself; the test host runs from elsewhere, so the
            // shipped folder and its index entry are given here.
            string configPath = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(configPath, "src", "Config")))
            {
                // TrimEnd drops the trailing separator BaseDirectory carries; without it
                // GetDirectoryName would return the same folder and the loop would never climb.
                configPath = Path.GetDirectoryName(configPath.TrimEnd(Path.DirectorySeparatorChar));
            }
            configPath = Path.Combine(configPath, "src", "Config", "data", "TCE.Config");
            Common.Multilang.ResourceManager.Instance.ResourceLocation = Path.Combine(configPath, "TCE_EN.xml");
            Common.Multilang.ResourceManager.Instance.LoadResources();
            Config.ConfigManager.Instance.ConfigPath = configPath;
            Config.ConfigManager.Instance.ReadINIConfig();
            // ConfigFiles is private, so reflection reaches the host-to-file index; the FC6A entry
            // names the range file for every program file here except the ROC Protocol case.
            var index = (Dictionary<string, string>)typeof(Config.ConfigManager).GetField("ConfigFiles", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Config.ConfigManager.Instance);
            index["FC6A"] = "PLC_TagRange.xml";
            // Device properties are kept per program name: a "Main" read by an earlier test (the main window's
            // tag editor, with the program's own config path) would stand in for this one's.
            Config.ConfigManager.Instance.Clear();
            // The cross-reference master is static as well; clearing it stops a device added by
            // one test, such as M0010 below, from appearing in the next.
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_AllClear();
        }

        public void Dispose()
        {
            // Recursive, so the tag files written by the tests and by Save go with the folder.
            Directory.Delete(workingPath, true);
        }

        private DocumentManager OpenProgram(Type documentType, ProgramFile programFile)
        {
            DocumentManager docMgr = new DocumentManager() { DocumentType = documentType, WorkingPath = workingPath };
            // The config manager gets the same PrgFiles list before Initialize, so the program
            // file added afterwards is in the list both share.
            Config.ConfigManager.Instance.PrgFiles = docMgr.PrgFiles;
            docMgr.Initialize();
            docMgr.PrgFiles.Add(programFile);
            return docMgr;
        }

        [Fact]
        public void TagFileIsReadAndWrittenBack()
        {
            // The comment is XML-escaped: &amp; reads back as one ampersand, and the round trip
            // below checks that Save escapes it again.
            File.WriteAllText(Path.Combine(workingPath, "Main.tag"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TagInfo>\n<Device Name=\"D10\" Tag=\"Speed\" Com=\"motor &amp; fan\">\n<DeviceID>7</DeviceID>\n<DeviceAddress>10</DeviceAddress>\n<PortNo></PortNo>\n<Bit></Bit>\n</Device>\n</TagInfo>");
            DocumentManager docMgr = OpenProgram(typeof(TCEDocument), new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", Type = 1 });

            // The file's D10 is keyed by its four-digit form D0010.
            IDevice_CrossREF device = docMgr.Documents["Main"].Devices["D0010"];
            Assert.Equal("Speed", device.Tag);
            Assert.Equal("motor & fan", device.Comment);

            device.Tag = "FanSpeed";
            docMgr.Save();
            // Open(true) reads the file Save wrote, so the assertions below check the saved tag
            // and the comment kept beside it.
            docMgr.Documents["Main"].Open(true);

            device = docMgr.Documents["Main"].Devices["D0010"];
            Assert.Equal("FanSpeed", device.Tag);
            Assert.Equal("motor & fan", device.Comment);
        }

        /// <summary>
        /// A tag-based host's tag file cut short cannot be read, and the open says so; a new
        /// program's missing tag file is no failure.
        /// </summary>
        [Theory]
        [InlineData("ROC Protocol", "\\Main.tag", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TagInfo>\n<Device Name=\"Speed\"/>\n", false)]
        [InlineData("FC6A", "Main.tag", null, true)]
        public void AnOpenReportsATagFileItCouldNotRead(string host, string tagFileName, string tagFile, bool opened)
        {
            // A null tagFile is the new-program case: no file is written, and the FC6A open must
            // still return true.
            if (tagFile != null)
            {
                // TrimStart drops the leading backslash so the file lands inside the working path,
                // while the program file keeps "\Main.tag" as given.
                File.WriteAllText(Path.Combine(workingPath, tagFileName.TrimStart('\\')), tagFile);
            }
            // A tag-based host's tag file name is joined to the working path as it is.
            DocumentManager docMgr = OpenProgram(typeof(TCEDocument), new ProgramFile("Main") { HostPLCName = host, Section = "PLCDEVICE", TagFileName = tagFileName, Type = 1 });

            // The ROC Protocol file stops before its closing TagInfo element, so that open returns
            // false.
            Assert.Equal(opened, docMgr.Documents["Main"].Open(true));
        }

        [Fact]
        public void TheCrossReferencesOfATagFileAreReadWithTheirPlaces()
        {
            File.WriteAllText(Path.Combine(workingPath, "Main.tag"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TagInfo>\n<Device Name=\"D10\" Tag=\"Speed\" Com=\"\">\n<DeviceID>7</DeviceID>\n<DeviceAddress>10</DeviceAddress>\n<PortNo></PortNo>\n<Bit></Bit>\n"
                + "<CrossReference>\n<ProgramName Value=\"Main\"/>\n<Rung Value=\"3\"/>\n<Symbol Value=\"MOV\"/>\n</CrossReference>\n</Device>\n</TagInfo>");
            DocumentManager docMgr = OpenProgram(typeof(TCEDocument), new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", Type = 1 });

            // Assert.Single requires exactly one use, matching the file's single CrossReference
            // element.
            CrossReference_CrossREF use = Assert.Single(docMgr.Documents["Main"].Devices["D0010"].CrossRefList);
            Assert.Equal("Main 3 MOV", use.ProgramName + " " + use.Rung + " " + use.Symbol);
        }

        [Fact]
        public void ADeviceWithSpacesAddedTwiceKeepsBothUses()
        {
            DocumentManager docMgr = OpenProgram(typeof(TCEDocument), new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", Type = 1 });
            // The space in "D 20" is dropped from the key, which is D20 here, without the zero
            // padding a tag file's D10 gets.
            Device_CrossREF added = new Device_CrossREF("D 20");
            added.CrossRefList.Add(new CrossReference_CrossREF());

            docMgr.Documents["Main"].AddCrossRef(added);
            // A second add of the same device does not replace the first: Used counts 1 + 1 = 2.
            docMgr.Documents["Main"].AddCrossRef(added);

            Assert.Equal(2, docMgr.Documents["Main"].Devices["D20"].Used);
        }

        /// <summary>
        /// With the interval of TCEPREFERENCE.ini as long as the counters' range (C0-C511), the range is one
        /// section, so a counter's tag is read from the tag file as with any other interval.
        /// </summary>
        [Fact]
        public void ARangeAsLongAsTheIntervalKeepsItsDevicesTags()
        {
            // INTERVAL lives on the shared singleton, so the old value is kept and restored in
            // finally even when the assertion fails.
            ulong interval = Config.ConfigManager.Instance.TceDispSettting.INTERVAL;
            try
            {
                // C0-C511 is counted as 511 long here, so this interval makes the whole counter
                // range one section.
                Config.ConfigManager.Instance.TceDispSettting.INTERVAL = 511;
                File.WriteAllText(Path.Combine(workingPath, "Main.tag"),
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TagInfo>\n<Device Name=\"C10\" Tag=\"Parts\" Com=\"\">\n<DeviceID>6</DeviceID>\n<DeviceAddress>10</DeviceAddress>\n<PortNo></PortNo>\n<Bit></Bit>\n</Device>\n</TagInfo>");
                DocumentManager docMgr = OpenProgram(typeof(TCEDocument), new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", Type = 1 });

                // C10 from the file is keyed C0010.
                Assert.Equal("Parts", docMgr.Documents["Main"].Devices["C0010"].Tag);
            }
            finally
            {
                Config.ConfigManager.Instance.TceDispSettting.INTERVAL = interval;
            }
        }

        [Fact]
        public void CrossReferenceListsBothUsesOfADevice()
        {
            DocumentManager docMgr = OpenProgram(typeof(CRefDocument), new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", XRefFileName = "Main.xref", Type = 2 });
            DeviceInfoV2 used = new DeviceInfoV2() { symbolName = "M0010", usedCount = 2 };
            used.lstCrossReferenceData.Add(new CrossReferenceDataV2() { programID = 0, programName = "Main", rungNo = 1, lineNo = 1, instName = "LOD", operandValue = "M0010" });
            used.lstCrossReferenceData.Add(new CrossReferenceDataV2() { programID = 0, programName = "Main", rungNo = 4, lineNo = 2, instName = "OUT", operandValue = "M0010" });
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF.Add("M0010", new Device_CrossREF("M0010") { Tag = "Start" });

            CRefDocument document = (CRefDocument)docMgr.Documents["Main"];
            document.RefreshCRW(new List<DeviceInfoV2>() { used });
            // The lookup is by a new Device_CrossREF of the same name, so rows are matched by
            // M0010 and not by the object added to the master.
            document.DisplayCRWInformation(new Device_CrossREF("M0010"));

            Assert.Equal(2, document.LDRCRefTable.Rows.Count);
            // Column 2 holds the rung number as text, one row per use in the order added: rung 1
            // (LOD), then rung 4 (OUT).
            Assert.Equal("1", document.LDRCRefTable.Rows[0][2]);
            Assert.Equal("4", document.LDRCRefTable.Rows[1][2]);
        }

        /// <summary>
        /// A device used on a screen (a use of type 1) and in a ladder rung: each use has its row,
        /// the screen's in the screen table.
        /// </summary>
        [Fact]
        public void AScreenUseOfADeviceIsListedBesideItsLadderUse()
        {
            DocumentManager docMgr = OpenProgram(typeof(CRefDocument), new ProgramFile("Main") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Main.tag", XRefFileName = "Main.xref", Type = 2 });
            DeviceInfoV2 used = new DeviceInfoV2() { symbolName = "M0010", usedCount = 1 };
            used.lstCrossReferenceData.Add(new CrossReferenceDataV2() { programID = 2, programName = "Main", rungNo = 4, lineNo = 1, instName = "OUT", operandValue = "M0010" });
            CRefDocument document = (CRefDocument)docMgr.Documents["Main"];
            document.RefreshCRW(new List<DeviceInfoV2>() { used });
            Device_CrossREF screen = new Device_CrossREF("M0010");
            // Type 1 marks a screen use; its ProgramName is what the screen table shows in column
            // 1.
            screen.CrossRefList.Add(new CrossReference_CrossREF() { Type = 1, ProgramID = 1, ProgramName = "Screen 1" });
            document.AddCrossRef(screen);

            document.DisplayCRWInformation(new Device_CrossREF("M0010"));

            // Each table holds exactly one row: the screen use only in WNVCRefTable, the ladder
            // use at rung 4 only in LDRCRefTable.
            Assert.Equal("Screen 1", Assert.Single(document.WNVCRefTable.Rows.Cast<System.Data.DataRow>())[1]);
            Assert.Equal("4", Assert.Single(document.LDRCRefTable.Rows.Cast<System.Data.DataRow>())[2]);
        }
    }
}
