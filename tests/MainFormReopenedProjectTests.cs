using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Data.Core;
using ScriptManager.CommonClasses;
using ScriptManager.ScriptInterfaces;
using TCE;
using TCE.ICore.Data;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window on a project opened from its file: a tag typed in the Tag Editor is kept,
    /// and Convert after PLC Selection checks the devices against the new type.
    /// </summary>
    public class MainFormReopenedProjectTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "MainFormReopenedProjectTests" + Guid.NewGuid().ToString("N"));

        public MainFormReopenedProjectTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// Places the contacts (and an OUT Q0), converts, saves the project, and opens it again after File > New.
        /// </summary>
        private void SaveAndReopen(MainForm form, params string[] contacts)
        {
            Ladder ladder = Field<Ladder>(form, "ladder");
            CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), contacts.Length, new Output(Point.Empty), "Q0000");
            for (int i = contacts.Length - 1; i >= 0; i--)
            {
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), i, new NormallyOpen(Point.Empty), contacts[i]);
            }
            form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
            ladder.FileName = Path.Combine(folder, "reopened.pjw");
            form.ExecuteCommand(MenuButtonOptions.FileSave);
            form.ExecuteCommand(MenuButtonOptions.FileNew);
            Assert.True((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { ladder.FileName }));
        }

        private static int Check(string script)
        {
            IScriptCode code = new ScriptCode();
            return ScriptHandler.Instance.Compile(script, eDataType.E_DT_WORD, ScriptLauncher.WLR, ref code, false, out _, null);
        }

        /// <summary>
        /// On a converted, saved and reopened project, Start typed on I0000 in Edit > Tag Editor names the
        /// rung's contact when the editor closes, the script check knows it at once (checked before as
        /// no device), and it comes back after Save, New and Open.
        /// </summary>
        [Fact]
        public void ATagTypedInTheTagEditorOfAReopenedProjectIsKeptAndKnownToTheScriptCheck()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                SaveAndReopen(form, "I0000");
                Assert.Equal(0, Check("[M0000] = [Start];"));
                CommandsTests.Answer(editor =>
                {
                    Document document = TCEManager.Instance.DocMgr.Documents["Main"];
                    TCEManager.Instance.DocMgr.UpdateDevice(new Device_CrossREF("I0000") { Key = "I0000", Tag = "Start", Comment = string.Empty, TagFileName = document.TagFileName, ProgramFileName = document.PrgFileName });
                    editor.Close();
                });
                form.ExecuteCommand(MenuButtonOptions.TagEditor);

                Assert.Equal("Start", Field<SymbolTable>(form, "symbolTable").GetTagName(Field<Ladder>(form, "ladder").GetRung(0).GetRungElement(0).GetOperand(0).AllocationNumber));
                Assert.Equal(1, Check("[M0000] = [Start];"));
                form.ExecuteCommand(MenuButtonOptions.FileSave);
                form.ExecuteCommand(MenuButtonOptions.FileNew);
                Assert.True((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Path.Combine(folder, "reopened.pjw") }));
                Assert.Equal("Start", Field<SymbolTable>(form, "symbolTable").GetTagName("I0000"));
            }
        }

        /// <summary>
        /// An FC6A project with the contacts M5000 and M2000, saved and opened again, changed to the
        /// FC5A-C24R2 by PLC Selection: Convert reports M5000, as on the project never saved.
        /// </summary>
        [Fact]
        public void AfterATypeChangeConvertOfAReopenedProjectReportsTheDevicesTheTypeLacks()
        {
            string messages = null;
            PlcselTests.Run(() =>
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    SaveAndReopen(form, "M5000", "M2000");
                    form.ExecuteCommand(MenuButtonOptions.ConfigurePLCSelection);
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    IMessageList list = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
                    messages = string.Join("; ", Enumerable.Range(0, list.Count()).Select(i => list.GetMessage(i).ErrorMessage));
                }
            }, open =>
            {
                // The PLC list takes the FC5A-C24R2; the warning of the change is answered Yes.
                ListBox plcList = open.Controls.Find("plcList", true).OfType<ListBox>().FirstOrDefault();
                plcList?.SetSelected(plcList.FindStringExact("FC5A-C24R2X"), true);
                open.DialogResult = plcList != null ? DialogResult.OK : DialogResult.Yes;
            });

            Assert.Equal(EnumPLCTypes.FC5A_C24R2, GlobalFunctions.PLCType);
            Assert.Contains("M5000", messages);
        }
    }
}
