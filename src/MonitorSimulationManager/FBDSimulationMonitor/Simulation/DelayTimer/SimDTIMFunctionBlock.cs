/*
 * Simulates a pulse output. After a rising edge on input 0, the output alternates between on and
 * off phases and stops after a set number of pulses or a set time, depending on the block's
 * operation mode. Three timer current words starting at the block number show the on-phase time,
 * the off-phase time and the progress toward the limit. One helper timer measures each phase and a
 * second measures the time since the run started. The output turns off when input 0 falls or the
 * limit is reached.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.Globals.Functions;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.DelayTimer
{
    public class SimDTIMFunctionBlock : TimerCounterFBImpl
    {
        bool PrevState;
        /// <summary>
        /// InputEdge stays Edge_Rising while a run is active. StopTimer moves it to Edge_Falling,
        /// which keeps the output off until the next rising edge.
        /// </summary>
        Edge InputEdge;
        ushort TimerValue;
        bool CanExecute = true;
        TimerCounterFBImpl onOffTimer;
        TimerCounterFBImpl intervalTimer;
        int TimerNumber;
        /// <summary>
        /// PulsCount counts finished phases: a full pulse of one on phase and one off phase adds 2,
        /// so PulsCount / 2 is the number of pulses.
        /// </summary>
        int PulsCount;
        int PresetTime;

        public SimDTIMFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
            onOffTimer = new TimerCounterFBImpl(parameter, block);
            intervalTimer = new TimerCounterFBImpl(parameter, block);
        }

        public override void Execute(SimPLC simPLC)
        {
            int deviceNoOFFT = functionBlock.BlockNumber;
            int deviceNoONT = deviceNoOFFT + 1;
            int deviceNoZAIS = deviceNoOFFT + 2;
            ushort onTime = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.D, deviceNoOFFT);
            ushort offTime = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, EnumDataTypes.D, deviceNoONT);
            ushort count = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2), functionBlock, EnumDataTypes.D, deviceNoZAIS);
            OperationMode1 intervalMode = (OperationMode1)((FBDTIM)functionBlock).OperationMode;
            int timeUnitEnum = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDTIM)functionBlock).TimeUnit);
            bool currState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);

            // While relay 8120 is on, the edge memory and all three timer words are cleared.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            {
                PrevState = false;
                InputEdge = Edge.Edge_Non;
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoOFFT, 0);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoONT, 0);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoZAIS, 0);
                PresetTime = (onTime == 0) ? offTime : onTime;
            }

            if (currState == false && PrevState == true)
            {
                StopTimer(simPLC, deviceNoOFFT, deviceNoONT, ref TimerValue);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoZAIS, 0);
            }
            else if (currState == true && PrevState == false)
            {
                CanExecute = true;
                InputEdge = Edge.Edge_Rising;
                intervalTimer.SetPerformanceCounter();
                onOffTimer.SetPerformanceCounter();
                TimerNumber = deviceNoOFFT;
                PulsCount = 0;
                // The first phase is on unless the on time is 0, in which case the run starts with
                // the off phase.
                if (onTime > 0) { SetOneBitValue(true, simPLC); }
                PresetTime = (onTime == 0) ? offTime : onTime;
            }

            if (InputEdge == Edge.Edge_Rising)
            {
                if (CanExecute)
                {
                    // With both times 0, the output stays off and the timer words stay 0; this is
                    // checked again on every scan while the run is active.
                    if (onTime == 0 && offTime == 0)
                    {
                        simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoOFFT, 0);
                        simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoONT, 0);
                        SetOneBitValue(false, simPLC);
                        PrevState = currState;
                        intervalTimer.SetPerformanceCounter();
                        return;
                    }
                    if (onOffTimer.ExecuteUpTimer(simPLC, TimerNumber, PresetTime, timeUnitEnum, currState, PrevState, functionBlock.FunctionBlockType, ref TimerValue))
                    {
                        bool state = GetOneBitValue(simPLC);
                        // When the next phase has zero length, the output is left as it is and the
                        // count gets an extra step, so the skipped phase still counts. With off
                        // time 0, each on phase adds 2, which is one pulse.
                        if ((state ? offTime : onTime) > 0)
                        { SetOneBitValue(!state, simPLC); }
                        else { PulsCount++; }
                        simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerNumber, 0);
                        onOffTimer.SetPerformanceCounter();
                        PulsCount++;
                    }

                    // The phase is chosen from the output after any toggle: on selects the first
                    // timer word and the on time, and off selects the second word and the off
                    // time.
                    if (GetOneBitValue(simPLC))
                    {
                        TimerNumber = deviceNoOFFT;
                        PresetTime = onTime;
                    }
                    else
                    {
                        TimerNumber = deviceNoONT;
                        PresetTime = offTime;
                    }

                    switch (intervalMode)
                    {
                        case OperationMode1._Quantity:
                            // With count 2 and both times nonzero, the run stops after on, off,
                            // on, off, when PulsCount reaches 4.
                            if ((ushort)(PulsCount / 2) >= count)
                            {
                                StopTimer(simPLC, deviceNoOFFT, deviceNoONT, ref TimerValue);
                            }
                            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoZAIS, (ushort)(PulsCount / 2));
                            break;
                        case OperationMode1._Time:
                            ulong elapseTime = intervalTimer.GetElapsedTime(timeUnitEnum);
                            // In time mode, count is compared with the run time in the block's
                            // time unit, and that time is shown in the third word.
                            if (elapseTime >= count)
                            {
                                StopTimer(simPLC, deviceNoOFFT, deviceNoONT, ref TimerValue);
                            }
                            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, deviceNoZAIS, (ushort)elapseTime);
                            break;
                    }
                    simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerNumber, TimerValue);
                }
            }
            else
            {
                SetOneBitValue(false, simPLC);
            }
            PrevState = currState;
        }

        /// <summary>
        /// Turns the output off, zeroes both phase words and blocks further phases until the next
        /// rising edge of the input.
        /// </summary>
        private void StopTimer(SimPLC simPLC, int onTimerNumber, int offTimerNumber, ref ushort timerValue)
        {
            SetOneBitValue(false, simPLC);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, onTimerNumber, 0);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, offTimerNumber, 0);
            CanExecute = false;
            timerValue = 0;
            InputEdge = Edge.Edge_Falling;
        }
    }
}
