using FBCommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.WeekProgrammer
{
    /// <summary>
    /// Yearly timer block: the output is on from the ON date (operand 0, mmdd) up to the OFF date
    /// (operand 1, mmdd) of the simulated controller's clock (D8016 month, D8017 day). An OFF date
    /// before the ON date runs over the turn of the year.
    /// </summary>
    public class SimYEARFunctionBlock : InstructionImpl
    {
        public SimYEARFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// An unconnected enable input counts as on.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool enable = functionBlock.InputConnectors.Length == 0 || GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], true);
            int onDate = (int)GetOperandValue(simPLC, GetOperandStruct(functionBlock, 0), EnumDataTypes.D);
            int offDate = (int)GetOperandValue(simPLC, GetOperandStruct(functionBlock, 1), EnumDataTypes.D);
            int today = Get16BitValue(new MonitorOperand("D8016"), EnumDataTypes.D, simPLC, EnumOperandTypes.DataRegister) * 100
                + Get16BitValue(new MonitorOperand("D8017"), EnumDataTypes.D, simPLC, EnumOperandTypes.DataRegister);

            bool on = (onDate <= offDate) ? (onDate <= today && today < offDate) : (onDate <= today || today < offDate);
            SetOneBitValue(enable && on, simPLC, functionBlock);
        }
    }
}
