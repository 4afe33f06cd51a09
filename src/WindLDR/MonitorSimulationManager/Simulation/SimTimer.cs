using System.Diagnostics;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// On-delay timers TML (1 s), TIM (100 ms), TMH (10 ms) and TMS (1 ms). While the input is on
    /// the current value counts down from the preset; at 0 the timer output turns on. Turning the
    /// input off resets the current value to the preset and the output off.
    /// </summary>
    class SimTimer : BasicInstructionImpl
    {
        protected Stopwatch m_Stopwatch = new Stopwatch();

        public SimTimer() : base()
        { }

        public SimTimer(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        /// <summary>
        /// Milliseconds in one count of the timer, by instruction ID (GetCoilTypeFromCursorID: TIM 1019,
        /// TMH 1020, TMS 1021, TML 1022; the off-delay timers TMLO 1320, TIMO 1321, TMHO 1322, TMSO 1323).
        /// </summary>
        protected int GetTimeBase()
        {
            switch (m_Parameter.CoilType)
            {
                case 1022:
                case 1320:
                    return 1000;
                case 1020:
                case 1322:
                    return 10;
                case 1021:
                case 1323:
                    return 1;
                default:
                    return 100;
            }
        }

        /// <summary>
        /// A data-register preset is read on every scan; a constant preset is read from the
        /// timer's preset memory, where it can be changed from the monitor.
        /// </summary>
        protected ushort GetPreset(SimPLC a_SimPLC, EnumOperandTypes a_ePresetType)
        {
            MonitorOperand presetOperand = presetOperands[0];
            if (presetOperand.OperandType == EnumOperandTypes.DataRegister)
            {
                return Get16BitValue(presetOperand, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.DataRegister);
            }
            return a_SimPLC.ReadWordOperand(a_ePresetType, m_Parameter.GetOperand(0).AllocationNumber);
        }

        /// <summary>
        /// Preset minus the counts elapsed since the timer started, not below 0.
        /// </summary>
        protected ushort GetRemaining(ushort a_usPreset)
        {
            long elapsed = m_Stopwatch.ElapsedMilliseconds / GetTimeBase();
            return (ushort)((elapsed >= a_usPreset) ? 0 : a_usPreset - elapsed);
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            int timerNumber = m_Parameter.GetOperand(0).AllocationNumber;
            ushort preset = GetPreset(a_SimPLC, EnumOperandTypes.TimerPreset);

            if (!a_SimPLC.GetCalcRegister().Top())
            {
                m_Stopwatch.Reset();
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, preset);
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, timerNumber, false);
                return;
            }

            if (!m_Stopwatch.IsRunning)
            {
                m_Stopwatch.Start();
            }
            ushort current = GetRemaining(preset);
            a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, timerNumber, current);
            a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, timerNumber, current == 0);
        }
    }
}
