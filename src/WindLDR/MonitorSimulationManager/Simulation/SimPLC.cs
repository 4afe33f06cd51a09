using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.CommonClasses;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using System.Windows.Forms;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using CommonClasses.DataClasses.ErrorLogHandler;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public partial class SimPLC : PLC
    {
        private MaintenanceQueue webPageEditorQueue;
        private byte[] webPageEditorReply;

        private bool loggingEnabled;  // this is mainly used for debugging

        private Timer timerForProcessCommunication;
        private int communicationMode;

        private bool firstDataReceived;
        private uint previousReceivedDataSize;
        private ushort commTimeoutCounter;

        private CalcRegister m_CalcRegister;

        private List<byte> receivedData = new List<byte>();
        private MonitorSimulationMgr.UpdateSerialPortMonitor updateSerialPortMonitorDlg;
        private byte[] replyCommandToMain;

        // 0 is for Maintenance Communication.
        // 1 is for User Communication.
        // 2 is for Other (remote) communication
        public const int MAINTENANCE_COMMUNICATION = 0;
        public const int USER_COMMUNICATION = 1;
        public const int OTHER_COMMUNICATION = 2;

        // DTR and RTS modes.

        // No effect.
        private const int NO_EFFECT = 0;
        // Disable DTR and RTS together.
        private const int DISABLE_TXD_RXD = 1;
        // Disable RTS
        private const int DISABLE_TXD = 2;

        private const int DTR_MODE_0 = 0;
        private const int DTR_MODE_1 = 1;
        private const int DTR_MODE_2 = 2;

        // FC4A EXT. and HM2 data code.
        private const int SEND_TOP = 0; // EXT
        private const int SEND_DEVICE_NO = 1; // HM2
        private const int SEND_MCN = 3 ;
        private const int SEND_CMD = 4 ;
        private const int DATA_TYPE_OFFSET = 5;

        // Write/Read command code
        private const int WRITE_REQUEST = 87; // W 0x57
        private const int READ_REQUEST = 82; // R 0x52

        // Clear operand data code.
        private const int CLEAR_OPERAND_DATA_REQUEST = 67;

        ///*Errors introduced during RXD instruction operation. They are stored in M8038 of the user communications port 1.*/
        private const int USER_COM_ERR_1 = 1;	//Parity error occurred.
        private const int USER_COM_ERR_3 = 3;	//Buffer overflow occurred or packet/frame was incomplete
        private const int USER_COM_ERR_4 = 4;	//The packet has not been received yet.*/
        private const int USER_COM_ERR_5 = 5;	//Caused when the data size that is being received is more than 254 bytes.
        private const int USER_COM_ERR_7 = 7;	//Data size to be received was set to 0 in the dimension operand.
        private const int USER_COM_ERR_8 = 8;	//Starting terminator in the dimension operand was set to a value bigger than 0x1F.
        private const int USER_COM_ERR_9 = 9;	//Ending terminator in the dimension operand was set to a value bigger than 0x1F.
        private const int USER_COM_ERR_10 = 10;	//The data size in the dimension operand was set to a greater value than the actual data size expected (i.e. if number of bytes expected to be received is 20 but that value was set to 30 in the dimension operand).
        private const int USER_COM_ERR_11 = 11; //Bad frame in packet mode.
        private const int USER_COM_ERR_15 = 15;	// (Consecutive RXD instruction operation in execution if an RXD is under execution and another one is triggered.) ERROR 0x15. 
        /*Errors introduced during TXD instruction operation. */
        private const int USER_COM_ERR_RXD_CANCEL = 0x80;

        private bool forceSuspended;
        private const int PlcNoForce = 0;
        private const int PlcForceEnabled = 1;
        private const int PlcForceSuspended = 2;
        private Timer runLEDTimer;

        /*
        for FC4A graphics monitor communications
        */
        private const char SCAN_TIME_COMMAND = 'K';
        private const char PLC_OPERATING_STATUS_COMMAND = 'S';
        private const char PLC_SYSTEM_PROG_VER_COMMAND = 'N';
        private const char ERROR_CODE_COMMAND = 'E';

        private List<UserProtocolQueue> txdList = new List<UserProtocolQueue>();
        private List<UserProtocolQueue> activeRxdList = new List<UserProtocolQueue>();
        private UserProtocolQueue primaryRxd = new UserProtocolQueue();

        MaintenanceQueue communicationQueue = new MaintenanceQueue();
        private AutoResetEvent communicationEvent = new AutoResetEvent(false);

        //webpage editor sending function buffers.
        private List<byte> webPageEditorData = new List<byte>();
        private AutoResetEvent webPageEditorEvent = new AutoResetEvent(false);
        private int webPageEditorOperandSize = 4;

        private SimSerialConnection simSerialConnection = new SimSerialConnection();

        private List<InstructionImpl> m_lstInstructionImpl;

        private DeviceMemory m_DeviceMemory;

        private int m_iNumberOfInstructions;

        private bool m_bInterruptProg;

        private List<SerialData> communicationLog = new List<SerialData>();
        private byte[] crcCode = new byte[2];
        private byte[] sumCheck = new byte[16];
        private int instructionIndex;

        private WeekTableData weekTable;
        private List<XYFormatTable> xyConversionTable;
        private const int MAX_XYFORMATTABLES = 30;

        private SimulatorExDataRegister exDataRegisterPresetRange1;
        private SimulatorExDataRegister exDataRegisterPresetRange2;

        private GeneralError m_GeneralError;

        private long randomSeed;

        private RingCounter ringCounter;

        private int simulatePortNo = -1;

        private bool[] txdRxdForOpenNet = new bool[2] { false, false };

        private object syncObjectExecution = new object();
        private object syncObjectIO = new object();

        private bool m_bRunLED;
        private bool m_bErrorLED;
        private bool m_bStatusLED;
        private bool m_bBattleyVolageLED;
        private bool m_bBattleyVolageLEDBetweenRange;
        private bool m_bJumpOperation;
        private bool m_Power;
        private EnumPLCState m_ePLCState;

        private IPlc m_IPLC;

        private bool[] m_bInterruptInputs;
        private bool[] m_bInterruptsEnabled;
        private Timer m_pTimerForTimerInterrupt;
        private List<InstructionImpl> analogFbImpl = new List<InstructionImpl>();

        private RealTimeClock m_pRTC;
        private Timer m_pTimerForUpdateClock;

        private FIFOInfo[] fifoInformation = new FIFOInfo[10];

        bool m_bWatchDog;
        bool m_bM8016;
        bool m_bM8017;
        bool m_bM8020;
        bool M8121;
        bool M8122;
        bool M8123;
        private int operandSize = 4;

        private ushort userError;

        private int m_iNestedCount;

        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private DstManager daylightSavingTimeManager = new DstManager();

        private Timer watchDogTimer;

        private long m_ScanTimeCounter;

        private PeriodicClock periodicClock;

        bool IsClockChanged = false;

        private bool isFirstStartUp = true;

        private Stack<string> scriptStack = new Stack<string>();

        private const int runProcessThreadSleepDuration = 1000; //1 millisecond
        private Stopwatch runProcessThreadSleepTimeWatch;
        private const int stopWatchFrequencyToMicroSec = 1000000;

        private string namedPipePLCSendServerName;
        private string namedPipePLCReceiveServerName;
        private volatile BlockingCollection<List<byte>> plcReceiveQueue;
        private Dictionary<int, List<SimScriptCommand>> scriptCommands = new Dictionary<int, List<SimScriptCommand>>();

        
        private volatile bool runPLCService = false;
        private volatile CancellationTokenSource stopPipePLCSendServer;
        private volatile CancellationTokenSource stopPipePLCReceiveServer;

        private const int MAX_PLC_ERROR_COUNT = 5;
        private volatile int errorCount = 0;
        private volatile int lastDeviceErrorTime = 0;

        private const int DEVICE_NUMBER_SHORT_LENGTH = 4;
        private const int DEVICE_NUMBER_LENGTH = 8;
        private const int DATA_SHORT_LENGTH = 2;
        private const int DATA_LENGTH = 4;

        private const int BYTE_LENGTH = 2;

        private HashSet<string> errorDevice = new HashSet<string>();

        private SimPLC(IPlc iPLC)
            : base(iPLC.GetPLCType())
        {
            m_lstInstructionImpl = new List<InstructionImpl>();
            m_iNumberOfInstructions = 0;
            m_DeviceMemory = new DeviceMemory(this);
            m_bInterruptProg = false;
            m_CalcRegister = new CalcRegister();
            m_GeneralError = new GeneralError();
            m_bRunLED = false;
            m_bErrorLED = false;
            m_bStatusLED = false;
            m_bBattleyVolageLED = false;
            m_ePLCState = EnumPLCState.Stop;
            m_bJumpOperation = false;
            m_bWatchDog = false;
            m_IPLC = iPLC;
            m_Power = true;
            m_pTimerForTimerInterrupt = new Timer(100);
            m_pRTC = new RealTimeClock();
            m_pTimerForUpdateClock = new Timer(500);
            weekTable = new WeekTableData();
            m_FunctionAreaSettings = m_IPLC.GetFunctionAreaSettings();
            exDataRegisterPresetRange1 = new SimulatorExDataRegister();
            exDataRegisterPresetRange2 = new SimulatorExDataRegister();
            xyConversionTable = new List<XYFormatTable>();
            for (int i = 0; i < MAX_XYFORMATTABLES; i++)
            {
                xyConversionTable.Add(new XYFormatTable());
            }
            ringCounter = new RingCounter();
            periodicClock = new PeriodicClock();
            InitializePLC();
            watchDogTimer = new Timer(3000);
            // M8000 is set after InitializePLC, because the internal relay initialization skips
            // M8000 and leaves it as it was.
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8000, true);
            timerForProcessCommunication = new Timer(250);
            // The interrupt arrays are sized by the special input group count read at
            // construction, and later code indexes them with that same count.
            m_bInterruptInputs = new bool[m_FunctionAreaSettings.GetSpecialInputGroupCount()];
            m_bInterruptsEnabled = new bool[m_FunctionAreaSettings.GetSpecialInputGroupCount()];

            forceSuspended = false;

            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                // runLEDTimer exists only on FT1A, and RunStopProcess enables it only under the
                // same check.
                runLEDTimer = new Timer(500);
            }
            runProcessThreadSleepTimeWatch = new Stopwatch();
        }

        /// <summary>
        /// Gets and returns the SimPlc instance.
        /// </summary>
        /// <param name="plc">The IPLC class object is being passed through this parameter just to design with the interfaces and connect both 
        /// network and hardware class, so that they can be accessed from either side of the class.</param>
        /// <returns>Returns the sim PLC class singleton instance.</returns>
        public static SimPLC GetInstance(IPlc plc)
        {
            // A new instance replaces the stored one until simulation has run once. After that,
            // the same instance is returned while the controller is the same; another controller
            // (File > Open, PLC Selection) gets a new instance with its own settings.
            if (instance == null || !GlobalFunctions.HasSimulationBeenRunForFirstTime || instance.m_IPLC != plc)
            {
                instance = new SimPLC(plc);
            }
            return instance;
        }

        public void PrepareForDownload()
        {
            // Takes the execution lock so a scan never sees a partly cleared instruction list.
            lock (this.syncObjectExecution)
            {
                this.analogFbImpl.Clear();
                m_lstInstructionImpl.Clear();
                m_iNumberOfInstructions = 0;
            }
        }

        /// <summary>
        /// This method clear the temporary data stored to process the change in Ix, SM and T/C atomically.
        /// </summary>
        public void ClearTimCntChanges()
        {
            lock (this.syncObjectExecution)
            {
                m_DeviceMemory.ClearTimCntChanges();
            }
        }

        /// <summary>
        /// This method confirms the change in Ix, SM and T/C atomically.
        /// </summary>
        public void ConfirmTimCntChanges()
        {
            lock (this.syncObjectExecution)
            {
                m_DeviceMemory.ConfirmTimCntChanges();
            }
        }

        public void InitializePLC()
        {
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8005, m_GeneralError.GetBinaryData());
            userError = 0;
            m_bRunLED = false;
            m_bErrorLED = false;
            m_bStatusLED = false;
            m_bBattleyVolageLED = false;
            m_ePLCState = EnumPLCState.Stop;
            InitializeOperands();
            // After a watchdog fault the error LED stays on for 100 ms, then the flag is cleared
            // so the flash happens only once.
            if (m_bWatchDog)
            {
                m_bErrorLED = true;
                Thread.Sleep(100);
                m_bErrorLED = false;
                m_bWatchDog = false;
            }
            else
            {
                Thread.Sleep(100);
            }
            // The communication queue is dropped on every initialization.
            communicationQueue = null;
            // The random seed moves on each initialization, so each run starts from a different
            // seed.
            randomSeed++;
        }

        /// <summary>
        /// Initializes the operands on initialization.
        /// </summary>
        private void InitializeOperands()
        {
            ushort lastDeviceNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.InputRelay);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.InputRelay, 0, lastDeviceNumber);
            lastDeviceNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.OutputRelay);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay, 0, lastDeviceNumber);

            if (m_IPLC.IsFT1A())
            {
                InitializeInternalRelay();
            }
            else
            {
                InitializeInternalRelay();
                exDataRegisterPresetRange1.ExecuteIntialization(this);
                exDataRegisterPresetRange2.ExecuteIntialization(this);

                // D8037 to D8044 are zeroed only on PLCs other than FT1A.
                for (int i = 8037; i <= 8044; i++)
                {
                    m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, i, 0);
                }

                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8007, 0);

                lastDeviceNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.PulseOutput);
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.PulseOutput, 0, lastDeviceNumber);
            }
        }

        /// <summary>
        /// This will initialize the internal relay on initialization.
        /// </summary>
        private void InitializeInternalRelay()
        {
            if (m_IPLC.IsFT1A())
            {
                int j = 0;
                int[] invalidDevices = {
                                         8000, // M8000 representing RUN AND END are initialized when entering the RUN mode.
                                         8025,
                                         -1
						               };

                // The invalid device list is ascending and ends with -1, so j only moves forward
                // and can never run past the end: no i in the loop equals -1.
                for (int i = 8000; i <= 8177; i++)
                {
                    if (i == invalidDevices[j])
                    {
                        ++j;
                        continue;
                    }
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, i, false);
                }
            }
            else
            {
                // These relays are skipped and keep their values: M8000, M8006, M8024, M8026,
                // M8027, M8050 to M8056 and M8124.
                for (int i = 8000; i <= 8157; i++)
                {
                    switch (i)
                    {
                        case 8000:
                        case 8006:
                        case 8024:
                        case 8026:
                        case 8027:
                            continue;
                    }
                    if ((i >= 8050) && (i <= 8056))
                    {
                        continue;
                    }
                    if (i == 8124)
                    {
                        continue;
                    }
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, i, false);
                }
            }
        }

        /// <summary>
        /// Adds Instruction to List.
        /// </summary>
        /// <param name="a_InstructionImpl">Instructionmpl that is passed.</param>
        public void AddInstruction(InstructionImpl a_InstructionImpl)
        {
            // Each instruction added also increments the count, keeping the count in step with the
            // list.
            if (m_lstInstructionImpl != null)
            {
                m_lstInstructionImpl.Add(a_InstructionImpl);
                m_iNumberOfInstructions++;
            }
        }

        /// <summary>
        /// If the PLC is not initially in STOP mode, this method will switch the PLC mode to STOP mode.
        /// If the PLC mode is in STOP mode, it will clear non-catagory specific user operands.
        /// Non-catagroy specific user operands include external inputs(X), external outputs (Y), internal relays (M), data registers(DT), timer/counter output contacts(T,C), timer/counter data registers (TD, CD), shift registers(SR), index registers(IX, IY), clear special internal relays and data registers, clear current values of execution on timer interrupts and high speed counter internally.
        /// </summary>
        public void PrepareForExecution()
        {
            m_DeviceMemory.ClearTimCntChanges();
            // D8006 holds the user execution error code written by UserProgramExecutionEror, and
            // it is zeroed before every run.
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, (int)SimulationGlobals.DeviceNo8006, 0);
            // Starting from Stop only sets the bit. Otherwise both the stop and run setup steps
            // run again.
            if (m_ePLCState == EnumPLCState.Stop)
            {
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8000, true);
            }
            else
            {
                StopProcess();
                StopRunProcess();
            }
        }

        /// <summary>
        /// Called to check Interrupt Program.
        /// </summary>
        /// <returns>True if in Interrupt Program.</returns>
        public bool IsOperatingInterruptProg()
        {
            return m_bInterruptProg;
        }

        /// <summary>
        /// Enables the interrupt input.
        /// </summary>
        /// <param name="group">Interrupt Input groupBox.</param>
        public void EnableInterruptInput(int group)
        {
            // Enabling a group not configured as an interrupt input records user execution error
            // 26 and changes nothing.
            if (!m_FunctionAreaSettings.IsInterruptInput(group))
            {
                UserProgramExecutionEror(26);
            }
            else
            {
                m_bInterruptsEnabled[group] = true;
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, (int)SimulationGlobals.GetInterrupInputSpecialInternalRelay(group), true);
            }
        }

        /// <summary>
        /// Disables the interrupt input.
        /// </summary>
        /// <param name="group">Interrupt Input groupBox.</param>
        public void DisableInterruptInput(int group)
        {
            if (!m_FunctionAreaSettings.IsInterruptInput(group))
            {
                UserProgramExecutionEror(26);
            }
            else
            {
                m_bInterruptsEnabled[group] = false;
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, (int)SimulationGlobals.GetInterrupInputSpecialInternalRelay(group), false);
            }
        }

        /// <summary>
        /// Enables for a timer interrupt.
        /// </summary>
        public void EnableTimerInterrupt()
        {
            // A timer interrupt preset of 0 means no timer interrupt is configured, so enable and
            // disable both report error 26.
            if (m_FunctionAreaSettings.GetTimerInterruptPreset() == 0)
            {
                UserProgramExecutionEror(26);
            }
            else
            {
                m_pTimerForTimerInterrupt.Enable();
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, true);
            }
        }

        /// <summary>
        /// Disables for a timer interrupt.
        /// </summary>
        public void DisableTimerInterrupt()
        {
            if (m_FunctionAreaSettings.GetTimerInterruptPreset() == 0)
            {
                UserProgramExecutionEror(26);
            }
            else
            {
                m_pTimerForTimerInterrupt.Disable();
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, false);
            }
        }

        /// <summary>
        /// Gets the Calculator Register.
        /// </summary>
        /// <returns>CalculatorRegister.</returns>
        public CalcRegister GetCalcRegister()
        {
            return m_CalcRegister;
        }

        /// <summary>
        /// Gets the status of Jump Operation.
        /// </summary>
        /// <returns>The status of jump operation.</returns>
        public bool GetJumpOperation()
        {
            return m_bJumpOperation;
        }

        /// <summary>
        /// Sets the status of Jump Operation.
        /// </summary>
        /// <param name="a_bData">The status of Jump Operation.</param>
        public void SetJumpOperation(bool a_bData)
        {
            m_bJumpOperation = a_bData;
        }

        /// <summary>
        /// Sets the user protocol error.
        /// </summary>
        /// <param name="a_iErrorCode">the user protocol error code.</param>
        public void UserProgramExecutionEror(int a_iErrorCode)
        {
            // M8004 is turned on and D8006 gets the code. D8005 is marked only when this PLC type
            // lists a user execution error for it.
            WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8004, true);
            userError = (ushort)a_iErrorCode;
            WriteWordOperand(EnumOperandTypes.DataRegister, 8006, userError);

            if (PLCTypeDependentFunctionality.Instance.GetListOfGeneralErrorD8005().Exists(
                    delegate(Tuple<EnumGeneralError, string> i)
                    {
                        return i.Item1 == EnumGeneralError.USER_EXEC_ERR;
                    }))
            {
                m_GeneralError.SetUserExecutionError();
            }
        }

        /// <summary>
        /// this method will reset the LEDs and other related status to the default states.
        /// </summary>
        public void InitializeWatchDogSettings()
        {
            m_bRunLED = false;
            m_bErrorLED = false;
            m_bStatusLED = false;
            m_bBattleyVolageLED = false;
            m_ePLCState = EnumPLCState.Stop;
            if (m_bWatchDog)
            {
                m_bErrorLED = true;
                Thread.Sleep(100);
                m_bErrorLED = false;
                m_bWatchDog = false;
            }
            else
            {
                Thread.Sleep(100);
            }
        }

        public void Execute()
        {
            // The outer loop lets the PLC recover from power and watchdog faults. A
            // SimulationException of any other type breaks out and ends execution. Any other
            // exception goes to the error log and the loop starts over, waiting for power again.
            while (true)
            {
                try
                {
                    // Waits here until power is on before anything is initialized.
                    do
                    {
                        Thread.Sleep(1);
                    } while (TurnOnCheck() == false);
                    // Power-up order: LEDs and state are reset first, then FT1A non-retentive data
                    // registers are cleared.
                    InitializeWatchDogSettings();
                    ClearNonRetentiveDataRegister();

                    while (true)
                    {
                        // Turn off  
                        if (TurnOnCheck() == false)
                        {
                            throw (new SimulationException(ExceptionType.PowerFailure));
                        }


                        // StopProcess runs on every pass while the PLC is stopped, whether or not
                        // a run start follows.
                        StopProcess();

                        if (GlobalFunctions.IsAssociationSimulation)
                        {
                            GlobalFunctions.AssociationWaitHandle.Set();
                        }

                        if (RunStartCheck() == true)
                        {
                            // StopRunProcess switches the PLC into Run before the first scan,
                            // setting up keep areas, timers and interrupts.
                            StopRunProcess();
                            do
                            {
                                // Power is checked once per scan, so power can drop in the middle
                                // of a run.
                                if (TurnOnCheck() == false)
                                {
                                    throw (new SimulationException(ExceptionType.PowerFailure));
                                }
                                
                                runProcessThreadSleepTimeWatch.Start();
                                // Busy-waits 1000 microseconds between scans. Stopwatch ticks come
                                // from Frequency / 1000000 per microsecond, so at 10 MHz this is
                                // 10000 ticks. Stopwatch.Frequency is a long, so the product does not
                                // overflow int.
                                while (runProcessThreadSleepTimeWatch.ElapsedTicks < (runProcessThreadSleepDuration * Stopwatch.Frequency / stopWatchFrequencyToMicroSec))
                                {
                                    // Sleep(0) gives up the rest of the time slice without the
                                    // coarse timer resolution of Sleep(1), which keeps the scan
                                    // pacing close to one millisecond.
                                    Thread.Sleep(0);
                                }
                                // Reset stops the watch and zeroes it, so the next scan starts its
                                // wait from zero.
                                runProcessThreadSleepTimeWatch.Reset();
                                RunProcess();
                            } while (RunStopCheck() == false);

                            // RunStopProcess runs only after RunStopCheck has asked for STOP, and
                            // it returns the state to Stop.
                            RunStopProcess();
                        }
                    }
                }
                catch (SimulationException se)
                {
                    if (se.GetExceptionType() == ExceptionType.PowerFailure)
                    {
                        PowerFailProcess();
                    }
                    else if (se.GetExceptionType() == ExceptionType.WatchDogErrorException)
                    {
                        WDTProcess();
                    }
                    else
                    {
                        // Any other exception type ends the outer loop, so Execute returns.
                        se.GetExceptionType();
                        break;
                    }

                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
                }
            }
        }

        /// <summary>
        /// Only marks the fault here. The error LED flash and flag clear happen at the next
        /// power-up, in InitializeWatchDogSettings.
        /// </summary>
        private void WDTProcess()
        {
            m_GeneralError.SetWatchDogError();
            m_bWatchDog = true;
        }

        /// <summary>
        /// This method will run the RUN process of PLC execution.
        /// </summary>
        public void StopRunProcess()
        {
            lock (this.syncObjectExecution)
            {
                // The body runs under the execution lock so a scan never runs on half-initialized
                // memory.
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, (int)SimulationGlobals.DeviceNo8125, true);
                InitializeTimerCurrentValues();
                OperandKeepExe();

                // These PLC families clear M8025; all others clear M8011.
                if ((m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a() || m_IPLC.IsFT1A()))
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8025, false);
                }
                else
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, (int)SimulationGlobals.DeviceNo8011, false);
                }

                InitializeFIFOInformation();

                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8120, true);

                ushort tmpPresetNo;
                // Interrupt enables go back to what the function area settings configure, and each
                // status relay mirrors its enable.
                for (int i = 0; i < m_FunctionAreaSettings.GetSpecialInputGroupCount(); i++)
                {
                    m_bInterruptInputs[i] = false;
                    m_bInterruptsEnabled[i] = m_IPLC.GetFunctionAreaSettings().IsInterruptInput(i);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, (int)SimulationGlobals.GetInterrupInputSpecialInternalRelay(i), m_bInterruptsEnabled[i]);
                }

                tmpPresetNo = m_IPLC.GetFunctionAreaSettings().GetTimerInterruptPreset();

                // A preset of 0 leaves the timer interrupt disabled and M8144 as it was.
                if (tmpPresetNo == 0)
                {
                    m_pTimerForTimerInterrupt.Disable();
                }
                else
                {
                    m_pTimerForTimerInterrupt.SetPreset(tmpPresetNo);
                    m_pTimerForTimerInterrupt.Reset();
                    m_pTimerForTimerInterrupt.Enable();
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, true);
                }

                ClearBlockRelay();

                // Run is set last, after all the run-time state is ready.
                m_ePLCState = EnumPLCState.Run;
            }
        }

        /// <summary>
        /// This method will be executed before the PLC will move to STOP. 
        /// It basically cleans up data.
        /// </summary>
        public void RunStopProcess()
        {
            // Clears each interrupt input status relay and the timer interrupt relay M8144, so no
            // enable state carries into STOP.
            for (int i = 0; i < m_FunctionAreaSettings.GetSpecialInputGroupCount(); i++)
            {
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, SimulationGlobals.InterruptInputStatusBase + i, false);
            }
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, false);

            m_ePLCState = EnumPLCState.Stop;
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                runLEDTimer.Enable();
            }

        }

        private void InitializeTimerCurrentValues()
        {
            // Each of the 300 timers starts its current value from its preset.
            for (int i = 0; i < 300; i++)
            {
                //This is for querying the settings of timers and counters.
                uint value = ReadWordOperand(EnumOperandTypes.TimerPreset, i);
                m_DeviceMemory.WriteWord(EnumOperandTypes.TimerCurrent, i, Globals.Functions.GlobalFunctions.GetWordValue(value, "T000"));
                // Clears every timer contact each pass, so the 300 passes repeat the same clear.
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.Timer);
            }
        }


        /// <summary>
        /// This method will execute retentive operands, that will be checked during Run Process.
        /// </summary>
        private void OperandKeepExe()
        {
            InternalRelayKeepExe();
            ShiftRegisterKeepExe();
            CounterCurrentValueKeepExe();
            DataRegisterKeepExe();
        }

        private void InternalRelayKeepExe()
        {
            ushort keepIRFrom = m_FunctionAreaSettings.GetKeepIRFrom();
            ushort keepIRTo = m_FunctionAreaSettings.GetKeepIRTo();
            ushort lastDeviceNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay);

            if ((keepIRFrom == 0xFFFF) && (keepIRTo == 0xFFFF))
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, 0, lastDeviceNo);
                return;
            }

            // A keep range starting at 0 leaves nothing below it to clear.
            if (keepIRFrom != 0)
            {
                // The range to clear ends one below the keep start; a result ending in 9 steps
                // back 2 more, so 20 gives 19 and then 17.
                keepIRFrom--;
                if (keepIRFrom % 10 == 9)
                {
                    keepIRFrom = (ushort)(keepIRFrom - 2);
                }
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, 0, keepIRFrom);
            }

            // A keep range that reaches the last device leaves nothing above it to clear.
            if (keepIRTo < lastDeviceNo)
            {
                // The clear range starts one above the keep end; a result ending in 8 steps
                // forward 2 more, so 17 gives 18 and then 20.
                keepIRTo++;
                if (keepIRTo % 10 == 8)
                {
                    keepIRTo = (ushort)(keepIRTo + 2);
                }

                m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, keepIRTo, lastDeviceNo);
            }
        }

        private void ShiftRegisterKeepExe()
        {
            ushort keepSFRFrom = m_FunctionAreaSettings.GetKeepSFRFrom();
            ushort keepSFRTo = m_FunctionAreaSettings.GetKeepSFRTo();
            ushort lastDeviceNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister);

            // Both bounds at 0xFFFF means no keep range is set, so every shift register bit is
            // cleared.
            if ((keepSFRFrom == 0xFFFF) && (keepSFRTo == 0xFFFF))
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, 0, lastDeviceNo);
                return;
            }

            // Shift registers are numbered without gaps, so the clear ranges sit exactly one below
            // and one above the keep range.
            if (keepSFRFrom != 0)
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, 0, keepSFRFrom - 1);
            }

            if (keepSFRTo < lastDeviceNo)
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, keepSFRTo + 1, lastDeviceNo);
            }
        }

        private void CounterCurrentValueKeepExe()
        {
            ushort clearCNTFrom = m_FunctionAreaSettings.GetClearCNTFrom();
            ushort clearCNTTo = m_FunctionAreaSettings.GetClearCNTTo();
            ushort lastDeviceNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter);

            // Here the settings name the range to clear, not the one to keep; 65535 in either
            // bound means nothing is cleared.
            if ((clearCNTFrom != 65535) && (clearCNTTo != 65535))
            {
                // The end is capped at the last device so a setting larger than this PLC's counter
                // area stays in range.
                if (lastDeviceNo < clearCNTTo)
                {
                    clearCNTTo = lastDeviceNo;
                }

                // Both the current value and the counter contact are cleared over the same span.
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterCurrent, (int)clearCNTFrom, (int)clearCNTTo);
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.Counter, (int)clearCNTFrom, (int)clearCNTTo);
            }
        }

        private void DataRegisterKeepExe()
        {
            ushort clearDRFrom = m_FunctionAreaSettings.GetClearDRFrom();
            ushort clearDRTo = m_FunctionAreaSettings.GetClearDRTo();
            ushort lastDeviceNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister);

            // As with counters, 65535 in either bound turns the clear off, and the end is capped
            // at the last device.
            if ((clearDRFrom != 65535) && (clearDRTo != 65535))
            {
                if (lastDeviceNo < clearDRTo)
                {
                    clearDRTo = lastDeviceNo;
                }
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, (int)clearDRFrom, (int)clearDRTo);
            }
        }



        private void ClearNonRetentiveDataRegister()
        {
            if (m_IPLC.IsFT1A())
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 1000, 1999);
            }

        }
        private void ClearBlockRelay()
        {
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.BlockRelay);
        }

        public void DeleteProgram()
        {
            m_lstInstructionImpl.Clear();
            analogFbImpl.Clear();
        }

        public bool TurnOnCheck()
        {
            return m_Power;
        }

        /// <summary>
        /// This method will check the run and reset input and will change the mode.
        /// </summary>
        /// <returns></returns>
        public bool RunStartCheck()
        {
            // Reset or the stop input blocks a start, and so does M8000 being off.
            if (ResetInputExe() == EnumResetInput.Reseted ||
                    StopInputExe() == EnumStopInput.Stopped ||
                    !ReadBitOperand(EnumOperandTypes.InternalRelay, 8000))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method will check the stop and reset input and change the execution mode to STOP.
        /// </summary>
        /// <returns></returns>
        public bool RunStopCheck()
        {
            // M8000 being off stops the PLC only when no stop input is configured. With a
            // configured stop input, the input alone decides.
            if (ResetInputExe() == EnumResetInput.Reseted ||
                    StopInputExe() == EnumStopInput.Stopped ||
                    (StopInputExe() == EnumStopInput.NoStopInput &&
                    (!ReadBitOperand(EnumOperandTypes.InternalRelay, 8000))))
            {
                return true;
            }
            return false;
        }
        public ushort GetRingCounterValue()
        {

            return ringCounter.GetCurrentValue();
        }

        #region Private Methods

        /// <summary>
        /// This method will check for the reset input bit and do the required action.
        /// </summary>
        /// <returns>Returns the reset input as enum.</returns>
        private EnumResetInput ResetInputExe()
        {
            byte resInput = (byte)m_FunctionAreaSettings.GetResetInput();

            // 0xff means no reset input is configured. Reading the input has a side effect: when
            // it is on, the retentive areas are cleared on every check.
            if (resInput != 0xff)
            {
                if (m_DeviceMemory.ReadBit(EnumOperandTypes.InputRelay, resInput))
                {
                    ResetInputDataClear();
                    return EnumResetInput.Reseted;
                }
                else
                {
                    return EnumResetInput.NoResetInput;
                }
            }

            return EnumResetInput.NoReset;
        }

        /// <summary>
        /// This method will check for the stop input bit and do the required action.
        /// </summary>
        /// <returns>Returns the EnumStopInput, if it is stopped / not stopped / no input.</returns>
        private EnumStopInput StopInputExe()
        {
            byte stopInput = (byte)m_FunctionAreaSettings.GetStopInput();

            // 0xff means no stop input is configured.
            if (stopInput != 0xff)
            {
                if (m_DeviceMemory.ReadBit(EnumOperandTypes.InputRelay, stopInput))
                {
                    return EnumStopInput.Stopped;
                }
                else
                {
                    return EnumStopInput.NotStopped;
                }
            }

            return EnumStopInput.NoStopInput;
        }

        private void ResetInputDataClear()
        {
            ushort operandNumber;
            operandNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, 0, operandNumber);

            operandNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, 0, operandNumber);

            operandNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 0, operandNumber);
            // These families also have D2000 to D7999 past the keep/clear range, and these are
            // cleared as well. FC5A Book adds D10000 to D49999.
            if (m_IPLC.IsFc4a() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc5aBook())
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 2000, 7999);
            }
            if (IsFc5aBook())
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 10000, 49999);
            }

            operandNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.Timer);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.TimerCurrent, 0, operandNumber);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.Timer, 0, operandNumber);

            operandNumber = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterCurrent, 0, operandNumber);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.Counter, 0, operandNumber);
        }

        #endregion Private Methods
    }
}
