namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// The controllers listed in plclist.xml.
    /// </summary>
    public class PLCList
    {
        public PLCListPLCInfo[] PLCInfo;
    }

    /// <summary>
    /// One controller of plclist.xml.
    /// </summary>
    public class PLCListPLCInfo
    {
        public int PLCID;
        public string PLCName;
        public string configurationPath;
        public bool isObsoletePLCType;
    }
}
