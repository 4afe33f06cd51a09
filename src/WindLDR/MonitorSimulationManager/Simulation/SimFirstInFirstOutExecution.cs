/*
 * Loads a record into, or unloads a record from, a circular FIFO table when the rung is on and the
 * data type is BCD4; the coil type chooses which. The table layout comes from the FIFOInfo slot
 * selected by FormatOption, which SimFirstInFirstOutFormat fills, so a format instruction with the
 * same option has to run first. The first table word holds the head index, the second holds the
 * tail index, and records of RecordSize words follow. Three consecutive flag bits starting at
 * OperandD2 report full, empty and out of range. Load writes at the head and advances it, unload
 * reads at the tail and advances it, and both wrap at RecordCount.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimFirstInFirstOutExecution : InstructionImpl
    {
        /// <summary>
        /// Index of the FIFOInfo slot in the simulated PLC, shared with the format instruction; it
        /// is set through FormatOption.
        /// </summary>
        private int formatOption;

        public SimFirstInFirstOutExecution(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand sourceOperand = m_Parameter.GetOperand(0);

            if (m_Parameter.DataType == EnumDataTypes.BCD4)
            {
                FIFOInfo info = simulatorPLC.GetFIFOInformation(formatOption);

                // With no table defined, special internal relay 8004 is set and an execution error
                // is raised.
                if ((info.OperandD1 == null) || (info.OperandD1.OperandType == EnumOperandTypes.SKIP))
                {
                    simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialInternalRelay, 8004, true);
                    simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_FIFO_TABLE_NOT_DEFINED);
                    return;
                }

                MonitorOperand head = info.OperandD1;
                MonitorOperand tail = new MonitorOperand(info.OperandD1.OperandString);
                // tail addresses the word after head, which holds the tail index.
                tail.IncrementOperand(1);

                ushort derDataHead = Get16BitValue(head, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                ushort derDataTail = Get16BitValue(tail, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                // A copy of the flag operand is walked, so info.OperandD2 keeps pointing at the
                // first flag. All three flags are cleared on every execution, before load or
                // unload sets one of them.
                MonitorOperand bitsAllocated = new MonitorOperand(info.OperandD2.OperandString);
                simulatorPLC.WriteOneBitOperand(bitsAllocated.OperandType, bitsAllocated.AllocationNumber, false);
                bitsAllocated.IncrementOperand(1);

                simulatorPLC.WriteOneBitOperand(bitsAllocated.OperandType, bitsAllocated.AllocationNumber, false);
                bitsAllocated.IncrementOperand(1);

                simulatorPLC.WriteOneBitOperand(bitsAllocated.OperandType, bitsAllocated.AllocationNumber, false); // out of range

                if (m_Parameter.CoilType == EnumCoilTypes.FIFO_LOAD)
                {
                    // An index at or beyond RecordCount would address outside the table, so the
                    // third flag bit is set instead and nothing is copied.
                    if ((info.RecordCount <= derDataHead) || (info.RecordCount <= derDataTail))
                    {
                        MonitorOperand workOperand = new MonitorOperand(info.OperandD2.OperandString);
                        workOperand.IncrementOperand(2);
                        simulatorPLC.WriteOneBitOperand(workOperand.OperandType, workOperand.AllocationNumber, true);
                        return;
                    }

                    // Index just behind the tail, wrapping to the last slot when the tail is 0.
                    int check = (derDataTail - 1 < 0) ? info.RecordCount - 1 : derDataTail - 1;

                    // The head sitting right behind the tail is treated as full, so one slot stays
                    // unused and at most RecordCount-1 records are held. Example: RecordCount 4,
                    // tail 0, head 3 gives check 3, so the load stops with the first flag set.
                    if (derDataHead == check)
                    {
                        MonitorOperand workOperand = info.OperandD2;
                        simulatorPLC.WriteOneBitOperand(workOperand.OperandType, workOperand.AllocationNumber, true);
                        return;
                    }

                    // get data
                    MonitorOperand headRecord = new MonitorOperand(info.OperandD1.OperandString);
                    // Records start after the two index words. With RecordSize 3 and head 2, the
                    // slot starts 2 + 3*2 = 8 words past the table start.
                    headRecord.IncrementOperand((uint)(2 + info.RecordSize * derDataHead));
                    // Copies RecordSize consecutive source words into the slot.
                    for (int i = 0; i < info.RecordSize; i++)
                    {
                        ushort recordBuffer = Get16BitValue(sourceOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                        Set16BitValue(headRecord, recordBuffer, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                        sourceOperand.IncrementOperand(1);
                        headRecord.IncrementOperand(1);
                    }

                    derDataHead++;
                    // Wraps to slot 0 after the last slot: with RecordCount 4, a head of 3 becomes
                    // 0.
                    if (derDataHead >= info.RecordCount)
                    {
                        derDataHead = 0;
                    }

                    Set16BitValue(head, derDataHead, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                }
                else if (m_Parameter.CoilType == EnumCoilTypes.FIFO_UNLOAD)
                {
                    if ((info.RecordCount <= derDataHead) || (info.RecordCount <= derDataTail))
                    {
                        MonitorOperand workOperand = new MonitorOperand(info.OperandD2.OperandString);
                        workOperand.IncrementOperand(2);
                        simulatorPLC.WriteOneBitOperand(workOperand.OperandType, workOperand.AllocationNumber, true);
                        return;
                    }

                    // Equal head and tail means no records are stored, so the second flag bit is
                    // set and nothing is copied.
                    if (derDataTail == derDataHead)
                    {
                        // QUEUE EMPTY
                        MonitorOperand workOperand = new MonitorOperand(info.OperandD2.OperandString);
                        workOperand.IncrementOperand(1);
                        simulatorPLC.WriteOneBitOperand(workOperand.OperandType, workOperand.AllocationNumber, true);
                        return;
                    }

                    // get data
                    MonitorOperand tailRecord = new MonitorOperand(info.OperandD1.OperandString);
                    // Same slot arithmetic as load, using the tail index instead.
                    tailRecord.IncrementOperand((uint)(2 + info.RecordSize * derDataTail));
                    for (int i = 0; i < info.RecordSize; i++)
                    {
                        ushort TEMP_recordBuffer = Get16BitValue(tailRecord, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                        // For unload, the first operand receives the record, word by word.
                        Set16BitValue(sourceOperand, TEMP_recordBuffer, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                        tailRecord.IncrementOperand(1);
                        sourceOperand.IncrementOperand(1);
                    }

                    derDataTail++;
                    if (derDataTail >= info.RecordCount)
                    {
                        derDataTail = 0;
                    }

                    Set16BitValue(tail, derDataTail, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                }
            }
        }

        public int FormatOption
        {
            get { return formatOption; }
            set { formatOption = value; }
        }
    }
}
