/*
 * Converts between an hours, minutes and seconds triple held in three consecutive words and a
 * total second count held in a two-word value, but only while the top of the calculation register
 * is on. Coil type 1349 reads the triple from S and writes the seconds to D. Any other coil type
 * reads a 32-bit second count from S and writes the triple to D, D+1 and D+2.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimHtosStoh : InstructionImpl
    {

        // There 59 mins/secs
        private const int MIN_SEC_MAX = 59;

        // Default constructor
        public SimHtosStoh() : base()
        {
        }

        public SimHtosStoh(Parameter parameter) : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand S = m_Parameter.GetOperand(0);
            MonitorOperand D = m_Parameter.GetOperand(1);

            // HTOS example: 1, 2 and 3 in S, S+1 and S+2 give 3600 + 120 + 3 = 3723, which is
            // written to D.
            if (m_Parameter.CoilType == 1349)
            {     // HTOS
                // Get hours
                uint usH = Get16BitValue(S, EnumDataTypes.Word, simulatorPLC,
                                    EnumOperandTypes.VolatileS);
                // increment word address
                S.IncrementWordAddress(1);
                // Get minutes
                uint usM = Get16BitValue(S, EnumDataTypes.Word, simulatorPLC,
                                    EnumOperandTypes.VolatileS);

                // increment word address
                S.IncrementWordAddress(1);
                // Get secs
                uint usS = Get16BitValue(S, EnumDataTypes.Word, simulatorPLC,
                                    EnumOperandTypes.VolatileS);


                // Errt if minutes or sec > 59
                if (MIN_SEC_MAX < usS || MIN_SEC_MAX < usM)
                {
                    // When minutes or seconds exceed 59, error 32 is raised and D is left
                    // unchanged. Hours have no upper limit in this check.
                    simulatorPLC.UserProgramExecutionEror(32);
                    return;
                }

                // Calc seconds
                uint ulResult = (usH * 60 * 60) +
                                (usM * 60) + usS;

                // Konvert:Store result
                Set32BitValue(D, ulResult, simulatorPLC,
                                 EnumOperandTypes.VolatileD);
            }
            else
            {       // STOH

                // Get the seconds
                uint usDataS = Get32BitValue(S, EnumDataTypes.Decimal32, simulatorPLC,
                                EnumOperandTypes.VolatileS);

                // Get Secs
                ushort usSec = (ushort)(usDataS % 60);
                // Get Mins
                ushort usMin = (ushort)((usDataS / 60) % 60);
                // Get Hrs
                uint uiHrs = (usDataS / 60) / 60;
                // STOH example: 3723 gives 1 hour, 2 minutes and 3 seconds. Hours that do not fit
                // in one word set carry bit U8003, and otherwise the bit is cleared, so this
                // branch always leaves the flag in a defined state.
                if (65536 <= uiHrs)
                {
                    simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003,
                                                        true);
                    // Only the remainder is kept, so 65537 hours is stored as 1.
                    uiHrs = uiHrs % (ushort.MaxValue + 1);
                }
                else
                {
                    simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003,
                                                        false);
                }

                // Set Result
                Set16BitValue(D, ((ushort)uiHrs), simulatorPLC, EnumOperandTypes.VolatileD);
                // D is advanced in place so that the three results land in D, D+1 and D+2.
                D.IncrementWordAddress(1);
                Set16BitValue(D, usMin, simulatorPLC, EnumOperandTypes.VolatileD);
                D.IncrementWordAddress(1);
                Set16BitValue(D, usSec, simulatorPLC, EnumOperandTypes.VolatileD);

            }
        }
    }
}
