/*
 * Provides the host-side pieces of the simulator: a serial port wrapper that opens, configures,
 * reads and writes a COM port through native calls in SimulationGlobals, a SimulationManager that
 * forwards editor and monitor requests to a SimPLC, a millisecond Timer built on Stopwatch ticks,
 * and a bounded list of dates. A SimSerialConnection must be opened before it is read or written.
 * Close waits on a flag that ReadCommPort sets, so a read in progress finishes before the handle
 * is released. SimulationManager mostly turns MonitorOperand objects into an operand type and
 * allocation number, resolving timer and counter letters into current or preset values, before
 * calling SimPLC. LoadSimulationSettings combines INI values with serialized settings to set the
 * watchdog preset, communication mode, port and the preset of SimPLC.TimerForProcessCommunication.
 */
using System;

using WindLDR.Globals.Enums;
using System.Collections.Generic;
using WindLDR.MessageHandler;
using WindLDR.Globals.Functions;
using CommonInterfaces;
using System.IO.Ports;
using System.Runtime.InteropServices;
using WindLDR.PLCCommunication;
using WindLDR.Globals;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Wraps one native COM handle. The handle is -1 while the port is not open; Open replaces it
    /// and a successful Close puts -1 back, so the same instance can be opened again.
    /// connectionStatus moves through Connecting, Connected, Closing and Error, and ReadCommPort
    /// waits on it.
    /// </summary>
    public class SimSerialConnection
    {
        /// <summary>
        /// Native handle of the port, where -1 means not open. The constructor overwrites this
        /// initial value with -1.
        /// </summary>
        private IntPtr COMHandle = IntPtr.Zero;
        /// <summary>
        /// Set by ReadCommPort for the length of a read and cleared in its finally block. Close
        /// polls it and does not release the handle while it is true.
        /// </summary>
        private bool inCriticalRegion = false;
        private WindLDR.Globals.Enums.ConnectionStatus connectionStatus;
        /// <summary>
        /// m_DTR holds the result of the last SetDTR call, or the negated result of the last
        /// ClearDTR call. m_RTS holds the return value of the last SetRTS or ClearRTS call.
        /// </summary>
        private bool m_DTR = false;
        private bool m_RTS = false;
        public SimSerialConnection()
        {
            COMHandle = (IntPtr)(-1);//INVALID_HANDLE_VALUE = -1

        }

        /// <summary>
        /// Returns false if the port is already open or if any step throws, because the catch turns
        /// every exception into false. The steps run in this order: obtain the handle, set
        /// timeouts, read the DCB, overwrite the line settings and flow control bits, write the DCB
        /// back, and raise DTR.
        /// </summary>
        public bool Open(SimulationGlobals.COMPortSettings comPortSettings)
        {
            try
            {
                // Any handle other than -1 means this instance already holds a port, and Open does
                // not open a second one.
                if (COMHandle != (IntPtr)(-1))//INVALID_HANDLE_VALUE)
                    return false;


                connectionStatus = WindLDR.Globals.Enums.ConnectionStatus.Connecting;
                COMHandle = SimulationGlobals.GetComHandle(comPortSettings.ComPortName);

                if (COMHandle == (IntPtr)(-1))//INVALID_HANDLE_VALUE
                {
                    connectionStatus = WindLDR.Globals.Enums.ConnectionStatus.Error;
                    // The Win32 error code selects the message: 5 gives the access-denied text, 2
                    // gives the unavailable text, and any other code is appended as a number. The
                    // catch below swallows the exception, so the caller sees only false.
                    int lastError = Marshal.GetLastWin32Error();
                    if (lastError == 5)
                        throw new Exception("CreateFile() Failed. Access Denied To " + comPortSettings.ComPortName + ".");
                    else if (lastError == 2)
                        throw new Exception("CreateFile() Failed. " + comPortSettings.ComPortName + " Is Unavailable Or Invalid.");
                    else
                        throw new Exception("CreateFile()" + lastError.ToString());
                }

                SimulationGlobals.SetCommunicationTimeOuts(COMHandle, comPortSettings.Timeout);

                connectionStatus = WindLDR.Globals.Enums.ConnectionStatus.Connected;

                // GetComSettings fills the DCB first. Only the fields assigned below are changed
                // from what it returns.
                SimulationGlobals.DCB dcb = new SimulationGlobals.DCB();
                SimulationGlobals.GetComSettings(COMHandle, ref dcb);

                // The port settings are copied with plain casts, so their numeric values go into
                // the DCB unchanged.
                dcb.Parity = (byte)comPortSettings.Parity;
                dcb.StopBits = (byte)comPortSettings.StopBits;
                dcb.baudRate = (int)comPortSettings.BaudRate;
                dcb.byteSize = (byte)comPortSettings.DataBits;

                // XON/XOFF characters and limits are given fixed values here, while fOutX and fInX
                // below leave software flow control switched off in both directions.
                dcb.xonChar = 18;
                dcb.xoffChar = 19;
                dcb.xonLim = 100;
                dcb.xoffLim = 100;

                // The flags turn off CTS and DSR output flow control, set DTR and RTS control from
                // PinState.IsEnabled, and turn on binary mode and parity checking. The packed
                // BitField value is what goes into the DCB.
                PLCCommunication.DCBBitField dcbBitField = new DCBBitField();
                dcbBitField.fOutxDSRFlow = false;
                dcbBitField.fDtrControl2 = PinState.IsEnabled;
                dcbBitField.fOutxCTSFlow = false;
                dcbBitField.fRTSControl2 = PinState.IsEnabled;
                dcbBitField.fOutX = false;
                dcbBitField.fInX = false;
                dcbBitField.fBinary = true;
                dcbBitField.fParity = true;

                dcb.bitfield = dcbBitField.BitField;
                SimulationGlobals.SetComSettings(COMHandle, ref dcb);

                // DTR is raised only after the settings have been written. This call does not
                // update m_DTR.
                SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.SETDTR);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets Closing first, so new reads wait, and then sleeps in 10 ms steps until any read in
        /// progress clears inCriticalRegion. If CloseHandle fails, false is returned, and the
        /// handle and the Closing status are left as they are.
        /// </summary>
        public bool Close()
        {
            connectionStatus = WindLDR.Globals.Enums.ConnectionStatus.Closing;
            while (inCriticalRegion)
                System.Threading.Thread.Sleep(10);
            bool opened = SimulationGlobals.CloseHandle(COMHandle);
            if (!opened)
                return false;
            // The handle is marked "not open" again, so a later Open on this instance can open the port.
            COMHandle = (IntPtr)(-1);

            // A closed port reports Error through GetConnectionStatus. This status also ends the
            // wait loop at the start of ReadCommPort.
            connectionStatus = WindLDR.Globals.Enums.ConnectionStatus.Error;
            return true;
        }
        /// <summary>
        /// Waits while a Close is in progress, then marks the critical region and reads up to
        /// dataLength bytes into dataReceive with ReadFile, passing an OVERLAPPED structure placed
        /// in unmanaged memory. Returns the byte count, or -1 when ReadFile reports failure.
        /// </summary>
        public int ReadCommPort(ref byte[] dataReceive, int dataLength)
        {
            // Spins without sleeping for as long as the status is Closing.
            while (connectionStatus == WindLDR.Globals.Enums.ConnectionStatus.Closing && connectionStatus != WindLDR.Globals.Enums.ConnectionStatus.Error)
                ;
            inCriticalRegion = true;
            try
            {
                IntPtr pOverlapped = IntPtr.Zero;
                if (COMHandle == IntPtr.Zero)
                    return -1;
                uint numBytesRead = 0;

                SimulationGlobals.OVERLAPPED ol = new SimulationGlobals.OVERLAPPED();

                // The event handle from GetCommEvent goes into the structure, and the structure is
                // then copied into memory from AllocHGlobal. The pointer to that memory is what
                // ReadFile receives.
                ol.hEvent = SimulationGlobals.GetCommEvent();
                pOverlapped = Marshal.AllocHGlobal(Marshal.SizeOf(ol)); // Allocate memory.
                Marshal.StructureToPtr(ol, pOverlapped, false);

                if (!SimulationGlobals.ReadFile(COMHandle, dataReceive, (uint)dataLength, out numBytesRead, pOverlapped))
                    return -1;
                if (pOverlapped != IntPtr.Zero)
                    Marshal.FreeHGlobal(pOverlapped);


                // numBytesRead is unsigned, so this branch runs only on zero bytes. It stores a 0
                // in the first byte, so dataReceive needs at least one element.
                if (numBytesRead <= 0)
                    dataReceive[0] = 0x00;


                return (int)numBytesRead;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so Close is
                // never left waiting on this flag.
                inCriticalRegion = false;
            }



        }
        /// <summary>
        /// Reads one byte per ReadCommPort call and appends it to dataReceive, writing a 0 after it
        /// each time. The buffer therefore needs dataLength + 1 bytes. Returns the number of bytes
        /// collected, or -1, with the first byte cleared, if a read reports failure.
        /// </summary>
        public int Read(ref byte[] dataReceive, int dataLength)
        {
            try
            {
                uint totalReceivedBytes = 0;
                int numReceivedBytes = 0;

                // The loop stops when a read returns 0 bytes, when dataLength bytes are collected,
                // or right after a 0x0D byte. For example, "AB" followed by 0x0D with dataLength
                // 10 stores A, B, 0x0D, 0 and returns 3.
                do
                {
                    byte[] dataReceived = new byte[1];
                    numReceivedBytes = ReadCommPort(ref dataReceived, 1);
                    if (numReceivedBytes > 0)
                    {
                        totalReceivedBytes += (uint)numReceivedBytes;
                        // totalReceivedBytes has already been incremented, so index total-1 holds
                        // this byte and index total holds the trailing 0.
                        dataReceive[totalReceivedBytes - 1] = dataReceived[0];
                        dataReceive[totalReceivedBytes] = 0x00;
                    }
                    else if (numReceivedBytes == -1)
                    {
                        dataReceive[0] = 0x00;
                        return numReceivedBytes;
                    }

                    dataReceived = null;
                } while ((numReceivedBytes != 0) && (totalReceivedBytes < dataLength) && (totalReceivedBytes == 0 || dataReceive[totalReceivedBytes - 1] != 0x0D));

                return (int)totalReceivedBytes;// Success
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Sends dataLength bytes with WriteFile, using the same OVERLAPPED setup as ReadCommPort.
        /// Returns the transferred count that WriteFile reports, or -1 when WriteFile returns
        /// false.
        /// </summary>
        public int Write(byte[] dataTransmit, int dataLength)
        {
            try
            {
                if (COMHandle == IntPtr.Zero)
                    return -1;
                uint bytesTransferred = 0;

                SimulationGlobals.OVERLAPPED ol = new SimulationGlobals.OVERLAPPED();
                ol.hEvent = SimulationGlobals.GetCommEvent();

                IntPtr pOverlapped = IntPtr.Zero;
                pOverlapped = Marshal.AllocHGlobal(Marshal.SizeOf(ol)); // Allocate memory.
                Marshal.StructureToPtr(ol, pOverlapped, true);


                if (!SimulationGlobals.WriteFile(COMHandle, dataTransmit, (uint)dataLength, out bytesTransferred, pOverlapped))
                    return -1;
                if (pOverlapped != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pOverlapped);
                    pOverlapped = IntPtr.Zero;
                }

                return (int)bytesTransferred;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Checks whether the DSR line is set
        /// </summary>
        /// <returns></returns>
        public bool IsDSRSet()
        {
            // Gives true only when the modem status query succeeds and its MS_DSR_ON bit is set. A
            // failed query gives false.
            if (SimulationGlobals.GetCommModemStatus(COMHandle, out uint modemControl))
            {
                return (modemControl & SimulationGlobals.MS_DSR_ON) == SimulationGlobals.MS_DSR_ON;
            }
            return false;
        }

        /// <summary>
        /// Checks whether RTS line is enabled
        /// </summary>
        /// <returns>true if RTS line is enabled else false</returns>
        private bool IsRTSEnabled()
        {
            // The line itself is not read back; this is the stored return value of the latest
            // SetRTS or ClearRTS call.
            return m_RTS;
        }

        /// <summary>
        /// Sets the voltage applied on the RTS line of the serial connection
        /// </summary>
        /// <returns>true if RTS line is set else false</returns>
        public bool SetRTS()
        {
            // Set the RTS Lines
            m_RTS = SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.SETRTS);
            return (m_RTS);
        }

        /// <summary>
        /// Clear the voltage applied on the RTS line of the serial connection
        /// </summary>
        /// <returns>true if RTS line is cleared else false</returns>
        public bool ClearRTS()
        {
            // Clears the RTS Lines
            m_RTS = SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.CLRRTS);
            return (m_RTS);
        }

        /// <summary>
        /// Sets the voltage applied on the DTR line of the serial connection
        /// </summary>
        public void SetDTR()
        {
            m_DTR = SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.SETDTR);
        }

        /// <summary>
        /// Clears the voltage applied on the DTR line of the serial connection
        /// </summary>
        public void ClearDTR()
        {
            // The success of the call is negated, so a successful clear leaves m_DTR false.
            m_DTR = !(SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.CLRDTR));
        }

        /// <summary>
        /// Gets the connection status
        /// </summary>
        public WindLDR.Globals.Enums.ConnectionStatus GetConnectionStatus
        {
            get { return connectionStatus; }
        }


    }

    /// <summary>
    /// Implements the simulation and monitor handler interfaces on top of a SimPLC. Most members
    /// delegate directly. IsPLCConnceted, DownloadProgram, the error-history methods and
    /// ReadNWordData instead return fixed results without touching SimPLC.
    /// </summary>
    public class SimulationManager : ISimulationHandler, IMonitorSimulationHandler
    {
        protected IProgramEditor programEditor;
        protected SimPLC simPLC;
        public WindLDR.CommonInterfaces.MonitorSimulationManager.UpdateView updateView;
        private int programID = -1;
        public SimulationManager(IProgramEditor programEditor, int programID)
        {
            this.programEditor = programEditor;
            // The SimPLC comes from SimPLC.GetInstance for the editor's PLC and is not constructed
            // here.
            this.simPLC = SimPLC.GetInstance(programEditor.GetPlc());
            this.programID = programID;
        }

        #region ISimulationHandler Members

        public bool IsPLCConnceted()
        {
            return true;
        }

        /// <summary>
        /// Always reports success here. It is virtual so that derived managers can replace it.
        /// </summary>
        public virtual bool DownloadProgram()
        {
            return true;


        }

        /// <summary>
        /// Checks the tags in the order W, I, D, L, F and returns the first match, with Word as the
        /// default. For example, "MOV(D)" gives Double, and a string containing both "(W)" and
        /// "(D)" gives Word.
        /// </summary>
        protected EnumDataTypes GetDataTypeFromMnemonic(string mnemonicCommand)
        {
            EnumDataTypes dataType = EnumDataTypes.Word;
            if (mnemonicCommand.IndexOf("(W)") >= 0)
                dataType = EnumDataTypes.Word;
            else if (mnemonicCommand.IndexOf("(I)") >= 0)
                dataType = EnumDataTypes.Integer;
            else if (mnemonicCommand.IndexOf("(D)") >= 0)
                dataType = EnumDataTypes.Double;
            else if (mnemonicCommand.IndexOf("(L)") >= 0)
                dataType = EnumDataTypes.Long;
            else if (mnemonicCommand.IndexOf("(F)") >= 0)
                dataType = EnumDataTypes.Float;
            return dataType;
        }

        /// <summary>
        /// Maps only the uppercase letters W, I, D, L and F. Any other character, including
        /// lowercase, gives NoDataType, whereas the mnemonic version defaults to Word.
        /// </summary>
        protected EnumDataTypes GetDataTypeFromCharacter(char character)
        {
            EnumDataTypes enumDataType = WindLDR.Globals.Enums.EnumDataTypes.NoDataType;
            switch (character)
            {
                case 'W':
                    enumDataType = WindLDR.Globals.Enums.EnumDataTypes.Word;
                    break;
                case 'I':
                    enumDataType = WindLDR.Globals.Enums.EnumDataTypes.Integer;
                    break;
                case 'D':
                    enumDataType = WindLDR.Globals.Enums.EnumDataTypes.Double;
                    break;
                case 'L':
                    enumDataType = WindLDR.Globals.Enums.EnumDataTypes.Long;
                    break;
                case 'F':
                    enumDataType = WindLDR.Globals.Enums.EnumDataTypes.Float;
                    break;

            }
            return enumDataType;
        }

        /// <summary>
        /// The finally block stops the PLC server even when starting the server or SimPLC.Execute
        /// throws.
        /// </summary>
        public void Execute()
        {
            try
            {
                this.simPLC.StartSimPLCServer();
                this.simPLC.Execute();
            }
            finally
            {
                this.simPLC.StopPLCServer();
            }

        }

        /// <summary>
        /// Clears the Operand error Data
        /// </summary>
        /// <returns></returns>
        public bool ClearErrorData()
        {
            simPLC.ClearErrorData();
            return true;
        }

        /// <summary>
        /// Clears the operand data of the specified data type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool ClearOperandData(char type)
        {
            return simPLC.ClearOperandData(type);
        }
        /// <summary>
        /// Clears complete operand data
        /// </summary>
        /// <returns></returns>
        public bool ClearAllOperandData()
        {
            simPLC.ClearAllOperandData();
            return true;
        }

        #region Timer Counter Change Monitoring and Back Up data Handling

        /// <summary>
        /// Clears the Timer/Counter Changes made during Simulation
        /// </summary>
        /// <returns></returns>
        public bool ClearTimCntChanges()
        {

            // Returns false without changes while PLCState is PLC_RUNNING. Any exception from
            // SimPLC also becomes false.
            if (this.simPLC.PLCState == EnumPLCState.PLC_RUNNING)
                return false;

            try
            {
                this.simPLC.ClearTimCntChanges();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Applies the Timer/Couter Changes made during Simulation
        /// </summary>
        /// <returns></returns>
        public bool ConfirmTimCntChanges()
        {
            // Uses the same rule as ClearTimCntChanges: refused while PLC_RUNNING, and exceptions
            // are reported as false.
            if (simPLC.PLCState == EnumPLCState.PLC_RUNNING)
                return false;

            try
            {
                simPLC.ConfirmTimCntChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region PLC Operation Handling

        public bool StopPLC()
        {
            // The state is changed first, and then internal relay M8000 is written to match it.
            // StartPLC does the same in the opposite direction. The bool that is returned comes
            // only from the write.
            simPLC.PLCState = EnumPLCState.PLC_STOP;
            return simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8000, false);
        }

        /// <summary>
        /// Power failure and power on map directly to TurnOff and TurnOn on the SimPLC.
        /// </summary>
        public void PowerFailure()
        {
            this.simPLC.TurnOff();
        }
        public void PowerOn()
        {
            this.simPLC.TurnOn();
        }

        public bool StartPLC()
        {
            this.simPLC.PLCState = EnumPLCState.PLC_RUN;
            return this.simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8000, true);
        }
        #endregion

        #region PLC Memory and Status Data
        /// <summary>
        /// SimPLC fills the status object first. RefreshPLCStatus is read after that, and the
        /// network settings are filled only when it is set. The method always returns true.
        /// </summary>
        public bool ReadPLCStatusData(WindLDR.CommonInterfaces.MonitorSimulationManager.IPLCStatusData a_PLCStatusData, bool forceSupported, INetworkConnectionSettingData networkConnectionSettingData)
        {
            simPLC.ReadPLCStatusData(a_PLCStatusData);
            if (a_PLCStatusData.RefreshPLCStatus)
                ReadNetworkConnectionSettingData(networkConnectionSettingData);
            return true;
        }

        /// <summary>
        /// Reads the network connection settings data from PLC
        /// </summary>
        /// <param name="networkConnectionSettingData"></param>
        /// <returns></returns>
        private bool ReadNetworkConnectionSettingData(INetworkConnectionSettingData networkConnectionSettingData)
        {
            simPLC.ReadNetworkConnectionSettingData(networkConnectionSettingData);
            return true;
        }

        public int GetWatchDogPreset()
        {
            return this.simPLC.WatchDogPreset;
        }

        public void SetWatchDogPreset(int preset)
        {
            this.simPLC.WatchDogPreset = preset;
        }


        /// <summary>
        /// Changes PLC mode to Manual
        /// </summary>
        public void ToManualMode()
        {
            this.simPLC.ToManualMode();
        }

        /// <summary>
        /// Changes PLC mode to Auto
        /// </summary>
        public void ToAutoMode()
        {
            this.simPLC.ToAutoMode();
        }

        #endregion

        #region Simulation Settings
        /// <summary>
        /// Gathers the COM number from the INI file, the communication priority, and the serialized
        /// simulation settings, then configures SimPLC. Returns false only when
        /// ConfigureCommunicationPort reports an error message, which is also posted to the current
        /// message list.
        /// </summary>
        public bool LoadSimulationSettings()
        {


            Globals.INIFileHandler.INIFile file = Globals.INIFileHandler.INICollection.Instance.GetINIFile(Serialization.LadderSerialiser.INIFilePath);
            Serialization.CommunicationDataSerializer serializer = new Serialization.CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName());
            ushort comPortNum = 0;

            try
            {
                // The "COM Port V52" key is preferred, with a fallback to "COM Port" and a default
                // of "COM1". The digits after the first three characters are parsed and made
                // zero-based: "COM3" gives 3 and then 2. If parsing throws, comPortNum stays 0.
                string comPortName = file.ReadValue("Preferences", "COM Port V52", string.Empty);
                if (string.IsNullOrEmpty(comPortName))
                    comPortName = file.ReadValue("Preferences", "COM Port", "COM1");
                comPortNum = ushort.Parse(comPortName.Substring(3, comPortName.Length - 3));
                comPortNum--;
            }
            catch
            {
            }


            // 250 stays in use if reading the Simulation key throws.
            int communicationPriority = 250;
            try
            {
                communicationPriority = file.ReadValue("Simulation", "CommunicationPriority", communicationPriority);
            }
            catch
            {
            }



            bool result = true;
            ushort commPortNum = 0;

            var settings = serializer.ReadSimulationSettings();

            // The watchdog preset is applied whether or not any communication port is configured
            // below.
            simPLC.WatchDogPreset = settings.WatchdogTimer;

            var commPorts = Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetPLCCommunicationPortsForUseInSimulation();
            // Runs only when the PLC type has ports usable in simulation. The stored port number
            // is raised to at least the PLC type's first port and then made zero-based. For
            // example, a stored 1 with a first port of 2 becomes 2 and is passed as 1.
            if (0 < commPorts.Count)
            {
                commPortNum = (ushort)settings.PortNumber;
                simPLC.CommunicationMode = settings.CommunicationMode;
                int firstCommPortToBeUsed = DataClasses.PLCs.PLC.Get1stPortNumber(GlobalFunctions.PLCType);
                if (commPortNum < firstCommPortToBeUsed)
                    commPortNum = (ushort)firstCommPortToBeUsed;

                commPortNum--;
                string errorMessage = simPLC.ConfigureCommunicationPort(commPortNum, comPortNum);
                result = string.IsNullOrEmpty(errorMessage);
                if (!result)
                {
                    Error error = new Error();
                    error.SeverityType = WindLDR.CommonExceptions.Severity.Error;
                    error.ErrorMessage = errorMessage;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
            }
            // The communication priority becomes the timer preset even when port configuration
            // failed or was skipped.
            simPLC.TimerForProcessCommunication.SetPreset(communicationPriority);

            return result;
        }

        public void SetCRCandSumCheck(byte[] CRC, byte[] sumCheck)
        {
            simPLC.CrcCode = CRC;
            simPLC.SumCheck = sumCheck;
        }

        public MonitorSimulationMgr.UpdateSerialPortMonitor UpdateSerialPortMonitorDlg
        {
            get { return this.simPLC.UpdateSerialPortMonitorDlg; }
            // Assigning null turns logging off and any delegate turns it on, so logging is on
            // exactly when a monitor callback is present.
            set
            {
                if (value == null)
                    this.simPLC.LoggingEnabled = false;
                else
                    this.simPLC.LoggingEnabled = true;
                this.simPLC.UpdateSerialPortMonitorDlg = value;
            }
        }

        public void PutCommunicationData(int num, byte[] data)
        {
            this.simPLC.PutCommunicationData(num, data);
        }

        public void PutWebPageEditorData(byte[] data, int operandSize = 4)
        {
            this.simPLC.PutWebPageEditorData(data, operandSize);
        }

        public void SetCommunicationMode(int mode)
        {
            this.simPLC.CommunicationMode = mode;
        }


        public byte[] GetReplyCommand()
        {
            return this.simPLC.GetReplyCommand();
        }
        public byte[] GetWebPageEditorReply()
        {
            return this.simPLC.GetWebPageEditorReply();
        }

        public bool ReadUserProgramExecutionErrorHistory(List<WindLDR.CommonInterfaces.IUserProgramExecutionErrorHistoryData> historyList)
        {
            return true;
        }

        public bool ClearUserProgramExecutionErrorHistory()
        {
            return true;
        }

        /// <summary>
        /// Reads WORD operand from PLC.
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        /// <returns></returns>
        public ushort ReadWordOperand(DataClasses.Online.MonitorOperand a_MonitorOperand)
        {
            string operandString = a_MonitorOperand.OperandString;
            EnumOperandTypes operandType = a_MonitorOperand.OperandType;
            switch (operandType)
            {
                // A bare timer number is resolved by its first character: 't' selects its current value and
                // 'T' its preset. Counters ('c'/'C') are handled the same way. Any other
                // first character leaves the type unchanged. OperandString must not be empty.
                case EnumOperandTypes.Timer:
                    if (operandString[0] == 't')
                        operandType = EnumOperandTypes.TimerCurrent;
                    else if (operandString[0] == 'T')
                        operandType = EnumOperandTypes.TimerPreset;
                    break;
                case EnumOperandTypes.Counter:
                    if (operandString[0] == 'c')
                        operandType = EnumOperandTypes.CounterCurrent;
                    else if (operandString[0] == 'C')
                        operandType = EnumOperandTypes.CounterPreset;
                    break;
            }
            // Only the operand type is resolved above; AllocationNumber is passed through
            // unchanged.
            return simPLC.ReadWordOperand(operandType, a_MonitorOperand.AllocationNumber);
        }

        /// <summary>
        /// Reads Double word operand from PLC.
        /// </summary>
        /// <param name="monitorOperand"></param>
        /// <param name="operandNumber"></param>
        /// <returns></returns>
        public UInt32 ReadDoubleWordOperand(DataClasses.Online.MonitorOperand monitorOperand, int operandNumber)
        {
            // Resolves timer and counter letters the same way as ReadWordOperand and then reads a
            // 32-bit value at AllocationNumber.
            string operandString = monitorOperand.OperandString;
            EnumOperandTypes operandType = monitorOperand.OperandType;
            switch (operandType)
            {
                case EnumOperandTypes.Timer:
                    if (operandString[0] == 't')
                        operandType = EnumOperandTypes.TimerCurrent;
                    else if (operandString[0] == 'T')
                        operandType = EnumOperandTypes.TimerPreset;

                    break;
                case EnumOperandTypes.Counter:
                    if (operandString[0] == 'c')
                        operandType = EnumOperandTypes.CounterCurrent;
                    else if (operandString[0] == 'C')
                        operandType = EnumOperandTypes.CounterPreset;
                    break;
            }
            return simPLC.ReadDoubleWordOperand(operandType, monitorOperand.AllocationNumber);
        }

        /// <summary>
        /// Reads the single bit Operand from PLC.
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        /// <param name="l_bResult"></param>
        /// <returns></returns>
        public bool ReadOneBitOperand(DataClasses.Online.MonitorOperand a_MonitorOperand, ref bool l_bResult)
        {
            
            // rBit and BRDBit reads also pass BitNumber. Indirection reads use the referenced
            // device from SimPLC together with the type from GetOperandTypesForIndirectionDevice.
            // Every other type is read by allocation number. The value is returned through
            // l_bResult, and the method always returns true.
            switch (a_MonitorOperand.OperandType)
            {
                case EnumOperandTypes.rBit:
                case EnumOperandTypes.BRDBit:
                    l_bResult = simPLC.ReadBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_MonitorOperand.BitNumber);
                    break;
                case EnumOperandTypes.Indirection:
                    l_bResult = simPLC.ReadBitOperand(a_MonitorOperand.GetOperandTypesForIndirectionDevice(a_MonitorOperand.OperandType), simPLC.GetReferenceDeviceForIndirectionDevice(a_MonitorOperand));
                    break;
                default:
                    l_bResult = simPLC.ReadOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns three values per operand: the current value, the preset, and the plain Timer or
        /// Counter read. For example, T5 with a count of 2 gives cur5, pre5, T5, cur6, pre6, T6.
        /// Other types give an empty list, and an indirection that cannot be resolved gives null.
        /// </summary>
        public List<UInt32> ReadTimerCounterValues(DataClasses.Online.MonitorOperand a_monitorOperand, int a_iNoOfOperands)
        {
            List<UInt32> registeredData = new List<UInt32>();
            UInt32 value;
            var operandType = a_monitorOperand.OperandType;
            if (operandType == EnumOperandTypes.Indirection)
            {
                DataClasses.Online.MonitorOperand referenceDevice;
                if (!simPLC.GetReferenceDeviceForIndirectionDevice(a_monitorOperand, out referenceDevice))
                    return null;

                // After resolution, the referenced device supplies both the type and the starting
                // allocation number for the loop.
                a_monitorOperand = referenceDevice;
                operandType = referenceDevice.OperandType;
            }
            for (int i = 0; i < a_iNoOfOperands; i++)
            {
                switch (operandType)
                {
                    case EnumOperandTypes.Timer:
                        operandType = EnumOperandTypes.TimerCurrent;
                        value = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + i);
                        registeredData.Add(value);
                        operandType = EnumOperandTypes.TimerPreset;
                        value = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + i);
                        registeredData.Add(value);
                        // Setting the type back to Timer lets the switch match again on the next
                        // iteration; the Counter case does the same.
                        operandType = EnumOperandTypes.Timer;
                        value = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + i);
                        registeredData.Add(value);
                        break;
                    case EnumOperandTypes.Counter:
                        operandType = EnumOperandTypes.CounterCurrent;
                        value = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + i);
                        registeredData.Add(value);
                        operandType = EnumOperandTypes.CounterPreset;
                        value = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + i);
                        registeredData.Add(value);
                        operandType = EnumOperandTypes.Counter;
                        value = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + i);
                        registeredData.Add(value);
                        break;
                }
            }
            return registeredData;
        }

        /// <summary>
        /// reads N byte data from Specified Operand.
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        /// <param name="a_iDataSize"></param>
        /// <param name="a_lstData"></param>
        /// <returns></returns>
        public bool ReadNByteData(DataClasses.Online.MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData)
        {
            return simPLC.ReadNByteData(a_MonitorOperand, a_iDataSize, a_lstData);
        }
        /// <summary>
        /// Writes a One Bit Operand.
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        /// <param name="a_bData"></param>
        public void WriteOneBitOperand(DataClasses.Online.MonitorOperand a_MonitorOperand, bool a_bData)
        {
            // Uses the same three-way split as ReadOneBitOperand: a bit number for rBit and
            // BRDBit, the referenced device for Indirection, and the allocation number otherwise.
            switch (a_MonitorOperand.OperandType)
            {
                case EnumOperandTypes.rBit:
                case EnumOperandTypes.BRDBit:
                    simPLC.WriteOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_bData, a_MonitorOperand.BitNumber);
                    break;
                case EnumOperandTypes.Indirection:
                    simPLC.WriteOneBitOperand(a_MonitorOperand.GetOperandTypesForIndirectionDevice(a_MonitorOperand.OperandType), simPLC.GetReferenceDeviceForIndirectionDevice(a_MonitorOperand), a_bData);
                    break;
                default:
                    simPLC.WriteOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_bData);
                    break;
            }
        }

        /// <summary>
        /// Writes N Byte Data To Specified Operand.
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        /// <param name="a_iDataSize"></param>
        /// <param name="a_lstData"></param>
        public void WriteNByteData(DataClasses.Online.MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData)
        {
            simPLC.WriteNByteData(a_MonitorOperand, a_iDataSize, a_lstData);
        }

        /// <summary>
        /// Writes N Word Operands To Specified Operand.
        /// </summary>
        /// <param name="monitorOperand"></param>
        /// <param name="data"></param>
        public void WriteNWordOperand(DataClasses.Online.MonitorOperand monitorOperand, List<UInt16> data)
        {
            // Bit-type operands get each word low byte first, and other operands get it high byte
            // first. For example, 0x1234 becomes 0x34, 0x12 for a bit operand and 0x12, 0x34 for a
            // word operand.
            List<byte> bytes = new List<byte>();
            bool isBitTypeOperand = monitorOperand.IsBitTypeOperand();
            for (int count = 0; count < data.Count; count++)
            {
                bytes.Add(isBitTypeOperand ? (byte)(data[count]) : (byte)((data[count] >> 8) & 0xFF));
                bytes.Add(isBitTypeOperand ? (byte)((data[count] >> 8) & 0xFF) : (byte)(data[count]));
            }
            WriteNByteData(monitorOperand, bytes.Count, bytes);
        }

        /// <summary>
        /// Writes the Word data to PLC.
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        /// <param name="a_iData"></param>
        public void WriteWordOperand(DataClasses.Online.MonitorOperand a_MonitorOperand, UInt16 a_iData)
        {
            // The type is taken from the operand string, not from OperandType. For timer and
            // counter letters, the caller's a_MonitorOperand.OperandType is overwritten, so the
            // change remains visible after the call. Every write then goes through the indirection
            // helpers, whatever the type.
            string operandString = a_MonitorOperand.OperandString;
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandString);
            switch (operandType)
            {
                case EnumOperandTypes.Timer:
                    if (operandString[0] == 't')
                        a_MonitorOperand.OperandType = EnumOperandTypes.TimerCurrent;
                    else if (operandString[0] == 'T')
                        a_MonitorOperand.OperandType = EnumOperandTypes.TimerPreset;
                    break;
                case EnumOperandTypes.Counter:
                    if (operandString[0] == 'c')
                        a_MonitorOperand.OperandType = EnumOperandTypes.CounterCurrent;
                    else if (operandString[0] == 'C')
                        a_MonitorOperand.OperandType = EnumOperandTypes.CounterPreset;
                    break;
                case EnumOperandTypes.Index:
                    a_MonitorOperand.OperandType = EnumOperandTypes.Index;
                    break;
            }
            simPLC.WriteWordOperand(a_MonitorOperand.GetOperandTypesForIndirectionDevice(a_MonitorOperand.OperandType), simPLC.GetReferenceDeviceForIndirectionDevice(a_MonitorOperand), a_iData);
        }

        /// <summary>
        /// Writes the Double word data to PLC.
        /// </summary>
        /// <param name="monitorOperand"></param>
        /// <param name="data"></param>
        public void WriteDoubleWordOperand(DataClasses.Online.MonitorOperand monitorOperand, UInt32 data)
        {
            // Uses the same string-based resolution as WriteWordOperand without the Index case. It
            // also changes the caller's operand type for timer and counter letters.
            string operandString = monitorOperand.OperandString;
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandString);
            switch (operandType)
            {
                case EnumOperandTypes.Timer:
                    if (operandString[0] == 't')
                        monitorOperand.OperandType = EnumOperandTypes.TimerCurrent;
                    else if (operandString[0] == 'T')
                        monitorOperand.OperandType = EnumOperandTypes.TimerPreset;
                    break;
                case EnumOperandTypes.Counter:
                    if (operandString[0] == 'c')
                        monitorOperand.OperandType = EnumOperandTypes.CounterCurrent;
                    else if (operandString[0] == 'C')
                        monitorOperand.OperandType = EnumOperandTypes.CounterPreset;
                    break;
            }
            simPLC.WriteDoubleWordOperand(monitorOperand.GetOperandTypesForIndirectionDevice(monitorOperand.OperandType), simPLC.GetReferenceDeviceForIndirectionDevice(monitorOperand), data);
        }

        public bool ReadNWordData(DataClasses.Online.MonitorOperand a_MonitorOperand, int a_iDataSize, List<ushort> a_lstData)
        {
            return false;
        }
        public bool SuspendForce()
        {
            return simPLC.SuspendForce();
        }
        public bool RestartForce()
        {
            return simPLC.RestartForce();
        }
        /// <summary>
        /// Converts the boolean result of GetForceStatus into 1 or 0, and the status itself comes
        /// out through the out parameter.
        /// </summary>
        public int ReadForceStatus(out int status)
        {
            return simPLC.GetForceStatus(out status) ? 1 : 0;
        }

        public void AdjustCalendarClockForFT1ADisplay(List<ushort> a_lstData)
        {
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// Measures elapsed milliseconds since the last Reset using Stopwatch timestamps. It is
    /// constructed already reset and enabled. Disable only makes IsTimeUp return false and does not
    /// stop the clock, so re-enabling without Reset still measures from the old start point.
    /// </summary>
    public class Timer
    {
        private long m_PerformanceCntBefore;
        private long m_Freq;
        private int m_Preset;
        private bool m_Enabled;
        public Timer(int a_iPreset)
        {
            m_Preset = a_iPreset;
            m_Freq = System.Diagnostics.Stopwatch.Frequency;
            Reset();
            Enable();
        }
        public void Reset()
        {
            m_PerformanceCntBefore = System.Diagnostics.Stopwatch.GetTimestamp();

        }
        public bool IsTimeUp()
        {
            if (!m_Enabled)
                return false;
            long nCount2 = System.Diagnostics.Stopwatch.GetTimestamp();
            // Converts the tick difference to milliseconds. For example, 2,600,000 ticks at
            // 10,000,000 ticks per second is 260 ms, which is time up for a preset of 250. Exactly
            // 250 ms is not, because the comparison is strict.
            double tmp = ((double)(nCount2 - m_PerformanceCntBefore) / (double)m_Freq * 1000.0);
            bool result;
            if (m_Preset < tmp)
                result = true;
            else
                result = false;
            return result;
        }
        public int GetPreset()
        {
            return m_Preset;
        }
        public void SetPreset(int nValue)
        {
            m_Preset = nValue;
            // Changing the preset also restarts the interval, so the new preset counts from now.
            Reset();
        }
        public bool IsEnabled()
        {
            return m_Enabled;
        }
        public void Enable()
        {
            m_Enabled = true;
        }
        public void Disable()
        {
            m_Enabled = false;
        }

    }
    /// <summary>
    /// Holds up to MAX_DAYS dates. Adds beyond that limit are ignored silently, and duplicates are
    /// allowed. IsDateInTable does a linear search, Initialize empties the list, and
    /// IsDateRegistered is true whenever at least one date is stored.
    /// </summary>
    public class WeekTableData
    {
        private const int MAX_DAYS = 50;
        private System.Collections.Generic.List<ushort> table;

        public WeekTableData()
        {
            table = new System.Collections.Generic.List<ushort>();
        }


        public bool IsDateInTable(ushort date)
        {
            foreach (ushort temp in table)
            {
                if (temp == date)
                    return true;
            }
            return false;
        }

        public void AddNewDate(ushort date)
        {
            if (table.Count < MAX_DAYS)
                table.Add(date);
        }

        public void Initialize()
        {
            table.Clear();
        }

        public bool IsDateRegistered()
        {
            if (table.Count == 0)
                return false;
            else
                return true;
        }
    }
}
