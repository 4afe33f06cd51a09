/*
 * Provides a do-nothing IReader base: Read leaves the given dictionary untouched, and
 * ReadDeviceDisplayData returns null, so subclasses override what they support. The protected
 * fields hold the file path, the target dictionary and the readable section names for subclasses
 * to use. readableDeviceProps is never assigned here, so ReadableDeviceProps returns null unless a
 * subclass sets it.
 */
using System.Collections.Generic;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using Config.Core;

namespace Config.Interfaces
{
    public class Reader : IReader
    {
        #region Member Variables
        protected string cfgFile = string.Empty;
        protected Dictionary<string, IDeviceProperty> devices;
        protected List<string> readableDeviceProps;
        #endregion

        #region Member Methods
        public virtual void Read(Dictionary<string, IDeviceProperty> DeviceProps)
        {

        }
        #endregion
        #region Properties
        public string ConfigFile
        {
            get
            {
                return cfgFile;
            }
            set
            {
                cfgFile = value;
            }
        }

        public List<string> ReadableDeviceProps
        {
            get { return readableDeviceProps; }
        }
        #endregion Properties

        #region Custom Configuration Support ICongif Interface Methods
        public virtual Dictionary<string, DeviceDisplayProperty> ReadDeviceDisplayData()
        {
            return null;
        }

        #endregion
    }
}
