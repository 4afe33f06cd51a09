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
        private IKeyMatrixSettings keyMatrix = new WindLDR.CommonClasses.DataClasses.PLCs.FunctionAreaSettings.KeyMatrixSettings();

        /// <summary>
        /// The settings byte array and the values read from it; each backs the property of the same name.
        /// </summary>
        protected byte[] arrFunctionAreaSettings;
        protected byte[] userProgramSize;
        // One byte per data link slave (31), as the settings dialogs and the conversions between families take them.
        protected byte[] datalinkCommunicationSettings = new byte[31];
        protected byte[] analogCartridgesSettings1;
        protected byte[] analogCartridgesSettings2;
        protected byte[] analogCartridgesSettings3;
        protected string selectedAnalogCatridgeType1;
        protected string selectedAnalogCatridgeType2;
        protected string selectedAnalogCatridgeType3;
        protected UInt16 crcCode;
        protected byte plcCode;
        protected int plcExtensionType;
        protected byte fwVersionCode;
        protected byte watchdogTimerSetting;
        protected byte userProgramProtectionMode;
        protected ulong userProgramProtectionPassword;
        protected byte obfuscation;
        protected byte securityMode;
        protected byte clockCartridgeAccuracy;
        protected ushort addressExpansionDataRegisterAreaStart;
        protected byte asInterfaceMaster;
        protected EmailCharacterSet emailTextCharSet;
        protected EmailTextEncodingType emailTextEncoding;
        protected byte operationSwitchRunStop;
        protected byte operationSwitchEnableDisable;
        protected byte runStopSelectionAtError;
        protected byte runStopSelectionAtPowerUp;
        protected byte inputFilterGroup1;
        protected byte inputFilterGroup2;
        protected byte inputFilterGroup3;
        protected byte inputFilterGroup4;
        protected byte timerInterruptInterval;
        protected byte dataLogAndTraceSettings;
        protected UInt32 communicationParametersPort1;
        protected UInt32 communicationParametersPort2;
        protected byte communicationDeviceNoPort1;
        protected byte communicationDeviceNoPort2;
        protected bool isRefreshIn10msSelected;
        protected bool isClearDRsForSlaveAddresses;
        protected bool is128kbEnabled;

        /// <summary>
        /// Values saved before the settings are replaced, put back on restore.
        /// </summary>
        private IKeyMatrixSettings keyMatrixClone;
        private byte obfuscationForRestore;
        private byte securityModeForRestore;

        /// <summary>
        /// Keep/clear ranges of the device settings, as read from the FAS array.
        /// </summary>
        protected uint internalRelayFirstOperand;
        protected uint internalRelayLastOperand;
        protected uint shiftRegisterFirstOperand;
        protected uint shiftRegisterLastOperand;
        protected uint counterFirstOperand;
        protected uint counterLastOperand;
        protected uint dataRegisterFirstOperand;
        protected uint dataRegisterLastOperand;
        protected uint internalRelayFirstOperandM10000;
        protected uint internalRelayLastOperandM17497;
        protected uint dataRegisterFirstOperandD10000;
        protected uint dataRegisterLastOperandD55999;

        /// <summary>
        /// A local copy of the settings whose module ranges are restored over the defaults; null
        /// when there is none.
        /// </summary>
        protected byte[] arrFunctionAreaSettingsLocal;

        /// <summary>
        /// FunctionAreaSetting constructor
        /// </summary>
        public FAS()
        {
            // The configuration manager singleton is taken once here and used by
            // GetLastOperandNumberForKeepClear; the resource manager gives the settings' texts.
            this.configurationManager = ConfigurationManager.Instance;
            this.xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// FunctionAreaSetting constructor of one model: plcType is the PLC type setting value
        /// that GetPlcType returns, the model code GetPLCTypeAsEnum reads (PLCExtension).
        /// </summary>
        public FAS(int plcType) : this()
        {
            this.plcType = (char)plcType;
            this.plcExtensionType = plcType;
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
            return 0;
        }

        /// <summary>
        /// To get the TimerInterruptPreset setting value from FAS
        /// </summary>
        /// <returns>TimerInterruptPreset value</returns>
        public virtual ushort GetTimerInterruptPreset()
        {
            return 0;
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
            return 0x00;
        }

        /// <summary>
        /// To Get the port Selected CommunicationInput setting value in numeric format
        /// </summary>
        /// <param name="index">Port Number</param>
        /// <returns>CommunicationInput Port setting value</returns>
        public virtual byte GetSelectedCommunicationInputPort(int index)
        {
            return 0x00;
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
            return EnumAnalogCartridgeDataType.Empty;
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
            return EnumAnalogCartridgeDataType.Empty;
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
            return 0x00;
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
        /// The first and last operand of the keep (internal relays, shift registers) or clear
        /// (counters, data registers) range of operandType; 0xFFFF when the range is unset.
        /// </summary>
        protected virtual void GetKeepClearRange(EnumOperandTypes operandType, out uint first, out uint last)
        {
            switch (operandType)
            {
                case EnumOperandTypes.InternalRelay: first = InternalRelayFirstOperand; last = InternalRelayLastOperand; break;
                case EnumOperandTypes.ShiftRegister: first = ShiftRegisterFirstOperand; last = ShiftRegisterLastOperand; break;
                case EnumOperandTypes.Counter: first = CounterFirstOperand; last = CounterLastOperand; break;
                default: first = DataRegisterFirstOperand; last = DataRegisterLastOperand; break;
            }
        }

        /// <summary>
        /// The keep or clear designation of a range from operand 0, as the M10000 and D10000
        /// ranges show theirs: an unset range is all clear for keep ranges and all keep for clear
        /// ranges, the whole range the opposite, anything else first-----last.
        /// </summary>
        private string GetKeepClearDesignation(EnumOperandTypes operandType, string operandCharKey, bool isClearRange)
        {
            uint first, last;
            GetKeepClearRange(operandType, out first, out last);
            if (first == 0xffff || last == 0xffff || first == uint.MaxValue || last == uint.MaxValue)
            {
                return LoadString(isClearRange ? "ALL_KEEP_0" : "ALL_CLEAR_0");
            }
            if (first == 0 && last == GetLastOperandNumberForKeepClear(this.GetPLCTypeAsEnum(), operandType, 0))
            {
                return LoadString(isClearRange ? "ALL_CLEAR_0" : "ALL_KEEP_0");
            }
            return RangeFormat(LoadString(operandCharKey), (ushort)first, (ushort)last);
        }

        /// <summary>
        /// To Get IR keep designation
        /// </summary>
        /// <returns>value of IR keep designation</returns>
        public virtual string GetIRKeepDesignationAsString()
        {
            return GetKeepClearDesignation(EnumOperandTypes.InternalRelay, "IDS_INTERNAL_RELAY_CHAR_M", false);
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
            return GetKeepClearDesignation(EnumOperandTypes.ShiftRegister, "IDS_SHIFT_REGISTER_CHAR_R", false);
        }

        /// <summary>
        /// To Get CNT Clear Designation
        /// </summary>
        /// <returns>value of CNT Clear Designation</returns>
        public virtual string GetCNTClearDesignationAsString()
        {
            return GetKeepClearDesignation(EnumOperandTypes.Counter, "IDS_COUNTER_CHAR_C", true);
        }

        /// <summary>
        /// To Get DR clear designation
        /// </summary>
        /// <returns>value of DR clear designation</returns>
        public virtual string GetDRClearDesignationAsString()
        {
            return GetKeepClearDesignation(EnumOperandTypes.DataRegister, "IDS_DATA_REGISTER_CHAR_D", true);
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
            return 0x00;
        }
        
        /// <summary>
        /// To Get Input Filter CH  
        /// </summary>
        /// <param name="ch">ch value</param>
        /// <param name="filterNumber">Filter Number</param>
        /// <returns>Input Filter CH</returns>
        public virtual byte GetInputFilterCH(int ch, int filterNumber)
        {
            return 0x00;
        }

        /// <summary>
        /// To Get Catch Input as Bit
        /// </summary>
        /// <param name="module">module value</param>
        /// <returns>Catch Input as Bit</returns>
        public virtual ushort GetCatchInputCH(int module)
        {
            return 0x00;
        }

        /// <summary>
        /// To Get Module Type 
        /// </summary>
        /// <param name="moduleNumber">Module Number</param>
        /// <returns>Module Type</returns>
        public virtual ModuleType GetModuleType(int moduleNumber)
        {
            return ModuleType.NotSet;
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
            return 0x00;
        }

        /// <summary>
        /// To Get Data Link Receive Size as string 
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Data Link Receive Size</returns>
        public virtual byte GetDataLinkReceiveSize(int slave)
        {
            return 0x00;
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
            return 0x00;
        }

        /// <summary>
        /// To Get Open Bus Slave Recieve Size as string
        /// </summary>
        /// <param name="slave">Slave Number</param>
        /// <returns>Open Bus Slave Receive Size</returns>
        public virtual ushort GetOpenBusSlaveRecieveSize(int slave)
        {
            return 0x00;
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
        ///  Function To check if Use Timer Interrupt is Enabled from FAS
        /// </summary>
        /// <returns>Enabled/Disabled</returns>
        public string GetUseTimerInterruptAsString()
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
        /// Gets the number available COM ports in this plc
        /// </summary>
        /// <returns>Number of Com ports</returns>
        public virtual int GetPlcComPortCount()
        {
            return 2;
        }

        /// <summary>
        /// The firmware version the settings of the project need; the common settings need no
        /// newer one than the version already set, PLC families raise it for their features.
        /// </summary>
        public virtual byte CheckfirmwareVersion(ILadder ladder)
        {
            return this.FWVersionCode;
        }







        #region For Macro changes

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
        /// To get the Special input Group
        /// </summary>
        /// <param name="groupNumber">Group Number</param>
        /// <returns>returns Special input Group</returns>
        public SpecialInput GetSpecialInputGroup(int groupNumber)
        {
            return SpecialInput.NormalInput;
        }

        #region SIO Port








        #endregion
        #region For Macro changes






        /// <summary>
        /// To check the Endian
        /// </summary>
        public bool IsEndianUpperWord
        {
            get { return true; }
        }

        #endregion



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
        /// To set Communication Setting For Port
        /// </summary>
        /// <param name="port">port number</param>
        /// <param name="communicationSettingByte">communication setting value</param>
        public virtual void SetCommunicationSettingsForPort(string port, byte communicationSettingByte)
        {
        }
        #region Email change


        

        #endregion
        #region Version Matching

        

        
        

        
        
        
        
        



        
        #region For Macro Changes

        #endregion

             
        













        #region Macro v2

             






        #endregion

        #endregion
        #region  For Macro Changes



        #endregion


    }
}
