namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// The host device a device entry is registered to; CDeviceInfoCDC copies it with its entry.
    /// </summary>
    public class CRegisteredDeviceCDC
    {
        public string m_sDeviceString = string.Empty;

        public CRegisteredDeviceCDC CopyFrom(CRegisteredDeviceCDC a_RegisteredDeviceCDC)
        {
            if (this != a_RegisteredDeviceCDC)
            {
                m_sDeviceString = a_RegisteredDeviceCDC.m_sDeviceString;
            }
            return this;
        }
    }
}
