namespace WindLDR.Globals
{
    /// <summary>
    /// Constants of the simulated controller's user-protocol frames.
    /// </summary>
    public partial class GlobalConstants
    {
        /// <summary>Carriage return that ends a reply frame.</summary>
        public const char CR = '\r';
    }
}

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Characters that end a reply to the association-simulation pipe: ACK (accepted) and CR.
    /// </summary>
    public static class EndofTransmissionCommand
    {
        public const char ACK = (char)0x06;
        public const char CR = '\r';
    }
}
