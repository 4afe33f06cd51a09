/*
 * Lists three remote host identification forms with explicit values 0, 1 and 2.
 */
namespace WindLDR.CommonInterfaces.RungManagement
{
    public enum RemoteHostType
    {
        IPAddress = 0,
        HostName = 1,
        DeviceAddress = 2,
    }
}
