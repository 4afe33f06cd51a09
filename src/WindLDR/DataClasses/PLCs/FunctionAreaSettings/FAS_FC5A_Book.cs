/*
 * Holds the FC5A book settings as fixed-size arrays and scalars that are allocated when the object
 * is created, and exposes each one through a property. Array properties hand out the live buffer,
 * so callers write into it in place. Their setters store whatever array is given, with no copy and
 * no length check. The constructor fills every server and client connection slot, and
 * InitializeFunctionAreaSetting builds the byte image as a fresh zeroed array each time it runs.
 */
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// Function area settings of the FC5A book models. The FC5A configuration dialog writes the
    /// members below, the ladder footer serializer stores the web server monitoring members with
    /// the project, and the members shared with FC4A live in FAS. String settings are
    /// zero-padded byte buffers of fixed length.
    /// </summary>
    public class FAS_FC5A_Book : FAS
    {
        #region Class Data Members

        /// <summary>
        /// One uint per special input group; SpecialInputGroup1 to SpecialInputGroup4 read and
        /// write indices 0 to 3.
        /// </summary>
        private uint[] _specialInputGroup = new uint[4];
        /// <summary>
        /// One ulong per group, reached through OverflowUnderflowComparisonOutputGroup1 to
        /// OverflowUnderflowComparisonOutputGroup4 at indices 0 to 3.
        /// </summary>
        private ulong[] _overflowUnderflowComparisonOutputGroup = new ulong[4];
        /// <summary>
        /// A jagged array, so each port's two-byte buffer can be swapped on its own. Index 0 is
        /// port 3, so port n sits at index n minus 3.
        /// </summary>
        private byte[][] _communicationOptions = { new byte[2], new byte[2], new byte[2], new byte[2], new byte[2] };
        /// <summary>
        /// Seven five-byte buffers, exposed as CommunicationSettingsPort3 to
        /// CommunicationSettingsPort9 at indices 0 to 6.
        /// </summary>
        private byte[][] _communicationSettingsPort = { new byte[5], new byte[5], new byte[5], new byte[5], new byte[5], new byte[5], new byte[5] };
        /// <summary>
        /// Eight server slots and three client slots, which stay null until the constructor fills
        /// them.
        /// </summary>
        private ConnectionSettings[] _serverConnections = new ConnectionSettings[8];
        private ConnectionSettings[] _clientConnections = new ConnectionSettings[3];
        private MaintenanceServerSettings _maintenanceCommunicationServer = new MaintenanceServerSettings();
        /// <summary>
        /// Four bytes each, one per dotted part of an IPv4 value, stored in the order the parts are
        /// written.
        /// </summary>
        private byte[] networkIpAddress = new byte[4];
        private byte[] networkSubnetMask = new byte[4];
        private byte[] networkDefaultGateway = new byte[4];
        private byte[] networkPrimaryDns = new byte[4];
        private byte[] networkSecondaryDns = new byte[4];
        /// <summary>
        /// The lengths here (30 for the host name, 40 for most text and 16 for the web server
        /// password) are only starting sizes; the setters accept arrays of any length.
        /// </summary>
        private byte[] networkHostName = new byte[30];
        private byte[] sntpServerAddress = new byte[40];
        private byte[] smtpServerAddress = new byte[40];
        private byte[] senderEmailAddress = new byte[40];
        private byte[] senderName = new byte[40];
        private byte[] smtpAccountName = new byte[40];
        private byte[] smtpAccountPassword = new byte[40];
        private byte[] webServerUserName = new byte[40];
        private byte[] webServerPassword = new byte[16];
        /// <summary>
        /// Two bytes, low byte first: port 8080, which is 0x1F90, is held as 0x90 followed by 0x1F.
        /// </summary>
        private byte[] webServerPortNumber = new byte[2];
        /// <summary>
        /// The string settings start empty rather than null, so readers need no null check until a
        /// setter assigns null.
        /// </summary>
        private string useDRToConfigureEmailSetting = string.Empty;
        private string redirectLocation = string.Empty;
        private string webServerSelectedLanguage = string.Empty;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="plcType">PLC type setting value</param>
        public FAS_FC5A_Book(int plcType) : base(plcType)
        {
            // Each server slot gets its own index, 0 to 7, together with the server host type, so
            // every entry is non-null after construction.
            for (int i = 0; i < _serverConnections.Length; i++)
            {
                _serverConnections[i] = new ConnectionSettings(i, ConnectionSettings.HostType.Server);
            }
            // Client slots are numbered separately, from 0 to 2, so a server slot and a client
            // slot can share the same index.
            for (int i = 0; i < _clientConnections.Length; i++)
            {
                _clientConnections[i] = new ConnectionSettings(i, ConnectionSettings.HostType.Client);
            }
        }

        /// <summary>
        /// Creates the zeroed settings image of functionAreaSize bytes, with no stop and no reset
        /// input (255, as the run/stop page stores an unused input).
        /// </summary>
        public override void InitializeFunctionAreaSetting()
        {
            // Allocates a new array on each call, so the previous image and all its values are
            // dropped. Code still holding the old array keeps the old bytes.
            arrFunctionAreaSettings = new byte[functionAreaSize];
            // Chained assignment: ResetInput is set to 0xFF first, and StopInput then takes the
            // same value.
            StopInput = ResetInput = 0xFF;
        }

        /// <summary>
        /// System version the program needs (1 for the first version, 5 with the newer
        /// functions).
        /// </summary>
        public byte SystemVersion { get; set; }

        /// <summary>
        /// The settings image.
        /// </summary>
        public byte[] FunctionAreaSettings { get { return arrFunctionAreaSettings; } }

        public uint SpecialInputGroup1 { get { return _specialInputGroup[0]; } set { _specialInputGroup[0] = value; } }
        public uint SpecialInputGroup2 { get { return _specialInputGroup[1]; } set { _specialInputGroup[1] = value; } }
        public uint SpecialInputGroup3 { get { return _specialInputGroup[2]; } set { _specialInputGroup[2] = value; } }
        public uint SpecialInputGroup4 { get { return _specialInputGroup[3]; } set { _specialInputGroup[3] = value; } }

        public ulong OverflowUnderflowComparisonOutputGroup1 { get { return _overflowUnderflowComparisonOutputGroup[0]; } set { _overflowUnderflowComparisonOutputGroup[0] = value; } }
        public ulong OverflowUnderflowComparisonOutputGroup2 { get { return _overflowUnderflowComparisonOutputGroup[1]; } set { _overflowUnderflowComparisonOutputGroup[1] = value; } }
        public ulong OverflowUnderflowComparisonOutputGroup3 { get { return _overflowUnderflowComparisonOutputGroup[2]; } set { _overflowUnderflowComparisonOutputGroup[2] = value; } }
        public ulong OverflowUnderflowComparisonOutputGroup4 { get { return _overflowUnderflowComparisonOutputGroup[3]; } set { _overflowUnderflowComparisonOutputGroup[3] = value; } }

        /// <summary>
        /// Communication options of ports 3 to 7, two bytes each.
        /// </summary>
        public byte[] CommunicationOptions3 { get { return _communicationOptions[0]; } set { _communicationOptions[0] = value; } }
        public byte[] CommunicationOptions4 { get { return _communicationOptions[1]; } set { _communicationOptions[1] = value; } }
        public byte[] CommunicationOptions5 { get { return _communicationOptions[2]; } set { _communicationOptions[2] = value; } }
        public byte[] CommunicationOptions6 { get { return _communicationOptions[3]; } set { _communicationOptions[3] = value; } }
        public byte[] CommunicationOptions7 { get { return _communicationOptions[4]; } set { _communicationOptions[4] = value; } }

        /// <summary>
        /// Communication settings of ports 3 to 7: select input, time over, format, mode and
        /// device number.
        /// </summary>
        public byte[] CommunicationSettingsPort3 { get { return _communicationSettingsPort[0]; } set { _communicationSettingsPort[0] = value; } }
        /// <summary>
        /// Ports 8 and 9 use indices 5 and 6, beyond the five ports that have communication
        /// options.
        /// </summary>
        public byte[] CommunicationSettingsPort4 { get { return _communicationSettingsPort[1]; } set { _communicationSettingsPort[1] = value; } }
        public byte[] CommunicationSettingsPort5 { get { return _communicationSettingsPort[2]; } set { _communicationSettingsPort[2] = value; } }
        public byte[] CommunicationSettingsPort6 { get { return _communicationSettingsPort[3]; } set { _communicationSettingsPort[3] = value; } }
        public byte[] CommunicationSettingsPort7 { get { return _communicationSettingsPort[4]; } set { _communicationSettingsPort[4] = value; } }
        public byte[] CommunicationSettingsPort8 { get { return _communicationSettingsPort[5]; } set { _communicationSettingsPort[5] = value; } }
        public byte[] CommunicationSettingsPort9 { get { return _communicationSettingsPort[6]; } set { _communicationSettingsPort[6] = value; } }

        /// <summary>
        /// The 14 reserved bytes and the reserved interrupt/catch/HSC word of the settings
        /// (all bits set when unused).
        /// </summary>
        public byte[] Reserved14 { get; set; } = new byte[14];
        /// <summary>
        /// ulong.MaxValue has all 64 bits set, so a new object starts in the unused state.
        /// </summary>
        public ulong ReservedInterruptCatchHSC { get; set; } = ulong.MaxValue;

        /// <summary>
        /// The setter replaces the whole array, so a new array with another length or with null
        /// slots skips the per-slot setup the constructor does.
        /// </summary>
        public ConnectionSettings[] ServerConnections { get { return _serverConnections; } set { _serverConnections = value; } }
        public ConnectionSettings[] ClientConnections { get { return _clientConnections; } set { _clientConnections = value; } }
        /// <summary>
        /// Starts as its own new instance, so it is non-null until a caller sets it to null.
        /// </summary>
        public MaintenanceServerSettings MaintenanceCommunicationServer { get { return _maintenanceCommunicationServer; } set { _maintenanceCommunicationServer = value; } }

        public byte NetworkDhcpIp { get; set; }
        public byte NetworkDhcpDns { get; set; }
        public byte[] NetworkIpAddress { get { return networkIpAddress; } set { networkIpAddress = value; } }
        public byte[] NetworkSubnetMask { get { return networkSubnetMask; } set { networkSubnetMask = value; } }
        public byte[] NetworkDefaultGateway { get { return networkDefaultGateway; } set { networkDefaultGateway = value; } }
        public byte[] NetworkPrimaryDns { get { return networkPrimaryDns; } set { networkPrimaryDns = value; } }
        public byte[] NetworkSecondaryDns { get { return networkSecondaryDns; } set { networkSecondaryDns = value; } }
        public byte[] NetworkHostName { get { return networkHostName; } set { networkHostName = value; } }
        public byte PingTimeout { get; set; }

        public byte SntpSetting { get; set; }
        public byte[] SntpServerAddress { get { return sntpServerAddress; } set { sntpServerAddress = value; } }
        /// <summary>
        /// A ushort, so the port is limited to the range 0 to 65535.
        /// </summary>
        public ushort SntpServerPort { get; set; }

        /// <summary>
        /// Time zone in quarter hours, as a signed byte.
        /// </summary>
        public byte SntpTimeZone { get; set; }
        public byte SntpUpdateDate { get; set; }
        public byte SntpUpdateTime { get; set; }

        public byte[] SmtpServerAddress { get { return smtpServerAddress; } set { smtpServerAddress = value; } }
        public ushort SmtpServerPort { get; set; }

        /// <summary>
        /// How the SMTP and SNTP servers are given: 0 by IP address, 1 by host name.
        /// </summary>
        public byte SmtpServerSetting { get; set; }
        public byte SntpServerSetting { get; set; }
        public byte SmtpAuthSetting { get; set; }
        public byte[] SmtpAccountName { get { return smtpAccountName; } set { smtpAccountName = value; } }
        public byte[] SmtpAccountPassword { get { return smtpAccountPassword; } set { smtpAccountPassword = value; } }
        public byte[] SenderEmailAddress { get { return senderEmailAddress; } set { senderEmailAddress = value; } }
        public byte[] SenderName { get { return senderName; } set { senderName = value; } }
        /// <summary>
        /// Stored as a byte rather than a bool, and paired with the UseDRToConfigureEmailSetting
        /// string below.
        /// </summary>
        public byte IsUseDRToConfigureEmailSettingChecked { get; set; }
        public string UseDRToConfigureEmailSetting { get { return useDRToConfigureEmailSetting; } set { useDRToConfigureEmailSetting = value; } }
        public EnumEmailDecimalSymbol DecimalSymbol { get; set; }
        public EnumEmailSeperator Seperator { get; set; }

        /// <summary>
        /// Web server options: bit 0 SSL, bit 1 enabled.
        /// </summary>
        public byte EnableWSOptions { get; set; }
        /// <summary>
        /// The field initialisers give the user name forty bytes and the password sixteen.
        /// </summary>
        public byte[] WebServerUserName { get { return webServerUserName; } set { webServerUserName = value; } }
        public byte[] WebServerPassword { get { return webServerPassword; } set { webServerPassword = value; } }

        /// <summary>
        /// Web server port, little endian.
        /// </summary>
        public byte[] WebServerPortNumber { get { return webServerPortNumber; } set { webServerPortNumber = value; } }
        public bool EnableDataRegisterMonitoring { get; set; }
        /// <summary>
        /// Plain ints with no range check, so any value a caller sets is kept.
        /// </summary>
        public int MonitoringInterval { get; set; }
        public int TrendMonitorInterval { get; set; }
        /// <summary>
        /// Like the other strings, starts empty and accepts any value, including null.
        /// </summary>
        public string RedirectLocation { get { return redirectLocation; } set { redirectLocation = value; } }
        public string WebServerSelectedLanguage { get { return webServerSelectedLanguage; } set { webServerSelectedLanguage = value; } }
    }
}
