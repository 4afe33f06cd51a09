using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.DelayTimer
{
    /// <summary>
    /// On-delay timer whose current value counts down from the preset: the output turns on once the
    /// trigger has been on for the preset time, and the trigger turning off clears the output and
    /// loads the preset into the value again.
    /// </summary>
    public class SimTIMDFunctionBlock : TimerCounterFBImpl
    {
        bool prevTrigger;
        ushort timerValue;

        public SimTIMDFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
        }

        /// <summary>
        /// The current value is kept in the timer device of the block number.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            int timerNumber = functionBlock.BlockNumber;
            int preset = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.D, timerNumber);
            int unit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);
            bool trigger = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);

            bool timeUp = ExecuteDownTimer(simPLC, timerNumber, preset, unit, trigger, prevTrigger, functionBlock.FunctionBlockType, ref timerValue);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, timerValue);
            SetOneBitValue(trigger && timeUp, simPLC, functionBlock);
            prevTrigger = trigger;
        }
    }
}
