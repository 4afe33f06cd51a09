/*
 * Lists CSV file kinds, numbered 0 to 2, then EMAIL_ADDRESS apart at 256.
 */
namespace WindLDR.Globals.Enums
{
    public enum CSVFileType
    {
        EmailAddressBook,
        ModbusTcpIP,
        CustomMonitor,
        EMAIL_ADDRESS = 256
    }
}
