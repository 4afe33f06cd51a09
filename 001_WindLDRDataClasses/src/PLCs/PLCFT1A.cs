namespace WindLDR.DataClasses.PLCs
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the FT1A controllers and the FT1A touch model. Operands are decoded with the
    /// FT1A code generator, the same one the FBD code file uses.
    /// </summary>
    public class PLCFT1A : PLC
    {
        /// <summary>
        /// Code generator object for FT1A
        /// </summary>
        protected BinaryCodeGenerator codeGeneratorFT1A;

        /// <summary>
        /// Constructor
        /// </summary>
        public PLCFT1A(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
            codeGeneratorFT1A = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
        }

        /// <summary>
        /// Gets the mnemonic operand from the machine code.
        /// </summary>
        public override string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype = 0)
        {
            return codeGeneratorFT1A.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
        }

        /// <summary>
        /// The timer and counter presets: a word per timer or counter, 200 of each on the 12 I/O
        /// controller and 400 bytes each on the others (the table sizes of the FBD code files).
        /// </summary>
        public override int GetTimerInformationSize()
        {
            return this.GetPLCType() == EnumPLCTypes.FT1A_X12 ? 200 : 400;
        }

        public override int GetCounterInformationSize()
        {
            return GetTimerInformationSize();
        }

        /// <summary>
        /// Number of function blocks a circuit may hold: 200 on the 12 I/O controller, 1000 on the
        /// other FT1A models (the table sizes of the FBD code files).
        /// </summary>
        public int TotalFunctionBlockSupported()
        {
            return this.GetPLCType() == EnumPLCTypes.FT1A_X12 ? 200 : 1000;
        }
    }
}
