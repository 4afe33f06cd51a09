using FBCommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.WeekProgrammer
{
    /// <summary>
    /// Weekly timer block: the output is on on the days of operand 0 (bit 0 Sunday to bit 6
    /// Saturday) from the ON time (operand 1, hhmm) up to the OFF time (operand 2, hhmm) of the
    /// simulated controller's clock (D8018 day of week, D8019 hour, D8020 minute). An OFF time
    /// before the ON time runs past midnight into the next day.
    /// </summary>
    public class SimWEEKFunctionBlock : InstructionImpl
    {
        public SimWEEKFunctionBlock(Parameter parameter, IFunctionBlock block, ICircuitDiagram circuit) : base(parameter)
        {
            functionBlock = block;
            FBDCircuit = circuit;
        }

        /// <summary>
        /// An unconnected enable input counts as on.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool enable = functionBlock.InputConnectors.Length == 0 || GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], true);
            int days = (int)GetOperandValue(simPLC, GetOperandStruct(functionBlock, 0), EnumDataTypes.D);
            int onTime = (int)GetOperandValue(simPLC, GetOperandStruct(functionBlock, 1), EnumDataTypes.D);
            int offTime = (int)GetOperandValue(simPLC, GetOperandStruct(functionBlock, 2), EnumDataTypes.D);
            int week = Get16BitValue(new MonitorOperand("D8018"), EnumDataTypes.D, simPLC, EnumOperandTypes.DataRegister) % 7;
            int now = Get16BitValue(new MonitorOperand("D8019"), EnumDataTypes.D, simPLC, EnumOperandTypes.DataRegister) * 100
                + Get16BitValue(new MonitorOperand("D8020"), EnumDataTypes.D, simPLC, EnumOperandTypes.DataRegister);

            bool on;
            if (onTime <= offTime)
            {
                on = IsDaySet(days, week) && onTime <= now && now < offTime;
            }
            else
            {
                // Past midnight the window belongs to the day before.
                on = (IsDaySet(days, week) && onTime <= now) || (IsDaySet(days, (week + 6) % 7) && now < offTime);
            }
            SetOneBitValue(enable && on, simPLC, functionBlock);
        }

        private static bool IsDaySet(int days, int week)
        {
            return ((days >> week) & 1) == 1;
        }
    }
}
