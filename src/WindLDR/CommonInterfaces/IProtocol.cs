/*
 * Defines the controller communication surface: connecting and initializing, run and stop,
 * program, comment and system software transfer, data clear, protection, operand and expansion
 * module access, SD card files, sampling and error logs. Most operations return bool; some return
 * int, and many hand results back through ref parameters or lists the caller supplies. Transfer
 * progress is reported through two pairs of events, one pair setting a bar's maximum and the other
 * reporting percent and bytes transferred. Delegate properties let the main controller supply IP
 * address, adapter name and monitor start handling.
 */
using System;
using System.Collections.Generic;

using DevComponents.DotNetBar.Controls;

using TCE.ICore;
using TCE.ICore.Data;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has Protocol Properties
	/// </summary>
    public interface IProtocol
    {
        #region PLC Connection

        /// <summary>
        /// Both parameters are optional; the longer overload adds system software download and a
        /// nullable PLC type, and reports openError apart from the return value.
        /// </summary>
        bool MakeConnectionWithPLC(bool isLock = false, bool showMessage = true);

        bool MakeConnectionWithPLC(bool isLock, bool systemSoftwareDownloadEnable, EnumPLCTypes? selectedPlcType, out bool openError, bool showMessage = true);

        bool InitializeCommunication();

        bool InitializeCommunication(bool showMessage);

        /// <summary>
        /// openError is an out parameter, so the language makes every normal return assign it,
        /// whatever the bool result.
        /// </summary>
        bool InitializeCommunication(bool showMessage, bool systemSoftwareDownloadEnable, EnumPLCTypes? selectedPlcType, out bool openError);

        #endregion

        #region Run/Stop

        /// <summary>
        /// Run and stop take their timeout in milliseconds as a long.
        /// </summary>
        bool StartPLC(long timeOutMilliseconds);

        bool StopPLC(long timeOutMilliseconds);

        #endregion

        #region Download, Upload

        bool DownloadProgram(IDownLoadSettings downloadSettings);

        bool DownloadCommentData(string filePath);

        bool UploadProgram(IUploadSettings uploadSettings);

        /// <summary>
        /// Progress goes to the two ProgressBarX controls passed in; cpuModuleType defaults to
        /// CURRENT when a caller omits it.
        /// </summary>
        bool DownloadSystemProgram(EnumPLCTypes plcType, int systemVersion, string systemProgramName,
                                   ProgressBarX pbEachPacketProgress, ProgressBarX pbPacketsProgres, 
                                   uint baudrate, bool forceDownload, int revision,
                                    EnumCpuModuleTypes cpuModuleType =  EnumCpuModuleTypes.CURRENT  );

        /// <summary>
        /// Targets one expansion module, chosen by slot number and module type, rather than the
        /// CPU.
        /// </summary>
        bool DownloadSystemProgramExpansionModulle(EnumPLCTypes plcType, int slotNo, EnumModuleType exModuleType, int systemVersion,
                                                      string systemProgramPath, ProgressBarX pbSystemDownloadProgress, 
                                                      ProgressBarX pbEachPacketProgress);

        #endregion

        #region Data Clear

        /// <summary>
        /// Takes a starting operand and a count and returns the values as a list of UInt32.
        /// </summary>
        List<UInt32> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, int a_iNoOfOperands);

        /// <summary>
        /// The area to clear is chosen by a single char.
        /// </summary>
        bool DataClear(char type);

        bool ClearError();

        bool ClearAllData();

        /// <summary>
        /// Current and maximum times each come back as an integer part and a decimal part through
        /// four ref parameters.
        /// </summary>
        bool ReadScanTime(ref UInt32 currentInt, ref UInt32 currentDec, ref UInt32 maximumInt, ref UInt32 maximumDec);

        bool ClearTimerCounter();

        bool ConfirmTimerCounterPresetValues();

        #endregion

        #region Protect

        /// <summary>
        /// The protect code is given as 16-bit words, the same form ReleaseUserProgramProtect
        /// takes, and the last argument defaults to false.
        /// </summary>
        bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode, bool isEnabledObfuscation = false);

        bool ReleaseUserProgramProtect(List<UInt16> protectCode);

        #endregion

        bool InitializeDataLinkCommunication();

        bool IsProtected(bool bSysVersion);

        /// <summary>
        /// ProgressControl reports a percent and bytes transferred, ProgressBarMaxValue sets a bar
        /// maximum; one pair is named for general progress and the other for system download.
        /// </summary>
        event ProgressControl ProgressControlEvent;

        event ProgressControl ProgressSystemDownloadControlEvent;

        event ProgressBarMaxValue ProgressBarMaxValueEvent;

        event ProgressBarMaxValue ProgressSystemDownloadMaxValueEvent;

        int SuspendForce(bool suspend);

        /// <summary>
        /// Returns an int while the status itself comes back through the ref char.
        /// </summary>
        int ReadForceStatus(ref char status);

        /// <summary>
        /// Describes a partial download by a mode, a loading region as start offset and size, a
        /// move given as original offset, new offset and size, a data info value, and the new
        /// bytes.
        /// </summary>
        bool PartialProgramDownload(PartialDownloadLoadingMode mode, int startOffset, int loadingSize,
                                    int originalOffset, int newOffset, int movingSize, int dataInfo, byte[] data);

        bool CancelTestProgram();

        bool IsMemoryCartridgeInserted();

        bool WriteOperandDataToPLC(IOperandDataBackup operandDataBackup);

        bool ReadOperandDataFromPLC(IOperandDataBackup operandDataBackup);

        EnumPLCTypes GetPlcType();

        /// <summary>
        /// Addresses a module by node and slot; the trailing params strings are optional, so a
        /// caller may name an FC6A module or pass none.
        /// </summary>
        bool WriteNBytesToExpansionModule(int node, int slot, int address, int quantity, Int16[] values, params String[] fc6aModule);

        bool ReadNBytesFromExpansionModule(int node, int slot, int address, int quantity, ref Int16[] values, params String[] fc6aModule);

        /// <summary>
        /// The ids come back in a two-dimensional array passed by ref, so the call may replace the
        /// caller's array.
        /// </summary>
        bool ReadModuleTypeOfExpansionModule(ref MicroSmartExpansionModuleID[,] moduleIDs);

        bool GetExpansionModuleInformation(int slotNo, ref byte moduleID,
                                           ref byte status, ref byte version);

        /// <summary>
        /// Adds a node number input and a place id output to the id, status and version that
        /// GetExpansionModuleInformation returns.
        /// </summary>
        bool GetExpansionModuleInformationExistMasterSlave(int nodeNo, int slotNo, ref byte moduleID,
                                                            ref byte moduleStatus, ref byte moduleVersion,
                                                            ref byte modulePlaceID);

        int WriteNWordOperand(IMonitorOperand monitorOperand, List<ushort> lstData);

        void ChangeFTTouchMode(byte mode);

        /// <summary>
        /// The new date and time are passed as a list of 16-bit words.
        /// </summary>
        bool AdjustCalendarClock(List<ushort> newDateTime);

        FT1AProgramType GetProgrammingMethod();

        /// <summary>
        /// SD card calls use ISDCardDataSettings from the root CommonInterfaces namespace, not this
        /// one, and return a settings object instead of a bool.
        /// </summary>
        global::CommonInterfaces.ISDCardDataSettings GetFolderAndFileListFromSDCard(global::CommonInterfaces.ISDCardDataSettings dataSettings);

        global::CommonInterfaces.ISDCardDataSettings UploadSelectedFilesFromSDCard(string uploadDirPath, List<global::CommonInterfaces.IFileSystemInformation> selectedFiles);

        global::CommonInterfaces.ISDCardDataSettings DeleteSelectedFilesFromSDCard(global::CommonInterfaces.ISDCardDataSettings dataSettings, List<global::CommonInterfaces.IFileSystemInformation> selectedFiles);

        bool FormatSDCard();

        bool IsPLCRunning();

        SDCardFormatState GetSDCardFormatState();

        /// <summary>
        /// Takes a reply buffer the caller already holds.
        /// </summary>
        bool IsRemoteIOSlave(Byte[] replyBuffer);

        bool IsHMIConnected();

        void DisablePassThroughHostCommunication();

        void EnablePassThroughHostCommunication();

        /// <summary>
        /// Returns the raw reply bytes; isTimestamp is optional and defaults to false.
        /// </summary>
        Byte[] SendReadCommunicationDataRequest(Byte requestType, Boolean isStart, Boolean isSerial,
                                                             Int32 portNo, Boolean isCommunicationData, Boolean isTimestamp = false);

        /// <summary>
        /// Each sampling call returns raw reply bytes; the frequency is given only when registering
        /// the target.
        /// </summary>
        byte[] SendRegisterSamplingTargetRequest(Int32 samplingFrequency);

        byte[] SendStartSamplingRequest();

        byte[] SendStopSamplingRequest();

        byte[] SendReadSamplingRequest();

        int IniPicVersionValue { get; set; }

        bool IsM16C65CPU { get; set; }

        string IniPicFileName { get; set; }

        bool IsPLCRunningWithUsbBusPower();

        /// <summary>
        /// Delegate properties through which the main controller supplies its handlers for IP
        /// address checks, adapter names and monitor start preparation.
        /// </summary>
        DelCheckAndAddIPAddress MainControllerCheckAndAddIPAddress { get; set; }

        DelGetNetworkAdapterName MainControllerGetNetworkAdapterName { get; set; }

        DelPreparationForMonitorStart MainControllerPreparationForMonitorStart { get; set; }

        /// <summary>
        /// Fills the caller's historyList instead of returning the entries.
        /// </summary>
        bool ReadUserProgramExecutionErrorLog(List<IUserProgramExecutionErrorHistoryData> historyList);

        bool ClearUserProgramExecutionErrorLog();

        #region Protocol Wrapper Methods
        /// <summary>
        /// Read wrappers put their results into lists or ref parameters supplied by the caller.
        /// </summary>
        int ReadNBytesWrapper(IMonitorOperand monitorOperand, int noOfBytesToRead, List<Byte> bytesRead);

        bool ReadNWordOperandWrapper(IMonitorOperand monitorOperand, int count, List<ushort> bytesRead);

        int ReadPLCOperatingStatusWrapper(ref Byte[] status);

        int ReadNetworkConnectionSettingDataWrapper(global::CommonInterfaces.INetworkConnectionSettingData networkConnectionSettingData);

        int WriteOneBitOperandWrapper(IMonitorOperand monitorOperand, bool operandValue);

        int ReadOneBitOperandWrapper(IMonitorOperand monitorOperand, ref bool monitorValue);

        bool ReadErrorStatusWrapper(List<UInt16> errorCodes);

        int WriteNBytesWrapper(IMonitorOperand monitorOperand, int operandNumber, byte[] dataToWrite);

        int ReadPlcFirmwareVersionWrapper();

        bool IsRunningWrapper();

        bool ConfirmTestProgramWrapper();
        #endregion

        EnumResultInitializePLC InitializePLC();

    }
}
