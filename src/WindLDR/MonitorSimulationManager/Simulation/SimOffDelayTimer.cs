using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Off-delay timers TMLO, TIMO, TMHO and TMSO: the output follows the input on at once; when
    /// the input turns off the current value counts down from the preset and the output turns
    /// off at 0.
    /// </summary>
    class SimOffDelayTimer : SimTimer
    {
        public SimOffDelayTimer() : base()
        { }

        public SimOffDelayTimer(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            int timerNumber = m_Parameter.GetOperand(0).AllocationNumber;
            ushort preset = GetPreset(a_SimPLC, EnumOperandTypes.TimerPreset);

            if (a_SimPLC.GetCalcRegister().Top())
            {
                m_Stopwatch.Reset();
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, preset);
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, timerNumber, true);
                return;
            }

            // Counting starts only when the output is on, that is after the input was on.
            if (!m_Stopwatch.IsRunning)
            {
                if (!a_SimPLC.ReadOneBitOperand(EnumOperandTypes.Timer, timerNumber))
                {
                    return;
                }
                m_Stopwatch.Start();
            }
            ushort current = GetRemaining(preset);
            a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, current);
            if (current == 0)
            {
                m_Stopwatch.Reset();
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, timerNumber, false);
            }
        }
    }
}
