/*
 * Simulates timer function blocks on a SimPLC by measuring real elapsed time with the Windows
 * high-resolution performance counter. SetPerformanceCounter marks a start point, and
 * GetElapsedTime measures from it in units of the given number of milliseconds. ExecuteUpTimer and
 * ExecuteDownTimer are called with the caller's timerValue passed by ref. They restart the
 * measurement when the PLC current value differs from timerValue, when prevState is false, or when
 * internal relay 8120 is on, and they return true once the preset is reached. Both methods share
 * the start point, so one instance can time only one timer.
 */
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.Globals.Enums;
using FBD.CommonEnumerations;
using WindLDR.Globals.Functions;
using WindLDR.Globals.APIS;
using WindLDR.Globals.Structures;
using FBCommonInterfaces;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation
{
    public class TimerCounterFBImpl : InstructionImpl
    {
        protected enum Edge
        {
            Edge_Non = 0, Edge_Rising, Edge_Falling
        }

        private long InitialCounter;
        private long InitalFrequency;
        private ushort Preset;

        /// <summary>
        /// Value the up timer counts on from after a restart: the PLC current value when it
        /// differed from timerValue, otherwise 0.
        /// </summary>
        private ushort BaseTime;

        public TimerCounterFBImpl(Parameter a_Parameter, IFunctionBlock block)
            : base(a_Parameter)
        {

        }

        public override void Execute(SimPLC a_SimPLC)
        {

        }

        public void SetPerformanceCounter()
        {
            API.QueryPerformanceCounter(out InitialCounter);
            API.QueryPerformanceFrequency(out InitalFrequency);

        }

        /// <summary>
        /// Converts ticks since the stored start into milliseconds and then into whole units,
        /// truncating. Example: frequency 10,000,000 and 25,000,000 elapsed ticks give 2500 ms, and
        /// unit 100 gives 25. Returns 0 for unit 0 or before a frequency has been stored.
        /// </summary>
        public ulong GetElapsedTime(int unit)
        {
            long lCurrentCounter = 0;
            API.QueryPerformanceCounter(out lCurrentCounter);

            if (this.InitalFrequency == 0 || unit == 0)
                return 0;
             return (ulong)(((lCurrentCounter - this.InitialCounter)*1000/this.InitalFrequency)/unit);
        }

        public ushort PresetValue
        {
            set { this.Preset = value; }
        }

        /// <summary>
        /// Gives milliseconds per unit for GetElapsedTime; any value not listed falls through to
        /// the 100 ms case.
        /// </summary>
        protected int ConvertTimeUnitEnumToInt(TimeUnitEnum timerUnit)
        {
            int timeUnit = 0;
            switch (timerUnit)
            {
                default:
                case TimeUnitEnum._100ms:   //1
                    timeUnit = 100;
                    break;
                case TimeUnitEnum._10ms:  //2
                    timeUnit = 10;
                    break;
                case TimeUnitEnum._1ms: //3
                    timeUnit = 1;
                    break;
                case TimeUnitEnum._1sec:     //0
                    timeUnit = 1000;
                    break;
            }
            return timeUnit;
        }

        protected ushort GetTimerCurrentValue(SimPLC simPLC, int timerNumber)
        {
            return GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(EnumOperandTypes.TimerCurrent, timerNumber), "TC" + timerNumber.ToString());
        }

        public bool ExecuteUpTimer(SimPLC a_SimPLC, int timerNumber, int preset, int unit, bool trgInput,bool prevState, FBType type, ref ushort timerValue)
        {
             ushort sourceTimerValue = this.GetTimerCurrentValue(a_SimPLC, timerNumber);

            // A mismatch means the PLC current value was changed elsewhere, so timing restarts
            // from that value.
            if (timerValue != sourceTimerValue)
            {
                this.SetPerformanceCounter();
                this.BaseTime = sourceTimerValue;
            }

            // Runs after the check above, so an off previous state overrides that base with 0.
            if (!prevState)
            {
                this.SetPerformanceCounter();
                this.BaseTime = 0;
            }

            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            {
                this.SetPerformanceCounter();
                timerValue = 0;
                this.BaseTime = 0;
            }
            bool reset = false;
            if (trgInput)
            {
                if (a_SimPLC.ReadBitOperand(EnumOperandTypes.Timer, timerNumber) && type == FBType.TIMER_32BIT_OFF_DELAY)
                {
                    reset = true;
                    timerValue = (ushort)preset;
                }
                else
                {
                    int elaspsedTime = (int)this.GetElapsedTime(unit);
                    // Compares the time still needed with the time elapsed. Example: preset 50,
                    // base 20, 30 units elapsed gives 30 <= 30, so the value is 50 and true is
                    // returned; at 12 units the value is 32.
                    if ((preset - this.BaseTime) <= elaspsedTime)
                    {
                        reset = true;
                        timerValue = (ushort)preset;
                    }
                    else
                    {
                        timerValue = (ushort)(elaspsedTime + this.BaseTime);
                    }
                }
            }
            else
            {
                timerValue = 0;
            }

            return reset;
        }

        public bool ExecuteDownTimer(SimPLC a_SimPLC, int timerNumber, int preset, int unit, bool trgInput, bool prevState,FBType type, ref ushort timerValue)
        {
            ushort sourceTimerValue = this.GetTimerCurrentValue(a_SimPLC, timerNumber);

            if (timerValue != sourceTimerValue)
            {
                this.SetPerformanceCounter();
                this.Preset = sourceTimerValue;
            }

            // Mirrors the up timer but counts down from Preset; here a restart loads Preset from
            // the PLC current value, or from the preset argument when prevState is false or relay
            // 8120 is on.
            if (!prevState)
            {
                this.SetPerformanceCounter();
                this.Preset = (ushort)(preset);
            }

            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            {
                this.SetPerformanceCounter();
                this.Preset = (ushort)(preset);

                timerValue = Preset;
            }

            bool reset = false;
            if (trgInput)
            {
                if (a_SimPLC.ReadBitOperand(EnumOperandTypes.Timer, timerNumber) && type == FBType.TIMER_32BIT_ON_DELAY)
                {
                    reset = true;
                }
                else
                {
                    ushort elaspsedTime = (ushort)this.GetElapsedTime(unit);
                    // A preset argument of 0 finishes at once. Example: a start of 50 with 20
                    // units elapsed gives 30; at 50 or more units the value is 0 and true is
                    // returned.
                    if (this.Preset <= elaspsedTime || preset == 0)
                    {
                        reset = true;
                        timerValue = 0;
                    }
                    else
                    {
                        timerValue = (ushort)(this.Preset - elaspsedTime);
                    }
                }
            }
            else
            {
                timerValue = (ushort)preset;
            }

            return reset;
        }
    }
}
