/*
 * Drives the host side of a link to a PLC through an IConnection. It opens and checks the link,
 * starts and stops the controller, and sends a program or comment file in framed packets.
 * MakeConnectionWithPLC keeps an open port when a read of M0000 succeeds, and otherwise falls into
 * InitializeCommunication. That method reopens the port, sets up pass-through when configured,
 * probes the operating status and retries the M0000 read. StartPLC and StopPLC connect first, and
 * they and DownloadProgram hold the shared sync object around their request sequences.
 * DownloadProgram sends byte images prepared in the settings when present, or else packs the file
 * itself.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using DataClasses = WindLDR.DataClasses;
using WindLDR.CommonExceptions;
using WindLDR.TagManager;
using WindLDR.Serialization;
using WindLDR.Globals.Objects;
using WindLDR.Globals.INIFileHandler;
using Communications;
using WindLDR.Globals.Exceptions;
using WindLDR.Globals;
using CommonClasses.DataClasses.ErrorLogHandler;

namespace WindLDR.PLCCommunication
{
    public partial class Protocol : IProtocol
    {
        #region Data

        /// <summary>
        /// Transport used by every call in this class. It is set once by the constructor and is
        /// then opened, closed and reconfigured in place, including baud rate and data bits.
        /// </summary>
        protected IConnection m_connection;
        /// <summary>
        /// Shared reporter for connection and transfer failures. ShowInitializationErrorMessage
        /// also reads its IsAutoDetectionSuccessfull flag to decide whether to reopen the port.
        /// </summary>
        protected PLCCommunicationException m_CommError = new PLCCommunicationException();
        /// <summary>
        /// Lock object for multi-step exchanges. MakeConnectionWithPLC takes it only when isLock is
        /// true. StartPLC, StopPLC and DownloadProgram hold it while they talk to the PLC; C# locks
        /// are reentrant, so nested use on one thread does not block.
        /// </summary>
        protected Object sync = new Object();
        protected ModbusTCP modbusTCP = new ModbusTCP();
        protected Communications.PLCCommunication commLibrary = new Communications.PLCCommunication();

        /// <summary>
        /// PLC type re-read by StartPLC when the controller does not enter run, used to choose the
        /// IsFC6A diagnosis.
        /// </summary>
        protected EnumPLCTypes plcType;
        #endregion Data

        #region Constructor / Destructor

        /// <summary>
        /// Nothing is opened here; the first MakeConnectionWithPLC or InitializeCommunication call
        /// opens the port.
        /// </summary>
        public Protocol(IConnection a_connection)
        {
            m_connection = a_connection;
        }
        #endregion Constructor / Destructor

        #region Public Interface

        public event ProgressControl ProgressControlEvent;
        public event ProgressControl ProgressSystemDownloadControlEvent;
        public event ProgressBarMaxValue ProgressBarMaxValueEvent;
        public event ProgressBarMaxValue ProgressSystemDownloadMaxValueEvent;

        /// <summary>
        /// Ordinary connection check: system software download is off, the globally configured PLC
        /// type is used, and the open-error flag is dropped.
        /// </summary>
        public virtual bool MakeConnectionWithPLC(bool isLock = false, bool showMessage = true)
        {
            bool openError;
            return MakeConnectionWithPLC(isLock, false, null, out openError, showMessage);
        }

        /// <summary>
        /// Tries the cheap path first. If the port is open, the PLC answers with a type other than
        /// DUMMY_PLC, and reading M0000 does not return -1, the link is kept and the global current
        /// PLC is updated. Any other outcome goes to a full InitializeCommunication, which closes
        /// and reopens the port.
        /// </summary>
        private bool MakeConnectionWithPLC(bool systemSoftwareDownloadEnable, EnumPLCTypes? selectedPlcType, out bool openError, bool showMessage = true)
        {
            try
            {
                // Set before anything else so the out parameter has a value on the early return
                // for a live link.
                openError = false;

                bool isOn = false;

                if (m_connection.IsPortOpen)
                {
                    EnumPLCTypes currentConnectedPLCType = GetPlcType();
                    if (currentConnectedPLCType != EnumPLCTypes.DUMMY_PLC)
                    {
                        GlobalFunctions.CurrentConnectedPLC = currentConnectedPLCType;

                        // -1 is the failure code of the read; any other result counts as a
                        // responding PLC.
                        if (ReadOneBitOperand(new WindLDR.DataClasses.Online.MonitorOperand("M0000"), ref isOn) != -1)
                        {
                            return true;
                        }
                    }
                }

                return InitializeCommunication(showMessage, systemSoftwareDownloadEnable, selectedPlcType, out openError);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// With isLock true the whole check-and-reconnect runs under sync, so it cannot interleave
        /// with other locked exchanges on this object. With isLock false the caller is responsible
        /// for ordering.
        /// </summary>
        public bool MakeConnectionWithPLC(bool isLock, bool systemSoftwareDownloadEnable, EnumPLCTypes? selectedPlcType, out bool openError, bool showMessage = true)
        {
            if (isLock)
            {
                lock (sync)
                {
                    return MakeConnectionWithPLC(systemSoftwareDownloadEnable, selectedPlcType, out openError, showMessage);
                }
            }
            else
            {
                return MakeConnectionWithPLC(systemSoftwareDownloadEnable, selectedPlcType, out openError, showMessage);
            }
        }

        /// <summary>
        /// Prepares a serial link that goes through an HGxG display. It resets the COM port to
        /// pass-through defaults and asks the display to enter pass-through. On a serial connection
        /// it then sends the AC command with the INI baud rate (default 115200) and switches the
        /// local port to that rate. It returns true at once when USB CDC is used. It returns false
        /// on an exception, a failed handshake, a refused AC command (which also shows an error
        /// box), or a non-serial connection type.
        /// </summary>
        private bool InitializeCommunicationForPassthru()
        {
            if (GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
            {
                return true;
            }

            bool result = false;
            try
            {
                // The cast needs a SerialConnection; any other IConnection throws
                // InvalidCastException, which the catch turns into false.
                SerialConnection serialConnection = (SerialConnection)m_connection;
                serialConnection.SetDefaultCOMPortSettingsForPassThrough();

                if (m_connection.InitializeCommunicationWithHGxG())
                {
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial)
                    {
                        HGxG_Pass_Through.ProtocolConversionModule protocolConversionModule =
                            new HGxG_Pass_Through.ProtocolConversionModule(m_connection);

                        uint baudrateFromIni = (uint)INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Serial", "PassThroughBaudRate", 115200);

                        // The local port changes rate only after the display accepts the new rate,
                        // so both ends move to the same baud rate together.
                        if (protocolConversionModule.SendACCommand(baudrateFromIni))
                        {
                            result = serialConnection.ChangeBaudRate(baudrateFromIni);
                        }
                        else
                        {
                            string title = XMLResourceManager.Default.GetMLString("IDS_ERROR");
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("COMMUNICATION_WITH_HGxG_FAILED"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Bare reconnect with no pass-through setup and no PLC checks. It closes a connected port
        /// and reopens it with messages suppressed.
        /// </summary>
        public bool InitializeCommunication()
        {
            if (m_connection.IsPortOpen &&
                m_connection.GetConnectionStatus == ConnectionStatus.Connected)
                m_connection.Close();

            return m_connection.Open(false);
        }

        public bool InitializeCommunication(bool showMessage)
        {
            bool openError;
            return InitializeCommunication(showMessage, false, null, out openError);
        }

        /// <summary>
        /// Full connection sequence. After closing a live port it opens the port, sets up
        /// pass-through for serial pass-through, and reads the operating status. A -1 there is
        /// handled as possible boot mode by ShowInitializationErrorMessage, which can end the call.
        /// It then records the connected PLC type and reads M0000 up to CommSettings.Retry times.
        /// openError is true only when Open itself fails.
        /// </summary>
        public bool InitializeCommunication(bool showMessage, bool systemSoftwareDownloadEnable, EnumPLCTypes? selectedPlcType, out bool openError)
        {
            openError = false;

            // Closing first means every call goes through a fresh Open, even when the port was
            // already connected.
            if (m_connection.IsPortOpen &&
                m_connection.GetConnectionStatus == ConnectionStatus.Connected)
                m_connection.Close();


            if (m_connection.Open(showMessage))
            {
                if (GlobalObjects.CommSettings.IsPassthrough && GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial)
                {
                    if (!InitializeCommunicationForPassthru())
                    {
                        // The port is closed when pass-through setup fails, so the next attempt
                        // starts with a fresh Open.
                        m_connection.Close();
                        return false;
                    }
                }
                // A null selectedPlcType falls back to the globally configured type for the
                // boot-mode decisions below.
                EnumPLCTypes selectedPlcTypeValue = selectedPlcType == null ? GlobalFunctions.PLCType : (EnumPLCTypes)selectedPlcType;

                //Call ReadPLCOperatingStatus to check whether PLC is in Boot mode or not
                byte[] response = new byte[50];
                // The 50-byte buffer receives the status reply; only the -1 return code is checked
                // here.
                if (ReadPLCOperatingStatus(ref response) == -1)
                {
                    // It indicates that PLC is in boot mode maybe

                    bool showErrorMessage = showMessage;
                    // During a system software download, a PLC type that accepts firmware in boot
                    // mode is expected to stay silent, so the error is then shown only for IsFC5A
                    // types. For example, with the flag true and a non-FC5A type that supports
                    // boot-mode firmware, showErrorMessage becomes false.
                    if (systemSoftwareDownloadEnable &&
                        PLCTypeDependentFunctionality.GetInstance(selectedPlcTypeValue).SupportsWriteFirmwareWhileBootMode())
                    {
                        showErrorMessage = GlobalFunctions.IsFC5A(selectedPlcTypeValue);
                    }

                    // A false result aborts the call. True comes back only on plain serial after a
                    // successful auto-detection reopen, and the normal checks then continue.
                    if (!ShowInitializationErrorMessage(showErrorMessage, systemSoftwareDownloadEnable, selectedPlcTypeValue)) return false;
                }

                // Recorded before the M0000 check so that later type-dependent code, such as
                // DownloadProgram's packet sizing, uses the controller actually connected.
                GlobalFunctions.CurrentConnectedPLC = GetPlcType();

                bool isOn = false;
                bool bCommCheckFailed = false;
                int i = 0;
                // The do-while always makes at least one attempt. With Retry 0 or 1 there is one
                // read; with Retry 3 there are up to three, since i is 1, 2 and 3 after each read.
                do
                {
                    bCommCheckFailed = ReadOneBitOperand(new DataClasses.Online.MonitorOperand("M0000"), ref isOn) == -1;
                    ++i;
                }
                while ((bCommCheckFailed) && i < GlobalObjects.CommSettings.Retry);

                if (!bCommCheckFailed)
                {
                    return true;
                }

                // After the retries fail, this error path decides the result, so a successful
                // serial auto-detect reopen returns true without another M0000 read.
                return ShowInitializationErrorMessage(showMessage, systemSoftwareDownloadEnable, selectedPlcTypeValue);
            }
            else
            {
                openError = true;
                // Open failed; this method shows a message only for Ethernet, and only when
                // showMessage is set.
                if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                {
                    if (showMessage)
                    {
                        m_CommError.ShowErrorMessage(PlcCommunicationResourceId.IDS_DownloadCableDisconnected);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reports a failed probe and decides whether to go on. Ethernet shows only the cable
        /// message and returns false without closing the port. Serial closes the port, picks an
        /// extra message line and shows the no-response error. On plain serial, a successful
        /// auto-detection afterwards triggers a reopen, and that reopen's result is returned.
        /// </summary>
        private bool ShowInitializationErrorMessage(bool showMessage, bool systemSoftwareDownloadEnable, EnumPLCTypes selectedPlcType)
        {

            bool result = false;

            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                if (showMessage)
                {
                    m_CommError.ShowErrorMessage(PlcCommunicationResourceId.IDS_DownloadCableDisconnected);
                }
            }
            else
            {
                m_connection.Close();

                PlcCommunicationResourceId additionalMsgResourceId = PlcCommunicationResourceId.IDS_MONITOR_NO_DESC;
                // The extra line changes only outside system software download for a type that
                // supports boot-mode firmware. IsFC5A types keep the default, and other such types
                // get the FT1A hint.
                if (!systemSoftwareDownloadEnable &&
                    PLCTypeDependentFunctionality.GetInstance(selectedPlcType).SupportsWriteFirmwareWhileBootMode())
                {
                    additionalMsgResourceId = GlobalFunctions.IsFC5A(selectedPlcType) ?
                        PlcCommunicationResourceId.IDS_MONITOR_NO_DESC : PlcCommunicationResourceId.ADDITIONAL_MSG_FOR_MONITOR_NO_RESPONSE_FT1A;
                }

                // USB CDC and pass-through links pass false where plain serial passes true, and
                // they never consult auto-detection, so this branch always returns false.
                if (GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed ||
                    GlobalObjects.CommSettings.IsPassthrough)
                {
                    if (showMessage)
                    {
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_CommunicationError,
                                                PlcCommunicationResourceId.IDS_MONITOR_NO_RESPONCE,
                                                           additionalMsgResourceId, 0,
                                                        false, 17);
                    }
                }
                else
                {
                    if (showMessage)
                    {
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_CommunicationError,
                                            PlcCommunicationResourceId.IDS_MONITOR_NO_RESPONCE, additionalMsgResourceId, 0, true, 17);
                    }
                    // The flag is checked whether or not the message box was shown.
                    if (m_CommError.IsAutoDetectionSuccessfull)
                    {
                        result = m_connection.Open(showMessage);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sets relay M8000 and waits for the PLC to report running. A write result of -2 counts as
        /// running. A positive result is followed by up to six IsPLCRunning polls.
        /// IsPLCRunningWithUsbBusPower ends the retries early. If the PLC never runs, a message is
        /// shown and every branch breaks, so the outer do-while runs once and the method returns
        /// whether running was seen.
        /// </summary>
        public bool StartPLC(long timeOutMilliseconds)
        {
            try
            {
                bool isOn = false;

                if (!MakeConnectionWithPLC(true, true)) return false;

                lock (sync)
                {
                    do
                    {
                        long timeWatch = 0;
                        while (timeWatch < timeOutMilliseconds)
                        {
                            // Elapsed time is counted in whole milliseconds from DateTime ticks,
                            // and each pass adds its measured time plus the 500 ms sleep. For
                            // example, a 2000 ms timeout with 100 ms writes allows four passes,
                            // with totals of 600, 1200, 1800 and 2400.
                            long startTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

                            int ret = 0;

                            ret = WriteOneBitOperand(new DataClasses.Online.MonitorOperand("M8000"), true);

                            // Results of 0, or below 0 other than -2, leave isOn unchanged and
                            // lead to another attempt after the pause.
                            if (ret == -2)
                            {
                                isOn = true;
                                break;
                            }

                            if (ret > 0)
                            {
                                int retryCount = 0;
                                while (!(isOn = IsPLCRunning()) && retryCount < 5) { retryCount++; }
                            }

                            // Checked before isOn; when it is true and the PLC is not running, the
                            // diagnosis below reports the USB bus power case on IsFC6A types.
                            if (IsPLCRunningWithUsbBusPower())
                                break;

                            long endTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                            // endTime is taken before the sleep, which is why the 500 ms is added
                            // to timeWatch separately.
                            if (isOn) break;

                            Thread.Sleep(500);
                            timeWatch += (endTime - startTime + 500);
                        }

                        if (!isOn)
                        {
                            // The type is read from the PLC so the diagnosis matches the connected
                            // controller rather than the configured one.
                            plcType = GetPlcType();
                            if (GlobalFunctions.IsFC6A(plcType))
                            {
                                byte[] response = new byte[50];
                                // Only the first byte of this status reply is examined below.
                                ReadPLCOperatingStatus(ref response);

                                bool usbBusPowerDetected = false;
                                bool isSelectorZeroAndFunctionSwitchEnabled = false;
                                bool isSelectorZeroAndFunctionSwitchValid = false;

                                DataClasses.Online.MonitorOperand specialRelayM8000 = new DataClasses.Online.MonitorOperand("M8000");
                                DataClasses.Online.MonitorOperand specialRelayM8073 = new DataClasses.Online.MonitorOperand("M8073");

                                int ret;
                                ret = ReadOneBitOperand(specialRelayM8000, ref isSelectorZeroAndFunctionSwitchEnabled);
                                ret = ReadOneBitOperand(specialRelayM8073, ref isSelectorZeroAndFunctionSwitchValid);

                                if (response[0] == (byte)'2') //usb bus power
                                {
                                    usbBusPowerDetected = true;
                                }

                                // The order of checks sets message priority: USB bus power first,
                                // then M8000 on with M8073 off, and a generic failure otherwise.
                                if (usbBusPowerDetected)
                                {
                                    string title = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_1", "PLC cannot be started. \nPLC is running with USB bus power.\nPlease check power supply of PLC."),
                                                    title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                                else if (isSelectorZeroAndFunctionSwitchEnabled && !isSelectorZeroAndFunctionSwitchValid)
                                {
                                    string title = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_0", "PLC cannot be started. \nFunction Switch setting is enabled and '0' is selected.\nPlease check Function Area Settings and Function Switch of PLC.\n"),
                                                    title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                                else
                                {
                                    string title = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_2", "PLC cannot be started.\n"),
                                                    title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }

                            }
                            else
                            {
                                string title = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_START_ERROR_2", "PLC cannot be started.\n"),
                                                title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }

                    } while (!isOn);

                    return isOn;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Clears M8000 and waits for the PLC to leave run. A -2 write result counts as stopped. A
        /// positive result polls IsPLCRunning up to six times, sleeping 500 ms after each running
        /// answer (at most five sleeps). There is no pause between write attempts, and only
        /// measured time counts toward the timeout. If the PLC still runs, the stop-input message
        /// is shown and false is returned; the outer loop runs once.
        /// </summary>
        public virtual bool StopPLC(long timeOutMilliseconds)
        {
            try
            {
                if (!MakeConnectionWithPLC(true, true)) return false;
                lock (sync)
                {
                    // Starting true means a write that never returns -2 or a positive result
                    // leaves the PLC treated as running, so the error message is shown.
                    bool isOn = true;

                    do
                    {
                        long timeWatch = 0;
                        while (timeWatch < timeOutMilliseconds)
                        {
                            long startTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

                            int ret = 0;

                            ret = WriteOneBitOperand(new DataClasses.Online.MonitorOperand("M8000"), false);

                            if (ret == -2)
                            {
                                isOn = false; ;
                                break;
                            }

                            if (ret > 0)
                            {
                                int retryCount = 0;
                                // isOn takes each poll's answer, so the loop ends as soon as the
                                // PLC reports stopped.
                                while ((isOn = IsPLCRunning()) && retryCount < 5)
                                {
                                    Thread.Sleep(500);
                                    retryCount++;
                                }
                            }
                            long endTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

                            if (!isOn) break;

                            // Only the measured write-and-poll duration is added; attempts follow
                            // one another without a pause.
                            timeWatch += (endTime - startTime);
                        }

                        if (isOn)
                        {
                            string title = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0", "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC."),
                                            title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    } while (isOn);

                    return !isOn;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends nothing and reports success; derived classes can override it to transfer comment
        /// data.
        /// </summary>
        public virtual bool DownloadCommentData(string filePath)
        {
            return true;
        }

        /// <summary>
        /// Builds the converted COD/CMT byte images that DownloadProgram sends instead of packing
        /// the file. The configured GlobalFunctions.PLCType is used, not the plcType field. When
        /// the helper says the file needs no conversion, both properties are set to null and
        /// DownloadProgram packs the file itself. Otherwise the pair of file names is derived, both
        /// files are read and converted in place, and the results are stored. Any exception is
        /// logged and reported as false.
        /// </summary>
        protected virtual bool CreateObfuscatedDownloadFile(IDownLoadSettings downloadSettings)
        {
            try
            {
                EnumPLCTypes plcType = GlobalFunctions.PLCType;
                if (!DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsObfuscatedDownloadFiles(LadderSerialiser.ReadFile(downloadSettings.DownloadFileName), plcType))
                {
                    downloadSettings.DownloadObfuscatedCODData = null;
                    downloadSettings.DownloadObfuscatedCMTData = null;
                    return true;
                }

                string codFileName;
                string cmtFileName;
                // The extension check is ordinal and case-sensitive, so a name ending in .CMT is
                // treated as the program file.
                if (Path.GetExtension(downloadSettings.DownloadFileName) == ".cmt")
                {
                    codFileName = Path.ChangeExtension(downloadSettings.DownloadFileName, ".cod");
                    cmtFileName = downloadSettings.DownloadFileName;
                }
                else
                {
                    codFileName = downloadSettings.DownloadFileName;
                    // A .cod name gets a .cmt sibling only for types that use a comment file;
                    // otherwise the empty name means no CMT data.
                    if (DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsCMTFile(plcType))
                        cmtFileName = Path.ChangeExtension(downloadSettings.DownloadFileName, ".cmt");
                    else
                        cmtFileName = String.Empty;
                }

                byte[] codData = LadderSerialiser.ReadFile(codFileName);
                // An empty CMT name passes null to the converter, which covers types without a
                // comment file.
                byte[] cmtData = string.IsNullOrEmpty(cmtFileName) ? null : LadderSerialiser.ReadFile(cmtFileName);
                if (!DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.ConvertToObfuscatedDownloadFiles(plcType, ref codData, ref cmtData))
                {
                    return false;
                }

                downloadSettings.DownloadObfuscatedCODData = codData;
                downloadSettings.DownloadObfuscatedCMTData = cmtData;
                return true;
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, WindLDR.Globals.Enums.ErrorType.Error));
                return false;
            }
        }

        /// <summary>
        /// Reverses the conversion after an upload by rewriting the files on disk. The .cod sibling
        /// of UploadFileName is read, and its content decides whether conversion is needed and
        /// which PLC type applies, so the type comes from the file, not from global settings. When
        /// conversion is needed, the COD file and, for types that use one, the CMT file are
        /// converted in place and written back under the same names. Both the no-op case and
        /// success return true; exceptions are logged and give false.
        /// </summary>
        protected virtual bool CreateUnObfuscatedUploadFile(IUploadSettings uploadSettings)
        {
            try
            {
                string codFileName = Path.ChangeExtension(uploadSettings.UploadFileName, ".cod");
                EnumPLCTypes plcType = default(EnumPLCTypes);
                if (!DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsUnObfuscatedUploadFiles(LadderSerialiser.ReadFile(codFileName), out plcType))
                {
                    return true;
                }
                string cmtFileName;
                if (DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsCMTFile(plcType))
                    cmtFileName = Path.ChangeExtension(uploadSettings.UploadFileName, ".cmt");
                else
                    cmtFileName = String.Empty;

                byte[] codData = LadderSerialiser.ReadFile(codFileName);
                byte[] cmtData = string.IsNullOrEmpty(cmtFileName) ? null : LadderSerialiser.ReadFile(cmtFileName);
                if (!DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.ConvertToUnObfuscatedUploadFiles(plcType, ref codData, ref cmtData))
                {
                    return false;
                }

                // The COD file is overwritten with the converted bytes under its original name.
                LadderSerialiser.WriteFile(plcType, codFileName, codData);
                if (DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsCMTFile(plcType))
                    LadderSerialiser.WriteFile(plcType, cmtFileName, cmtData);

                return true;
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, WindLDR.Globals.Enums.ErrorType.Error));
                return false;
            }
        }



        /// <summary>
        /// Frame layout used by DownloadProgram: a 4-byte header (control byte, two device-number
        /// characters, continue flag), the data, and a 3-byte footer (two BCC characters and a
        /// carriage return).
        /// </summary>
        private const Int32 WriteDelayInMilliSeconds = 150;
        private const Int32 HeaderSize = 4;
        private const Int32 FooterSize = 3;
        /// <summary>
        /// Sent in the fourth header byte: Continue on every packet except the last, which carries
        /// Disconnected.
        /// </summary>
        private const byte Continue = 49;//'1';
        private const byte Disconnected = 48;//'0';
        private const int UploadRequestSize = 8;
        private const int PartitionDataSize = 120;
        /// <summary>
        /// Reply timeouts for GetReplyForDownloadCommand. Any non-final packet gets 5000 ms. The
        /// final packet gets 10000 ms on non-FC6A types, and 67500 ms or 135000 ms on IsFC6A types,
        /// depending on whether an HMI is connected.
        /// </summary>
        private const int TimeoutMaintenanceDataInMilliSecond = 5000;
        private const int TimeoutMaintenanceLastDataInMilliSecond = 10000;
        private const int TimeoutMaintenanceDataWithFC6AInMilliSecond = 67500;
        private const int TimeoutMaintenanceDataWithFC6AHMIInMilliSecond = 135000;

        private int iniPicVersionValue;
        private string iniPicFileName;
        private bool isM16C65CPU;

        /// <summary>
        /// Sends a user program or comment file to the PLC. It opens the port if needed and
        /// optionally stops the PLC. It takes the bytes from the settings or from PackDownLoadData,
        /// then announces the transfer with a 'W' request that carries the size and a request-type
        /// byte. The data then goes in chunks of UserProgramSendingSize bytes, each framed and
        /// followed by a wait for the reply. PLCCommunicationError shows a message and returns
        /// false; other exceptions reach the caller.
        /// </summary>
        public virtual bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            GlobalObjects.CommSettings.SerialComm.UserProgramSendingSize(GlobalFunctions.CurrentConnectedPLC);

            int delayBetweenEachPacket = 0;
            try
            {
                // ArgumentException is not caught by this method, so a null or empty name reaches
                // the caller.
                if (downloadSettings.DownloadFileName == null || downloadSettings.DownloadFileName.Length == 0)
                    throw new ArgumentException("File Path Can not be Empty");

                if (!m_connection.IsPortOpen)
                {
                    lock (sync)
                    {
                        if (!InitializeCommunication(true))
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }
                }

                // M8025 is set before stopping when outputs are to be kept during the stop; a
                // failed stop aborts the download.
                if (downloadSettings.AutoStopBeforeDownload && IsRunningWrapper())
                {
                    if (downloadSettings.KeepOutputDuringStop)
                    {
                        WriteOneBitOperandWrapper(new WindLDR.DataClasses.Online.MonitorOperand("M8025"), true);
                    }

                    if (!StopPLC(2000))
                    {
                        return false;
                    }
                }

                long packetSize = 0;
                byte[] packet = null;

                // Comment downloads use the prepared CMT bytes and program downloads the prepared
                // COD bytes; a null there means PackDownLoadData builds the bytes from the file.
                if (downloadSettings.IsCommentDownloadFile)
                {
                    if (downloadSettings.DownloadObfuscatedCMTData == null)
                        packet = PackDownLoadData(downloadSettings.DownloadFileName, out packetSize);
                    else
                    {
                        packet = downloadSettings.DownloadObfuscatedCMTData;
                        packetSize = packet.Length;
                    }
                }
                else
                {
                    if (downloadSettings.DownloadObfuscatedCODData == null)
                        packet = PackDownLoadData(downloadSettings.DownloadFileName, out packetSize);
                    else
                    {
                        packet = downloadSettings.DownloadObfuscatedCODData;
                        packetSize = packet.Length;
                    }
                }

                // In this mode every byte is sent as two uppercase hex characters. For example,
                // 0x3A becomes '3','A', and 0x05 becomes "5", then "05" after padding.
                if (downloadSettings.TransferMode == TransferModes.UploadAndDownloadMode)
                {
                    byte[] newPacket = new byte[HeaderSize + (2 * packet.Length)];

                    // Convert all bytes into ascii
                    for (int i = 0; i < packetSize; i++)
                    {
                        string hexString = String.Format("{0:X}", packet[i]).PadLeft(2, '0');
                        newPacket[i * 2] = (byte)hexString[0];
                        newPacket[i * 2 + 1] = (byte)hexString[1];
                    }
                    packet = newPacket;
                }

                byte requestType;
                // IsFC6A comment files use '+' in maintenance mode and ';' otherwise; every other
                // case uses 'p' in maintenance mode and 'P' otherwise.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) &&
                    downloadSettings.IsCommentDownloadFile)
                {
                    if (downloadSettings.TransferMode == TransferModes.MaintenanceMode)
                        requestType = (byte)'+';
                    else
                        requestType = (byte)';';
                }
                else
                {
                    if (downloadSettings.TransferMode == TransferModes.MaintenanceMode)
                        requestType = (byte)'p';
                    else
                        requestType = (byte)'P';
                }

                // Read before the lock is taken; it only selects the final-packet timeout on
                // IsFC6A types.
                bool isHMIConnected = IsHMIConnected();

                lock (sync)
                {
                    // Pass-through derives the packet pause from the display's current baud rate;
                    // direct links use the normal serial pause.
                    if (GlobalObjects.CommSettings.IsPassthrough)
                    {
                        HGxG_Pass_Through.ProtocolConversionModule conversionModule = new HGxG_Pass_Through.ProtocolConversionModule(this.m_connection);
                        UInt32 baudrate = conversionModule.GetBaudRate();
                        delayBetweenEachPacket = GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(baudrate, LadderSerialiser.INIFilePath);
                        UInt32 PassthroughPacketSize = GlobalObjects.CommSettings.GetPassthroughPacketSize();

                    }
                    else
                    {
                        GlobalObjects.CommSettings.SerialComm.UserProgramSendingSize(GlobalFunctions.CurrentConnectedPLC);
                        delayBetweenEachPacket = GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }
                    int packetNumber = 0;

                    // The size in the request is the byte count before hex expansion, because
                    // packetSize is doubled only after the request is sent.
                    if (SendProgramTransferRequest((byte)'W', requestType, (int)packetSize))
                    {
                        int sentSize = 0;
                        int sendingBytes = 0;
                        bool lastPacket = false;

                        int originalDataBits = GlobalObjects.CommSettings.GetDataBits();

                        if (downloadSettings.TransferMode == TransferModes.MaintenanceMode)
                        {
                            // This has been done because the ascii value should be sent to serial port at the time of download.
                            // 1 byte is converted to 2 bytes(ascii).
                            // We changed the data bits because in hard encoded file the packet contains 2 bytes of data.
                            // There is no delimiter to remove the extra byte in the byte stream.
                            m_connection.ChangeConnectionSetting("DATABITS", 8);
                        }

                        if (downloadSettings.TransferMode == TransferModes.UploadAndDownloadMode)
                        {
                            // This has been done because the ascii value should be sent to serial port at the time of download.
                            // 1 byte is converted to 2 bytes(ascii).
                            packetSize *= 2;
                        }

                        // Make 2 layers of packet array.
                        byte[] infoByte;

                        // The try/finally undoes the maintenance-mode data-bit change even when a
                        // packet send throws.
                        try
                        {
                        // With an empty packet the loop never runs and only the 100 percent
                        // progress call follows.
                        while (sentSize < packetSize) /* Loop until the size is sent */
                        {
                            packetNumber++;
                            // Each chunk is at most UserProgramSendingSize bytes, and the
                            // remainder becomes the last packet. For example, with a size of 256
                            // and 600 bytes to send, the packets carry 256, 256 and 88 bytes, and
                            // only the third is marked last.
                            if (((int)packetSize - sentSize) > GlobalObjects.CommSettings.SerialComm.UserProgramSendingSize(GlobalFunctions.CurrentConnectedPLC))
                            {
                                sendingBytes = GlobalObjects.CommSettings.SerialComm.UserProgramSendingSize(GlobalFunctions.CurrentConnectedPLC);
                                lastPacket = false;
                            }
                            else
                            {
                                sendingBytes = (int)packetSize - sentSize;
                                lastPacket = true;
                            }

                            /* Initial the sending buffer */
                            long bufferSize = sendingBytes;
                            // The buffer holds HeaderSize bytes, the data, then FooterSize bytes;
                            // the data is copied in after the 4-byte header.
                            byte[] buffer = new byte[bufferSize + 4 + 3];
                            // The bytes contains transfered data are copyed into send buffer.
                            // The packetSize is index which indicates where we get data from packet to send.
                            Array.Copy(packet, sentSize, buffer, 4, bufferSize);

                            sendingBytes += 4; // Adding the start position
                            /* Calculating the codes for sending */
                            infoByte = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));

                            /* Set the code to the Buffer */
                            buffer[0] = 0x05;
                            // The device number is sent as two uppercase hex characters; for
                            // example, device 1 gives '0','1'.
                            buffer[1] = infoByte[0];
                            buffer[2] = infoByte[1];
                            buffer[3] = (lastPacket == true) ? Disconnected : Continue;
                            // The BCC is computed over the first sendingBytes bytes (header plus
                            // data) and written as two hex characters right after the data.
                            char[] bccChars = String.Format("{0:X2}", CalculateBCC(buffer, sendingBytes)).ToCharArray();
                            buffer[sendingBytes] = (byte)bccChars[0];
                            buffer[sendingBytes + 1] = (byte)bccChars[1];
                            // All recalculated with out 2 bytes at head and one at the tail.
                            buffer[sendingBytes + 2] = 0x0D;

                            sendingBytes += 3; /* HA,DA-Normal,DA-BIG,Header,Footer */

                            // On Ethernet the pause is recomputed for each packet. Pass-through
                            // divides the current value by 4 on every packet, so 400 becomes 100,
                            // 25, 6, 1 and then 0. Direct Ethernet uses the configured
                            // PacketDelay.
                            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                            {
                                if (GlobalObjects.CommSettings.IsPassthrough)
                                {
                                    delayBetweenEachPacket = delayBetweenEachPacket / 4;
                                }
                                else
                                {
                                    delayBetweenEachPacket = GlobalObjects.CommSettings.EthernetComm.PacketDelay;
                                }
                            }

                            // Passed by reference as null; the instance SendMaintenanceData leaves
                            // there is handed on to GetReplyForDownloadCommand for the reply.
                            HGxG_Pass_Through.ProtocolConversionModule conversionModule = null;
                            int progressPercent = 10;
                            // A failed send throws PLCCommunicationError, which the outer catch
                            // turns into an error message and a false result.
                            if (!SendMaintenanceData(buffer, sendingBytes, ref conversionModule))
                                throw new PLCCommunicationError(1, 2, -1, 2);

                            // Advances by data bytes only: sendingBytes includes the 4 header and
                            // 3 footer bytes, so 263 sent bytes advance sentSize by 256.
                            sentSize = sentSize + sendingBytes - FooterSize - HeaderSize;

                            // progressPercent is set to 10 inside the loop, so every packet that
                            // brings completion to 10 percent or more reports progress. For
                            // example, 512 of 2048 bytes reports 25.
                            int percentComp = sentSize * 100 / (int)packetSize;
                            if (percentComp >= progressPercent)
                            {
                                ShowProgess(percentComp, sentSize);
                                progressPercent = progressPercent + 10;
                            }

                            // Each packet waits for its reply before the next is built, and the
                            // final packet gets the longer timeout.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                if (lastPacket)
                                {
                                    if (isHMIConnected)
                                        GetReplyForDownloadCommand(downloadSettings, delayBetweenEachPacket, conversionModule, TimeoutMaintenanceDataWithFC6AHMIInMilliSecond);
                                    else
                                        GetReplyForDownloadCommand(downloadSettings, delayBetweenEachPacket, conversionModule, TimeoutMaintenanceDataWithFC6AInMilliSecond);
                                }
                                else
                                {
                                    GetReplyForDownloadCommand(downloadSettings, delayBetweenEachPacket, conversionModule, TimeoutMaintenanceDataInMilliSecond);
                                }
                            }
                            else
                            {
                                if (lastPacket)
                                    GetReplyForDownloadCommand(downloadSettings, delayBetweenEachPacket, conversionModule, TimeoutMaintenanceLastDataInMilliSecond);
                                else
                                    GetReplyForDownloadCommand(downloadSettings, delayBetweenEachPacket, conversionModule, TimeoutMaintenanceDataInMilliSecond);
                            }

                            // The pause follows the reply; a value of 0 sends the next frame
                            // without waiting.
                            Thread.Sleep(delayBetweenEachPacket);
                        }

                        ShowProgess(100, sentSize);
                        }
                        finally
                        {
                            if (downloadSettings.TransferMode == TransferModes.MaintenanceMode)
                            {
                                // This has been changed back to original because we have done the data bits change during maintenance download
                                m_connection.ChangeConnectionSetting("DATABITS", originalDataBits);
                            }
                        }

                        if (packet != null)
                            packet = null;

                        return true;
                    }
                    else
                        throw new PLCCommunicationError(1, 2, -1, 2);
                }
            }
            catch (PLCCommunicationError ex)
            {
                // Caption and Title carry resource ids, cast back to PlcCommunicationResourceId
                // for the message box.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, 17);
                return false;
            }
        }
        #endregion Public Interface
    }
}
