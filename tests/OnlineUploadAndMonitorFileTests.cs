using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Online work: the machine code of timer and counter contacts, and a project's custom monitors saved.
    /// </summary>
    public class OnlineUploadAndMonitorFileTests
    {
        public OnlineUploadAndMonitorFileTests()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        /// <summary>
        /// A program with the contacts LOD T0000 and LOD C0005, converted into its code file as a download makes it,
        /// is read back from the code file as an upload reads it with the same devices.
        /// </summary>
        [Fact]
        public void TimerAndCounterContactsComeBackFromTheCodeFileAsTheirOwnDevices()
        {
            string[] lines = { "LOD I0000", "TIM T0000", "10", "LOD T0000", "OUT Q0000", "LOD C0005", "OUT Q0001" };
            Ladder ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            MnemonicList list = new MnemonicList();
            for (int i = 0; i < lines.Length; i++)
            {
                list.AddMnemonic(new Mnemonic(new Point(i, 0), lines[i].Contains(" ") ? lines[i].Split(' ')[0] : string.Empty, lines[i].Split(' ').Last()));
            }
            ladder.MainProgram.MnemonicList = list;
            SymbolTable table = new SymbolTable(-1);
            WindLDR.LadderCompiler.LadderCompiler compiler = new WindLDR.LadderCompiler.LadderCompiler();
            // As the conversion before a download, with no messages left from earlier work.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            Assert.True(compiler.ConvertMnemonicToLadder(ladder, table));
            Assert.True(compiler.ConvertLadderToMnemonics(ladder, table, true));
            string codeFile = Path.Combine(Path.GetTempPath(), "OnlineUploadAndMonitorFileTests" + Guid.NewGuid().ToString("N") + ".cod");
            try
            {
                Assert.True(new LadderSerialiser().WriteCodeFile(codeFile, ladder, table, false));
                Ladder uploaded = new Ladder();
                uploaded.SetPlc(GlobalFunctions.PLCType);
                Assert.True(new LadderSerialiser().ReadCodeFile(codeFile, new SymbolTable(-1), 0, uploaded, true, false));

                string[] read = Enumerable.Range(0, uploaded.MnemonicList.GetMnemonicCount()).Select(i => uploaded.MnemonicList.GetMnemonic(i))
                    .Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).Where(line => line != "END").ToArray();
                Assert.Equal(lines, read);
            }
            finally
            {
                File.Delete(codeFile);
                File.Delete(Path.ChangeExtension(codeFile, ".cmt"));
            }
        }

        /// <summary>
        /// A project holding a custom monitor with one device typed (its other rows never typed into) is saved and
        /// opens again with the monitor.
        /// </summary>
        [Fact]
        public void AProjectWithACustomMonitorIsSavedAndOpensWithIt()
        {
            string root = Path.Combine(Path.GetTempPath(), "OnlineUploadAndMonitorFileTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "work"));
            Directory.CreateDirectory(Path.Combine(root, "opened"));
            Exception error = null;
            // On a window thread, where a message the save shows is answered OK.
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 };
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(open => open.DialogResult = DialogResult.OK);
                answer.Start();
                try
                {
                    Ladder ladder = new Ladder();
                    ladder.SetPlc(GlobalFunctions.PLCType);
                    CustomMonitorData monitor = new CustomMonitorData() { CustomName = "Custom1" };
                    monitor.SetAllocationNo(0, "D0010");
                    ladder.CustomMonitorList.AddCustomMonitorData(monitor);
                    SymbolTable table = new SymbolTable(-1);

                    Assert.True(new LadderSerialiser().SaveProject("Monitored", root, Path.Combine(root, "work"), ladder, table, ladder.CustomMonitorList, false, false, null));

                    Ladder opened = new Ladder();
                    WindLDR.CommonInterfaces.TagManager.ISymbolTable openedTable = new SymbolTable(-1);
                    Assert.True(new LadderSerialiser().OpenProject(Path.Combine(root, "Monitored.pjw"), default(TALVINIAApplications), Path.Combine(root, "opened"), ref openedTable, opened, false, null));
                    Assert.Equal(1, opened.CustomMonitorList.Count);
                    Assert.Equal("Custom1", opened.CustomMonitorList[0].CustomName);
                    Assert.Equal("D0010", opened.CustomMonitorList[0].GetAllocationNo(0));
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                answer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Directory.Delete(root, true);
            Assert.True(error == null, error?.ToString());
        }
    }
}
