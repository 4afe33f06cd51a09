// Stand-in for the EtherNet/IP part of the shared dialog library (namespaces WLRNV4CommonDialog.EIP.Interface
// and .EIP.DataClasses): the scanner settings table (base settings, adapters to scan with their connections,
// connection points), its copy and its download and comment data (see TableCodec.cs for the layout).
// Enum values where the code casts to int follow the CIP encoding (timeout multiplier 0 = RPI x 4).
namespace WLRNV4CommonDialog.EIP.Interface
{
    using System.Collections.Generic;

    /// <summary>
    /// The EtherNet/IP settings of a project.
    /// </summary>
    public partial interface IEtherNetIPDataTable
    {
        List<byte> EtherNetIPDataTableBinaryData { get; }

        List<byte> EtherNetIPDataTableCommentBinaryData { get; }

        /// <summary>
        /// Bytes of EDS files that go with the comment download (none in this stand-in).
        /// </summary>
        int EDSFilesSize { get; }

        void GenerateBinaryCodes();

        void ReadFromBinaryCodes(byte[] data);

        /// <summary>
        /// Makes the comment data (the adapters' node names); empty when comments are not downloaded.
        /// </summary>
        void GenerateCommentBinaryCodes(bool downloadComments);

        /// <summary>
        /// Takes the node names back from comment data; returns the bytes read.
        /// </summary>
        int ReadCommentFromBinaryCodes(byte[] data, int commentVersion);
    }
}

