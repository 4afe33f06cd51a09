using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.DelayTimer
{
    /// <summary>
    /// On/off-delay timer with reset: the output turns on when the trigger has been on for the
    /// on-delay (operand 0, timer of the block number) and off when the trigger has been off for
    /// the off-delay (operand 1, the next timer). Both values count up; RST turns the output off
    /// and clears both.
    /// </summary>
    public class SimTIMCUFunctionBlock : TimerCounterFBImpl
    {
        bool outputState;
        bool prevOnTiming;
        bool prevOffTiming;
        ushort onTimerValue;
        ushort offTimerValue;
        TimerCounterFBImpl offDelayTimer;

        /// <summary>
        /// The off-delay is measured by a second timer helper with its own reference point.
        /// </summary>
        public SimTIMCUFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
            offDelayTimer = new TimerCounterFBImpl(parameter, block);
        }

        public override void Execute(SimPLC simPLC)
        {
            int onTimerNumber = functionBlock.BlockNumber;
            int offTimerNumber = onTimerNumber + 1;
            int onDelay = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.D, onTimerNumber);
            int offDelay = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, EnumDataTypes.D, offTimerNumber);
            int unit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);
            bool trigger = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool reset = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);

            bool onTiming = !reset && trigger && !outputState;
            bool offTiming = !reset && !trigger && outputState;
            if (reset)
            {
                outputState = false;
            }
            else if (onTiming && ExecuteUpTimer(simPLC, onTimerNumber, onDelay, unit, true, prevOnTiming, functionBlock.FunctionBlockType, ref onTimerValue))
            {
                outputState = true;
            }
            else if (offTiming && offDelayTimer.ExecuteUpTimer(simPLC, offTimerNumber, offDelay, unit, true, prevOffTiming, functionBlock.FunctionBlockType, ref offTimerValue))
            {
                outputState = false;
            }
            // The on-delay value is kept while the trigger stays on and the off-delay value while
            // it stays off; the other one and a reset clear them.
            if (reset || !trigger) { onTimerValue = 0; }
            if (reset || trigger) { offTimerValue = 0; }
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, onTimerNumber, onTimerValue);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, offTimerNumber, offTimerValue);
            SetOneBitValue(outputState, simPLC, functionBlock);
            prevOnTiming = onTiming;
            prevOffTiming = offTiming;
        }
    }
}
