/*
 * Record for one device entry: an internal id, a name, a DEVICE_STRUCT, a read-or-write flag and a
 * count, with a method that copies all five from another record.
 */
using System;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class UsedDeviceInfo
    {
        public int m_dwInternalDeviceID;

        public string m_sDeviceName;

        public DEVICE_STRUCT m_DeviceInfoStruct;

        public int m_bReadOrWriteDevice;

        public UInt32 m_uiDeviceCount;
        public UsedDeviceInfo()
        {

        }

        /// <summary>
        /// Returns this so the call can be chained; a null argument throws.
        /// </summary>
        public UsedDeviceInfo CopyFrom(UsedDeviceInfo usedDeviceInfo)
        {
            this.m_dwInternalDeviceID = usedDeviceInfo.m_dwInternalDeviceID;
            this.m_sDeviceName = usedDeviceInfo.m_sDeviceName;
            this.m_DeviceInfoStruct = usedDeviceInfo.m_DeviceInfoStruct;
            this.m_bReadOrWriteDevice = usedDeviceInfo.m_bReadOrWriteDevice;
            this.m_uiDeviceCount = usedDeviceInfo.m_uiDeviceCount;
            return this;
        }


    }
}
