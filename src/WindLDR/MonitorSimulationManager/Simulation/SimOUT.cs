/*
 * Drives a coil from the top of the calculation register. Depending on the coil type, it writes
 * that value or its inverse to operand 0, or sets or resets the bit only when the value is true.
 * Other coil types write nothing.
 */
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimOUT : BasicInstructionImpl
    {
        public SimOUT():base() 
        { }

        public SimOUT(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            bool bCalcRegisterValue = a_SimPLC.GetCalcRegister().Top();

            switch (m_Parameter.CoilType)
            {
                case 1003:
                    SetOneBitValue(bCalcRegisterValue, a_SimPLC);
                    break;
                case 1004:
                    SetOneBitValue(!bCalcRegisterValue, a_SimPLC);
                    break;
                case 1007:
                    // For 1007 and 1008 a false result leaves the bit unchanged, so it keeps its
                    // last state.
                    if (bCalcRegisterValue)
                    { SetOneBitValue(true, a_SimPLC); }
                    break;
                case 1008:
                    if (bCalcRegisterValue)
                    { SetOneBitValue(false, a_SimPLC); }
                    break;
                default:
                    return;
            }
        }
    }
}
