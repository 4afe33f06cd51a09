/*
 * Models the FC6A function area settings as a flat byte area. The integer fields are byte offsets
 * into the base class's arrFunctionAreaSettings, and the byte arrays and scalars hold working
 * values for those offsets. Offsets below about 0x300 hold CPU settings such as input filters,
 * high-speed counters, analog inputs, network, SNTP and ping. The block from 0xb0c to 0xcdb
 * repeats the network, connection, e-mail and web server layout for the HMI module. The
 * constructor gathers the six high-speed counter group buffers into one list, and
 * IsEnableAccessCtrlSetting reads its answer from the byte area itself, not from
 * bAccessControlSettings.
 */
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    using System.Collections;
    using System.Collections.Generic;
    using DataClasses.PLCs;
    using System.Windows.Forms;
    using System.Collections.Concurrent;

    public partial class FAS_FC6A : FAS, IFASforExpansionModule
    {
        #region Class Constants

        /* Position of setting parameters within setting of Data Link Settings */
        protected const int _commFormatOffset = 2;
        protected const int _commTimeoutOffset = 1;
        protected const int _commModeOffset = 3;
        private const int noOfRequestItemForModbusTcpClient = 10;        

        /// <summary>
        /// These public constants have the same values as the protected fields
        /// startAddressOfExpansionModuleSettings, startAddressOfCPUModuleTypeInfo and
        /// startAddressOfHMIInfo, so callers can read the addresses without an instance; when one
        /// value changes, change its twin with it.
        /// </summary>
        public const int StartAddressOfExpansionModuleSettings = 908;
        /// <summary>
        /// The addresses 3292 to 3296 (booster info, CPU module type, HMI info, configuration
        /// validation and Bluetooth) are consecutive, one byte apart.
        /// </summary>
        public const int startAddressOfBoosterInfo = 3292;
        public const int StartAddressOfCPUModuleTypeInfo = 3293;
        public const int StartAddressOfHMIInfo = 3294;

        private const int OCCUPIED_PORTNUM_PER_MODULE = 2;
        private const int _addrCommCanSetting = 116;

        /// <summary>
        /// 702 is 0x2be, the same offset as _addrPingSettingsTimeOut, so this region starts at the
        /// ping timeout and runs through the auto-ping fields from 0x2c4 to 0x2cc.
        /// </summary>
        protected int startAddressOfAutoPing = 702;

        protected int startAddressOfExpansionModuleSettings = 908;
        protected int maxExpansionModule = 15;

        protected int OffsetOfAnalogModuleSettingsControlRegister = 118;
        protected int OffsetOfAnalogModuleSettingsControlRelay = 120;

        protected int _addrCartridgeSettings = 860;

        protected int startAddressOfCPUModuleTypeInfo = 3293;
        protected int startAddressOfHMIInfo = 3294;

        /// <summary>
        /// It is a start address of the FAS area, and it shows the system's self-verification
        /// status of each module after the system program is completed
        /// </summary>
        public int StartAddressOfConfigurationValidationOfExpansionModules = 3295;

        /// <summary>
        /// 2828 is 0xb0c, the offset of _addrNWSettingDHCPIPAddressHMIModule, so the HMI settings
        /// block starts at the first HMI network field.
        /// </summary>
        protected int startAddressOfHMISettings = 2828;
        #endregion

        #region Class Variables

        private bool isOpenedFromHMIModule;
        private byte isMemoryCartridgeDownloadEnable;
        private byte[] communicationSettingsWorkArea;
        private byte[] expansionModulesWorkData;
        private bool isPendingReflectionToFAS;

        private LCDSettings _lcdSetting = new LCDSettings();
        /// <summary>
        /// Holds 24 filter bytes for the range that starts at _addrInputFilters (0xa4). They fill
        /// 0xa4 to 0xbb, so the watchdog timer byte at 188 (0xbc) follows directly.
        /// </summary>
        private byte[] _inputFilters = new byte[24];
        /// <summary>
        /// Capacity 6 only preallocates the list; the constructor fills it, and list index 0 holds
        /// group 1.
        /// </summary>
        protected List<byte[]> _listHscParameters = new List<byte[]>(6);
        /// <summary>
        /// Each group buffer is 12 bytes. Six groups starting at _addrHSCDetailedSettingGroup1
        /// (0xd0) span 72 bytes, 0xd0 to 0x117, which ends just before the AI0 filter at 0x118.
        /// </summary>
        protected byte[] _group1parameter = new byte[12];
        protected byte[] _group2parameter = new byte[12];
        protected byte[] _group3parameter = new byte[12];
        protected byte[] _group4parameter = new byte[12];
        protected byte[] _group5parameter = new byte[12];
        protected byte[] _group6parameter = new byte[12];


        protected int _addrInputFilters = 0xa4; // Input Filter
        /// <summary>
        /// Each group takes one byte, at consecutive offsets 0x268 to 0x26d, one for each of the
        /// six _specialInputGroup fields.
        /// </summary>
        protected int _addrSpecialInputGroup1 = 0x268;
        protected int _addrSpecialInputGroup2 = 0x269;
        protected int _addrSpecialInputGroup3 = 0x26a;
        protected int _addrSpecialInputGroup4 = 0x26b;
        protected int _addrSpecialInputGroup5 = 0x26c;
        protected int _addrSpecialInputGroup6 = 0x26d;
        /// <summary>
        /// The interval is two bytes wide, matching the timerInterruptInterval buffer. It fills
        /// 0xbe and 0xbf, so the data log and trace settings at 0xc0 follow directly.
        /// </summary>
        protected int _addrTimerInterruptInterval = 0xbe;
        protected int _addrHSCDetailedSettingGroup1 = 0xd0;
        protected int _addrLCDOptionSettings = 0x270;
        protected int _addrLCDSpeedSettings = 0x271;
        protected int _addrLCDBacklightSetting = 0x272;
        protected byte _specialInputGroup1;
        protected byte _specialInputGroup2;
        protected byte _specialInputGroup3;
        protected byte _specialInputGroup4;
        protected byte _specialInputGroup5;
        protected byte _specialInputGroup6;
        
        private byte[] timerInterruptInterval = new byte[2];
        /// <summary>
        /// Each analog input takes 8 bytes: filter, type, a two-byte minimum and a two-byte
        /// maximum. Every AI1 address is the matching AI0 address plus 8, for example 0x118 and
        /// 0x120.
        /// </summary>
        protected int _addrFilterForAI0 = 0x118;
        protected int _addrFilterForAI1 = 0x120;
        protected int _addrTypeForAI0 = 0x119;
        protected int _addrTypeForAI1 = 0x121;
        protected int _addrMinForAI0 = 0x11a;
        protected int _addrMinForAI1 = 0x122;
        protected int _addrMaxForAI0 = 0x11c;
        protected int _addrMaxForAI1 = 0x124;
        /// <summary>
        /// There are eight CPU connection slots, one for each address below, spaced 0x10 bytes
        /// apart from 0x168 to 0x1d8.
        /// </summary>
        protected ConnectionSettings[] _connectionSetting = new ConnectionSettings[8];
        protected int _addrConnectionSetting1 = 0x168;
        protected int _addrConnectionSetting2 = 0x178;
        protected int _addrConnectionSetting3 = 0x188;
        protected int _addrConnectionSetting4 = 0x198;
        protected int _addrConnectionSetting5 = 0x1a8;
        protected int _addrConnectionSetting6 = 0x1b8;
        protected int _addrConnectionSetting7 = 0x1c8;
        protected int _addrConnectionSetting8 = 0x1d8;
        /// <summary>
        /// The HMI slots use the same 16-byte stride starting at 0xb44. Since 8 × 16 = 128 =
        /// sizeConnectionSettingHMI (0x80), the block ends at 0xbc3, just before the e-mail block
        /// at 0xbc4.
        /// </summary>
        private ConnectionSettings[] _connectionSettingForHMI = new ConnectionSettings[8];
        protected int _addrConnectionSetting1HMI = 0xb44;
        protected int _addrConnectionSetting2HMI = 0xb54;
        protected int _addrConnectionSetting3HMI = 0xb64;
        protected int _addrConnectionSetting4HMI = 0xb74;
        protected int _addrConnectionSetting5HMI = 0xb84;
        protected int _addrConnectionSetting6HMI = 0xb94;
        protected int _addrConnectionSetting7HMI = 0xba4;
        protected int _addrConnectionSetting8HMI = 0xbb4;
        protected int sizeConnectionSettingHMI = 0x80;

        /// <summary>
        /// Every network value has a CPU buffer and an HMIModule twin of the same length: 30 bytes
        /// for host names and 4 bytes for each address.
        /// </summary>
        private byte[] networkHostName = new byte[30];
        private byte[] networkHostNameForHMIModule = new byte[30];
        private byte[] networkIpAddress = new byte[4];
        private byte[] networkIpAddressForHMIModule = new byte[4];
        private byte[] networkSubnetMask = new byte[4];
        private byte[] networkSubnetMaskForHMIModule = new byte[4];
        private byte[] networkDefaultGateway = new byte[4];
        private byte[] networkDefaultGatewayForHMIModule = new byte[4];
        private byte[] networkPrimaryDns = new byte[4];
        private byte[] networkPrimaryDnsForHMIModule = new byte[4];
        private byte[] networkSecondaryDns = new byte[4];
        private byte[] networkSecondaryDnsForHMIModule = new byte[4];
        private byte networkDhcpIp;
        private byte networkDhcpIpHMIModule;
        private byte networkOption;
        private byte networkOptionForHMIModule;
        private byte networkDhcpDns;
        private byte networkDhcpDnsForHMIModule;
        /// <summary>
        /// The CPU network layout starts with flag bytes at 0x130 to 0x132. Four 4-byte addresses
        /// follow from 0x134 to 0x147 (320 is 0x140, the primary DNS slot). The 30-byte host name
        /// at 0x148 ends at 0x165, before the first connection setting at 0x168.
        /// </summary>
        protected int _addrNWSettingDHCPIPAddress = 0x130;
        protected int _addrNWSettingDHCPDSN = 0x131;
        protected int _addrNWSettingOption = 0x132;
        protected int _addrNWSettingIPAddress = 0x134;
        protected int _addrNWSettingSubnetMask = 0x138;
        protected int _addrNWSettingDefaultGW = 0x13c;
        protected int _addrNWSettingPrimaryDNS = 320;
        protected int _addrNWSettingSecondryDNS = 0x144;
        protected int _addrNWSettingHostName = 0x148;
        /// <summary>
        /// The HMI network fields repeat the CPU layout shifted by 0x9dc: 0x130 + 0x9dc = 0xb0c,
        /// and 0x148 + 0x9dc = 0xb24.
        /// </summary>
        protected int _addrNWSettingDHCPIPAddressHMIModule = 0xb0c;
        protected int _addrNWSettingDHCPDSNHMIModule = 0xb0d;
        protected int _addrNWSettingOptionHMIModule = 0xb0e;
        protected int _addrNWSettingIPAddressHMIModule = 0xb10;
        protected int _addrNWSettingSubnetMaskHMIModule = 0xb14;
        protected int _addrNWSettingDefaultGWHMIModule = 0xb18;
        protected int _addrNWSettingPrimaryDNSHMIModule = 0xb1c;
        protected int _addrNWSettingSecondryDNSHMIModule = 0xb20;
        protected int _addrNWSettingHostNameHMIModule = 0xb24;
        /// <summary>
        /// Adding 0x38 (56) bytes to 0xb0c reaches 0xb44, the first HMI connection setting, so this
        /// size covers the whole HMI network block, host name included.
        /// </summary>
        protected int sizeNWSettingDHCPIPAddressHMIModule = 0x38;


        /// <summary>
        /// Each first/last pair is two 2-byte values between offsets 8 and 31. The order is
        /// internal relay, shift register, data register and counter, then the new internal relay
        /// and data register ranges.
        /// </summary>
        protected int _addrInternalRelayFirst = 8;
        protected int _addrInternalRelayLast = 10;

        protected int _addrShiftRegisterFirst = 12;
        protected int _addrShiftRegisterLast = 14;

        protected int _addrDataRegisterFirst = 16;
        protected int _addrDataRegisterLast = 18;

        protected int _addrCounterFirst = 20;
        protected int _addrCounterLast = 22;

        protected int _addrInternalRelayNewFirst = 24;
        protected int _addrInternalRelayNewLast = 26;

        protected int _addrDataRegisterNewFirst = 28;
        protected int _addrDataRegisterNewLast = 30;
        /// <summary>
        /// The SNTP layout has a general byte at 0x288, a server byte at 0x289 and a two-byte port
        /// at 650 (0x28a). The 40-byte server address follows at 0x28c to 0x2b3, matching the
        /// sntpServerAddress buffer.
        /// </summary>
        protected int _addrSNTPSettingsGeneral = 0x288;
        protected int _addrSNTPSettingsServer = 0x289;
        protected int _addrSNTPSettingsServerPortNo = 650;
        protected int _addrSNTPSettingsServerAddrss = 0x28c;
        protected int _addrSNTPSettingsAutoAcquitn = 0x2b5;
        protected int _addrSNTPUseTheSettingInCalendarAndClock = 0x2b6;
        protected int _addrSNTPSettingsTimeZone = 0x2b7;
        protected int _addrPingSettingsTimeOut = 0x2be;
        protected int _addrDataLogAndTraceSettings = 0xc0;

        protected byte[] sntpServerAddress = new byte[40];

        private ushort sntpServerPort = 123;

        private byte sntpSetting;
        private byte sntpServerSetting;
        private byte sntpAutoAcqui;
        private ushort sntpCycleValue = 4;
        private byte sntpUpdateTime;
        private byte sntpTimeZone;
        private ushort sntpCycleStatus;
        private ushort sntpPowerStatus;

        private byte[] EmailIpAddress = new byte[4];
        private byte isUseDRToConfigureEmailSettingChecked;
        public Globals.Enums.EnumEmailDecimalSymbol decimalSymbol;
        private string useDRToConfEmailSetting = string.Empty;
        private byte smtpAuthSetting;
        /// <summary>
        /// Same value as _addrEmailSettingsSMTPServer, exposed as a constant for readers without an
        /// instance.
        /// </summary>
        public const int AddrEmailSettingsSMTPServer = 0xbc4;

        private byte smtpServerSetting = 1;
        private byte[] smtpServerAddress = new byte[40];
        private byte[] senderEmailAddress = new byte[40];
        private byte[] senderName = new byte[40];
        private ushort smtpServerPort = 0x19;
        private byte[] smtpAccountName = new byte[40];
        private byte[] smtpAccountPassword = new byte[40];
        protected Globals.Enums.EnumEmailSeperator seperator = Globals.Enums.EnumEmailSeperator.LF;

        /// <summary>
        /// The e-mail block starts with the server byte at 0xbc4 and a two-byte port at 0xbc5,
        /// followed by the text fields. Adding sizeEmailSettingsSMTPServer, 0xd8 (216), to 0xbc4
        /// reaches 0xc9c, so the web server block starts right after it.
        /// </summary>
        protected int _addrEmailSettingsSMTPServer = 0xbc4;
        protected int _addrEmailSettingsSMTPServerPort = 0xbc5;
        /// <summary>
        /// The 40-byte text fields sit 41 bytes apart (0xbc8, 0xbf1, 0xc1a, 0xc43, 0xc6c, then
        /// 0xc95), so one extra byte follows each field's 40.
        /// </summary>
        protected int _addrEmailSettingsSMTPServeraddress = 0xbc8;
        protected int _addrEmailSettingsSenderemailaddr = 0xbf1;
        protected int _addrEmailSettingsSendername = 0xc1a;
        protected int _addrEmailSettingsSMTPaccountname = 0xc43;
        protected int _addrEmailSettingSMTPaccountpswrd = 0xc6c;
        protected int _addrEmailSettingsSMTPAuthentication = 0xc95;
        protected int _addrEmailSettingEmailconfiguration = 0xc96;
        protected int _addrEmailSettingEmailconfigurationDR = 0xc97;
        protected int _addrEmailSettings = 0xc99;
        protected int sizeEmailSettingsSMTPServer = 0xd8;

        private DSTSettings _dstSetting = new DSTSettings();
        /// <summary>
        /// Daylight saving time takes 8 bytes, 0x27c to 0x283, ahead of the time zone byte at
        /// 0x284.
        /// </summary>
        protected int _addrDaylightSavingTime = 0x27c;
        protected int _addrTimeZone = 0x284;

        /// <summary>
        /// Size of one port's communication parameter block; the port addresses 0x24, 0x2c and so
        /// on up to 0x64 step by exactly this 8.
        /// </summary>
        protected int CommunicationSettingsSize = 8;

        // Definition of information on Relay(R) numbers occupied by C.Slave when master-slave communication is
        // performed by using the Data Link connection function of COM.Port with the Data Link Slave number
        /// Definition of information on Relay (R)/Data Register (D) numbers and Control Relay (M) numbers occupied 
        /// when DataLink 1:N communication using the Data Link connection function of the COM. ports is performed
        /// by using the Start Address of Relay (R)/Data Register (D),the Data Length and the Communication_Offset_Address_M information
        protected readonly DataLinkSlaveStationDevice[] SlaveStationDevice = new DataLinkSlaveStationDevice[]
        {
            new DataLinkSlaveStationDevice(startDevice: "D0900", endDevice: "D0906", controlRelay: "M8080"),
            new DataLinkSlaveStationDevice(startDevice: "D0912", endDevice: "D0918", controlRelay: "M8081"),
            new DataLinkSlaveStationDevice(startDevice: "D0924", endDevice: "D0930", controlRelay: "M8082"),
            new DataLinkSlaveStationDevice(startDevice: "D0936", endDevice: "D0942", controlRelay: "M8083"),
            new DataLinkSlaveStationDevice(startDevice: "D0948", endDevice: "D0954", controlRelay: "M8084"),
            new DataLinkSlaveStationDevice(startDevice: "D0960", endDevice: "D0966", controlRelay: "M8085"),
            new DataLinkSlaveStationDevice(startDevice: "D0972", endDevice: "D0978", controlRelay: "M8086"),
            new DataLinkSlaveStationDevice(startDevice: "D0984", endDevice: "D0990", controlRelay: "M8087"),
            new DataLinkSlaveStationDevice(startDevice: "D0996", endDevice: "D1002", controlRelay: "M8090"),
            new DataLinkSlaveStationDevice(startDevice: "D1008", endDevice: "D1014", controlRelay: "M8091"),
            new DataLinkSlaveStationDevice(startDevice: "D1020", endDevice: "D1026", controlRelay: "M8092"),
            new DataLinkSlaveStationDevice(startDevice: "D1032", endDevice: "D1038", controlRelay: "M8093"),
            new DataLinkSlaveStationDevice(startDevice: "D1044", endDevice: "D1050", controlRelay: "M8094"),
            new DataLinkSlaveStationDevice(startDevice: "D1056", endDevice: "D1062", controlRelay: "M8095"),
            new DataLinkSlaveStationDevice(startDevice: "D1068", endDevice: "D1074", controlRelay: "M8096"),
            new DataLinkSlaveStationDevice(startDevice: "D1080", endDevice: "D1086", controlRelay: "M8097"),
            new DataLinkSlaveStationDevice(startDevice: "D1092", endDevice: "D1098", controlRelay: "M8100"),
            new DataLinkSlaveStationDevice(startDevice: "D1104", endDevice: "D1110", controlRelay: "M8101"),
            new DataLinkSlaveStationDevice(startDevice: "D1116", endDevice: "D1122", controlRelay: "M8102"),
            new DataLinkSlaveStationDevice(startDevice: "D1128", endDevice: "D1134", controlRelay: "M8103"),
            new DataLinkSlaveStationDevice(startDevice: "D1140", endDevice: "D1146", controlRelay: "M8104"),
            new DataLinkSlaveStationDevice(startDevice: "D1152", endDevice: "D1158", controlRelay: "M8105"),
            new DataLinkSlaveStationDevice(startDevice: "D1164", endDevice: "D1170", controlRelay: "M8106"),
            new DataLinkSlaveStationDevice(startDevice: "D1176", endDevice: "D1182", controlRelay: "M8107"),
            new DataLinkSlaveStationDevice(startDevice: "D1188", endDevice: "D1194", controlRelay: "M8110"),
            new DataLinkSlaveStationDevice(startDevice: "D1200", endDevice: "D1206", controlRelay: "M8111"),
            new DataLinkSlaveStationDevice(startDevice: "D1212", endDevice: "D1218", controlRelay: "M8112"),
            new DataLinkSlaveStationDevice(startDevice: "D1224", endDevice: "D1230", controlRelay: "M8113"),
            new DataLinkSlaveStationDevice(startDevice: "D1236", endDevice: "D1242", controlRelay: "M8114"),
            new DataLinkSlaveStationDevice(startDevice: "D1248", endDevice: "D1254", controlRelay: "M8115"),
            new DataLinkSlaveStationDevice(startDevice: "D1260", endDevice: "D1266", controlRelay: "M8116"),
        };

        

        private byte _endian;
        protected int _addrStopInput;
        private byte autoPing;
        private bool enableDataRegisterMonitoring = true;
        private int monitoringInterval = 1000;
        private string redirectLocation = "SYSTEM_WEB_TOP_PAGE";
        protected string webServerSelectedLanguage = string.Empty;
        private int trendMonitorInterval = 3;

        
        
        private byte enableWSOptions = 2;
        private byte[] webServerUserName = new byte[40];
        private byte[] webServerPassword = new byte[16];
        /// <summary>
        /// Two bytes, matching the port field at 0xcd6 and 0xcd7.
        /// </summary>
        private byte[] webServerPortNumber = new byte[] { 80, 0 };

        private bool isHtmlUploaded = true;

        /// <summary>
        /// The web server layout is a 40-byte user name at 0xc9c, a 16-byte password at 0xcc5, a
        /// 2-byte port at 0xcd6 and options at 0xcd8. Adding 0x40 (64) bytes to 0xc9c reaches
        /// 0xcdb, the last byte of the HMI block.
        /// </summary>
        protected int _addrWebServerSettingsUserName = 0xc9c;
        protected int _addrWebServerSettingsPassword = 0xcc5;
        protected int _addrWebServerSettingsPort = 0xcd6;
        protected int _addrWebServerSettingsOptions = 0xcd8;
        protected int sizeWebServerSettings = 0x40;
        /// <summary>
        /// Same value as _addrWebServerSettingsUserName, exposed as a constant, as are the other
        /// public web server addresses next to it.
        /// </summary>
        public const int AddrWebServerSettingsUserName = 0xc9c;        
        protected const string defaultUserName = "administrator";
        protected const string defaultPassword = "password";
        public const int AddrWebServerSettingsPassword = 0xcc5;
        public const int AddrWebServerSettingsPort = 0xcd6;
        public const int AddrWebServerSettingsOptions = 0xcd8;
        /// <summary>
        /// 189 (0xbd) lies between the watchdog timer byte at 188 and the timer interrupt interval
        /// at 0xbe.
        /// </summary>
        protected int _addrEndian = 189;
        protected int _addrWatchDogTimer = 188;
        protected int _addrResetInput = 1;
        protected int _addrRunStopMemBackup = 2;
        protected int _addrRunStopPowerUp = 3;
        protected int _addrOperationSwitchRunStop = 4;
        /// <summary>
        /// Two bytes, matching 0x2be and 0x2bf at _addrPingSettingsTimeOut.
        /// </summary>
        private byte[] pingTimeout = new byte[2];
        protected int _addrAutoPingAutoPingSettings = 0x2c4;
        protected int _addrAutoPingRetry = 0x2c5;
        protected int _addrAutoPingPingInterval = 0x2c6;
        protected int _addrAutoPingAutoPingInterval = 0x2c8;
        protected int _addrAutoPingOnlineDeviceAddr = 0x2ca;
        protected int _addrAutoPingOperationDeviceAddr = 0x2cc;
        protected int _addrProtectionMode = 0xc1;
        /// <summary>
        /// Reserves at most 8 bytes for the password from 0xc4, ending at 0xcb, before the
        /// high-speed counter groups at 0xd0.
        /// </summary>
        protected int _addrUserProgProtectPassword = 0xc4;
        protected const int _userProgProtectPasswordLengthMax = 8;
        protected byte typeForAI0;
        protected byte filterForAI0 = 10;
        protected byte filterForAI1 = 10;
        protected byte typeForAI1 = 1;
        private byte[] minForAI0 = new byte[2];
        private byte[] minForAI1 = new byte[2];
        private byte[] maxForAI0 = new byte[2];
        private byte[] maxForAI1 = new byte[2];
        protected bool bAccessControlSettings;
        /// <summary>
        /// 3296 comes right after the configuration validation byte at 3295; three Bluetooth
        /// entries are kept.
        /// </summary>
        public int _addrBluetoothSettings = 3296;
        protected BluetoothSettings[] bluetoothSettings = new BluetoothSettings[3];
        /// <summary>
        /// 0xdd0 (3536) is the byte IsEnableAccessCtrlSetting tests against 1.
        /// </summary>
        protected int _addrAccessControlSettings = 0xdd0;

        private Hashtable modbusInfoWorkArea = new Hashtable();

        // Communication Parameter Addresses.
        protected int _addrCommParamPort1 = 0x24;
        /// <summary>
        /// Each port block starts 8 bytes after the previous one (0x24, 0x2c up to 0x64 for nine
        /// ports), and the used/unused flag at 0x6c follows the ninth block.
        /// </summary>
        protected int _addrCommParamPort2 = 0x2c;
        protected int _addrCommParamPort3 = 0x34;
        protected int _addrCommParamPort4 = 60;
        protected int _addrCommParamPort5 = 0x44;
        protected int _addrCommParamPort6 = 0x4c;
        protected int _addrCommParamPort7 = 0x54;
        protected int _addrCommParamPort8 = 0x5c;
        protected int _addrCommParamPort9 = 0x64;
        protected int _addrCommParamUsedUnsedFlag = 0x6c;

        // Slave No. Addresses.
        protected ushort _communicationSlaveNoPort1 = 0x29;
        /// <summary>
        /// The slave number sits 5 bytes into each port block, so 0x24 + 5 = 0x29 and 0x2c + 5 =
        /// 0x31.
        /// </summary>
        protected ushort _communicationSlaveNoPort2 = 0x31;
        protected ushort _communicationSlaveNoPort3 = 0x39;
        protected ushort _communicationSlaveNoPort4 = 0x41;
        protected ushort _communicationSlaveNoPort5 = 0x49;
        protected ushort _communicationSlaveNoPort6 = 0x51;
        protected ushort _communicationSlaveNoPort7 = 0x59;
        protected ushort _communicationSlaveNoPort8 = 0x61;
        protected ushort _communicationSlaveNoPort9 = 0x69;
        protected ushort _communicationSlaveNoPort10 = 0x71;

        // Option Adresses.
        protected int _addrCommOptionPort1 = 0x2a;
        /// <summary>
        /// The option sits 6 bytes into each port block: 0x24 + 6 = 0x2a, and 50 is 0x32 = 0x2c +
        /// 6.
        /// </summary>
        protected int _addrCommOptionPort2 = 50;
        protected int _addrCommOptionPort3 = 0x3a;
        protected int _addrCommOptionPort4 = 0x42;
        protected int _addrCommOptionPort5 = 0x4a;
        protected int _addrCommOptionPort6 = 0x52;
        protected int _addrCommOptionPort7 = 90;
        protected int _addrCommOptionPort8 = 0x62;
        protected int _addrCommOptionPort9 = 0x6a;
        protected int _addrCommOptionPort10 = 0x72;

        /// <summary>
        /// These arrays have nine entries, one for each of the nine parameter block addresses
        /// above.
        /// </summary>
        protected uint[] _communicationOptionsPort = new uint[9];
        protected byte[] _communicationSlavePort = new byte[9];
        protected uint[] communicationParametersPort = new uint[9];
        protected int datalinkCommunicationSettings = 0x84;
        /// <summary>
        /// 3612 is 0xe1c; the matching array has nine uint slots.
        /// </summary>
        protected int _addrDynamicConfigurationofCommunicationSetting = 3612;
        protected uint[] dynamicConfigurationofCommunicationSetting = new uint[9];
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// The constructor of FAS_FC6A objects.
        /// </summary>
        /// <param name="plcType">FC6A CPU Module. In addition, it's current only FC6A class in FAS in the parameter.</param>
        public FAS_FC6A(int plcType) : base(plcType)
        {
            // The language is read once, at construction, and webServerSelectedLanguage keeps this
            // value until something assigns it again.
            Globals.WindLDROptions.WindLDROptionsData option = Globals.WindLDROptions.WindLDROptionsData.Instance;
            this.webServerSelectedLanguage = option.StartupLanguage;
            // The arrays are added by reference, so _listHscParameters[0] and _group1parameter are
            // the same 12 bytes. This add order makes list index n hold group n+1.
            this._listHscParameters.Add(this._group1parameter);
            this._listHscParameters.Add(this._group2parameter);
            this._listHscParameters.Add(this._group3parameter);
            this._listHscParameters.Add(this._group4parameter);
            this._listHscParameters.Add(this._group5parameter);
            this._listHscParameters.Add(this._group6parameter);
        }

        #endregion

        /// <summary>
        /// Please call this method in case only you load function area settings from xml file and make registers settings.  
        /// </summary>
        public override bool IsEnableAccessCtrlSetting()
        {
            // Stays false when there is no byte area to read.
            bool isEnable = false;
            // Only the exact value 1 enables access control; 0, 2 or any other byte returns false.
            // The area must hold at least 0xdd1 (3537) bytes, or the indexer throws.
            if (this.arrFunctionAreaSettings != null && arrFunctionAreaSettings[this._addrAccessControlSettings] == 1)
            {
                isEnable = true;
            }

            return isEnable;
        }
        
        public override void InitializeFunctionAreaSetting()
        {
            // The CPU-side initializer runs first, then the HMI-side one, once each on every call.
            InitializeFASSettings();
            InitializeHMISettings();
        }
    }
}
