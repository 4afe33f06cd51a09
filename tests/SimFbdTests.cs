using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDCompilationDeCompilation.CodeFile;
using FBDDataClasses;
using FBDDataClasses.Timers.DelayTimers;
using FBDSerialization;
using Globals.FBD;
using MonitorSimulationManager.Simulation;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    public class SimFbdTests
    {
        internal static IFunctionBlock AddBlock(CircuitDiagram circuit, FBType type, string address)
        {
            IFunctionBlock block = FBProvider.Instance.GetFBFunctionBlock(type, new Point(10, 40));
            block.OperandStructure = SerializationUtility.AddNewDeviceAddressToSymbolTable(circuit.SymbolTable, GlobalFunctions.IncrementOperand(address, 0));
            Assert.True(circuit.AddEntity(block, EnumEntityAddAction.Add, true));
            return block;
        }

        internal static void Connect(CircuitDiagram circuit, IFunctionBlock from, IFunctionBlock to, int input)
        {
            Assert.True(circuit.AddEntity(new FBDDataClasses.Wire.Wire(from.OutputConnectors[0], to.InputConnectors[input]), EnumEntityAddAction.Add));
        }

        /// <summary>
        /// A new FBD program on an FT1A-24 controller.
        /// </summary>
        internal static CircuitDiagram NewCircuit()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            CircuitDiagram circuit = new CircuitDiagram(new SymbolTable(-1));
            circuit.SetPlc(EnumPLCTypes.FT1A_X24);
            // As the function area settings dialogs do when their settings are taken.
            circuit.GetPlc().GetFunctionAreaSettings().InitializeCOMSettingsForSimulator();
            return circuit;
        }

        /// <summary>
        /// Compiles the diagram (its execution order, as the conversion does), downloads it into a
        /// new simulated controller and switches that to run.
        /// </summary>
        internal static (FBDSimulationManager manager, SimPLC simPLC) Download(CircuitDiagram circuit)
        {
            circuit.FunctionBlockExecutionOrder = new FBDCompiler(circuit).Compile();
            FBDSimulationManager manager = new FBDSimulationManager(circuit, -1);
            Assert.True(manager.DownloadProgram());
            GlobalFunctions.HasSimulationBeenRunForFirstTime = true;
            SimPLC simPLC = SimPLC.GetInstance(circuit.GetPlc());
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            simPLC.StopRunProcess();
            return (manager, simPLC);
        }

        internal static bool Read(FBDSimulationManager manager, string operand)
        {
            bool value = false;
            manager.ReadOneBitOperand(new MonitorOperand(operand), ref value);
            return value;
        }

        /// <summary>
        /// The diagram I0, I1 -> AND -> Q0 is compiled (its execution order) and downloaded into the
        /// simulated controller: Q0 turns on only in the scan where both inputs are on.
        /// </summary>
        [Fact]
        public void ASimulatedAndBlockTurnsItsOutputOnOnlyWhenBothInputsAreOn()
        {
            CircuitDiagram circuit = NewCircuit();
            IFunctionBlock in0 = AddBlock(circuit, FBType.INPUT, "I0");
            IFunctionBlock in1 = AddBlock(circuit, FBType.INPUT, "I1");
            IFunctionBlock and = AddBlock(circuit, FBType.AND, "M0");
            IFunctionBlock q0 = AddBlock(circuit, FBType.OUTPUT, "Q0");
            Connect(circuit, in0, and, 0);
            Connect(circuit, in1, and, 1);
            Connect(circuit, and, q0, 0);
            var (manager, simPLC) = Download(circuit);

            manager.WriteOneBitOperand(new MonitorOperand("I0"), true);
            // A new FT1A program has no stop or reset input: I0 on does not stop the scans.
            Assert.False(simPLC.RunStopCheck());
            simPLC.RunProcess();
            Assert.False(Read(manager, "Q0"));

            manager.WriteOneBitOperand(new MonitorOperand("I1"), true);
            simPLC.RunProcess();
            Assert.True(Read(manager, "Q0"));
        }

        /// <summary>
        /// I0 -> TIMU T0 (on-delay, 100 ms unit, preset 3 in D10 or as a constant, as the property
        /// sheet stores it, downloaded into the timer's preset table) -> Q1: Q1 stays off until I0
        /// has been on for 0.3 s, then turns on; the timer's current value has counted up to 3.
        /// </summary>
        [Theory]
        [InlineData("D0010")]
        [InlineData("3")]
        public void ASimulatedOnDelayTimerBlockTurnsItsOutputOnOnlyAfterItsPresetTime(string preset)
        {
            CircuitDiagram circuit = NewCircuit();
            IFunctionBlock in0 = AddBlock(circuit, FBType.INPUT, "I0");
            IFunctionBlock timer = AddBlock(circuit, FBType.TIMU, "T0");
            IFunctionBlock q1 = AddBlock(circuit, FBType.OUTPUT, "Q1");
            ((FBDelayTimers)timer).TimeUnit = (int)TimeUnitEnum._100ms;
            timer.SetOperandStructValue(0, preset);
            Connect(circuit, in0, timer, 0);
            Connect(circuit, timer, q1, 0);
            var (manager, simPLC) = Download(circuit);
            simPLC.WriteWordOperand(EnumOperandTypes.DataRegister, 10, 3);

            manager.WriteOneBitOperand(new MonitorOperand("I0"), true);
            Stopwatch watch = Stopwatch.StartNew();
            simPLC.RunProcess();
            Assert.False(Read(manager, "Q1"));
            while (!Read(manager, "Q1") && watch.ElapsedMilliseconds < 3000)
            {
                Thread.Sleep(10);
                simPLC.RunProcess();
            }

            Assert.True(Read(manager, "Q1"));
            Assert.InRange(watch.ElapsedMilliseconds, 300, 3000);
            Assert.Equal(3, simPLC.ReadWordOperand(EnumOperandTypes.TimerCurrent, 0));
        }
    }
}
