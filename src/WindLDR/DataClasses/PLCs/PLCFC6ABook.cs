namespace WindLDR.DataClasses.PLCs
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the FC6A/FC6B book models. The FC6A checks cast every FC6A program to
    /// PLCFC6ABrick, so the book class derives from it.
    /// </summary>
    public class PLCFC6ABook : PLCFC6ABrick
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PLCFC6ABook(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
        }
    }
}
