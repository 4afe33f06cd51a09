using System;
using System.Collections.Generic;
using System.Data;
using Common.Defines;
using Common.Multilang;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    /// <summary>
    /// Address numbering of one device type. Outside base 16 an address number is kept as its
    /// digits read as a decimal number ("I17" is 17); in base 16 it is the number itself. Octal
    /// devices count their last digit from 0 to 7 and the digits before it in tens (I7, I10 ...
    /// I17, I20; M7997 is the 6398th address). Steps through the device ranges, checks addresses and fills the device table
    /// of the current section.
    /// </summary>
    public class Grad
    {
        public int CurrentSection;

        public IDeviceProperty DevProp;

        public Grad(IDeviceProperty devProp)
        {
            this.DevProp = devProp;
        }

        protected int Base
        {
            get
            {
                int gradual = DevProp == null ? 10 : DevProp.GetGradual();
                return gradual == 8 || gradual == 16 ? gradual : 10;
            }
        }

        /// <summary>
        /// The counting value of an address number.
        /// </summary>
        protected ulong ToValue(ulong number)
        {
            if (Base == 16)
            {
                return number;
            }
            return Base == 8 ? number / 10 * 8 + number % 10 : number;
        }

        /// <summary>
        /// The address number of a counting value.
        /// </summary>
        protected ulong FromValue(ulong value)
        {
            if (Base == 16)
            {
                return value;
            }
            return Base == 8 ? value / 8 * 10 + value % 8 : value;
        }

        /// <summary>
        /// Moves counter to the next address of the device ranges; at the last address it stays.
        /// </summary>
        public virtual void Inc(ref uint counter, IDeviceProperty devProp)
        {
            this.DevProp = devProp;
            ulong next = ToValue(counter) + 1;
            ulong? best = null;
            foreach (TCE.ICore.Data.DeviceRange range in devProp.DeviceRanges)
            {
                ulong min = ToValue(range.Min), max = ToValue(range.Max);
                ulong candidate = next < min ? min : next;
                if (candidate <= max && (best == null || candidate < best))
                {
                    best = candidate;
                }
            }
            if (best != null)
            {
                counter = (uint)FromValue(best.Value);
            }
        }

        /// <summary>
        /// Moves counter to the previous address of the device ranges; at the first address it stays.
        /// </summary>
        public virtual void Dec(ref uint counter, IDeviceProperty devProp)
        {
            this.DevProp = devProp;
            ulong current = ToValue(counter);
            if (current == 0)
            {
                return;
            }
            ulong previous = current - 1;
            ulong? best = null;
            foreach (TCE.ICore.Data.DeviceRange range in devProp.DeviceRanges)
            {
                ulong min = ToValue(range.Min), max = ToValue(range.Max);
                ulong candidate = previous > max ? max : previous;
                if (candidate >= min && (best == null || candidate > best))
                {
                    best = candidate;
                }
            }
            if (best != null)
            {
                counter = (uint)FromValue(best.Value);
            }
        }

        /// <summary>
        /// Whether num lies in [min, max]. Outside base 16 the three are the address digits read as
        /// hexadecimal, so each digit of num must be a decimal digit, and for an octal device the
        /// last one must be below 8.
        /// </summary>
        public virtual bool ValidateDeviceAddress(ulong num, ulong min, ulong max)
        {
            if (num < min || num > max)
            {
                return false;
            }
            if (Base != 16)
            {
                if (Base == 8 && (num & 0xF) >= 8)
                {
                    return false;
                }
                for (ulong rest = num; rest != 0; rest >>= 4)
                {
                    if ((rest & 0xF) >= 10)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The address text of an address number: symbol, separator and the number padded with
        /// zeros to the device's digits.
        /// </summary>
        public string FormatAddress(ulong number)
        {
            string digits = Base == 16 ? string.Format("{0:X}", number) : number.ToString();
            return DevProp.Symbol + DevProp.Seprator + digits.PadLeft((int)DevProp.Digit, '0');
        }

        /// <summary>
        /// Fills table with one row per address of the current section (all ranges when the device
        /// has no sections), with the tag, comment and use count of the devices known, and keeps a
        /// copy in dataSet under the device's display text. True when rows were made.
        /// </summary>
        public virtual bool PopulateData(DataSet dataSet, DataTable table, Dictionary<string, IDevice_CrossREF> devices)
        {
            List<KeyValuePair<ulong, ulong>> spans = new List<KeyValuePair<ulong, ulong>>();
            if (DevProp.Sections.Count > CurrentSection && CurrentSection >= 0)
            {
                spans.Add(new KeyValuePair<ulong, ulong>(ToValue(DevProp.Sections[CurrentSection].Min), ToValue(DevProp.Sections[CurrentSection].Max)));
            }
            else
            {
                foreach (TCE.ICore.Data.DeviceRange range in DevProp.DeviceRanges)
                {
                    spans.Add(new KeyValuePair<ulong, ulong>(ToValue(range.Min), ToValue(range.Max)));
                }
            }
            table.BeginLoadData();
            foreach (KeyValuePair<ulong, ulong> span in spans)
            {
                for (ulong value = span.Key; value <= span.Value; value++)
                {
                    ulong number = FromValue(value);
                    string address = FormatAddress(number);
                    string key = address.Replace(" ", "");
                    IDevice_CrossREF device;
                    devices.TryGetValue(key, out device);
                    DataRow row = table.NewRow();
                    row[(int)enumDeviceTableColumn.BIT] = DevProp.IsBit ? GridIconsState.BIT : GridIconsState.NO_BIT;
                    row[(int)enumDeviceTableColumn.OPERAND_TYPE] = DevProp.DisplayText;
                    row[(int)enumDeviceTableColumn.ALLOCATION_NO] = address;
                    row[(int)enumDeviceTableColumn.TAG_NAME] = device == null ? string.Empty : device.Tag;
                    row[(int)enumDeviceTableColumn.COMMENT] = device == null ? string.Empty : device.Comment;
                    row[(int)enumDeviceTableColumn.USED] = device == null ? 0 : device.CrossRefList.Count;
                    row[(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_SORT] = number;
                    row[(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_REPLACE] = key;
                    row[(int)enumDeviceTableColumn.USED_COLOR] = device == null ? 0 : (int)device.ColorCode;
                    table.Rows.Add(row);
                    if (value == ulong.MaxValue)
                    {
                        break;
                    }
                }
            }
            table.EndLoadData();
            table.AcceptChanges();
            KeepCopy(dataSet, table, DevProp.DisplayText);
            return table.Rows.Count > 0;
        }

        /// <summary>
        /// Puts a copy of table into dataSet under name, in place of an older one.
        /// </summary>
        protected static void KeepCopy(DataSet dataSet, DataTable table, string name)
        {
            if (dataSet == null || string.IsNullOrEmpty(name))
            {
                return;
            }
            if (dataSet.Tables.Contains(name))
            {
                dataSet.Tables.Remove(name);
            }
            DataTable copy = table.Copy();
            copy.TableName = name;
            dataSet.Tables.Add(copy);
        }
    }

    /// <summary>
    /// The rows of tag names that have no device address yet, plus one blank row to type a new one.
    /// </summary>
    public class DummyGradual : Grad
    {
        public DummyGradual(IDeviceProperty devProp)
            : base(devProp)
        {
        }

        public override bool PopulateData(DataSet dataSet, DataTable table, Dictionary<string, IDevice_CrossREF> devices)
        {
            string unallocated = ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME");
            int sequence = 0;
            table.BeginLoadData();
            foreach (IDevice_CrossREF device in devices.Values)
            {
                if (string.IsNullOrEmpty(device.AllocationNo) && !string.IsNullOrEmpty(device.Tag))
                {
                    table.Rows.Add(NewRow(table, unallocated, ++sequence, device.Key, device.Tag, device.Comment, device.CrossRefList.Count));
                }
            }
            table.Rows.Add(NewRow(table, unallocated, ++sequence, string.Empty, string.Empty, string.Empty, 0));
            table.EndLoadData();
            table.AcceptChanges();
            KeepCopy(dataSet, table, unallocated);
            return true;
        }

        private static DataRow NewRow(DataTable table, string operandType, int sequence, string key, string tag, string comment, int used)
        {
            DataRow row = table.NewRow();
            row[(int)enumDeviceTableColumn.BIT] = GridIconsState.NO_BIT;
            row[(int)enumDeviceTableColumn.OPERAND_TYPE] = operandType;
            row[(int)enumDeviceTableColumn.ALLOCATION_NO] = string.Empty;
            row[(int)enumDeviceTableColumn.TAG_NAME] = tag;
            row[(int)enumDeviceTableColumn.COMMENT] = comment;
            row[(int)enumDeviceTableColumn.USED] = used;
            row[(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_SORT] = sequence;
            row[(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_REPLACE] = key;
            row[(int)enumDeviceTableColumn.USED_COLOR] = 0;
            return row;
        }
    }

    /// <summary>
    /// Gives the numbering for a device type: the unallocated-tag list for "UnAllocatedTag",
    /// else the numbering of its base.
    /// </summary>
    public static class GradualFactory
    {
        public static Grad GetGradual(IDeviceProperty devProp)
        {
            if (devProp != null && devProp.Gradual == "UnAllocatedTag")
            {
                return new DummyGradual(devProp);
            }
            return new Grad(devProp);
        }
    }
}
