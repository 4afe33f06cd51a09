/*
 * Pushes operand values onto the script stack. When the following script command has code 6, that
 * command's operand supplies the count; otherwise exactly one value is pushed.
 */
using MonitorSimulationManager.Simulation;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    //
    //  SCRIPT Instruction SIM(MONITOR Mode) Class
    //
    #region SimLODCommand

    internal class SimLODCommand : SimScriptCommand
    {
        #region MemberVariables
        /// <summary>
        /// Binary command code and operand string of the script command that follows this one.
        /// </summary>
        private int NextCommand;
        private string NextOperand = string.Empty;
        #endregion

        #region Constructor

        public SimLODCommand(string operand, int nextCommand, string nextOperand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            NextCommand = nextCommand;
            NextOperand = nextOperand;
        }

        #endregion

        #region Simulation Operation
        //
        // SCRIPT Instruction Simulation Execute Method
        //
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            uint SX = 1;
            if (NextCommand == 6) // 6 means LODS in ScriptTable
            {
                SX = GetOperandValue(simulatorPLC, NextOperand, DataType);
            }

            string operand = Operand;

            // A constant is pushed count times unchanged, while a device operand advances one data
            // item per push (two words for 32-bit types). A count of 0 pushes nothing.
            for (uint i = 0; i < SX; i++)
            {
                long bResult = GetOperandValueAsFloatStyle(simulatorPLC, operand);

                if (!IsNumber(operand))
                {
                    operand = IncrementOperand(operand, DataType);
                }

                PushToScriptStack(simulatorPLC, bResult);
            }

            // Returning 0 makes the SimScript loop continue with the next command without skipping
            // any.
            return 0;
        }
        #endregion
    }

    #endregion
}
