using System;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Pulse
{
    /// <summary>
    /// Random pulse block: while EN is on, the output turns on for a random time between the ON
    /// time minimum (operand 1) and maximum (operand 0). In pulse mode one pulse follows each
    /// rising edge of EN; in continuous mode a new pulse starts every cycle (operand 2). The
    /// three timers from the block number hold the chosen ON time, the ON time elapsed and the
    /// cycle elapsed.
    /// </summary>
    public class SimRPULSFunctionBlock : TimerCounterFBImpl
    {
        static readonly Random random = new Random();
        bool prevEnable;
        bool pulseOn;
        bool prevPulseOn;
        bool prevCycling;
        ushort onTime;
        ushort onTimerValue;
        ushort cycleTimerValue;
        TimerCounterFBImpl cycleTimer;

        public SimRPULSFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
            cycleTimer = new TimerCounterFBImpl(parameter, block);
        }

        public override void Execute(SimPLC simPLC)
        {
            FBRPULS block = (FBRPULS)functionBlock;
            int timerNumber = functionBlock.BlockNumber;
            int maxOnTime = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.D, timerNumber);
            int minOnTime = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, EnumDataTypes.D, timerNumber + 1);
            int cycle = (int)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2), functionBlock, EnumDataTypes.D, timerNumber + 2);
            int unit = ConvertTimeUnitEnumToInt((TimeUnitEnum)block.TimeUnit);
            bool enable = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool continuous = block.OperationMode == (int)OperationModeEnumForRPULS._Continuous;
            bool cycling = enable && continuous && prevEnable;

            bool start = enable && !prevEnable;
            if (cycling && cycleTimer.ExecuteUpTimer(simPLC, timerNumber + 2, cycle, unit, true, prevCycling, functionBlock.FunctionBlockType, ref cycleTimerValue))
            {
                // The next cycle starts from 0 on the next scan.
                start = true;
                cycling = false;
            }
            if (start)
            {
                onTime = (ushort)random.Next(Math.Min(minOnTime, maxOnTime), Math.Max(minOnTime, maxOnTime) + 1);
                pulseOn = true;
                onTimerValue = 0;
                cycleTimerValue = 0;
            }
            if (!enable)
            {
                pulseOn = false;
                onTimerValue = 0;
                cycleTimerValue = 0;
            }
            if (pulseOn && ExecuteUpTimer(simPLC, timerNumber + 1, onTime, unit, true, prevPulseOn && !start, functionBlock.FunctionBlockType, ref onTimerValue))
            {
                pulseOn = false;
            }
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, onTime);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber + 1, onTimerValue);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber + 2, cycleTimerValue);
            SetOneBitValue(pulseOn, simPLC, functionBlock);
            prevPulseOn = pulseOn;
            prevCycling = cycling;
            prevEnable = enable;
        }
    }
}
