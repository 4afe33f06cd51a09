/*
 * Declares the contracts for live monitoring and simulation of a ladder program.
 * IMonitorSimulationManager is the hub: a session is started and stopped through it, and it holds
 * the delegates that refresh the ladder view, the PLC status display, the force I/O table and the
 * PID dialog. Callers add IMonitorOperand entries to its read lists and remove them again.
 * Operands still to be read are grouped as IOperandToMonitor ranges, each with its IItemToUpdate
 * targets, inside an IUnReadOperands collection. IPLCStatusData keeps the controller status
 * values, and force state is kept per operand string in the ForceData dictionary.
 */
using System;
using System.Collections.Generic;

using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
namespace WindLDR.CommonInterfaces.MonitorSimulationManager
{
    /// <summary>
    /// Pairs one IMonitorOperand with a settable NumberOfOperands; IOperandToMonitor collects these
    /// in its ItemsToUpdate list.
    /// </summary>
    public interface IItemToUpdate
    {
        int GetNBytesToRead();
        int NumberOfOperands { get; set; }
        IMonitorOperand Operand { get; set; }
    }

    // Delegates
    public delegate void UpdateView();

    /// <summary>
    /// Both arguments are typed object, so handlers must cast them to the concrete status and
    /// connection-setting types.
    /// </summary>
    public delegate void UpdatePLCStatusData(object a_Object, object networkConnectionSetting);

    public delegate void UpdateForceIODialog(String operand);
    public delegate void UpdatePIDMonitorDialog(object sender, System.EventArgs e);
    public interface IMonitorSimulationManager
	{
        // Properties
        
        UpdateView UpdateLadderView { get; set; }
        UpdatePLCStatusData UpdatePLCStatusData { get; set; }

        UpdateForceIODialog UpdateForceIOTable { get; set; }
        UpdatePIDMonitorDialog UpdatePIDMonitorDialog { get; set; }
        ISymbolTable SymbolTable { get; }

        // Methods
        bool StartMonitorSimulation();
        void HandleDoublClickEvent();
		bool StopMonitorSimulation();
        
        string GetNextOperand(string a_sOperand, int DataType, int a_iDirection);
        string GetMonitorOperandString(string tagName);
        bool IsWordAccess(string operandString);
        /// <summary>
        /// The new value arrives as a string in newValuebool, whatever the monitorType is.
        /// </summary>
        bool WriteOperandNewValue(string operand, int monitorType, string newValuebool, bool writeToDevice);
        
        void AddToReadMonitorList(List<IMonitorOperand> readList, bool isInLadderProgram);
        void RemoveFromReadMonitorList(List<IMonitorOperand> removeList, bool isInLadderProgram);
        /// <summary>
        /// Takes an array of operands and returns an array of long values;
        /// ReadASIOperandCurrentValue is the counterpart that takes operand strings and returns
        /// uint values.
        /// </summary>
        long[] ReadOperandCurrentValue(IMonitorOperand[] arrOperand);
        string GetMonitorValueToDisplay(uint monitorValue, int monitorDataType, string operand);
        Int32[] GetDataTypeTable(EnumOperandTypes operandType);
        global::CommonInterfaces.IProgramEditor GetLadder();
        #region PropertiesAndMethods
        object MonitorHandler { get; }
        /// <summary>
        /// A Stack is last-in first-out, so pending register writes come off with the most recent
        /// first, and each item is an object that must be cast.
        /// </summary>
        Stack<object> RegisterItemsToWrite { get; set; }
        int WatchDogPreset { get; set; }
        /// <summary>
        /// The int returned here has the same type as the index parameter of DeleteDialogStatus,
        /// which also takes the dialog type.
        /// </summary>
        int AddDialogStatus(EnumMonitorDialogType dialogType);
        void DeleteDialogStatus(EnumMonitorDialogType dialogType, int index);
        bool ScreenRectangleChanged { get; set; }
        void BuildReadMonitorList();

        void AddASIOperandsToReadMonitorList(List<string> readList);
        void RemoveASIOperandsFromReadMonitorList(List<string> removeList);

        uint[] ReadASIOperandCurrentValue(string[] operand);
        #endregion PropertiesAndMethods
        #region Monitor Handler InternalMemory
        /// <summary>
        /// The dictionary is keyed by string, the same type that the Register, Unregister, Contains
        /// and GetForceStatus methods take as operand; only a getter is exposed, so callers cannot
        /// replace the dictionary itself.
        /// </summary>
        Dictionary<string, ForceStatus> ForceData { get;}
        IPLCStatusData PlcStatus { get; }
        IUnReadOperands ListOfUnreadOperands { get; set; }

