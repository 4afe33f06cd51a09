// Stand-in for the BACnet/IP settings table of the shared dialog library (namespaces
// WLRNV4CommonDialog.BACNet.Interface, .BACNet.DataClasses, .BACNet.Dialog, .BACNet.CommDelegate,
// .BACNet.Serialization): the table's base settings and objects, its copy, its storage (see TableCodec.cs),
// the settings dialog and the link to the tag provider and ladder.
namespace WLRNV4CommonDialog.BACNet.Interface
{
    using System.Collections.Generic;

    /// <summary>
    /// The BACnet/IP settings of a project.
    /// </summary>
    public partial interface IBACnetIPDataTable
    {
        /// <summary>
        /// Download data made by GenerateBinaryCodes.
        /// </summary>
        List<byte> BACnetIPDataTableBinaryData { get; }

        void ClearAllBACnetIPDataTable();

        IBACnetIPDataTable Clone();

        void GenerateBinaryCodes();

        /// <summary>
        /// Fills the table from download data; ladder is the program the data belongs to.
        /// </summary>
        void ReadFromBinaryCodes(byte[] data, object ladder, int offset);
    }
}

namespace WLRNV4CommonDialog.BACNet.DataClasses
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using WLRNV4CommonDialog.BACNet.Interface;

    /// <summary>
    /// A setting that is a fixed value (Type 0) or read from a device (other Type).
    /// </summary>
    public class BACnetIPFixedValueDeviceData
    {
        public int Type { get; set; }

        public string FixedValue { get; set; } = string.Empty;

        public string Device { get; set; } = string.Empty;
    }

    /// <summary>
    /// The base settings of BACnet/IP: device ID, port, network number, BBMD and foreign device, COV.
    /// </summary>
    public class BACnetIPBaseData
    {
        public int ProtocolRevision { get; set; }

        public int DeviceIDType { get; set; }

        public uint DeviceIDValue { get; set; }

        public string DeviceIDDataRegister { get; set; } = string.Empty;

        public uint PortNoType { get; set; }

        public uint PortNoValue { get; set; }

        public string PortNoDataRegister { get; set; } = string.Empty;

        public uint NetworkNumberType { get; set; }

        public uint NetworkNumberValue { get; set; }

        public string NetworkNumberDataRegister { get; set; } = string.Empty;

        public bool UseBACnetFunctionStartFlag { get; set; }

        public bool UsePassword { get; set; }

        public string Password { get; set; } = string.Empty;

        public bool EnableTimeSync { get; set; }

        public int UnsubscribedCOVFreqType { get; set; }

        public uint UnsubscribedCOVFreq { get; set; }

        public string UnsubscribedCOVFreqDevice { get; set; } = string.Empty;

        public bool EnableForeignDevice { get; set; }

        public EnumFixedValueDeviceDataTypes BBMDSettingType { get; set; }

        public BACnetIPFixedValueDeviceData BBMDIPAddressData { get; set; } = new BACnetIPFixedValueDeviceData();

        public BACnetIPFixedValueDeviceData BBMDHostNameData { get; set; } = new BACnetIPFixedValueDeviceData();

        public uint BBMDPortNoType { get; set; }

        public uint BBMDPortNoValue { get; set; }

        public string BBMDPortNoDevice { get; set; } = string.Empty;

        public uint LifetimeType { get; set; }

        public uint LifetimeForFD { get; set; }

        public string LifetimeDevice { get; set; } = string.Empty;

        public string RegTriggerDevice { get; set; } = string.Empty;
    }

    /// <summary>
    /// The BACnet/IP settings of a project: base settings, device and network port objects, and the
    /// lists of analog, binary and multi-state objects.
    /// </summary>
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        private const int HeaderSize = 24;

        public BACnetIPBaseData BaseData { get; set; } = new BACnetIPBaseData();

        public BACnetIPDeviceData DeviceData { get; set; } = new BACnetIPDeviceData();

        public BACnetIPNetworkPortData NetworkPortData { get; set; } = new BACnetIPNetworkPortData();

        public List<BACnetIPAnalogInputData> AnalogInputs { get; set; } = new List<BACnetIPAnalogInputData>();

        public List<BACnetIPAnalogOutputData> AnalogOutputs { get; set; } = new List<BACnetIPAnalogOutputData>();

        public List<BACnetIPAnalogValueData> AnalogValues { get; set; } = new List<BACnetIPAnalogValueData>();

        public List<BACnetIPBinaryInputData> BinaryInputs { get; set; } = new List<BACnetIPBinaryInputData>();

        public List<BACnetIPBinaryOutputData> BinaryOutputs { get; set; } = new List<BACnetIPBinaryOutputData>();

        public List<BACnetIPBinaryValueData> BinaryValues { get; set; } = new List<BACnetIPBinaryValueData>();

        public List<BACnetIPMultiStateInputData> MultiStateInputs { get; set; } = new List<BACnetIPMultiStateInputData>();

        public List<BACnetIPMultiStateOutputData> MultiStateOutputs { get; set; } = new List<BACnetIPMultiStateOutputData>();

        public List<BACnetIPMultiStateValueData> MultiStateValues { get; set; } = new List<BACnetIPMultiStateValueData>();

        [XmlIgnore]
        public List<byte> BACnetIPDataTableBinaryData { get; private set; } = new List<byte>();

        public BACnetIPBaseData GetBacnetIPBaseData() { return this.BaseData; }

        public void SetBacnetIPBaseData(BACnetIPBaseData data) { this.BaseData = data; }

        public BACnetIPDeviceData GetBACnetIPDeviceData() { return this.DeviceData; }

        public void SetBACnetIPDeviceData(BACnetIPDeviceData data) { this.DeviceData = data; }

        public BACnetIPNetworkPortData GetBACnetIPNetworkPortData() { return this.NetworkPortData; }

        public void SetBACnetIPNetworkPortData(BACnetIPNetworkPortData data) { this.NetworkPortData = data; }

        public List<BACnetIPAnalogInputData> GetBACnetIPAnalogInputDataList() { return this.AnalogInputs; }

        public void SetBACnetIPAnalogInputDataList(List<BACnetIPAnalogInputData> list) { this.AnalogInputs = list; }

        public int GetBACnetIPAnalogInputDataCount() { return this.AnalogInputs.Count; }

        public BACnetIPAnalogInputData GetBACnetIPAnalogInputData(int index) { return this.AnalogInputs[index]; }

        public List<BACnetIPAnalogOutputData> GetBACnetIPAnalogOutputDataList() { return this.AnalogOutputs; }

        public void SetBACnetIPAnalogOutputDataList(List<BACnetIPAnalogOutputData> list) { this.AnalogOutputs = list; }

        public int GetBACnetIPAnalogOutputDataCount() { return this.AnalogOutputs.Count; }

        public BACnetIPAnalogOutputData GetBACnetIPAnalogOutputData(int index) { return this.AnalogOutputs[index]; }

        public List<BACnetIPAnalogValueData> GetBACnetIPAnalogValueDataList() { return this.AnalogValues; }

        public void SetBACnetIPAnalogValueDataList(List<BACnetIPAnalogValueData> list) { this.AnalogValues = list; }

        public int GetBACnetIPAnalogValueDataCount() { return this.AnalogValues.Count; }

        public BACnetIPAnalogValueData GetBACnetIPAnalogValueData(int index) { return this.AnalogValues[index]; }

        public List<BACnetIPBinaryInputData> GetBACnetIPBinaryInputDataList() { return this.BinaryInputs; }

        public void SetBACnetIPBinaryInputDataList(List<BACnetIPBinaryInputData> list) { this.BinaryInputs = list; }

        public int GetBACnetIPBinaryInputDataCount() { return this.BinaryInputs.Count; }

        public BACnetIPBinaryInputData GetBACnetIPBinaryInputData(int index) { return this.BinaryInputs[index]; }

        public List<BACnetIPBinaryOutputData> GetBACnetIPBinaryOutputDataList() { return this.BinaryOutputs; }

        public void SetBACnetIPBinaryOutputDataList(List<BACnetIPBinaryOutputData> list) { this.BinaryOutputs = list; }

        public int GetBACnetIPBinaryOutputDataCount() { return this.BinaryOutputs.Count; }

        public BACnetIPBinaryOutputData GetBACnetIPBinaryOutputData(int index) { return this.BinaryOutputs[index]; }

        public List<BACnetIPBinaryValueData> GetBACnetIPBinaryValueDataList() { return this.BinaryValues; }

        public void SetBACnetIPBinaryValueDataList(List<BACnetIPBinaryValueData> list) { this.BinaryValues = list; }

        public int GetBACnetIPBinaryValueDataCount() { return this.BinaryValues.Count; }

        public BACnetIPBinaryValueData GetBACnetIPBinaryValueData(int index) { return this.BinaryValues[index]; }

        public List<BACnetIPMultiStateInputData> GetBACnetIPMultiStateInputDataList() { return this.MultiStateInputs; }

        public void SetBACnetIPMultiStateInputDataList(List<BACnetIPMultiStateInputData> list) { this.MultiStateInputs = list; }

        public int GetBACnetIPMultiStateInputDataCount() { return this.MultiStateInputs.Count; }

        public BACnetIPMultiStateInputData GetBACnetIPMultiStateInputData(int index) { return this.MultiStateInputs[index]; }

        public List<BACnetIPMultiStateOutputData> GetBACnetIPMultiStateOutputDataList() { return this.MultiStateOutputs; }

        public void SetBACnetIPMultiStateOutputDataList(List<BACnetIPMultiStateOutputData> list) { this.MultiStateOutputs = list; }

        public int GetBACnetIPMultiStateOutputDataCount() { return this.MultiStateOutputs.Count; }

        public BACnetIPMultiStateOutputData GetBACnetIPMultiStateOutputData(int index) { return this.MultiStateOutputs[index]; }

        public List<BACnetIPMultiStateValueData> GetBACnetIPMultiStateValueDataList() { return this.MultiStateValues; }

        public void SetBACnetIPMultiStateValueDataList(List<BACnetIPMultiStateValueData> list) { this.MultiStateValues = list; }

        public int GetBACnetIPMultiStateValueDataCount() { return this.MultiStateValues.Count; }

        public BACnetIPMultiStateValueData GetBACnetIPMultiStateValueData(int index) { return this.MultiStateValues[index]; }

        /// <summary>
        /// Back to a new table's settings, with no objects.
        /// </summary>
        public void ClearAllBACnetIPDataTable()
        {
            BACnetIPDataTable empty = new BACnetIPDataTable();
            this.CopyFrom(empty);
        }

        public IBACnetIPDataTable Clone()
        {
            return TableCodec.Copy(this);
        }

        public void GenerateBinaryCodes()
        {
            this.BACnetIPDataTableBinaryData = TableCodec.ToBinary(this, HeaderSize);
        }

        public void ReadFromBinaryCodes(byte[] data, object ladder, int offset)
        {
            byte[] part = new byte[data.Length - offset];
            System.Array.Copy(data, offset, part, 0, part.Length);
            this.CopyFrom(TableCodec.FromBinary<BACnetIPDataTable>(part, HeaderSize));
        }

        private void CopyFrom(BACnetIPDataTable other)
        {
            this.BaseData = other.BaseData;
            this.DeviceData = other.DeviceData;
            this.NetworkPortData = other.NetworkPortData;
            this.AnalogInputs = other.AnalogInputs;
            this.AnalogOutputs = other.AnalogOutputs;
            this.AnalogValues = other.AnalogValues;
            this.BinaryInputs = other.BinaryInputs;
            this.BinaryOutputs = other.BinaryOutputs;
            this.BinaryValues = other.BinaryValues;
            this.MultiStateInputs = other.MultiStateInputs;
            this.MultiStateOutputs = other.MultiStateOutputs;
            this.MultiStateValues = other.MultiStateValues;
        }
    }
}

