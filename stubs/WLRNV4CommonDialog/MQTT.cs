// Stand-in for the MQTT part of the shared dialog library (namespaces WLRNV4CommonDialog.MQTT.Interface,
// .MQTT.DataClasses, .MQTT.Dialog, .Print): the MQTT settings table (broker, publish, subscribe and Sparkplug B
// device tags with their payload items), its checks, copy and download data (see TableCodec.cs), the
// setting panels of the SD memory card dialog and the report helpers. A timestamp payload's data text is
// "zone*4,Format,Unit[,1 = use the common time zone]", as 001 FAS_FC6A_Book.PayloadData reads it.
namespace WLRNV4CommonDialog.MQTT.Interface
{
    using System.Collections.Generic;
    using WLRNV4CommonDialog.MQTT.DataClasses;

    /// <summary>
    /// The MQTT settings of a project.
    /// </summary>
    public partial interface IMQTTTable
    {
        List<byte> MQTTTableBinaryData { get; }

        IMQTTTable Clone();

        void GenerateBinaryCodes();

        void ReadFromBinaryCodes(byte[] data);
    }

    /// <summary>
    /// A settings panel that shows a table.
    /// </summary>
    public interface ISettingInitialize
    {
        void InitializeSettings(MQTTTable table);
    }
}

