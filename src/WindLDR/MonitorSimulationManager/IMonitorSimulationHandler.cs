/*
 * Declares the operations common to monitoring and simulation, which ISimulationHandler and
 * IMonitorHandler both extend. These cover starting and stopping the PLC, status and error history
 * reads, clearing data, and reading and writing bit, word, double-word and block operands
 * addressed by a MonitorOperand.
 */
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager
{
    public interface IMonitorSimulationHandler
    {
        bool ConfirmTimCntChanges();

        bool ClearTimCntChanges();

        bool ClearErrorData();

        bool ClearAllOperandData();

        bool StartPLC();

        bool StopPLC();

        bool ReadPLCStatusData(IPLCStatusData a_PLCStatusData, bool forceSupported, INetworkConnectionSettingData networkConnectionSettingData);

        /// <summary>
        /// Gets whether the PLC is connected.
        /// </summary>
        bool IsPLCConnceted();

        bool ReadUserProgramExecutionErrorHistory(List<IUserProgramExecutionErrorHistoryData> historyList);

        bool ClearUserProgramExecutionErrorHistory();

        /// <summary>
        /// The bit value comes back through the ref argument, separate from the bool result.
        /// </summary>
        bool ReadOneBitOperand(MonitorOperand a_MonitorOperand, ref bool l_bResult);

        ushort ReadWordOperand(MonitorOperand a_MonitorOperand);

        uint ReadDoubleWordOperand(MonitorOperand monitorOperand, int operandNumber);

        /// <summary>
        /// The N-byte and N-word reads fill the list passed in rather than returning a new one.
        /// </summary>
        bool ReadNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData);

        /// <summary>
        /// Returns timer or counter values as uint for the given number of operands.
        /// </summary>
        List<uint> ReadTimerCounterValues(MonitorOperand a_monitorOperand, int a_iNoOfOperands);

        bool ReadNWordData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<ushort> a_lstData);

        void WriteOneBitOperand(MonitorOperand a_MonitorOperand, bool a_bData);

        void WriteNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData);

        void WriteWordOperand(MonitorOperand a_MonitorOperand, ushort a_iData);

        void WriteDoubleWordOperand(MonitorOperand monitorOperand, uint data);

        void WriteNWordOperand(MonitorOperand a_MonitorOperand, List<ushort> a_lstData);

        void AdjustCalendarClockForFT1ADisplay(List<ushort> a_lstData);
    }
}
