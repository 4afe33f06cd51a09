/*
 * Seven states numbered 0–6; Connecting is 0, so an unset status reads Connecting.
 */
namespace WindLDR.Globals.Enums
{
    public enum ConnectionStatus
    {
        Connecting,
        Connected,
        DisConnecting,
        DisConnected,
        Closing,
        Closed,
        Error
    }
}
