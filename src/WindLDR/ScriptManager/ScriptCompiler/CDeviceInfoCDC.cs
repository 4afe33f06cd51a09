/*
 * Holds one device-selection record: a device filter, a host type, a device string, a
 * registered-device object, a list of selected device strings and a default-bit flag. The copy
 * constructor and CopyFrom fill one record from another. They copy the list's contents into this
 * record's own list and hand the registered-device part to that object's CopyFrom.
 */
using TCE;
using System.Collections.Generic;
using WindLDR.ScriptManager.Enums;
using ScriptManager.ScriptCompiler;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class CDeviceInfoCDC 
    {
        public eDeviceFilter                            m_eDeviceFilter;

        public eHostType                                m_eHostType;

        public string                                   m_sDeviceString;

        /// <summary>
        /// Created together with the record and never replaced by CopyFrom, so two records never
        /// share this instance.
        /// </summary>
        public CRegisteredDeviceCDC                     m_RegisteredDeviceCDC = new CRegisteredDeviceCDC();

        public List<string>                             m_sArrSelectedDeviceStringList = new List<string>();

        public int                                      m_bSetDefaultBit;

        public CDeviceInfoCDC()
        {
            this.m_eDeviceFilter = eDeviceFilter.E_ALL_DEVICES;
            this.m_eHostType = eHostType.E_HG_HOST_HOSTTYPE;
            this.m_sDeviceString = "";
            this.m_bSetDefaultBit = 0;
        }

        public virtual void Dispose()
        {
            return;
        }

        /// <summary>
        /// Field initializers run before this body, so the nested object and the list already exist
        /// when CopyFrom fills them.
        /// </summary>
        public  CDeviceInfoCDC(CDeviceInfoCDC a_DeviceInfoCDC)
        {
            CopyFrom(a_DeviceInfoCDC);
        }

        public virtual CDeviceInfoCDC CopyFrom(CDeviceInfoCDC a_DeviceInfoCDC)
        {
            // This is a reference comparison, so copying a record onto itself is skipped; that
            // also keeps Clear from emptying the list before AddRange reads it.
            if (this != a_DeviceInfoCDC)
            {
                this.m_eDeviceFilter = a_DeviceInfoCDC.m_eDeviceFilter;
                this.m_eHostType = a_DeviceInfoCDC.m_eHostType;
                this.m_sDeviceString = a_DeviceInfoCDC.m_sDeviceString;
                this.m_RegisteredDeviceCDC.CopyFrom(a_DeviceInfoCDC.m_RegisteredDeviceCDC);
                this.m_bSetDefaultBit = a_DeviceInfoCDC.m_bSetDefaultBit;
                this.m_sArrSelectedDeviceStringList.Clear();
                this.m_sArrSelectedDeviceStringList.AddRange(a_DeviceInfoCDC.m_sArrSelectedDeviceStringList);
            }
            return this;
        }
    }
}
