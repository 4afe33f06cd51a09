using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MonitorSimulationManager.MonitorSimulationManager;
using MonitorSimulationManager.Simulation;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The simulator on converted ladders: data instructions, every controller type, what it
    /// cannot run, Stop/Start, the counter box and the batch monitor's bit grid.
    /// </summary>
    public class SimulationRunTests
    {
        private static (Ladder ladder, SymbolTable table, TagProvider provider) Convert(EnumPLCTypes type, params string[] lines)
        {
            return SimTests.Convert(type, lines);
        }

        private static (LADSimulationManager manager, SimPLC simPLC) Download(Ladder ladder)
        {
            return SimTests.Download(ladder, ladder.GetPlc());
        }

        private static bool Read(LADSimulationManager manager, string operand)
        {
            return SimTests.Read(manager, operand);
        }

        /// <summary>
        /// MOV 100 D0, ADD D0 5 D1 and CMP>= D1 105 M1 under I0, as the editor converts them: one
        /// scan gives D0 = 100, D1 = 105 and turns M1 on.
        /// </summary>
        [Fact]
        public void MoveAddAndCompareComputeInTheSimulation()
        {
            var (ladder, _, _) = Convert(EnumPLCTypes.FC6A_C24XXXE,
                "LOD I0000", "MOV ", "100", "D0000",
                "LOD I0000", "ADD ", "D0000", "5", "D0001",
                "LOD I0000", "CMP>= ", "D0001", "105", "M0001");
            var (manager, simPLC) = Download(ladder);

            manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
            simPLC.RunProcess();

            Assert.Equal(100, (int)manager.ReadWordOperand(new MonitorOperand("D0000")));
            Assert.Equal(105, (int)manager.ReadWordOperand(new MonitorOperand("D0001")));
            Assert.True(Read(manager, "M0001"));
        }

        /// <summary>
        /// HTOA reads one source word and writes count words: with 4 digits of D7999 (6699, 0x1A2B)
        /// into D0000 it writes '1', 'A', '2', 'B'; into D7998, where 4 words run past the data
        /// registers, it writes nothing.
        /// </summary>
        [Fact]
        public void HexToAsciiChecksTheRangeOfItsDestinationNotOfItsSource()
        {
            var (manager, simPLC) = Download(Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "MOV ", "6699", "D7999",
                "LOD I0000", "HTOA ", "D7999", "4", "D0000", "LOD I0000", "HTOA ", "D0000", "4", "D7998").ladder);
            manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
            simPLC.RunProcess();

            Assert.Equal(new[] { 0x31, 0x41, 0x32, 0x42 }, new[] { "D0000", "D0001", "D0002", "D0003" }.Select(d => (int)manager.ReadWordOperand(new MonitorOperand(d))));
            Assert.Equal(0, (int)manager.ReadWordOperand(new MonitorOperand("D7998")));
        }

        /// <summary>
        /// A MOV set to Double (D), converted as MOV(D), moves 3000000000 into D10/D11 as an
        /// unsigned double word: 45776 (0xB2D0) and 24064 (0x5E00).
        /// </summary>
        [Fact]
        public void ADoubleMoveKeepsAValueAboveTheSignedRange()
        {
            var (ladder, table, _) = Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "MOV ", "3000000000", "D0010");
            ladder.GetRung(0).RungElementList.Single(e => e.GetDataTypeSymbol() != string.Empty).DataType = EnumDataTypes.Double;
            ladder.GetRung(0).IsModified = true;
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
            var (manager, simPLC) = Download(ladder);

            manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
            simPLC.RunProcess();

            Assert.Equal(45776, (int)manager.ReadWordOperand(new MonitorOperand("D0010")));
            Assert.Equal(24064, (int)manager.ReadWordOperand(new MonitorOperand("D0011")));
        }

        /// <summary>
        /// An FC5A-C16R2 and an FT1A-24 ladder of LOD I0 / OUT Q0 download into the simulator
        /// (their instruction lists name LOD and OUT), and Q0 follows I0.
        /// </summary>
        [Theory]
        [InlineData(EnumPLCTypes.FC5A_C16R2)]
        [InlineData(EnumPLCTypes.FT1A_X24)]
        public void LadderOfOtherControllerTypesSimulates(EnumPLCTypes type)
        {
            var (ladder, _, _) = Convert(type, "LOD I0000", "OUT Q0000");
            var (manager, simPLC) = Download(ladder);

            manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
            simPLC.RunProcess();

            Assert.True(Read(manager, "Q0000"));
        }

        /// <summary>
        /// An instruction the type's list does not hold refuses the download with its message as
        /// an error; PIDA, which the simulator cannot run, is passed over with its message as a
        /// warning and the download goes on.
        /// </summary>
        [Fact]
        public void WhatTheSimulatorCannotRunIsNamedInTheMessageList()
        {
            var (ladder, _, _) = Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "OUT Q0000");
            ladder.MainProgram.GetRung(0).GetMnemonicList().AddMnemonic(new Mnemonic(new Point(9, 0), "UMACRO", string.Empty));
            var messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();

            Assert.False(new LADSimulationManager(ladder, -1).DownloadProgram());
            WindLDR.CommonInterfaces.IError refused = messages.GetMessage(0);
            Assert.Equal(Severity.Error, refused.SeverityType);
            Assert.Equal("The instruction UMACRO is not supported by the simulation.", refused.ErrorMessage);

            var (pidLadder, _, _) = Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "OUT Q0000");
            pidLadder.MainProgram.GetRung(0).GetMnemonicList().AddMnemonic(new Mnemonic(new Point(9, 0), "PIDA", string.Empty));
            Assert.True(new LADSimulationManager(pidLadder, -1).DownloadProgram());
            Assert.Contains(Enumerable.Range(0, messages.Count()).Select(messages.GetMessage),
                m => m.SeverityType == Severity.Warning && m.ErrorMessage == "The instruction PIDA is not supported by the simulation.");
        }

        /// <summary>
        /// Online > Stop turns M8000 off, which the scan loop reads to stop; Start turns it on
        /// again, so the loop may run.
        /// </summary>
        [Fact]
        public void StopAndStartSwitchTheScanLoopsRunFlag()
        {
            var (ladder, _, _) = Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "OUT Q0000");
            var (manager, simPLC) = Download(ladder);
            Assert.False(simPLC.RunStopCheck());

            manager.StopPLC();
            Assert.True(simPLC.RunStopCheck());

            manager.StartPLC();
            Assert.True(simPLC.RunStartCheck());
            Assert.False(simPLC.RunStopCheck());
        }

        /// <summary>
        /// A download into the simulator stopped by Online > Stop (M8000 off) turns M8000 on again,
        /// so the scan loop may start the new program.
        /// </summary>
        [Fact]
        public void ADownloadIntoTheStoppedSimulatorTurnsTheRunFlagOn()
        {
            var (ladder, _, _) = Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "OUT Q0000");
            var (manager, simPLC) = Download(ladder);
            manager.StopPLC();
            simPLC.RunStopProcess();

            Assert.True(manager.DownloadProgram());
            Assert.True(simPLC.RunStartCheck());
        }

        /// <summary>
        /// Starts the simulation of the converted ladder as the main window does, runs the check
        /// and stops it.
        /// </summary>
        private static void Simulate(Action<LADMonitorSimulationManager, ScreenManager> check, params string[] lines)
        {
            var (ladder, table, provider) = Convert(EnumPLCTypes.FC6A_C24XXXE, lines);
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
                check(simulation, screenManager);
            }
            finally
            {
                simulation.StopMonitorSimulation();
            }
        }

        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The simulated view of CNT C0 (preset 1, reset I1, pulse I2) is drawn with no
        /// highlighted box while the count is below the preset, and with it once the pulse has
        /// turned the counter's output on (the inputs off again).
        /// </summary>
        [Fact]
        public void CounterBoxIsHighlightedOnlyWhenItsOutputIsOn()
        {
            Simulate((simulation, screenManager) =>
            {
                Color highlight = WindLDROptionsData.LadderPreferences.HighlightSimulationColor;
                int Highlighted()
                {
                    using (Bitmap view = new Bitmap(800, 600))
                    using (Graphics graphics = Graphics.FromImage(view))
                    {
                        screenManager.RedrawScreen(Constant.MainProgramID, graphics, new Rectangle(0, 0, 800, 600));
                        int count = 0;
                        for (int x = 0; x < view.Width; x += 2)
                        for (int y = 0; y < view.Height; y += 2)
                        {
                            count += view.GetPixel(x, y).ToArgb() == highlight.ToArgb() ? 1 : 0;
                        }
                        return count;
                    }
                }
                Thread.Sleep(500);
                Assert.Equal(0, Highlighted());

                simulation.WriteOperandNewValue("I0002", MonitorTypes.Bit, "1", true);
                Thread.Sleep(300);
                simulation.WriteOperandNewValue("I0002", MonitorTypes.Bit, "0", true);
                WaitFor(() => Highlighted() > 0);

                Assert.True(Highlighted() > 100);
            }, "LOD I0001", "LOD I0002", "CNT C0000", "1");
        }

        /// <summary>
        /// Online > Batch Monitor during simulation (the input grid it opens with): the bit cells
        /// of I0000 show I0 on and I1 off.
        /// </summary>
        [Fact]
        public void BatchMonitorShowsTheInputBits()
        {
            Simulate((simulation, screenManager) =>
            {
                simulation.WriteOperandNewValue("I0000", MonitorTypes.Bit, "1", true);
                string[] bits = null;
                Exception error = null;
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        new WindLDR.DialogManager.dialogManager().ShowBatchMonitor(null, simulation);
                        Form monitor = Application.OpenForms.Cast<Form>().Last();
                        DataGridView grid = (DataGridView)monitor.GetType().GetField("dgOperands", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(monitor);
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                        Stopwatch watch = Stopwatch.StartNew();
                        timer.Tick += (s, e) =>
                        {
                            int plus0 = grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "+0").Index;
                            bits = new[] { grid[plus0, 0].Value?.ToString(), grid[plus0 - 1, 0].Value?.ToString() };
                            if (bits[0] == "1" || watch.ElapsedMilliseconds > 5000)
                            {
                                timer.Stop();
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
                Assert.Equal(new[] { "1", "0" }, bits);
            }, "LOD I0000", "OUT Q0000");
        }
    }
}
