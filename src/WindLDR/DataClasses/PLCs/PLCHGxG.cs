namespace WindLDR.DataClasses.PLCs
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the HG2G/HG5G-V touch panels, which run the FC6A instruction set with their
    /// own code generator.
    /// </summary>
    public class PLCHGxG : PLCFC6ABrick
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PLCHGxG(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
        }

        /// <summary>
        /// Creates the HGxG-V code generator.
        /// </summary>
        protected override BinaryCodeGenerator CreateCodeGenerator()
        {
            return new BinaryCodeGenerator(new HGxG_VBinariCodeGenerator());
        }
    }
}
