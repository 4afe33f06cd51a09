/*
 * Simulates a timer that measures, in tenths of a second, how long its rung stays on, using the
 * Windows performance counter. It uses three consecutive words starting at its operand: the
 * elapsed value, a status word and a work area. On the first scan with the rung on, it clears the
 * elapsed value, sets the status ON, stamps the work area and records the start count. Later scans
 * write the time elapsed since that start. When the rung goes off, the status and work area are
 * cleared and the next rung-on scan starts over, while the elapsed value keeps the last measured
 * time.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimTeachingTimer : InstructionImpl
    {
        private enum TimerState
        {
            NO_OPERATE_CYCLE = 0,
            ON_CYCLE
        }

        /// <summary>
        /// True from the first rung-on scan until the rung goes off.
        /// </summary>
        private bool operandScaning;
        private long startScanCount;

        public SimTeachingTimer()
        {
        }

        public SimTeachingTimer(Parameter parameter)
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

            MonitorOperand elapsedValueOperand = m_Parameter.GetOperand(0); //T0
            // Copies are built from the operand string so each can be moved to its own word
            // without moving elapsedValueOperand.
            MonitorOperand workAreaTimerStatus = new MonitorOperand(elapsedValueOperand.OperandString);
            workAreaTimerStatus.IncrementWordAddress(1);
            MonitorOperand workAreaOperand = new MonitorOperand(elapsedValueOperand.OperandString);
            workAreaOperand.IncrementWordAddress(2);

            if (simulatorPLC.GetCalcRegister().Top())
            {
                if (!operandScaning)
                {
                    WindLDR.Globals.APIS.API.QueryPerformanceCounter(out startScanCount);

                    Set16BitValue(elapsedValueOperand, 0, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                    Set16BitValue(workAreaTimerStatus, (ushort)TimerState.ON_CYCLE, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                    SetCounterWorkArea(simulatorPLC, workAreaOperand);
                    operandScaning = true;
                }
                else
                {
                    ushort statusTimer = Get16BitValue(workAreaTimerStatus, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                    // A status above ON_CYCLE is rejected as an invalid operand, and the elapsed
                    // value is not updated.
                    if ((int)TimerState.ON_CYCLE < statusTimer)
                    {
                        simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_OPERAND);
                        return;
                    }

                    long endScanCount;
                    WindLDR.Globals.APIS.API.QueryPerformanceCounter(out endScanCount);

                    long frequency;
                    WindLDR.Globals.APIS.API.QueryPerformanceFrequency(out frequency);

                    // Seconds multiplied by 10: 2.37 s elapsed gives 23.7, which is stored as 23.
                    double currentValue = (((double)(endScanCount - startScanCount) / (double)frequency) * 10);
                    Set16BitValue(elapsedValueOperand, (ushort)currentValue, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                }
            }
            else
            {
                Set16BitValue(workAreaTimerStatus, (ushort)TimerState.NO_OPERATE_CYCLE, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                Set16BitValue(workAreaOperand, 0, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS); // Reset the value to 0
                operandScaning = false;
            }
        }

        /// <summary>
        /// Writes the absolute performance-counter time, in tenths of a second and converted to
        /// ushort, to the work-area word. It is a stamp, not an elapsed time.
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
