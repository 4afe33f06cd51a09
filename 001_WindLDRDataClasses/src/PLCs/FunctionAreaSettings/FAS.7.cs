using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.ConfigurationManagement;

using WindLDR.MessageHandler;
using TCE.ICore.Interfaces;
using WLRNV4CommonDialog.MQTT.Interface;
using OperandTag = WindLDR.CommonInterfaces.TagManager.IOperandTag;


namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FunctionAreaSetting class for all PLC
    /// </summary>
    public partial class FAS : IFunctionAreaSettings
    {
        /// <summary>
        /// plc Type
        /// </summary>
        protected char plcType;

        /// <summary>
        /// stop Input
        /// </summary>
        protected ushort stopInput;

        /// <summary>
        /// reset Input
        /// </summary>
        protected ushort resetInput;

        /// <summary>
        /// toplimit Of Keep Internal Relay
        /// </summary>
        protected ushort topNumberOfKeepInternalRelay;

        /// <summary>
        /// Bottom Keep Internal Relay
        /// </summary>
        protected ushort bottomNumberOfKeepInternalRelay;

        /// <summary>
        /// Top Number Of Keep ShiftRegister
        /// </summary>
        protected ushort topNumberOfKeepShiftRegister;

        /// <summary>
        /// Bottom Number Of Keep ShiftRegister
        /// </summary>
        protected ushort bottomNumberOfKeepShiftRegister;

        /// <summary>
        /// top Number Of Clear Counter
        /// </summary>
        protected ushort topNumberOfClearCounter;

        /// <summary>
        /// Bottom Number OF Clear Counter
        /// </summary>
        protected ushort bottomNumberOfClearCounter;

        /// <summary>
        ///  Top Number Of ClearDataRegister 
        /// </summary>
        protected ushort topNumberOfClearDataRegister;

        /// <summary>
        ///  Bottom Number Of ClearDataRegister 
        /// </summary>
        protected ushort bottomNumberOfClearDataRegister;

        /// <summary>
        ///  Interrupt inputs
        /// </summary>
        protected ushort[] interrupts = new ushort[4];

        /// <summary>
        /// The user program part protect ID
        /// </summary>
        protected UInt32 protectId = 0xFFFFFFFF;

        /// <summary>
        /// The user program part protect address
        /// </summary>
        protected UInt16 protectAddress = 0xFFFF;

        /// <summary>
        /// The interval time for forced timer interruption program execution
        /// Fc2 - 10 m/s
        /// </summary>
        protected ushort intervalTime;

        /// <summary>
        /// The size of FunctionAreaSetting
        /// </summary>
        protected int functionAreaSize;

        /// <summary>
        /// FunctionAreaSetting data
        /// </summary>
        protected byte[] functionAreaSettingData;

        /// <summary>
        /// The Comm parameters
        /// </summary>
        private byte[][] comSetting = new byte[9][];

        /// <summary>
        /// To enable setting port 0 to 8
        /// </summary>
        private bool[] enablePort = new bool[9];

        /// <summary>
        /// Store the size of SR , DR , C in the memory area
        /// </summary>
        protected ConfigurationManager configurationManager;

        /// <summary>
        /// The  Resource manager
        /// </summary>
        protected XMLResourceManager xmlResourceManager;

        private bool isModified;

        /// <summary>
        /// Store the KeyMatrix
        /// </summary>
        private IKeyMatrixSettings keyMatrix;

        /// <summary>
        /// FunctionAreaSetting constructor
        /// </summary>
        public FAS()
        {
            // The configuration manager singleton is taken once here and used by
            // GetLastOperandNumberForKeepClear.
            this.configurationManager = ConfigurationManager.Instance;
        }

        /// <summary>
        /// Get or set FunctionAreaSetting size
        /// </summary>
        public virtual int FunctionAreaSettingsSize
        {
            get
            {
                return this.functionAreaSize;
            }

            set
            {
                this.functionAreaSize = value;
            }
        }

        /// <summary>
        /// Get FunctionAreaSetting Header size
        /// </summary>
        public virtual int FunctionAreaSettingsHeaderSize
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// To set the byte array from functionarea settings
        /// </summary>         
        /// <returns>byte array after setting function area</returns>
        public virtual byte[] GetFunctionAreaByteArray()
        {
            // The base class has no byte layout and returns null, so callers must allow for a null
            // array.
            return null;
        }

        /// <summary>
        /// To check the function area settings.
        /// </summary>
        /// <param name="program">program</param>
        /// <param name="symbolTable">symbol table</param>
        public virtual void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable)
        {
        }

        /// <summary>
        /// To check the filters on analog input Cartridge.
        /// </summary>
        public virtual void CheckFiltersOnAnalogInputCartridge()
        {
        }

        /// <summary>
        /// To Check the version of FW required for selected Email Configuration Setting
        /// </summary>
        /// <param name="firmwareVersion">firmware version</param>
        /// <param name="ladder">Ladder object</param>
        public virtual void CheckFWVersionForEmailConfigurationSettings(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// The function area settings parse the byte to respective member
        /// variables
        /// </summary>
        /// <param name="a_byarrFunctionAreaSetting">The function area data</param>
        public virtual void SetFunctionAreaByteArray(byte[] a_byarrFunctionAreaSetting)
        {
        }

        /// <summary>
        /// To reset the FunctionAreaSetting to default value
        /// </summary>
        public virtual void InitializeFunctionAreaSetting()
        {
        }

        /// <summary>
        /// To reset the FunctionAreaSetting to default value
        /// Use This function only for Memory Cartridge
        /// </summary>
        public virtual void InitializeFunctionAreaSettingForMemoryCartridge()
        {
            // Unless a derived class overrides this, the memory cartridge reset is the same as the
            // normal reset.
            this.InitializeFunctionAreaSetting();
        }

        /// <summary>
        /// To get the PLC Type setting value from FAS
        /// </summary>
        /// <returns>PLC Type setting</returns>
        public virtual ushort GetPlcType()
        {
            return this.plcType;
        }

        /// <summary>
        /// To get the Stop input setting value from FAS
        /// </summary>
        /// <returns>Stop input setting</returns>
        public virtual ushort GetStopInput()
        {
            return this.stopInput;
        }

        /// <summary>
        /// To get the Reset input setting value from FAS
        /// </summary>
        /// <returns>reset input setting</returns>
        public virtual ushort GetResetInput()
        {
            return this.resetInput;
        }

        /// <summary>
        /// To get the TopNumberOfKeepInternalRelay setting value from FAS
        /// </summary>
        /// <returns>TopNumberOfKeepInternalRelay value</returns>
        public virtual ushort GetKeepIRFrom()
        {
            return this.topNumberOfKeepInternalRelay;
        }

        /// <summary>
        /// To get the BottomNumberOfKeepIR setting value from FAS
        /// </summary>
        /// <returns>BottomNumberOfKeepIR value</returns>
        public virtual ushort GetKeepIRTo()
        {
            return this.bottomNumberOfKeepInternalRelay;
        }

        /// <summary>
        /// To get the TopNumberOfKeepShiftRegister setting value from FAS
        /// </summary>
        /// <returns>TopNumberOfKeepShiftRegister value</returns>
        public virtual ushort GetKeepSFRFrom()
        {
            return this.topNumberOfKeepShiftRegister;
        }

        /// <summary>
        /// To get the BottomNumberOfKeepSFR setting value from FAS
        /// </summary>
        /// <returns>BottomNumberOfKeepSFR value</returns>
        public virtual ushort GetKeepSFRTo()
        {
            return this.bottomNumberOfKeepShiftRegister;
        }

        /// <summary>
        /// To get the TopNumberOfClearCounter setting value from FAS
        /// </summary>
        /// <returns>TopNumberOfClearCounter value</returns>
        public virtual ushort GetClearCNTFrom()
        {
            return this.topNumberOfClearCounter;
        }

        /// <summary>
        /// To get the BottomNumberOfClearCounter setting value from FAS
        /// </summary>
        /// <returns>BottomNumberOfClearCounter value</returns>
        public virtual ushort GetClearCNTTo()
        {
            return this.bottomNumberOfClearCounter;
        }

        /// <summary>
        /// To get the TopNumberOfClearDR setting value from FAS
        /// </summary>
        /// <returns>TopNumberOfClearDR value</returns>
        public virtual ushort GetClearDRFrom()
        {
            return this.topNumberOfClearDataRegister;
        }

        /// <summary>
        /// To get the BottomNumberOfClearDR setting value from FAS
        /// </summary>
        /// <returns>BottomNumberOfClearDR value</returns>
        public virtual ushort GetClearDRTo()
        {
            return this.bottomNumberOfClearDataRegister;
        }

        /// <summary>
        /// To get the interrupt input setting value from FAS
        /// </summary>
        /// <param name="group">Group of Interrupt</param>
        /// <returns>interrupt input setting value of specified FAS</returns>
        public virtual ushort GetInterruptInput(int group)
        {
            return (ushort)0;
        }

        /// <summary>
        /// To get the TimerInterruptPreset setting value from FAS
        /// </summary>
        /// <returns>TimerInterruptPreset value</returns>
        public virtual ushort GetTimerInterruptPreset()
        {
            return (ushort)0;
        }

        /// <summary>
        /// To get the communication port setting value from FAS
        /// </summary>
        /// <param name="port">Communication port</param>
        /// <returns>communication port setting value of specified FAS</returns>
        public virtual Communication GetCommunicationPrt(int port)
        {
            return default(Communication);
        }

        /// <summary>
        /// To get the port BaudRate setting value from FAS
        /// </summary>
        /// <param name="port">Port</param>
        /// <returns>port BaudRate setting value</returns>
        public virtual string GetPortBaudRate(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Port DataBits setting value from FAS
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Port DataBits setting value</returns>
        public virtual string GetPortDataBits(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the port Parity setting value from FAS
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Parity setting value</returns>
        public virtual string GetPortParity(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the port StopBit setting value from FAS
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>StopBit setting port value</returns>
        public virtual string GetPortStopBit(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the port timeout setting value from FAS
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Timeout setting value</returns>
        public virtual string GetPortTimeout(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the port timeout setting value from FAS
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Timeout setting value</returns>
        public virtual int GetPortTimeoutWith10ms(int port)
        {
            return 0;
        }

        /// <summary>
        /// To Get the port Communication Device setting value from FAS
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Device Communication setting value</returns>
        public virtual string GetPortCommunicationDevice(int port)
        {
            return string.Empty;
        }

        /// <summary>
        ///To Get the port retry cycle setting value
        /// </summary>
        /// <param name="port">Port number</param> 
        /// <returns>retry cycle setting value</returns>
        public virtual string GetPortRetryCycle(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the port PC update setting value from FAS
        /// </summary>
        /// <param name="port">Port number</param>
        /// <param name="modbusInfo">Port information</param>
        /// <returns>If pcupdate setting true , error status update  setting value</returns>
        public virtual bool GetErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            return false;
        }

        /// <summary>
        /// To Get the Communication setting for Mode Selection input of port 2
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Mode Selection Input of port setting value</returns>
        public virtual string GetModeSelectionInputAsString(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// Get Communication for the Mode Selection input of port
        /// </summary>
        /// <param name="index">Port number</param>
        /// <returns>Mode Selection Input of port setting value</returns>
        public virtual byte GetCommunicationFormatPort(int index)
        {
            return (byte)0x00;
        }

        /// <summary>
        /// To Get the port Selected CommunicationInput setting value in numeric format
        /// </summary>
        /// <param name="index">Port Number</param>
        /// <returns>CommunicationInput Port setting value</returns>
        public virtual byte GetSelectedCommunicationInputPort(int index)
        {
            return (byte)0x00;
        }

        /// <summary>
        /// To Get the port StatusDR setting value from FAS
        /// </summary>
        /// <param name="portNo">Port number</param>
        /// <returns>port StatusDR setting value</returns>
        public virtual string GetPortStatusDR(int portNo)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the port transmission wait time setting value from FAS
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>port transmission wait time setting value</returns>
        public virtual string GetPortTransmissionWaitTime(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Port Single Dr Request setting value(As Enable/Disable)
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <returns>Port Single Dr Request Value</returns>
        public virtual bool GetPortSingleDrRequest(int portNumber)
        {
            return false;
        }

        /// <summary>
        /// To Get the communication Refresh Settings from FAS
        /// </summary>
        /// <returns>communication refresh setting value</returns>
        public virtual string GetCommunicationRefreshSettings()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Clear Dr For Slave Address setting value from FAS
        /// </summary>
        /// <returns>Clear Dr For Slave Address setting value</returns>
        public virtual string GetClearDRsForSlaveAddresses()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get ProgramCapacitySelection As String
        /// </summary>
        /// <returns>ProgramCapacitySelection Value</returns>
        public virtual string GetProgramCapacitySelectionAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Watchdog Timer settings As String
        /// </summary>
        /// <returns>Watchdog Timer setting value</returns>
        public virtual string GetWatchdogTimerSettingAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// to Get the host name setting value from FAS
        /// </summary>
        /// <returns>host name value</returns>
        public virtual string GetHostNameAsString()
        {
            return string.Empty;
        }

        /// <summary>
        ///  to Get the IP Address setting value from FAS
        /// </summary>
        /// <returns>the IP Address value</returns>
        public virtual string GetIpAddressAsString()
        {
            return string.Empty;
        }

        /// <summary>
        ///  to Get the IP Address setting value from FAS format Matched With HMI
        /// </summary>
        /// <returns>the IP Address value in HMI format</returns>
        public virtual string GetIpAddressAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Subnet mask from FAS
        /// </summary>
        /// <returns>Subnet mask</returns>
        public virtual string GetSubnetMaskAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Subnet mask from FAS
        /// </summary>
        /// <returns>Subnet mask</returns>
        public virtual string GetSubnetMaskAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the DefaultGateway from FAS
        /// </summary>
        /// <returns>DefaultGateway</returns>
        public virtual string GetDefaultGatewayAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the DefaultGateway from FAS
        /// </summary>
        /// <returns>DefaultGateway</returns>
        public virtual string GetDefaultGatewayAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Primary DNS Server from FAS
        /// </summary>
        /// <returns>Primary DNS Server</returns>
        public virtual string GetPrimaryDnsServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Primary DNS Server from FAS
        /// </summary>
        /// <returns>Primary DNS Server</returns>
        public virtual string GetPrimaryDnsServerAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Secondary DNS Server from FAS
        /// </summary>
        /// <returns>Secondary DNS Server</returns>
        public virtual string GetSecondaryDnsServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Secondary DNS Server from FAS
        /// </summary>
        /// <returns>Secondary DNS Server</returns>
        public virtual string GetSecondaryDnsServerAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get SMTP Server from FAS
        /// </summary>
        /// <returns>SMTP Server</returns>
        public virtual string GetSmtpServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get SMTP Server Port from FAS
        /// </summary>
        /// <returns>SMTP Server Port</returns>
        public virtual string GetSmtpServerPortAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get use SSL from FAS
        /// </summary>
        /// <returns>use SSL</returns>
        public virtual string GetUseSSLAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Sender E-mail Address from FAS
        /// </summary>
        /// <returns>Sender E-mail Address</returns>
        public virtual string GetSenderEmailAddressAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Sender Name from FAS
        /// </summary>
        /// <returns>Sender Name</returns>
        public virtual string GetSenderNameAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the setting value of Use Authentication
        /// </summary>
        /// <returns>true for Use Authentication is ON else false</returns>
        public virtual bool GetSmtpAuthenticationEnabled()
        {
            return false;
        }

        /// <summary>
        /// To Get Use Authentication from FAS
        /// </summary>
        /// <returns>Use Authentication</returns>
        public virtual string GetSmtpAuthenticationEnabledAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Authentication Method from FAS
        /// </summary>
        /// <returns>Use Authentication</returns>
        public virtual string GetSmtpAuthenticationMethodAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Use Data Register For Conf Email Setting from FAS
        /// </summary>
        /// <returns>Use Data Register For Conf Email Setting string.</returns>
        public virtual string GetUseDataRegisterForConfEmailSetting()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get SMTP Auth User Name from FAS
        /// </summary>
        /// <returns>Use Authentication</returns>
        public virtual string GetSmtpAuthUserNameAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get SMTP Auth Password from FAS
        /// </summary>
        /// <returns>Use Authentication</returns>
        public virtual string GetSmtpAuthPasswordAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Email Character Set Value As String
        /// </summary>
        /// <returns>Email Character Set Value Shown in HMI</returns>
        public virtual string GetEmailTextCharacterSetAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Email Text Encoding Type Value As String 
        /// </summary>
        /// <returns>Email Text Encoding Type Value Shown in HMI</returns>
        public virtual string GetEmailTextEncodingTypeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Email DecimalSymbol Type Value As String 
        /// </summary>
        /// <returns>Email DecimalSymbol Type Value Shown in HMI</returns>
        public virtual string GetEmailDecimalSymbolAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Email Seperating Character As String
        /// </summary>
        /// <returns>Email Seperating Character As String</returns>
        public virtual string GetEmailSeperatingCharacterlAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the setting value of the SNTP: Enable clock adjustment
        /// </summary>
        /// <returns>true when the SNTP: Enable clock adjustment else false</returns>
        public virtual bool GetSntpClockAdjustmentEnabled()
        {
            return false;
        }

        /// <summary>
        /// To Get SNTP: Enable clock adjustment from FAS
        /// </summary>
        /// <returns>SNTP: Enable clock adjustment</returns>
        public virtual string GetSntpClockAdjustmentEnabledAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get SNTP Server from FAS
        /// </summary>
        /// <returns>SNTP Server</returns>
        public virtual string GetSntpServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get SNTP Server Port from FAS
        /// </summary>
        /// <returns>SNTP Server</returns>
        public virtual string GetSntpServerPortAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get SNTP Update Date from FAS
        /// </summary>
        /// <returns>SNTP Update Date</returns>
        public virtual string GetSntpUpdateDateAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get SNTP Update Time from FAS
        /// </summary>
        /// <returns>SNTP Update Time</returns>
        public virtual string GetSntpUpdateTimeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get SNTP Time Zone from FAS
        /// </summary>
        /// <returns>SNTP Time Zone</returns>
        public virtual string GetSntpTimezoneAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Ping Timeout from FAS
        /// </summary>
        /// <returns>Ping Timeout</returns>
        public virtual string GetPingTimeoutAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Web Server Port from FAS
        /// </summary>
        /// <returns>Web Server Port</returns>
        public virtual string GetWebServerPort()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Web Server User Name from FAS
        /// </summary>
        /// <returns>Web Server  User Name</returns>
        public virtual string GetWebServerUserName()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Web Server Password from FAS
        /// </summary>
        /// <returns>Web Server  Password</returns>
        public virtual string GetWebServerPassword()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Web Server Password from FAS
        /// </summary>
        /// <returns>Web Server Password</returns>
        public virtual string GetActualWebServerPassword()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Is Enable Web Server from FAS
        /// </summary>
        /// <returns>Is Enable Web Server</returns>
        public virtual bool IsEnableWebServer()
        {
            return true;
        }

        /// <summary>
        /// To get Is Enable SSL from FAS
        /// </summary>
        /// <returns>Is Enable SSL</returns>
        public virtual bool IsEnableSSL()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enable FTP Server from FAS
        /// </summary>
        /// <returns>Is Enable FTP Server</returns>
        public virtual bool IsEnableFTPServer()
        {
            return false;
        }

        /// <summary>
        /// Function to check if WS User Settings is enabled
        /// </summary>
        /// <returns>True or false</returns>
        public virtual bool IsWSUserSettings()
        {
            return false;
        }

        /// <summary>
        /// To get Is System Web Page Used from FAS
        /// </summary>
        /// <returns>Is System Web Page Used</returns>
        public virtual bool IsSystemWebPageUsed()
        {
            return true;
        }

        /// <summary>
        /// To get Monitoring Interval from FAS
        /// </summary>
        /// <returns>Monitoring Interval</returns>
        public virtual string GetMonitoringInterval()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Trend Monitor Interval from FAS
        /// </summary>
        /// <returns>Trend Monitor Interval</returns>
        public virtual string GetTrendMonitorInterval()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Redirect Location from FAS
        /// </summary>
        /// <returns>Redirect Location</returns>
        public virtual string GetRedirectLocation()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get webserver language from FAS
        /// </summary>
        /// <returns>Language setting</returns>
        public virtual string GetWebServerSelectedLanguage()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Enable Monitor Data Register from FAS
        /// </summary>
        /// <returns>Enable Monitor Data Register </returns>
        public virtual bool GetEnableDataRegisterMonitoring()
        {
            return false;
        }

        /// <summary>
        ///  To Get the num of comparison for the High speed Counter for the selected group from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <returns>num of comparison value</returns>
        public virtual string GetHSCNumOfComparisonAsString(byte[] param)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the Comparison Setting Output for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <param name="comparisonNumber">the comparison number</param>
        /// <returns>Comparison Setting Output value</returns>
        public virtual string GetHSCComparisonSettingOutputAsString(byte[] param, int comparisonNumber)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the Comparison Setting Keep for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <param name="comparisonNumber">the comparison number</param>
        /// <returns>Comparison Setting Keep value</returns>
        public virtual string GetHSCComparisonSettingKeepAsString(int param, int comparisonNumber)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the State Of Overflow for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <returns>State of overflow value</returns>
        public virtual string GetHSCStateOfOverflowAsString(byte[] param)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the Output of Overflow for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <returns>Output of overflow value</returns>
        public virtual string GetHSCOutputOfOverflowAsString(byte[] param)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the State Of UnderFlow for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <returns>state of underflow value</returns>
        public virtual string GetHSCStateOfUnderflowAsString(byte[] param)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the Output Of UnderFlow for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <returns>Output of underflow value</returns>
        public virtual string GetHSCOutputOfUnderflowAsString(byte[] param)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the Device Address for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <returns>device address value</returns>
        public virtual string GetHSCDeviceAddressAsString(byte[] param)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get the Keep hsc current value for the High speed Counter from FAS
        /// </summary>
        /// <param name="param">High Speed Counter Setting (High speed Counter is used or not )</param>
        /// <returns>keep hsc current value</returns>
        public virtual string GetHSCKeepHscCurrentValueAsString(int param)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Analog digital Values from FAS
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Return Analog digital</returns>
        public virtual string GetAnalogDigitalAsString(int index)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To get Analog Signal Type from FAS
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Return Analog Signal Type</returns>
        public virtual string GetAnalogSignalTypeAsString(int index)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To get Analog Output from FAS
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Return Analog Output</returns>
        public virtual string GetAnalogOutputAsString(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Analog Digital Filter from FAS
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Return Analog Digital Filter Value </returns>
        public virtual string GetAnalogDigitalFilterAsString(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the filter of the analog cartridge port
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>Filter value</returns>
        public virtual string SetFilter(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the signal type of the analog cartridge port
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>Signal type</returns>
        public virtual string SetSignalType(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the data type of the analog cartridge port
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>Data type</returns>
        public virtual EnumAnalogCartridgeDataType SetDataType(int portNumber)
        {
            return EnumAnalogCartridgeDataType.None;
        }

        /// <summary>
        /// To get the minimum value of the analog cartridge port
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>Minimum value</returns>
        public virtual string SetMin(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the maximum value of the analog cartridge port
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>Maximum value</returns>
        public virtual string SetMax(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the constant of the port
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>Port constant</returns>
        public virtual string GetPortConstant(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the constant data register of the port
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <returns>Constant data register</returns>
        public virtual string GetConstantDataRegister(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Email Decimal Symbol from FAS
        /// </summary>
        /// <returns>Email Decimal Symbol</returns>
        public virtual EnumEmailDecimalSymbol GetEmailDecimalSymbol()
        {
            return EnumEmailDecimalSymbol.Period;
        }

        /// <summary>
        /// To set Monitoring Interval
        /// </summary>
        /// <param name="value">Monitoring Interval</param>
        public virtual void SetMonitoringInterval(int value)
        {
        }

        /// <summary>
        /// To set Trend Monitor Interval
        /// </summary>
        /// <param name="value">Trend Monitor Interval</param>
        public virtual void SetTrendMonitorInterval(int value)
        {
        }

        /// <summary>
        /// To set webserver language
        /// </summary>
        /// <param name="value">Language setting</param>
        public virtual void SetWebServerSelectedLanguage(string value)
        {
        }

        /// <summary>
        /// To set Enable Monitor Data Register
        /// </summary>
        /// <param name="value">Enable Monitor Data Register</param>
        public virtual void SetEnableDataRegisterMonitoring(bool value)
        {
        }

        /// <summary>
        /// To get use SSL from FAS
        /// </summary>
        /// <returns>use SSL</returns>
        public virtual bool GetUseSSL()
        {
            return false;
        }

        /// <summary>
        /// To get Is Web Page Editor Used
        /// </summary>
        /// <returns>Is Web Page Editor Used</returns>
        public virtual bool IsWebPageEditorUsed()
        {
            return false;
        }

        /// <summary>
        /// To get Is Web Page Editor Used for CPU
        /// </summary>
        /// <returns>Is Web Page Editor Used for CPU</returns>
        public virtual bool IsWebPageEditorUsedCPU()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enable Web Server for CPU
        /// </summary>
        /// <returns>Is Enable Web Server for CPU</returns>
        public virtual bool IsEnableWebServerCPU()
        {
            return false;
        }

        /// <summary>
        /// To check if WS User Settings is enabled for CPU
        /// </summary>
        /// <returns>True or false</returns>
        public virtual bool IsWSUserSettingsCPU()
        {
            return false;
        }

        /// <summary>
        /// To get Is System Web Page Used for CPU
        /// </summary>
        /// <returns>Is System Web Page Used for CPU</returns>
        public virtual bool IsSystemWebPageUsedCPU()
        {
            return false;
        }

        /// <summary>
        /// To get Turn Off In as string
        /// </summary>
        /// <returns>Turn Off In</returns>
        public virtual string GetTurnOffInAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Power On setting
        /// </summary>
        /// <returns>Power On setting</returns>
        public virtual string GetPowerOn()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Cycle setting
        /// </summary>
        /// <returns>Cycle setting</returns>
        public virtual string GetCycle()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Auto Acquisition setting
        /// </summary>
        /// <returns>Auto Acquisition setting</returns>
        public virtual string GetAutoAcqusition()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the CAN connection setting
        /// </summary>
        /// <param name="printMode">print mode</param>
        /// <returns>CAN connection setting</returns>
        public virtual string GetConnectionCanSetting(EnumPrintMode printMode)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the CAN connection baud rate
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <returns>CAN connection baud rate</returns>
        public virtual string GetConnectionCanBaudRate(ILadder ladder)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the CAN connection baud rate of the CAN port
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="argCanPort">CAN port</param>
        /// <returns>CAN connection baud rate</returns>
        public virtual string GetConnectionCanBaudRate(ILadder ladder, ICanPort argCanPort)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the CAN connection baud rate register of the CAN port
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="argCanPort">CAN port</param>
        /// <returns>CAN connection baud rate register</returns>
        public virtual string GetConnectionCanBaudRateRegister(ILadder ladder, ICanPort argCanPort)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Is Enable Access Control Setting
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnableAccessCtrlSetting()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enable BACnet/IP Setting
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnableBACnetIPSetting()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enable Extra Data Register
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnableExtraDataRegister()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enable EtherNet/IP Setting
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnableEtherNetIPSetting()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enabled Recipe Using Internal Memory Of Range 1 or 2
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <returns>true or false</returns>
        public virtual bool IsEnabledRecipeUsingInternalMemoryOfRange1or2(ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// To get Is Enable MQTT Settings
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnableMQTTSettings()
        {
            return false;
        }

        /// <summary>
        /// To get Is MC Protocol Client Used
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsMCProtocolClientUsed()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enabled Obfuscation Of User Programs
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnabledObfuscationOfUserPrograms()
        {
            return false;
        }

        /// <summary>
        /// To get Is Supported Obfuscation Of User Programs
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsSupportedObfuscationOfUserPrograms()
        {
            return false;
        }

        /// <summary>
        /// To get Is Enabled Enhanced Mode SV2
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnabledEnhancedModeSV2()
        {
            return false;
        }

        /// <summary>
        /// To get the communication parameters of the port
        /// </summary>
        /// <param name="no">port number</param>
        /// <param name="options">communication parameters</param>
        public virtual void GetCommParametersPort(int no, ref byte[] options)
        {
        }

        /// <summary>
        /// To get the enable setting device number
        /// </summary>
        /// <param name="no">number</param>
        /// <returns>device number</returns>
        public virtual uint GetEnableSettingDeviseNumber(int no)
        {
            return 0;
        }

        /// <summary>
        /// To get the Analog Cartridge Type
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Analog Cartridge Type</returns>
        public virtual string GetAnalogCartridgeType(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Analog Cartridge filter Min Max Value as string
        /// </summary>
        /// <param name="index">The Index</param>
        /// <param name="dataType">data type</param>
        /// <param name="signalType">signal type</param>
        /// <returns>Min Max Value</returns>
        public virtual string GetAnalogCartridgefilterMinMaxValueAsString(int index, EnumAnalogCartridgeDataType dataType, string signalType)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Analog Cartridge Filter as string
        /// </summary>
        /// <param name="index">The Index</param>
        /// <param name="signalType">signal type</param>
        /// <param name="dataType">data type</param>
        /// <returns>Analog Cartridge Filter</returns>
        public virtual string GetAnalogCartridgeFilterAsString(int index, string signalType, string dataType)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the string of Analog Cartridge Data Type
        /// </summary>
        /// <param name="dataType">data type</param>
        /// <returns>Data type as string</returns>
        public virtual string GetStringFormAnalogCartridgeDataType(EnumAnalogCartridgeDataType dataType)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Analog Cartridge Data Type
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Analog Cartridge Data Type</returns>
        public virtual EnumAnalogCartridgeDataType GetAnalogCartridgeDataTypeAsEnum(int index)
        {
            return EnumAnalogCartridgeDataType.None;
        }

        /// <summary>
        /// To get the Analog Cartridge Signal Type as string
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Analog Cartridge Signal Type</returns>
        public virtual string GetAnalogCartridgeSignalTypeAsString(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Analog Cartridge Data as string
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Analog Cartridge Data</returns>
        public virtual string GetAnalogCartridgeDataAsString(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Analog Cartridge Status as string
        /// </summary>
        /// <param name="index">The Index</param>
        /// <returns>Analog Cartridge Status</returns>
        public virtual string GetAnalogCartridgeStatusAsString(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the number of Special Input Groups
        /// </summary>
        /// <returns>number of Special Input Groups</returns>
        public virtual int GetSpecialInputGroupCount()
        {
            return 4;
        }
        #region Function Properties      

        /// <summary>
        /// To Get or Set the Part Protect Id setting value from FAS
        /// </summary>
        public UInt32 PartProtectId
        {
            get
            {
                return this.protectId;
            }

            set
            {
                this.protectId = value;
                // Writes the ID into bytes 620 to 623 of the raw settings block in the machine's
                // byte order, so the field and the block stay in step. On Windows this is low byte
                // first: 0x12345678 is stored as 78 56 34 12. The block must already exist and
                // hold at least 624 bytes, or Array.Copy throws after the field has been changed.
                Array.Copy(
                    BitConverter.GetBytes(this.protectId),
                    0,
                    this.functionAreaSettingData,
                    620,
                    4);
            }
        }

        /// <summary>
        ///  To Get or Set the RungNo for PartProtect setting value from FAS
        /// </summary>
        public UInt16 PartProtectedRung
        {
            get
            {
                return this.protectAddress;
            }

            set
            {
                this.protectAddress = value;
                // Stores the rung number in bytes 624 and 625, right after the protect ID, low
                // byte first on Windows: 0x0102 is stored as 02 01. The block must hold at least
                // 626 bytes.
                Array.Copy(
                    BitConverter.GetBytes(this.protectAddress),
                    0,
                    this.functionAreaSettingData,
                    624,
                    2);
            }
        }
        #endregion

        /// <summary>
        /// To get the LowByte from the value 
        /// </summary>
        /// <param name='value'>The value to be father divided into high and low</param>
        /// <returns>the Low byte of a ushort</returns>
        protected byte LowByte(ushort value)
        {
            // The cast keeps only the low 8 bits, so 0x1234 gives 0x34.
            return (byte)(value);
        }

        /// <summary>
        /// To get the HighByte from the value 
        /// </summary>
        /// <param name='value'>The value to be father divided into high and low</param>
        /// <returns>the High byte of a ushort</returns>
        protected byte HighByte(ushort value)
        {
            // Shifts the upper 8 bits down, so 0x1234 gives 0x12. The mask keeps the result in 0
            // to 255.
            return (byte)((value >> 8) & 0xFF);
        }

        /// <summary>
        /// To Check Input is Signal(RUN Mode detection)
        /// </summary>
        /// <param name="group">To Check IsInterruptInput</param>
        /// <returns>True or False</returns>
        public bool IsInterruptInput(int group)
        {
            // GetInterruptInput is virtual and is called up to three times. A derived class that
            // computes the value gets the same input checked against each of the three special
            // inputs. The base version returns 0, so this is only true when a derived class
            // overrides it.
            if (GetInterruptInput(group) == (int)SpecialInput.Input009D
                || GetInterruptInput(group) == (int)SpecialInput.Input009B
                || GetInterruptInput(group) == (int)SpecialInput.Input009C)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// To get the port Communication setting value
        /// </summary>
        /// <param name="nIndex">port number</param>
        /// <returns>port Communication setting value</returns>
        public virtual byte GetCommModePort(int nIndex)
        {
            return (byte)0x00;
        }

        /// <summary>
        /// To raise the version number to the given version when it is lower
        /// </summary>
        /// <param name="updatedVersion">version number to update</param>
        /// <param name="version">required version</param>
        public void UpgradeVersionNo(ref byte updatedVersion, int version)
        {
            // The version is only ever raised, never lowered. Each feature check can call this in
            // turn and the highest requirement is kept.
            if (updatedVersion < version)
            {
                // The cast does not check the range, so a version above 255 wraps: 300 becomes 44.
                updatedVersion = (byte)version;
            }
        }

        /// <summary>
        /// To get the Timer Interrupt Interval
        /// </summary>
        public byte TimerInterruptInterval
        {
            get
            {
                // The preset is truncated to its low byte, so 0x0105 reads as 5. The setter below
                // stores nothing.
                return (byte)this.GetTimerInterruptPreset();
            }

            set
            {
            }
        }

        /// <summary>
        /// To get the last operand number of the range for keep and clear settings
        /// </summary>
        /// <param name="operandType">operand type</param>
        /// <param name="startRange">start of the range</param>
        /// <returns>last operand number of the range</returns>
        protected ushort GetLastOperandNumberForKeepClear(EnumOperandTypes operandType, int startRange)
        {
            // Uses the PLC type chosen globally, not the plcType field of this instance.
            EnumPLCTypes plcTypes = GlobalFunctions.PLCType;
            // EndRange is cut to 16 bits, so a range end above 65535 wraps.
            return (ushort)this.configurationManager.GetOperandTagRange(plcTypes, operandType, startRange).EndRange;
        }

        /// <summary>
        /// Function to get enable 128kb
        /// </summary>
        public bool Is128kbEnabled
        {
            get
            {
                return false;
            }

            set
            {
            }
        }

        /// <summary>
        /// Function to compare the programs
        /// </summary>
        /// <param name="currentProgram">current Program</param>
        /// <param name="plcProgram">plc Program</param>
        /// <param name="uploadedFAS">uploaded FAS</param>
        /// <param name="compareResult">compare Result</param>
        public virtual void CompareFunctionAreaSettings(
            IProgramEditor currentProgram,
            IProgramEditor plcProgram,
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Filter the function area settings based on the program
        /// </summary>
        /// <param name="currentProgram">the ladder program</param>
        /// <param name="plcProgram">the uploaded program from PLC</param>
        /// <param name="uploadedFAS">the uploaded function area settings</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareProgramCapacity(
            IProgramEditor currentProgram,
            IProgramEditor plcProgram,
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Get user program size as string
        /// </summary>
        /// <returns>return size as string</returns>
        public virtual string GetUserProgramSizeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Function to Check plc type
        /// </summary>
        /// <param name="uploadedFAS">uploaded FAS</param>
        /// <param name="compareResult">compare Result</param>
        public virtual void ComparePLCType(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare run stop settings at the time of power up of FAS
        /// </summary>
        /// <param name="currentProgram">the active program</param>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare Results</param>
        public virtual void CompareRunStopSettings(
            IProgramEditor currentProgram,
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare keep settings of FAS
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareKeepSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare special input settings of FAS
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareSpecialInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare module ID settings of FAS
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareModuleIDSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To Load the string
        /// </summary>
        /// <param name="resourceId">The resource Id </param>
        /// <returns>String for the given Resource ID</returns>
        public string LoadString(string resourceId)
        {
            return XMLResourceManager.Default.GetMLString(resourceId);
        }

        /// <summary>
        ///  To compare input filter settings of FAS
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareInputFilterSettings(
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare catch input settings of FAS
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareCatchInputSettings(
            IFunctionAreaSettings uploadedFAS, 
            ICompareResult compareResult)
        {
        }
        
        /// <summary>
        /// To compare DataLink settings of FAS
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareDataLinkSettings(
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare communication port settings of FAS
        /// </summary>
        /// <param name="currentProgram">The current program</param>
        /// <param name="plcProgram">The uploaded program</param>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareCommunicationPortSettings(
            IProgramEditor currentProgram,
            IProgramEditor plcProgram,
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare communication refresh settings of FAS
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareCommunicationRefreshSettings(
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare open bus slave settings
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="compareResult">the compare results</param>
        public virtual void CompareOpenBusSettings(
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Function to compare Other Settings
        /// </summary>
        /// <param name="editor">editor</param>
        /// <param name="uploadedFAS">uploaded FAS</param>
        /// <param name="compareResult">compareResult</param>
        public virtual void CompareOtherSettings(
            IProgramEditor editor,
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Gets the PLC Type AS string
        /// </summary>
        /// <returns>PLC Type AS String</returns>
        public virtual string GetPLCTypeAsString()
        {
            return XMLResourceManager.Default.GetMLString("IDS_Micro97");
        }

        /// <summary>
        /// To compare HMI modules
        /// </summary>
        /// <param name="currentProgram">current program</param>
        /// <param name="plcProgram">plc program</param>
        /// <param name="uploadedFAS">uploaded FAS</param>
        /// <param name="compareResult">compare Result</param>
        public virtual void CompareHMIModuleSettings(
            IProgramEditor currentProgram,
            IProgramEditor plcProgram,
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To compare expansion modules
        /// </summary>
        /// <param name="currentProgram">current program</param>
        /// <param name="plcProgram">plc program</param>
        /// <param name="uploadedFAS">uploaded FAS</param>
        /// <param name="compareResult">compare Result</param>
        public virtual void CompareExpansionModuleSettings(
            IProgramEditor currentProgram,
            IProgramEditor plcProgram,
            IFunctionAreaSettings uploadedFAS,
            ICompareResult compareResult)
        {
        }

        /// <summary>
        /// To Get Stop Input Setting As String
        /// </summary>
        /// <returns>Stop Input String</returns>
        public virtual string GetStopInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Reset Input Setting As String
        /// </summary>
        /// <returns>Reset Input String</returns>
        public virtual string GetResetInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Run Stop Selection At MBE As String
        /// </summary>
        /// <returns>String</returns>
        public virtual string GetRunStopSelectionAtMBEAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Run Stop Selection At Power Up As String
        /// </summary>
        /// <returns>String</returns>
        public virtual string GetRunStopSelectionAtPowerUpAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Run Stop Selection At Power Up Settings
        /// </summary>
        /// <returns>Value of the Run Stop Selection At Power Up Settings</returns>
        public virtual byte GetRunStopSelectionAtPowerUpSettings()
        {
            return (byte)0x00;
        }

        /// <summary>
        /// To Get Start Running Immediately When Power On
        /// </summary>
        /// <returns>return Enalbe/Disable</returns>
        public virtual string GetStartRunningImmediatelyWhenPowerOn()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get IR keep designation
        /// </summary>
        /// <returns>value of IR keep designation</returns>
        public virtual string GetIRKeepDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get IRM000T0oM7997 keep designation
        /// </summary>
        /// <returns>value of IR keep designation</returns>
        public virtual string GetIRM000T0oM7997KeepDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get IRM10000T0oM21247  keep designation
        /// </summary>
        /// <returns>value of IR keep designation</returns>
        public virtual string GetIRM10000T0oM21247KeepDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get DRD10000toD55999 clear designation
        /// </summary>
        /// <returns>value of DRD10000toD55999 clear designation</returns>
        public virtual string GetDRD10000ToD55999ClearDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get DRD10000toD61999 clear designation
        /// </summary>
        /// <returns>value of DRD10000toD61999 clear designation</returns>
        public virtual string GetDRD10000ToD61999ClearDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get SR keep Designation
        /// </summary>
        /// <returns>value of SR keep designation</returns>
        public virtual string GetSRKeepDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get CNT Clear Designation
        /// </summary>
        /// <returns>value of CNT Clear Designation</returns>
        public virtual string GetCNTClearDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get DR clear designation
        /// </summary>
        /// <returns>value of DR clear designation</returns>
        public virtual string GetDRClearDesignationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// to Get Enable Clock Cartridge Adjustment
        /// </summary>
        /// <returns>Value in string format</returns>
        public virtual string GetEnableClockCartridgeAdjustmentAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// to Get Enable Memory Cartridge
        /// </summary>
        /// <returns>Value in string format</returns>
        public virtual string GetEnableMemoryCartridgeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// to Get ASi Interface Master
        /// </summary>
        /// <returns>Value in string format</returns>
        public virtual string GetASIInterfaceMasterAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// to Get Use D10000 onwards
        /// </summary>
        /// <returns>Value in string format</returns>
        public virtual string GetUseD10000AsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get FA_End ian in Enable Status from FAS
        /// </summary>
        /// <returns>FA_End ian in Enable Status</returns>
        public virtual string GetFaEndianAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Separating Character For Data Log and Trace from FAS
        /// </summary>
        /// <returns>Separating Character For Data Log and Trace</returns>
        public virtual string GetSeparatingCharacterForDataLogAndTrace()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Decimal Symbol For Data Log and Trace from FAS
        /// </summary>
        /// <returns>Decimal Symbol For Data Log and Trace</returns>
        public virtual string GetDecimalSymbolForDataLogAndTrace()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get LED setting As String
        /// </summary>
        /// <returns>LED setting</returns>
        public virtual string GetLEDsettingsAsString()
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get Input Filter As String
        /// </summary>
        /// <param name="module">module No</param>
        /// <param name="inputFilter">Input Filter No</param>
        /// <returns>Input Filter Value</returns>
        public virtual string GetInputFilterAsString(int module, int inputFilter)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get Catch Input As String
        /// </summary>
        /// <param name="module">module No</param>
        /// <param name="catchInput">Catch Input No</param>
        /// <returns>Catch Input Value</returns>
        public virtual string GetCatchInputAsString(int module, int catchInput)
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get Catch Input As String To Support Printing
        /// </summary>
        /// <param name="module">module No</param>
        /// <param name="catchInput">Catch Input No</param>
        /// <returns>Catch Input Value</returns>
        public virtual string GetCatchInputAsStringForPrinting(int module, int catchInput)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Use Data Link as string
        /// </summary>
        /// <returns>Use Data Link</returns>
        public virtual string GetUseDataLinkAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Baud Rate(bps)as string
        /// </summary>
        /// <returns>Data Link Baud Rate</returns>
        public virtual string GetDataLinkBaudRateAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Refreshoperation as string
        /// </summary>
        /// <returns>Refresh operation </returns>
        public virtual string GetDataLinkRefreshOperationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get data link recieve as string
        /// </summary>
        /// <returns>data link recieve</returns>
        public virtual string GetDataLinkRecieveAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Port Setting Switch Setting As String
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <returns>Port Setting Switch Setting</returns>
        public virtual string GetPortSettingSwitchAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Port Baud Rate Setting As String
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <returns>Port Baud Rate</returns>
        public virtual string GetPortBaudRateAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Port Data Bits Setting As String
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <returns>Port Data Bits</returns>
        public virtual string GetPortDataBitsAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Port Parity As String
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <returns>Port Parity</returns>
        public virtual string GetPortParityAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Port Stop Bits As String
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <returns>Port Stop Bits</returns>
        public virtual string GetPortStopBitsAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Port Terminator Code as String
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <returns>Terminator Code</returns>
        public virtual string GetPortTerminatorCodeAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        ///To Get Port Timeout As String
        /// </summary>
        /// <param name="portNumber">Port Nunber</param>
        /// <returns>Port Timeout</returns>
        public virtual string GetPortTimeoutAsString(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Communiction Master Module As String
        /// </summary>
        /// <returns>Communiction Master Module</returns>
        public virtual string GetCommunicationMasterModuleAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Communication Node As String
        /// </summary>
        /// <returns>Communication Node</returns>
        public virtual string GetCommunicationNodeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        ///  To Get Slave Station Transmit As String
        /// </summary>
        /// <returns>Slave Station Transmit</returns>
        public virtual string GetSlaveStationTransmitAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Module ID Operation selection As String
        /// </summary>
        /// <returns>Module ID Operation selection</returns>
        public virtual string GetModuleIDOperationSelectionAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Module Type As String  
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Module Type</returns>
        public virtual string GetModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Module ID  
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="n">value</param>
        /// <returns>Module ID</returns>
        public virtual byte GetModuleID(int moduleNumber, int n)
        {
            return (byte)0x00;
        }
        
        /// <summary>
        /// To Get Input Filter CH  
        /// </summary>
        /// <param name="ch">ch value</param>
        /// <param name="filterNumber">Filter Number</param>
        /// <returns>Input Filter CH</returns>
        public virtual byte GetInputFilterCH(int ch, int filterNumber)
        {
            return (byte)0x00;
        }

        /// <summary>
        /// To Get Catch Input as Bit
        /// </summary>
        /// <param name="module">module value</param>
        /// <returns>Catch Input as Bit</returns>
        public virtual ushort GetCatchInputCH(int module)
        {
            return (ushort)0x00;
        }

        /// <summary>
        /// To Get Module Type 
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Module Type</returns>
        public virtual ModuleType GetModuleType(int moduleNumber)
        {
            return (ModuleType)ModuleType.NoModule;
        }

        /// <summary>
        /// To Get Digital IO Type As String
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Digital IO Type</returns>
        public virtual string GetDigitalIOTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Digital IO Spec As String
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Digital IO Spec</returns>
        public virtual string GetDigitalIOSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Digital IO Point As String
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Digital IO Point</returns>
        public virtual string GetDigitalIOPointAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Digital IO Connector Type As String
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Digital IO Connector Type</returns>
        public virtual string GetDigitalIOConnectorTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Functional Module Type As String  
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Functional Module Type</returns>
        public virtual string GetFunctionalModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Functional Module SpecAs String
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Functional Module Spec</returns>
        public virtual string GetFunctionalModuleSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Data Link Transmit As String
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Data Link Transmit</returns>
        public virtual string GetDataLinkTransmitAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Data Link Receive As String
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Data Link Receive</returns>
        public virtual string GetDataLinkReceiveAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Data Link Transmit Size as string
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Data Link Transmit Size</returns>
        public virtual byte GetDataLinkTransmitSize(int slave)
        {
            return (byte)0x00;
        }

        /// <summary>
        /// To Get Data Link Receive Size as string 
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Data Link Receive Size</returns>
        public virtual byte GetDataLinkReceiveSize(int slave)
        {
            return (byte)0x00;
        }

        /// <summary>
        /// To Get Slave Station Transmit As String
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Slave Station Transmit</returns>
        public virtual string GetSlaveStationTransmitAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Slave Station Receive As String
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Slave Station Receive</returns>
        public virtual string GetSlaveStationReceiveAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get Open Bus Slave Transmit Size as string
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Open Bus Slave Transmit Size</returns>
        public virtual ushort GetOpenBusSlaveTransmitSize(int slave)
        {
            return (ushort)0x00;
        }

        /// <summary>
        /// To Get Open Bus Slave Recieve Size as string
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Open Bus Slave Receive Size</returns>
        public virtual ushort GetOpenBusSlaveRecieveSize(int slave)
        {
            return (ushort)0x00;
        }

        /// <summary>
        /// To get Hsc Mode values from FAS
        /// </summary>
        /// <returns>Hsc Mode</returns>
        public virtual string GetHscModeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Hsc Preset Value from FAS
        /// </summary>
        /// <returns>Hsc Preset</returns>
        public virtual string GetPresetInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Hsc Gate Input from FAS
        /// </summary>
        /// <returns>Hsc Gate Input</returns>
        public virtual string GetGateInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Hsc Use Comparison as string
        /// </summary>
        /// <returns>returns the value of Hsc Use Comparison</returns>
        public virtual string GetHscUseComparisonOutputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Hsc Use Clear preset in string format
        /// </summary>
        /// <returns>returns the value of Hsc Use Clear preset</returns>
        public virtual string GetHscUseClearPresetValueAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Use Key matrix from FAS as string
        /// </summary>
        /// <returns>Value in string</returns>
        public virtual string GetUseKeyMatrixAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Keymatrix Input value from FAS as string
        /// </summary>
        /// <returns>Keymatrix Input value as string</returns>
        public virtual string GetKeyMatrixInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Keymatrix Input Quantity value from FAS as string
        /// </summary>
        /// <returns>Keymatrix Input Quantity value as string</returns>
        public virtual string GetKeyMatrixInputQuantityAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Keymatrix Output value from FAS as string
        /// </summary>
        /// <returns>Keymatrix Output value as string</returns>
        public virtual string GetKeyMatrixOutputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Keymatrix Output Quantity value from FAS as string
        /// </summary>
        /// <returns>Keymatrix Output Quantity value as string</returns>
        public virtual string GetKeyMatrixOutputQuantityAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get Keymatrix Internal Relay value from FAS as string
        /// </summary>
        /// <returns>Keymatrix Internal Relay value as string</returns>
        public virtual string GetKeyMatrixInternalRelayAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the User program Protect Mode from FAS as string
        /// </summary>
        /// <returns>User program Protect Mode value</returns>
        public virtual string GetUserProgramProtectModeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the User program Protect Code from FAS as string
        /// </summary>
        /// <returns>User program Protect Code value</returns>
        public virtual string GetUserProgramProtectCodeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the Use User program Part protect from FAS as string
        /// </summary>
        /// <returns>Use User program Part protect value</returns>
        public virtual string GetUseUserProgramPartProtectAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To Get the User program Part protect Password from FAS as string
        /// </summary>
        /// <returns>User program Part protect value</returns>
        public virtual string GetUserProgramPartProtectPasswordAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Function To check if Clock Cartridge is Enabled from FAS
        /// </summary>
        /// <returns>Enabled/Disabled</returns>
        public string GetEnableClockCartridgeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        ///  Function To check if Use Timer Interrupt is Enabled from FAS
        /// </summary>
        /// <returns>Enabled/Disabled</returns>
        public string GetUseTimerInterruptAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Function to get Communication Port Settings as String
        /// </summary>
        /// <param name="port">port number</param>
        /// <returns>PC-Component, MMI(Modbus RTU Master), Maintenance, Modbus RTU Slave, 4 Wire</returns>
        public string GetCommunicationPortAsString(int port)
        {
            return string.Empty;
        }

        /// <summary>
        /// Get Data Link Master TX DData Size as  string
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>DataLink TXD Size</returns>
        public string GetDataLinkMasterTXDSizeAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// Get Data Link Master RX DData Size as  string
        /// </summary>
        /// <param name="slave">Function Code</param>
        /// <returns>Datalik RXD Sizes</returns>
        public string GetDataLinkMasterRXDSizeAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// Get Port Function Code Setting as String
        /// </summary>
        /// <param name="index">function code Number</param>
        /// <returns>Function Code</returns>
        public string GetPortFunctionCodeAsString(ushort index)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Input Filter Group
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>Group of input filter</returns>
        public string GetInputFilterGroupAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Special Input Group
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>Group of input filter</returns>
        public string GetSpecialInputGroupAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the User Program Protect Program
        /// </summary>
        /// <returns>none</returns>
        public string GetProtectProgramAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the User Program Protect Write
        /// </summary>
        /// <returns>read protect Program</returns>
        public string GetReadProtectProgramAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the User Program Protect Write
        /// </summary>
        /// <returns>write protect Program</returns>
        public string GetWriteProtectProgramAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC Count mode
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>count mode</returns>
        public string GetHSCCountingModeAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC Comparison Action
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <param name="comparisonNumber">Comparison Number</param>
        /// <returns>Comparison Action</returns>
        public string GetHSCComparisonActionAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC Enable Comparison
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <param name="comparisonNumber">Comparison Number</param>
        /// <returns>Enable Comparison</returns>
        public string GetHSCEnableComparisonAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC Comparison Output
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <param name="comparisonNumber">Comparison Number</param>
        /// <returns>Comparison Output</returns>
        public string GetHSCComparisonOutputAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC Keep current value
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <param name="comparisonNumber">Comparison Number</param>
        /// <returns>Keep Current Value</returns>
        public string GetHSCKeepCurrentValueAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC overflow value
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>HSC Overflow Value</returns>
        public string GetHSCEnableOverflowAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC overflow output value
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>HSC Overflow Output Value</returns>
        public string GetHSCOverflowOutputAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC UnderFlow Value
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>HSC UnderFlow Value</returns>
        public string GetHSCEnableUnderflowAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC UnderFlow Output Value
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>HSC UnderFlow Output Value</returns>
        public string GetHSCUnderflowOutputAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the HSC Reset Input
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>HSC Reset Input</returns>
        public string GetHSCResetInputAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Catch input
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>Catch Input</returns>
        public string GetCatchInputAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To get the Interrupt input
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>Interrupt Input</returns>
        public string GetInterruptInputAsString(int groupNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// To compare HighSpeedCounter input
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="group">the row of the result</param>
        /// <param name="number">index for unit name</param>
        public void CompareHighSpeedCounterInput(
            IFunctionAreaSettings uploadedFAS,
            ICompareResultRow group,
            int number)
        {
        }

        /// <summary>
        /// To compare Catch input
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="group">the row of the result</param>
        /// <param name="number">index for unit name</param>
        public void CompareCatchInput(
            IFunctionAreaSettings uploadedFAS,
            ICompareResultRow group,
            int number)
        {
        }

        /// <summary>
        ///  To compare Interrupt Input
        /// </summary>
        /// <param name="uploadedFAS">The uploaded Functional area setting</param>
        /// <param name="group">the row of the result</param>
        /// <param name="number">index for unit name</param>
        public void CompareInterruptInput(
            IFunctionAreaSettings uploadedFAS, 
            ICompareResultRow group,
            int number)
        {
        }

        /// <summary>
        /// To Gets and Set the PLCExtension
        /// </summary>
        public virtual int PLCExtension
        {
            get
            {
                // -1 is returned when the PLC has no extension, and the setter stores nothing.
                return -1;
            }

            set
            {
             }
        }

        /// <summary>
        /// Gets the number available COM ports in this plc
        /// </summary>
        /// <returns>Number of Com ports</returns>
        public int GetPlcComPortCount()
        {
            return 2;
        }

        /// <summary>
        ///  Function to enable port
        /// </summary>
        /// <param name="portNo">port number</param>
        /// <returns>true or false</returns>
        public virtual bool IsEnablePort(int portNo)
        {
            return false;
        }

        /// <summary>
        /// To Initialize COM Settings For Simulator
        /// </summary>
        public void InitializeCOMSettingsForSimulator()
        {
            // This matches the 9 entries in enablePort and comSetting, which cover ports 0 to 8.
            int length = 9;

            for (int i = 0; i < length; i++)
            {
                if (IsEnablePort(i))
                {
                    // The flag is set before the settings are read, so it stays true even when
                    // GetCommunicationSetting fails.
                    this.enablePort[i] = true;
                    // The array entry is passed by reference so an override can allocate and store
                    // a new array in that slot. The base version returns false without assigning,
                    // so the slot stays null.
                    this.GetCommunicationSetting(i, ref this.comSetting[i]);
                }
                else
                {
                    // The comSetting slot of a disabled port is left as it was; it is not cleared.
                    this.enablePort[i] = false;
                }
            }
        }

        /// <summary>
        /// Function to get the communication settings
        /// </summary>
        /// <param name="nPortNo">port number</param>
        /// <param name="pSetting">setting</param>
        /// <returns>True or false</returns>
        public virtual bool GetCommunicationSetting(int nPortNo, ref byte[] pSetting)
        {
            return false;
        }

        /// <summary>
        /// To get the communication settings
        /// </summary>
        /// <param name="nPortNo">port number</param>
        /// <returns>returns the communication settings of the port</returns>
        public virtual byte[] GetCommunicationSetting(int nPortNo)
        {
            // Returns null for a port that InitializeCOMSettingsForSimulator has not filled. An
            // index outside 0 to 8 throws IndexOutOfRangeException.
            return this.comSetting[nPortNo];
        }

        /// <summary>
        ///  Function to get protect program  
        /// </summary>
        /// <returns>protect program mode</returns>
        public virtual ProtectProgramMode GetProtectProgram()
        {
            return ProtectProgramMode.NoProtect;
        }

        /// <summary>
        /// To get read protect
        /// </summary>
        /// <returns>read protect</returns>
        public ProtectProgramMode GetReadProtectProgram()
        {
            return ProtectProgramMode.NoProtect;
        }

        /// <summary>
        /// To get write protect
        /// </summary>
        /// <returns>write protect</returns>
        public ProtectProgramMode GetWriteProtectProgram()
        {
            return ProtectProgramMode.NoProtect;
        }
        #region For Macro changes

        /// <summary>
        /// To check the Use Of Pt on Input Conditions
        /// </summary>
        public byte ProtectUserProgramSettings
        {
            get { return 0; }
        }
        #endregion

        /// <summary>
        /// To get the HSC Enable comparison
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <param name="comparisonNumber">comparison Number</param>
        /// <returns>returns true or false</returns>
        public bool GetHSCEnableComparison(int groupNumber, int comparisonNumber)
        {
            return false;
        }

        /// <summary>
        /// To get the HSC Enable overflow 
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>returns true or false </returns>
        public bool GetHSCEnableOverflow(int groupNumber)
        {
            return false;
        }

        /// <summary>
        /// To get the HSC Enable UnderFlow 
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>returns true or false </returns>
        public bool GetHSCEnableUnderflow(int groupNumber)
        {
            return false;
        }

        /// <summary>
        /// To get the plcType
        /// </summary>
        /// <returns>PLCtype</returns>
        public EnumPLCTypes GetPLCTypeAsEnum()
        {
            return EnumPLCTypes.fc4a;
        }

        /// <summary>
        /// To get the Special input Group
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>returns Special input Group</returns>
        public SpecialInput GetSpecialInputGroup(int groupNumber)
        {
            return SpecialInput.Unused;
        }

        #region SIO Port

        /// <summary>
        /// Gets the Number of Command Used
        /// </summary>
        /// <returns>Number of Command Used</returns>
        public ushort GetPortNumberOfCommand()
        {
            return 0;
        }

        /// <summary>
        /// Gets the Port Function Code Setting
        /// </summary>
        /// <param name="index"> Port Number</param>
        /// <returns>Port Function Code Setting</returns>
        public ushort GetPortFunctionCode(ushort index)
        {
            return 0;
        }

        /// <summary>
        ///  Gets the Port Allocation Number
        /// </summary>
        /// <param name="index">Port Number</param>
        /// <returns>Allocation Number</returns>
        public ushort GetPortAllocationNumber(ushort index)
        {
            return 0;
        }

        /// <summary>
        /// Gets the Port data size
        /// </summary>
        /// <param name="index">Port Number</param>
        /// <returns>Port Data Size</returns>
        public ushort GetPortDataSize(ushort index)
        {
            return 0;
        }

        /// <summary>
        ///  Gets the Port Slave Number
        /// </summary>
        /// <param name="index">Port Number</param>
        /// <returns>Port Slave Number</returns>
        public ushort GetPortSlaveNumber(ushort index)
        {
            return 0;
        }

        /// <summary>
        ///  Gets the Port Slave Address
        /// </summary>
        /// <param name="index">Port number</param>
        /// <returns>Port Slave Address</returns>
        public int GetPortSlaveAddress(ushort index)
        {
            return 0;
        }

        /// <summary>
        ///  Gets the Port Communication Relay
        /// </summary>
        /// <param name="index">Port Number</param>
        /// <returns>Port Communication Relay</returns>
        public ushort GetPortComRelay(ushort index)
        {
            return 0;
        }

        /// <summary>
        ///  Gets the Port Error Status
        /// </summary>
        /// <param name="index">Port Number</param>
        /// <returns>Port Error Status</returns>
        public ushort GetPortErrorStatus(ushort index)
        {
            return 0;
        }
        #endregion
        #region For Macro changes

        /// <summary>
        /// To Check if FC4A is used or not
        /// </summary>
        public bool IsFC4A { get { return false; } }

        /// <summary>
        /// To Check if FC5A is used or not
        /// </summary>
        public bool IsFC5ABrick { get { return false; } }

        /// <summary>
        /// Gets or Sets Can port
        /// </summary>
        public ICanPort CanPort { get; set; }

        /// <summary>
        /// Gets or Sets PGN group
        /// </summary>
        public IPGNGroups PGNGroups { get; set; }

        /// <summary>
        /// Gets or Sets Communication For Can Setting
        /// </summary>
        public byte CommunicationCanSetting { get; set; }

        /// <summary>
        /// To check the Endian
        /// </summary>
        public bool IsEndianUpperWord
        {
            get { return true; }
        }

        /// <summary>
        /// To get or set the Key Matrix
        /// </summary>
        public IKeyMatrixSettings KeyMatrix
        {
            get
            {
                return this.keyMatrix;
            }

            set
            {
                this.keyMatrix = value;
            }
        }
        #endregion

        /// <summary>
        /// To get IsModified
        /// </summary>
        public virtual bool IsModified
        {
            get
            {
                return this.isModified;
            }

            set
            {
                this.isModified = value;
            }
        }

        /// <summary>
        /// To Get the PLC Communication Settings and Set the same for Create Project Screen.
        /// </summary>
        /// <param name="communicationSettings">Communication Settings</param>
        public void SetCommunicationSettingsForCreateProject(IComSerialize communicationSettings)
        {
            // The argument must be a ProjectSettingInformation. With any other type, the 'as' cast
            // gives null and PortInfo throws.
            ProjectSettingInformation projectSettingInformation =
                communicationSettings as ProjectSettingInformation;
            foreach (MainPortInformation mainPortInformation in
              projectSettingInformation.PortInfo)
            {
                string cable = mainPortInformation.CableType;
                // Only these two exact cable strings are handled. Every other cable type keeps its
                // existing port setting.
                if (cable == "Serial" || cable == "1:N Communication")
                {
                    // Runs once for each serial port, so with duplicate port entries the last one
                    // wins in SetCommunicationSettingsForPort.
                    this.SetCommunicationSettingsForSerialCommunication(mainPortInformation);
                }
            }
        }

        /// <summary>
        /// Function to check baud rate supported maintenance protocol
        /// </summary>
        /// <param name="port">port number</param>
        /// <param name="baudRate">baud Rate</param>
        /// <returns>True or false</returns>
        private bool BaudRateSupportedMaintenanceProtocol(int port, int baudRate)
        {
            // The port argument is not used. Any rate of 38400 or more is treated as unsupported
            // and drops to the 9600 fallback.
            return baudRate < 38400;
        }

        /// <summary>
        ///  Function to set communication settings for serial communication 
        /// </summary>
        /// <param name="mainPortInformation">main Port Information</param>
        private void SetCommunicationSettingsForSerialCommunication(MainPortInformation mainPortInformation)
        {
            byte communicationSettingByte = 0x0;

            // Setting of Port Number
            string portNumber = mainPortInformation.Port;
            // Only the last character is kept as the port number, so "COM12" gives "2". An empty
            // Port string makes Substring throw.
            portNumber = portNumber.Substring(portNumber.Length - 1, 1);

            // These starting values are only defaults. TryParse sets its output to 0 when it
            // fails.
            int portNo = 1;
            int baudRate = 9600;
            // If the port character is not a digit, portNo becomes 0 and that 0 appears in the
            // warning.
            bool bPortNo = int.TryParse(portNumber.Trim(), out portNo);
            // The baud rate is parsed only when the port parsed. Otherwise baudRate stays at 9600.
            // A baud string that does not parse sets baudRate to 0, which still passes the limit
            // check.
            bool bBaudRate = bPortNo && int.TryParse(mainPortInformation.Baudrate.Trim(), out baudRate);
            if (bPortNo && bBaudRate && this.BaudRateSupportedMaintenanceProtocol(portNo, baudRate))
            {
                // Setting of baud Rate
                switch (mainPortInformation.Baudrate)
                {
                    case "1200":
                        communicationSettingByte = 0x00;
                        break;
                    case "2400":
                        communicationSettingByte = 0x01;
                        break;
                    case "4800":
                        communicationSettingByte = 0x02;
                        break;
                    case "9600":
                        communicationSettingByte = 0x03;
                        break;
                    case "19200":
                        communicationSettingByte = 0x04;
                        break;
                    case "38400":
                        communicationSettingByte = 0x05;
                        break;
                }
            }
            else
            {
                // 0x03 is the 9600 code in the table above. IsModified is set so the changed
                // setting is treated as a project change.
                communicationSettingByte = 0x03;
                IsModified = true;
                // The second argument is the English text used when the resource ID has no entry.
                // Its {0} takes the port number.
                string bitrateWarning = XMLResourceManager.Default.GetMLString(
                    "BAUD_RATE_WARNING",
                    "Baud Rate of Maintenance protocol (Port {0}) is changed to 9600 bps");
                bitrateWarning = string.Format(bitrateWarning, portNo);
                // If the warning cannot be posted to the message list, it is shown in a message
                // box instead, so the user still sees it.
                try
                {
                    IError msg = new Error();
                    msg.SeverityType = CommonExceptions.Severity.Low;
                    msg.ModuleType = CommonExceptions.Facility.Ide;
                    msg.ErrorMessage = bitrateWarning;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }

            // The low bits hold the baud code, 0x08 and 0x10 mark odd and even parity, 0x20 marks
            // 8 data bits and 0x40 marks 2 stop bits. Example: 9600, 8 data bits, even parity, 1
            // stop bit gives 0x03 | 0x20 | 0x10 = 0x33. Any data bits value other than "8" leaves
            // bit 0x20 clear.
            if (mainPortInformation.DataBits == "8")
            {
                communicationSettingByte = (byte)(communicationSettingByte | 0x20);
            }

            // Any parity string other than "Odd" or "Even" leaves both parity bits clear.
            switch (mainPortInformation.Parity)
            {
                case "Odd":
                    communicationSettingByte = (byte)(communicationSettingByte | 0x08);
                    break;
                case "Even":
                    communicationSettingByte = (byte)(communicationSettingByte | 0x10);
                    break;
            }

            // Setting of Stop bit
            if (mainPortInformation.StopBits == "2")
            {
                // Example: 19200, 8 data bits, no parity, 2 stop bits gives 0x04 | 0x20 | 0x40 =
                // 0x64.
                communicationSettingByte = (byte)(communicationSettingByte | 0x40);
            }

            // Passes the one-character port string, not the parsed number. The base version
            // ignores the call.
            this.SetCommunicationSettingsForPort(portNumber, communicationSettingByte);
        }

        /// <summary>
        /// To set Communication Setting For Port
        /// </summary>
        /// <param name="port">port number</param>
        /// <param name="communicationSettingByte">communication setting value</param>
        public virtual void SetCommunicationSettingsForPort(string port, byte communicationSettingByte)
        {
        }
        #region Email change

        /// <summary>
        /// To get or set the email text character set
        /// </summary>
        public EmailCharacterSet EmailTextCharSet
        {
            get
            {
                return default(EmailCharacterSet);
            }

            set
            {
            }
        }

        /// <summary>
        /// To get or set the email text encoding type
        /// </summary>
        public EmailTextEncodingType EmailTextEncoding
        {
            get
            {
                return default(EmailTextEncodingType);
            }

            set
            {
            }
        }
        
        /// <summary>
        /// To get the email character set string
        /// </summary>
        public string EmailCharacterSetString { get { return string.Empty; } }

        /// <summary>
        /// To Is Encoding Email Subject Required
        /// </summary>
        /// <returns>false for now</returns>
        public bool IsEncodingEmailSubjectRequired()
        {
            return false;
        }
        #endregion
        #region Version Matching

        /// <summary>
        ///  To Check FW Version For RunStop Selection At PowerUp
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {
        }
        /// <summary>
        ///  To Check RUN LED Flashing Mode
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
        }
        /// <summary>
        /// To Check FW Version For 32-bit Data Storage(Available only in FC4A Micro)
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public  virtual void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {
        }
        
        /// <summary>
        /// To Check FW Version For Request Execution Device Of Modbus Master
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// To Check FW Version For Comm Setting
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        /// <returns>Returns object Error.</returns>
        public virtual int CheckFWVersionForComSetting(ref byte firmwareVersion)
        {
            return 0;
        }
        
        /// <summary>
        /// To Check FW Version For ModbusSlave
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForModbusSlave(ref byte firmwareVersion)
        {
        }
        
        /// <summary>
        /// To Check FW Version For ModbusTCP
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForModbusTCP(ref byte firmwareVersion)
        {
        }

        /// <summary>
        /// To Check FW Version For Read Prohibited
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForReadProhibited(ref byte firmwareVersion)
        {
        }
        
        /// <summary>
        /// To Check FW Version For COM Port 3 to 7
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
        }
        
        /// <summary>
        /// To Check FW Version For Refresh In Selected 10ms
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual  void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
        }
        
        /// <summary>
        /// To Check FW Version For IsClearDRsForSlaveNumber
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
        }
        
        /// <summary>
        /// To Check FW Version For KeyMatrix
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
        }
        
        /// <summary>
        /// To Check FW Version For Temperature Control Module
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// To Check FW Version For Enabled PT over Modbus RTU
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// To Check FW Version For Protected Subroutine
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// To Check FW Version For Remote Host In Mail Function
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder)
        {
        }
        
        /// <summary>
        /// To Check FW Version For Email Address In Mail Function.
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder)
        {
        }
        #region For Macro Changes
        /// <summary>
        /// To Check FW Version For Web Page Editor Or User Accounts
        /// </summary>
        /// <param name="firmwareVersion">Firmware version</param>
        public virtual void CheckFWVersionForWebPageEditorOrUserAccounts(ref byte firmwareVersion, ILadder ladder)
        {
        }

        /// <summary>
        /// To Check FW Version For User Defined Macro
        /// </summary>
        /// <param name="firmwareVersion">Firmware Version</param>
        public virtual void CheckFWVersionForUserDefinedMacro(ref byte firmwareVersion, ILadder ladder)
        {
        }
        /// <summary>
        /// To Check FW Version For Digital I_O Cartridge
        /// </summary>
        /// <param name="firmwareVersion">firmware Version</param>
        public virtual void CheckFWVersionForDigitalIOCartridge(ref byte firmwareVersion)
        {
        }
        #endregion

             
        /// <summary>
        /// Check the version for enable or disable the D8303 register
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        /// <returns>to check D8303 exist in program or not</returns>
        public virtual bool CheckFWVersionEnableD8303(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }
        
        /// <summary>
        /// Check the FW Version For EnableBACnetIPSetting
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        /// <returns>returns true if FW version is above 072 version number</returns>
        public virtual bool CheckFWVersionForBACnetIPSetting(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Check the FW Version For EtherNetIPSetting
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        /// <returns>returns true if FW version is above 075 version number</returns>
        public virtual bool CheckFWVersionForEtherNetIPSetting(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Check the FW Version For Recipe Using Internal Memory Of Range 1 or 2
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        /// <returns>returns true if FW version is above 077 version number</returns>
        public virtual bool CheckFWVersionForRecipeUsingInternalMemoryOfRange1or2(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        ///<summary>
        /// To Check FW Version For MQTTSetting
        /// </summary>
        /// <param name="mqtt">Mqtt Table</param> 
        /// <returns>If Mqtt table is enable return true else false</returns> 
        public virtual bool CheckFWVersionForMQTTSetting(ref byte firmwareVersion, IMQTTTable mqtt)
        {
            return false;
        }

        ///<summary>
        /// To Check FW Version For MC Protocol
        /// </summary>
        /// <param name="ladder">Ladder Object</param>  
        /// <returns>If MCProtocolClient instruction settings are enable return true else false</returns> 
        public virtual bool CheckFWVersionForMCProtocol(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Check FW Version For Web Server Settings SSL TLS
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        public virtual bool CheckFWVersionForWebServerSettingsSSLTLS(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Check FW Version For WebServerSettings Require Username And Password Before CGI
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        public virtual bool CheckFWVersionForWebServerSettingsRequrieUsernameAndPWBeforeCGI(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        ///  To Check the FW Version for Obfuscation of UserPrograms
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        public virtual bool CheckFWVersionForObfuscationOfUserPrograms(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Check the FW Version for Enhanced ProtectionModeSV2
        /// </summary>
        /// <param name="firmwareVersion">firmware version</param>
        public virtual bool CheckFWVersionForEnhancedProtectionModeSV2(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// To Check FW Version for EmailSettings which is used in 099 to 108 version number
        /// </summary>
        /// <param name="firmwareVersion">firmware version</param>
        public virtual bool CheckFWVersionForEmailSettings(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// To Check FW Version for SNTPSettings which is used in 109 to 118 version number
        /// </summary>
        /// <param name="firmwareVersion">firmware version</param>
        public virtual bool CheckFWVersionForSNTPSettings(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// The function is used to decide whether the authentication method of
        /// Email settings should be uploaded from PLC or not
        /// </summary>
        /// <returns>use UploadAuthenticationMethod(true) if this return true</returns>
        public virtual bool IsUsedAuthenticationMethodOfEmailSettingsOnHMI()
        {
            return false;
        }

        /// <summary>
        /// The function is used to decide whether the Configuration Validation Of Expansion Modules Settings should be uploaded from PLC or not
        /// </summary>
        /// <returns>it return true when the FirmwareVersion 120 or higher</returns>
        public virtual bool CheckFWVersionForConfigurationValidationOfExpansionModules(ref byte firmwareVersion)
        {
            return false;
        }

        /// <summary>
        /// To Check FW Version For BACnetIP ANSIASHRAE Standard 135 2016
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        /// <returns>return true if FirmwareVersion is above the 121 version number</returns>
        public virtual bool CheckFWVersionForBACnetIPANSIASHRAEStandard135_2016(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }
        #region Macro v2
        /// <summary> 
        /// Check FW Version For Safety Relay Module
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param> 
        /// <returns>return true if FirmwareVersion supported. </returns> 
        public virtual bool CheckFWVersionForSafetyRelayModule(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary> 
        /// Check FW Version For Special Input Setting
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param> 
        /// <returns>return true if FirmwareVersion supported. </returns> 
        public virtual bool CheckEnablesSettingDataRegister(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }
             
        /// <summary>
        /// Check the FW Version For Odd Datasize On EtherNetIPSetting
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        /// <returns>returns true if FW version is above 134 version number</returns>
        public virtual bool CheckFWVersionForOddDataSizeOnEtherNetIPSetting(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// The function is used to decide whether the "Use real time format" tag exist.
        /// </summary>
        /// <param name="firmwareVersion">the active firmware version</param>
        /// <param name="ladder">the active ladder</param>
        /// <returns>returns true if FW version is above 9.5</returns>
        public virtual bool CheckFWVersionForUseRealTimeFormat(ref byte firmwareVersion, ILadder ladder)
        {
            return false; 
        }

        /// <summary>
        /// Check the FW Version For CommunicationMode_ModbusRTUSlave4wire
        /// </summary>
        /// <param name="ladder">the active ladder</param>
        /// <param name="firmwareVersion">firmware version</param>
        /// <returns>returns true if FW version is above 9.5</returns>
        public virtual bool CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// The function is used to decide whether the PGN, PDU2 should be uploaded from PLC or not
        /// </summary>
        /// <param name="firmwareVersion">the active firmware version</param>
        /// <param name="ladder">active ladder</param>
        /// <returns>return true if Is used PGN, PDU2</returns>
        public virtual bool CheckFWVersionForPGNPDU2(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Check the FW Version For SelectedCANPort 500kbps
        /// </summary>
        /// <param name="firmwareVersion">the active firmware version</param>
        /// <param name="ladder">the active ladder</param>
        /// <returns>returns true if FW version is above 9.5</returns>
        public virtual bool CheckFWVersionForSelectedCANPort500kbps(ref byte firmwareVersion, ILadder ladder)
        {
            return false;
        }

        /// <summary>
        /// Macro v2:
        /// To check Firmware Version Code (M8583)
        /// </summary>
        public virtual byte FWVersionCode
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        #endregion

        /// <summary> 
        /// Get Used Device Address List (the process of this version is only test)
        /// </summary>
        /// <param name="program">IProgramEditor</param>
        /// <returns>List UsedDeviceAddress</returns> 
        public virtual List<UsedDeviceAddress> GetUsedDeviceAddress(IProgramEditor program)
        {
            // A new empty list is returned on each call, never null.
            return new List<UsedDeviceAddress>();
        }
        #endregion
        #region  For Macro Changes

        /// <summary>
        /// To Get/Set the Specify time zone from the FAS
        /// </summary>
        public virtual bool SpecifyTimeZone
        {
            get
            {
                return false;
            }

            set
            {
            }
        }

        /// <summary>
        /// To Get/Set the time zone from the FAS
        /// </summary>
        public virtual int TimeZone
        {
            get
            {
                return 0;
            }

            set
            {
            }
        }

        /// <summary>
        /// To get the Enable Two-Phase HSC x 6 Mode
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool IsEnabledTwoPhaseHSCx6Mode()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// for notifying the Settings on LCD
        /// </summary>
        public virtual ILCDSettings LCDSetting
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

    }
}
