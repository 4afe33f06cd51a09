/*
 * Covers FC6A settings end to end. The first test drives MainForm inside PlcselTests.Run, whose
 * second callback answers each dialog as it opens. The PLC list dialog is answered by choosing the
 * book model, and every other box is recorded and answered according to how many came before it.
 * The second test sets values in FC6ADialog and saves the ladder with LadderSerialiser into a
 * temporary folder. It then opens the project into a fresh Ladder and reads the settings back from
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The FC6A book model chosen in the PLC list, and the FC6A settings kept through save and open.
    /// </summary>
    public class FC6ABookSettingsTests
    {
        /// <summary>
        /// Configuration > PLC Selection offers the FC6A book model; chosen, it is the project's, a new
        /// project keeps it, and LOD I0 / OUT Q0 are placed and converted.
        /// </summary>
        [Fact]
        public void TheFC6ABookIsChosenInThePLCListAndANewProjectOfItPlacesAndConvertsLODAndOUT()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            // These locals are filled inside the callbacks and asserted after Run returns.
            List<string> offered = null;
            List<string> others = new List<string>();
            Ladder ladder = null;
            List<string> placed = new List<string>();
            string converted = null;
            PlcselTests.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    // The PLC is chosen before FileNew, so the new project is made for the chosen
                    // model.
                    form.ExecuteCommand(MenuButtonOptions.ConfigurePLCSelection);
                    form.ExecuteCommand(MenuButtonOptions.FileNew);
                    // The assertion below expects Place to report nothing for either instruction.
                    placed.AddRange(LdrsheetsTests.Place(form, "LOD", "I0", 0));
                    placed.AddRange(LdrsheetsTests.Place(form, "OUT", "Q0", 1));
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    converted = CommandsTests.Field<ToolStripStatusLabel>(form, "convertStatus").Text;
                    ladder = CommandsTests.Field<Ladder>(form, "ladder");
                }
            }, open =>
            {
                // The search covers nested controls; a dialog without plcList is not the PLC
                // selection dialog.
                ListBox list = open.Controls.Find("plcList", true).OfType<ListBox>().FirstOrDefault();
                if (list != null)
                {
                    offered = list.Items.Cast<string>().ToList();
                    list.SelectedItem = "FC6A-D16XXCEE";
                    open.DialogResult = DialogResult.OK;
                    return;
                }
                // The change warning is answered Yes, the new project's save question No; no error box comes between.
                others.Add(open.Text + ": " + string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                // others.Count has just been incremented, so a count of 1 means this is the first
                // box answered.
                open.DialogResult = others.Count == 1 ? DialogResult.Yes : DialogResult.No;
            });

            Assert.Contains("FC6A-D16XXCEE", offered);
            // Exactly two boxes are expected, so any extra error box makes the test fail.
            Assert.Equal(2, others.Count);
            Assert.Empty(placed);
            Assert.Equal(EnumPLCTypes.FC6A_D16XXCEE, ladder.GetPlc().GetPLCType());
            Assert.IsType<FAS_FC6A_Book>(ladder.GetPlc().GetFunctionAreaSettings());
            Assert.Equal("Conversion completed.", converted);
            WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list = ladder.GetRung(0).GetMnemonicList();
            // Mnemonics are read as command plus operand and trimmed; empty entries are dropped
            // before the first two are compared.
            Assert.Equal(new[] { "LOD I0000", "OUT Q0000" }, Enumerable.Range(0, list.GetMnemonicCount())
                .Select(i => (list.GetMnemonic(i).MnemonicCommand + " " + list.GetMnemonic(i).Operand).Trim()).Where(m => m.Length > 0).Take(2));
        }

        /// <summary>
        /// The FC6A's Special Input page: Use User Timer Interrupt at 25 ms and the AI0 filter 20, set
        /// in the dialog, come back when the saved project is opened again.
        /// </summary>
        [Fact]
        public void TheFC6ATimerInterruptAndAnalogInputFilterAreKeptThroughSaveAndOpen()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            // The dialog edits this settings object of the ladder itself, so what it commits is
            // what gets saved.
            FAS_FC6A fas = (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();
            IRemoteHostList remoteHosts = new RemoteHostList();
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            // Opened on the Special Input page; remoteHosts is passed by ref as the constructor
            // requires.
            using (FC6ADialog dialog = new FC6ADialog(fas, FASTab.SpecialInputConfiguration, new Hashtable(), ref remoteHosts, tagProvider, ladder, false))
            {
                dialog.Show();
                dialog.ChkUserTimerInterrupt.Checked = true;
                // The timer interrupt interval of 25 is set after the check box is ticked.
                dialog.NudTimerInterval.Value = 25;
                ((DataGridView)dialog.Controls.Find("gridViewADInput", true)[0]).Rows[0].Cells[(int)FC6AAddressDataGridView.Filter].Value = 20;
                ((Button)dialog.Controls.Find("btnDialogOK", true)[0]).PerformClick();
            }

            // A GUID in "N" form gives each run its own folder, which keeps concurrent runs apart.
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FC6ABookSettingsTests" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "work"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "opened"));
            // The project is saved as "brick" into root, with work as a scratch folder;
            // OpenProject below expects brick.pjw in root.
            Assert.True(new LadderSerialiser().SaveProject("brick", root, System.IO.Path.Combine(root, "work"), ladder, new SymbolTable(-1), null, false, false, null));
            Ladder opened = new Ladder();
            ISymbolTable table = new SymbolTable(-1);
            // A separate "opened" folder and a new Ladder and symbol table ensure that the values
            // come only from the file.
            Assert.True(new LadderSerialiser().OpenProject(System.IO.Path.Combine(root, "brick.pjw"), default(TALVINIAApplications), System.IO.Path.Combine(root, "opened"), ref table, opened, false, null));
            FAS_FC6A reopened = (FAS_FC6A)opened.GetPlc().GetFunctionAreaSettings();
            // The interval is stored as bytes and read back as a 16-bit value from the first two
            // of them.
            Assert.Equal(25, BitConverter.ToInt16(reopened.TimerInterruptIntervals, 0));
            Assert.Equal(20, reopened.FilterForAI0);
        }
    }
}
