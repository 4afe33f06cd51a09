using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.DelayTimer
{
    /// <summary>
    /// Off-delay timer with reset whose current value counts down: the output turns on with the
    /// trigger (the value holds the preset) and turns off when the value has counted down to 0
    /// after the trigger went off. RST turns the output off at once and clears the value.
    /// </summary>
    public class SimTIMODFunctionBlock : TimerCounterFBImpl
    {
        bool outputState;
        bool prevTiming;
        ushort timerValue;

        public SimTIMODFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            int timerNumber = functionBlock.BlockNumber;
            int preset = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.D, timerNumber);
            int unit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);
            bool trigger = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool reset = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);

            bool timing = !reset && !trigger && outputState;
            if (reset || trigger)
            {
                outputState = trigger && !reset;
                timerValue = (ushort)(outputState ? preset : 0);
            }
            else if (timing && ExecuteDownTimer(simPLC, timerNumber, preset, unit, true, prevTiming, functionBlock.FunctionBlockType, ref timerValue))
            {
                outputState = false;
            }
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, timerValue);
            SetOneBitValue(outputState, simPLC, functionBlock);
            prevTiming = timing;
        }
    }
}
