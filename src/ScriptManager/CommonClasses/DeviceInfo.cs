namespace ScriptManager.CommonClasses
{
    /// <summary>
    /// A device a script uses: its address text, 1 when the script writes it, and how many
    /// consecutive devices it covers.
    /// </summary>
    public class DeviceInfo
    {
        public string m_sDevice = string.Empty;
        public int m_bReadWriteDevice;
        public uint m_uiDeviceCount = 1;
    }
}
