using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    /// <summary>
    /// Analog input terminal: its device holds the analog value set in the simulator, which the
    /// analog blocks wired to it read. Before each scan of the user program the value is kept
    /// within the block's minimum and maximum.
    /// </summary>
    public class SimAnalogInputFunctionBlock : InstructionImpl
    {
        public SimAnalogInputFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// A limit that is not a number falls back to the block's default.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            AnalogInput block = (AnalogInput)functionBlock;
            int min, max;
            if (!int.TryParse(block.MinValue, out min)) { min = int.Parse(block.DefaultMinValue); }
            if (!int.TryParse(block.MaxValue, out max)) { max = int.Parse(block.DefaultMaxValue); }
            MonitorOperand device = new MonitorOperand(functionBlock.GetDeviceAddress());
            short value = (short)Get16BitValue(device, EnumDataTypes.Integer, simPLC, device.OperandType);
            if (value < min || value > max)
            {
                Set16BitValue(device, (ushort)(value < min ? min : max), simPLC, device.OperandType);
            }
        }
    }
}
