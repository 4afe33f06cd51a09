using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.MonitorSimulationManager;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The simulator: arithmetic rungs in the live view, the batch monitor's word grid,
    /// the second word an instruction writes, another controller after a simulation, NOR/NAND,
    /// a timer's current value on the controller and negative constants.
    /// </summary>
    public class SimulationMonitorTests
    {
        /// <summary>
        /// Starts the simulation of the converted FC6A ladder with its view, as the main window
        /// does, runs the check and stops it.
        /// </summary>
        internal static void Simulate(Action<LADMonitorSimulationManager> check, params string[] lines)
        {
            var (ladder, table, provider) = SimTests.Convert(EnumPLCTypes.FC6A_C24XXXE, lines);
            GlobalObjects.CommSettings = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) };
            ScreenManager screenManager = new ScreenManager(table, provider);
            using (Bitmap view = new Bitmap(800, 600))
            using (Graphics graphics = Graphics.FromImage(view))
            {
                screenManager.AddMainScreen(Constant.MainProgramID, graphics, new Rectangle(0, 0, 800, 600), ladder);
            }
            screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.Simulation);
            LADMonitorSimulationManager simulation = new LADMonitorSimulationManager(screenManager, EnumEditorMode.Simulation, Constant.MainProgramID, ladder, table, null, false);
            Assert.True(simulation.StartMonitorSimulation());
            try
            {
                simulation.ScreenRectangleChanged = true;
                check(simulation);
            }
            finally
            {
                simulation.StopMonitorSimulation();
            }
        }

        private static string WaitFor(Func<string> value, string expected)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (value() != expected && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
            }
            return value();
        }

        /// <summary>
        /// SUB D0 5 D1 under I1 in the simulated view: the monitor cycles go on, so Direct
        /// Monitor's D1 shows 95 once D0 is 100 and I1 on.
        /// </summary>
        [Fact]
        public void ASubtractionRungKeepsTheSimulationMonitorReading()
        {
            Simulate(simulation =>
            {
                MonitoredDevices monitored = new MonitoredDevices(simulation, 1);
                Assert.True(monitored.Set(0, "D0001"));
                Thread.Sleep(500);
                simulation.WriteOperandNewValue("D0000", MonitorTypes.Word, "100", true);
                simulation.WriteOperandNewValue("I0001", MonitorTypes.Bit, "1", true);

                Assert.Equal("95", WaitFor(() => monitored.Value(0), "95"));
            }, "LOD I0001", "SUB ", "D0000", "5", "D0001");
        }

        /// <summary>
        /// Online > Batch Monitor during simulation, its operand set to D: the +0 cell of the
        /// first row shows D0's 100.
        /// </summary>
        [Fact]
        public void BatchMonitorShowsADataRegistersValue()
        {
            Simulate(simulation =>
            {
                Thread.Sleep(500);
                simulation.WriteOperandNewValue("D0000", MonitorTypes.Word, "100", true);
                Assert.Equal("100", BatchMonitorCell(simulation, "D", "100"));
            }, "LOD I0000", "OUT Q0000");
        }

        /// <summary>
        /// The Batch Monitor's D grid in DEC(I) during simulation: D0 holding 65531 shows -5.
        /// </summary>
        [Fact]
        public void BatchMonitorShowsASignedWordInDecimalInteger()
        {
            Simulate(simulation =>
            {
                Thread.Sleep(500);
                simulation.WriteOperandNewValue("D0000", MonitorTypes.Word, "65531", true);
                Assert.Equal("-5", BatchMonitorCell(simulation, "D", "-5", "DEC(I)"));
            }, "LOD I0000", "OUT Q0000");
        }

        /// <summary>
        /// The Batch Monitor's TP grid during simulation: T0's +0 cell shows its preset 50 (the
        /// timer grids read presets and current values, not the timer's bit).
        /// </summary>
        [Fact]
        public void BatchMonitorShowsATimersPreset()
        {
            Simulate(simulation => Assert.Equal("50", BatchMonitorCell(simulation, "TP", "50")), "LOD I0000", "TIM T0000", "50");
        }

        /// <summary>
        /// TIM T0 20 and TIM T15 30 in the simulated view: the Batch Monitor's TC grid shows T0's
        /// 20 (the monitor read a timer group for half as many timers as its items span, so the
        /// cycle failed at T15 before the grid's timers).
        /// </summary>
        [Fact]
        public void BatchMonitorShowsATimerBesideAnother()
        {
            Simulate(simulation => Assert.Equal("20", BatchMonitorCell(simulation, "TC", "20")),
                "LOD I0000", "TIM T0000", "20", "LOD I0001", "TIM T0015", "30");
        }

        /// <summary>
        /// Opens Online > Batch Monitor on the simulation, sets its operand to the one whose text
        /// starts with the prefix and gives the +0 cell of the first row once it shows the
        /// expected value (or after 5 s); with a monitor type, that one is chosen first.
        /// </summary>
        internal static string BatchMonitorCell(LADMonitorSimulationManager simulation, string prefix, string expected, string monitorType = null)
        {
            string cell = null;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    new dialogManager().ShowBatchMonitor(null, simulation);
                    Form monitor = Application.OpenForms.Cast<Form>().Last();
                    ComboBox operand = (ComboBox)monitor.Controls.Find("cmbOperandType", true)[0];
                    DataGridView grid = (DataGridView)monitor.GetType().GetField("dgOperands", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(monitor);
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                    Stopwatch watch = Stopwatch.StartNew();
                    timer.Tick += (s, e) =>
                    {
                        if (!operand.Text.StartsWith(prefix))
                        {
                            operand.SelectedIndex = Enumerable.Range(0, operand.Items.Count).First(i => operand.GetItemText(operand.Items[i]).StartsWith(prefix));
                            return;
                        }
                        ComboBox type = (ComboBox)monitor.Controls.Find("cmbMonitorType", true)[0];
                        if (monitorType != null && type.Text != monitorType)
                        {
                            type.SelectedIndex = type.Items.IndexOf(monitorType);
                            return;
                        }
                        int plus0 = grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "+0").Index;
                        cell = grid[plus0, 0].Value?.ToString();
                        if (cell == expected || watch.ElapsedMilliseconds > 5000)
                        {
                            timer.Stop();
                            // The dialog keeps its operand for the next time: back to the inputs it opens with.
                            operand.SelectedIndex = 0;
                            monitor.Close();
                        }
                    };
                    timer.Start();
                    Application.Run(monitor);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.True(error == null, error?.ToString());
            return cell;
        }

        /// <summary>
        /// DIV 7 2 D10 under I0: one scan gives the quotient 3 in D10 and the remainder 1 in D11.
        /// </summary>
        [Fact]
        public void ADivisionWritesItsRemainderIntoTheNextRegister()
        {
            var (ladder, _, _) = SimTests.Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "DIV ", "7", "2", "D0010");
            var (manager, simPLC) = SimTests.Download(ladder, ladder.GetPlc());

            manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
            simPLC.RunProcess();

            Assert.Equal(3, (int)manager.ReadWordOperand(new MonitorOperand("D0010")));
            Assert.Equal(1, (int)manager.ReadWordOperand(new MonitorOperand("D0011")));
        }

        /// <summary>
        /// After an FC6A ladder has been simulated (I0 left on), an FT1A-24 ladder LOD I0 / OUT Q0
        /// is simulated on a controller of its own: it stops and runs, and Q0 stays off as its I0
        /// is off.
        /// </summary>
        [Fact]
        public void AnotherControllerIsSimulatedAfterTheFirst()
        {
            var (fc6a, _, _) = SimTests.Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "OUT Q0000");
            var (fc6aManager, fc6aPLC) = SimTests.Download(fc6a, fc6a.GetPlc());
            fc6aManager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
            fc6aPLC.RunProcess();

            var (ft1a, _, _) = SimTests.Convert(EnumPLCTypes.FT1A_X24, "LOD I0000", "OUT Q0000");
            // As after Online > Simulation of the FC6A ladder.
            GlobalFunctions.HasSimulationBeenRunForFirstTime = true;
            var (manager, simPLC) = SimTests.Download(ft1a, ft1a.GetPlc());
            simPLC.StopProcess();
            simPLC.RunProcess();

            Assert.False(SimTests.Read(manager, "Q0000"));
        }

        /// <summary>
        /// I0, I1 -> NOR -> Q0 and I0, I1 -> NAND -> Q1: with I0 on and I1 off Q0 is off and Q1 on;
        /// with both off Q0 is on.
        /// </summary>
        [Fact]
        public void NorAndNandOutputsAreTheInverseOfOrAndAnd()
        {
            var circuit = SimFbdTests.NewCircuit();
            IFunctionBlock in0 = SimFbdTests.AddBlock(circuit, FBType.INPUT, "I0");
            IFunctionBlock in1 = SimFbdTests.AddBlock(circuit, FBType.INPUT, "I1");
            IFunctionBlock nor = SimFbdTests.AddBlock(circuit, FBType.NOR, "M0");
            IFunctionBlock nand = SimFbdTests.AddBlock(circuit, FBType.NAND, "M1");
            IFunctionBlock q0 = SimFbdTests.AddBlock(circuit, FBType.OUTPUT, "Q0");
            IFunctionBlock q1 = SimFbdTests.AddBlock(circuit, FBType.OUTPUT, "Q1");
            SimFbdTests.Connect(circuit, in0, nor, 0);
            SimFbdTests.Connect(circuit, in1, nor, 1);
            SimFbdTests.Connect(circuit, in0, nand, 0);
            SimFbdTests.Connect(circuit, in1, nand, 1);
            SimFbdTests.Connect(circuit, nor, q0, 0);
            SimFbdTests.Connect(circuit, nand, q1, 0);
            var (manager, simPLC) = SimFbdTests.Download(circuit);

            simPLC.RunProcess();
            Assert.True(SimFbdTests.Read(manager, "Q0"));

            manager.WriteOneBitOperand(new MonitorOperand("I0"), true);
            simPLC.RunProcess();
            Assert.False(SimFbdTests.Read(manager, "Q0"));
            Assert.True(SimFbdTests.Read(manager, "Q1"));
        }

        /// <summary>
        /// Online > Point Write on the controller stand-in: TC0 written 10 is shown 10, the
        /// timer's current value read back.
        /// </summary>
        [Fact]
        public void PointWriteOfATimersCurrentValueOnTheControllerShowsIt()
        {
            string shown = null;
            GlobalObjects.CommSettings = new CommunicationSettings();
            OnlineTests.WithController(protocol =>
            {
                Ladder ladder = new Ladder();
                ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
                MonitorSimulationMgr monitor = new MonitorSimulationMgr(EnumEditorMode.Monitor, Constant.MainProgramID, ladder, new SymbolTable(-1), protocol, GlobalFunctions.IsSupportForceFunction(GlobalFunctions.PLCType));
                monitor.StartMonitorSimulation();
                try
                {
                    DialogsTests.OnWindowThread(() => new DirectMonitorDialog(monitor, EnumMonitorDialogType.PointWrite).Show(),
                        dialog => { DialogsTests.Find(dialog, "operand").Text = "TC0"; DialogsTests.Find(dialog, "newValue").Text = "10"; DialogsTests.Click(dialog, "btnWrite"); },
                        dialog => { },
                        dialog => { },
                        dialog => shown = DialogsTests.Find(dialog, "value").Text);
                }
                finally
                {
                    monitor.StopMonitorSimulation();
                }
            });

            Assert.Equal("10", shown);
        }

        /// <summary>
        /// MOV(I) -5 D0 under I0 is placed (-5 a constant) and simulated: D0 holds -5.
        /// </summary>
        [Fact]
        public void AMoveOfANegativeConstantGivesTheNegativeValue()
        {
            var (ladder, table, _) = SimTests.Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "MOV ", "-5", "D0000");
            ladder.GetRung(0).RungElementList.Single(e => e.GetDataTypeSymbol() != string.Empty).DataType = EnumDataTypes.Integer;
            ladder.GetRung(0).IsModified = true;
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
            var (manager, simPLC) = SimTests.Download(ladder, ladder.GetPlc());

            manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
            simPLC.RunProcess();

            Assert.Equal(-5, (short)manager.ReadWordOperand(new MonitorOperand("D0000")));
        }
    }
}
