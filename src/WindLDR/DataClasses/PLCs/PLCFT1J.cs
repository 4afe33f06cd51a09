namespace WindLDR.DataClasses.PLCs
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the FT1J model. The ladder header serializer tells it apart by its class, as
    /// it stores the code header and the function area settings with the project.
    /// </summary>
    public class PLCFT1J : PLCFC6ABrick
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PLCFT1J(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
        }
    }
}
