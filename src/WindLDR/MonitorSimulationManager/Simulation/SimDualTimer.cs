/*
 * Simulates a timer that switches an output bit on for one set time and off for another, over and
 * over, while its rung is on, using the Windows high-resolution performance counter as its clock.
 * The first scan with the rung on sets the output, stamps the work area, marks the status word ON
 * and records the start count in startScanCount. Later scans derive the phase from the time
 * elapsed since that start. When the rung goes off, the output and status reset and operandScaning
 * is cleared, so the next rising edge restarts the cycle. State between scans is held in the
 * instance fields.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimDualTimer : InstructionImpl
    {
        /// <summary>
        /// Values stored in the status word that follows the work-area operand; any stored value
        /// above OFF_CYCLE is rejected as an invalid operand.
        /// </summary>
        private enum TimerState
        {
            NO_OPERATE_CYCLE = 0,
            ON_CYCLE,
            OFF_CYCLE
        } ;

        /// <summary>
        /// True from the first scan with the rung on until the rung goes off; it selects between
        /// the starting branch and the timing branch.
        /// </summary>
        private bool operandScaning;
        /// <summary>
        /// Performance-counter reading taken on the starting scan. Every later elapsed time is
        /// measured from it, and it is not moved when the output toggles.
        /// </summary>
        private long startScanCount;

        public SimDualTimer()
        {
        }

        public SimDualTimer(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Inside an interrupt program the instruction reports a hardware-fault error and
            // forces the rung result false.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_HARDWARE_FAULT);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            MonitorOperand timeSetPointOnOperand = m_Parameter.GetOperand(0); //T0
            MonitorOperand timeSetPointOffOperand = m_Parameter.GetOperand(1); //T1
            MonitorOperand bitAssignedTimerOutputOperand = m_Parameter.GetOperand(2); //E0
            MonitorOperand workAreaOperand = m_Parameter.GetOperand(3); //D10-D16

            // Built from the work area's operand string, so moving it up one word addresses the
            // status word without shifting workAreaOperand itself.
            MonitorOperand workAreaTimerStatus = new MonitorOperand(workAreaOperand.OperandString);
            workAreaTimerStatus.IncrementWordAddress(1);

            if (simulatorPLC.GetCalcRegister().Top())
            {
                // Rising edge: the output starts in the ON phase at once, before any set point is
                // read.
                if (!operandScaning)
                {
                    simulatorPLC.WriteOneBitOperand(bitAssignedTimerOutputOperand.OperandType, bitAssignedTimerOutputOperand.AllocationNumber, true);

                    SetCounterWorkArea(simulatorPLC, workAreaOperand);
                    // Set the Status to ON-Cycle.
                    Set16BitValue(workAreaTimerStatus, (ushort)TimerState.ON_CYCLE, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                    operandScaning = true;
                    WindLDR.Globals.APIS.API.QueryPerformanceCounter(out startScanCount);
                }
                else
                {
                    ushort timeSetPointOn = Get16BitValue(timeSetPointOnOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                    ushort timeSetPointOff = Get16BitValue(timeSetPointOffOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                    ushort statusTimer = Get16BitValue(workAreaTimerStatus, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                    // A status word holding an unknown value turns the output off and returns
                    // early, leaving operandScaning set.
                    if ((int)TimerState.OFF_CYCLE < statusTimer)
                    {
                        simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_OPERAND);
                        simulatorPLC.WriteOneBitOperand(bitAssignedTimerOutputOperand.OperandType, bitAssignedTimerOutputOperand.AllocationNumber, false);
                        return;
                    }

                    // With both set points zero there is no period to take a remainder of, so the
                    // output toggles on every scan, driven by the stored status: ON becomes OFF,
                    // and anything else becomes ON.
                    if ((timeSetPointOn == 0) && (timeSetPointOff == 0))
                    {
                        if (statusTimer == (int)TimerState.ON_CYCLE)
                        {
                            simulatorPLC.WriteOneBitOperand(bitAssignedTimerOutputOperand.OperandType, bitAssignedTimerOutputOperand.AllocationNumber, false);
                            Set16BitValue(workAreaTimerStatus, (ushort)TimerState.OFF_CYCLE, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                        }
                        else
                        {
                            simulatorPLC.WriteOneBitOperand(bitAssignedTimerOutputOperand.OperandType, bitAssignedTimerOutputOperand.AllocationNumber, true);
                            Set16BitValue(workAreaTimerStatus, (ushort)TimerState.ON_CYCLE, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                        }

                        return;
                    }

                    long endScanCount;
                    WindLDR.Globals.APIS.API.QueryPerformanceCounter(out endScanCount);

                    long frequency;
                    WindLDR.Globals.APIS.API.QueryPerformanceFrequency(out frequency);

                    double baseUnit;

                    // baseUnit converts elapsed seconds into counts of the timer's resolution: 1 s
                    // for TIMER_3, 0.1 s for TIMER_0, 0.01 s for TIMER_1 and 1 ms for TIMER_2. Any
                    // other coil type returns and leaves the output unchanged.
                    switch (m_Parameter.CoilType)
                    {
                        case EnumCoilTypes.TIMER_3:
                            {
                                baseUnit = 1.0;
                                break;
                            }
                        case EnumCoilTypes.TIMER_0:
                            {
                                baseUnit = 10.0;
                                break;
                            }
                        case EnumCoilTypes.TIMER_1:
                            {
                                baseUnit = 100.0;
                                break;
                            }
                        case EnumCoilTypes.TIMER_2:
                            {
                                baseUnit = 1000.0;
                                break;
                            }
                        default:
                            {
                                return;
                            }
                    }

                    // Elapsed counter ticks divided by the counter frequency give seconds, which
                    // are then scaled by baseUnit and truncated.
                    uint timerBase = (uint)(((double)(endScanCount - startScanCount) / (double)frequency) * baseUnit);
                    // Position within one on-plus-off period; the ushort sum is widened to int, so
                    // large set points do not overflow. Example: on 5, off 3, TIMER_0, 1.24 s
                    // elapsed gives timerBase 12 and 12 % 8 = 4, which is below 5, so the output
                    // is on. At 1.3 s, 13 % 8 = 5 and the output turns off.
                    uint timerValue = timerBase % (uint)(timeSetPointOn + timeSetPointOff);

                    bool bitStatus = simulatorPLC.ReadBitOperand(bitAssignedTimerOutputOperand.OperandType, bitAssignedTimerOutputOperand.AllocationNumber);
                    bool bitValue;
                    ushort statusValue;

                    if (timerValue < timeSetPointOn) // ON
                    {
                        bitValue = true;
                        statusValue = (ushort)TimerState.ON_CYCLE;
                    }
                    else // OFF
                    {
                        bitValue = false;
                        statusValue = (ushort)TimerState.OFF_CYCLE;
                    }

                    // The status is rewritten on every scan, but the output bit and the work-area
                    // stamp change only when the phase changes.
                    Set16BitValue(workAreaTimerStatus, statusValue, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);

                    if (bitStatus != bitValue)
                    {
                        simulatorPLC.WriteOneBitOperand(bitAssignedTimerOutputOperand.OperandType, bitAssignedTimerOutputOperand.AllocationNumber, bitValue);
                        SetCounterWorkArea(simulatorPLC, workAreaOperand);
                    }
                }
            }
            else
            {
                // Rung off: output off, status back to NO_OPERATE_CYCLE, and the next rung-on scan
                // starts a fresh cycle.
                simulatorPLC.WriteOneBitOperand(bitAssignedTimerOutputOperand.OperandType, bitAssignedTimerOutputOperand.AllocationNumber, false);
                Set16BitValue(workAreaTimerStatus, (ushort)TimerState.NO_OPERATE_CYCLE, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS); // Reset the timer status
                operandScaning = false;
            }
        }

        /// <summary>
        /// Writes the current performance-counter time, in tenths of a second since the counter's
        /// origin and converted to ushort, to the first work-area word. This is an absolute stamp,
        /// not an elapsed time.
        /// </summary>
        private void SetCounterWorkArea(SimPLC simulatorPLC, MonitorOperand operand)
        {
            long endScanCount;
            WindLDR.Globals.APIS.API.QueryPerformanceCounter(out endScanCount);

            long frequency;
            WindLDR.Globals.APIS.API.QueryPerformanceFrequency(out frequency);
            ushort result = (ushort)(((double)endScanCount / (double)frequency) * 10);
            simulatorPLC.WriteWordOperand(operand.OperandType, operand.AllocationNumber, result);
        }
    }
}
