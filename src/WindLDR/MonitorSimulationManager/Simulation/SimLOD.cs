using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Contact instructions: LOD and LODN start a new result, AND/ANDN and OR/ORN combine the
    /// state of the bit operand held in parameter operand 0 with the current result.
    /// </summary>
    class SimLOD : BasicInstructionImpl
    {
        public SimLOD() : base()
        { }

        public SimLOD(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            bool bValue = GetOneBitValue(a_SimPLC);
            CalcRegister calcRegister = a_SimPLC.GetCalcRegister();

            switch (m_Parameter.CoilType)
            {
                case 1038: // LOD
                    calcRegister.LOD(bValue);
                    break;
                case 1039: // LODN
                    calcRegister.LOD(!bValue);
                    break;
                case 1040: // AND
                    calcRegister.AND(bValue);
                    break;
                case 1041: // ANDN
                    calcRegister.AND(!bValue);
                    break;
                case 1042: // OR
                    calcRegister.OR(bValue);
                    break;
                case 1043: // ORN
                    calcRegister.OR(!bValue);
                    break;
            }
        }
    }
}
