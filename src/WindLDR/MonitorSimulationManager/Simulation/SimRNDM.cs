/*
 * Produces a pseudo-random word between S1 and S2 inclusive and stores it in D1 while the top of
 * the calculation register is on. It uses a linear congruential step whose state is the RandomSeed
 * held by the SimPLC, so successive calls continue the same sequence.
 */
using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// This instruction generates a random number between S1 and S2 and stores it in D1.
    /// </summary>
    internal class SimRNDM : InstructionImpl
    {
        private const int S1_S2_MAX = 32767;

        public SimRNDM() : base()
        {
        }

        public SimRNDM(Parameter parameter) : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand S1 = m_Parameter.GetOperand(0);
            MonitorOperand S2 = m_Parameter.GetOperand(1);
            MonitorOperand D1 = m_Parameter.GetOperand(2);

            UInt32 uiS1 = Get16BitValue(S1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.VolatileS);
            UInt32 uiS2 = Get16BitValue(S2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.VolatileS);

            // Both limits must be at most 32767 and S1 must be strictly below S2; otherwise error
            // 33 is raised and D1 is untouched. For example, with S1 = 10 and S2 = 20, the raw
            // value modulo 11 plus 10 falls between 10 and 20.
            if (S1_S2_MAX < uiS1 || S1_S2_MAX < uiS2 || uiS1 >= uiS2)
            {
                simulatorPLC.UserProgramExecutionEror(33);
                return;
            }

            // Generate radom value
            UInt16 usResult = GenerateRandom(simulatorPLC);

            // Get result
            usResult = Convert.ToUInt16(usResult % (uiS2 - uiS1 + 1) + uiS1);

            // Update 
            Set16BitValue(D1, usResult, simulatorPLC, EnumOperandTypes.VolatileD);
        }


        private UInt16 GenerateRandom(SimPLC simulatorPLC)
        {
            long lRingCounterValue = simulatorPLC.RandomSeed;

            // The new state is saved back before the output is derived. The output drops the low
            // 16 bits of the state and keeps a value below 32768.
            lRingCounterValue = Convert.ToInt64(lRingCounterValue * 1103515245 + 12345);
            simulatorPLC.RandomSeed = lRingCounterValue;
            return (UInt16)((lRingCounterValue / 65536) % (S1_S2_MAX + 1));

        }
    }
}
