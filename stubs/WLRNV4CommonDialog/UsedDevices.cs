// Part of the stand-in for the shared dialog library: the device addresses the BACnet/IP, EtherNet/IP and
// MQTT tables use, for the cross reference (WindLDR.Globals.Structures.UsedDeviceAddress).
namespace WLRNV4CommonDialog
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Structures;

    /// <summary>
    /// Collects the device addresses in the settings tables.
    /// </summary>
    internal static class UsedDevices
    {
        private static readonly Regex DeviceAddress = new Regex(@"^[A-Za-z]+\d+(\.\d+)?$");

        /// <summary>
        /// Adds the address when it is one (letters and digits); data registers, timers and counters
        /// count as words, other devices as bits.
        /// </summary>
        internal static void Add(List<UsedDeviceAddress> list, string location, string device)
        {
            if (string.IsNullOrEmpty(device) || !DeviceAddress.IsMatch(device))
            {
                return;
            }

            char kind = char.ToUpperInvariant(device[0]);
            EnumDataTypes dataType = (kind == 'D' || kind == 'T' || kind == 'C') && device.IndexOf('.') < 0 ? EnumDataTypes.Word : EnumDataTypes.Bit;
            list.Add(new UsedDeviceAddress(location, device, dataType, "-"));
        }

        /// <summary>
        /// Adds every string property of the object whose name says it holds a device.
        /// </summary>
        internal static void AddDeviceProperties(List<UsedDeviceAddress> list, string location, object data)
        {
            if (data == null)
            {
                return;
            }

            foreach (PropertyInfo property in data.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanRead))
            {
                string name = property.Name;
                if ((name.EndsWith("Device") || name.EndsWith("DataRegister") || name.EndsWith("Control") || name.EndsWith("Status") || name.EndsWith("Register")) && name != "Device_Type")
                {
                    Add(list, location, (string)property.GetValue(data, null));
                }
            }
        }
    }
}

namespace WLRNV4CommonDialog.BACNet.Interface
{
    using System.Collections.Generic;
    using WindLDR.Globals.Structures;

    public partial interface IBACnetIPDataTable
    {
        List<UsedDeviceAddress> GetUsedDeviceAddress();
    }
}

namespace WLRNV4CommonDialog.BACNet.DataClasses
{
    using System.Collections.Generic;
    using System.Linq;
    using WindLDR.Globals.Structures;

    public partial class BACnetIPDataTable
    {
        private const string Location = "BACnet/IP";

        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
            UsedDevices.AddDeviceProperties(list, Location, this.BaseData);
            UsedDevices.Add(list, Location, this.BaseData.BBMDIPAddressData.Type != 0 ? this.BaseData.BBMDIPAddressData.Device : null);
            UsedDevices.Add(list, Location, this.BaseData.BBMDHostNameData.Type != 0 ? this.BaseData.BBMDHostNameData.Device : null);
            IEnumerable<object> objects = new object[] { this.DeviceData, this.NetworkPortData }
                .Concat(this.AnalogInputs).Concat(this.AnalogOutputs).Concat(this.AnalogValues)
                .Concat(this.BinaryInputs).Concat(this.BinaryOutputs).Concat(this.BinaryValues)
                .Concat(this.MultiStateInputs).Concat(this.MultiStateOutputs).Concat(this.MultiStateValues);
            foreach (object data in objects)
            {
                UsedDevices.AddDeviceProperties(list, Location, data);
            }

            return list;
        }
    }
}

namespace WLRNV4CommonDialog.EIP.Interface
{
    using System.Collections.Generic;
    using WindLDR.Globals.Structures;

    public partial interface IEtherNetIPDataTable
    {
        List<UsedDeviceAddress> GetUsedDeviceAddress();
    }
}

namespace WLRNV4CommonDialog.EIP.DataClasses
{
    using System.Collections.Generic;
    using System.Linq;
    using WindLDR.Globals.Structures;

    public partial class EtherNetIPDataTable
    {
        private const string Location = "EtherNet/IP";

        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
            foreach (EtherNetIPConnection connection in this.ScanList.SelectMany(s => s.ConList))
            {
                UsedDevices.Add(list, Location, connection.ControlRegister);
                foreach (EtherNetIPDevice device in connection.DeviceListIN.Concat(connection.DeviceListOUT))
                {
                    UsedDevices.Add(list, Location, device.Device);
                }
            }

            foreach (EtherNetIPDevice device in this.ConnectionPoints.SelectMany(p => p.DeviceList))
            {
                UsedDevices.Add(list, Location, device.Device);
            }

            return list;
        }
    }
}

namespace WLRNV4CommonDialog.MQTT.Interface
{
    using System.Collections.Generic;
    using WindLDR.Globals.Structures;

    public partial interface IMQTTTable
    {
        List<UsedDeviceAddress> GetUsedDeviceAddress();
    }
}

namespace WLRNV4CommonDialog.MQTT.DataClasses
{
    using System.Collections.Generic;
    using System.Linq;
    using WindLDR.Globals.Structures;

    public partial class MQTTTable
    {
        private const string Location = "MQTT";

        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
            UsedDevices.AddDeviceProperties(list, Location, this.BasicSettings);
            UsedDevices.AddDeviceProperties(list, Location, this.PublishList);
            foreach (MQTTPublishItem item in this.PublishList.PublishItems)
            {
                UsedDevices.AddDeviceProperties(list, Location, item);
                UsedDevices.Add(list, Location, item.TopicData.Device);
                this.AddPayload(list, item.PayloadData);
            }

            foreach (MQTTSubscribeItem item in this.SubscribeList.SubscribeItems)
            {
                UsedDevices.AddDeviceProperties(list, Location, item);
                UsedDevices.Add(list, Location, item.TopicData.Device);
                this.AddPayload(list, item.PayloadData);
            }

            foreach (MQTTDeviceTagSettingItem item in this.DeviceTagSettings.DeviceTagSettingItems)
            {
                UsedDevices.Add(list, Location, item.OnlineControl);
                UsedDevices.Add(list, Location, item.Status);
                UsedDevices.Add(list, Location, item.DeviceData.Device);
                foreach (MQTTMetricItem metric in item.MetricsData.PayloadItems.OfType<MQTTMetricItem>())
                {
                    UsedDevices.Add(list, Location, metric.ItemValue.FixedDeviceData);
                }
            }

            return list;
        }

        private void AddPayload(List<UsedDeviceAddress> list, MQTTPayloadData payload)
        {
            foreach (MQTTPayloadItem item in payload.PayloadItems)
            {
                UsedDevices.Add(list, Location, item.FixedValueOrDevice);
            }
        }
    }
}
