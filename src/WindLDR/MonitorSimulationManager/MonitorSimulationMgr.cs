/*
 * Keeps device values from a connected controller or the simulator in step with the ladder or
 * function block editor and its dialogs, and carries user writes and control requests back to the
 * device. Operands to watch are registered with reference counts in readMonitorList and packed
 * into contiguous read groups in operandsToReadList. A background read/write thread sends queued
 * PLC requests and writes, reads the groups, decodes the bytes into each MonitorOperand and copies
 * the values into rung elements or function blocks. A handler picked by editor mode does the
 * actual device access, while in simulation a program thread and a loopback TCP listener also run
 * and a pulse monitoring thread polls sampling data and slows the read loop when replies run late.
 * Start/StopMonitorSimulation start and stop these threads, and two lock objects plus the
 * useReadMonitorList, m_bIsDataWrite and stopSimulationMonitoring flags keep list changes and
 * writes from clashing with a running read pass.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using WindLDR.Globals.Objects;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.TagManager;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using ScriptManager;
using CommonClasses.DataClasses.ErrorLogHandler;

using WindLDR.Globals.PulseMonitorInfo;
using CommonInterfaces;
using WLRNV4CommonDialog.Functions;
using System.Globalization;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Implements IMonitorSimulationManager for both online monitoring and simulation; the virtual
    /// members are empty here, so a derived class decides by overriding them which operands are put
    /// in the read list.
    /// </summary>
    public class MonitorSimulationMgr : IMonitorSimulationManager
    {
        //Object for locking
        private object settingLockObj = new object();

        /// <summary>
        /// Minimum milliseconds between read/write passes while pulse monitoring runs; kept between
        /// 0 and 500 in steps of 100 by CalcIntervalTimerForReadWriteThread and set to 0 each time
        /// pulse monitoring switches on.
        /// </summary>
        long intervalTimeVale;
        /// <summary>
        /// Number of in-time pulse polls in a row needed before the read/write interval is lowered
        /// by 100 ms.
        /// </summary>
        const int CONTINUOUS_THRESHOLD = 3;
        /// <summary>
        /// Counts down the in-time polls still needed; any late poll sets it back to the threshold.
        /// </summary>
        int decrementCnt = CONTINUOUS_THRESHOLD;


        #region Properties and Attributes

        /// <summary>
        /// Signature of the serial port monitor callback that UpdateSerialPortMonitorDlg hands to
        /// the simulation manager.
        /// </summary>
        public delegate void UpdateSerialPortMonitor(SerialData serialData);

        #region VariableDeclaration

        /// <summary>
        /// Program the monitor lists belong to; UpdateProgramIDReference replaces it and asks for
        /// the read list to be rebuilt.
        /// </summary>
        protected int programID;
        ISymbolTable m_SymbolTable = null;
        protected DataTable references = null;

        EnumEditorMode m_EditorMode;
        /// <summary>
        /// Does all device access: MonitorManager for Monitor and monitor_offline, an FBD or LAD
        /// simulation manager for Simulation, and null for any other mode in the first constructor.
        /// Many members cast it to the concrete type their mode needs, so a call from the wrong
        /// mode throws on the cast.
        /// </summary>
        IMonitorSimulationHandler m_MonitorSimulationHandler = null;

        /// <summary>
        /// Editor items, each a rung element or function block with an operand index, that
        /// UpdateMonitorListElements refreshes from readMonitorList after every read pass.
        /// </summary>
        protected List<MonitorItem> m_lstMonitorList;
        UpdateView m_delUpdateView;
        /// <summary>
        /// Force state per operand string; UpdateForceIO rebuilds it from the device, the
        /// ForceOn/ForceOff/ForceRelease calls change single entries, and UpdateMonitorListElements
        /// reads it for output coils.
        /// </summary>
        Dictionary<string, ForceStatus> forceData = new Dictionary<string, ForceStatus>();

        /// <summary>
        /// Threads started by Execute: the simulated program loop (simulation only), the read/write
        /// loop and the pulse monitoring poll; the stop methods abort whichever are still alive.
        /// </summary>
        Thread m_monitorSimulationExecutionThread;
        Thread monitorSimulationReadThread;
        Thread pulseMonitorReadThread;

        /// <summary>
        /// One entry per distinct operand string and monitor type, holding separate program and
        /// dialog reference counts and the decoded value; guarded by lock(this).
        /// </summary>
        protected List<MonitorReadOperand> readMonitorList;
        /// <summary>
        /// Read groups, each a start operand plus the items decoded from one block read; guarded by
        /// section, which ReadMonitorData holds for a whole pass over the groups.
        /// </summary>
        List<IOperandToMonitor> operandsToReadList;
        /// <summary>
        /// First-in-first-out queue of validated writes, filled by WriteOperandNewValue and drained
        /// by WriteMonitorData on the read/write thread.
        /// </summary>
        List<MonitorOperand> writeMonitorList;
        /// <summary>
        /// Set when queued writes should go to the device; while it is set the read pass stops
        /// decoding, and the next loop turn writes the queue before reading and then clears it.
        /// </summary>
        bool m_bIsDataWrite;
        /// <summary>
        /// PLC control requests pushed by callers through RegisterItemsToWrite; WritePLCStatus pops
        /// them, so the request pushed last runs first.
        /// </summary>
        Stack<object> m_StackEnumPLCData;
        UpdatePLCStatusData m_delUpdatePLCStatusData;
        UpdateForceIODialog updateForceIOData;
        UpdatePIDMonitorDialog updatePIDMonitorDialog;

        /// <summary>
        /// Cleared while the read lists are being changed so ReadMonitorData skips or abandons its
        /// pass; set again once the change is done.
        /// </summary>
        protected bool useReadMonitorList;
        /// <summary>
        /// Stop request checked by every loop and thread here; the stop methods set it and the
        /// start methods clear it before any thread starts.
        /// </summary>
        protected bool stopSimulationMonitoring;
        /// <summary>
        /// Ten slots per dialog kind; AddDialogStatus hands out the first free slot and
        /// DeleteDialogStatus frees it again.
        /// </summary>
        bool[] directMonitorDialogStatus = new bool[10];
        bool[] directSetResetDialogStatus = new bool[10];
        bool[] batchMonitorDialogStatus = new bool[10];
        bool[] pointWriteDialogStatus = new bool[10];
        /// <summary>
        /// Lock for operandsToReadList, taken by JoinOperandToMonitor,
        /// RemoveMonitorOperandFromOperandsToReadList and the group loop of ReadMonitorData.
        /// </summary>
        object section = new object();

        /// <summary>
        /// Result of the last protect set or release run by WritePLCStatus; ReadMonitorData copies
        /// it into plcStatusData once and then sets it back to null.
        /// </summary>
        bool? protectState = null;
        /// <summary>
        /// Refreshed by ReadPLCStatusData at the start of each read pass and passed to the status
        /// callback.
        /// </summary>
        IPLCStatusData plcStatusData;
        /// <summary>
        /// When true, the next ReadMonitorData rebuilds the read list through BuildReadMonitorList
        /// before reading.
        /// </summary>
        bool screenRectangleChanged;
        /// <summary>
        /// Groups whose block read returned no bytes; replaced by an empty collection whenever a
        /// later group does return bytes.
        /// </summary>
        IUnReadOperands listOfUnreadOperands = new UnReadOperands();

        /// <summary>
        /// Controller model from the program editor; given to each new OperandToMonitor group and
        /// used by GetDataTypeTable.
        /// </summary>
        protected IPlc currentPLC = null;
        INetworkConnectionSettingData networkConnectionSettingData;
        /// <summary>
        /// Also published to GlobalObjects.IsForceSupported; passed to the status read and enables
        /// the force display in UpdateMonitorListElements.
        /// </summary>
        protected bool forceSupported = false;
        private const int delayBetweenRequestsForTouch = 10;
        /// <summary>
        /// Steps from the first to the last bit of a 16-bit word, used by ValidateRange to reach
        /// the end of a bit device's word.
        /// </summary>
        private const int wordSizeOffset = 15;
        IProtocol protocol;

        /// <summary>
        /// Shared instance holding the pulse monitoring switch, the poll interval, the last reply,
        /// the error callback and the parsed sampling data.
        /// </summary>
        PulseMonitorInfo pulseMonitorInfo = PulseMonitorInfo.Instance;

        protected IProgramEditor programEditor = null;

        /// <summary>
        /// Controller type from the last status read; Execute sets it to null and the pulse thread
        /// waits until a read pass fills it in.
        /// </summary>
        protected EnumPLCTypes? connectionPLCType = null;
        #endregion VariableDeclaration

        /// <summary>
        /// Creates empty lists and picks the handler from the editor mode; for Simulation
        /// GlobalFunctions.IsFBDProgram chooses between the FBD and LAD simulation managers.
        /// programEditor must not be null, since GetPlc is called on it at once.
        /// </summary>
        public MonitorSimulationMgr(EnumEditorMode operatingMode, int programID, IProgramEditor programEditor,
                                    ISymbolTable symbolTable, IProtocol protocol, bool forceSupported)
        {
            this.programID = programID;
            this.programEditor = programEditor;
            currentPLC = programEditor.GetPlc();
            this.m_SymbolTable = symbolTable;
            m_EditorMode = operatingMode;
            m_lstMonitorList = new List<MonitorItem>();

            readMonitorList = new List<MonitorReadOperand>();
            writeMonitorList = new List<MonitorOperand>();
            operandsToReadList = new List<IOperandToMonitor>();
            m_bIsDataWrite = false;
            m_StackEnumPLCData = new Stack<object>();
            useReadMonitorList = true;
            plcStatusData = new PLCStatusData();
            networkConnectionSettingData = new global::MonitorSimulationManager.NetworkConnectionSettingData();
            // Chained assignment stores the flag both globally and in this instance.
            GlobalObjects.IsForceSupported =
                this.forceSupported = forceSupported;
            this.protocol = protocol;
            switch (m_EditorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.monitor_offline:
                    m_MonitorSimulationHandler = new MonitorManager(protocol);
                    break;
                case EnumEditorMode.Simulation:
                    if (GlobalFunctions.IsFBDProgram())
                        m_MonitorSimulationHandler = new global::MonitorSimulationManager.Simulation.FBDSimulationManager(programEditor, programID);
                    else
                        m_MonitorSimulationHandler = new global::MonitorSimulationManager.Simulation.LADSimulationManager(programEditor, programID);
                    break;
            }
        }

        /// <summary>
        /// Sets only the handler; lists, editor mode, PLC and status objects keep their default
        /// values, so the list, thread and status members need the other constructor.
        /// </summary>
        public MonitorSimulationMgr(IProtocol protocol)
        {
            m_MonitorSimulationHandler = new MonitorManager(protocol);
        }
        #endregion Properties and Attributes

        #region Monitor and Simulation

        /// <summary>
        /// In Simulation the program is downloaded to the simulator first, and a failed download
        /// returns false before any thread starts; modes other than the two monitor modes and
        /// Simulation return false.
        /// </summary>
        public bool StartMonitorSimulation()
        {
            bool success = true;
            switch (m_EditorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.monitor_offline:
                    success = StartMonitoring();
                    break;
                case EnumEditorMode.Simulation:
                    if (!DownloadProgram())
                        return false;
                    success = StartSimulation();
                    break;
                default:
                    return false;
            }
            return success;
        }

        /// <summary>
        /// Clears the stop flag before the threads start, since every thread loop ends at once
        /// while it is set; the read list is built before the first pass can run.
        /// </summary>
        private bool StartMonitoring()
        {
            stopSimulationMonitoring = false;
            BuildReadMonitorList();
            Execute();
            return true;
        }

        /// <summary>
        /// Same order as monitoring, plus UpdateSimulationSupportedFlagAll before the threads and
        /// the web page editor listener after them; HasSimulationBeenRunForFirstTime is set once
        /// all of this has been started.
        /// </summary>
        private bool StartSimulation()
        {
            stopSimulationMonitoring = false;
            BuildReadMonitorList();
            UpdateSimulationSupportedFlagAll();
            Execute();
            StartWebPageEditorListener();
            GlobalFunctions.HasSimulationBeenRunForFirstTime = true;
            return true;
        }

        /// <summary>
        /// Returns the process to normal priority, which Execute raised to High, then stops the
        /// threads of the current mode; other modes return false.
        /// </summary>
        public bool StopMonitorSimulation()
        {
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Normal;
            switch (m_EditorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.monitor_offline:
                    StopMonitoring();
                    break;
                case EnumEditorMode.Simulation:
                    StopSimulation();
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the stop flag first so the loops can end on their own, then aborts any thread still
        /// alive and clears the global running flag; exceptions are rethrown to the caller.
        /// </summary>
        private bool StopMonitoring()
        {
            try
            {
                stopSimulationMonitoring = true;

                if (monitorSimulationReadThread != null && monitorSimulationReadThread.IsAlive)
                {
                    monitorSimulationReadThread.Abort();
                }
                if (m_monitorSimulationExecutionThread != null && m_monitorSimulationExecutionThread.IsAlive)
                {
                    m_monitorSimulationExecutionThread.Abort();
                }
                if (pulseMonitorReadThread != null && pulseMonitorReadThread.IsAlive)
                {
                    pulseMonitorReadThread.Abort();
                }
                GlobalFunctions.IsSimulationRunning = false;
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Also stops the web page editor listener, whose blocked accept then throws and ends its
        /// thread, and switches the simulation manager to manual mode; the cast needs a
        /// SimulationManager handler.
        /// </summary>
        private bool StopSimulation()
        {
            stopSimulationMonitoring = true;

            if (monitorSimulationReadThread != null && monitorSimulationReadThread.IsAlive)
            {
                monitorSimulationReadThread.Abort();
            }
            if (m_monitorSimulationExecutionThread != null && m_monitorSimulationExecutionThread.IsAlive)
            {
                m_monitorSimulationExecutionThread.Abort();
            }
            if (pulseMonitorReadThread != null && pulseMonitorReadThread.IsAlive)
            {
                pulseMonitorReadThread.Abort();
            }
            webPageEditorListener?.Stop();

            ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).ToManualMode();
            return true;
        }

        /// <summary>
        /// Empty here; ReadMonitorData and both start paths call it, so an override decides which
        /// operands are read.
        /// </summary>
        public virtual void BuildReadMonitorList()
        {
        }

        public virtual void UpdateSimulationSupportedFlag()
        {
        }

        /// <summary>
        /// Empty here; StartSimulation calls it before the threads start.
        /// </summary>
        public virtual void UpdateSimulationSupportedFlagAll()
        {
        }

        /// <summary>
        /// This method is used to join similar operands.
        /// E.g., if you have two operands say x0,x1,then while reading the operand current value
        /// from the plc we would read 8 bits (bit0-bit7) and override the remaining 6 bits with 0.
        /// Now when you read x1, all the 8 bits would be overridden with the x1 value. To avoid this
        /// unnecessary overriding it is better to join two similar operands similar to x0,x1.
        /// </summary>
        /// <param name="monitorOperand"></param>
        private void JoinOperandToMonitor(IMonitorOperand monitorOperand)
        {
            bool found = false;
            // A long monitor type covers two operands, any other type one.
            int noOfOperands = IsLongMonitorType(monitorOperand.MonitorType) ? 2 : 1;
            ItemToUpdate itemToUpdate = new ItemToUpdate(monitorOperand, noOfOperands);
            // A bit device shown as a word type spans 16 bits per word, so a word view covers 16
            // operands and a double word view 32.
            if (monitorOperand.IsBitTypeOperand() && (monitorOperand.MonitorType != MonitorDataType.M_DATA_TYPE_BIT))
            {
                itemToUpdate.NumberOfOperands = noOfOperands * 16;
            }
            // The search and any change happen under section because the read loop walks the same
            // list.
            lock (section)
            {
                // Indirection operands never join an existing group and always get one of their
                // own.
                if (monitorOperand.OperandType != EnumOperandTypes.IndirectionDevice)
                {
                    string currentOperand = itemToUpdate.Operand.OperandString;
                    // Last operand the item covers, counted by IncrementOperand in the device's
                    // own numbering; with one operand it is the start itself.
                    string opertandToCompare = GlobalFunctions.IncrementOperand(currentOperand, (uint)itemToUpdate.NumberOfOperands - 1);

                    if (operandsToReadList != null && operandsToReadList.Count != 0)
                    {
                        int operandReadBuffercountToCompare = operandsToReadList.Count;
                        for (int i = 0; i < operandReadBuffercountToCompare; i++)
                        {
                            IOperandToMonitor readToMonitor = operandsToReadList[i];
                            // A group is tried only when the item's first and last operands have
                            // the group's device type, so an item never reaches into another
                            // device range.
                            if (GlobalFunctions.GetOperandTypeFromAllocationNumber(readToMonitor.Operand.OperandString) == GlobalFunctions.GetOperandTypeFromAllocationNumber(currentOperand) &&
                            GlobalFunctions.GetOperandTypeFromAllocationNumber(readToMonitor.Operand.OperandString) == GlobalFunctions.GetOperandTypeFromAllocationNumber(opertandToCompare))
                            {
                                // Add decides whether the item fits this group; once it does, the
                                // grown group may now reach a later group, so the first later
                                // group the grown group also accepts is merged in and removed from
                                // the list.
                                if (readToMonitor.Add(itemToUpdate))
                                {
                                    found = true;
                                    // The scan for a group to merge starts just after the group
                                    // that took the item.
                                    i++;
                                    for (int j = i; j < operandReadBuffercountToCompare; j++)
                                    {
                                        IOperandToMonitor iOperandToRead = operandsToReadList[j];
                                        if (readToMonitor.Add(iOperandToRead))
                                        {
                                            operandsToReadList.RemoveAt(j);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                if (!found)
                {
                    // No group took the item, so it starts a new group of its own.
                    operandsToReadList.Add(new OperandToMonitor(itemToUpdate, currentPLC, m_EditorMode));
                }
            }
        }

        /// <summary>
        /// Registers one use of an operand; an existing entry of the same string and monitor type
        /// only gets its program or dialog count raised. A new operand enters with a count of one
        /// and is joined into the read groups, but one for which GetNumberOfBitsToRead gives 0 is
        /// not added at all. Null is ignored.
        /// </summary>
        protected void AddToReadMonitorList(IMonitorOperand monitorOperand, bool isInLadderProgram)
        {
            if (monitorOperand == null)
                return;

            // readMonitorList is guarded by this object; the read groups are guarded separately by
            // section inside JoinOperandToMonitor.
            lock (this)
            {
                bool found = false;
                int len = readMonitorList.Count;
                for (int i = 0; i < len; i++)
                {
                    if (monitorOperand.OperandString.Equals(readMonitorList[i].MonitorOperandToRead.OperandString) &&
                        monitorOperand.MonitorType == readMonitorList[i].MonitorOperandToRead.MonitorType)
                    {
                        found = true;
                        if (isInLadderProgram)
                        {
                            readMonitorList[i].ProgramReferenceCount++;
                        }
                        else
                        {
                            readMonitorList[i].DialogReferenceCount++;
                        }
                        break;
                    }
                }
                if (!found)
                {
                    // Cleared before the lists change so a running read pass stops instead of
                    // using groups that are half built.
                    useReadMonitorList = false;
                    int bitsToRead = GetNumberOfBitsToRead(monitorOperand);
                    if (bitsToRead > 0)
                    {
                        MonitorReadOperand monitorOperandRead = new MonitorReadOperand((MonitorOperand)monitorOperand);
                        monitorOperandRead.BitsToRead = bitsToRead;
                        if (isInLadderProgram)
                        {
                            monitorOperandRead.ProgramReferenceCount++;
                        }
                        else
                        {
                            monitorOperandRead.DialogReferenceCount++;
                        }
                        readMonitorList.Add(monitorOperandRead);
                        JoinOperandToMonitor(monitorOperand);
                    }
                }
                // Set back whether or not the operand was new.
                useReadMonitorList = true;
            }
        }

        /// <summary>
        /// Registers each operand in turn; readList must not be null.
        /// </summary>
        public void AddToReadMonitorList(List<IMonitorOperand> readList, bool isInLadderProgram)
        {
            int len = readList.Count;
            for (int i = 0; i < len; i++)
            {
                AddToReadMonitorList(readList[i], isInLadderProgram);
            }
            useReadMonitorList = true;
        }

        /// <summary>
        /// Regroups the items left in a split group: the first item starts a group and each
        /// following item joins the current group if Add accepts it, else starts the next group.
        /// The first item is removed from the passed list, and null or empty input gives null.
        /// Example: items D0, D1, D5 give [D0, D1] and [D5] when the first group refuses D5.
        /// </summary>
        private List<IOperandToMonitor> GetNByteOperandToMonitor(List<IItemToUpdate> itemsToUpdate)
        {
            if (itemsToUpdate == null || itemsToUpdate.Count == 0)
            {
                return null;
            }
            List<IOperandToMonitor> retList = new List<IOperandToMonitor>();
            OperandToMonitor operandToMonitor = new OperandToMonitor(itemsToUpdate[0], currentPLC, m_EditorMode);
            retList.Add(operandToMonitor);
            itemsToUpdate.RemoveAt(0);
            int cnt = itemsToUpdate.Count;
            for (int i = 0; i < cnt; i++)
            {
                IItemToUpdate element = itemsToUpdate[i];
                if (!operandToMonitor.Add(element))
                {
                    operandToMonitor = new OperandToMonitor(itemsToUpdate[i], currentPLC, m_EditorMode);
                    retList.Add(operandToMonitor);
                }
            }
            return retList;
        }

        /// <summary>
        /// Removes the first item matching the operand string and monitor type from its group. If
        /// items remain, the group is replaced in place by the groups GetNByteOperandToMonitor
        /// builds from them; a group left empty is dropped. Only the first match is removed.
        /// </summary>
        private void RemoveMonitorOperandFromOperandsToReadList(IMonitorOperand monitorOperand)
        {
            lock (section)
            {
                if (monitorOperand == null)
                {
                    return;
                }
                int len = operandsToReadList.Count;
                for (int i = 0; i < len; i++)
                {
                    IOperandToMonitor operandToMonitor = operandsToReadList[i];
                    List<IItemToUpdate> itemsToUpdate = operandToMonitor.ItemsToUpdate;
                    int itemLen = itemsToUpdate.Count;
                    for (int j = 0; j < itemLen; j++)
                    {
                        if (itemsToUpdate[j].Operand.OperandString.Equals(monitorOperand.OperandString) &&
                            itemsToUpdate[j].Operand.MonitorType == monitorOperand.MonitorType)
                        {
                            itemsToUpdate.RemoveAt(j);
                            if (itemsToUpdate.Count > 0)
                            {
                                List<IOperandToMonitor> newOperandsList;
                                newOperandsList = GetNByteOperandToMonitor(itemsToUpdate);
                                operandsToReadList.RemoveAt(i);
                                if (newOperandsList != null)
                                {
                                    for (int k = 0; k < newOperandsList.Count; k++)
                                    {
                                        // Inserted at i + k so the new groups take the old group's
                                        // place in the same order.
                                        operandsToReadList.Insert(i + k, newOperandsList[k]);
                                    }
                                }
                            }
                            else
                            {
                                operandsToReadList.RemoveAt(i);
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops one program or dialog use of the operand; the entry and its read item go only when
        /// both counts reach zero. An operand that is not in the list is ignored.
        /// </summary>
        private void RemoveFromReadMonitorList(IMonitorOperand monitorOperand, bool isInLadderProgram)
        {
            if (monitorOperand == null)
                return;

            lock (this)
            {
                int len = readMonitorList.Count;
                for (int i = 0; i < len; i++)
                {
                    if (monitorOperand.OperandString.Equals(readMonitorList[i].MonitorOperandToRead.OperandString) &&
                        monitorOperand.MonitorType == readMonitorList[i].MonitorOperandToRead.MonitorType)
                    {
                        useReadMonitorList = false;
                        if (isInLadderProgram)
                        {
                            readMonitorList[i].ProgramReferenceCount--;
                        }
                        else
                        {
                            readMonitorList[i].DialogReferenceCount--;
                        }
                        //Remove the operand from both the readMonitorList and operandsToReadList if its reference count becomes zero.
                        if (readMonitorList[i].DialogReferenceCount == 0 && readMonitorList[i].ProgramReferenceCount == 0)
                        {
                            // The read item is removed first, under section, while the entry is
                            // still found by index.
                            RemoveMonitorOperandFromOperandsToReadList(monitorOperand);
                            readMonitorList.RemoveAt(i);
                        }
                        useReadMonitorList = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// removeList must not be null.
        /// </summary>
        public void RemoveFromReadMonitorList(List<IMonitorOperand> removeList, bool isInLadderProgram)
        {
            int len = removeList.Count;
            for (int i = 0; i < len; i++)
            {
                RemoveFromReadMonitorList(removeList[i], isInLadderProgram);
            }
        }

        /// <summary>
        /// Removes every program reference from the read list, leaving entries that dialogs still
        /// use with only their dialog counts.
        /// </summary>
        protected void ClearProgramReferencedMonitorOperands()
        {
            int previousReadMonitorListCount = readMonitorList.Count;
            MonitorReadOperand monitorReadOperand = null;
            int currentIndex = 0;
            // Looks at the entry at currentIndex, because removal shifts the list. An entry that
            // stays in the list because dialogs still hold it is stepped over. The loop is limited
            // to the original count.
            for (int iPreviousCounter = 0; readMonitorList.Count > currentIndex && iPreviousCounter < previousReadMonitorListCount; iPreviousCounter++)
            {
                monitorReadOperand = readMonitorList[currentIndex];
                int referenceCount = monitorReadOperand.ProgramReferenceCount;
                // Each call takes away one program reference; once both counts are zero the entry
                // leaves the list and the next entry shifts into its index.
                for (int j = 0; j < referenceCount; j++)
                {
                    if (monitorReadOperand.ProgramReferenceCount > 0)
                    {
                        RemoveFromReadMonitorList(monitorReadOperand.MonitorOperandToRead, true);
                    }
                }
                // If the same entry still sits at this index because dialogs hold it, the scan
                // moves past it; if it was removed, the entry now at this index is looked at next.
                if (currentIndex < readMonitorList.Count && ReferenceEquals(readMonitorList[currentIndex], monitorReadOperand))
                {
                    currentIndex++;
                }
            }
        }

        /// <summary>
        /// Returns the last decoded value of each requested operand, matched by monitor type and
        /// string, and copies its read status back to the caller's operand. -1 marks a null or
        /// unregistered operand; since the values are widened from uint, -1 never equals a real
        /// value.
        /// </summary>
        public long[] ReadOperandCurrentValue(IMonitorOperand[] arrOperand)
        {
            long[] retValue = new long[arrOperand.Length];
            for (int index = 0; index < arrOperand.Length; index++)
            {
                IMonitorOperand opToBeRead = arrOperand[index];
                retValue[index] = -1;
                if (opToBeRead != null)
                {
                    int len = readMonitorList.Count;
                    for (int k = 0; k < len; k++)
                    {
                        MonitorOperand listOperand = readMonitorList[k].MonitorOperandToRead;
                        if (listOperand.MonitorType == opToBeRead.MonitorType &&
                            listOperand.OperandString.Equals(opToBeRead.OperandString))
                        {
                            retValue[index] = listOperand.OperandCurrentValue;
                            opToBeRead.IsReadSucceeded = listOperand.IsReadSucceeded;
                            break;
                        }
                    }
                }
            }
            return retValue;
        }
        #endregion

        #region Monitor Simulation Update

        //Retrieves Allocation Number - tag to allocation
        public MonitorOperand GetOperandToMonitor(string a_sTagName)
        {
            // The tag is first tried as an allocation number and, if that fails, looked up in the
            // symbol table; in both cases the result must be valid in the current PLC's range,
            // else null is returned. A null or empty tag gives null.
            if (a_sTagName == null || a_sTagName.Length == 0)
                return null;

            string allocationNumber = a_sTagName;

            TagValidator validator = TagValidator.Instance;
            if (validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber) == 1)
            {
                // The first path classifies the base operand given by GetBaseOperand, the symbol
                // path classifies the allocation number as it is.
                EnumOperandTypes operandType = GlobalFunctions.GetTimerCounterType(GlobalFunctions.GetBaseOperand(allocationNumber));
                if (operandType == EnumOperandTypes.TimerCurrent)
                {
                    // Current-value and preset forms are mapped back to the base timer or counter
                    // device. The first two characters of the allocation are dropped and the device
                    // prefix is put in front: lower case for the current value, upper case for the
                    // preset (or a double word's current value).
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToLowerInvariant() + allocationNumber.Substring(2));
                }
                if (operandType == EnumOperandTypes.CounterCurrent)
                {
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToLowerInvariant() + allocationNumber.Substring(2));
                }
                if (operandType == EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_TIMER_CURRENT_VALUE || operandType == EnumOperandTypes.TimerPreset)
                {
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToUpperInvariant() + allocationNumber.Substring(2));
                }
                if (operandType == EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_COUNTER_CURRENT_VALUE || operandType == EnumOperandTypes.CounterPreset)
                {
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToUpperInvariant() + allocationNumber.Substring(2));
                }
                // A plain timer or counter typed with a lower-case first letter keeps lower case,
                // the form used above for current values.
                if ((operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter) &&
                    Char.IsLower(a_sTagName[0]))
                {
                    return new MonitorOperand(allocationNumber.ToLowerInvariant());
                }
                return new MonitorOperand(allocationNumber);
            }
            // An empty allocation number from the symbol table ends the lookup with null.
            allocationNumber = m_SymbolTable.GetAllocationNumber(a_sTagName);
            if (allocationNumber.Length == 0)
            {
                return null;
            }

            // Same mapping as above, except that a plain timer or counter keeps the case the
            // symbol table returned.
            if (validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber) == 1)
            {
                EnumOperandTypes operandType = GlobalFunctions.GetTimerCounterType(allocationNumber);
                switch (operandType)
                {
                    case EnumOperandTypes.TimerCurrent:
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToLowerInvariant() + allocationNumber.Substring(2));
                    case EnumOperandTypes.CounterCurrent:
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToLowerInvariant() + allocationNumber.Substring(2));
                    case EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_TIMER_CURRENT_VALUE:
                    case EnumOperandTypes.TimerPreset:
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToUpperInvariant() + allocationNumber.Substring(2));
                    case EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_COUNTER_CURRENT_VALUE:
                    case EnumOperandTypes.CounterPreset:
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToUpperInvariant() + allocationNumber.Substring(2));
                    default:
                        return new MonitorOperand(allocationNumber);
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup, then sets the monitor type on the result; a null result stays null.
        /// </summary>
        public MonitorOperand GetOperandToMonitor(string tagName, int monitorType)
        {
            MonitorOperand operand = GetOperandToMonitor(tagName);
            if (operand != null)
                operand.MonitorType = monitorType;
            return operand;
        }

        /// <summary>
        /// Decodes a group of timer or counter items from one handler read. The returned list holds
        /// three values per allocation from the group start: timer current value at +0, counter
        /// current value at +1 and the status word at +2, so an item n allocations past the start
        /// uses index 3n. Every item's read status follows whether data came back; the loop ends
        /// early on a stop or pending write and the method returns whether any value changed.
        /// </summary>
        private bool UpdateTimerCounterValues(IOperandToMonitor operandToMonitor, IMonitorOperand operand,
                                                                List<IItemToUpdate> itemsToUpdate, int monitorType)
        {
            bool multiple32BitItemValuesChange = false;
            List<uint> currentValues = new List<uint>();
            // The handler is asked for one timer or counter per allocation from the group's start
            // to its last item (two for a 32-bit item). NumberOfBytes counts T and C as bit
            // operands, so half of it fell short of a wide group (the Batch Monitor's grid).
            int noOfWords = 1;
            foreach (IItemToUpdate item in itemsToUpdate)
            {
                // Example: a group at T10 with word items T10 and T12 asks for 3; if T12 has a
                // long monitor type it asks for 4.
                noOfWords = Math.Max(noOfWords, item.Operand.AllocationNumber - operand.AllocationNumber + (IsLongMonitorType(item.Operand.MonitorType) ? 2 : 1));
            }
            currentValues = m_MonitorSimulationHandler.ReadTimerCounterValues((MonitorOperand)operand, noOfWords);

            foreach (ItemToUpdate operandItem in itemsToUpdate)
            {
                operandItem.Operand.IsReadSucceeded = (currentValues != null);
            }

            if (currentValues == null)
            {
                return false;
            }

            int length = itemsToUpdate.Count;
            int operandAllocNumber = operand.AllocationNumber;
            int index = 0;
            for (int i = 0; i < length; i++)
            {
                if (this.stopSimulationMonitoring || m_bIsDataWrite)
                {
                    return multiple32BitItemValuesChange;
                }
                IMonitorOperand opToUpdate = itemsToUpdate[i].Operand;
                // Example: group start T10 and item T12 give index 6, so the timer current value
                // is currentValues[6] and the status word currentValues[8].
                index = (opToUpdate.AllocationNumber - operandAllocNumber) * 3; // itemsToUpdate are sorted so incrementing index is not required
                uint oldValue = opToUpdate.OperandCurrentValue;
                switch (opToUpdate.MonitorType)
                {
                    case 4:
                    case 23:
                    case 24:// T-timer current value
                        uint timerCurrent = currentValues[index];
                        opToUpdate.OperandCurrentValue = timerCurrent;
                        break;
                    case 5:
                    case 27:
                    case 28://C-counter current value
                        uint counterCurrent = currentValues[index + 1];
                        opToUpdate.OperandCurrentValue = counterCurrent;
                        break;
                    case 1:
                    case 6:
                    case 35: //bit state of T or C
                        bool physicalDevice = ((m_EditorMode == EnumEditorMode.Monitor) || (m_EditorMode == EnumEditorMode.monitor_offline));
                        // A physical controller reports the T/C bit in bit 0 of the status word.
                        // The simulator keeps the T/C bits sixteen to a word, so the bit of T or C n
                        // is bit n % 16 of the word it reports; the mask depends on the editor mode.
                        uint updateValue = physicalDevice ? (currentValues[index + 2] & 0x0001) : ((currentValues[index + 2] >> (opToUpdate.AllocationNumber % 16)) & 1);
                        opToUpdate.OperandCurrentValue = updateValue;
                        break;
                    case 21:
                    case 25:
                    case 26:
                        // Long types 21, 25 and 26 take the low word from this allocation's first
                        // slot and the high word from the next allocation's first slot, three
                        // entries on.
                        opToUpdate.OperandCurrentValue = currentValues[index] | (currentValues[index + 3] << 16);
                        break;
                    case 22:
                    case 29:
                    case 30:
                        // Types 22, 29 and 30 do the same with the second slot of each triple,
                        // index + 1 and index + 4.
                        opToUpdate.OperandCurrentValue = currentValues[index + 1] | (currentValues[index + 4] << 16);
                        break;
                }
                // Once one change is found the comparison stops, but the remaining items are still
                // decoded.
                if (multiple32BitItemValuesChange == false)
                {
                    multiple32BitItemValuesChange = (opToUpdate.OperandCurrentValue != oldValue);
                }
            }
            return multiple32BitItemValuesChange;
        }

        /// <summary>
        /// Reads each item of an indirection bit group one bit at a time; a failed read marks that
        /// item and keeps its old value while the others go on. Returns whether any bit changed.
        /// </summary>
        private bool UpdateMonitorOperandValueForIndirectionBit(IOperandToMonitor operandToMonitor)
        {
            //Bit Operands(only for indirection device)

            bool isBitChanged = false;

            for (int i = 0; i < operandToMonitor.ItemsToUpdate.Count; i++)
            {
                IMonitorOperand opToUpdate = operandToMonitor.ItemsToUpdate[i].Operand;
                bool isCurrentOn = false;

                bool status = m_MonitorSimulationHandler.ReadOneBitOperand((MonitorOperand)opToUpdate, ref isCurrentOn);
                if (!status)
                {
                    opToUpdate.IsReadSucceeded = false;
                    continue;
                }
                opToUpdate.IsReadSucceeded = true;

                uint isBitStatus = (uint)(isCurrentOn ? 1 : 0);
                if (opToUpdate.OperandCurrentValue != isBitStatus)
                {
                    opToUpdate.OperandCurrentValue = isBitStatus;
                    isBitChanged = true;
                }
            }
            return isBitChanged;
        }

        /// <summary>
        /// Decodes one item from the group's byte block starting at bitOffset. For an indirection
        /// item the allocation comes from the split base operand and, unless it is a bit, the type
        /// comes from the block length: 4 bytes as a double word, anything else as a word. For a
        /// packed bit device (isBit) the value is shifted right by the item's bit position in its
        /// byte, its distance from the start allocation modulo 8.
        /// </summary>
        private void UpdateMonitorOperandValue(IMonitorOperand monitorOperand, bool isBit, bool isInOctalFormat, int bitOffset,
                                                                    int startAllocationNumber, Byte[] currentValues)
        {
            int allocNumber = monitorOperand.AllocationNumber;
            int type;
            if (monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice)
            {
                string indirectionDevice;
                string operand;
                GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(monitorOperand.OperandString, out operand, out indirectionDevice);
                allocNumber = (new MonitorOperand(operand)).AllocationNumber;
                if (isBit)
                {
                    type = monitorOperand.MonitorType;
                }
                else
                {
                    if (currentValues.Length == 4)
                        type = MonitorDataType.M_DATA_TYPE_LD_BIN;
                    else
                        type = MonitorDataType.M_DATA_TYPE_WORD_BIN;
                }
            }
            else
            {
                type = monitorOperand.MonitorType;
            }
            int offsetPos = bitOffset;

            switch (type)
            {
                case MonitorDataType.M_DATA_TYPE_BIT:
                    UInt32 bitVal = 0;
                    if ((monitorOperand.OperandType == EnumOperandTypes.OPERAND_TYPE_WORD_DATA) ||
                        (monitorOperand.OperandType == EnumOperandTypes.OPERAND_TYPE_BIT_DATA))
                    {
                        // Bit and word data devices keep their whole 16-bit word here; the bit
                        // itself is picked later using BitNumber.
                        bitVal = BitConverter.ToUInt16(currentValues, offsetPos);
                    }
                    else
                    {
                        bitVal = currentValues[offsetPos];
                        if (isBit)
                        {
                            int shiftCnt;
                            if (isInOctalFormat)
                            {
                                shiftCnt = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)allocNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)(startAllocationNumber))) % 8;
                            }
                            else
                            {
                                // Example: start 100 and item 113 give a shift of 5, and with the
                                // byte offset 1 from the caller the item's bit lands in bit 0.
                                shiftCnt = (allocNumber - startAllocationNumber) % 8;
                            }
                            if (shiftCnt > 0)
                            {
                                bitVal = (UInt16)(bitVal >> shiftCnt);
                            }
                        }
                    }
                    monitorOperand.OperandCurrentValue = bitVal;
                    break;
                case MonitorDataType.M_DATA_TYPE_WORD_BIN:
                case 14:
                case 15:
                case 18:
                case 31:
                case 32:
                    // This one internal relay allocation is taken as a single byte, matching the
                    // byte-sized write WriteOperandNewValue allows for it.
                    if (monitorOperand.OperandType == EnumOperandTypes.InternalRelay && allocNumber == 21240)
                        bitVal = currentValues[offsetPos];
                    else
                        bitVal = BitConverter.ToUInt16(currentValues, offsetPos);
                    if (isBit)
                    {
                        int shiftCnt;
                        if (isInOctalFormat)
                        {
                            shiftCnt = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)allocNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)(startAllocationNumber))) % 8;
                        }
                        else
                        {
                            shiftCnt = (allocNumber - startAllocationNumber) % 8;
                        }
                        // A word view of a bit device that does not start on a byte boundary spans
                        // three bytes: the first 16 bits are shifted right and the low bits of the
                        // third byte fill the top. Example with shift 3: bits 3 to 15 of the first
                        // word become bits 0 to 12, and bits 0 to 2 of the third byte become bits
                        // 13 to 15.
                        if (shiftCnt > 0)
                        {
                            Byte[] currentValues1 = new Byte[4];
                            // Near the end of the block fewer than three bytes remain; the missing
                            // bytes stay zero.
                            int length = ((offsetPos + 3) > currentValues.Length) ? (currentValues.Length - offsetPos) : 3;
                            Array.Copy(currentValues, offsetPos, currentValues1, 0, length);

                            UInt16 bitVal1 = BitConverter.ToUInt16(currentValues1, 0);
                            UInt16 bitVal2 = BitConverter.ToUInt16(currentValues1, 2);

                            int temp = bitVal1 >> shiftCnt;
                            bitVal2 <<= (16 - shiftCnt);
                            bitVal = ((UInt16)(temp | bitVal2));
                        }
                    }
                    monitorOperand.OperandCurrentValue = bitVal;
                    break;
                case MonitorDataType.M_DATA_TYPE_LD_BIN:
                case 16:
                case 17:
                case 19:
                case 20:
                case 33:
                    bitVal = BitConverter.ToUInt32(currentValues, offsetPos);
                    // A word device keeps a double word's upper word first (D0 of D0-D1) when the
                    // controller is set so, as the writes put it there.
                    if (!isBit && GlobalFunctions.IsEndianUpperWord)
                    {
                        // Example: 0x00010002 becomes 0x00020001.
                        bitVal = (bitVal << 16) | (bitVal >> 16);
                    }
                    if (isBit)
                    {
                        int shiftCnt;
                        if (isInOctalFormat)
                        {
                            shiftCnt = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)allocNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)(startAllocationNumber))) % 8;
                        }
                        else
                        {
                            shiftCnt = (allocNumber - startAllocationNumber) % 8;
                        }
                        // Same spanning for a double word: five bytes are copied, the first four
                        // are shifted right and the fifth fills the top shiftCnt bits.
                        if (shiftCnt > 0)
                        {
                            Byte[] currentValues1 = new Byte[8];
                            int length = ((offsetPos + 5) > currentValues.Length) ? (currentValues.Length - offsetPos) : 5;
                            Array.Copy(currentValues, offsetPos, currentValues1, 0, length);

                            UInt32 bitVal1 = BitConverter.ToUInt32(currentValues1, 0);
                            UInt32 bitVal2 = BitConverter.ToUInt32(currentValues1, 4);

                            UInt32 temp = bitVal1 >> shiftCnt;
                            bitVal2 <<= (32 - shiftCnt);
                            bitVal = temp | bitVal2;
                        }
                    }
                    monitorOperand.OperandCurrentValue = bitVal;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads one group and decodes every item, returning whether any value changed. Step
        /// operands are skipped, timer and counter groups (direct or through indirection) go to
        /// UpdateTimerCounterValues and indirection bit groups to the bit-by-bit reader; every
        /// other group is one ReadNByteData of NumberOfBytes bytes from the start operand.
        /// </summary>
        private bool UpdateOperandsToReadList(IOperandToMonitor operandToMonitor)
        {
            if (GlobalFunctions.GetOperandType(operandToMonitor.Operand.OperandString) == EnumOperandTypes.OPERAND_TYPE_STEP)
                return false;

            bool isValueUpdated = false;
            List<byte> arrByte = new List<byte>();

            IMonitorOperand monitorOperand = operandToMonitor.Operand;

            int allocationNumber = monitorOperand.AllocationNumber;
            EnumOperandTypes operandType = monitorOperand.OperandType;
            int monitorType = monitorOperand.MonitorType;
            List<IItemToUpdate> itemsToUpdate = operandToMonitor.ItemsToUpdate;
            MonitorOperand operandToRead = null;

            // For indirection the base operand decides the device kind and the byte layout used
            // below.
            if (monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice)
            {
                string strAllocationNumber;
                string indirectionAllocationNumber;
                GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(monitorOperand.OperandString, out strAllocationNumber, out indirectionAllocationNumber);
                operandToRead = new MonitorOperand(strAllocationNumber);
            }

            if (operandType == EnumOperandTypes.Timer ||
                operandType == EnumOperandTypes.Counter ||
                (monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice &&
                        (operandToRead.OperandType == EnumOperandTypes.Timer ||
                         operandToRead.OperandType == EnumOperandTypes.Counter)
                )
              )
            {
                //process single timer/counter operand separately. Since this is not TC instructions specific.	
                return UpdateTimerCounterValues(operandToMonitor, monitorOperand, itemsToUpdate, monitorType);
            }
            else if (monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice &&
                itemsToUpdate[0].Operand.MonitorType == MonitorDataType.M_DATA_TYPE_BIT)
            {
                return UpdateMonitorOperandValueForIndirectionBit(operandToMonitor);
            }

            // The read status is stored on the group's start operand; a failed indirection read
            // ends here, other failures go on to the empty-data check.
            if (!(monitorOperand.IsReadSucceeded = m_MonitorSimulationHandler.ReadNByteData((MonitorOperand)
                                                                          (monitorOperand), operandToMonitor.NumberOfBytes, arrByte)))
            {
                if (monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice)
                {
                    return false;
                }
            }
            //Operands that were not read
            if ((operandToMonitor.NumberOfBytes != 0) && (arrByte.Count == 0))
            {
                listOfUnreadOperands.Add(operandToMonitor);
                return false;
            }
            else
            {
                // Any group that returns bytes resets the unread collection, so it holds only
                // failures that came after the last good group.
                listOfUnreadOperands = new UnReadOperands();
            }

            if (arrByte.Count == 0)
            {
                return isValueUpdated;
            }

            Byte[] currentValues = arrByte.ToArray();
            // Bit devices other than bit and word data are packed eight to a byte, so their byte
            // offset is the bit distance divided by 8.
            bool fourBitForBitTypeOperand = monitorOperand.IsBitTypeOperand() && (monitorOperand.OperandType != EnumOperandTypes.OPERAND_TYPE_BIT_DATA &&
                                                                                  monitorOperand.OperandType != EnumOperandTypes.OPERAND_TYPE_WORD_DATA);
            bool isInTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(monitorOperand.OperandType);

            int itemsToRead = operandToMonitor.ItemsToUpdate.Count;
            if (monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice)
            {
                fourBitForBitTypeOperand = operandToRead.IsBitTypeOperand();
                isInTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(operandToRead.OperandType);
                allocationNumber = operandToRead.AllocationNumber;
            }
            int bitOffset = 0;
            for (int i = 0; i < itemsToRead; i++)
            {
                if (stopSimulationMonitoring || m_bIsDataWrite)
                {
                    return isValueUpdated;
                }
                IMonitorOperand ioperand = itemsToUpdate[i].Operand;
                int operandAllocNumber = ioperand.AllocationNumber;
                if (ioperand.OperandType == EnumOperandTypes.IndirectionDevice)
                {
                    string strOperand;
                    string strIndirectionDevice;
                    GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(monitorOperand.OperandString, out strOperand, out strIndirectionDevice);
                    operandAllocNumber = (new MonitorOperand(strOperand)).AllocationNumber;
                }
                uint oldValue = ioperand.OperandCurrentValue;

                // Byte offset of the item in the block, one branch per layout. Example for a word
                // device: group D100 and item D103 give offset 6; a double word data device uses 4
                // bytes per step.
                if (operandType == EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_DATA)
                {
                    bitOffset = (operandAllocNumber - allocationNumber) * 4;
                }
                else if (fourBitForBitTypeOperand && isInTalviniaOctalFormat)
                {
                    // Example: converted start 0 and converted item 21 give byte 2; the bit inside
                    // that byte is found later from the remainder.
                    bitOffset = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)operandAllocNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)allocationNumber)) / 8;
                }
                else if (isInTalviniaOctalFormat) //Change for wd000001 in simulation //<ACC_SIM_FIL> In WindLDR-MON case read data for word is stored as x at odd allocation boundary so for Acc-Sim it
                {
                    //needs to be converted into x at even allocation boundary.
                    if (m_EditorMode == EnumEditorMode.Simulation)
                    {
                        bitOffset = (operandAllocNumber - allocationNumber) * 2;
                    }
                    else
                    {
                        // Outside simulation the distance between the converted allocations is
                        // used, two bytes per word.
                        bitOffset = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)operandAllocNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)allocationNumber));
                        bitOffset *= 2;
                    }
                }
                else if (fourBitForBitTypeOperand)
                {
                    bitOffset = (operandAllocNumber - allocationNumber) / 8;
                }
                else if (ioperand.OperandType == EnumOperandTypes.IndirectionDevice)
                {
                    // Indirection items never join another group, so the item is at byte 0 of its
                    // block.
                    bitOffset = 0;
                    allocationNumber = 0;
                }
                else
                {
                    bitOffset = (operandAllocNumber - allocationNumber) * 2;
                }

                UpdateMonitorOperandValue(ioperand, fourBitForBitTypeOperand,
                                         isInTalviniaOctalFormat, bitOffset,
                                         allocationNumber, currentValues);
                if (isValueUpdated == false)
                {
                    isValueUpdated = (oldValue != ioperand.OperandCurrentValue);
                }
            }
            return isValueUpdated;
        }
        #endregion Monitor Simulation Update

        #region Monitoring
        /// <summary>
        /// Passed on only to a MonitorManager handler; with a simulation handler the value is
        /// dropped.
        /// </summary>
        public Action DelegateForcedMonitorShutdown
        {
            set
            {
                if (m_MonitorSimulationHandler is MonitorManager)
                {
                    (m_MonitorSimulationHandler as MonitorManager).
                        DelegateForcedMonitorShutdown = value;
                }
            }
        }
        /// <summary>
        /// One read pass, run by the read/write thread: rebuild the read list if asked, read and
        /// report PLC status, then decode every group under section and copy the values into the
        /// editor items. Returns at once while the lists are changing, a stop is requested or a
        /// write is pending, and checks these again before each group. Exceptions are written to
        /// the console and end the pass.
        /// </summary>
        public void ReadMonitorData()
        {
            try
            {
                if (useReadMonitorList == false || stopSimulationMonitoring || m_bIsDataWrite)
                {
                    return;
                }
                else if (ScreenRectangleChanged)
                {
                    BuildReadMonitorList();
                    ScreenRectangleChanged = false;
                }

                plcStatusData.ErrorStatus = m_MonitorSimulationHandler.ReadPLCStatusData
                                           (plcStatusData, forceSupported, networkConnectionSettingData);

                if (protectState != null)
                {
                    plcStatusData.IsReleaseProtectSuccessful = protectState;
                    protectState = null;
                }

                if (m_delUpdatePLCStatusData != null)
                {
                    m_delUpdatePLCStatusData(plcStatusData, networkConnectionSettingData);
                }

                // Filling this in lets the pulse monitoring thread, which waits for a non-null
                // value, decide whether it may run.
                connectionPLCType = GlobalFunctions.GetEnumPLCTypeFromPLCTypeCode(plcStatusData.PreviousPlcType);

                lock (section)
                {
                    // The count is taken once; the group list can not change during the loop
                    // because every writer of it needs section.
                    for (int i = operandsToReadList.Count, j = 0; j < i; j++)
                    {
                        if (useReadMonitorList == false || stopSimulationMonitoring || m_bIsDataWrite)
                        {
                            return;
                        }
                        IOperandToMonitor monitorOperand = operandsToReadList[j];
                        UpdateOperandsToReadList(monitorOperand);
                    }
                }
                if (m_lstMonitorList.Count > 0)
                {
                    UpdateMonitorListElements();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ReadMonitorData(): " + e.Message);
                Console.WriteLine(e.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Copies decoded values into the editor: each item with an operand is matched to the
        /// readMonitorList entry of the same string and type, and the value is stored at
        /// OperandIndex in the function block or rung element, formatted by monitor type. For
        /// output coils the force state goes into the two following slots. A rung element is marked
        /// modified when its value changed or it sits at the editor's current start position; true
        /// is returned only when the force data of a rung element changed.
        /// </summary>
        public bool UpdateMonitorListElements()
        {
            bool isValueForceUpdated = false;

            bool isFBType = GlobalFunctions.IsFBDProgram();

            for (int i = 0; i < m_lstMonitorList.Count; i++)
            {
                if (this.stopSimulationMonitoring)
                {
                    return false;
                }
                MonitorItem monitorItem = m_lstMonitorList[i];
                if (monitorItem.MonitorOperand != null)
                {
                    bool isSelectedRungElement = false;
                    if (!isFBType)
                    {
                        // For ladder programs the editor must be an ILadder.
                        Point currentStartPositionInLadder = ((ILadder)(programEditor)).GetCurrentStartPostion();
                        Point currentStartPositionInOperandUpdateList = monitorItem.RungElement.StartPosition;
                        if (currentStartPositionInLadder == currentStartPositionInOperandUpdateList)
                        {
                            isSelectedRungElement = true;
                        }
                    }
                    MonitorOperand opToUpdate = monitorItem.MonitorOperand;
                    int len1 = readMonitorList.Count;
                    for (int j = 0; j < len1; j++)
                    {
                        MonitorOperand operand = readMonitorList[j].MonitorOperandToRead;
                        if (operand.OperandString.Equals(opToUpdate.OperandString)
                                                    && (operand.MonitorType == opToUpdate.MonitorType))
                        {
                            // Value before this update, compared at the end to decide whether the
                            // rung must be redrawn.
                            uint currentValue = 0;
                            if (GlobalFunctions.IsFBDProgram())
                            {
                                currentValue = monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex];
                            }
                            else
                            {
                                currentValue = monitorItem.RungElement.GetCurrentValue(monitorItem.OperandIndex);
                            }
                            switch (monitorItem.MonitorType)
                            {
                                case MonitorDataType.M_DATA_TYPE_BIT: //Bit monitor
                                    uint tempOpVal = operand.OperandCurrentValue;

                                    // Bit and word data devices hold a whole word, so the bit is
                                    // taken at BitNumber; other bit devices already have it in bit
                                    // 0.
                                    if ((operand.OperandType == EnumOperandTypes.OPERAND_TYPE_BIT_DATA) || (operand.OperandType == EnumOperandTypes.OPERAND_TYPE_WORD_DATA))
                                    {
                                        tempOpVal = GlobalFunctions.GetWordValue(tempOpVal, operand.OperandString);
                                        tempOpVal = (uint)((((tempOpVal >> operand.BitNumber) & 0x0001) >= 1) ? 1 : 0);
                                    }
                                    else
                                    {
                                        tempOpVal = (uint)(((tempOpVal & 0x0001) >= 1) ? 1 : 0);
                                    }

                                    if (isFBType)
                                    {
                                        monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = tempOpVal;
                                    }
                                    else
                                    {
                                        monitorItem.RungElement.SetCurrentValue(monitorItem.OperandIndex, tempOpVal);
                                    }
                                    if (forceSupported)
                                    {
                                        if (monitorItem.RungElement != null)
                                        {
                                            if ((operand.OperandType == EnumOperandTypes.InputRelay) ||
                                                                (operand.OperandType == EnumOperandTypes.OPERAND_TYPE_OUTPUT))
                                            {
                                                int coilType = monitorItem.RungElement.GetCoilType();
                                                // Only coil types in these two ranges carry a force
                                                // display.
                                                if (((coilType >= 1001) && (coilType <= 1004)) ||
                                                    ((coilType >= 1007) && (coilType <= 1008)))
                                                {
                                                    // Slot +1 gets this operand's force status and slot
                                                    // +2 the global force status character; both are
                                                    // written only when either one differs.
                                                    uint status = (uint)GetForceStatus(operand.OperandString);
                                                    char forceStatus = GlobalObjects.ForceStatus;
                                                    uint previousStatus = monitorItem.RungElement.GetCurrentValue(monitorItem.OperandIndex + 1);
                                                    char previousForceStatus = (char)monitorItem.RungElement.GetCurrentValue(monitorItem.OperandIndex + 2);

                                                    if ((status != previousStatus) || (forceStatus != previousForceStatus))
                                                    {
                                                        monitorItem.RungElement.SetCurrentValue(monitorItem.OperandIndex + 1, status);
                                                        monitorItem.RungElement.SetCurrentValue(monitorItem.OperandIndex + 2, forceStatus);
                                                        isValueForceUpdated //updating the value of the variable
                                                            = monitorItem.RungElement.IsModified = true;
                                                    }
                                                }
                                            }
                                        }
                                        else if (monitorItem.FunctionBlock != null)
                                        {
                                            FBType fbType = monitorItem.FunctionBlock.FunctionBlockType;
                                            if ((fbType == FBType.PULSE_OUTPUT_COIL) || (fbType == FBType.OUTPUT))
                                            {
                                                uint status = (uint)GetForceStatus(operand.OperandString);
                                                char forceStatus = GlobalObjects.ForceStatus;
                                                uint previousStatus = monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 1];
                                                char previousForceStatus = (char)monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 2];

                                                if ((status != previousStatus) || (forceStatus != previousForceStatus))
                                                {
                                                    monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 1] = status;
                                                    monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 2] = forceStatus;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case MonitorDataType.M_DATA_TYPE_WORD_BIN:
                                case 4:
                                case 5:
                                case 14:
                                case 15:
                                case 23:
                                case 24:
                                case 27:
                                case 28:
                                    if (isFBType)
                                    {
                                        uint valueToSave = GlobalFunctions.GetWordValue(operand.OperandCurrentValue, operand.OperandString);
                                        monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = valueToSave;
                                    }
                                    else
                                    {
                                        uint valueToSave = GlobalFunctions.GetWordValue(operand.OperandCurrentValue, operand.OperandString);
                                        monitorItem.RungElement.SetCurrentValue(monitorItem.OperandIndex, valueToSave);
                                    }
                                    break;
                                case MonitorDataType.M_DATA_TYPE_LD_BIN:
                                case 16:
                                case 17:
                                case 20:
                                case 21:
                                case 22:
                                case 25:
                                case 26:
                                case 29:
                                case 30:

                                    if (isFBType)
                                    {
                                        uint value = GlobalFunctions.GetDoubleWordValue(operand.OperandCurrentValue, operand.OperandString);
                                        monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = value;
                                    }
                                    else
                                    {
                                        uint value = GlobalFunctions.GetDoubleWordValue(operand.OperandCurrentValue, operand.OperandString);
                                        monitorItem.RungElement.SetCurrentValue(monitorItem.OperandIndex, value);
                                    }
                                    break;
                                case 6:
                                case 35:
                                    {
                                        // Types 6 and 35 show only bit 0 of the value.
                                        uint bitOpVal = (uint)(((operand.OperandCurrentValue & 0x0001) >= 1) ? 1 : 0);
                                        if (isFBType)
                                        {
                                            monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = bitOpVal;
                                        }
                                        else
                                        {
                                            monitorItem.RungElement.SetCurrentValue(monitorItem.OperandIndex, bitOpVal);
                                        }
                                        break;
                                    }
                            }
                            // Function blocks are never marked modified here.
                            if (!isFBType && ((currentValue != monitorItem.RungElement.GetCurrentValue(monitorItem.OperandIndex)) || isSelectedRungElement))
                            {
                                monitorItem.RungElement.IsModified = true;
                            }
                            break;
                        }
                    }
                }
            }
            return isValueForceUpdated;
        }

        /// <summary>
        /// Starts the worker threads as background threads, so they do not keep the process alive,
        /// and raises the process to High priority until StopMonitorSimulation lowers it.
        /// connectionPLCType is cleared first so the pulse thread waits for a fresh status read.
        /// </summary>
        private void Execute()
        {
            connectionPLCType = null;
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                m_monitorSimulationExecutionThread =
                        new Thread(new ThreadStart(ExecuteSimulationThread));
                m_monitorSimulationExecutionThread.IsBackground = true;
                m_monitorSimulationExecutionThread.Start();
            }
            monitorSimulationReadThread = new Thread(new ThreadStart(ReadWriteThread));
            monitorSimulationReadThread.Priority = ThreadPriority.AboveNormal;
            monitorSimulationReadThread.IsBackground = true;
            monitorSimulationReadThread.Start();

            pulseMonitorReadThread = new Thread(new ThreadStart(pulseMonitorThreadFunc));
            pulseMonitorReadThread.Priority = ThreadPriority.Highest;
            pulseMonitorReadThread.IsBackground = true;
            pulseMonitorReadThread.Start();
        }

        /// <summary>
        /// Runs the simulated program over and over until the stop flag is set; the handler must
        /// implement ISimulationHandler.
        /// </summary>
        public void ExecuteSimulationThread()
        {
            while (!stopSimulationMonitoring)
            {
                ((ISimulationHandler)m_MonitorSimulationHandler).Execute();
            }
        }

        /// <summary>
        /// Calc interval time for ReadWriteThread if pulse monitoring.
        /// </summary>
        /// <param name="intervalForPulseMonitor">Elapsed time for 1 pulse monitoring interval</param>
        private void CalcIntervalTimerForReadWriteThread(long intervalForPulseMonitor)
        {
            // A late poll raises the read/write interval by 100 ms, up to 500, and restarts the
            // in-time count; three in-time polls in a row lower it by 100 ms, down to 0. Example
            // with a 100 ms setting: polls taking 150, 90, 90 and 90 ms move the interval from 0
            // up to 100 and back to 0.
            lock (this.settingLockObj)
            {
                if (intervalForPulseMonitor > pulseMonitorInfo.plcCommunicationInterval)
                {
                    //elapsed time for 1 pulse monitoring interval is greater than setting value.
                    intervalTimeVale += 100;
                    if (intervalTimeVale > 500) { intervalTimeVale = 500; }
                    decrementCnt = CONTINUOUS_THRESHOLD;
                }
                else
                {
                    //elapsed time for 1 pulse monitoring interval is less than setting value
                    if (decrementCnt > 0)
                    {
                        if (--decrementCnt == 0)
                        {
                            intervalTimeVale -= 100;
                            if (intervalTimeVale < 0) { intervalTimeVale = 0; }
                            decrementCnt = CONTINUOUS_THRESHOLD;
                        }
                    }
                }
            }
        }
        private long GetIntervalTimerForReadWriteThread()
        {
            lock (this.settingLockObj)
            {
                return intervalTimeVale;
            }
        }

        /// <summary>
        /// Called by the pulse thread when pulse monitoring switches on, so each session starts
        /// with no extra wait between read passes.
        /// </summary>
        private void ResetIntervalTimerForReadWriteThread()
        {
            lock (this.settingLockObj)
            {
                intervalTimeVale = 0;
            }
        }

        /// <summary>
        /// Every millisecond the loop checks whether a pass is due: always while pulse monitoring
        /// is off, otherwise once the interval from CalcIntervalTimerForReadWriteThread has passed.
        /// A pass sends queued PLC requests, then queued writes if a write is pending, then reads.
        /// </summary>
        public void ReadWriteThread()
        {
            Stopwatch sw = null;
            while (!stopSimulationMonitoring)
            {
                Thread.Sleep(1);    //CPU100% prevention. sleed time is 1ms.
                if (sw == null)
                {
                    sw = new Stopwatch();
                    sw.Start();
                }

                GetIntervalTimerForReadWriteThread();

                //if elapsed time is greater than interval time, do read/write command.
                if ((sw.ElapsedMilliseconds >= GetIntervalTimerForReadWriteThread()) || !pulseMonitorInfo.isPulseMonitoring)
                {
                    WritePLCStatus();
                    // The flag is cleared only after the queue is written, so the read that
                    // follows, which checks it, runs on the written values.
                    if (m_bIsDataWrite)
                    {
                        WriteMonitorData();
                        m_bIsDataWrite = false;
                    }
                    ReadMonitorData();
                    // Restarted after the pass, so the interval counts from the end of one pass.
                    sw.Restart();
                }
            }
        }

        /// <summary>
        /// Confirm whether PLC is FC6ABook standard or not
        /// </summary>
        public bool IsSupportedPulseMonitorByConnnectedPLC()
        {
            // False until a status read has filled in the connected controller type.
            if (!connectionPLCType.HasValue)
            {
                return false;
            }

            return GlobalFunctions.IsFC6ABookStandard(connectionPLCType.Value);
        }

        /// <summary>
        /// Read pulse sampling data from PLC and save that to PulseMonitorInfo class instance.
        /// </summary>
        public void pulseMonitorThreadFunc()
        {
            //thread priority: highest

            //confirm connected PLC.
            while (!stopSimulationMonitoring)
            {
                // Waits in 100 ms steps for the first status read; a controller for which
                // IsFC6ABookStandard is false ends the thread for this session.
                if (!connectionPLCType.HasValue)
                {
                    Thread.Sleep(100);
                    continue;
                }

                if (GlobalFunctions.IsFC6ABookStandard(connectionPLCType.Value))
                {
                    //Connected PLC is "FC6ABook standard".
                }
                else
                {
                    //Connected PLC is not "FC6ABook standard".
                    return;
                }

                break;
            }

            //In this point, connected PLC is "FC6ABook standard".

            Stopwatch stopwatch = null;
            bool isTargetClear = false;
            // While pulse monitoring is on, one sampling request goes out per
            // plcCommunicationInterval; while it is off, the loop idles in 100 ms steps.
            while (!stopSimulationMonitoring)
            {
                //Send Read Sampling command, create sampleData and show SamplingMonitorDialog
                if (pulseMonitorInfo.isPulseMonitoring)
                {
                    // Each time pulse monitoring switches on, the read/write interval starts again
                    // from 0.
                    if (isTargetClear == false)
                    {
                        isTargetClear = true;
                        this.ResetIntervalTimerForReadWriteThread();
                    }

                    if (stopwatch == null)
                    {
                        stopwatch = new Stopwatch();
                        stopwatch.Start();
                    }

                    // The elapsed time is passed in before the restart, so a poll that came round
                    // late raises the read/write interval.
                    if (stopwatch.ElapsedMilliseconds >= pulseMonitorInfo.plcCommunicationInterval)
                    {
                        try
                        {
                            //Calc interval time for ReadWriteThread
                            this.CalcIntervalTimerForReadWriteThread(stopwatch.ElapsedMilliseconds);

                            //get pulse sampling data for pulse monitoring
                            stopwatch.Restart();
                            pulseMonitorInfo.repliedDataForReadSampling = protocol.SendReadSamplingRequest();
                            bool isOKReceived = true;
                            bool isPulseSamplingWarning = false;
                            if (pulseMonitorInfo.repliedDataForReadSampling != null)
                            {
                                // A reply is accepted only when its first byte is ACK and its
                                // status digit is normal or warning; a sampling warning or any
                                // other digit is reported through eventErrorNotifyMethond.
                                if (pulseMonitorInfo.repliedDataForReadSampling[0] != OpenNetParameters.ACK)
                                {
                                    //The PLC does not reply with "ACK".
                                    isOKReceived = false;
                                }
                                else
                                {
                                    string strReplyWarning =
                                                System.Text.Encoding.ASCII.GetString(new byte[] { pulseMonitorInfo.repliedDataForReadSampling[10], pulseMonitorInfo.repliedDataForReadSampling[11] });
                                    // Bytes 10 and 11 of the reply are parsed as two hex digits; a
                                    // pair that is not hex throws and is logged by the catch
                                    // below.
                                    UInt16 replyWarning = System.Convert.ToUInt16(strReplyWarning, 16);
                                    switch (pulseMonitorInfo.repliedDataForReadSampling[4] - '0')   //converts to decimal number from hex code.
                                    {
                                        case (int)PulseMonitorInfo.NORMAL_ERROR_WARNING_STATUS.normal:
                                        case (int)PulseMonitorInfo.NORMAL_ERROR_WARNING_STATUS.warning:
                                            break;
                                        case (int)PulseMonitorInfo.NORMAL_ERROR_WARNING_STATUS.pulseSamplingWarning:
                                            if (pulseMonitorInfo.isPulseMonitoring)
                                            {
                                                //The data acquisition for pulse monitoring by the PLC is not completed.
                                                isOKReceived = false;
                                                isPulseSamplingWarning = true;
                                            }
                                            break;
                                        default:
                                            //ERROR : Not expected
                                            isOKReceived = false;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                //Sending Communication command on PLC was failed.
                                isOKReceived = false;
                            }

                            if (!isOKReceived)
                            {
                                PulseMonitorInfo.ERROR_STATUS pulseSamplingError = PulseMonitorInfo.ERROR_STATUS.NG_REPLY;
                                if (isPulseSamplingWarning)
                                {
                                    //The data acquisition for pulse monitoring by the PLC is not completed.
                                    pulseSamplingError = PulseMonitorInfo.ERROR_STATUS.SAMPLING_WARNING;
                                }
                                pulseMonitorInfo.eventErrorNotifyMethond(pulseSamplingError);

                            }

                            // Only accepted replies are parsed into sampling data, under the
                            // shared lock object of pulseMonitorInfo.
                            if (isOKReceived)
                            {
                                lock (pulseMonitorInfo.lockObject)
                                {
                                    pulseMonitorInfo.GetMonitoringData(pulseMonitorInfo.repliedDataForReadSampling);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Pulse Monitoring", ex.StackTrace, ErrorType.Error));
                        }
                    }
                    else
                    {
                        // Sleeps only the time left until the next poll is due.
                        int remainMS = pulseMonitorInfo.plcCommunicationInterval - (int)stopwatch.ElapsedMilliseconds;
                        if (0 < remainMS)
                        {
                            Thread.Sleep(remainMS);
                        }
                    }
                }
                else
                {
                    Thread.Sleep(100);
                    // Restarting while idle keeps idle time from counting toward the first poll
                    // after switch-on, which then waits a full interval.
                    if (stopwatch != null) { stopwatch.Restart(); }
                    if (isTargetClear)
                    {
                        isTargetClear = false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes queued operands in order, removing each after its attempt whether or not it
        /// succeeded; exceptions from word and double word writes are swallowed, and entries of
        /// other types are removed without a write. A stop request ends the loop and leaves the
        /// rest queued.
        /// </summary>
        public void WriteMonitorData()
        {
            while (writeMonitorList.Count > 0 && !stopSimulationMonitoring)
            {
                MonitorOperand opTobeWritten = writeMonitorList[0];
                switch (opTobeWritten.MonitorType)
                {
                    case MonitorDataType.M_DATA_TYPE_BIT: // single bit
                        bool bitValue = (opTobeWritten.OperandCurrentValue == 1) ? true : false;
                        m_MonitorSimulationHandler.WriteOneBitOperand(opTobeWritten, bitValue);
                        break;
                    case MonitorDataType.M_DATA_TYPE_WORD_BIN: //word Bin
                    case 4:
                    case 5:
                    case 6:
                        try
                        {
                            m_MonitorSimulationHandler.WriteWordOperand(opTobeWritten, (ushort)opTobeWritten.OperandCurrentValue);
                        }
                        catch
                        {
                        }
                        break;
                    case MonitorDataType.M_DATA_TYPE_LD_BIN: //LD BIN
                    case 21:
                    case 22:
                        try
                        {
                            m_MonitorSimulationHandler.WriteDoubleWordOperand(opTobeWritten,
                                                         opTobeWritten.OperandCurrentValue);
                        }
                        catch
                        {
                        }
                        break;
                }
                writeMonitorList.RemoveAt(0);
            }
        }

        public virtual void HandleDoublClickEvent()
        {
        }
        #endregion Monitoring

        #region Simulation

        /// <summary>
        /// Simulation only; the handler must implement ISimulationHandler.
        /// </summary>
        public bool DownloadProgram()
        {
            return ((ISimulationHandler)m_MonitorSimulationHandler).DownloadProgram();
        }
        #endregion Simulation

        #region Read Write Operands - obsolete

        //Done for incrementing the allocation number with double click event on /LD_ operands. 
        public string GetNextOperand(string a_sOperand, int a_iDataType, int a_iDirection)
        {
            //Get operand type
            MonitorOperand ope = GetOperandToMonitor(a_sOperand);
            // Steps the operand by one display unit, up for a positive direction and down
            // otherwise: 1 for operands starting with L and for words, 2 for double words, 16 or
            // 32 for bit devices shown as a word or double word. The last operand of the new unit
            // (offset + increment) is checked first and the operand comes back unchanged if it is
            // invalid. Example: D100 as a double word going up checks D103 and returns D102; an
            // unknown tag is returned as given.
            if (ope == null)
            {
                return a_sOperand;
            }

            uint offset;
            uint increment = 0;
            if (ope.IsBitTypeOperand())
            {
                if (Char.ToUpperInvariant(ope.OperandString[0]) == 'L') //for LD device offset is 1
                {
                    offset = 1;
                    increment = 0;
                }
                else if (IsLongOperand(ope, a_iDataType)) //for long actual operand offset is 32
                {
                    offset = 32;
                    increment = 31;
                }
                else                                      //for Workroutine device its 16
                {
                    offset = 16;
                    increment = 15;
                }
            }
            else if (IsLongOperand(ope, a_iDataType))     //for double word offset is 2
            {
                offset = 2;
                increment = 1;
            }
            else                                          //for word offset is 1
            {
                offset = 1;
                increment = 0;
            }

            //Get next and validate

            MonitorOperand opXtraBit = new MonitorOperand(ope.OperandString);
            if (a_iDirection > 0)
            {
                opXtraBit.IncrementOperand(offset + increment);
            }
            else
            {
                opXtraBit.DecrementOperand(offset + increment);
            }

            string operandAllocNumber = opXtraBit.OperandString;

            if (TagValidator.Instance.ValidateAllocationNumberByPLCRange("OpenNet",
                                                          ref operandAllocNumber) != 1)
            {
                return ope.OperandString;
            }

            if (a_iDirection > 0)
            {
                ope.IncrementOperand(offset);
            }
            else
            {
                ope.DecrementOperand(offset);
            }
            return ope.OperandString;
        }

        /// <summary>
        /// Monitor types that take two words; JoinOperandToMonitor and UpdateTimerCounterValues
        /// size items by it.
        /// </summary>
        private static bool IsLongMonitorType(int monitorTypes)
        {
            switch (monitorTypes)
            {
                case MonitorDataType.M_DATA_TYPE_LD_BIN:
                case 16:
                case 17:
                case 19:
                case 20:
                case 21:
                case 22:
                case 25:
                case 26:
                case 29:
                case 30:
                case 33:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Timers and counters count as one word whatever data type is asked for.
        /// </summary>
        private static bool IsLongOperand(MonitorOperand a_monitorOperand, int a_iDataType)
        {
            if ((a_monitorOperand.OperandType == EnumOperandTypes.Timer)
                    || (a_monitorOperand.OperandType == EnumOperandTypes.Counter))
            {
                return false;
            }
            switch ((EnumMonitorDataType)a_iDataType)
            {
                case EnumMonitorDataType.LD_BIN_UNSIGNED:
                case EnumMonitorDataType.LD_BIN_SIGNED:
                case EnumMonitorDataType.FLOAT_POSITIVE:
                case EnumMonitorDataType.LD_BIN_HEX:
                case EnumMonitorDataType.DOUBLE_BYTE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Validates a new value for an operand and queues it in writeMonitorList with a write
        /// monitor type, returning whether it was accepted. The text must parse for the monitor
        /// type and the operand must allow word access over the one or two words the type needs.
        /// m_bIsDataWrite is set only when writeToDevice is true; otherwise the entry waits in the
        /// queue until a later accepted call with writeToDevice sets it.
        /// </summary>
        public bool WriteOperandNewValue(string operand, int monitorType,
                                                string newValue, bool writeToDevice)
        {

            if (string.IsNullOrEmpty(newValue))
            {
                return false;
            }

            // A value starting with $ is hex: $1F becomes the text 31, and the monitor type
            // collapses to plain word or double word, so signed and float types then take the
            // unsigned path.
            if (newValue[0] == '$')
            {
                if (GlobalFunctions.IsWindLDRHexString(newValue))
                {
                    try
                    {
                        newValue = (Convert.ToUInt64(newValue.Substring(1), 16)).ToString();
                        monitorType = GetGenericMonitorTypeForWrite(monitorType);
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            MonitorOperand opToBeWritten = GetOperandToMonitor(operand);
            if (opToBeWritten == null) return false;
            string opString = opToBeWritten.OperandString;
            bool dataTypeChecked = false;
            switch (monitorType)
            {
                case MonitorDataType.M_DATA_TYPE_WORD_BIN:
                case 14:
                case 23:
                case 27:
                    if (GlobalFunctions.IsWordValue(newValue)
                                && IsWordAccess(opString) && ValidateRange(opString, 1))
                    {
                        opToBeWritten.OperandCurrentValue = Convert.ToUInt16(newValue);
                        opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_WORD_BIN;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    else if (byte.TryParse(newValue, out byte value)
                                && opToBeWritten.OperandType == EnumOperandTypes.InternalRelay
                                && opToBeWritten.AllocationNumber == 21240)
                    {
                        opToBeWritten.OperandCurrentValue = value;
                        opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_WORD_BIN;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    break;
                case 15:
                case 24:
                case 28:
                    if (GlobalFunctions.IsIntegerValue(newValue) &&
                                            IsWordAccess(opString) && ValidateRange(opString, 1))
                    {
                        // A negative value is widened to 32 bits, e.g. -1 is stored as 0xFFFFFFFF;
                        // the word write later casts it to ushort, giving 0xFFFF.
                        opToBeWritten.OperandCurrentValue = (uint)(Convert.ToInt16(newValue));
                        opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_WORD_BIN;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    break;
                case 18:
                    if (GlobalFunctions.IsHexString(newValue) &&
                                            IsWordAccess(opString) && ValidateRange(opString, 1))
                    {
                        // Hex text is parsed to 64 bits and queued only if IsWordValue accepts its
                        // decimal form.
                        Int64 iVal = Convert.ToInt64(newValue, 16);
                        if (GlobalFunctions.IsWordValue(iVal.ToString()))
                        {
                            opToBeWritten.OperandCurrentValue = Convert.ToUInt16(iVal);
                            opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_WORD_BIN;
                            writeMonitorList.Add(opToBeWritten);
                            dataTypeChecked = true;
                        }
                    }
                    break;
                case 6:
                    if (GlobalFunctions.IsWordValue(newValue) &&
                                            IsWordAccess(opString) && ValidateRange(opString, 1))
                    {
                        opToBeWritten.OperandCurrentValue = Convert.ToUInt16(newValue);
                        // Queued as type 5, so WriteMonitorData writes it as a word.
                        opToBeWritten.MonitorType = 5;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    break;
                case MonitorDataType.M_DATA_TYPE_LD_BIN:
                case 16:
                case 25:
                case 29:
                    {
                        bool typeChecked = false;
                        // A double word data device needs one valid allocation for the value, any
                        // other device two consecutive ones.
                        if (opToBeWritten.OperandType == EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_DATA)
                        {
                            if (GlobalFunctions.IsDoubleWordValue(newValue) &&
                                IsWordAccess(opString) && ValidateRange(opString, 1))
                            {
                                typeChecked = true;
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.IsDoubleWordValue(newValue) &&
                                IsWordAccess(opString) && ValidateRange(opString, 2))
                            {
                                typeChecked = true;
                            }
                        }
                        if (typeChecked)
                        {
                            opToBeWritten.OperandCurrentValue = Convert.ToUInt32(newValue);
                            opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_LD_BIN;
                            writeMonitorList.Add(opToBeWritten);
                            dataTypeChecked = true;
                        }
                    }
                    break;
                case 17:
                case 26:
                case 30:
                    {
                        bool typeChecked = false;
                        if (opToBeWritten.OperandType == EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_DATA)
                        {
                            if (GlobalFunctions.IsLongValue(newValue) &&
                                IsWordAccess(opString) && ValidateRange(opString, 1))
                            {
                                typeChecked = true;
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.IsLongValue(newValue) &&
                                IsWordAccess(opString) && ValidateRange(opString, 2))
                            {
                                typeChecked = true;
                            }
                        }
                        if (typeChecked)
                        {
                            // Signed input is stored as its two's complement bit pattern, e.g. -2
                            // as 0xFFFFFFFE.
                            opToBeWritten.OperandCurrentValue = (uint)Convert.ToInt32(newValue);
                            opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_LD_BIN;
                            writeMonitorList.Add(opToBeWritten);
                            dataTypeChecked = true;
                        }
                        break;
                    }
                case 19:
                    if (GlobalFunctions.IsHexString(newValue) &&
                                            IsWordAccess(opString) && ValidateRange(opString, 2))
                    {
                        Int64 iVal = Convert.ToInt64(newValue, 16);
                        if (GlobalFunctions.IsDoubleWordValue(iVal.ToString()))
                        {
                            opToBeWritten.OperandCurrentValue = Convert.ToUInt32(iVal);
                            opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_LD_BIN;
                            writeMonitorList.Add(opToBeWritten);
                            dataTypeChecked = true;
                        }
                    }
                    break;
                case 4:
                case 5:
                    if (GlobalFunctions.IsWordValue(newValue) &&
                                            IsWordAccess(opString) && ValidateRange(opString, 1))
                    {
                        opToBeWritten.OperandCurrentValue = Convert.ToUInt16(newValue);
                        opToBeWritten.MonitorType = monitorType;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    else if (GlobalFunctions.IsIntegerValue(newValue) &&
                                            IsWordAccess(opString) && ValidateRange(opString, 1))
                    {
                        opToBeWritten.OperandCurrentValue = (uint)(Convert.ToInt16(newValue));
                        opToBeWritten.MonitorType = monitorType;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    break;
                case 21:
                case 22:
                    if (GlobalFunctions.IsDoubleWordValue(newValue) &&
                                            IsWordAccess(opString) && ValidateRange(opString, 2))
                    {
                        opToBeWritten.OperandCurrentValue = Convert.ToUInt32(newValue);
                        opToBeWritten.MonitorType = monitorType;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    break;
                case 20: //LD Float
                    string systemDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string invariantDecimalSeparator =
                                    NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

                    // When this branch is taken nothing is queued and the method returns false.
                    if ((systemDecimalSeparator != invariantDecimalSeparator) &&
                        newValue.Contains(invariantDecimalSeparator))
                    {
                        //value with invariant decimal separator cannot be parsed as System.Single with system decimal separator, so skip to next 'if'.
                    }
                    else if (CommonGlobalFunctions.IsFloatingPointValue(newValue) &&
                            IsWordAccess(opString) && ValidateRange(opString, 2))
                    {
                        // The float's IEEE 754 single precision bit pattern is queued as a plain
                        // double word.
                        byte[] inputLDDevice = BitConverter.GetBytes(float.Parse(newValue, NumberStyles.Float, NumberFormatInfo.CurrentInfo));
                        opToBeWritten.OperandCurrentValue = BitConverter.ToUInt32(inputLDDevice, 0);
                        opToBeWritten.MonitorType = MonitorDataType.M_DATA_TYPE_LD_BIN;
                        writeMonitorList.Add(opToBeWritten);
                        dataTypeChecked = true;
                    }
                    break;

                // A bit accepts only 0 or 1, and the operand must be valid in the current PLC's
                // range.
                case MonitorDataType.M_DATA_TYPE_BIT:
                    TagValidator validator = TagValidator.Instance;
                    string tempOp = opString;
                    if (GlobalFunctions.IsWordValue(newValue)
                                && (validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
                                                                      ref tempOp) == 1))
                    {
                        ushort opVal = Convert.ToUInt16(newValue);
                        if (opVal == 0 || opVal == 1)
                        {
                            opToBeWritten.OperandCurrentValue = opVal;
                            opToBeWritten.MonitorType = monitorType;
                            writeMonitorList.Add(opToBeWritten);
                            dataTypeChecked = true;
                        }
                    }
                    break;
            }
            if (dataTypeChecked && writeToDevice)
            {
                m_bIsDataWrite = true;
            }

            return dataTypeChecked;
        }

        /// <summary>
        /// Collapses word-sized types to M_DATA_TYPE_WORD_BIN and two-word types to
        /// M_DATA_TYPE_LD_BIN for hex input; any other type is returned unchanged.
        /// </summary>
        int GetGenericMonitorTypeForWrite(int monitorType)
        {
            switch (monitorType)
            {
                case MonitorDataType.M_DATA_TYPE_WORD_BIN:
                case 4:
                case 5:
                case 6:
                case 14:
                case 15:
                case 18:
                case 23:
                case 24:
                case 27:
                case 28:
                    return MonitorDataType.M_DATA_TYPE_WORD_BIN;
                case MonitorDataType.M_DATA_TYPE_LD_BIN:
                case 16:
                case 17:
                case 19:
                case 20:
                case 21:
                case 22:
                case 25:
                case 26:
                case 29:
                case 30:
                    return MonitorDataType.M_DATA_TYPE_LD_BIN;
                default:
                    return monitorType;
            }
        }

        /// <summary>
        /// Null when the tag can not be resolved.
        /// </summary>
        public string GetMonitorOperandString(string tagName)
        {
            MonitorOperand operandToMonitor = GetOperandToMonitor(tagName);
            if (operandToMonitor == null)
            {
                return null;
            }
            return operandToMonitor.OperandString;
        }

        private int GetNumberOfBitsToRead(IMonitorOperand monitorOperand)
        {
            // Bit count stored on a new read entry: bit monitors use the physical or virtual count
            // by editor mode, indirection operands their base operand's count, word-access devices
            // one or two words by range, and other bit devices one of two MonitorReadBit counts by
            // range check. 0 means the operand can not be read, and AddToReadMonitorList then
            // skips it.
            string allocationNumber = monitorOperand.OperandString;
            if (monitorOperand.MonitorType == MonitorDataType.M_DATA_TYPE_BIT)
            {
                if ((m_EditorMode == EnumEditorMode.monitor_offline) || (m_EditorMode == EnumEditorMode.Monitor))
                {
                    return ((int)MonitorReadBit.READ_DEVICE_BIT_COUNT_PHYSICAL);
                }
                else
                {
                    return ((int)MonitorReadBit.READ_DEVICE_BIT_COUNT_VIRTUAL);
                }
            }

            string indirectionAllocationNumber;
            string operand;
            if ((monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice)
                && GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(monitorOperand.OperandString,
                out operand, out indirectionAllocationNumber))
            {
                return GetNumberOfBitsToRead(new MonitorOperand(operand));
            }

            // Two valid words give the double word count; only one valid word gives the single
            // word count.
            if (IsWordAccess(allocationNumber) && ValidateRange(allocationNumber, 2))
            {
                return (int)MonitorReadBit.READ_WORD_BIT_COUNT;
            }
            else if (IsWordAccess(allocationNumber) && ValidateRange(allocationNumber, 1))
            {
                return (int)MonitorReadBit.READ_SINGLE_WORD_BCD_BIN_COUNT;
            }

            if (GlobalFunctions.IsBitDevice(allocationNumber))
            {
                if (TagValidator.Instance.OperandRangeCheck(monitorOperand.OperandString,
                                            EnumDataTypes.Bit, (int)MonitorReadBit.READ_BIT_COUNT_BETWEEN_WK_AND_LAD))
                {
                    return ((int)MonitorReadBit.READ_BIT_COUNT_BETWEEN_WK_AND_LAD);
                }
                else
                {
                    return ((int)MonitorReadBit.READ_BIT_COUNT_BETWEEN_ANY_LAD);
                }
            }
            return 0;
        }
        #endregion Read Write Operands - obsolete

        #region Display Information

        /// <summary>
        /// Formats a raw monitor value as text for the chosen display type. The result is empty if
        /// the tag does not resolve, the operand can not hold the words the type needs, or the type
        /// does not suit the device: bit data shows only as BIN1 and double word data only as
        /// signed or hex double words. Indirection operands are formatted as their base operand.
        /// </summary>
        public string GetMonitorValueToDisplay(uint monitorValue, int monitorDataType, string operand)
        {
            string retValue = String.Empty;
            MonitorOperand operandToMonitor = GetOperandToMonitor(operand);
            if (operandToMonitor == null)
            {
                return retValue;
            }

            if ((operandToMonitor.OperandType == EnumOperandTypes.OPERAND_TYPE_BIT_DATA) &&
                (monitorDataType != (int)EnumMonitorDataType.BIN1))
            {
                return retValue;
            }

            if (operandToMonitor.OperandType == EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_DATA)
            {
                switch ((EnumMonitorDataType)monitorDataType)
                {
                    case EnumMonitorDataType.LD_BIN_SIGNED:
                        if (ValidateRange(operandToMonitor.OperandString, 1))
                        {
                            retValue = ((int)
                                (GlobalFunctions.GetDoubleWordValue(monitorValue, operandToMonitor.OperandString))).ToString();
                        }
                        break;
                    case EnumMonitorDataType.LD_BIN_HEX:
                        if (ValidateRange(operandToMonitor.OperandString, 1))
                        {
                            retValue = (GlobalFunctions.GetDoubleWordValue(monitorValue, operandToMonitor.OperandString)).
                                                                                            ToString("X").PadLeft(8, '0');
                        }
                        break;
                    default:
                        break;
                }
                return retValue;
            }

            if (operandToMonitor.OperandType == EnumOperandTypes.IndirectionDevice)
            {
                string operand2;
                string indirectionAllocationNumber;
                if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(operand, out operand2, out indirectionAllocationNumber))
                {
                    return retValue;
                }
                return GetMonitorValueToDisplay(monitorValue, monitorDataType, operand2);
            }

            switch ((EnumMonitorDataType)monitorDataType)
            {
                case EnumMonitorDataType.DOUBLE_BYTE:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 2))
                    {
                        return retValue;
                    }
                    Byte[] aData = BitConverter.GetBytes((GlobalFunctions.GetDoubleWordValue(monitorValue, operand)));
                    // Control codes, bytes 0x80 to 0x9F and bytes from 0xE0 up are shown as a dot.
                    for (int i = 0; i < 4; i++)
                    {
                        if (aData[i] < ' ' || aData[i] >= 0x80 && aData[i] <= 0x9f || aData[i] >= 0xe0)
                        {
                            aData[i] = Convert.ToByte('.');
                        }
                    }

                    StringBuilder temp = new StringBuilder();
                    // Each word prints high byte then low byte, low word first: if
                    // GetDoubleWordValue yields 0x44434241 the text is 'B' 'A' 'D' 'C' with a
                    // trailing space.
                    for (int i = 0; i < 2; i++)
                    {
                        int start = i * 2 + 1;
                        for (int j = 0; j < 2; j++)
                        {
                            temp.Append("'");
                            if (aData[start] == 0x26)
                            {
                                temp.Append("&");
                            }
                            else
                            {
                                temp.Append(Convert.ToChar(aData[start]).ToString());
                            }
                            temp.Append("' ");
                            start--;
                        }
                    }
                    retValue = temp.ToString();
                    break;
                case EnumMonitorDataType.SINGLE_BYTE:
                    {
                        if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 1))
                        {
                            return retValue;
                        }
                        Byte[] data = BitConverter.GetBytes((GlobalFunctions.GetWordValue(monitorValue, operand)));
                        for (int i = 0; i < 2; i++)
                        {
                            if (data[i] < ' ' || data[i] >= 0x80 && data[i] <= 0x9f || data[i] >= 0xe0)
                            {
                                data[i] = Convert.ToByte('.');
                            }
                        }

                        // High byte first: if GetWordValue yields 0x4142 the text is 'A' 'B' with
                        // a trailing space.
                        for (int i = 1; i >= 0; i--)
                        {
                            if (data[i] == 0x26)
                            {
                                retValue = retValue + "'&' ";
                            }
                            else
                            {
                                retValue = retValue + "'" + Convert.ToChar(data[i]).ToString() + "' ";
                            }
                        }
                    }
                    break;
                case EnumMonitorDataType.WORD_BIN_BIT:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 1))
                    {
                        return retValue;
                    }
                    // Example: 0x00A5 is shown as 00000000 10100101.
                    retValue = Convert.ToString(GlobalFunctions.GetWordValue(monitorValue, operandToMonitor.OperandString), 2).PadLeft(16, '0');
                    retValue = retValue.Insert(8, " ");
                    break;
                case EnumMonitorDataType.LD_BIN_UNSIGNED:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 2))
                    {
                        return retValue;
                    }
                    retValue = (GlobalFunctions.GetDoubleWordValue(monitorValue, operandToMonitor.OperandString)).ToString();
                    break;
                case EnumMonitorDataType.FLOAT_POSITIVE://float
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 2))
                    {
                        return retValue;
                    }
                    // The double word's bits are read as a single precision float and then
                    // formatted.
                    retValue = GlobalFunctions.FormatValue(System.BitConverter.ToSingle(System.BitConverter.GetBytes
                                                               (GlobalFunctions.GetDoubleWordValue(monitorValue, operandToMonitor.OperandString)), 0));
                    break;
                case EnumMonitorDataType.DECI:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 1))
                    {
                        return retValue;
                    }
                    // Cast to short so the word shows as signed, e.g. 0xFFFF as -1.
                    retValue = ((short)(GlobalFunctions.GetWordValue(monitorValue, operandToMonitor.OperandString))).ToString();
                    break;
                case EnumMonitorDataType.LD_BIN_SIGNED:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 2))
                    {
                        return retValue;
                    }
                    retValue = ((int)(GlobalFunctions.GetDoubleWordValue(monitorValue, operandToMonitor.OperandString))).ToString();
                    break;
                case EnumMonitorDataType.DECW:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 1))
                    {
                        return retValue;
                    }
                    retValue = (GlobalFunctions.GetWordValue(monitorValue, operandToMonitor.OperandString)).ToString();
                    break;
                case EnumMonitorDataType.LD_BIN_HEX:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 2))
                    {
                        return retValue;
                    }
                    retValue = (GlobalFunctions.GetDoubleWordValue(monitorValue, operandToMonitor.OperandString)).
                                                                                            ToString("X").PadLeft(8, '0');
                    break;
                case EnumMonitorDataType.HEXW:
                    if (!IsWordAccess(operandToMonitor.OperandString) || !ValidateRange(operandToMonitor.OperandString, 1))
                    {
                        return retValue;
                    }
                    retValue = (GlobalFunctions.GetWordValue(monitorValue, operandToMonitor.OperandString)).
                                                                                            ToString("X").PadLeft(4, '0');
                    break;
                case EnumMonitorDataType.BIN1:
                    TagValidator validator = TagValidator.Instance;
                    string tempOp = operandToMonitor.OperandString;
                    if (validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
                                                                      ref tempOp) != 1)
                    {
                        return retValue;
                    }
                    // Bit and word data pick the bit at BitNumber; other devices show bit 0.
                    UInt16 bitVal = GlobalFunctions.GetWordValue(monitorValue, operandToMonitor.OperandString);
                    if ((operandToMonitor.OperandType == EnumOperandTypes.OPERAND_TYPE_BIT_DATA) || (operandToMonitor.OperandType == EnumOperandTypes.OPERAND_TYPE_WORD_DATA))
                    {
                        bitVal = (UInt16)(((bitVal >> operandToMonitor.BitNumber) & 0x0001) >= 1 ? 1 : 0);
                    }
                    else
                    {
                        bitVal = (UInt16)((bitVal & 0x0001) >= 1 ? 1 : 0);
                    }
                    retValue = bitVal.ToString();
                    break;
            }
            return retValue;
        }

        public int[] GetDataTypeTable(EnumOperandTypes operandType)
        {
            // Display types offered for an operand type: five word types for timers and counters,
            // ten including float when the PLC reports IsFc5a or IsFT1A, and nine without float
            // otherwise.
            int[] retrunValue = null;
            if (operandType == EnumOperandTypes.Counter ||
                                                              operandType == EnumOperandTypes.Timer)
            {
                retrunValue = new int[5] { (int)EnumMonitorDataType.DECW,
                                               (int)EnumMonitorDataType.DECI,
                                               (int)EnumMonitorDataType.HEXW,
                                               (int)EnumMonitorDataType.WORD_BIN_BIT,
                                               (int)EnumMonitorDataType.SINGLE_BYTE};
            }
            else if (currentPLC.IsFc5a() || currentPLC.IsFT1A()) // FT1A 3G only now
            {
                retrunValue = new int[10] {(int)EnumMonitorDataType.DECW,
                                               (int)EnumMonitorDataType.DECI,
                                               (int)EnumMonitorDataType.LD_BIN_UNSIGNED,
                                               (int)EnumMonitorDataType.LD_BIN_SIGNED,
                                               (int)EnumMonitorDataType.FLOAT_POSITIVE,
                                               (int)EnumMonitorDataType.HEXW,
                                               (int)EnumMonitorDataType.LD_BIN_HEX,
                                               (int)EnumMonitorDataType.WORD_BIN_BIT,
                                               (int)EnumMonitorDataType.SINGLE_BYTE,
                                               (int)EnumMonitorDataType.DOUBLE_BYTE};
            }
            else
            {
                retrunValue = new int[9] {(int)EnumMonitorDataType.DECW,
                                               (int)EnumMonitorDataType.DECI,
                                               (int)EnumMonitorDataType.LD_BIN_UNSIGNED,
                                               (int)EnumMonitorDataType.LD_BIN_SIGNED,
                                               (int)EnumMonitorDataType.HEXW,
                                               (int)EnumMonitorDataType.LD_BIN_HEX,
                                               (int)EnumMonitorDataType.WORD_BIN_BIT,
                                               (int)EnumMonitorDataType.SINGLE_BYTE,
                                               (int)EnumMonitorDataType.DOUBLE_BYTE};
            }
            return retrunValue;
        }
        #endregion Display Information

        #region "Operand Up/Down Checks"

        public bool IsWordAccess(string operandString)
        {
            // Word devices always allow word access. An indirection operand does if indirection is
            // enabled, the whole string is valid and its base operand does; a relay or shift
            // register does if the operand 15 steps on is valid and of the same device type, with
            // input and output at allocation 0 always allowed. Unresolved tags and other types
            // give false.
            MonitorOperand opToMon = GetOperandToMonitor(operandString);
            if (opToMon == null)
            {
                return false;
            }
            switch (opToMon.OperandType)
            {
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.OPERAND_TYPE_DATA:
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_TIMER:
                case EnumOperandTypes.OPERAND_TYPE_WORD_DATA:
                case EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_COUNTER:
                case EnumOperandTypes.OPERAND_TYPE_BIT_DATA:
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.OPERAND_TYPE_DOUBLE_WORD_DATA:
                    return true;
                case EnumOperandTypes.IndirectionDevice:
                    if (!GlobalFunctions.IsEnableIndirectionDevice(GlobalFunctions.PLCType)) { return false; }
                    string indirectionDevice;
                    string operandStr;
                    if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(operandString, out operandStr, out indirectionDevice))
                    {
                        return false;
                    }
                    if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandString)
                                                                                                            != 1)
                    {
                        return false;
                    }
                    return IsWordAccess(operandStr);
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OPERAND_TYPE_OUTPUT:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.ShiftRegister:
                    MonitorOperand nextOp = new MonitorOperand(operandString);
                    nextOp.IncrementOperand(15);
                    if ((opToMon.OperandType == EnumOperandTypes.InputRelay ||
                        opToMon.OperandType == EnumOperandTypes.OPERAND_TYPE_OUTPUT) && opToMon.AllocationNumber == 0)
                    {
                        return true;
                    }
                    if (GlobalFunctions.GetOperandTypeFromAllocationNumber(operandString) !=
                        GlobalFunctions.GetOperandTypeFromAllocationNumber(nextOp.OperandString))
                    {
                        return false;
                    }
                    TagValidator validator = TagValidator.Instance;
                    operandString = nextOp.OperandString;
                    return validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
                                                                            ref operandString) == 1;
            }
            return false;
        }

        private bool ValidateRange(string operandString, int range)
        {
            // Checks that range consecutive words from the operand are all valid for the current
            // PLC and stay in the operand's device type; a bit marker after a dot is ignored. For
            // bit devices other than input and output each word is checked at its last bit, 15
            // steps on, and the next word starts one step later. Some controllers also refuse
            // multiword ranges that reach certain fixed allocations.
            string tempOperand = operandString;

            //Validation should always be for the bare allocation number without any of the .Bit markers or .X markers.
            int dotIndex = operandString.IndexOf('.');
            if (dotIndex > -1)
            {
                operandString = operandString.Substring(0, dotIndex);
            }
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) && (operandString.Equals("D0999")) && (range >= 2))
            {  //FT1A-24-K-R, FT1A-24--R
                return false;
            }
            MonitorOperand opToMonitor = GetOperandToMonitor(operandString);
            TagValidator validator = TagValidator.Instance;
            // Example: D100 with range 2 checks D100 and then D101.
            for (int index = 0; index < range; index++)
            {
                if (GlobalFunctions.IsBitTypeOperand(opToMonitor.OperandType)
                && (opToMonitor.OperandType != EnumOperandTypes.InputRelay)
                && (opToMonitor.OperandType != EnumOperandTypes.OPERAND_TYPE_OUTPUT))
                {
                    opToMonitor.IncrementOperand(wordSizeOffset);
                }
                operandString = opToMonitor.OperandString;
                if (validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
                                                                            ref operandString) != 1)
                {
                    return false;
                }
                else if (index > 0 && (opToMonitor.OperandString.Equals("D8000")))
                {
                    return false;
                }
                string nextOperand = opToMonitor.OperandString;
                if (GlobalFunctions.GetOperandTypeFromAllocationNumber(tempOperand)
                                                                            != GlobalFunctions.GetOperandTypeFromAllocationNumber(nextOperand))
                {
                    return false;
                }
                if (((GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                    || ((GlobalFunctions.PLCType == EnumPLCTypes.FT1A_30SERIES_R)
                    || (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_30SERIES_T)))
                    && (index > 0)
                )
                {
                    if (opToMonitor.OperandString.Equals("D2000"))
                        return false;
                }
                opToMonitor.IncrementOperand(1);
            }
            return true;
        }
        #endregion "Operand Up/Down Checks"

        #region PLC Status & Data

        /// <summary>
        /// Pops and runs every queued PLC request on the read/write thread; the count is read again
        /// after each one, so requests pushed meanwhile are run in the same call. Requests the
        /// current handler does not support, such as protect operations in simulation or power
        /// events in monitoring, are dropped.
        /// </summary>
        private void WritePLCStatus()
        {
            if (m_StackEnumPLCData.Count < 1)
                return;
            int len = m_StackEnumPLCData.Count;
            while (len > 0)
            {
                PLCDataToWrite enumPLCData = (PLCDataToWrite)m_StackEnumPLCData.Pop();
                switch (enumPLCData.PLCStatusDataType)
                {
                    case EnumPLCData.ALL_DATA_CLEAR:
                        m_MonitorSimulationHandler.ClearAllOperandData();
                        break;
                    case EnumPLCData.ClearError:
                        m_MonitorSimulationHandler.ClearErrorData();
                        break;
                    case EnumPLCData.CLEAR_TC_HOLD_RESET:
                        m_MonitorSimulationHandler.ClearTimCntChanges();
                        break;
                    case EnumPLCData.CONFIRM_TC_HOLD_RESET:
                        m_MonitorSimulationHandler.ConfirmTimCntChanges();
                        break;
                    case EnumPLCData.DATALINK_INITIALIZE:
                        if (m_MonitorSimulationHandler is MonitorManager)
                        {
                            ((IMonitorHandler)m_MonitorSimulationHandler).InitializeDataLinkCommunication();
                        }
                        break;
                    case EnumPLCData.PLC_RUN:
                        m_MonitorSimulationHandler.StartPLC();
                        break;
                    case EnumPLCData.PLC_STOP:
                        m_MonitorSimulationHandler.StopPLC();
                        break;
                    case EnumPLCData.WRITE_CALENDAR:
                        if (!m_MonitorSimulationHandler.IsPLCConnceted())
                        {
                            break;
                        }
                        if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                        {
                            m_MonitorSimulationHandler.AdjustCalendarClockForFT1ADisplay(enumPLCData.PLCStatusDataToWrite);
                            break;
                        }
                        // Outside the display models that IsFT1ADisplay accepts, the calendar data
                        // is written as words starting at W0.
                        m_MonitorSimulationHandler.WriteNWordOperand(new MonitorOperand("W0"), enumPLCData.PLCStatusDataToWrite);
                        break;
                    case EnumPLCData.PowerFailure:
                        if (m_MonitorSimulationHandler is MonitorSimulationManager.Simulation.SimulationManager)
                        {
                            ((ISimulationHandler)m_MonitorSimulationHandler).PowerFailure();
                        }
                        break;
                    case EnumPLCData.PowerOn:
                        if (m_MonitorSimulationHandler is MonitorSimulationManager.Simulation.SimulationManager)
                        {
                            ((ISimulationHandler)m_MonitorSimulationHandler).PowerOn();
                        }
                        break;
                    case EnumPLCData.RELEASE_USER_PROGRAM_PROTECT:
                        if (m_MonitorSimulationHandler is MonitorManager)
                        {
                            // The protect result waits in protectState until the next read pass
                            // reports it.
                            protectState = ((IMonitorHandler)m_MonitorSimulationHandler).
                                                            ReleaseUserProgramProtect(enumPLCData.PLCStatusDataToWrite);
                        }
                        break;
                    case EnumPLCData.SET_USER_PROGRAM_PROTECT_QUESTION:
                        if (m_MonitorSimulationHandler is MonitorManager)
                        {
                            protectState = ((IMonitorHandler)m_MonitorSimulationHandler).WriteUserProgramProtectCode
                                                                    (49, enumPLCData.PLCStatusDataToWrite);
                        }
                        break;
                }
                len = m_StackEnumPLCData.Count;
            }
        }
        public IProgramEditor GetLadder()
        {
            return programEditor;
        }

        public void SetCRCandSumCheck(byte[] CRC, byte[] sumCheck)
        {
            // Simulation only; a monitor handler ignores the call.
            if (m_MonitorSimulationHandler is MonitorSimulationManager.Simulation.SimulationManager)
            {
                ((Simulation.SimulationManager)m_MonitorSimulationHandler).SetCRCandSumCheck(CRC, sumCheck);
            }
        }

        public void UpdateProgramIDReference(int programID)
        {
            this.programID = programID;
            // The rebuild happens at the start of the next read pass.
            ScreenRectangleChanged = true;    //to rebuild read monitor list.
        }

        public bool ReadUserProgramExecutionErrorHistory(List<IUserProgramExecutionErrorHistoryData> historyList)
        {
            return m_MonitorSimulationHandler.ReadUserProgramExecutionErrorHistory(historyList);
        }

        public bool ClearUserProgramExecutionErrorHistory()
        {
            return m_MonitorSimulationHandler.ClearUserProgramExecutionErrorHistory();
        }

        public uint[] ReadASIOperandCurrentValue(string[] operand)
        {
            // Looks up each name as an operand string with monitor type 16, the type the ASI
            // registration uses; unregistered names read 0, and an empty read list gives all
            // zeros.
            uint[] retValue = new uint[operand.Length];
            if ((readMonitorList == null) || (readMonitorList.Count == 0))
            {
                return retValue;
            }
            for (int i = 0; i < operand.Length; i++)
            {
                retValue[i] = 0;
                string name = operand[i];
                MonitorReadOperand item = readMonitorList.Find(
                    delegate (MonitorReadOperand monoperand)
                    {
                        if (monoperand.MonitorOperandToRead.OperandString.Equals(name) &&
                           (monoperand.MonitorOperandToRead.MonitorType == 16))
                        {
                            return true;
                        }
                        return false;
                    }
                );
                if (item != null)
                    retValue[i] = item.MonitorOperandToRead.OperandCurrentValue;
            }
            return retValue;
        }

        public void AddASIOperandsToReadMonitorList(List<string> readList)
        {
            // Registers each string as a type 16 operand counted only by dialog references; a new
            // one gets READ_DATA_OPERAND_RANGE bits and is joined into the read groups.
            lock (this)
            {
                int len = readList.Count;
                for (int i = 0; i < len; i++)
                {
                    MonitorOperand monitorOperand = new MonitorOperand(readList[i], 16);
                    bool found = false;
                    int len1 = readMonitorList.Count;
                    for (int j = 0; j < len1; j++)
                    {
                        if (monitorOperand.OperandString.Equals(readMonitorList[j].MonitorOperandToRead.OperandString) &&
                            monitorOperand.MonitorType == readMonitorList[j].MonitorOperandToRead.MonitorType)
                        {
                            found = true;
                            readMonitorList[j].DialogReferenceCount++;
                            break;
                        }
                    }
                    if (!found)
                    {
                        useReadMonitorList = false;
                        int bitsToRead = (int)MonitorReadBit.READ_DATA_OPERAND_RANGE;  //since it is not a bit operand.
                        if (bitsToRead > 0)
                        {
                            MonitorReadOperand monitorOperandRead = new MonitorReadOperand(monitorOperand);
                            monitorOperandRead.BitsToRead = bitsToRead;
                            monitorOperandRead.DialogReferenceCount++;
                            readMonitorList.Add(monitorOperandRead);
                            JoinOperandToMonitor(monitorOperand);
                        }
                    }
                }
            }
            useReadMonitorList = true;
        }

        public void RemoveASIOperandsFromReadMonitorList(List<string> removeList)
        {
            // Drops one dialog reference per string; at zero the entry and its read item are
            // removed, since program references are not counted for these operands.
            lock (this)
            {
                int len = removeList.Count;
                for (int i = 0; i < len; i++)
                {
                    MonitorOperand monitorOperand = new MonitorOperand(removeList[i], 16);
                    int len1 = readMonitorList.Count;
                    for (int j = 0; j < len1; j++)
                    {
                        if (monitorOperand.OperandString.Equals(readMonitorList[j].MonitorOperandToRead.OperandString) &&
                            monitorOperand.MonitorType == readMonitorList[j].MonitorOperandToRead.MonitorType)
                        {
                            useReadMonitorList = false;
                            readMonitorList[j].DialogReferenceCount--;
                            if (readMonitorList[j].DialogReferenceCount == 0)
                            {
                                RemoveMonitorOperandFromOperandsToReadList(monitorOperand);
                                readMonitorList.RemoveAt(j);
                            }
                            useReadMonitorList = true;
                            break;
                        }
                    }
                }
            }
        }
        public int AddDialogStatus(EnumMonitorDialogType dialogType)
        {
            // Returns the first free slot (0 to 9) for the dialog kind and marks it used, or -1
            // when all ten are taken or the kind is not tracked here.
            switch (dialogType)
            {
                case EnumMonitorDialogType.MAIN_MONITOR:
                    for (int i = 0; i < 10; i++)
                    {
                        if (!directMonitorDialogStatus[i])
                        {
                            directMonitorDialogStatus[i] = true;
                            return i;
                        }
                    }
                    break;
                case EnumMonitorDialogType.SET_RESET:
                    for (int i = 0; i < 10; i++)
                    {
                        if (!directSetResetDialogStatus[i])
                        {
                            directSetResetDialogStatus[i] = true;
                            return i;
                        }
                    }
                    break;
                case EnumMonitorDialogType.PointWrite:
                    for (int i = 0; i < 10; i++)
                    {
                        if (!pointWriteDialogStatus[i])
                        {
                            pointWriteDialogStatus[i] = true;
                            return i;
                        }
                    }
                    break;
                case EnumMonitorDialogType.BatchMonitor:
                    for (int i = 0; i < 10; i++)
                    {
                        if (!batchMonitorDialogStatus[i])
                        {
                            batchMonitorDialogStatus[i] = true;
                            return i;
                        }
                    }
                    break;
            }
            return -1;
        }

        public void DeleteDialogStatus(EnumMonitorDialogType dialogType, int index)
        {
            // Indexes outside 0 to 9 are ignored.
            if ((index < 0) || (index >= 10))
            {
                return;
            }
            switch (dialogType)
            {
                case EnumMonitorDialogType.MAIN_MONITOR:
                    directMonitorDialogStatus[index] = false;
                    break;
                case EnumMonitorDialogType.SET_RESET:
                    directSetResetDialogStatus[index] = false;
                    break;
                case EnumMonitorDialogType.PointWrite:
                    pointWriteDialogStatus[index] = false;
                    break;
                case EnumMonitorDialogType.BatchMonitor:
                    batchMonitorDialogStatus[index] = false;
                    break;
            }
        }
        #endregion  PLC Status & Data


        #region Force IO
        public Dictionary<string, ForceStatus> ForceData
        {
            get
            {
                return forceData;
            }
        }
        /// <summary>
        /// If an operand is dialog state should not change with respect to Ladder program
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="forceStatus"></param>
        public void RegisterForceOperand(string operand, ForceStatus forceStatus)
        {
            // Dictionary.Add throws if the operand is already registered.
            forceData.Add(operand, forceStatus);
        }
        public void UnregisterForceOperand(string operand)
        {
            forceData.Remove(operand);
        }
        public void UnregisterAllForceOperands()
        {
            forceData.Clear();
        }
        public ForceStatus GetForceStatus(string operand)
        {
            // Operands that were never registered read as NoForce.
            ForceStatus forceStatus = 0;
            if (forceData.TryGetValue(operand, out forceStatus))
            {
                return forceStatus;
            }
            return ForceStatus.NoForce;
        }

        public bool ForceDataContains(string operand)
        {
            ForceStatus forceStatus = 0;
            return forceData.TryGetValue(operand, out forceStatus);
        }

        private bool UpdateForceInfo(string operandChar, MonitorOperand operandStatus, MonitorOperand operandSetting, int numberOfBytes)
        {
            // Reads numberOfBytes of force status and force setting bits and adds a forceData
            // entry for every set setting bit, ForceON or ForceOFF by the status bit; either read
            // failing returns false. Allocations count ten per byte with bits 0 to 7, so byte 1
            // bit 5 from a start of 0 becomes operandChar followed by 0015.
            List<Byte> arrByteOperandStatus = new List<Byte>();
            List<Byte> arrByteOperandSetting = new List<Byte>();
            List<Byte> arrByte = new List<Byte>();
            // The simulator fills one buffer that is reused, so only the first numberOfBytes are
            // copied after each read.
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                if (!((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).
                                                                    ReadNByteData(operandStatus, numberOfBytes, arrByte))
                {
                    return false;
                }
                for (int i = 0; i < numberOfBytes; i++)
                {
                    arrByteOperandStatus.Add(arrByte[i]);
                }
                arrByte.Clear();
                if (!((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).
                                                                    ReadNByteData(operandSetting, numberOfBytes, arrByte))
                {
                    return false;
                }
                for (int i = 0; i < numberOfBytes; i++)
                {
                    arrByteOperandSetting.Add(arrByte[i]);
                }
            }
            else
            {
                if (!((MonitorManager)m_MonitorSimulationHandler).
                                                                    ReadNByteData(operandStatus, numberOfBytes, arrByteOperandStatus))
                {
                    return false;
                }
                if (!((MonitorManager)m_MonitorSimulationHandler).
                                                                    ReadNByteData(operandSetting, numberOfBytes, arrByteOperandSetting))
                {
                    return false;
                }
            }
            for (int i = 0; i < (numberOfBytes * 8); i++)
            {
                int index = i / 8;
                int offset = i % 8;
                if (((arrByteOperandSetting[index] >> offset) & 0x01) != 0)
                {
                    ForceStatus forceStatus =
                                        (((arrByteOperandStatus[index] >> offset) & 0x01) != 0) ?
                                                            ForceStatus.ForceON :
                                                            ForceStatus.ForceOFF;
                    MonitorOperand operand =
                                        new MonitorOperand(GlobalFunctions.ConvertToLanguageSpecificAllocationNumber
                                        (operandChar + (operandStatus.AllocationNumber + ((index * 10) + offset)).ToString("0000")));
                    // Add throws on a duplicate key, so callers clear ForceData before rebuilding
                    // it.
                    forceData.Add(operand.OperandString, forceStatus);
                }
            }
            return true;
        }

        public void UpdateForceIOForFC6ABook()
        {
            // Rebuilds ForceData from every configured input and output range; each range reads
            // status at prefix F or U and setting at G or J from its start allocation, and ranges
            // over 200 bytes are skipped.
            ForceData.Clear();
            const int SIZE_OF_FORCEIO_IN_BYTE = 200;
            TagRangeList tagRanges = ConfigurationManager.Instance.GetTagRange();
            for (int index = 0; index < tagRanges.Input.Length; index++)
            {
                string strAllocationNumber = tagRanges.Input[index].StartRange.ToString("D4");

                MonitorOperand operandStatus = new MonitorOperand("F" + strAllocationNumber);
                MonitorOperand operandSetting = new MonitorOperand("G" + strAllocationNumber);
                int devNum = tagRanges.Input[index].EndRange - tagRanges.Input[index].StartRange;
                // Eight valid units per ten allocations: a span of 27 gives 2 * 8 + 7 + 1 = 24
                // bits, so 3 bytes.
                int numOfBits = (devNum / 10) * 8 + (devNum % 10) + 1;
                int numOfBytes = numOfBits / 8;
                if ((numOfBits % 8) != 0) { numOfBytes++; }
                if (numOfBytes <= SIZE_OF_FORCEIO_IN_BYTE)
                {
                    UpdateForceInfo("I", operandStatus, operandSetting, numOfBytes);//forcio X update
                }
            }
            for (int index = 0; index < tagRanges.Output.Length; index++)
            {
                string strAllocationNumber = tagRanges.Output[index].StartRange.ToString("D4");
                MonitorOperand operandStatus = new MonitorOperand("U" + strAllocationNumber);
                MonitorOperand operandSetting = new MonitorOperand("J" + strAllocationNumber);
                int devNum = tagRanges.Output[index].EndRange - tagRanges.Output[index].StartRange;
                int numOfBits = (devNum / 10) * 8 + (devNum % 10) + 1;
                int numOfBytes = numOfBits / 8;
                if ((numOfBits % 8) != 0) { numOfBytes++; }
                if (numOfBytes <= SIZE_OF_FORCEIO_IN_BYTE)
                {
                    UpdateForceInfo("Q", operandStatus, operandSetting, numOfBytes);//forcio Y update
                }
            }
        }

        public void UpdateForceIO()
        {
            // Controllers that IsFC6ABook accepts are rebuilt per range; the others read one block
            // per device from allocation 0 to the configured end. With no inputs configured the
            // method returns before reading outputs too.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.CurrentConnectedPLC))
            {
                UpdateForceIOForFC6ABook();
                return;
            }

            MonitorOperand operandStatusX = new MonitorOperand("F0000");
            MonitorOperand operandSettingX = new MonitorOperand("G0000");

            MonitorOperand operandStatusY = new MonitorOperand("U0000");
            MonitorOperand operandSettingY = new MonitorOperand("J0000");

            ForceData.Clear();

            OperandInfo operandInfo = ConfigurationManager.Instance.GetOperandInfoForCurrentPLC(EnumOperandTypes.InputRelay);

            if (operandInfo.NoOfOperands == 0)
            {
                return;
            }

            int devNum = operandInfo.EndRange;
            int numOfBits = (devNum / 10) * 8 + (devNum % 10) + 1;
            int numOfBytes = numOfBits / 8;
            if ((numOfBits % 8) > 0) { numOfBytes++; }
            UpdateForceInfo("I", operandStatusX, operandSettingX, numOfBytes);//forcio X update

            operandInfo = ConfigurationManager.Instance.GetOperandInfoForCurrentPLC(EnumOperandTypes.OutputRelay);

            devNum = operandInfo.EndRange;
            numOfBits = (devNum / 10) * 8 + (devNum % 10) + 1;
            numOfBytes = numOfBits / 8;
            if ((numOfBits % 8) > 0) { numOfBytes++; }
            UpdateForceInfo("Q", operandStatusY, operandSettingY, numOfBytes);//forcio Y update
        }

        public void ForceOn(string allocationNumber)
        {
            // Sets the force status bit and the force setting bit on the device, then records
            // ForceON and notifies the force table; inputs use the f/g operands and every other
            // device the u/j operands.
            MonitorOperand operand = new MonitorOperand(allocationNumber);
            MonitorOperand opStat, opSet;
            string allocNumber = operand.AllocationNumber.ToString("0000");
            if (operand.OperandType == EnumOperandTypes.InputRelay)
            {
                opStat = new MonitorOperand("f" + allocNumber);
                opSet = new MonitorOperand("g" + allocNumber);
            }
            else
            {
                opStat = new MonitorOperand("u" + allocNumber);
                opSet = new MonitorOperand("j" + allocNumber);
            }
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)
                            m_MonitorSimulationHandler).WriteOneBitOperand(opStat, true);
                ((MonitorSimulationManager.Simulation.SimulationManager)
                            m_MonitorSimulationHandler).WriteOneBitOperand(opSet, true);
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(opStat, true);
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(opSet, true);
            }

            // forceData is keyed by the operand string as passed in, not by the status or setting
            // operand written.
            if (forceData.ContainsKey(allocationNumber))
            {
                forceData[allocationNumber] = ForceStatus.ForceON;
            }
            else
            {
                forceData.Add(allocationNumber, ForceStatus.ForceON);
            }
            if (updateForceIOData != null)
            {
                updateForceIOData(allocationNumber);
            }
        }
        public void ForceOff(string allocationNumber)
        {
            // Clears the status bit but keeps the setting bit on, so the operand stays forced to
            // off.
            MonitorOperand operand = new MonitorOperand(allocationNumber);
            MonitorOperand opStat, opSet;
            string allocNumber = operand.AllocationNumber.ToString("0000");
            if (operand.OperandType == EnumOperandTypes.InputRelay)
            {
                opStat = new MonitorOperand("f" + allocNumber);
                opSet = new MonitorOperand("g" + allocNumber);
            }
            else
            {
                opStat = new MonitorOperand("u" + allocNumber);
                opSet = new MonitorOperand("j" + allocNumber);
            }
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)
                            m_MonitorSimulationHandler).WriteOneBitOperand(opStat, false);
                ((MonitorSimulationManager.Simulation.SimulationManager)
                            m_MonitorSimulationHandler).WriteOneBitOperand(opSet, true);
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(opStat, false);
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(opSet, true);
            }

            if (forceData.ContainsKey(allocationNumber))
            {
                forceData[allocationNumber] = ForceStatus.ForceOFF;
            }
            else
            {
                forceData.Add(allocationNumber, ForceStatus.ForceOFF);
            }
            if (updateForceIOData != null)
            {
                updateForceIOData(allocationNumber);
            }
        }
        public void ForceRelease(string allocationNumber)
        {
            // Clears only the setting bit and records NoForce; the entry stays in forceData.
            MonitorOperand operand = new MonitorOperand(allocationNumber);
            MonitorOperand opSet;
            string allocNumber = operand.AllocationNumber.ToString("0000");
            if (operand.OperandType == EnumOperandTypes.InputRelay)
            {
                opSet = new MonitorOperand("g" + allocNumber);
            }
            else
            {
                opSet = new MonitorOperand("j" + allocNumber);
            }
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)
                            m_MonitorSimulationHandler).WriteOneBitOperand(opSet, false);
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(opSet, false);
            }

            if (forceData.ContainsKey(allocationNumber))
            {
                forceData[allocationNumber] = ForceStatus.NoForce;
            }
            else
            {
                forceData.Add(allocationNumber, ForceStatus.NoForce);
            }
            if (updateForceIOData != null)
            {
                updateForceIOData(allocationNumber);
            }
        }

        public void ForceAllRelease()
        {
            // Clears the whole G and J areas on the device and empties forceData.
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)
                            m_MonitorSimulationHandler).ClearOperandData('G');
                ((MonitorSimulationManager.Simulation.SimulationManager)
                            m_MonitorSimulationHandler).ClearOperandData('J');
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).DataClear('G');
                ((MonitorManager)m_MonitorSimulationHandler).DataClear('J');
            }
            forceData.Clear();
        }

        public bool SuspendForce()
        {
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                return ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).SuspendForce();
            }
            else
            {
                // In monitor mode the handler reports success as 1; RestartForce uses the same
                // call with false.
                return ((MonitorManager)m_MonitorSimulationHandler).SuspendForce(true) == 1;
            }
        }

        public bool RestartForce()
        {
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                return ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).RestartForce();
            }
            else
            {
                return ((MonitorManager)m_MonitorSimulationHandler).SuspendForce(false) == 1;
            }
        }

        public bool GetForceSuspend()
        {
            // True when the last status read reports force suspended or normal processing.
            PLCForceStatus forceStatus = (PLCForceStatus)plcStatusData.ForceStatus;
            return ((forceStatus == PLCForceStatus.Suspended) || (forceStatus == PLCForceStatus.Normal_Processing));
        }
        #endregion Force IO

        #region Modbus TCP/IP
        public void PutCommunicationData(int num, Byte[] data)
        {
            // Simulation only; monitor handlers ignore this and the following three calls.
            if (m_MonitorSimulationHandler is MonitorSimulationManager.Simulation.SimulationManager)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).PutCommunicationData(num, data);
            }
        }

        public void PutWebPageEditorData(Byte[] data, int operandSize = 4)
        {
            if (m_MonitorSimulationHandler is MonitorSimulationManager.Simulation.SimulationManager)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).PutWebPageEditorData(data, operandSize);
            }
        }

        public void LoadSimulationSettings()
        {
            if (m_MonitorSimulationHandler is MonitorSimulationManager.Simulation.SimulationManager)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).LoadSimulationSettings();
            }
        }

        public void SetCommunicationMode(int mode)
        {
            if (m_MonitorSimulationHandler is MonitorSimulationManager.Simulation.SimulationManager)
            {
                ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).SetCommunicationMode(mode);
            }
        }

        public byte[] GetReplyCommand()
        {
            // Needs a simulation handler; the cast fails for any other.
            return ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).GetReplyCommand();
        }

        public byte[] GetWebPageEditorReply()
        {
            return ((MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).GetWebPageEditorReply();
        }

        /// <summary>
        /// Assigned only after the listener has started; StopSimulation stops it.
        /// </summary>
        private System.Net.Sockets.TcpListener webPageEditorListener;

        /// <summary>
        /// While the simulation runs, the web page editor's server passes each .cgi request of a
        /// page to 127.0.0.1 at the options' simulation port as one maintenance frame (up to CR);
        /// the simulated controller's reply is written back. A port already in use is not listened on.
        /// </summary>
        private void StartWebPageEditorListener()
        {
            // The port comes from the options; if Start fails the method returns and no listener
            // thread starts.
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SimulationPortNumber);
            try
            {
                listener.Start();
            }
            catch (System.Net.Sockets.SocketException)
            {
                return;
            }
            webPageEditorListener = listener;
            // One background thread serves clients one at a time: each connection carries one
            // frame, gets at most one reply and is then closed.
            new Thread(() =>
            {
                while (true)
                {
                    System.Net.Sockets.TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        // The simulation stopped the listener.
                        return;
                    }
                    using (client)
                    {
                        try
                        {
                            System.Net.Sockets.NetworkStream stream = client.GetStream();
                            List<byte> frame = new List<byte>();
                            int data;
                            // Reads byte by byte until a CR, which stays in the frame, or until
                            // the client closes the connection.
                            while ((data = stream.ReadByte()) >= 0)
                            {
                                frame.Add((byte)data);
                                if (data == (int)CtrlChar.CR)
                                {
                                    break;
                                }
                            }
                            // A frame cut short by a closed connection is passed on as read; a
                            // null reply writes nothing back.
                            PutWebPageEditorData(frame.ToArray());
                            byte[] reply = GetWebPageEditorReply();
                            if (reply != null)
                            {
                                stream.Write(reply, 0, reply.Length);
                            }
                        }
                        catch (System.IO.IOException)
                        {
                        }
                    }
                }
            }) { IsBackground = true }.Start();
        }
        #endregion Modbus TCP/IP
        #region Properties

        public UpdateView UpdateLadderView
        {
            get { return m_delUpdateView; }
            set { m_delUpdateView = value; }
        }

        public UpdatePLCStatusData UpdatePLCStatusData
        {
            get { return m_delUpdatePLCStatusData; }
            set { m_delUpdatePLCStatusData = value; }
        }
        public UpdateForceIODialog UpdateForceIOTable
        {
            get { return updateForceIOData; }
            set { updateForceIOData = value; }
        }
        public UpdatePIDMonitorDialog UpdatePIDMonitorDialog
        {
            get { return updatePIDMonitorDialog; }
            set { updatePIDMonitorDialog = value; }
        }
        public ISymbolTable SymbolTable
        {
            get { return m_SymbolTable; }
        }

        /// <summary>
        /// Callers push PLCDataToWrite objects here; WritePLCStatus casts each popped item to that
        /// type.
        /// </summary>
        public Stack<object> RegisterItemsToWrite
        {
            get { return m_StackEnumPLCData; }
            set { m_StackEnumPLCData = value; }
        }

        public int WatchDogPreset
        {
            // Needs a handler that implements ISimulationHandler.
            get { return ((ISimulationHandler)m_MonitorSimulationHandler).GetWatchDogPreset(); }
            set { ((ISimulationHandler)m_MonitorSimulationHandler).SetWatchDogPreset(value); }
        }

        public object MonitorHandler
        {
            // Exposes the handler as object; callers cast it to the type they need.
            get { return m_MonitorSimulationHandler; }
        }

        public bool ScreenRectangleChanged
        {
            get
            {
                return screenRectangleChanged;
            }
            set
            {
                screenRectangleChanged = value;
            }
        }

        public IPLCStatusData PlcStatus
        {
            get
            {
                return plcStatusData;
            }
            set
            {
                plcStatusData = value;
            }
        }

        public INetworkConnectionSettingData NetworkConnectionSettingData
        {
            get
            {
                return networkConnectionSettingData;
            }
            set
            {
                networkConnectionSettingData = value;
            }
        }

        public IUnReadOperands ListOfUnreadOperands
        {
            get { return listOfUnreadOperands; }
            set { listOfUnreadOperands = value; }
        }

        public UpdateSerialPortMonitor UpdateSerialPortMonitorDlg
        {
            // Needs a simulation handler; the cast fails for a monitor handler.
            get { return ((Simulation.SimulationManager)m_MonitorSimulationHandler).UpdateSerialPortMonitorDlg; }
            set { ((Simulation.SimulationManager)m_MonitorSimulationHandler).UpdateSerialPortMonitorDlg = value; }
        }
        #endregion Properties
    }
}
