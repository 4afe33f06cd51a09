using System.Drawing;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// XYFS: while the input is on, defines XY conversion table number operand 0 from the (X, Y)
    /// operand pairs that follow it, replacing any earlier definition.
    /// </summary>
    class SimXYFormatSet : InstructionImpl
    {
        public SimXYFormatSet()
        { }

        public SimXYFormatSet(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            int index = (int)GetValue(a_SimPLC, WindLDR.Globals.Enums.EnumDataTypes.Word, m_Parameter.GetOperand(0).OperandString);
            a_SimPLC.InitializeXYFSTable(index);
            a_SimPLC.SetXYFSTableDataType(index, (int)m_Parameter.DataType);
            for (int i = 1; i + 1 < m_Parameter.OperandCount; i += 2)
            {
                int x = (int)GetValue(a_SimPLC, m_Parameter.DataType, m_Parameter.GetOperand(i).OperandString);
                int y = (int)GetValue(a_SimPLC, m_Parameter.DataType, m_Parameter.GetOperand(i + 1).OperandString);
                a_SimPLC.AddNewPointToXYFSTable(index, new Point(x, y));
            }
        }
    }
}
