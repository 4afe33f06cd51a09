using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using MonitorSimulationManager.Simulation;
using CommonInterfaces;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.LadderCompiler;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    public class SimTests
    {
        /// <summary>
        /// A ladder on the given controller.
        /// </summary>
        private class LadderOn : Ladder, IProgramEditor
        {
            private readonly IPlc simulatedPlc;

            public LadderOn(IPlc plc)
            {
                this.simulatedPlc = plc;
            }

            IPlc IProgramEditor.GetPlc()
            {
                return simulatedPlc;
            }
        }

        /// <summary>
        /// Downloads the converted rung (the mnemonics the compiler stores in it) into a new
        /// simulated controller and switches it to run; the FC6A controller names the mnemonics
        /// from its instruction list file.
        /// </summary>
        private static (LADSimulationManager manager, SimPLC simPLC) Download(string[][] rung)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            IPlc plc = new PLCFC6ABrick(EnumPLCTypes.FC6A_C24XXXE);
            LadderOn ladder = new LadderOn(plc);
            MnemonicList mnemonics = new MnemonicList();
            for (int i = 0; i < rung.Length; i++)
            {
                mnemonics.AddMnemonic(new Mnemonic(new Point(i, 0), rung[i][0], rung[i][1]));
            }
            ((Rung)ladder.GetRung(0)).SetMnemonicList(mnemonics);
            return Download(ladder, plc);
        }

        /// <summary>
        /// Downloads the program of the ladder on the controller into a new simulated controller
        /// and switches it to run.
        /// </summary>
        internal static (LADSimulationManager manager, SimPLC simPLC) Download(IProgramEditor ladder, IPlc plc)
        {
            LADSimulationManager manager = new LADSimulationManager(ladder, -1);
            Assert.True(manager.DownloadProgram());
            GlobalFunctions.HasSimulationBeenRunForFirstTime = true;
            SimPLC simPLC = SimPLC.GetInstance(plc);
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            simPLC.StopRunProcess();
            return (manager, simPLC);
        }

        /// <summary>
        /// A ladder of the given type made from mnemonic lines ("LOD I0000"; a line without a space
        /// is an operand of the instruction above it, as is one starting with a space, whose operand is the rest
        /// (" L   L"), "MOV " an instruction without one), converted
        /// as the editor converts it.
        /// </summary>
        internal static (Ladder ladder, SymbolTable table, TagProvider provider) Convert(EnumPLCTypes type, params string[] lines)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = type;
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            Ladder ladder = new Ladder();
            ladder.SetPlc(type);
            MnemonicList list = new MnemonicList();
            for (int i = 0; i < lines.Length; i++)
            {
                list.AddMnemonic(new Mnemonic(new Point(i, 0), lines[i].Contains(" ") ? lines[i].Split(' ')[0] : string.Empty, lines[i].Substring(lines[i].IndexOf(' ') + 1)));
            }
            ladder.MainProgram.MnemonicList = list;
            SymbolTable table = new SymbolTable(-1);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(table);
            new ScreenManager(table, provider).AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), ladder);
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            Assert.True(new LadderCompiler().ConvertMnemonicToLadder(ladder, table));
            Assert.True(new LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
            return (ladder, table, provider);
        }

        internal static bool Read(LADSimulationManager manager, string operand)
        {
            bool value = false;
            manager.ReadOneBitOperand(new MonitorOperand(operand), ref value);
            return value;
        }

        /// <summary>
        /// The converted rung "LOD I0 / OUT Q0" is downloaded into the simulated controller; one
        /// scan with input I0 on turns output Q0 on.
        /// </summary>
        [Fact]
        public void AConvertedRungRunForOneScanTurnsTheOutputOnFromItsInput()
        {
            var (manager, simPLC) = Download(new[] { new[] { "LOD", "I0" }, new[] { "OUT", "Q0" }, new[] { "END", "" } });

            manager.WriteOneBitOperand(new MonitorOperand("I0"), true);
            simPLC.RunProcess();

            Assert.True(Read(manager, "Q0"));
        }

        /// <summary>
        /// CNT C0 with preset 3, reset I1 and pulse I0: the counter output turns on at the third
        /// rising edge of I0, not before, and the reset input turns it off again.
        /// </summary>
        [Fact]
        public void ACounterTurnsOnAtItsPresetCountOfPulsesAndItsResetClearsIt()
        {
            var (manager, simPLC) = Download(new[] { new[] { "LOD", "I1" }, new[] { "LOD", "I0" }, new[] { "CNT", "C0" }, new[] { "", "3" }, new[] { "END", "" } });

            for (int pulse = 1; pulse <= 3; pulse++)
            {
                Assert.False(Read(manager, "C0"));
                manager.WriteOneBitOperand(new MonitorOperand("I0"), true);
                simPLC.RunProcess();
                manager.WriteOneBitOperand(new MonitorOperand("I0"), false);
                simPLC.RunProcess();
            }
            Assert.True(Read(manager, "C0"));

            manager.WriteOneBitOperand(new MonitorOperand("I1"), true);
            simPLC.RunProcess();
            Assert.False(Read(manager, "C0"));
        }

        /// <summary>
        /// TIM T0 (100-ms base) with preset 3 under input I0, and LOD T0 / OUT Q0: Q0 stays off
        /// until 0.3 s have passed with I0 on, then turns on.
        /// </summary>
        [Fact]
        public void ATimerTurnsItsContactOnOnlyAfterItsPresetTime()
        {
            var (manager, simPLC) = Download(new[] { new[] { "LOD", "I0" }, new[] { "TIM", "T0" }, new[] { "", "3" },
                                                     new[] { "LOD", "T0" }, new[] { "OUT", "Q0" }, new[] { "END", "" } });

            manager.WriteOneBitOperand(new MonitorOperand("I0"), true);
            Stopwatch watch = Stopwatch.StartNew();
            simPLC.RunProcess();
            Assert.False(Read(manager, "Q0"));
            while (!Read(manager, "Q0") && watch.ElapsedMilliseconds < 3000)
            {
                Thread.Sleep(10);
                simPLC.RunProcess();
            }

            Assert.True(Read(manager, "Q0"));
            Assert.InRange(watch.ElapsedMilliseconds, 300, 3000);
        }

        /// <summary>
        /// With its rung off, UMSTART skips its block by position: the empty entries in the block
        /// count too, so the scan goes on after UMEND (index 4), not inside the block.
        /// </summary>
        [Fact]
        public void AnOffMacroStartSkipsItsBlockPastEmptyEntries()
        {
            var (_, simPLC) = Download(new[] { new[] { "LOD", "I0" }, new[] { "OUT", "Q0" }, new[] { "END", "" } });
            InstructionImpl Create(string name) => (InstructionImpl)Activator.CreateInstance(
                typeof(SimPLC).Assembly.GetType("WindLDR.MonitorSimulationManager.Simulation." + name), new object[] { null });
            InstructionImpl start = Create("SimUmstart");
            simPLC.PrepareForDownload();
            simPLC.CalcRegister = new CalcRegister();
            foreach (InstructionImpl instruction in new[] { start, null, null, Create("SimUmend") })
            {
                simPLC.AddInstruction(instruction);
            }

            Assert.Equal(4, start.GetNextMnemonicAddress(simPLC, 0));
        }

        /// <summary>
        /// The rung views read timers and counters through ReadTimerCounterValues: three words per
        /// device, current value, preset and status. Under input I0 TIM T0 (preset 30) counts its
        /// current value down from the preset; CNT C0 (preset 5) shows 2 after two pulses of I1.
        /// </summary>
        [Fact]
        public void TimerAndCounterCurrentValuesAreReadThroughTheMonitorPath()
        {
            var (manager, simPLC) = Download(new[] { new[] { "LOD", "I0" }, new[] { "TIM", "T0" }, new[] { "", "30" },
                                                     new[] { "LOD", "I2" }, new[] { "LOD", "I1" }, new[] { "CNT", "C0" }, new[] { "", "5" }, new[] { "END", "" } });

            manager.WriteOneBitOperand(new MonitorOperand("I0"), true);
            for (int pulse = 0; pulse < 2; pulse++)
            {
                manager.WriteOneBitOperand(new MonitorOperand("I1"), true);
                simPLC.RunProcess();
                manager.WriteOneBitOperand(new MonitorOperand("I1"), false);
                simPLC.RunProcess();
            }
            Thread.Sleep(350);
            simPLC.RunProcess();

            var timer = manager.ReadTimerCounterValues(new MonitorOperand("t0"), 1);
            var counter = manager.ReadTimerCounterValues(new MonitorOperand("c0"), 1);
            Assert.InRange(timer[0], 1u, 27u);
            Assert.Equal(30u, timer[1]);
            Assert.Equal(new uint[] { 2, 5 }, new[] { counter[0], counter[1] });
        }

        /// <summary>
        /// In the simulated view, as the main window starts it (the monitor manager's update of the rung
        /// elements), the contacts LOD T0 and LOD C0 show the outputs of TIM T0 (preset 1) under I0 and of
        /// CNT C0 (preset 1) after one pulse of I1: off before, on once the timer is up and the pulse counted.
        /// </summary>
        [Fact]
        public void TimerAndCounterContactsShowTheirOutputsInTheSimulatedView()
        {
            var (ladder, table, provider) = Convert(EnumPLCTypes.FC6A_C24XXXE,
                "LOD I0000", "TIM T0000", "1", "LOD T0000", "OUT Q0000", "LOD I0002", "LOD I0001", "CNT C0000", "1", "LOD C0000", "OUT Q0001");
            // The editor's view of the converted rungs, drawn as the main window shows them.
            ScreenManager screenManager = new ScreenManager(table, provider);
            using (Bitmap view = new Bitmap(800, 600))
            using (Graphics graphics = Graphics.FromImage(view))
            {
                screenManager.AddMainScreen(Constant.MainProgramID, graphics, new Rectangle(0, 0, 800, 600), ladder);
            }
            IRungElement[] contacts = ladder.AllRungs.SelectMany(r => r.RungElementList)
                .Where(e => e.GetMnemonicSymbol() == "LOD" && "TC".IndexOf(e.GetOperand(0).AllocationNumber[0]) >= 0).ToArray();
            LADMonitorSimulationManager simulation = new LADMonitorSimulationManager(screenManager, EnumEditorMode.Simulation, Constant.MainProgramID, ladder, table, null, false);
            Assert.True(simulation.StartMonitorSimulation());
            try
            {
                simulation.ScreenRectangleChanged = true;
                Thread.Sleep(500);
                Assert.Equal(new uint[] { 0, 0 }, contacts.Select(c => c.GetCurrentValue(0)));

                simulation.WriteOperandNewValue("I0000", MonitorTypes.Bit, "1", true);
                simulation.WriteOperandNewValue("I0001", MonitorTypes.Bit, "1", true);
                Stopwatch watch = Stopwatch.StartNew();
                while (contacts.Any(c => c.GetCurrentValue(0) == 0) && watch.ElapsedMilliseconds < 5000)
                {
                    Thread.Sleep(50);
                }

                Assert.Equal(new uint[] { 1, 1 }, contacts.Select(c => c.GetCurrentValue(0)));
            }
            finally
            {
                simulation.StopMonitorSimulation();
            }
        }
    }
}
