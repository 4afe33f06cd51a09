using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The devices a monitor dialog shows, each in the monitor's (or simulation's) read list while
    /// it is shown: a word device as a word, a bit device as a bit, a timer's or counter's current
    /// value or preset as that value.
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
            // A timer's or counter's current value (TC/CC) is monitored on its lower-case form, its
            // preset (TP/CP) on the upper-case form its bit has too.
            string address = deviceOrTag == null ? null : deviceOrTag.Trim();
            EnumOperandTypes type = address != null && TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref address) == 1
                ? GlobalFunctions.GetTimerCounterType(address) : EnumOperandTypes.Invalid;
            bool preset = type == EnumOperandTypes.TimerPreset || type == EnumOperandTypes.CounterPreset;
            int monitorType = device == null ? 0 : char.IsLower(device[0]) ? MonitorTypes.CurrentValue : preset ? MonitorTypes.PresetValue : new MonitorOperand(device).IsBitTypeOperand() ? MonitorTypes.Bit : MonitorTypes.Word;
            if (devices[index] != null && device == devices[index].OperandString && monitorType == devices[index].MonitorType)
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
                devices[index].MonitorType = monitorType;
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