namespace WLRNV4CommonDialog.BACNet.Serialization
{
    using System.IO;
    using WLRNV4CommonDialog.BACNet.DataClasses;
    using WLRNV4CommonDialog.BACNet.Interface;

    /// <summary>
    /// Stores the BACnet/IP table in the project file.
    /// </summary>
    public class BACnetIPDataTableSerializerSerializer
    {
        public void WriteBACnetIPDataTable(IBACnetIPDataTable table, Stream stream)
        {
            TableCodec.Write((BACnetIPDataTable)table, stream);
        }

        /// <summary>
        /// The table stored at the stream's position; null when there is none.
        /// </summary>
        public IBACnetIPDataTable ReadBACnetIPDataTable(Stream stream, object ladder, int fileVersion)
        {
            return TableCodec.Read<BACnetIPDataTable>(stream);
        }
    }
}

namespace WLRNV4CommonDialog.BACNet.CommDelegate
{
    /// <summary>
    /// Holds the tag provider and the ladder that the BACnet dialogs look devices up in.
    /// </summary>
    public class CommonDelegateBACnet
    {
        private static readonly CommonDelegateBACnet instance = new CommonDelegateBACnet();

        public static CommonDelegateBACnet Instance
        {
            get { return instance; }
        }

        public object TagProvider { get; private set; }

