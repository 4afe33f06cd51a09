using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Pulse
{
    /// <summary>
    /// Single pulse block: a rising edge of TRG turns the output on for the preset time (operand
    /// 0, timer of the block number, counting up). In input mode the pulse also ends when TRG
    /// turns off; in time mode it always lasts the full time. RST ends the pulse at once.
    /// </summary>
    public class SimSPULSFunctionBlock : TimerCounterFBImpl
    {
        bool prevTrigger = true;
        bool pulseOn;
        bool prevPulseOn;
        ushort timerValue;

        public SimSPULSFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
        }

        /// <summary>
        /// The previous trigger starts on (and is set again by relay 8120), so a trigger already
        /// on at start gives no pulse.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            { prevTrigger = true; }
            FBSPULS block = (FBSPULS)functionBlock;
            int timerNumber = functionBlock.BlockNumber;
            int preset = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.D, timerNumber);
            int unit = ConvertTimeUnitEnumToInt((TimeUnitEnum)block.TimeUnit);
            bool trigger = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool reset = functionBlock.InputConnectors.Length > 1 && GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);

            if (trigger && !prevTrigger)
            {
                pulseOn = true;
                timerValue = 0;
            }
            if (reset || (!trigger && block.OperationMode == (int)OperationModeEnum._Input))
            {
                pulseOn = false;
            }
            if (pulseOn && ExecuteUpTimer(simPLC, timerNumber, preset, unit, true, prevPulseOn, functionBlock.FunctionBlockType, ref timerValue))
            {
                pulseOn = false;
            }
            if (reset) { timerValue = 0; }
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, timerValue);
            SetOneBitValue(pulseOn, simPLC, functionBlock);
            prevPulseOn = pulseOn;
            prevTrigger = trigger;
        }
    }
}
