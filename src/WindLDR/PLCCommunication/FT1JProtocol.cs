/*
 * Protocol classes that record the controller type from GlobalFunctions.PLCType when they are
 * built, on top of a Protocol base that receives the connection. FT1JProtocol inherits everything
 * from FT2AProtocol and only assigns the same type again after the base constructor has set it.
 */
namespace WindLDR.PLCCommunication
{
    using System;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// FT2A communication class - the maintenance protocol over TCP/IP through Ethernet.
    /// </summary>
    internal class FT2AProtocol : Protocol
    {
        /// <summary>
        /// Type of the controller talked to.
        /// </summary>
        protected EnumPLCTypes enumPlcType;

        public FT2AProtocol(IConnection connection) : base(connection)
        {
            // Read once at construction, so a later change to GlobalFunctions.PLCType is not seen
            // by an existing instance.
            enumPlcType = GlobalFunctions.PLCType;
        }
    }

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
