/*
 * Groups a device's ID, port number, bit, address and device type as public fields.
 */
namespace WindLDR.ScriptManager.Enums
{
    public struct DEVICE_STRUCT
    {
        public int m_byDeviceID;
        public int m_byPortNo;
        public int m_byBit;
        public int m_uiAddress;
        public eDeviceType m_eDeviceType;
    }
}