namespace WLRNV4CommonDialog.MQTT.DataClasses
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Xml.Serialization;
    using WLRNV4CommonDialog.MQTT.Interface;

    /// <summary>
    /// The controller's firmware is too old for the settings; Continue says whether the download may go on.
    /// </summary>
    public class FWVersionErrorException : Exception
    {
        public FWVersionErrorException(string message, bool canContinue)
            : base(message)
        {
            this.Continue = canContinue;
        }

        public bool Continue { get; private set; }
    }

    /// <summary>
    /// An imported certificate or key.
    /// </summary>
    public class MQTTCertificate
    {
        public bool Imported { get; set; }

        /// <summary>
        /// The imported certificates (DER), one or more (a root certificate file may hold several).
        /// </summary>
        public List<byte[]> Certificate { get; set; } = new List<byte[]>();
    }

    /// <summary>
    /// Azure device provisioning service settings.
    /// </summary>
    public class MQTTDPSSetting
    {
        public string Hostname { get; set; } = string.Empty;

        public int PortNumber { get; set; } = 8883;

        public string IDScope { get; set; } = string.Empty;

        public string EnrollmentGroupSymmetricKey { get; set; } = string.Empty;
    }

    /// <summary>
    /// The broker connection settings.
    /// </summary>
    public class MQTTBasicSettings
    {
        public enum BrokerTypes
        {
            GenericMQTT,
            AWSIoTCore,
            AzureIoTHub,
            AzureIoTHubDPS,
            AzureIoTHubConnectionString,
            AzureIoTHub_SAS,
            AzureIoTHub_X509,
            AzureIoTCustom,
            SparkplugB,
            FlexNetwork4,
            OPCUAPublisher,
            OPCUASubscriber,
            OriginalServer,
            Non_AzureIoTHub,
            Non_AzureIoTHubDPS,
            BrokersSeparatDeviceManagementPort,
            BrokerTypeNone,
            BrokerTypeStandardIO,
            BrokerTypeAzureCustom
        }

        public enum ClientIDTypes
        {
            MacAddress,
            FixedValue,
            DataRegister
        }

        public enum GroupTypes
        {
            FixedValue,
            DataRegister
        }

        public enum EdgeNodeTypes
        {
            MacAddress,
            FixedValue,
            DataRegister
        }

        public enum EndpointFormat
        {
            IPAddress,
            Hostname,
            AllocationNumber
        }

        /// <summary>
        /// Results of the setting checks.
        /// </summary>
        public enum ResultCode
        {
            Success,
            Empty,
            InvalidCharacter,
            OutOfRange,
            TooLong
        }

        /// <summary>
        /// Longest client ID, group ID and edge node ID.
        /// </summary>
        private const int MaxIDLength = 64;

        public BrokerTypes BrokerType { get; set; }

        public EndpointFormat Format { get; set; }

        public string Hostname { get; set; } = string.Empty;

        public string IPAddress { get; set; } = string.Empty;

        public int PortNumber { get; set; } = 1883;

        public int KeepAlive { get; set; } = 60;

        public ClientIDTypes ClientIDType { get; set; }

        public string ClientID { get; set; } = string.Empty;

        public bool AuthenticationIsRequired { get; set; }

        public string AccountName { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        public bool UseSecureConnection { get; set; }

        public MQTTCertificate RootCertificate { get; set; } = new MQTTCertificate();

        public MQTTCertificate ClientCertificate { get; set; } = new MQTTCertificate();

        public MQTTCertificate ClientPrivateKey { get; set; } = new MQTTCertificate();

        public MQTTDPSSetting DPSSetting { get; set; } = new MQTTDPSSetting();

        public bool SaveLocationOfBrokerDetails { get; set; }

        public string ConnectionControl { get; set; } = string.Empty;

        public string ConnectionStatus { get; set; } = string.Empty;

        public bool SetPrimaryHost { get; set; }

        public string PrimaryHost { get; set; } = string.Empty;

        public GroupTypes GroupType { get; set; }

        public string GroupID { get; set; } = string.Empty;

        public EdgeNodeTypes EdgeNodeType { get; set; }

        public string EdgeNodeID { get; set; } = string.Empty;

        /// <summary>
        /// All settings back to those of new settings.
        /// </summary>
        public void Clear()
        {
            MQTTBasicSettings fresh = new MQTTBasicSettings();
            foreach (System.Reflection.PropertyInfo property in typeof(MQTTBasicSettings).GetProperties())
            {
                if (property.CanWrite)
                {
                    property.SetValue(this, property.GetValue(fresh));
                }
            }
        }

        /// <summary>
        /// The broker details (end point, IDs, account, certificates) back to those of new settings,
        /// for the given broker type.
        /// </summary>
        public void ClearBrokerDetails(BrokerTypes brokerType)
        {
            this.Clear();
            this.BrokerType = brokerType;
        }

        /// <summary>
        /// Takes host name, device ID and shared access key from an Azure IoT Hub device connection
        /// string ("HostName=…;DeviceId=…;SharedAccessKey=…").
        /// </summary>
        public void SetConnectionString(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals < 0)
                {
                    continue;
                }
                string value = part.Substring(equals + 1);
                switch (part.Substring(0, equals).Trim())
                {
                    case "HostName":
                        this.Hostname = value;
                        break;
                    case "DeviceId":
                        this.ClientID = value;
                        break;
                    case "SharedAccessKey":
                        this.Password = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The Azure IoT Hub device connection string of these settings.
        /// </summary>
        public string GetConnectionString()
        {
            return "HostName=" + this.Hostname + ";DeviceId=" + this.ClientID + ";SharedAccessKey=" + this.Password;
        }

        public static ResultCode ValidateIPAddress(string text)
        {
            IPAddress address;
            return !string.IsNullOrEmpty(text) && text.Split('.').Length == 4 && System.Net.IPAddress.TryParse(text, out address)
                ? ResultCode.Success : ResultCode.InvalidCharacter;
        }

        public static ResultCode ValidatePortNumber(ushort port)
        {
            return port == 0 ? ResultCode.OutOfRange : ResultCode.Success;
        }

        public static ResultCode ValidateKeepAlive(ushort seconds)
        {
            return ResultCode.Success;
        }

        /// <summary>
        /// A host name for the broker type: 1 to 253 characters of a host name.
        /// </summary>
        public static ResultCode ValidateHostName(BrokerTypes brokerType, string hostName)
        {
            if (string.IsNullOrEmpty(hostName))
            {
                return ResultCode.Empty;
            }

            return Functions.CommonGlobalFunctions.IsValidHostNameString(hostName) ? ResultCode.Success : ResultCode.InvalidCharacter;
        }

        /// <summary>
        /// A client ID: a data register address, or up to 64 half-width characters.
        /// </summary>
        public static ResultCode ValidateClientID(ClientIDTypes type, string clientID)
        {
            int errorCode = 0;
            if (string.IsNullOrEmpty(clientID))
            {
                return ResultCode.Empty;
            }

            if (ValidateGroupOrEdgeNode(type, clientID, ref errorCode))
            {
                return ResultCode.Success;
            }

            return errorCode == 2 ? ResultCode.TooLong : ResultCode.InvalidCharacter;
        }

        /// <summary>
        /// A Sparkplug B group or edge node ID: a data register address ("D" and digits), or a fixed
        /// text of up to 64 half-width characters without the characters Sparkplug B reserves
        /// ('+', '/', '#'). errorCode: 1 invalid characters, 2 too long.
        /// </summary>
        public static bool ValidateGroupOrEdgeNode(ClientIDTypes type, string text, ref int errorCode)
        {
            errorCode = 0;
            if (type == ClientIDTypes.DataRegister)
            {
                if (string.IsNullOrEmpty(text) || text[0] != 'D' || text.Length < 2 || !text.Substring(1).All(char.IsDigit))
                {
                    errorCode = 1;
                }
            }
            else if (string.IsNullOrEmpty(text) || !Functions.CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(text, false) || text.IndexOfAny(new[] { '+', '/', '#' }) >= 0)
            {
                errorCode = 1;
            }
            else if (text.Length > MaxIDLength)
            {
                errorCode = 2;
            }

            return errorCode == 0;
        }
    }

    /// <summary>
    /// A topic; Device is the device its text is read from when it is set.
    /// </summary>
    public class MQTTTopicData
    {
        public string Topic { get; set; } = string.Empty;

        public string Device { get; set; } = string.Empty;

        /// <summary>
        /// The topic as the broker gets it: the text, or the device in braces when it comes from a device.
        /// </summary>
        public string GetTopic(MQTTBasicSettings.BrokerTypes brokerType)
        {
            return string.IsNullOrEmpty(this.Device) ? this.Topic : this.Topic + "{" + this.Device + "}";
        }
    }

    /// <summary>
    /// One value in a payload.
    /// </summary>
    [XmlInclude(typeof(MQTTMetricItem))]
    public class MQTTPayloadItem
    {
        public enum PayloadDataType
        {
            NONE,
            Word,
            Integer,
            Double,
            Long,
            Float,
            String,
            Boolean,
            Timestamp,
            WordArray,
            IntegerArray,
            DoubleArray,
            LongArray,
            FloatArray,
            BooleanArray
        }

        public enum PayloadFormat
        {
            Metric,
            Group,
            MetricsTag
        }

        public int Identifier { get; set; }

        public string Name { get; set; } = string.Empty;

        public PayloadFormat Format { get; set; }

        public PayloadDataType DataType { get; set; }

        public string FixedValueOrDevice { get; set; } = string.Empty;
    }

    /// <summary>
    /// The fixed value or device of a Sparkplug B metric.
    /// </summary>
    public class MQTTMetricValue
    {
        public string FixedDeviceData { get; set; } = string.Empty;
    }

    /// <summary>
    /// A Sparkplug B metric.
    /// </summary>
    public class MQTTMetricItem : MQTTPayloadItem
    {
        public enum SendReciveType
        {
            SendOnly,
            SendAndRecive
        }

        public SendReciveType SendRecive { get; set; }

        public bool IsTransient { get; set; }

        public MQTTMetricValue ItemValue { get; set; } = new MQTTMetricValue();
    }

    /// <summary>
    /// The items of a payload.
    /// </summary>
    public class MQTTPayloadData
    {
        /// <summary>
        /// How a timestamp payload is written.
        /// </summary>
        public class Timestamp
        {
            public enum Format
            {
                LocalTime,
                UTC
            }

            public enum Unit
            {
                Second,
                Millisecond
            }
        }

        public List<MQTTPayloadItem> PayloadItems { get; set; } = new List<MQTTPayloadItem>();
    }

    /// <summary>
    /// The metrics of a Sparkplug B device and its monitor cycles.
    /// </summary>
    public class MQTTMetricsData : MQTTPayloadData
    {
        public int MiniMonitorCycle { get; set; }

        public bool UseCurrMonitorCycle { get; set; }

        public int CurrMonitorCycle { get; set; }

        public int TransDelayCycle { get; set; }
    }

    /// <summary>
    /// One publish entry.
    /// </summary>
    public class MQTTPublishItem
    {
        public enum PublishOperationMode
        {
            FixedPeriod,
            TriggerExecution
        }

        public MQTTTopicData TopicData { get; set; } = new MQTTTopicData();

        public int QoS { get; set; }

        public bool Retain { get; set; }

        public PublishOperationMode OperationMode { get; set; }

        public int Interval { get; set; }

        public string PublishControl { get; set; } = string.Empty;

        public string PublishStatus { get; set; } = string.Empty;

        public MQTTPayloadData PayloadData { get; set; } = new MQTTPayloadData();
    }

    /// <summary>
    /// One subscribe entry.
    /// </summary>
    public class MQTTSubscribeItem
    {
        public MQTTTopicData TopicData { get; set; } = new MQTTTopicData();

        public int QoS { get; set; }

        public bool AutoON { get; set; }

        public string SubscribeControl { get; set; } = string.Empty;

        public string SubscribeStatus { get; set; } = string.Empty;

        public MQTTPayloadData PayloadData { get; set; } = new MQTTPayloadData();
    }

    /// <summary>
    /// One Sparkplug B device with its metrics.
    /// </summary>
    public class MQTTDeviceTagSettingItem
    {
        public MQTTTopicData DeviceData { get; set; } = new MQTTTopicData();

        public bool AutoOn { get; set; }

        public string OnlineControl { get; set; } = string.Empty;

        public string Status { get; set; } = string.Empty;

        public MQTTMetricsData MetricsData { get; set; } = new MQTTMetricsData();
    }

    public class MQTTPublishList
    {
        public List<MQTTPublishItem> PublishItems { get; set; } = new List<MQTTPublishItem>();

        public bool RepublishEnable { get; set; }

        public string RepublishControl { get; set; } = string.Empty;

        public string RepublishStatus { get; set; } = string.Empty;

        public int SDCapacityLimit { get; set; }
    }

    public class MQTTSubscribeList
    {
        public List<MQTTSubscribeItem> SubscribeItems { get; set; } = new List<MQTTSubscribeItem>();
    }

    public class MQTTDeviceTagSettings
    {
        public bool UseAlias { get; set; }

        public List<MQTTDeviceTagSettingItem> DeviceTagSettingItems { get; set; } = new List<MQTTDeviceTagSettingItem>();
    }

    /// <summary>
    /// The MQTT settings of a project.
    /// </summary>
    public partial class MQTTTable : IMQTTTable
    {
        private const int HeaderSize = 16;

        public MQTTBasicSettings BasicSettings { get; set; } = new MQTTBasicSettings();

        /// <summary>
        /// A second root certificate next to the broker's.
        /// </summary>
        public MQTTCertificate AdditionalRootCertificate { get; set; } = new MQTTCertificate();

        public MQTTPublishList PublishList { get; set; } = new MQTTPublishList();

        public MQTTSubscribeList SubscribeList { get; set; } = new MQTTSubscribeList();

        public MQTTDeviceTagSettings DeviceTagSettings { get; set; } = new MQTTDeviceTagSettings();

        [XmlIgnore]
        public List<byte> MQTTTableBinaryData { get; private set; } = new List<byte>();

        /// <summary>
        /// Back to new settings.
        /// </summary>
        public void Clear()
        {
            this.CopyFrom(new MQTTTable());
        }

        public IMQTTTable Clone()
        {
            return TableCodec.Copy(this);
        }

        public void GenerateBinaryCodes()
        {
            this.MQTTTableBinaryData = TableCodec.ToBinary(this, HeaderSize);
        }

        public void ReadFromBinaryCodes(byte[] data)
        {
            this.CopyFrom(TableCodec.FromBinary<MQTTTable>(data, HeaderSize));
        }

        public bool IsSparkPlugB()
        {
            return this.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkplugB;
        }

        public bool IsAzureIoTHubOrAWSIoTCore()
        {
            switch (this.BasicSettings.BrokerType)
            {
                case MQTTBasicSettings.BrokerTypes.AWSIoTCore:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubConnectionString:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_SAS:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_X509:
                    return true;
                default:
                    return false;
            }
        }

        public bool IsUsedAdditionalRootCertificate()
        {
            return this.BasicSettings.UseSecureConnection && this.AdditionalRootCertificate.Imported;
        }

        /// <summary>
        /// The client ID is read from a data register.
        /// </summary>
        public bool IsExtensionClientID()
        {
            return this.BasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister;
        }

        /// <summary>
        /// A publish or subscribe topic is read from a device.
        /// </summary>
        public bool IsExtensionTopic()
        {
            return this.PublishList.PublishItems.Any(p => !string.IsNullOrEmpty(p.TopicData.Device))
                || this.SubscribeList.SubscribeItems.Any(s => !string.IsNullOrEmpty(s.TopicData.Device));
        }

        public bool IsUsedRepublish()
        {
            return this.PublishList.RepublishEnable;
        }

        public bool IsUsedMSecOfTimestamp()
        {
            return this.TimestampFields().Any(f => f.Length > 2 && IsEnum(f[2], MQTTPayloadData.Timestamp.Unit.Millisecond));
        }

        public bool IsUsedUTCOfTimestamp()
        {
            return this.TimestampFields().Any(f => f.Length > 1 && IsEnum(f[1], MQTTPayloadData.Timestamp.Format.UTC));
        }

        public bool IsUsedCommonTimeZoneSettingInTimestamp()
        {
            return this.TimestampFields().Any(f => f.Length > 3 && f[3] == "1");
        }

        private static bool IsEnum<T>(string text, T value) where T : struct
        {
            T parsed;
            return Enum.TryParse(text, out parsed) && parsed.Equals(value);
        }

        /// <summary>
        /// The comma-separated fields of every timestamp payload item.
        /// </summary>
        private IEnumerable<string[]> TimestampFields()
        {
            IEnumerable<MQTTPayloadItem> items = this.PublishList.PublishItems.SelectMany(p => p.PayloadData.PayloadItems)
                .Concat(this.SubscribeList.SubscribeItems.SelectMany(s => s.PayloadData.PayloadItems));
            return items.Where(i => i.DataType == MQTTPayloadItem.PayloadDataType.Timestamp)
                .Select(i => (i.FixedValueOrDevice ?? string.Empty).Split(','));
        }

        private void CopyFrom(MQTTTable other)
        {
            this.BasicSettings = other.BasicSettings;
            this.AdditionalRootCertificate = other.AdditionalRootCertificate;
            this.PublishList = other.PublishList;
            this.SubscribeList = other.SubscribeList;
            this.DeviceTagSettings = other.DeviceTagSettings;
        }
    }
}

namespace WLRNV4CommonDialog.MQTT.Dialog
{
    using System.Windows.Forms;
    using WLRNV4CommonDialog.MQTT.DataClasses;
    using WLRNV4CommonDialog.MQTT.Interface;

    /// <summary>
    /// A panel of the MQTT settings.
    /// </summary>
    public interface IUctrlSettingBase
    {
        void InitializeSettings(MQTTTable table);

        bool ValidateUISettings();

        void FocusError();

        /// <summary>
        /// Writes what the panel shows back into the table it was given.
        /// </summary>
        void GetDataFormUI();

        /// <summary>
        /// Shows the settings of the table it was given again.
        /// </summary>
        void SetDataToUI();
    }

    /// <summary>
    /// Shows and edits the broker settings of a table in a property grid.
    /// </summary>
    public class UctrlBasicSettings : UserControl, IUctrlSettingBase, ISettingInitialize
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private MQTTTable table;

        public UctrlBasicSettings()
        {
            this.Controls.Add(this.grid);
        }

        /// <summary>
        /// The settings being edited (a copy of the table's, written back by GetDataFormUI).
        /// </summary>
        protected MQTTBasicSettings Settings { get; private set; } = new MQTTBasicSettings();

        public void InitializeSettings(MQTTTable table)
        {
            this.table = table;
            this.Settings = TableCodec.Copy(table.BasicSettings);
            this.grid.SelectedObject = this.Settings;
        }

        /// <summary>
        /// The broker end point and the IDs are valid.
        /// </summary>
        public virtual bool ValidateUISettings()
        {
            int errorCode = 0;
            MQTTBasicSettings s = this.Settings;
            bool endpoint = s.Format == MQTTBasicSettings.EndpointFormat.IPAddress
                ? MQTTBasicSettings.ValidateIPAddress(s.IPAddress) == MQTTBasicSettings.ResultCode.Success
                : s.Format != MQTTBasicSettings.EndpointFormat.Hostname || MQTTBasicSettings.ValidateHostName(s.BrokerType, s.Hostname) == MQTTBasicSettings.ResultCode.Success;
            bool clientID = s.ClientIDType == MQTTBasicSettings.ClientIDTypes.MacAddress || MQTTBasicSettings.ValidateGroupOrEdgeNode(s.ClientIDType, s.ClientID, ref errorCode);
            return endpoint && clientID && s.PortNumber > 0 && s.PortNumber <= ushort.MaxValue;
        }

        public void FocusError()
        {
            this.grid.Focus();
        }

        public void GetDataFormUI()
        {
            if (this.table != null)
            {
                this.table.BasicSettings = TableCodec.Copy(this.Settings);
            }
        }

        public void SetDataToUI()
        {
            if (this.table != null)
            {
                this.Settings = TableCodec.Copy(this.table.BasicSettings);
                this.grid.SelectedObject = this.Settings;
            }
        }
    }

    public class UctrlX509certificates : UctrlBasicSettings
    {
    }

    public class UctrlDPS : UctrlBasicSettings
    {
    }

    public class UctrlSharedAccessSignatures : UctrlBasicSettings
    {
        /// <summary>
        /// The device connection string of the settings shown.
        /// </summary>
        public string ConnectionString
        {
            get { return this.Settings.GetConnectionString(); }
            set { this.Settings.SetConnectionString(value); }
        }
    }

    public class UctrlAWSIoTCore : UctrlBasicSettings
    {
    }

    /// <summary>
    /// Sparkplug B settings: also the group and edge node IDs.
    /// </summary>
    public class UctrlSparkPlugB : UctrlBasicSettings
    {
        /// <summary>
        /// The edge node ID shown.
        /// </summary>
        public string GetEdgeNodeName()
        {
            return this.Settings.EdgeNodeID;
        }

        public override bool ValidateUISettings()
        {
            int errorCode = 0;
            MQTTBasicSettings s = this.Settings;
            return base.ValidateUISettings()
                && MQTTBasicSettings.ValidateGroupOrEdgeNode(s.GroupType == MQTTBasicSettings.GroupTypes.DataRegister ? MQTTBasicSettings.ClientIDTypes.DataRegister : MQTTBasicSettings.ClientIDTypes.FixedValue, s.GroupID, ref errorCode)
                && (s.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.MacAddress
                    || MQTTBasicSettings.ValidateGroupOrEdgeNode(s.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.DataRegister ? MQTTBasicSettings.ClientIDTypes.DataRegister : MQTTBasicSettings.ClientIDTypes.FixedValue, s.EdgeNodeID, ref errorCode));
        }
    }
}

namespace WLRNV4CommonDialog.Print
{
    using System;
    using WLRNV4CommonDialog.MQTT.DataClasses;

    /// <summary>
    /// Texts the library's printed reports take from the program (set by FAS_FC6A_Book).
    /// </summary>
    public class PrintCommonManager
    {
        private static readonly PrintCommonManager instance = new PrintCommonManager();

        public static PrintCommonManager Instance
        {
            get { return instance; }
        }

        public Func<bool, string, string> FuncGetOutputCheckboxString { get; set; }

        public Func<bool, string, string> FuncGetOutputRadioString { get; set; }

        public Func<string, string> FuncGetMLString { get; set; }

        public Func<string, string, string> FuncGetMLStringWithDefault { get; set; }

        public Func<MQTTPayloadItem.PayloadDataType, string> FuncPayloadDataType { get; set; }

        /// <summary>
        /// The printed name of a payload format.
        /// </summary>
        public static string PayloadFromat(MQTTPayloadItem.PayloadFormat format)
        {
            return format.ToString();
        }
    }
}
