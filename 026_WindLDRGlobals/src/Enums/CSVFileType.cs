namespace WindLDR.Globals.Enums
{
    public enum CSVFileType
    {
        EmailAddressBook,
        ModbusTcpIP,
        CustomMonitor,
    }
}
