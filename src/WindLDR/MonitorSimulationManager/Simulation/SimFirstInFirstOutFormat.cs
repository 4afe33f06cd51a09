/*
 * Defines a FIFO table for the slot chosen by FormatOption when the rung is on and the data type
 * is BCD4. It records where the table's data area and flag bits are, how many words each record
 * has and how many records fit. Nothing in the table area itself is written, so head and tail keep
 * whatever values those words already hold. The FIFO execution instruction reads this definition
 * back through the same slot index.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimFirstInFirstOutFormat : InstructionImpl
    {
        private int formatOption;

        public SimFirstInFirstOutFormat(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            // Inside an interrupt program the instruction reports a hardware-fault error and
            // forces the rung result false.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_HARDWARE_FAULT);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            MonitorOperand sourceOperand1 = m_Parameter.GetOperand(0);
            MonitorOperand sourceOperand2 = m_Parameter.GetOperand(1);
            MonitorOperand sourceOperand3 = m_Parameter.GetOperand(2);
            MonitorOperand destinationOperand = m_Parameter.GetOperand(3);

            if (m_Parameter.DataType == EnumDataTypes.BCD4)
            {
                ushort recLength = Get16BitValue(sourceOperand1, EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                ushort recCount = Get16BitValue(sourceOperand2, EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                FIFOInfo info = simulatorPLC.GetFIFOInformation(formatOption);
                info.OperandD1 = sourceOperand3;
                info.OperandD2 = destinationOperand;
                info.RecordSize = recLength;
                info.RecordCount = recCount;
            }
        }

        public int FormatOption
        {
            get { return formatOption; }
            set { formatOption = value; }
        }
    }
}
