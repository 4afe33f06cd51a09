/*
 * Runs the script whose ID comes from the first operand and reports its status in the second
 * operand, D1. When the top of the calculation register is set, D1 is cleared and temporary
 * devices are reset. The commands then run in list order, and each return value tells the loop how
 * many following entries to skip, with the watchdog checked after every command. A
 * SimScriptException stores its status code in D1 and raises execution error 42, while
 * SimulationException is passed up. The stopwatch is stopped on every exit.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;

using WindLDR.ScriptManager.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using CommonClasses.DataClasses.PLCs;

#endregion

namespace WindLDR.MonitorSimulationManager.Simulation
{
    //
    //  SCRIPT Instruction(MONITOR Mode) Class
    //
    #region SimScript

    internal class SimScript : InstructionImpl
    {
        #region MEMBER Variables
        private string allocationNumberS1 = string.Empty;
        private string allocationNumberD1 = string.Empty;

        // share variable
        ILadder ladder = null;
        #endregion

        #region Constructor
        //
        // Constructor
        //
        public SimScript()
        {
        }

        public SimScript(Parameter parameter, ILadder ladderData)
            : base(parameter)
        {
            // S1 supplies the script ID and D1 receives the status; both are kept as strings so a
            // new MonitorOperand is built on each use.
            allocationNumberS1 = parameter.GetOperand(0).OperandString;
            allocationNumberD1 = parameter.GetOperand(1).OperandString;
            ladder = ladderData;
        }
        #endregion

        #region Simulation Operation
        //
        // SCRIPT Instruction Simulation Execute Method
        //
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            // Only use to measure calc time during simulation.
            // Real calc time is simulated by WatchDog Timer.
            Stopwatch stopWatch = new Stopwatch();

            try
            {
                // Get List of SCRIPT Command
                UInt16 scriptID = GetScriptID(simulatorPLC, allocationNumberS1);

                List<SimScriptCommand> scriptCommadList = GetScriptCommandList(simulatorPLC, scriptID);

                // D1 is cleared first so it holds 0 unless a script exception writes a status code
                // below.
                Set16BitValue(new MonitorOperand(allocationNumberD1), 0, simulatorPLC, EnumOperandTypes.External);

                simulatorPLC.ClearTemporaryDevice();

                // Started after the script lookup so that only command execution is timed.
                stopWatch.Start();

                for (int i = 0; i < scriptCommadList.Count; i++)
                {
                    // A return of 2 at index 5 moves i to 7, and the loop increment then continues
                    // at index 8, skipping entries 6 and 7.
                    i += scriptCommadList[i].Execute(simulatorPLC, i);

                    // The watchdog is checked only between commands, so a single command is not
                    // interrupted.
                    if (simulatorPLC.WatchDogTimer.IsTimeUp())
                    {
                        throw new SimulationException(ExceptionType.WatchDogErrorException);
                    }
                }
            }
            catch (SimScriptException scriptException)
            {
                Set16BitValue(new MonitorOperand(allocationNumberD1),
                            (UInt16)scriptException.StatusCode, simulatorPLC, EnumOperandTypes.External);

                simulatorPLC.UserProgramExecutionEror(42);
                return;
            }
            catch (SimulationException simException)
            {
                throw simException;
            }
            catch
            {
                Console.Write("Unknown error occurred under script simulation");
            }
            finally
            {
                StopScriptStopWatch(simulatorPLC, allocationNumberD1, stopWatch);
            }
        }
        #endregion

        /// <summary>
        /// This Overloaded Method Retrieves The Specified Script From The Script List
        /// </summary>
        /// <param name="simulatorPLC">simulatorPLC</param>
        /// <param name="scriptID">Specified Script ID</param>
        /// <returns>Script</returns>
        protected override IScript GetScript(SimPLC simulatorPLC, int scriptID)
        {
            // Scripts are looked up by ID in the ladder's script table; an unknown ID throws
            // ScriptIDError, which Execute turns into status 2 in D1 and execution error 42.
            SortedList<int, IScript> list = ladder.ScriptTable.GetScriptList;

            if (!list.ContainsKey(scriptID))
            {
                SimScriptException.ScriptStatusCode status = SimScriptException.ScriptStatusCode.ScriptIDError;
                throw new SimScriptException()
                {
                    StatusCode = status
                };
            }

            return list[scriptID];
        }
    }
    #endregion
}
