/*
 * Contract for reading device configuration: Read fills a dictionary supplied by the caller,
 * ReadDeviceDisplayData returns display data, and ConfigFile names the source.
 */
using System.Collections.Generic;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;

namespace Config.Interfaces
{
    public interface IReader
    {
        #region Public Variables

        List<string> ReadableDeviceProps { get;}
        string ConfigFile { get; set; }
        #endregion

        #region Public Functions
        void Read(Dictionary<string, IDeviceProperty> DeviceProps);
        Dictionary<string, DeviceDisplayProperty> ReadDeviceDisplayData();
        #endregion
    }
}
