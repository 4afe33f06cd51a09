using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PropertySheetManager.GirdProperties;
using WindLDR;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.MonitorSimulationManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Instructions placed from the main window's instruction bar with the operands typed beside
    /// it, and the settings dialogs of ANST and PIDST reached by a new instruction.
    /// </summary>
    public class BarPlacementTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// Picks the instruction in the bar's list, types the operands and clicks the cell of the
        /// rung (appended when missing), as a user does; then the sheet of what is selected.
        /// </summary>
        private static void Place(MainForm form, string mnemonic, string operands, int rungIndex, int column)
        {
            Ladder ladder = Field<Ladder>(form, "ladder");
            while (ladder.AllRungs.Count() <= rungIndex)
            {
                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
            }
            Point cell = CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(rungIndex), column);
            Field<TextBox>(form, "operandBox").Text = operands;
            Field<ComboBox>(form, "instructionList").SelectedItem = mnemonic;
            typeof(MainForm).GetField("editPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, cell);
            typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cell });
            typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        private static string[] Listing(IRung rung)
        {
            IMnemonicList mnemonics = rung.GetMnemonicList();
            return Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => (mnemonics.GetMnemonic(i).MnemonicCommand + " " + mnemonics.GetMnemonic(i).Operand).Trim()).ToArray();
        }

        /// <summary>
        /// MCS after I0 and JMP after I2, each with its MCR or JEND alone on a rung
        /// below: they reach the right power rail and convert.
        /// </summary>
        [Fact]
        public void McsAndJmpAfterAContactReachTheRailAndConvert()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                string[][] placed = { new[] { "LOD", "I0", "MCS" }, new[] { "LOD", "I1", "OUT", "Q0" }, new[] { "MCR" }, new[] { "LOD", "I2", "JMP" }, new[] { "LOD", "I3", "OUT", "Q1" }, new[] { "JEND" } };
                for (int rung = 0; rung < placed.Length; rung++)
                {
                    for (int i = 0; i < placed[rung].Length; i += 2)
                    {
                        Place(form, placed[rung][i], placed[rung].ElementAtOrDefault(i + 1) ?? string.Empty, rung, i / 2);
                    }
                }

                LadderRampAndColumnTests.Convert(form, out string messages);

                Assert.Equal(string.Empty, messages);
                Assert.Equal(new[] { "LOD I0000", "MCS" }, Listing(ladder.GetRung(0)));
                Assert.Equal(new[] { "LOD I0002", "JMP" }, Listing(ladder.GetRung(3)));
                Assert.Equal(ladder.GetRung(3).GetLadderColumns(), ladder.GetRung(3).RungElementList.Single(e => e.GetMnemonicSymbol() == "JMP").EndPosition.X);
            }
        }

        /// <summary>
        /// END after I3 and NOP after I4 are each an error on their rung, and Convert fails.
        /// </summary>
        [Fact]
        public void EndOrNopAfterAContactIsAnErrorOnItsRung()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Place(form, "LOD", "I3", 0, 0);
                Place(form, "END", string.Empty, 0, 1);
                Place(form, "LOD", "I4", 1, 0);
                Place(form, "NOP", string.Empty, 1, 1);

                LadderRampAndColumnTests.Convert(form, out _);

                Assert.Contains("(rung 1): ", form.MdiChildren.Single(f => f.Name == "ConvertResult").Controls["Mnemonics"].Text);
                Assert.Contains("(rung 2): ", form.MdiChildren.Single(f => f.Name == "ConvertResult").Controls["Mnemonics"].Text);
                Assert.Equal("Conversion failed.", Field<ToolStripStatusLabel>(form, "convertStatus").Text);
            }
        }

        /// <summary>
        /// LJMP 0 under I0, OUT Q0 under I1, LABEL 0, OUT Q1 under I1, LCAL 1 under I2, LABEL 1 and
        /// LRET, the label numbers typed in the bar: they convert with their listing, and in the
        /// simulation with I0 and I1 on the rung between LJMP 0 and LABEL 0 is skipped (Q0 off, Q1 on).
        /// </summary>
        [Fact]
        public void LabelNumbersTypedInTheBarJumpOverTheRungsBetween()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                Place(form, "LJMP", "0", 0, 1);
                Place(form, "LOD", "I1", 1, 0);
                Place(form, "OUT", "Q0", 1, 1);
                Place(form, "LABEL", "0", 2, 0);
                Place(form, "LOD", "I1", 3, 0);
                Place(form, "OUT", "Q1", 3, 1);
                Place(form, "LOD", "I2", 4, 0);
                Place(form, "LCAL", "1", 4, 1);
                Place(form, "LABEL", "1", 5, 0);
                Place(form, "LRET", string.Empty, 6, 0);

                LadderRampAndColumnTests.Convert(form, out string messages);

                Assert.Equal(string.Empty, messages);
                Assert.Equal(new[] { "LOD I0000", "LJMP", "0" }, Listing(ladder.GetRung(0)));
                Assert.Equal(new[] { "LABEL 0" }, Listing(ladder.GetRung(2)));
                Assert.Equal(new[] { "LOD I0002", "LCAL", "1" }, Listing(ladder.GetRung(4)));
                Assert.Equal(new[] { "LRET" }, Listing(ladder.GetRung(6)));

                form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
                try
                {
                    LADMonitorSimulationManager simulation = Field<LADMonitorSimulationManager>(form, "simulationManager");
                    MonitoredDevices monitored = new MonitoredDevices(simulation, 2);
                    Assert.True(monitored.Set(0, "Q0000"));
                    Assert.True(monitored.Set(1, "Q0001"));
                    simulation.WriteOperandNewValue("I0000", MonitorTypes.Bit, "1", true);
                    simulation.WriteOperandNewValue("I0001", MonitorTypes.Bit, "1", true);
                    for (int i = 0; i < 100 && monitored.Value(1) != "1"; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    Assert.Equal("1", monitored.Value(1));
                    Assert.Equal("0", monitored.Value(0));
                }
                finally
                {
                    form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
                }
            }
        }

        /// <summary>
        /// DISP (D0 Q0), DGRD (I0 Q0 D0) and WKTIM (D0 D1 D2 M0) typed in the bar: each one's
        /// sheet opens on its option (digits, operation type) and the rung converts.
        /// </summary>
        [Fact]
        public void DisplayDigitalReadAndWeekTimerOpenTheirSheetAndConvert()
        {
            foreach (string[] typed in new[] { new[] { "DISP", "D0 Q0" }, new[] { "DGRD", "I0 Q0 D0" }, new[] { "WKTIM", "D0 D1 D2 M0" } })
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    LdrsheetsTests.Place(form, "LOD", "I1", 0);
                    Place(form, typed[0], typed[1], 0, 1);

                    Assert.NotNull(Field<PropertyGrid>(form, "propertyGrid").SelectedObject);
                    Assert.Equal(new[] { "LOD", typed[0] }, LadderRampAndColumnTests.Convert(form, out string messages).Where(command => command != string.Empty));
                    Assert.Equal(string.Empty, messages);
                }
            }
        }

        /// <summary>
        /// COMRF, RAMPL (D0 D100 D200) and CC>= (C1 5, ending its rung as a timer does) typed in the
        /// bar convert with their operands (RAMPL's output pair and settings at their first choices).
        /// </summary>
        [Fact]
        public void CommunicationRefreshRamplAndCounterComparisonConvertWithTheOperandsTyped()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Place(form, "COMRF", string.Empty, 0, 0);
                Place(form, "LOD", "I1", 1, 0);
                Place(form, "RAMPL", "D0 D100 D200", 1, 1);
                Place(form, "LOD", "I2", 2, 0);
                Place(form, "CC>=", "C1 5", 2, 1);

                LadderRampAndColumnTests.Convert(form, out string messages);

                Assert.Equal(string.Empty, messages);
                Ladder ladder = Field<Ladder>(form, "ladder");
                Assert.Equal(new[] { "COMRF" }, Listing(ladder.GetRung(0)));
                Assert.Equal(new[] { "D0000", "D0100", "D0200" }, Listing(ladder.GetRung(1)).Skip(Listing(ladder.GetRung(1)).Length - 3));
                Assert.Equal(new[] { "LOD I0002", "CC>= C0001", "5" }, Listing(ladder.GetRung(2)));
            }
        }

        /// <summary>
        /// DTIM (D0 D1 M0 D2) typed in the bar converts (its output M0 and register D2 are operands 3
        /// and 4 of its ranges); its S1 changed to D10 in its sheet: the rung converts with D10.
        /// DTMS typed with a constant S1 (9 D12 M13 D206) converts too (the constant before the devices).
        /// </summary>
        [Fact]
        public void DualTimersOperandEditedInTheSheetConvertsWithIt()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Place(form, "LOD", "I2", 1, 0);
                Place(form, "DTMS", "9 D12 M13 D206", 1, 1);
                LdrsheetsTests.Place(form, "LOD", "I1", 0);
                Place(form, "DTIM", "D0 D1 M0 D2", 0, 1);
                LadderRampAndColumnTests.Convert(form, out string placed);
                Assert.Equal(string.Empty, placed);
                LDRPropertyGridItem sheet = Assert.IsType<LDRPropertyGridItem>(Field<PropertyGrid>(form, "propertyGrid").SelectedObject);

                System.Windows.Forms.Timer answer = CommandsTests.Answer(dialog => dialog.Close());
                TypeDescriptor.GetProperties(sheet)["TagName_0"].SetValue(sheet, "D0010");
                answer.Stop();

                Assert.Contains("D0010", LadderRampAndColumnTests.Convert(form, out string messages).Length > 0 ? Listing(Field<Ladder>(form, "ladder").GetRung(0)) : new string[0]);
                Assert.Equal(string.Empty, messages);
            }
        }

        /// <summary>
        /// ANST and PIDST picked in the bar open their settings dialogs (a new instruction holds no
        /// settings yet); placed on OK (PIDST with D0, M0 and D20 and its periods and gain set),
        /// the boxes show their operands and the rungs convert.
        /// </summary>
        [Fact]
        public void AnstAndPidstOpenTheirDialogsWhenPlaced()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                string shown = string.Empty;
                // The dialogs ask before closing without OK, so each is answered through its OK.
                Action<Form> ok = dialog =>
                {
                    shown += dialog.GetType().Name + " ";
                    if (dialog is PIDSTDialog)
                    {
                        DataGridView operands = Field<DataGridView>(dialog, "grdViewOperandSetup");
                        new[] { "D0000", "M0000", "D0020" }.Select((device, row) => operands[1, row].Value = operands[2, row].Value = device).ToList();
                        new[] { "txtPidSamplingPeriod", "txtPidControlPeriod", "txtPidProportionalGain", "txtIntegralActionPercentage" }.ToList().ForEach(box => Field<Control>(dialog, box).Text = "10");
                    }
                    dialog.BeginInvoke((Action)(() => ((Button)dialog.AcceptButton).PerformClick()));
                };
                LdrsheetsTests.Place(form, "LOD", "I1", 0);
                CommandsTests.Answer(ok);
                Place(form, "ANST", string.Empty, 0, 1);
                Place(form, "LOD", "I2", 1, 0);
                CommandsTests.Answer(ok);
                Place(form, "PIDST", string.Empty, 1, 1);

                Assert.Equal(nameof(ANSTMainDialog) + " " + nameof(PIDSTDialog) + " ", shown);
                Ladder ladder = Field<Ladder>(form, "ladder");
                LadderRampAndColumnTests.Convert(form, out string messages);
                Assert.Equal(string.Empty, messages);
                IRungElement[] placed = Enumerable.Range(0, 2).Select(rung => ladder.GetRung(rung))
                    .Select(rung => Enumerable.Range(0, rung.GetRungElementCount()).Select(rung.GetRungElement).Last()).ToArray();
                Assert.Equal(new[] { CursorTypes.ANST, CursorTypes.PIDST }, placed.Select(element => element.GetCursorType()));
                Assert.Equal(7, placed[0].GetOperandList().Skip(1).Count(operand => operand.AllocationNumber == "L03A1"));
                Assert.Equal(new[] { "D0000", "M0000", "D0020" }, placed[1].GetOperandList().Skip(1).Select(operand => operand.AllocationNumber));
            }
        }

        /// <summary>
        /// The ANST dialog given an instruction with no communication data at all loads with the
        /// controller's name.
        /// </summary>
        [Fact]
        public void TheAnstDialogLoadsWithEmptyCommunicationData()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            using (ANSTMainDialog dialog = new ANSTMainDialog(new WindLDR.TagManager.TagProvider(), -1))
            {
                dialog.LoadSymbol(new System.Collections.Generic.List<WindLDR.Globals.Structures.OperandStruct>(), new string[0]);
                Assert.Equal(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, Field<TextBox>(dialog, "txtTypeCPUModule").Text);
            }
        }
    }
}
