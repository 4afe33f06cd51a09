using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MonitorSimulationManager;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;
using SimulationManager = WindLDR.MonitorSimulationManager.Simulation.SimulationManager;

namespace Tests
{
    /// <summary>
    /// The search and online dialogs of the main window's commands, through dialogManager and the
    /// code they call.
    /// </summary>
    public class DialogsTests
    {
        private readonly SymbolTable symbolTable = new SymbolTable(-1);
        private readonly TagProvider provider = new TagProvider();
        private readonly ScreenManager screenManager;
        private readonly Ladder ladder = new Ladder();

        public DialogsTests()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            GlobalObjects.CommSettings = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) };
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            provider.AddSymbolTable(symbolTable);
            screenManager = new ScreenManager(symbolTable, provider);
            screenManager.AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), ladder);
        }

        /// <summary>
        /// Rungs of a contact and a coil, e.g. "I0000 Q0000", placed as the editor places them.
        /// </summary>
        private void Rungs(params string[] rungs)
        {
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            for (int index = 0; index < rungs.Length; index++)
            {
                if (index > 0)
                {
                    screenManager.AppendRung(Constant.MainProgramID);
                }
                ladder.RecalculateRungStartPixels();
                IRung rung = ladder.GetRung(index);
                string[] devices = rungs[index].Split(' ');
                for (int column = 0; column < 2; column++)
                {
                    Point cell = new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                        (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5));
                    screenManager.AddRungElement(Constant.MainProgramID, cell, column == 0 ? CoilType.NORMALLY_OPEN_COIL : EnumCoilTypes.DIFF_PLAINCOIL,
                        new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd(devices[column])) }, EnumDataTypes.NOTINITIALIZED, false);
                }
            }
        }

        /// <summary>
        /// On a window thread: open shows a dialog (modal or not); every 300 ms the next step runs
        /// on it, and after the last step the dialog is closed.
        /// </summary>
        internal static void OnWindowThread(Action open, params Action<Form>[] steps)
        {
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Application.ThreadException += (s, e) => error = e.Exception;
                int step = 0;
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f is PlainDialog);
                    if (dialog == null) return;
                    try
                    {
                        steps[step++](dialog);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        step = steps.Length;
                    }
                    if (step == steps.Length)
                    {
                        timer.Stop();
                        dialog.Close();
                    }
                };
                timer.Start();
                try
                {
                    open();
                    Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f is PlainDialog);
                    if (shown != null)
                    {
                        Application.Run(shown);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the dialog did not close");
            Assert.True(error == null, error?.ToString());
        }

        /// <summary>
        /// The dialog run on the simulation of "LOD I0 / OUT Q0".
        /// </summary>
        private void OnSimulation(Action<IMonitorSimulationManager> open, params Action<Form>[] steps)
        {
            Rungs("I0000 Q0000");
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true));
            LADMonitorSimulationManager simulation = new LADMonitorSimulationManager(screenManager, EnumEditorMode.Simulation, Constant.MainProgramID, ladder, symbolTable, null, false);
            Assert.True(simulation.StartMonitorSimulation());
            try
            {
                OnWindowThread(() => open(simulation), steps);
            }
            finally
            {
                simulation.StopMonitorSimulation();
            }
        }

        /// <summary>
        /// The dialog run on a monitor of the controller stand-in, after first did its work on it.
        /// </summary>
        private void OnController(Action<IProtocol> first, Action<IMonitorSimulationManager> open, params Action<Form>[] steps)
        {
            OnlineTests.WithController(protocol =>
            {
                first(protocol);
                // The project's controller type, whose device ranges the monitor checks devices against.
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
                MonitorSimulationMgr monitor = new MonitorSimulationMgr(EnumEditorMode.Monitor, Constant.MainProgramID, ladder, symbolTable, protocol, GlobalFunctions.IsSupportForceFunction(GlobalFunctions.PLCType));
                monitor.StartMonitorSimulation();
                try
                {
                    OnWindowThread(() => open(monitor), steps);
                }
                finally
                {
                    monitor.StopMonitorSimulation();
                }
            });
        }

        internal static Control Find(Form dialog, string name)
        {
            return dialog.Controls.Find(name, true)[0];
        }

        internal static void Click(Form dialog, string button)
        {
            ((Button)Find(dialog, button)).PerformClick();
        }

        /// <summary>
        /// The program search goes from the position on, the element there included: from the
        /// cursor's coil the two coils of Q0000 are found one after the other, and M0005 in the
        /// first cell of the third rung.
        /// </summary>
        [Fact]
        public void FindGoesThroughTheRungsToEachDeviceSoughtFromThePositionOn()
        {
            Rungs("I0000 Q0000", "I0001 Q0000", "M0005 Q0001");
            int rung = 0;
            Point position = new Point(1, 0);

            Assert.True(ladder.FindString("Q0000", Search.AllocationNumber | Search.FIND_DOWN, symbolTable, ref rung, ref position));
            Assert.Equal((0, new Point(1, 0)), (rung, position));
            position.X++;
            Assert.True(ladder.FindString("Q0000", Search.AllocationNumber | Search.FIND_DOWN, symbolTable, ref rung, ref position));
            Assert.Equal((1, new Point(1, 0)), (rung, position));
            position.X++;
            Assert.True(ladder.FindString("M0005", Search.AllocationNumber | Search.FIND_DOWN, symbolTable, ref rung, ref position));
            Assert.Equal((2, new Point(0, 0)), (rung, position));
            position.X++;
            // The Find Instruction dialog loads the instruction names as it opens.
            ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC);
            Assert.True(ladder.FindInstruction("OUT (Output)", Search.FindInstruction | Search.FIND_DOWN, ref rung, ref position));
            Assert.Equal((2, new Point(1, 0)), (rung, position));
        }

        /// <summary>
        /// Rung/Line Jump: the ladder line chosen comes back with the line option.
        /// </summary>
        [Fact]
        public void RungLineJumpHandsBackTheLineChosen()
        {
            Dictionary<string, ITabInformation> tabs = new Dictionary<string, ITabInformation>();
            tabs.Add("Main", new RungLineJumpTab { StartRungNo = 1, EndRungNo = 3, StartLineNo = 1, EndLineNo = 6, CurrentRungNo = 1, CurrentLineNo = 1 });
            bool line = false;
            string program = "Main";
            int number = 0;

            OnWindowThread(() => number = new dialogManager().ShowRungLineJumpDialog(null, tabs, ref line, ref program),
                dialog => { ((RadioButton)Find(dialog, "line")).Checked = true; ((NumericUpDown)Find(dialog, "number")).Value = 5; Click(dialog, "btnOk"); });

            Assert.Equal((5, true), (number, line));
        }

        private class RungLineJumpTab : ITabInformation
        {
            public string ProgramName { get; set; }
            public int StartRungNo { get; set; }
            public int EndRungNo { get; set; }
            public int StartLineNo { get; set; }
            public int EndLineNo { get; set; }
            public int CurrentLineNo { get; set; }
            public int CurrentRungNo { get; set; }
            public int SubroutineNo { get; set; }
        }

        /// <summary>
        /// Replace: Find Next selects the first coil of Q0 (typed short), Replace puts Q0005 into it
        /// (its rung copied to the undo stack) and selects the next one, which keeps Q0000.
        /// </summary>
        [Fact]
        public void ReplacePutsTheNewDeviceIntoTheOperandFoundAndGoesToTheNext()
        {
            Rungs("I0000 Q0000", "I0001 Q0000");
            List<int> selected = new List<int>();
            IStack undo = screenManager.GetUndoStack(Constant.MainProgramID);
            int undoItems = undo.GetSizeOfStack();

            OnWindowThread(() => new dialogManager() { DelSelectCoil = (program, rung, position) => selected.Add(rung) }.ShowReplaceDialog(null, ladder, provider, true, symbolTable.SymbolTableID, undo),
                dialog => { Find(dialog, "findText").Text = "q0"; Find(dialog, "replaceText").Text = "q5"; Click(dialog, "btnFindNext"); },
                dialog => Click(dialog, "btnReplace"));

            Assert.Equal(new[] { 0, 1 }, selected);
            Assert.Equal("Q0005", ladder.GetRung(0).GetNonVerticalLineAt(new Point(1, 0)).GetOperand(0).AllocationNumber);
            Assert.Equal("Q0000", ladder.GetRung(1).GetNonVerticalLineAt(new Point(1, 0)).GetOperand(0).AllocationNumber);
            Assert.Equal(undoItems + 1, undo.GetSizeOfStack());
        }

        /// <summary>
        /// Point Write in the simulation: 1234 written into D0010 is read back as its current value.
        /// </summary>
        [Fact]
        public void PointWriteWritesADataRegisterThatIsReadBack()
        {
            OnSimulation(simulation => new DirectMonitorDialog(simulation, EnumMonitorDialogType.PointWrite).Show(),
                dialog => { Find(dialog, "operand").Text = "D10"; Find(dialog, "newValue").Text = "1234"; Click(dialog, "btnWrite"); },
                dialog => { },
                dialog => { },
                dialog => Assert.Equal("1234", Find(dialog, "value").Text));
        }

        /// <summary>
        /// Point Write on the controller stand-in: D10 written 1234 is shown 1234 as the monitor reads it back (the
        /// controller's words high byte first).
        /// </summary>
        [Fact]
        public void PointWriteOnTheControllerShowsTheValueWritten()
        {
            string shown = null;
            OnController(protocol => { },
                monitor => new DirectMonitorDialog(monitor, EnumMonitorDialogType.PointWrite).ShowDialog(),
                dialog => { Find(dialog, "operand").Text = "D10"; Find(dialog, "newValue").Text = "1234"; Click(dialog, "btnWrite"); },
                dialog => { },
                dialog => { },
                dialog => shown = Find(dialog, "value").Text);

            Assert.Equal("1234", shown);
        }

        /// <summary>
        /// Force I/O in the simulation: I0 forced on turns Q0 on through the program; released, it
        /// is no longer listed as forced.
        /// </summary>
        [Fact]
        public void ForceIOForcesAnInputOnAndReleasesIt()
        {
            Func<IMonitorSimulationManager, bool> q0 = simulation =>
            {
                bool value = false;
                ((SimulationManager)simulation.MonitorHandler).ReadOneBitOperand(new MonitorOperand("Q0000"), ref value);
                return value;
            };
            IMonitorSimulationManager manager = null;
            bool forcedOutput = false;
            OnSimulation(simulation => new dialogManager().ShowForceIODialog(null, manager = simulation, null, provider),
                dialog => { Find(dialog, "operand").Text = "i0"; Click(dialog, "btnForceOn"); },
                dialog => { },
                dialog => { forcedOutput = q0(manager); Assert.Equal(1, ((ListView)Find(dialog, "forced")).Items.Count); Click(dialog, "btnRelease"); });

            Assert.True(forcedOutput);
            Assert.Equal(ForceStatus.NoForce, manager.GetForceStatus("I0000"));
        }

        /// <summary>
        /// PLC Status on the controller stand-in: stopped, with the scan time of its D8023/D8024;
        /// Run starts it.
        /// </summary>
        [Fact]
        public void PlcStatusShowsTheControllersRunStopAndScanTimeAndRunStartsIt()
        {
            string stopped = null, scanTime = null, running = null;
            OnController(protocol => protocol.WriteNWordOperand(new MonitorOperand("D8023"), new List<ushort> { 3, 7 }),
                monitor => new dialogManager().ShowPLCStatusDialog(null, EnumEditorMode.Monitor, monitor),
                dialog => { },
                dialog => { },
                dialog => { stopped = Find(dialog, "runStop").Text; scanTime = Find(dialog, "scanTime").Text; Click(dialog, "btnRun"); },
                dialog => { },
                dialog => { },
                dialog => running = Find(dialog, "runStop").Text);

            Assert.Equal("Stop", stopped);
            Assert.Equal("3.0 ms / 7.0 ms", scanTime);
            Assert.Equal("Run", running);
        }

        /// <summary>
        /// User program execution error history on the controller stand-in: the error code written
        /// into D8006 is listed; Clear empties the controller's log.
        /// </summary>
        [Fact]
        public void ExecutionErrorHistoryListsTheControllersErrorsAndClearEmptiesIt()
        {
            string code = null;
            int left = -1;
            OnController(protocol => protocol.WriteNWordOperand(new MonitorOperand("D8006"), new List<ushort> { 5 }),
                monitor => new dialogManager().ShowUserProgramExecutionErrorHistoryDialog(null, ladder.GetPlc(), monitor),
                dialog => { code = ((ListView)Find(dialog, "history")).Items[0].SubItems[1].Text; Click(dialog, "btnClear"); },
                dialog => left = ((ListView)Find(dialog, "history")).Items.Count);

            Assert.Equal("5", code);
            Assert.Equal(0, left);
        }

        /// <summary>
        /// Direct Set/Reset on the controller stand-in: Set turns M0010 on, as its monitored value
        /// shows, Reset off again.
        /// </summary>
        [Fact]
        public void DirectSetResetTurnsARelayOnAndOffOnTheController()
        {
            string set = null, reset = null;
            OnController(protocol => { },
                monitor => new DirectMonitorDialog(monitor, EnumMonitorDialogType.DirectSetReset).ShowDialog(),
                dialog => { Find(dialog, "operand").Text = "m10"; Click(dialog, "btnSet"); },
                dialog => { },
                dialog => { },
                dialog => { set = Find(dialog, "value").Text; Click(dialog, "btnReset"); },
                dialog => { },
                dialog => { },
                dialog => reset = Find(dialog, "value").Text);

            Assert.Equal("1", set);
            Assert.Equal("0", reset);
        }

        /// <summary>
        /// Import Subroutine: of the subroutines offered, the one checked is handed back for import.
        /// </summary>
        [Fact]
        public void ImportSubroutineHandsBackTheSubroutineChecked()
        {
            List<string> chosen = null;

            OnWindowThread(() => chosen = new dialogManager().ShowImportSubroutineDialog(new List<string> { "Filling", "Draining" }, ladder),
                dialog => { ((CheckedListBox)Find(dialog, "names")).SetItemChecked(1, true); Click(dialog, "btnOk"); });

            Assert.Equal(new[] { "Draining" }, chosen);
        }

        /// <summary>
        /// A custom monitor in the simulation: D0010 typed into a row becomes the record's device
        /// and shows its value; the records go back to the main window when it closes. Renamed,
        /// it takes the name typed.
        /// </summary>
        [Fact]
        public void CustomMonitorKeepsTheDeviceTypedAndShowsItsValue()
        {
            WindLDR.CommonInterfaces.ICustomMonitorData returned = null;
            string shown = null;
            OnSimulation(simulation => { simulation.WriteOperandNewValue("D0010", MonitorTypes.Word, "77", true); new dialogManager() { OnUpdateCustomMonitorDialog = data => returned = (WindLDR.CommonInterfaces.ICustomMonitorData)data }
                    .ShowOnlineCustomMonitorDialog(null, simulation, symbolTable, "Custom1", null, new List<string>(), provider); },
                dialog => { DataGridView grid = (DataGridView)Find(dialog, "grid"); grid.CurrentCell = grid.Rows[0].Cells[0]; grid.BeginEdit(false); grid.EditingControl.Text = "d10"; grid.EndEdit(); },
                dialog => { },
                dialog => shown = Convert.ToString(((DataGridView)Find(dialog, "grid")).Rows[0].Cells[1].Value));
            string renamed = null;
            OnWindowThread(() => renamed = new dialogManager().RenameCustomMonitorFile(new List<string> { "Custom1", "Custom2" }, returned.CustomName),
                dialog => { Find(dialog, "name").Text = "Conveyor"; Click(dialog, "btnOk"); });

            Assert.Equal("Custom1", returned.CustomName);
            Assert.Equal("D0010", returned.GetAllocationNo(0));
            Assert.Equal("77", shown);
            Assert.Equal("Conveyor", renamed);
        }

        [Fact]
        public void LinesPastedPastTheLastTextRowTakeTheNewRowsFreeId()
        {
            ladder.TextList.AddText(2, "B");
            NewInstructionDialogsTests.Run(() =>
            {
                using (TextManagerDialog dialog = new TextManagerDialog(true, ladder))
                {
                    dialog.ShowDialog();
                }
            }, dialog =>
            {
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                DataGridView grid = CommandsTests.Field<DataGridView>(dialog, "dataGridViewTextList");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Two lines pasted on the only row (ID 2): the second one needs a new row.
                Clipboard.SetText("X\nY");
                dialog.GetType().GetMethod("CopyToCell", flags).Invoke(dialog, null);
                dialog.GetType().GetMethod("btnOk_Click", flags).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            });

            Assert.Equal("X", ladder.TextList.GetText(2).TrimEnd('\0'));
            Assert.Equal("Y", ladder.TextList.GetText(1).TrimEnd('\0'));
        }

        [Fact]
        public void AClearedStartNumberInTheOperandDataEditorIsSetToTheRangeStart()
        {
            ladder.LstOperandDataBackup.Add(new OperandDataBackup("Data", EnumOperandTypes.DataRegister, EnumMonitorDataType.DECW, 100, 109, new List<long>()));
            string start = null;
            bool cleared = false;
            PlcselTests.Run(() => new dialogManager().ShowOperandDataEditDialog(0, ladder, false, symbolTable), dialog =>
            {
                // Later calls answer the out-of-range message the left box brings up.
                if (cleared)
                {
                    Application.OpenForms.Cast<Form>().Where(f => !(f is OperandDataEditDialog)).ToList().ForEach(f => f.Close());
                    return;
                }
                cleared = true;
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                TextBox box = CommandsTests.Field<TextBox>(dialog, "txtStartNo");
                dialog.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        box.Text = string.Empty;
                        dialog.GetType().GetMethod("txtOperandNumber_Leave", flags).Invoke(dialog, new object[] { box, EventArgs.Empty });
                        start = box.Text;
                    }
                    finally
                    {
                        dialog.GetType().GetField("isModified", flags).SetValue(dialog, false);
                        dialog.Close();
                    }
                }));
            });

            Assert.Equal("0", start);
        }

        /// <summary>
        /// The operand data editor's memory reads D0005 written as 1000 back by words as 1000.
        /// </summary>
        [Fact]
        public void TheOperandDataEditorsMemoryReadsWordsAbove255Whole()
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            Type memoryType = typeof(OperandDataEditDialog).GetNestedType("OperandBackupDeviceMemory", flags);
            object memory = Activator.CreateInstance(memoryType, true);
            memoryType.GetMethod("WriteWord", new[] { typeof(EnumOperandTypes), typeof(int), typeof(uint) }).Invoke(memory, new object[] { EnumOperandTypes.DataRegister, 5, 1000u });
            List<ushort> words = new List<ushort>();

            Assert.True((bool)memoryType.GetMethod("ReadNWord").Invoke(memory, new object[] { EnumOperandTypes.DataRegister, 5, 1, words }));
            Assert.Equal(1000, words[0]);
        }

        /// <summary>
        /// The upload's operand data editor keeps M0000-M0007 with To typed as 17 as M0000-M0017
        /// (relays count their last digit in octal), 16 points.
        /// </summary>
        [Fact]
        public void AnOctalToTypedInTheUploadOperandDataEditorStaysTheRelayNumber()
        {
            List<IOperandDataBackup> list = Enumerable.Range(0, 15).Select(n => (IOperandDataBackup)new OperandDataBackup()).ToList();
            list[0] = new OperandDataBackup("Relays", EnumOperandTypes.InternalRelay, EnumMonitorDataType.BIN1, 0, 7, new List<long>()) { Enabled = true };
            using (UploadOperandBackupData dialog = new UploadOperandBackupData(list))
            {
                dialog.Show();
                DataGridView grid = CommandsTests.Field<DataGridView>(dialog, "dgvOperandDataList");
                int to = CommandsTests.Field<DataGridViewColumn>(dialog, "colEndOperandNo").Index;
                grid.CurrentCell = grid[to, 0];
                grid.CurrentCell.Value = "17";
                dialog.GetType().GetMethod("dgvOperandDataList_CellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dialog, new object[] { grid, new DataGridViewCellEventArgs(to, 0) });
            }

            Assert.Equal(17u, list[0].EndNumber);
            Assert.Equal(16, list[0].BackupData.Count);
        }

        /// <summary>
        /// A standard mode ZRN whose D1 the operand field does not take as a device, with S3
        /// typed in the operand input dialog: OK checks the three devices it takes (the check's
        /// message is answered) instead of reading a fourth.
        /// </summary>
        [Fact]
        public void OKForAZeroReturnWithThreeDevicesTakenChecksThemWithoutAFourth()
        {
            WindLDR.DataClasses.Instructions.MacroInstructions.ZeroReturn zrn = new WindLDR.DataClasses.Instructions.MacroInstructions.ZeroReturn(new Point(0, 0));
            zrn.SetOperandList(new List<OperandStruct>
            {
                new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"),
                new OperandStruct(EnumOperandFieldType.Variable, false, "D0000"),
                new OperandStruct(EnumOperandFieldType.Variable, false, "D0100"),
                new OperandStruct(EnumOperandFieldType.Variable, false, "I0000"),
                new OperandStruct(EnumOperandFieldType.Operand1, false, "Q0000")
            });
            zrn.SetCommunicationDataSize(11);
            string[] standardMode = { "0", "100", "100", "-1", "100", "100", "100", "0", "0", "0", "0" };
            for (int index = 0; index < standardMode.Length; index++)
            {
                zrn.SetCommunicationData(index, standardMode[index]);
            }
            using (OperandInputDialog dialog = new OperandInputDialog(zrn, new OperandStruct(EnumOperandFieldType.Variable, false, "I0000") { Index = 3 }, provider, -1, ladder))
            {
                dialog.SetUpDialog();
                dialog.Show();
                Find(dialog, "txtOperand").Text = "I0001";
                Timer answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                answer.Start();
                dialog.GetType().GetMethod("btnOk_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                answer.Dispose();
            }
        }

        /// <summary>
        /// The upload operand data editor offers each of its device types by the prefix the
        /// controller read takes.
        /// </summary>
        [Fact]
        public void TheUploadOperandDataEditorOffersItsDeviceTypesByTheirPrefixes()
        {
            List<IOperandDataBackup> list = Enumerable.Range(0, 15).Select(n => (IOperandDataBackup)new OperandDataBackup()).ToList();
            using (UploadOperandBackupData dialog = new UploadOperandBackupData(list))
            {
                dialog.Show();
                DataGridViewComboBoxColumn types = CommandsTests.Field<DataGridViewComboBoxColumn>(dialog, "colOperandType");
                Assert.Equal(new object[] { "TC", "TP", "CC", "CP", "R", "D" }, types.Items.Cast<object>().Skip(1));
            }
        }

        /// <summary>
        /// Choosing D in the upload operand data editor marks the row as word data, and choosing
        /// R (a bit device) marks it as bit data.
        /// </summary>
        [Fact]
        public void TheUploadOperandDataEditorMarksDataRegistersAsWordsAndShiftRegistersAsBits()
        {
            List<IOperandDataBackup> list = Enumerable.Range(0, 15).Select(n => (IOperandDataBackup)new OperandDataBackup()).ToList();
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (UploadOperandBackupData dialog = new UploadOperandBackupData(list))
            {
                dialog.Show();
                DataGridView grid = CommandsTests.Field<DataGridView>(dialog, "dgvOperandDataList");
                int type = CommandsTests.Field<DataGridViewColumn>(dialog, "colOperandType").Index;
                ComboBox combo = new ComboBox();
                combo.Items.AddRange(new object[] { "D", "R" });
                typeof(UploadOperandBackupData).GetField("cmbOperandType", flags).SetValue(dialog, combo);
                for (int row = 0; row < 2; row++)
                {
                    grid.CurrentCell = grid[type, row];
                    combo.SelectedIndex = row;
                    typeof(UploadOperandBackupData).GetMethod("cmbOperandType_SelectedIndexChanged", flags).Invoke(dialog, new object[] { combo, EventArgs.Empty });
                }
            }

            Assert.Equal(EnumMonitorDataType.BINW, list[0].DataType);
            Assert.Equal(EnumMonitorDataType.BIN1, list[1].DataType);
        }
    }
}
