/*
 * Ladder label instruction. Execute does nothing, and IsLabelPresent reports whether the 16-bit
 * label number read from operand 0 equals the requested number, so the simulator can locate label
 * positions.
 */
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimLabel : InstructionImpl
    {
        public SimLabel() { }
        public SimLabel(Parameter parameter) : base(parameter) { }

        public override void Execute(SimPLC simulatorPLC)
        {
        }

        public override bool IsLabelPresent(SimPLC simulatorPLC, int labelNumber)
        {
            MonitorOperand labelOperand = m_Parameter.GetOperand(0);
            int labelNo = Get16BitValue(labelOperand, EnumDataTypes.Integer, simulatorPLC, EnumOperandTypes.IndirectValue);
            return labelNumber == labelNo;
        }
    }
}
