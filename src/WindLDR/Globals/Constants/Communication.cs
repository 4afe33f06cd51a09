/*
 * Holds the string labels for connection kinds and serial line settings. CableType and NetworkType
 * use identical strings, so a value from one compares equal to the same-named member of the other.
 * Only CableType has the Ethernet 1:N entry.
 */
namespace WindLDR.Globals.Constants
{
    public class CableType
    {
        public const string Serial = "Serial";
        public const string OILink = "O/I Link";
        public const string Ethernet = "Ethernet";
        public const string Parallel = "Parallel";
        public const string USB = "USB";
        public const string OneIsToNCommunication = "1:N Communication";
        public const string OneIsToNCommunicationEthernet = "1:N Communication (Ethernet)";
        public const string ModbusMasterSlave = "Modbus Master/Slave";
        public const string DataLink = "Data Link";
    }

    public class NetworkType
    {
        public const string Serial = "Serial";
        public const string OILink = "O/I Link";
        public const string Ethernet = "Ethernet";
        public const string Parallel = "Parallel";
        public const string USB = "USB";
        public const string OneIsToNCommunication = "1:N Communication";
        public const string ModbusMasterSlave = "Modbus Master/Slave";
        public const string DataLink = "Data Link";
    }
    //For FT1A
    public class BaudRates
    {
        /// <summary>
        /// Baud rates as text, starting at 1200. SymbolRate in PLC.cs holds the same strings
        /// without 1200, and FASBaudRateCode numbers these rates 0 to 7 in this order.
        /// </summary>
        public const string BaudRate_1200 = "1200";
        public const string BaudRate_2400 = "2400";
        public const string BaudRate_4800 = "4800";
        public const string BaudRate_9600 = "9600";
        public const string BaudRate_19200 = "19200";
        public const string BaudRate_38400 = "38400";
        public const string BaudRate_57600 = "57600";
        public const string BaudRate_115200 = "115200";
    }

    public class DataBits
    {
        /// <summary>
        /// Settings are stored as digit strings, so "8" must be parsed to get the number 8.
        /// </summary>
        public const string DataBits_7 = "7";
        public const string DataBits_8 = "8";
    }

    public class Parity
    {
        /// <summary>
        /// These are capitalised words, and == comparisons against them are case-sensitive.
        /// </summary>
        public const string None = "None";
        public const string Odd = "Odd";
        public const string Even = "Even";
    }

    public class StopBits
    {
        public const string StopBits_1 = "1";
        public const string StopBits_2 = "2";
    }

}
