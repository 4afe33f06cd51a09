using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Let S, S+1, S+2 be the operating time (hours, minutes, seconds) and
    /// D+0, D+1, D+2 the preset time (hours, minutes, seconds).
    /// While the input is ON this instruction accumulates the operating time in
    /// S, S+1, S+2 and turns R1 ON once it reaches the preset time.
    /// </summary>
    internal class SimHour : InstructionImpl
    {
        public SimHour() : base()
        {
        }

        public SimHour(Parameter parameter) : base(parameter)
        {
        }

        /// <summary>
        /// S holds the accumulated hours, minutes and seconds, D the preset, and S3 with S3+1 are
        /// working words that carry the timer state between scans.
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            // Inside an interrupt program this instruction raises error 18 and forces the rung
            // result OFF.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            /** 
             * S       : [H]
             * S+1     : [M]
             * S+2     : [S]  
             */
            MonitorOperand S0 = m_Parameter.GetOperand(0);
            // GetOperand returns a fresh operand each call here, so stepping S1 and S2 does not
            // move S0; the same holds for D and S3.
            MonitorOperand S1 = m_Parameter.GetOperand(0);
            S1.IncrementWordAddress(1);
            MonitorOperand S2 = m_Parameter.GetOperand(0);
            S2.IncrementWordAddress(2);

            /** 
             * D       : [H]
             * D+1     : [M]
             * D+2     : [S]  
             */
            MonitorOperand D0 = m_Parameter.GetOperand(1);
            MonitorOperand D1 = m_Parameter.GetOperand(1);
            D1.IncrementWordAddress(1);
            MonitorOperand D2 = m_Parameter.GetOperand(1);
            D2.IncrementWordAddress(2);

            /**
             * R1      : [Soc]
             * S3      : [Tset.H]
             * S3+1    : [Tset.M]
             * S3+2    : [Tset.S]
             */
            MonitorOperand R1 = m_Parameter.GetOperand(2);
            MonitorOperand S3H = m_Parameter.GetOperand(3);
            MonitorOperand S3M = m_Parameter.GetOperand(3);
            S3M.IncrementWordAddress(1);

            // Reset Tset.H and Tset.M if the reset relay is ON or the input is OFF
            if (simulatorPLC.ReadBitOperand(EnumOperandTypes.SpecialU, 8120) ||
                !simulatorPLC.GetCalcRegister().Top())
            {
                // Tset.H
                Set16BitValue(S3H, 0, simulatorPLC, EnumOperandTypes.VolatileD);
                // Tset.M
                Set16BitValue(S3M, 0, simulatorPLC, EnumOperandTypes.VolatileD);
            }

            if (simulatorPLC.GetCalcRegister().Top())
            {
                // Get Tset.H and Tset.M
                ushort usTsetH = Get16BitValue(S3H, EnumDataTypes.Word, simulatorPLC,
                                        EnumOperandTypes.VolatileS);
                ushort usTsetM = Get16BitValue(S3M, EnumDataTypes.Word, simulatorPLC,
                                        EnumOperandTypes.VolatileS);

                /*
                 * If the timer has not been started
                 **/
                if ((1 << 15) != (usTsetM & (1 << 15)))
                {
                    // Update ring counter value
                    usTsetH = simulatorPLC.GetRingCounterValue();
                }

                ushort usRingCounterValue = simulatorPLC.GetRingCounterValue();

                // Calc interval
                ushort usIntervalMilliSec = (ushort)(usRingCounterValue - usTsetH);

                // Add this interval to elapsed time
                usIntervalMilliSec += (ushort)(usTsetM & ~(1 << 15));

                // Recal S, S+1, S+2
                if (((usTsetM & (1 << 15)) == 0) || ((usIntervalMilliSec >= 1000)))
                {
                    // Get S
                    ushort usDataS1 = Get16BitValue(S0, EnumDataTypes.Word, simulatorPLC,
                                        EnumOperandTypes.VolatileS);
                    // Get S+1
                    ushort usDataS2 = Get16BitValue(S1, EnumDataTypes.Word, simulatorPLC,
                                        EnumOperandTypes.VolatileS);
                    // Get S+2
                    ushort usDataS3 = Get16BitValue(S2, EnumDataTypes.Word, simulatorPLC,
                                        EnumOperandTypes.VolatileS);

                    // Add Seconds
                    usDataS3 += (ushort)(usIntervalMilliSec / 1000);

                    // Check Seconds, Minuets
                    if (59 < usDataS2 || 59 < usDataS3)
                    {
                        uint time = (uint)(usDataS2 * 60 + usDataS3);
                        usDataS1 += (ushort)(time / (3600));
                        time = time % 3600;
                        usDataS2 = (ushort)(time / 60);
                        usDataS3 = (ushort)(time % 60);
                    }

                    /*
                     * Set the output if the operating time has reached the preset time
                     **/
                    bool bSetLable;
                    ushort usDataD2, usDataD3, usDataD4;
                    if (D0.OperandType == EnumOperandTypes.I)
                    {
                        usDataD2 = Get16BitValue(D0, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.VolatileS);

                        int value = 0;

                        usDataD4 = usDataD3 = (ushort)value;
                    }
                    else
                    {
                        usDataD2 = Get16BitValue(D0, EnumDataTypes.Word, simulatorPLC,
                                            EnumOperandTypes.VolatileS);
                        usDataD3 = Get16BitValue(D1, EnumDataTypes.Word, simulatorPLC,
                                            EnumOperandTypes.VolatileS);
                        usDataD4 = Get16BitValue(D2, EnumDataTypes.Word, simulatorPLC,
                                            EnumOperandTypes.VolatileS);
                    }

                    // Preset minutes or seconds above 59 raise error 32 before S, R1 or the
                    // working words are written.
                    if (59 < usDataD3 || 59 < usDataD4)
                    {
                        simulatorPLC.UserProgramExecutionEror(32);
                        return;
                    }

                    // R1 is ON once the accumulated H:M:S is greater than or equal to the preset,
                    // compared hour first.
                    if (usDataS1 > usDataD2)
                    {
                        bSetLable = true;
                    }
                    else if ((usDataS1 == usDataD2) && (usDataS2 > usDataD3))
                    {
                        bSetLable = true;
                    }
                    else if ((usDataS1 == usDataD2) && (usDataS2 == usDataD3) && (usDataS3 >= usDataD4))
                    {
                        bSetLable = true;
                    }
                    else
                    {
                        bSetLable = false;
                    }

                    simulatorPLC.WriteOneBitOperand(R1.OperandType, R1.AllocationNumber, bSetLable);

                    Set16BitValue(S0, usDataS1, simulatorPLC, EnumOperandTypes.VolatileD);
                    Set16BitValue(S1, usDataS2, simulatorPLC, EnumOperandTypes.VolatileD);
                    Set16BitValue(S2, usDataS3, simulatorPLC, EnumOperandTypes.VolatileD);

                    // Update TSet.H with th ring counter value and a new value for T+1 indicating clock is set
                    usTsetH = usRingCounterValue;
                    // Carries the sub-second remainder forward so milliseconds are not lost
                    // between updates.
                    usTsetM = (ushort)(usIntervalMilliSec % 1000);
                    usTsetM |= 1 << 15;
                    Set16BitValue(S3H, usTsetH, simulatorPLC, EnumOperandTypes.VolatileD);
                    Set16BitValue(S3M, usTsetM, simulatorPLC, EnumOperandTypes.VolatileD);
                }
            }
            return;
        }
    }
}
