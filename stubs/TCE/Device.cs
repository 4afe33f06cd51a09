// Stands in for the tag/comment editor library (TCE): a device (address with tag name and comment),
// its cross references (where a program uses it) and the shared cross-reference table.
using System;
using System.Collections.Generic;
using TCE.ICore.Data;

namespace TCE.ICore.Interfaces
{
    /// <summary>
    /// A device as exchanged with other programs: the same properties as IDevice_CrossREF, with
    /// the plain cross-reference type.
    /// </summary>
    public interface IDevice
    {
        string Key { get; set; }
        string AllocationNo { get; set; }
        string Tag { get; set; }
        string Comment { get; set; }
        string DeviceType { get; set; }
        string DeviceID { get; set; }
        string DeviceAddress { get; set; }
        string PortNo { get; set; }
        string Bit { get; set; }
        string Originator { get; set; }
        string ProgramFileName { get; set; }
        string TagFileName { get; set; }
        uint Type { get; set; }
        uint ColorCode { get; set; }
        int Used { get; set; }
        IDeviceProperty DevProp { get; set; }
        List<TCE.ICore.Data.CrossReference> CrossRefList { get; set; }
    }

    /// <summary>
    /// A device of the cross-reference table with the list of its uses.
    /// </summary>
    public interface IDevice_CrossREF
    {
        string Key { get; set; }
        string AllocationNo { get; set; }
        string Tag { get; set; }
        string Comment { get; set; }
        string DeviceType { get; set; }
        string DeviceID { get; set; }
        string DeviceAddress { get; set; }
        string PortNo { get; set; }
        string Bit { get; set; }
        string Originator { get; set; }
        string ProgramFileName { get; set; }
        string TagFileName { get; set; }
        uint Type { get; set; }
        uint ColorCode { get; set; }
        int Used { get; set; }
        IDeviceProperty DevProp { get; set; }
        List<CrossReference_CrossREF> CrossRefList { get; set; }
    }
}

namespace TCE.ICore.Data
{
    using TCE.ICore.Interfaces;

    /// <summary>
    /// One use of a device in a program: ladder position (program, rung, line, instruction,
    /// operand) or function-block position (program, block, parameter).
    /// </summary>
    [Serializable]
    public class CrossReference
    {
        public uint Type { get; set; }
        public int ProgramID { get; set; }
        public string ProgramName { get; set; } = string.Empty;
        public int Rung { get; set; }
        public int Line { get; set; }
        public string Symbol { get; set; } = string.Empty;
        public string Operand { get; set; } = string.Empty;
        public string DataType { get; set; } = string.Empty;
        public int Rep { get; set; }
        public string Commented { get; set; } = string.Empty;
        public int PointX { get; set; }
        public int PointY { get; set; }
        public string TagFileName { get; set; } = string.Empty;
        public string fbdPrgramName { get; set; } = string.Empty;
        public string blockType { get; set; } = string.Empty;
        public string fbdDeviceAddress { get; set; } = string.Empty;
        public string parameterName { get; set; } = string.Empty;
        public string fbdDataType { get; set; } = string.Empty;

        public override bool Equals(object obj)
        {
            CrossReference other = obj as CrossReference;
            return other != null && other.ProgramID == ProgramID && other.ProgramName == ProgramName && other.Rung == Rung
                && other.Line == Line && other.Symbol == Symbol && other.Operand == Operand && other.Rep == Rep
                && other.PointX == PointX && other.PointY == PointY && other.fbdPrgramName == fbdPrgramName && other.parameterName == parameterName;
        }

