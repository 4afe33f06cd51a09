/*
 * Runs one comparison step of a script. It pops its operands from the simulator's script stack as
 * floating-point values, compares them according to the stored comparison code, and pushes 1 for
 * true or 0 for false. The result is pushed as a double when DataType is Float and as a long
 * otherwise. Execute always returns 0, so no jump offset is produced.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimCMPCommand : SimScriptCommand
    {
        private int Command;
        private int NextCommand;
        private string NextOperand = string.Empty;
        public SimCMPCommand(int command, string operand, int nextCommand, string nextOperand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            Command = command;
            NextCommand = nextCommand;
            NextOperand = nextOperand;
        }

        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            // result starts at 0, so a comparison code that matches none of the cases pushes 0
            // (false).
            double result = 0;
            switch (Command)
            {
                case (int)SpecialOperandsAndInstructions.ComparisonInstructions.EQUAL:
                    // Equality is symmetric, so the order in which the two pops happen does not
                    // change the result.
                    result = (PopFromScriptStackAsFloatStyle(simulatorPLC) == PopFromScriptStackAsFloatStyle(simulatorPLC)) ? 1 : 0;
                    break;
                case (int)SpecialOperandsAndInstructions.ComparisonInstructions.ZERO:
                    result = (PopFromScriptStackAsFloatStyle(simulatorPLC) == 0) ? 1 : 0;
                    break;
                case (int)SpecialOperandsAndInstructions.ComparisonInstructions.GRTE_ASC:
                case (int)SpecialOperandsAndInstructions.ComparisonInstructions.GRTE_DESC:
                    // The first pop is the right-hand value, because it was pushed last. For
                    // example, pushing 5 and then 3 evaluates 5 >= 3 and pushes 1. The ASC and
                    // DESC codes are evaluated identically here.
                    double prpop2 = PopFromScriptStackAsFloatStyle(simulatorPLC);
                    result = (PopFromScriptStackAsFloatStyle(simulatorPLC) >= prpop2) ? 1 : 0;
                    break;
                case (int)SpecialOperandsAndInstructions.ComparisonInstructions.GRTR_ASC:
                case (int)SpecialOperandsAndInstructions.ComparisonInstructions.GRTR_DESC:
                    double prop3 = PopFromScriptStackAsFloatStyle(simulatorPLC);
                    result = (PopFromScriptStackAsFloatStyle(simulatorPLC) > prop3) ? 1 : 0;
                    break;
            }
            if (DataType == EnumDataTypes.Float)
            {
                PushToScriptStackAsDouble(simulatorPLC, result);
            }
            else
            {
                PushToScriptStack(simulatorPLC, (long)result);
            }
            return 0;
        }
    }
}
