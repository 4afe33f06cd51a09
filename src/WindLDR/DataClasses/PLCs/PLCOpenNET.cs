namespace WindLDR.DataClasses.PLCs
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the OpenNet controllers. It has only the one type, so it takes no argument.
    /// </summary>
    public class PLCOpenNET : PLC
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PLCOpenNET()
            : base(EnumPLCTypes.OpenNet)
        {
        }
    }
}
