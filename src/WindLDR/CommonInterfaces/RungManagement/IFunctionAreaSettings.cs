/*
 * Declares the contract for one controller's function-area settings, which can be read out and
 * loaded as a single byte array and are otherwise exposed through typed getters, string renderings
 * for comparison and printing, and a few settable properties. Compare methods take a second
 * instance of the same contract, the uploaded settings, and write their findings into an
 * ICompareResult or ICompareResultRow rather than returning them. CheckFWVersion methods take the
 * firmware version by ref, so a call can change the caller's variable, and some also return a flag
 * or an int. Modification state is exposed through the settable IsModified flag.
 */
using System;
using System.Collections.Generic;
using CommonInterfaces;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Every Compare method is an instance method that also receives another IFunctionAreaSettings,
    /// so the instance itself is one side of each comparison and the uploadedFAS parameter is the
    /// other.
    /// </summary>
    public interface IFunctionAreaSettings
    {
        #region Operation

        /// <summary>
        /// get the FunctionAreaSettingArray as binary codes.
        /// </summary>
        /// <returns>the FunctionAreaSettingArray as binary codes</returns>
        byte[] GetFunctionAreaByteArray();

        /// <summary>
        /// set the byte-array to FunctionAreaSettingArray.
        /// </summary>
        void SetFunctionAreaByteArray(byte[] functionAreaSettingArray);

        /// <summary>
        /// Takes no arguments and returns nothing, so any default values come from the
        /// implementation rather than from the caller.
        /// </summary>
        void InitializeFunctionAreaSetting();

        /// <summary>
        /// A separate initializer from InitializeFunctionAreaSetting; the contract does not say
        /// whether one calls the other.
        /// </summary>
        void InitializeFunctionAreaSettingForMemoryCartridge();
        #endregion

        #region FunctionAreaSettingArray's size

        /// <summary>
        /// get and set iFunctionAreaSettngSize.
        /// </summary>
        int FunctionAreaSettingsSize { get; set; }

        /// <summary>
        /// get FunctionAreaSettingHeaderSize
        /// </summary>
        int FunctionAreaSettingsHeaderSize { get; }

        #endregion

        #region PLC Type

        /// <summary>
        /// Raw ushort form of the PLC type; GetPLCTypeAsEnum and GetPLCTypeAsString return it as an
        /// enum and as text instead.
        /// </summary>
        ushort GetPlcType();

        /// <summary>
        /// get and set iPLCExtension
        /// </summary>
        int PLCExtension { get; set; }

        #endregion

        #region Run/Stop
        /// <summary>
        /// Stop and reset inputs are raw ushort values; GetStopInputAsString and
        /// GetResetInputAsString return them as strings.
        /// </summary>
        ushort GetStopInput();
        ushort GetResetInput();
        #endregion

        #region Keeping

        /// <summary>
        /// Keep and clear ranges are exposed as From/To pairs of ushort, so each bound lies in 0 to
        /// 65535; the contract does not say whether To is inclusive or may be below From.
        /// </summary>
        ushort GetKeepIRFrom();
        ushort GetKeepIRTo();
        ushort GetKeepSFRFrom();
        ushort GetKeepSFRTo();
        ushort GetClearCNTFrom();
        ushort GetClearCNTTo();
        ushort GetClearDRFrom();
        ushort GetClearDRTo();

        #endregion

        #region Interrupt
        /// <summary>
        /// The group index is a plain int, so the type does not exclude negative or out-of-range
        /// groups; IsInterruptInput takes the same index and returns a flag instead of a value.
        /// </summary>
        ushort GetInterruptInput(int group);
        ushort GetTimerInterruptPreset();
        bool IsInterruptInput(int group);

        /// <summary>
        /// Returns void, so anything found in the program or symbol table is not reported through a
        /// return value.
        /// </summary>
        void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable);
        /// <summary>
        /// Unlike CheckFunctionAreaSettings, this takes no program or symbol table.
        /// </summary>
        void CheckFiltersOnAnalogInputCartridge();
        #endregion

        #region Communication
        /// <summary>
        /// Port-indexed accessors mix return types: the mode is a byte, the protocol an
        /// Enums.Communication, and most other parameters are strings; the port parameter is named
        /// port, portNo or portNumber but is always an int.
        /// </summary>
        byte GetCommModePort(int port);
        Enums.Communication GetCommunicationPrt(int port);
        string GetPortBaudRate(int port);
        string GetPortStatusDR(int portNo);
        string GetPortTransmissionWaitTime(int portNumber);
        bool GetPortSingleDrRequest(int portNumber);
        string GetPortDataBits(int port);
        /// <summary>
        /// options is passed by ref, so the implementation may replace the caller's array and not
        /// only fill it; read the variable again after the call instead of keeping an earlier
        /// reference.
        /// </summary>
        void GetCommParametersPort(int no, ref byte[] options);
        string GetPortParity(int port);
        string GetPortStopBit(int port);
        string GetPortTimeout(int port);
        /// <summary>
        /// Returns an int where GetPortTimeout returns a string for the same port.
        /// </summary>
        int GetPortTimeoutWith10ms(int port);
        string GetPortCommunicationDevice(int port);
        string GetPortRetryCycle(int port);
        /// <summary>
        /// modbusInfo is a List, a reference type, so the implementation can read or change its
        /// contents; the bool result is the only other output.
        /// </summary>
        bool GetErrorStatusUpdate(int port, List<ushort> modbusInfo);
        string GetModeSelectionInputAsString(int port);

        uint GetEnableSettingDeviseNumber(int no);
        #endregion

        #region Others

        /// <summary>
        /// A byte, so the interval is limited to 0 to 255 whatever unit the implementation uses.
        /// </summary>
        byte TimerInterruptInterval { get; set; }
        uint PartProtectId { get; set; }
        /// <summary>
        /// PartProtectId is a uint and PartProtectedRung a ushort, so a rung value above 65535
        /// cannot be stored here.
        /// </summary>
        ushort PartProtectedRung { get; set; }

        #endregion
        #region Datalink

        /// <summary>
        /// Returns a count as an int; GetSpecialInputGroup and GetSpecialInputGroupAsString take a
        /// group number.
        /// </summary>
        int GetSpecialInputGroupCount();

        #endregion

        #region CompareFunctionAreaSettings
        /// <summary>
        /// Takes the same four arguments as CompareProgramCapacity,
        /// CompareCommunicationPortSettings, CompareHMIModuleSettings and
        /// CompareExpansionModuleSettings: both programs, the uploaded settings and the result
        /// sink.
        /// </summary>
        void CompareFunctionAreaSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareProgramCapacity(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        /// <summary>
        /// Needs only the uploaded settings and the result, no program.
        /// </summary>
        void ComparePLCType(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        /// <summary>
        /// Takes the current program but not the PLC program, unlike CompareProgramCapacity.
        /// </summary>
        void CompareRunStopSettings(IProgramEditor currentProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareKeepSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareSpecialInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareModuleIDSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareInputFilterSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareCatchInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        /// <summary>
        /// These three per-item helpers write into a single ICompareResultRow passed as group, with
        /// number selecting the item, instead of into a whole ICompareResult.
        /// </summary>
        void CompareHighSpeedCounterInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number);
        void CompareCatchInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number);
        void CompareInterruptInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number);

        void CompareDataLinkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareCommunicationPortSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareCommunicationRefreshSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        /// <summary>
        /// This and GetClearDRsForSlaveAddresses take no uploaded settings and return a string from
        /// this instance alone.
        /// </summary>
        string GetCommunicationRefreshSettings();
        string GetClearDRsForSlaveAddresses();
        void CompareOpenBusSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        /// <summary>
        /// Receives one program, named editor, rather than a current and a PLC program.
        /// </summary>
        void CompareOtherSettings(IProgramEditor editor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        #endregion
        #region function to get string on comparison
        /// <summary>
        /// get user program size.
        /// </summary>
        string GetUserProgramSizeAsString();
        /// <summary>
        /// get PLC Type As String
        /// </summary>
        string GetPLCTypeAsString();
        /// <summary>
        /// change stop input to string.
        /// </summary>
        string GetStopInputAsString();
        /// <summary>
        /// change reset input to string.
        /// </summary>
        string GetResetInputAsString();
        string GetRunStopSelectionAtMBEAsString();
        string GetRunStopSelectionAtPowerUpAsString();
        /// <summary>
        /// Returns a byte, unlike its string-returning neighbours such as
        /// GetRunStopSelectionAtPowerUpAsString.
        /// </summary>
        byte GetRunStopSelectionAtPowerUpSettings();
        string GetStartRunningImmediatelyWhenPowerOn();
        string GetIRKeepDesignationAsString();
        string GetIRM000T0oM7997KeepDesignationAsString();
        string GetIRM10000T0oM21247KeepDesignationAsString();
        string GetSRKeepDesignationAsString();
        string GetCNTClearDesignationAsString();
        string GetDRClearDesignationAsString();
        string GetDRD10000ToD55999ClearDesignationAsString();
        string GetDRD10000ToD61999ClearDesignationAsString();
        string GetEnableClockCartridgeAdjustmentAsString();
        string GetEnableMemoryCartridgeAsString();
        string GetASIInterfaceMasterAsString();
        string GetUseD10000AsString();
        string GetEnableClockCartridgeAsString();
        string GetFaEndianAsString();
        string GetLEDsettingsAsString();
        string GetProgramCapacitySelectionAsString();
        string GetWatchdogTimerSettingAsString();
        string GetInputFilterAsString(int module, int inputFilter);
        /// <summary>
        /// Both arguments are ints; a one-argument overload taking a group number is declared in
        /// the Catch/Interrupt region, and overload resolution picks by argument count.
        /// </summary>
        string GetCatchInputAsString(int module, int catchInput);
        /// <summary>
        /// A separate printing variant with the same (module, catchInput) parameters as
        /// GetCatchInputAsString.
        /// </summary>
        string GetCatchInputAsStringForPrinting(int module, int catchInput);
        string GetUseDataLinkAsString();
        string GetDataLinkBaudRateAsString();
        string GetDataLinkRefreshOperationAsString();
        string GetDataLinkRecieveAsString();
        string GetPortSettingSwitchAsString(int portNumber);
        /// <summary>
        /// Carries an AsString suffix, unlike GetPortBaudRate, GetPortDataBits, GetPortParity and
        /// GetPortTimeout in the Communication region, which also take a port int and return
        /// strings.
        /// </summary>
        string GetPortBaudRateAsString(int portNumber);
        string GetPortDataBitsAsString(int portNumber);
        string GetPortParityAsString(int portNumber);
        string GetPortStopBitsAsString(int portNumber);
        string GetPortTerminatorCodeAsString(int portNumber);
        string GetPortTimeoutAsString(int portNumber);
        string GetCommunicationMasterModuleAsString();

        string GetCommunicationNodeAsString();

        /// <summary>
        /// slave is an int index, the same parameter shape used by GetDataLinkTransmitAsString and
        /// GetDataLinkReceiveAsString.
        /// </summary>
        string GetSlaveStationTransmitAsString(int slave);

        string GetSlaveStationReceiveAsString(int slave);

        string GetModuleIDOperationSelectionAsString();

        /// <summary>
        /// Module descriptions are split across several methods that each take the same
        /// moduleNumber int; GetModuleType returns an Enums.ModuleType instead.
        /// </summary>
        string GetModuleTypeAsString(int moduleNumber);

        string GetDigitalIOTypeAsString(int moduleNumber);

        string GetDigitalIOSpecAsString(int moduleNumber);

        string GetDigitalIOPointAsString(int moduleNumber);

        string GetDigitalIOConnectorTypeAsString(int moduleNumber);

        string GetFunctionalModuleTypeAsString(int moduleNumber);

        string GetFunctionalModuleSpecAsString(int moduleNumber);

        string GetDataLinkTransmitAsString(int slave);

        string GetDataLinkReceiveAsString(int slave);

        string GetHscModeAsString();

        string GetPresetInputAsString();

        string GetGateInputAsString();

        string GetHscUseComparisonOutputAsString();

        string GetHscUseClearPresetValueAsString();

        string GetUseKeyMatrixAsString();

        string GetKeyMatrixInputAsString();

        string GetKeyMatrixInputQuantityAsString();

        string GetKeyMatrixOutputAsString();

        string GetKeyMatrixOutputQuantityAsString();

        string GetKeyMatrixInternalRelayAsString();

        string GetUserProgramProtectModeAsString();

        string GetUserProgramProtectCodeAsString();

        string GetUseUserProgramPartProtectAsString();

        string GetUserProgramPartProtectPasswordAsString();

        string GetUseTimerInterruptAsString();

        string GetCommunicationPortAsString(int port);

        string GetDataLinkMasterTXDSizeAsString(int slave);

        string GetDataLinkMasterRXDSizeAsString(int slave);

        /// <summary>
        /// Takes a ushort index, matching GetPortFunctionCode, so the index can never be negative.
        /// </summary>
        string GetPortFunctionCodeAsString(ushort index);

        string GetInputFilterGroupAsString(int groupNumber);

        string GetSpecialInputGroupAsString(int groupNumber);


        /// <summary>
        /// String forms alongside GetProtectProgram, GetReadProtectProgram and
        /// GetWriteProtectProgram, which return Enums.ProtectProgramMode.
        /// </summary>
        string GetProtectProgramAsString();
        string GetReadProtectProgramAsString();
        string GetWriteProtectProgramAsString();
        #endregion
        #region HSC or HCP0-HCP3
        /// <summary>
        /// HSC accessors take a groupNumber and, for comparison settings, also a comparisonNumber,
        /// both plain ints.
        /// </summary>
        string GetHSCCountingModeAsString(int groupNumber);
        string GetHSCComparisonActionAsString(int groupNumber, int comparisonNumber);

        /// <summary>
        /// GetHSCEnableComparison in the Hsc region takes the same parameters and returns a bool.
        /// </summary>
        string GetHSCEnableComparisonAsString(int groupNumber, int comparisonNumber);                    
        
        string GetHSCComparisonOutputAsString(int groupNumber, int comparisonNumber);

        string GetHSCKeepCurrentValueAsString(int groupNumber, int comparisonNumber);

        /// <summary>
        /// Overflow and underflow each have an enable string, an output string and, in the Hsc
        /// region, a bool enable accessor.
        /// </summary>
        string GetHSCEnableOverflowAsString(int groupNumber);

        string GetHSCOverflowOutputAsString(int groupNumber);

        string GetHSCEnableUnderflowAsString(int groupNumber);

        string GetHSCUnderflowOutputAsString(int groupNumber);
                 
        string GetHSCResetInputAsString(int groupNumber);
        #endregion

        #region Catch/Interrupt - FA
        string GetCatchInputAsString(int groupNumber);

        string GetInterruptInputAsString(int groupNumber);
        #endregion

        #region EnableSNTP / SMTPsetting / HostName / Email... : IntelligentLinkModule
        /// <summary>
        /// Network and mail settings in this region are returned as strings; the only bools here
        /// are GetSmtpAuthenticationEnabled and GetSntpClockAdjustmentEnabled.
        /// </summary>
        string GetHostNameAsString();

        /// <summary>
        /// Several addresses have a second accessor with an HMI suffix; neither form takes a
        /// parameter, so the contract alone does not show how the two differ.
        /// </summary>
        string GetIpAddressAsString();

        string GetIpAddressAsStringHMI();

        string GetSubnetMaskAsString();

        string GetSubnetMaskAsStringHMI();

        string GetDefaultGatewayAsString();

        string GetDefaultGatewayAsStringHMI();

        string GetPrimaryDnsServerAsString();

        string GetPrimaryDnsServerAsStringHMI();

        string GetSecondaryDnsServerAsString();

        string GetSecondaryDnsServerAsStringHMI();

        string GetSmtpServerAsString();

        string GetSmtpServerPortAsString();

        string GetUseSSLAsString();

        string GetSenderEmailAddressAsString();

        string GetSenderNameAsString();

        bool GetSmtpAuthenticationEnabled();

        string GetSmtpAuthenticationEnabledAsString();

        string GetSmtpAuthenticationMethodAsString();

        /// <summary>
        /// Lacks the AsString suffix but returns a string like its neighbours.
        /// </summary>
        string GetUseDataRegisterForConfEmailSetting();

        string GetSmtpAuthUserNameAsString();

        string GetSmtpAuthPasswordAsString();

        string GetEmailTextCharacterSetAsString();

        string GetEmailTextEncodingTypeAsString();

        string GetEmailDecimalSymbolAsString();

        string GetEmailSeperatingCharacterlAsString();

        bool GetSntpClockAdjustmentEnabled();

        string GetSntpClockAdjustmentEnabledAsString();

        string GetSntpServerAsString();

        string GetSntpServerPortAsString();

        string GetSntpUpdateDateAsString();

        string GetSntpUpdateTimeAsString();

        string GetSntpTimezoneAsString();


        #region Ping Test
        string GetPingTimeoutAsString();
        #endregion Ping Test
        #endregion EnableSNTP / SMTPsetting / HostName / Email...  : IntelligentLinkModule
        #region HSC
        /// <summary>
        /// These helpers format a caller-supplied byte[] or int param and take no group number, so
        /// their output depends on the argument passed.
        /// </summary>
        string GetHSCNumOfComparisonAsString(byte[] param);

        string GetHSCComparisonSettingOutputAsString(byte[] param, int comparisonNumber);

        /// <summary>
        /// Takes an int param where most neighbours take a byte[].
        /// </summary>
        string GetHSCComparisonSettingKeepAsString(int param, int comparisonNumber);

        string GetHSCStateOfOverflowAsString(byte[] param);

        string GetHSCOutputOfOverflowAsString(byte[] param);

        string GetHSCStateOfUnderflowAsString(byte[] param);

        string GetHSCOutputOfUnderflowAsString(byte[] param);

        string GetHSCDeviceAddressAsString(byte[] param);

        string GetHSCKeepHscCurrentValueAsString(int param);

        #endregion

        #region "AnalogCartridge"

        string GetAnalogDigitalAsString(int index);

        string GetAnalogSignalTypeAsString(int index);

        string GetAnalogOutputAsString(int index);

        string GetAnalogDigitalFilterAsString(int index);
        /// <summary>
        /// Get AnalogCartridge Type As String
        /// </summary>
        string GetAnalogCartridgeType(int index);

        /// <summary>
        /// dataType is an enum here but a string in GetAnalogCartridgeFilterAsString;
        /// GetStringFormAnalogCartridgeDataType returns a string for an enum value.
        /// </summary>
        string GetAnalogCartridgefilterMinMaxValueAsString(int index, Enums.EnumAnalogCartridgeDataType dataType, string signalType);

        string GetAnalogCartridgeFilterAsString(int index, string dataType, string signalType);

        /// <summary>
        /// Get the string from Fa.AnalogCartridgeDataType enum
        /// </summary>
        string GetStringFormAnalogCartridgeDataType(Enums.EnumAnalogCartridgeDataType dataType);

        /// <summary>
        /// Its enum result has the type expected by the dataType argument of
        /// GetAnalogCartridgefilterMinMaxValueAsString.
        /// </summary>
        Enums.EnumAnalogCartridgeDataType GetAnalogCartridgeDataTypeAsEnum(int index);

        string GetAnalogCartridgeSignalTypeAsString(int index);

        string GetAnalogCartridgeDataAsString(int index);

        string GetAnalogCartridgeStatusAsString(int index);

        #endregion

        #region Protect Program
        int GetPlcComPortCount();
        /// <summary>
        /// Overall, read and write protection each have their own enum accessor;
        /// ProtectUserProgramSettings is a get-only raw byte.
        /// </summary>
        Enums.ProtectProgramMode GetProtectProgram();

        Enums.ProtectProgramMode GetReadProtectProgram();

        Enums.ProtectProgramMode GetWriteProtectProgram();

        byte ProtectUserProgramSettings { get; }
        #endregion

        #region Hsc
        /// <summary>
        /// Bool forms of HSC enable settings, with the same parameters as their AsString
        /// counterparts.
        /// </summary>
        bool GetHSCEnableComparison(int groupNumber, int comparisonNumber);

        bool GetHSCEnableOverflow(int groupNumber);

        bool GetHSCEnableUnderflow(int groupNumber);
        #endregion
        /// <summary>
        /// Get the PLC type in Enums.EnumPLCType format
        /// </summary>
        /// <returns>the PLC's type in Enums.EnumPLCType format</returns>
        Enums.EnumPLCTypes GetPLCTypeAsEnum();

        /// <summary>
        /// get special input grouop ref to groupNumber.
        /// </summary>
        Enums.SpecialInput GetSpecialInputGroup(int groupNumber);

        /// <summary>
        /// get module id.
        /// </summary>
        /// <param name="moduleNumber">module number</param>
        /// <param name="n">value of module id</param>
        byte GetModuleID(int moduleNumber, int n);


        /// <summary>
        /// Takes a channel and a filter number and returns a byte; GetCatchInputCH takes a module
        /// and returns a ushort.
        /// </summary>
        byte GetInputFilterCH(int ch, int filterNumber);

        ushort GetCatchInputCH(int module);

        /// <summary>
        /// get data transmit size ref to iSlave.
        /// </summary>
        /// <param name="slave">slave number.</param>
        /// <returns get data length="empty">0～99.</returns>
        byte GetDataLinkTransmitSize(int slave);

        /// <summary>
        /// get data receive size ref to iSlave.
        /// </summary>
        /// <param name="slave">slave number.</param>
        /// <returns get data length="empty">0～99.</returns>
        byte GetDataLinkReceiveSize(int slave);

        /// <summary>
        /// get open Bus slave transmit size ref to iSlave.
        /// </summary>
        /// <param name="slave">slave number.</param>
        /// <returns get data length="empty">0～99.</returns>
        ushort GetOpenBusSlaveTransmitSize(int slave);

        /// <summary>
        /// get open Bus slave receive size ref to iSlave.
        /// </summary>
        /// <param name="slave">slave number.</param>
        /// <returns get data length="empty">0～99.</returns>
        ushort GetOpenBusSlaveRecieveSize(int slave);
        /// <summary>
        /// Get Module Type
        /// </summary>
        Enums.ModuleType GetModuleType(int moduleNumber);

        /// <summary>
        /// get port number of command sentence.
        /// </summary>
        ushort GetPortNumberOfCommand();

        /// <summary>
        /// get port function code ref to iIndex.
        /// </summary>
        ushort GetPortFunctionCode(ushort index);

        /// <summary>
        /// get port allocation number ref to iIndex.
        /// </summary>
        ushort GetPortAllocationNumber(ushort index);

        /// <summary>
        /// get port size ref to iIndex.
        /// </summary>
        ushort GetPortDataSize(ushort index);

        /// <summary>
        /// get port slave ref to iIndex.
        /// </summary>
        ushort GetPortSlaveNumber(ushort index);

        /// <summary>
        /// get port slave address ref to iIndex.
        /// </summary>
        int GetPortSlaveAddress(ushort index);

        /// <summary>
        /// get port COM rely ref to iIndex.
        /// </summary>
        ushort GetPortComRelay(ushort index);

        /// <summary>
        /// get port error status ref to iIndex.
        /// </summary>
        ushort GetPortErrorStatus(ushort index);

        #region Interrupt - FA
        /// <summary>
        /// Get-only, so these flags cannot be assigned through the interface.
        /// </summary>
        bool IsFC4A { get; }
        bool IsFC5ABrick { get; }
        bool IsEndianUpperWord { get; }
        #endregion
        #region Modified flag
        /// <summary>
        /// Settable from outside, so callers as well as the implementation can raise or clear it.
        /// </summary>
        bool IsModified { get; set; }

        #endregion

        void InitializeCOMSettingsForSimulator();

        bool IsEnablePort(int portNo);

        /// <summary>
        /// setting is passed by ref and a bool is returned as well, so the implementation can
        /// replace the caller's array; the overload below returns the array directly.
        /// </summary>
        bool GetCommunicationSetting(int portNo, ref byte[] setting);

        byte[] GetCommunicationSetting(int portNo);

        /// <summary>
        /// Settable, so a caller can swap in a whole IKeyMatrixSettings object.
        /// </summary>
        IKeyMatrixSettings KeyMatrix { get; set; }

        void SetCommunicationSettingsForCreateProject(IComSerialize communicationSettings);

        bool Is128kbEnabled { get; set; }

        /// <summary>
        /// EmailTextCharSet and EmailTextEncoding are settable enums, while EmailCharacterSetString
        /// is get-only text.
        /// </summary>
        Enums.EmailCharacterSet EmailTextCharSet { get; set; }

        Enums.EmailTextEncodingType EmailTextEncoding { get; set; }

        string EmailCharacterSetString { get; }

        bool IsEncodingEmailSubjectRequired();
        #region CPU Setting - Web page editor

        string GetWebServerPort();

        string GetWebServerUserName();

        string GetWebServerPassword();

        bool IsEnableWebServer();

        bool IsWSUserSettings();

        bool IsSystemWebPageUsed();

        bool IsEnableSSL();

        bool IsEnableFTPServer();

        string GetActualWebServerPassword();

        /// <summary>
        /// Getter and setter types differ: the interval is read as a string and written as an int,
        /// as is the trend interval below, so callers must convert.
        /// </summary>
        string GetMonitoringInterval();

        void SetMonitoringInterval(int value);

        string GetTrendMonitorInterval();

        void SetTrendMonitorInterval(int value);

        string GetRedirectLocation();

        string GetWebServerSelectedLanguage();

        /// <summary>
        /// The language is read and written as a string.
        /// </summary>
        void SetWebServerSelectedLanguage(string value);

        bool GetEnableDataRegisterMonitoring();

        void SetEnableDataRegisterMonitoring(bool value);

        /// <summary>
        /// The data-log separator and decimal symbol are strings, while the email decimal symbol
        /// also has an enum accessor, GetEmailDecimalSymbol.
        /// </summary>
        string GetSeparatingCharacterForDataLogAndTrace();

        string GetDecimalSymbolForDataLogAndTrace();

        #endregion

        string GetTurnOffInAsString();

        /// <summary>
        /// CanPort and PGNGroups are settable references; GetConnectionCanBaudRate has an overload
        /// taking an explicit ICanPort.
        /// </summary>
        ICanPort CanPort { get; set; }
        IPGNGroups PGNGroups { get; set; }

        /// <summary>
        /// Raw byte form of the CAN setting; GetConnectionCanSetting renders a string for a given
        /// print mode.
        /// </summary>
        byte CommunicationCanSetting { get; set; }

        bool IsEnableAccessCtrlSetting();

        /// <summary>
        /// Each CheckFWVersion method takes firmwareVersion by ref, so the call may change the
        /// caller's byte; the void ones have no other result, so read the variable afterwards.
        /// </summary>
        void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion);

        void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion);

        void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion);
        /// <summary>
        /// Checks that also take an ILadder receive the program as well as the version.
        /// </summary>
        void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder);
        /// <summary>
        /// The only check in this group that returns an int rather than void or bool.
        /// </summary>
        int CheckFWVersionForComSetting(ref byte firmwareVersion);
        void CheckFWVersionForModbusSlave(ref byte firmwareVersion);
        void CheckFWVersionForModbusTCP(ref byte firmwareVersion);
        void CheckFWVersionForReadProhibited(ref byte firmwareVersion);
        /// <summary>
        /// htModbusInfo is a non-generic Hashtable, so its keys and values are object-typed and
        /// must be cast.
        /// </summary>
        void CheckFWVersionForComPort3To7(ref byte firmwareVersion, System.Collections.Hashtable htModbusInfo);
        void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion);
        void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion);

        void CheckFWVersionForKeyMatrix(ref byte firmwareVersion);

        void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForEmailConfigurationSettings(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForWebPageEditorOrUserAccounts(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForUserDefinedMacro(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForDigitalIOCartridge(ref byte firmwareVersion);

        /// <summary>
        /// From here each CheckFWVersion method returns a bool alongside the by-ref version.
        /// </summary>
        bool CheckFWVersionEnableD8303(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForBACnetIPSetting(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForEtherNetIPSetting(ref byte firmwareVersion, ILadder ladder);
        
        bool CheckFWVersionForRecipeUsingInternalMemoryOfRange1or2(ref byte firmwareVersion, ILadder ladder);

        /// <summary>
        /// Takes an IMQTTTable instead of an ILadder.
        /// </summary>
        bool CheckFWVersionForMQTTSetting(ref byte firmwareVersion, IMQTTTable mqtt);

        bool CheckFWVersionForMCProtocol(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForWebServerSettingsSSLTLS(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForWebServerSettingsRequrieUsernameAndPWBeforeCGI(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForObfuscationOfUserPrograms(ref byte firmwareVersion, ILadder ladder);

        /// <summary>
        /// These checks take the version alone, with no ladder argument.
        /// </summary>
        bool CheckFWVersionForEnhancedProtectionModeSV2(ref byte firmwareVersion);

        bool CheckFWVersionForEmailSettings(ref byte firmwareVersion);
        
        bool CheckFWVersionForSNTPSettings(ref byte firmwareVersion);

        /// <summary>
        /// Not a version check: no ref argument, just a bool answer.
        /// </summary>
        bool IsUsedAuthenticationMethodOfEmailSettingsOnHMI();

        bool CheckFWVersionForConfigurationValidationOfExpansionModules(ref byte firmwareVersion);

        bool CheckFWVersionForBACnetIPANSIASHRAEStandard135_2016(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForSafetyRelayModule(ref byte firmwareVersion, ILadder ladder);

        /// <summary>
        /// Lacks the FWVersion prefix but has the same shape as its neighbours: a by-ref version,
        /// an ILadder and a bool result.
        /// </summary>
        bool CheckEnablesSettingDataRegister(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForOddDataSizeOnEtherNetIPSetting(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForUseRealTimeFormat(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref byte firmwareVersion, ILadder ladder);

        bool CheckFWVersionForPGNPDU2(ref byte firmwareVersion, ILadder ladder);        

        bool CheckFWVersionForSelectedCANPort500kbps(ref byte firmwareVersion, ILadder ladder);  

        /// <summary>
        /// A byte like the firmwareVersion argument of the checks; the contract does not link the
        /// two.
        /// </summary>
        byte FWVersionCode { get; set; }

        /// <summary>
        /// SetFilter, SetSignalType, SetMin and SetMax take only a port number and return a value;
        /// no value to store is passed in.
        /// </summary>
        string SetFilter(int portNo);

        string SetSignalType(int portNo);
                
        /// <summary>
        /// portNumber(0 ~ 1).
        /// </summary>
        /// <param name="portNumber"></param>
        Enums.EnumAnalogCartridgeDataType SetDataType(int portNumber);

        string SetMin(int portNumber);

        string SetMax(int portNumber);

        /// <summary>
        /// The port constant and its data register are both returned as strings for one portNumber.
        /// </summary>
        string GetPortConstant(int portNumber);

        string GetConstantDataRegister(int portNumber);

        string GetPowerOn();

        string GetCycle();

        string GetAutoAcqusition();

        #region Compare 
        /// <summary>
        /// Same four-argument shape as CompareFunctionAreaSettings.
        /// </summary>
        void CompareHMIModuleSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        void CompareExpansionModuleSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);
        #endregion

        Enums.EnumEmailDecimalSymbol GetEmailDecimalSymbol();
        
        /// <summary>
        /// Get the state whether use SSL[true/false]
        /// </summary>
        /// <returns>True or False</returns>
        bool GetUseSSL();

        /// <summary>
        /// Get connection can baud rate.
        /// </summary>
        /// <returns>return string of can baud rate</returns>
        string GetConnectionCanSetting(Enums.EnumPrintMode printMode);

        /// <summary>
        /// Three CAN baud-rate accessors: one takes the ladder alone, one also takes an ICanPort,
        /// and the Register variant takes the same pair.
        /// </summary>
        string GetConnectionCanBaudRate(ILadder ladder);

        string GetConnectionCanBaudRate(ILadder ladder, ICanPort argCanPort);

        string GetConnectionCanBaudRateRegister(ILadder ladder, ICanPort argCanPort);
        
        /// <summary>
        /// Web page editor and web server flags come in plain and CPU-suffixed pairs without
        /// parameters, so the contract alone does not show how each pair differs.
        /// </summary>
        bool IsWebPageEditorUsed();

        bool IsWebPageEditorUsedCPU();

        bool IsEnableWebServerCPU();

        bool IsWSUserSettingsCPU();

        bool IsSystemWebPageUsedCPU();

        bool IsEnableBACnetIPSetting();

        bool IsEnableEtherNetIPSetting();

        /// <summary>
        /// The only Is method in this run that takes an argument, an ILadder.
        /// </summary>
        bool IsEnabledRecipeUsingInternalMemoryOfRange1or2(ILadder ladder);

        bool IsEnableMQTTSettings();

        bool IsMCProtocolClientUsed();

        /// <summary>
        /// Takes the program to inspect and returns a List of UsedDeviceAddress.
        /// </summary>
        List<UsedDeviceAddress> GetUsedDeviceAddress(IProgramEditor program);        
        bool IsEnableExtraDataRegister();

        /// <summary>
        /// SpecifyTimeZone is a bool and TimeZone an int; each is settable on its own.
        /// </summary>
        bool SpecifyTimeZone { get; set; }

        int TimeZone { get; set; }
               
        bool IsEnabledTwoPhaseHSCx6Mode();

        bool IsEnabledObfuscationOfUserPrograms();

        bool IsSupportedObfuscationOfUserPrograms();

        /// <summary>
        /// Settable, so the whole ILCDSettings object can be replaced; ILCDSettings has its own
        /// GetBinaryData and SetBinaryData.
        /// </summary>
        ILCDSettings LCDSetting { get; set; }

    }
}
