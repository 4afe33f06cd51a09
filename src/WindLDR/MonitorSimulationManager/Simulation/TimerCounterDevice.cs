using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// 타이머/카운터 값을 관리하는 클래스
    /// </summary>
    public class TimerCounterDevice
    {
        /// <summary>
        /// 타이머 설정값을 저장하는 변수
        /// </summary>
        private Device m_TimerPreset;
        /// <summary>
        /// 카운터 설정값을 저장하는 변수
        /// </summary>
        private Device m_CounterPreset;

        /// <summary>
        /// 타이머 설정값 유형을 저장하는 변수
        /// </summary>
        private List<WindLDR.Globals.Enums.EnumTimerCounterType> m_TimerPresetType;
        /// <summary>
        /// 카운터 설정값 유형을 저장하는 변수
        /// </summary>
        private List<WindLDR.Globals.Enums.EnumTimerCounterType> m_CounterPresetType;

        /// <summary>
        /// 타이머 수
        /// </summary>
        private Int32 m_iTimer;
        /// <summary>
        /// 카운터 수
        /// </summary>
        private Int32 m_iCounter;

        private List<Int32> timerInstCode;
        private List<Int32> counterInstCode;



        /// <summary>
        /// 타이머/카운터 기본 설정값을 저장하는 생성자
        /// </summary>
        public TimerCounterDevice(Int32 numOfTimer = 300, Int32 numOfCounter = 300)
        {
            m_iTimer = numOfTimer;
            m_iCounter = numOfCounter;
            // A List capacity alone holds no elements. The loops below and the AddRange calls fill
            // every slot with a default entry, so the write methods can assign by index in the
            // range 0 to count-1.
            m_TimerPresetType = new List<EnumTimerCounterType>(m_iTimer);
            m_CounterPresetType = new List<EnumTimerCounterType>(m_iCounter);
            timerInstCode = new List<int>(m_iTimer);
            // The coil type of every timer or counter starts at zero until a table write sets it.
            timerInstCode.AddRange(new int[m_iTimer]);
            counterInstCode = new List<int>(m_iCounter);
            counterInstCode.AddRange(new int[m_iCounter]);
            // Preset values are kept as word data in Device objects, indexed by the timer or
            // counter number.
            m_TimerPreset = new Device(EnumOperandTypes.TimerPreset, m_iTimer);
            m_CounterPreset = new Device(EnumOperandTypes.CounterPreset, m_iCounter);
            for (int i = 0; i < m_iTimer; i++)
            {
                m_TimerPresetType.Add(default(EnumTimerCounterType));
            }
            for (int i = 0; i < m_iCounter; i++)
            {
                m_CounterPresetType.Add(default(EnumTimerCounterType));
            }
        }

        /// <summary>
        /// 타이머/카운터에 저장된 설정값을 읽은다.
        /// </summary>
        /// <param name="a_eEnumOperandTypes">읽을 설정값의 형태</param>
        /// <param name="a_iAllocationNumber">읽을 설정값의 타이머/카운터 번호</param>
        /// <returns>해당 타이머/카운저의 설정값을 반환</returns>
        public ushort ReadWord(EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber)
        {
            ushort uReturnValue;
            //타이머 설정값이면 타이머 설정값을,
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset)
            {
                uReturnValue = m_TimerPreset.ReadWord(a_iAllocationNumber);
            }
                //카운터 설정값이면 알맞은 카운터 설정값을 반환한다.
            else
            {
                uReturnValue = m_CounterPreset.ReadWord(a_iAllocationNumber);
            }
            return uReturnValue;
        }

        /// <summary>
        /// 타이머/카운터에 설정값을 저장한다.
        /// </summary>
        /// <param name="a_eEnumOperandTypes">쓸 설정값의 형태</param>
        /// <param name="a_iAllocationNumber">쓸 설정값의 타이머/카운터 번호</param>
        /// <param name="a_uNewValue">쓸 설정값</param>
        public void WriteWord(EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber, ushort a_uNewValue)
        {
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset)
            {
                m_TimerPreset.WriteWord(a_iAllocationNumber, a_uNewValue);
            }
            else
            {
                m_CounterPreset.WriteWord(a_iAllocationNumber, a_uNewValue);
            }
        }

        /// <summary>
        /// 타이머/카운터 설정값의 타입을 읽는다.
        /// </summary>
        /// <param name="a_eEnumOperandTypes">읽을 설정값의 형태 (타이머/카운터)</param>
        /// <param name="a_iAllocationNumber">읽을 설정값의 번호</param>
        /// <returns>설정값의 타입을 반한다.</returns>
        public Int32 GetPresetType(EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber)
        {
            Int32 iReturnValue;
            //타이머 설정값이면,
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset)
            {
                //설정값 번호가 타이머 수 이상이면 1을 반환
                if (a_iAllocationNumber >= m_iTimer)
                {
                    return 1;
                }

                iReturnValue = (Int16)m_TimerPresetType[a_iAllocationNumber];
            }
            //타이머 설정값이 아니면,
            else
            {
                //설정값 번호가 카운터 수 이상이면 1을 반환
                if (a_iAllocationNumber >= m_iCounter)
                {
                    return 1;
                }

                iReturnValue = (Int16)m_CounterPresetType[a_iAllocationNumber];
            }
            return iReturnValue;
        }

        /// <summary>
        /// 타이머/카운터 설정값의 값과 값의 타입을 저장한다.
        /// </summary>
        /// <param name="a_eEnumOperandTypes">쓸 설정값의 형태 (타이머/카운터)</param>
        /// <param name="a_iAllocationNumber">쓸 설정값의 번호</param>
        /// <param name="a_uData">쓸 설정값</param>
        /// <param name="a_eTimerCounterType">쓸 설정값 타입</param>
        public void WriteTimCntTableData(
            EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber, ushort a_uData, EnumTimerCounterType a_eTimerCounterType, int coilType)
        {
            //타이머 설정값이면, 타이머 설정값과 타입을 저장한다.
            // The FBD timer blocks name the table by their device type, Timer.
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset || a_eEnumOperandTypes == EnumOperandTypes.Timer)
            {
                m_TimerPreset.WriteWord(a_iAllocationNumber, a_uData);
                m_TimerPresetType[a_iAllocationNumber] = a_eTimerCounterType;
                timerInstCode[a_iAllocationNumber] = coilType;
            }
            //타이머 설정값이 아니면, 카운터 설정값과 타입을 저장한다.
            else
            {
                m_CounterPreset.WriteWord(a_iAllocationNumber, a_uData);
                m_CounterPresetType[a_iAllocationNumber] = a_eTimerCounterType;
                counterInstCode[a_iAllocationNumber] = coilType;
            }
        }

        /// <summary>
        /// 타이머/카운터 설정값의 값과 값의 타입을 모두 지운다.
        /// </summary>
        public void ClearTimCntTableData()
        {
            m_TimerPreset = new Device(EnumOperandTypes.TimerPreset, m_iTimer);
            m_CounterPreset = new Device(EnumOperandTypes.CounterPreset, m_iCounter);
            m_TimerPresetType = new List<EnumTimerCounterType>(m_iTimer);
            m_CounterPresetType = new List<EnumTimerCounterType>(m_iCounter);
            timerInstCode = new List<int>(m_iTimer);
            timerInstCode.AddRange(new int[m_iTimer]);
            counterInstCode = new List<int>(m_iCounter);
            counterInstCode.AddRange(new int[m_iCounter]);
            for (int i = 0; i < m_iTimer; i++)
            {
                m_TimerPresetType.Add(default(EnumTimerCounterType));
            }
            for (int i = 0; i < m_iCounter; i++)
            {
                m_CounterPresetType.Add(default(EnumTimerCounterType));
            }
        }

        /// <summary>
        /// 32-bit variant. The value goes through Device.WriteDouble, but the type and coil code
        /// are still stored under the single given number.
        /// </summary>
        public void WriteTimCntTable32BitData(EnumOperandTypes operandType, 
                                              int allocationNumber, 
                                              uint data, 
                                              EnumTimerCounterType timerCounterType, 
                                              int coilType)
        {
            if (operandType == EnumOperandTypes.TimerPreset)
            {
                m_TimerPreset.WriteDouble(allocationNumber, data);
                m_TimerPresetType[allocationNumber] = timerCounterType;
                timerInstCode[allocationNumber] = coilType;
            }
            else
            {
                m_CounterPreset.WriteDouble(allocationNumber, data);
                m_CounterPresetType[allocationNumber] = timerCounterType;
                counterInstCode[allocationNumber] = coilType;
            }
        }

        /// <summary>
        /// Returns the preset as a single word only. For an entry written by
        /// WriteTimCntTable32BitData, this is not the whole 32-bit value.
        /// </summary>
        public void ReadTimCntTableData(EnumOperandTypes operandType,
                                        int allocationNumber,
                                        ref ushort presetVal,
                                        ref EnumTimerCounterType presetType,
                                        ref Int32 coilType)
        {
            if (operandType == EnumOperandTypes.TimerPreset)
            {
                presetVal = m_TimerPreset.ReadWord(allocationNumber);
                presetType = m_TimerPresetType[allocationNumber];
                coilType = timerInstCode[allocationNumber];
            }
            else
            {
                presetVal = m_CounterPreset.ReadWord(allocationNumber);
                presetType = m_CounterPresetType[allocationNumber];
                coilType = counterInstCode[allocationNumber];
            }
        }
    }
}
