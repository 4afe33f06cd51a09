/*
 * Integer simulation link codes: offline test 0, serial port 1, Ethernet 2.
 */
namespace WindLDR.Globals.Constants
{
    public class SimCommunicationMode
    {
        public const int Ethernet = 2;
        public const int SerialPort = 1;
        public const int OfflineTest = 0;
    }
}