namespace WLRNV4CommonDialog.EIP.DataClasses
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml.Serialization;
    using WLRNV4CommonDialog.EIP.Interface;

    public enum EtherNetIP_NameType
    {
        EXCLUSIVE_OWNER_TAG = 0,
        EXCLUSIVE_OWNER_ASSEMBLY = 1,
        INPUT_ONLY_TAG = 2,
        INPUT_ONLY_ASSEMBLY = 3,
        LISTEN_ONLY_ASSEMBLY = 4
    }

    public enum EtherNetIP_RealTimeFormat
    {
        Unused = 0,
        RTF_HEARTBEAT = 2,
        RTF_IDLE = 3
    }

    public enum EtherNetIP_CompatibilityCheck
    {
        DISABLE = 0,
        COMPATIBLE = 1
    }

    public enum EtherNetIP_Timeout
    {
        RPI_X_4 = 0,
        RPI_X_8 = 1,
        RPI_X_16 = 2,
        RPI_X_32 = 3,
        RPI_X_64 = 4,
        RPI_X_128 = 5,
        RPI_X_256 = 6,
        RPI_X_512 = 7
    }

    public enum EtherNetIP_COS
    {
        CYCLIC = 0
    }

    public enum EtherNetIP_ConType
    {
        POINT2POINT = 2
    }

    public enum EtherNetIP_AutoConnect
    {
        AUTO_DISABLE = 0
    }

    public enum EtherNetIP_UseTarget
    {
        DISABLE_TARGET = 0
    }

    public enum EtherNetIP_Type
    {
        T_2_O = 1
    }

    /// <summary>
    /// A block of devices: first device and size.
    /// </summary>
    public class EtherNetIPDevice
    {
        public string Device { get; set; } = string.Empty;

        public int Size { get; set; }
    }

    /// <summary>
    /// The base settings of the scanner.
    /// </summary>
    public class EtherNetIPDataBase
    {
        public int AutoConnect { get; set; }

        public int RefleshUpperLimit { get; set; }
    }

    /// <summary>
    /// A connection point this controller offers as an adapter.
    /// </summary>
    public class EtherNetIPConnectionPoint
    {
        public int InstanceNumber { get; set; }

        public bool TagNameUse { get; set; }

        public string TagName { get; set; } = string.Empty;

        public int Type { get; set; }

        public List<EtherNetIPDevice> DeviceList { get; set; } = new List<EtherNetIPDevice>();
    }

    /// <summary>
    /// One connection to an adapter.
    /// </summary>
    public class EtherNetIPConnection
    {
        public EtherNetIP_NameType Name { get; set; }

        public int Timeout { get; set; }

        public int Trigger { get; set; }

        public int COSInhibitTime { get; set; }

        public string ControlRegister { get; set; } = string.Empty;

        public int ConfigInstanceID { get; set; }

        public bool UseConfigration { get; set; }

        public List<byte> ConfigDataArr { get; set; } = new List<byte>();

        public int RpiIN { get; set; }

        public int ConTypeIN { get; set; }

        public string ConPointStrIN { get; set; } = string.Empty;

        public int ConPointValIN { get; set; }

        public EtherNetIP_RealTimeFormat RealTimeFormatIN { get; set; }

        public int DataSizeIN { get; set; }

        public List<EtherNetIPDevice> DeviceListIN { get; set; } = new List<EtherNetIPDevice>();

        public int RpiOUT { get; set; }

        public int ConTypeOUT { get; set; }

        public int ConPointValOUT { get; set; }

        public EtherNetIP_RealTimeFormat RealTimeFormatOUT { get; set; }

        public int DataSizeOUT { get; set; }

        public List<EtherNetIPDevice> DeviceListOUT { get; set; } = new List<EtherNetIPDevice>();
    }

    /// <summary>
    /// An adapter to scan: address, electronic key, EDS file and connections.
    /// </summary>
    public class EtherNetIPScan
    {
        public int UseTarget { get; set; }

        public string NodeName { get; set; } = string.Empty;

        public string IpAddress { get; set; } = string.Empty;

        public EtherNetIP_CompatibilityCheck CompatibleCheck { get; set; }

        public int EleckeyVendorID { get; set; }

        public int EleckeyDeviceType { get; set; }

        public int EleckeyProductCode { get; set; }

        public int EleckeyMajorRevision { get; set; }

        public int EleckeyMinorRevision { get; set; }

        public string EDSFileName { get; set; } = string.Empty;

        public List<EtherNetIPConnection> ConList { get; set; } = new List<EtherNetIPConnection>();
    }

    /// <summary>
    /// The EtherNet/IP settings of a project.
    /// </summary>
    public partial class EtherNetIPDataTable : IEtherNetIPDataTable
    {
        private const int HeaderSize = 8;

        public EtherNetIPDataBase BaseData { get; set; } = new EtherNetIPDataBase();

        public List<EtherNetIPScan> ScanList { get; set; } = new List<EtherNetIPScan>();

        public List<EtherNetIPConnectionPoint> ConnectionPoints { get; set; } = new List<EtherNetIPConnectionPoint>();

        [XmlIgnore]
        public List<byte> EtherNetIPDataTableBinaryData { get; private set; } = new List<byte>();

        [XmlIgnore]
        public List<byte> EtherNetIPDataTableCommentBinaryData { get; private set; } = new List<byte>();

        [XmlIgnore]
        public int EDSFilesSize
        {
            get { return 0; }
        }

        public EtherNetIPDataBase GetEtherNetIPBaseData() { return this.BaseData; }

        public List<EtherNetIPScan> GetEtherNetIPScanListData() { return this.ScanList; }

        public List<EtherNetIPConnectionPoint> GetEtherNetIPConnectionPointListData() { return this.ConnectionPoints; }

        public void GenerateBinaryCodes()
        {
            this.EtherNetIPDataTableBinaryData = TableCodec.ToBinary(this, HeaderSize);
        }

        public void ReadFromBinaryCodes(byte[] data)
        {
            EtherNetIPDataTable read = TableCodec.FromBinary<EtherNetIPDataTable>(data, HeaderSize);
            this.BaseData = read.BaseData;
            this.ScanList = read.ScanList;
            this.ConnectionPoints = read.ConnectionPoints;
        }

        /// <summary>
        /// Comment data: the number of adapters (2 bytes), then each node name as a 2-byte length and
        /// UTF-8 text.
        /// </summary>
        public void GenerateCommentBinaryCodes(bool downloadComments)
        {
            List<byte> data = new List<byte>();
            if (downloadComments)
            {
                data.AddRange(BitConverter.GetBytes((ushort)this.ScanList.Count));
                foreach (EtherNetIPScan scan in this.ScanList)
                {
                    byte[] name = Encoding.UTF8.GetBytes(scan.NodeName ?? string.Empty);
                    data.AddRange(BitConverter.GetBytes((ushort)name.Length));
                    data.AddRange(name);
                }
            }

            this.EtherNetIPDataTableCommentBinaryData = data;
        }

        public int ReadCommentFromBinaryCodes(byte[] data, int commentVersion)
        {
            if (data.Length < 2)
            {
                return 0;
            }

            int count = BitConverter.ToUInt16(data, 0);
            int index = 2;
            for (int i = 0; i < count && index + 2 <= data.Length; i++)
            {
                int length = BitConverter.ToUInt16(data, index);
                string name = Encoding.UTF8.GetString(data, index + 2, Math.Min(length, data.Length - index - 2));
                index += 2 + length;
                if (i < this.ScanList.Count)
                {
                    this.ScanList[i].NodeName = name;
                }
            }

            return index;
        }
    }
}
