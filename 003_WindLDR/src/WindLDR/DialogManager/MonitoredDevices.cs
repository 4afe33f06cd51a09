using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The devices a monitor dialog shows, each in the monitor's (or simulation's) read list while
    /// it is shown: a word device as a word, a bit device as a bit.
    /// </summary>
    public class MonitoredDevices
    {
        private readonly IMonitorSimulationManager manager;
        private readonly MonitorOperand[] devices;

        public MonitoredDevices(IMonitorSimulationManager manager, int count)
        {
            this.manager = manager;
            devices = new MonitorOperand[count];
        }

        public MonitorOperand this[int index]
        {
            get { return devices[index]; }
        }

        /// <summary>
        /// Monitors the device (an address or tag) in the slot in place of the one there; false
        /// when it is no device of the controller. Null empties the slot.
        /// </summary>
        public bool Set(int index, string deviceOrTag)
        {
            string device = deviceOrTag == null ? null : manager.GetMonitorOperandString(deviceOrTag.Trim());
            if (deviceOrTag != null && device == null)
            {
                return false;
            }
            if (devices[index] != null && device == devices[index].OperandString)
            {
                return true;
            }
            if (devices[index] != null)
            {
                manager.RemoveFromReadMonitorList(new List<IMonitorOperand> { devices[index] }, false);
            }
            devices[index] = device == null ? null : new MonitorOperand(device);
            if (device != null)
            {
                devices[index].MonitorType = char.IsLower(device[0]) ? MonitorTypes.CurrentValue : devices[index].IsBitTypeOperand() ? MonitorTypes.Bit : MonitorTypes.Word;
                manager.AddToReadMonitorList(new List<IMonitorOperand> { devices[index] }, false);
            }
            return true;
        }

        /// <summary>
        /// The value read last for the slot's device: a word in decimal as the monitor shows it, a
        /// bit as 0 or 1.
        /// </summary>
        public string Value(int index)
        {
            MonitorOperand device = devices[index];
            long current = device == null ? -1 : manager.ReadOperandCurrentValue(new IMonitorOperand[] { device })[0];
            if (current < 0)
            {
                return string.Empty;
            }
            // The monitor reads a bit device's value moved down to bit 0.
            return device.MonitorType == MonitorTypes.Bit ? (current & 1).ToString() : manager.GetMonitorValueToDisplay((uint)current, (int)EnumMonitorDataType.DECW, device.OperandString);
        }

        /// <summary>
        /// Takes all devices out of the read list.
        /// </summary>
        public void Clear()
        {
            for (int index = 0; index < devices.Length; index++)
            {
                Set(index, null);
            }
        }
    }
}