        public override int GetHashCode()
        {
            return ProgramID ^ (Rung << 8) ^ (Line << 16) ^ (Operand ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// A use of a device in the cross-reference table.
    /// </summary>
    [Serializable]
    public class CrossReference_CrossREF : CrossReference
    {
    }

    /// <summary>
    /// A device: its address (AllocationNo; Key is the address without spaces), tag name, comment
    /// and the uses listed in CrossRefList.
    /// </summary>
    [Serializable]
    public class Device_CrossREF : IDevice_CrossREF
    {
        private List<CrossReference_CrossREF> crossRefList = new List<CrossReference_CrossREF>();

        public Device_CrossREF()
        {
        }

        public Device_CrossREF(string allocationNo)
        {
            this.AllocationNo = allocationNo;
            this.Key = allocationNo == null ? string.Empty : allocationNo.Replace(" ", "");
        }

        public string Key { get; set; } = string.Empty;
        public string AllocationNo { get; set; } = string.Empty;
        public string Tag { get; set; } = string.Empty;
        public string Comment { get; set; } = string.Empty;
        public string DeviceType { get; set; } = string.Empty;
        public string DeviceID { get; set; } = string.Empty;
        public string DeviceAddress { get; set; } = string.Empty;
        public string PortNo { get; set; } = string.Empty;
        public string Bit { get; set; } = string.Empty;
        public string Originator { get; set; } = string.Empty;
        public string ProgramFileName { get; set; } = string.Empty;
        public string TagFileName { get; set; } = string.Empty;
        public uint Type { get; set; }
        public uint ColorCode { get; set; }
        public int Used { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public IDeviceProperty DevProp { get; set; }

        public List<CrossReference_CrossREF> CrossRefList
        {
            get { return crossRefList; }
            set { crossRefList = value ?? new List<CrossReference_CrossREF>(); }
        }

        /// <summary>
        /// A copy of the device with its own list holding the same uses.
        /// </summary>
        public Device_CrossREF Clone()
        {
            Device_CrossREF copy = (Device_CrossREF)this.MemberwiseClone();
            copy.crossRefList = new List<CrossReference_CrossREF>(this.crossRefList);
            return copy;
        }
    }

    /// <summary>
    /// A device as exchanged with other programs.
    /// </summary>
    [Serializable]
    public partial class Device : IDevice
    {
        private List<CrossReference> crossRefList = new List<CrossReference>();

        public Device()
        {
        }

        public Device(string allocationNo, string tag, string comment)
        {
            this.AllocationNo = allocationNo;
            this.Key = allocationNo == null ? string.Empty : allocationNo.Replace(" ", "");
            this.Tag = tag;
            this.Comment = comment;
        }

        public string Key { get; set; } = string.Empty;
        public string AllocationNo { get; set; } = string.Empty;
        public string Tag { get; set; } = string.Empty;
        public string Comment { get; set; } = string.Empty;
        public string DeviceType { get; set; } = string.Empty;
        public string DeviceID { get; set; } = string.Empty;
        public string DeviceAddress { get; set; } = string.Empty;
        public string PortNo { get; set; } = string.Empty;
        public string Bit { get; set; } = string.Empty;
        public string Originator { get; set; } = string.Empty;
        public string ProgramFileName { get; set; } = string.Empty;
        public string TagFileName { get; set; } = string.Empty;
        public uint Type { get; set; }
        public uint ColorCode { get; set; }
        public int Used { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public IDeviceProperty DevProp { get; set; }

        public List<CrossReference> CrossRefList
        {
            get { return crossRefList; }
            set { crossRefList = value ?? new List<CrossReference>(); }
        }
    }

    /// <summary>
    /// One device of a binary cross-reference file: its address, use count and uses.
    /// </summary>
    [Serializable]
    public class DeviceInfoV2
    {
        public string symbolName = string.Empty;
        public int usedCount;
        public List<CrossReferenceDataV2> lstCrossReferenceData = new List<CrossReferenceDataV2>();
    }

    /// <summary>
    /// One use of a device in a binary cross-reference file.
    /// </summary>
    [Serializable]
    public class CrossReferenceDataV2
    {
        public int programID;
        public string programName = string.Empty;
        public int rungNo;
        public int lineNo;
        public string instName = string.Empty;
        public string operandValue = string.Empty;
        public string dataType = string.Empty;
        public int repeatIndex;
        public string commentedValue = string.Empty;
        public int PointX;
        public int PointY;
        public string FBDProgramName = string.Empty;
        public string BlockType = string.Empty;
        public string DeviceAddress = string.Empty;
        public string FBDDataType = string.Empty;
        public string ParameterName = string.Empty;
    }

    /// <summary>
    /// The cross-reference table shared by all documents: devices by Key.
    /// </summary>
    public class CrossREFMaster
    {
        private readonly Dictionary<string, IDevice_CrossREF> devicesCrossREF = new Dictionary<string, IDevice_CrossREF>();
        private readonly List<IDevice_CrossREF> keptDevices = new List<IDevice_CrossREF>();

        public Dictionary<string, IDevice_CrossREF> DevicesCrossREF
        {
            get { return devicesCrossREF; }
        }

        /// <summary>
        /// Remembers the devices that have a tag name or comment, before the table is rebuilt.
        /// </summary>
        public void DevicesCrossREF_KeepTagAndComment()
        {
            keptDevices.Clear();
            foreach (IDevice_CrossREF device in devicesCrossREF.Values)
            {
                if (!string.IsNullOrEmpty(device.Tag) || !string.IsNullOrEmpty(device.Comment))
                {
                    keptDevices.Add(device);
                }
            }
        }

        public void DevicesCrossREF_AllClear()
        {
            devicesCrossREF.Clear();
        }

        /// <summary>
        /// Gives the rebuilt table the remembered tag names and comments; a remembered device that
        /// is no longer used is put back without uses.
        /// </summary>
        public void DevicesCrossREF_RestoreTagAndComment()
        {
            foreach (IDevice_CrossREF kept in keptDevices)
            {
                IDevice_CrossREF device;
                if (devicesCrossREF.TryGetValue(kept.Key, out device))
                {
                    device.Tag = kept.Tag;
                    device.Comment = kept.Comment;
                    if (string.IsNullOrEmpty(device.AllocationNo))
                    {
                        device.AllocationNo = kept.AllocationNo;
                    }
                }
                else
                {
                    kept.CrossRefList.Clear();
                    kept.Used = 0;
                    kept.ColorCode = 0;
                    devicesCrossREF.Add(kept.Key, kept);
                }
            }
            keptDevices.Clear();
        }
    }

    /// <summary>
    /// Holds the one cross-reference table of the program.
    /// </summary>
    public static class CrossReferenceGloabal
    {
        public static readonly CrossREFMaster CrossREFMaster = new CrossREFMaster();
    }

    /// <summary>
    /// Conversions of cross-reference fields; UnsetValueInt marks a number that does not apply
    /// (shown as "-").
    /// </summary>
    public static class CrossReferenceGlobalFunctions
    {
        public const int UnsetValueInt = int.MinValue;
        private const string UnsetText = "-";

        public static int ConvertToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : UnsetValueInt;
        }

        public static string ConvertToString(int value)
        {
            return value == UnsetValueInt ? UnsetText : value.ToString();
        }

        /// <summary>
        /// "X,Y" to its two numbers; text that is no point gives UnsetValueInt twice.
        /// </summary>
        public static void ConvertToPointFromString(string value, out int x, out int y)
        {
            x = UnsetValueInt;
            y = UnsetValueInt;
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            string[] parts = value.Trim('{', '}', '(', ')', ' ').Split(',');
            if (parts.Length == 2)
            {
                x = ConvertToInt(parts[0].Split('=')[parts[0].Split('=').Length - 1].Trim());
                y = ConvertToInt(parts[1].Split('=')[parts[1].Split('=').Length - 1].Trim());
            }
        }

        public static string ConvertToStringFromPoint(int x, int y)
        {
            if (x == UnsetValueInt && y == UnsetValueInt)
            {
                return UnsetText;
            }
            return string.Format("{0},{1}", x, y);
        }
    }
}
