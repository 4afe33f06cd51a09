namespace WindLDR
{
    /// <summary>
    /// The machine-code description of one instruction as read from the PLC family's
    /// instruction information file: its operator, operand count, step size and the fixed bytes of
    /// its machine code.
    /// </summary>
    public class InstructionInfo
    {
        public ushort OperatorID { get; set; }

        public string OperatorName { get; set; }

        public byte NumberOfOperands { get; set; }

        public byte Mnemonic { get; set; }

        public byte StepSize { get; set; }

        public byte InstructionType { get; set; }
        public byte OperandType { get; set; }

        public bool HasRepeatCycleOperand { get; set; }

        public byte MachineCodeSize { get; set; }

        public byte[] MachineCode { get; set; }
    }
}
