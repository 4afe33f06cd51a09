/*
 * Runs the script IF and JMP commands. Execute returns a relative offset for the script runner.
 * The offset is found by locating, in the shared command list, the SimLABELCommand whose label
 * equals this command's operand. IF jumps only when the popped condition is 0, and JMP always
 * jumps. Any other command code raises a calc error.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimJMPCommand : SimScriptCommand
    {
        private int Command;
        private List<SimScriptCommand> ScriptCommandList = new List<SimScriptCommand>();
        public SimJMPCommand(int command, string operand, EnumDataTypes dataType, List<SimScriptCommand> scriptCommandList)
            : base(operand, dataType)
        {
            Command = command;
            ScriptCommandList = scriptCommandList;
        }

        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            int richtOffset = 0;
            switch (Command)
            {
                case (int)SpecialOperandsAndInstructions.JumpInstructions.IF:
                    double popCondition = PopFromScriptStackAsFloatStyle(simulatorPLC);
                    if (0 == popCondition)
                    {
                        // The offset is the label index minus the current index minus 1. For
                        // example, with the label at 7 and the current index at 2, it is 4. A
                        // nonzero condition leaves the offset at 0.
                        richtOffset = SearchLABELCommand(0) - (indexOfCommandList) - 1;
                    }
                    break;
                case (int)SpecialOperandsAndInstructions.JumpInstructions.JMP:
                    richtOffset = SearchLABELCommand(0) - (indexOfCommandList) - 1;
                    break;
                default:
                    ThrowCalcError();
                    break;
            }
            return richtOffset;
        }
        /// <summary>
        /// The search scans forward from the given index, which is 0 at both call sites. The first
        /// match wins, so duplicate labels resolve to the earliest one. If no label matches, a calc
        /// error is raised.
        /// </summary>
        private int SearchLABELCommand(int searchTopIndexOfCommandList)
        {
            for (int i = searchTopIndexOfCommandList; i < ScriptCommandList.Count; i++)
            {
                SimLABELCommand command = ScriptCommandList[i] as SimLABELCommand;
                if (command != null && command.LabelNo == Operand)
                {
                    return i;
                }
            }
            ThrowCalcError();
            return 0;
        }
    }
}