        public object Ladder { get; private set; }

        public void InitializeBACNetTagAndLadder(object tagProvider, object ladder)
        {
            this.TagProvider = tagProvider;
            this.Ladder = ladder;
        }
    }
}

namespace WLRNV4CommonDialog.BACNet.Dialog
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using WLRNV4CommonDialog.BACNet.DataClasses;

    /// <summary>
    /// Edits the BACnet/IP base settings and the device and network port objects in a property grid;
    /// the object lists and the controller's network settings are shown and handed back as given.
    /// </summary>
    public class BACnetIPSettingDialog : Form
    {
        private readonly TabControl tabs = new TabControl();
        private readonly PropertyGrid baseGrid = new PropertyGrid();
        private readonly PropertyGrid deviceGrid = new PropertyGrid();
        private readonly PropertyGrid portGrid = new PropertyGrid();
        private BACnetIPBaseData baseData = new BACnetIPBaseData();
        private BACnetIPDeviceData deviceData = new BACnetIPDeviceData();
        private BACnetIPNetworkPortData portData = new BACnetIPNetworkPortData();

        public BACnetIPSettingDialog()
        {
            this.Text = "BACnet/IP";
            this.Size = new Size(560, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(370, 450) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(455, 450) };
            this.tabs.SetBounds(8, 8, 528, 432);
            this.tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.AddPage("Base", this.baseGrid);
            this.AddPage("Device", this.deviceGrid);
            this.AddPage("Network Port", this.portGrid);
            this.Controls.AddRange(new Control[] { this.tabs, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        public BACnetIPBaseData BACnetIPBaseData
        {
            get { return this.baseData; }
            set { this.baseData = value; this.baseGrid.SelectedObject = value; }
        }

        public BACnetIPDeviceData BACnetIPDeviceData
        {
            get { return this.deviceData; }
            set { this.deviceData = value; this.deviceGrid.SelectedObject = value; }
        }

        public BACnetIPNetworkPortData BACnetIPIPNetworkPortData
        {
            get { return this.portData; }
            set { this.portData = value; this.portGrid.SelectedObject = value; }
        }

        public List<BACnetIPAnalogInputData> BACnetIPAnalogInputDataList { get; set; }

        public List<BACnetIPAnalogOutputData> BACnetIPAnalogOutputDataList { get; set; }

        public List<BACnetIPAnalogValueData> BACnetIPAnalogValueDataList { get; set; }

        public List<BACnetIPBinaryInputData> BACnetIPBinaryInputDataList { get; set; }

        public List<BACnetIPBinaryOutputData> BACnetIPBinaryOutputDataList { get; set; }

        public List<BACnetIPBinaryValueData> BACnetIPBinaryValueDataList { get; set; }

        public List<BACnetIPMultiStateInputData> BACnetIPMultiStateInputDataList { get; set; }

        public List<BACnetIPMultiStateOutputData> BACnetIPMultiStateOutputDataList { get; set; }

        public List<BACnetIPMultiStateValueData> BACnetIPMultiStateValueDataList { get; set; }

        /// <summary>
        /// 1: the controller's IP address comes from DHCP; 0: fixed.
        /// </summary>
        public ushort FASIPType { get; set; }

        public string FASIPAddress { get; set; } = string.Empty;

        public string FASSubnetmask { get; set; } = string.Empty;

        public string FASDefaultGateway { get; set; } = string.Empty;

        /// <summary>
        /// 1: the DNS server comes from DHCP; 0: fixed.
        /// </summary>
        public ushort FASDNSType { get; set; }

        public string FASDNSIPAddress { get; set; } = string.Empty;

        private void AddPage(string title, PropertyGrid grid)
        {
            TabPage page = new TabPage(title);
            grid.Dock = DockStyle.Fill;
            page.Controls.Add(grid);
            this.tabs.TabPages.Add(page);
        }
    }
}
