using System;
using System.Collections.Generic;
using System.Diagnostics;
using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.ScriptManager.Interfaces;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Script
{
    /// <summary>
    /// Script block: while its execution input is on, it runs the script whose ID is operand 0 from
    /// the diagram's script table, as the ladder script instruction does, and writes the status to
    /// the result register (operand 1) and the execution time to the register after it. The output
    /// follows the execution input.
    /// </summary>
    public class SimSCRPTFunctionBlock : InstructionImpl
    {
        ICircuitDiagram circuitDiagram;

        public SimSCRPTFunctionBlock(Parameter parameter, IFunctionBlock block, ICircuitDiagram circuit) : base(parameter)
        {
            functionBlock = block;
            circuitDiagram = circuit;
        }

        public override void Execute(SimPLC simPLC)
        {
            bool execute = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            SetOneBitValue(execute, simPLC, functionBlock);
            if (!execute)
            {
                return;
            }

            string result = GetOperandStruct(functionBlock, 1).AllocationNumber;
            Stopwatch stopWatch = new Stopwatch();
            try
            {
                UInt16 scriptID = GetScriptID(simPLC, GetOperandStruct(functionBlock, 0).AllocationNumber);
                List<SimScriptCommand> scriptCommandList = GetScriptCommandList(simPLC, scriptID);
                Set16BitValue(new MonitorOperand(result), 0, simPLC, EnumOperandTypes.External);
                simPLC.ClearTemporaryDevice();
                stopWatch.Start();
                for (int i = 0; i < scriptCommandList.Count; i++)
                {
                    i += scriptCommandList[i].Execute(simPLC, i);
                    if (simPLC.WatchDogTimer.IsTimeUp())
                    {
                        throw new SimulationException(ExceptionType.WatchDogErrorException);
                    }
                }
            }
            catch (SimScriptException scriptException)
            {
                Set16BitValue(new MonitorOperand(result), (UInt16)scriptException.StatusCode, simPLC, EnumOperandTypes.External);
                simPLC.UserProgramExecutionEror(42);
            }
            finally
            {
                StopScriptStopWatch(simPLC, result, stopWatch);
            }
        }

        /// <summary>
        /// The scripts of a function block diagram are kept in its program editor's script table.
        /// </summary>
        protected override IScript GetScript(SimPLC simulatorPLC, int scriptID)
        {
            SortedList<int, IScript> list = circuitDiagram.ScriptTable.GetScriptList;
            if (!list.ContainsKey(scriptID))
            {
                throw new SimScriptException() { StatusCode = SimScriptException.ScriptStatusCode.ScriptIDError };
            }
            return list[scriptID];
        }
    }
}
