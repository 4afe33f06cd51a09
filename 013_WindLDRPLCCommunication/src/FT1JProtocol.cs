namespace WindLDR.PLCCommunication
{
    using System;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// FT1J Communication classs - support TCP/IP through Ethernet.
    /// </summary>
    internal class FT1JProtocol : FT2AProtocol
    {
        // CONTRUCTORS
        #region CONSTRUCTORS

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public FT1JProtocol(IConnection connection) : base(connection) 
        {
            // Set PLC Type
            enumPlcType = GlobalFunctions.PLCType;
        }

        #endregion CONSTRUCTORS
    }
}
