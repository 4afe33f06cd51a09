namespace WindLDR.DataClasses.PLCs
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the FT2A touch model. The ladder header serializer tells it apart by its
    /// class, as it stores the code header and the function area settings with the project.
    /// </summary>
    public class PLCFT2ATouch : PLCFC6ABrick
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PLCFT2ATouch(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
        }
    }
}