        void RegisterForceOperand(string operand, ForceStatus forceStatus);
        void UnregisterForceOperand(string operand);
        void UnregisterAllForceOperands();
        bool ForceDataContains(string operand);
        ForceStatus GetForceStatus(string operand);
        void UpdateForceIO();
        /// <summary>
        /// ForceOn, ForceOff and ForceRelease take an allocation-number string instead of the
        /// operand string that the force registry methods use.
        /// </summary>
        void ForceOn(string allocationNumber);
        void ForceOff(string allocationNumber);
        void ForceRelease(string allocationNumber);
        bool GetForceSuspend();
        /// <summary>
        /// SuspendForce and RestartForce return a bool outcome, while GetForceSuspend only queries
        /// the state.
        /// </summary>
        bool SuspendForce();
        bool RestartForce();
        void ForceAllRelease();
        void SetCRCandSumCheck(byte[] CRC, byte[] sumCheck);
        void UpdateProgramIDReference(int programID);
        #endregion Monitor Handler InternalMemory
        
        global::CommonInterfaces.INetworkConnectionSettingData NetworkConnectionSettingData { get; }
        bool IsSupportedPulseMonitorByConnnectedPLC();
        #region UserProgramExecutionErrorHistory
        /// <summary>
        /// Takes a list that the caller owns instead of returning a new one; the bool return is the
        /// outcome.
        /// </summary>
        bool ReadUserProgramExecutionErrorHistory(List<IUserProgramExecutionErrorHistoryData> historyList);
        bool ClearUserProgramExecutionErrorHistory();
        #endregion
    }

    /// <summary>
    /// Describes a span of allocation numbers with a read-only start and end, plus a byte count and
    /// update items; both Add overloads return bool, so an add can be refused.
    /// </summary>
    public interface IOperandToMonitor
    {
        // Properties
        Int32 StartAllocationNumber { get; }
        Int32 EndAllocationNumber { get; }
        List<IItemToUpdate> ItemsToUpdate { get; set; }
        Int32 NumberOfBytes { get; set; }
        IMonitorOperand Operand { get; set; }

        // Methods
        Boolean Add(IOperandToMonitor operandToMonitor);
        Boolean Add(IItemToUpdate item);
    }

    /// <summary>
    /// Nearly every member is a settable snapshot field; IsReleaseProtectSuccessful is a nullable
    /// bool, so besides true and false it has a third, unset state.
    /// </summary>
    public interface IPLCStatusData
    {
        bool StatusLED { get; set; }
        bool ErrorLED { get; set; }
        bool RunLED { get; set; }
        bool BattelyVotageLED { get; set; }
        bool RefreshCommStatus { get; set; }
        bool RefreshPLCStatus { get; set; }
        uint PreviousFirmwareVersion { get; set; }
        uint PreviousPlcType { get; set; }
        uint PreviousErrorCode { get; set; }
        List<ushort> CurrentErrorCodes { get; set; }
        byte PreviousProtectState { get; set; }
        byte PreviousTimCntChangeState { get; set; }
        byte PreviousRunStopState { get; set; }
        uint PreviousCurrentInt { get; set; }
        uint PreviousCurrentDec { get; set; }
        uint PreviousMaximumInt { get; set; }
        uint PreviousMaximumDec { get; set; }

        string PreviousDateTime { get; set; }
        bool? IsReleaseProtectSuccessful { get; set; }
        char ForceStatus { get; set; }
        bool ErrorStatus { get; set; }
        bool BattleyVolageLEDBetweenRange { get; set; }
        uint BatteryVoltage { get; set; }
    }

    /// <summary>
    /// An indexable, countable collection of IOperandToMonitor; Find and IsOperandPresent both
    /// return bool, but IsOperandPresent matches by IMonitorOperand rather than by range entry.
    /// </summary>
    public interface IUnReadOperands
	{
        // Properties
        Int32 Count { get; }
        IOperandToMonitor this[Int32 index] { get; set; }

        // Methods
        void Add(IOperandToMonitor operandToMonitor);
        Boolean Find(IOperandToMonitor operandToMonitor);
        void Remove(IOperandToMonitor operandToMonitor);
        Boolean IsOperandPresent(IMonitorOperand monitorOperand);
    }
}
