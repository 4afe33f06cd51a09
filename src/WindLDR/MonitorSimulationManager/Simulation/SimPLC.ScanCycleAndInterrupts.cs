/*
 * Simulates the controller's scan cycle: RunProcess performs one pass in run mode and StopProcess
 * one pass in stop mode, each refreshing I/O, LEDs, special data registers, the real-time clock
 * and communication in a fixed order. In a run scan, edge-triggered input interrupts fire before
 * the main program, and the timer interrupt is polled before every instruction and while the scan
 * waits out its minimum time. Each interrupt routine reuses RunUserProgram from its label's
 * address with a fresh CalcRegister, and m_bInterruptProg keeps a timer interrupt from starting
 * inside another interrupt routine. Shared state lives in fields: instructionIndex,
 * m_iNestedCount, the previous-state edge flags and device memory. syncObjectIO serializes the I/O
 * refreshes, and syncObjectExecution wraps a whole run scan.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using System;
using System.Windows.Forms;
using WindLDR.CommunicationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.APIS;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using PLCTypeDependentFunctionalities = WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public partial class SimPLC : PLC
    {
        /// <summary>
        /// Performs one complete run-mode scan under syncObjectExecution, so it does not interleave
        /// with ClearSpecialRelay or anything else that takes that lock.
        /// </summary>
        public void RunProcess()
        {
            lock (syncObjectExecution)
            {
                lock (syncObjectIO)
                {
                    // Inputs are latched once at the start of the scan, so the user program and
                    // the interrupt routines all see the same input image for this pass.
                    m_DeviceMemory.InputRefresh();
                }

                // I856
                if (ReadBitOperand(EnumOperandTypes.Special, 8004) == true && userError != (ushort)0)
                {
                    // The error LED lights only when special bit 8004 is on and userError is
                    // nonzero; if either condition fails, the LED is cleared on every scan.
                    m_bErrorLED = true;
                }
                else
                {
                    m_bErrorLED = false;
                }

                // Special Data Register
                RefreshSpecialDataRegister();
                // For analog program types, the analog function-block implementations run before
                // the user program, and their temporary results are copied out by
                // CopyToDeviceFromTemporary at the end of the scan.
                if (GlobalFunctions.ProgramType == FT1AProgramType.Analog)
                {
                    foreach (InstructionImpl instruction in analogFbImpl)
                    {
                        instruction.Execute(this);
                    }
                }
                m_bRunLED = true;
                // Special bit 8125 is set on every run scan and cleared again by ClearSpecialRelay
                // in stop mode, so it tracks whether the simulator is running.
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8125, true);
                ChangeLEDStatus();

                // D8449 is sorted into three bands: above 2300 both battery flags are off; from
                // 2001 to 2300 both are on; at 2000 or below the LED is on but the between-range
                // flag is off. For example, 2150 falls in the middle band.
                if (m_IPLC.IsFc6a())
                {
                    ushort usBatteryVoltage = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8449), "D8449");
                    if (usBatteryVoltage > 2300)
                    {
                        m_bBattleyVolageLED = false;
                        m_bBattleyVolageLEDBetweenRange = false;
                    }
                    else if (2000 < usBatteryVoltage && usBatteryVoltage <= 2300)
                    {
                        m_bBattleyVolageLED = true;
                        m_bBattleyVolageLEDBetweenRange = true;
                    }
                    else if (usBatteryVoltage <= 2000)
                    {
                        m_bBattleyVolageLED = true;
                        m_bBattleyVolageLEDBetweenRange = false;
                    }
                }

                // The clock runs before the user program, so any calendar or clock write requested
                // in the previous scan takes effect before this scan's logic reads the time
                // registers.
                RealTimeClockOperation();
                // The watchdog is restarted once per scan, and RunUserProgram checks it before
                // every instruction. A scan that loops too long therefore throws out of
                // RunProcess.
                watchDogTimer.Reset();
                // The nesting depth and the jump flag are per-scan state, so they are cleared
                // before any interrupt or main-program code runs.
                m_iNestedCount = 0;
                m_bJumpOperation = false;
                // Input interrupts are evaluated once per scan, before the main program starts at
                // offset 0.
                UserInterruptOperation();
                RunUserProgram(0);
                // Scan time is measured after the program and may busy-wait here to enforce the
                // minimum scan time in D8022.
                ScanTimeMeasure();
                exDataRegisterPresetRange1.ExecuteRelaysOperation(this);
                exDataRegisterPresetRange2.ExecuteRelaysOperation(this);

                // When special bit 8002 is on, output relays from 0 through the model's last
                // keep-clear number are cleared before the output refresh, so the physical outputs
                // see the cleared values.
                if (ReadBitOperand(EnumOperandTypes.Special, 8002) == true)
                {
                    ushort usAddress = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.OutputRelay);

                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay, 0, usAddress);
                }

                lock (syncObjectIO)
                {
                    // Outputs are written only after all program and interrupt logic has finished,
                    // so intermediate states within a scan never reach the outputs.
                    m_DeviceMemory.OutputRefresh();
                }

                // The 8120 flag is cleared only after ScanTimeMeasure and UpdateClockStates have
                // run, so each of them still sees it for exactly this one scan.
                ProcessCommunication(true);

                // Update the value of M8121, M8122 and M8123 
                // before clearing M8120 write flag.
                UpdateClockStates();
                // M8120
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8120, false);

                // The temporary function-block bits are copied only after the output refresh, so
                // they reach the device relays in time for the next scan's refresh.
                if (GlobalFunctions.ProgramType == FT1AProgramType.Analog)
                {
                    CopyToDeviceFromTemporary();
                }

            } // lock
        }

        /// <summary>
        /// Run User program
        /// </summary>
        public void RunUserProgram(int startOffset)
        {
            // instructionIndex is a shared field rather than a local. Instructions read and change
            // it through GetNextMnemonicAddress, and interrupt routines that re-enter this method
            // overwrite it.
            instructionIndex = startOffset;
            // A master-control state left active from a previous run is reset here, so it does not
            // carry into the new pass.
            if (GetCalcRegister().IsMCS())
            {
                // MCS/MCF is delete between scan.
                GetCalcRegister().ResetMasterControl();
            }

            // Script commands collected during a previous run are discarded, so each run starts
            // with an empty list.
            scriptCommands.Clear();

            do
            {
                // The timer interrupt is polled before every instruction, so its routine can start
                // between any two instructions of the main program.
                TimerInterruptOperation();

                // An index at or past the instruction count ends the run, as does a returned
                // address of -1.
                if (m_iNumberOfInstructions <= instructionIndex) break;

                // The watchdog was reset at the start of the scan in RunProcess. Exceeding it
                // aborts the whole scan with a watchdog SimulationException.
                if (watchDogTimer.IsTimeUp()) throw (new SimulationException(ExceptionType.WatchDogErrorException));

                // While a jump is in progress, instructions are stepped over without executing,
                // but GetNextMnemonicAddress is still called so the jump can locate its
                // destination.
                if (!m_bJumpOperation && instructionIndex != -1)
                {
                    try
                    {
                        m_lstInstructionImpl[instructionIndex].Execute(this);
                    }
                    catch
                    {
                    }
                }

                if (instructionIndex != -1)
                {
                    // Each instruction decides its successor. A normal instruction returns index +
                    // 1, branches return another index, and -1 ends the loop.
                    instructionIndex = m_lstInstructionImpl[instructionIndex].GetNextMnemonicAddress(this, instructionIndex);
                }
            } while (instructionIndex != -1);
        }

        /// <summary>
        /// Applies user-requested calendar or clock writes to the simulated RTC on a rising edge of
        /// their request bits, mirrors the RTC into D8008–D8014 on a timer, and for FT1A applies
        /// daylight saving time.
        /// </summary>
        private void RealTimeClockOperation()
        {
            // D8008–D8014 are rewritten from the RTC only when m_pTimerForUpdateClock expires, not
            // on every scan.
            if (m_pTimerForUpdateClock.IsTimeUp())
            {
                UpdateCalenderClockDRValues();
                m_pTimerForUpdateClock.Reset();
            }

            // D8015–D8021 hold the values the user program wants written: calendar fields from
            // D8015 to D8018 and clock fields from D8019 to D8021.
            ushort newYear = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8015), "D8015"); // Year
            ushort newMonth = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8016), "D8016"); // Month
            ushort newDay = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8017), "D8017"); // Day
            ushort newDayOfWeek = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8018), "D8018"); // Week
            ushort newHour = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8019), "D8019"); // Hour
            ushort newMinute = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8020), "D8020"); // Minutes
            ushort newSecond = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8021), "D8021"); // Seconds
            /*
             * This check was added to prevent the User program to change the status of M8016 or M8017 to zero
             */
            bool bM8016, bM8017;
            // On models outside these families, both request bits are treated as off, so only the
            // write flag below can trigger a write.
            if (m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a() || m_IPLC.IsFT1A())
            {
                bM8016 = m_DeviceMemory.ReadBit(EnumOperandTypes.Special, 8016);
                bM8017 = m_DeviceMemory.ReadBit(EnumOperandTypes.Special, 8017);
            }
            else
            {
                bM8016 = false;
                bM8017 = false;
            }
            bool bM8020 = false;
            // The write-flag bit number depends on the PLC type, and -1 means the model has none,
            // in which case bM8020 stays false.
            int nWriteFlag = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetSpecialInternalRelayOfCalendarClockDataWriteFlag();
            if (nWriteFlag != -1)
            {
                bM8020 = m_DeviceMemory.ReadBit(EnumOperandTypes.Special, nWriteFlag);
            }

            // Writes happen only on a false-to-true transition compared with the stored state from
            // the previous call. If a request bit stays on, the RTC is written once, not on every
            // scan.
            if ((m_bM8016 == false && bM8016 == true) || (m_bM8020 == false && bM8020 == true))
            {
                m_pRTC.ChangeCalender(newYear, newMonth, newDay, newDayOfWeek);
            }

            // The write flag counts as both a calendar and a clock request, so its rising edge
            // sets the date and the time in the same call.
            if ((m_bM8017 == false && bM8017 == true) || (m_bM8020 == false && bM8020 == true))
            {
                m_pRTC.ChangeClock(newHour, newMinute, newSecond);
            }
            // The current bit states become the previous states for the next call's edge
            // detection. This happens even when no write took place.
            m_bM8016 = bM8016;
            m_bM8017 = bM8017;
            m_bM8020 = bM8020;

            // The FT1A daylight-saving logic works on the current time in D8008–D8014, which
            // UpdateCalenderClockDRValues last copied from the RTC.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                ushort year = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8008), "D8008");
                ushort month = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8009), "D8009");
                ushort date = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8010), "D8010");
                ushort day = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8011), "D8011");
                ushort hour = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8012), "D8012");
                ushort min = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8013), "D8013");
                ushort sec = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8014), "D8014");

                // When the year, month, date, day, minute and second registers all read zero,
                // daylight-saving handling is skipped for this call.
                if (year == 0 && month == 0 && date == 0 && day == 0 && min == 0 && sec == 0)
                    return;

                // The registers hold a two-digit year, and 2000 is added before ApplyDST; for
                // example, a stored 24 is passed as 2024.
                if (((FAS_FT1A)m_FunctionAreaSettings).DSTSetting.DstEnabled)
                {
                    daylightSavingTimeManager.ApplyDST(isFirstStartUp, m_pRTC, m_FunctionAreaSettings, year + 2000, month, date, day, hour, min, sec, IsClockChanged);
                    // Both flags are passed only once: after the first call, ApplyDST receives
                    // false for first startup and for a clock change until something sets
                    // IsClockChanged again.
                    isFirstStartUp = false;
                    IsClockChanged = false;
                }
                else if (daylightSavingTimeManager.IsDSTOn)
                {
                    // If DST was active but has since been disabled in the settings, the clock is
                    // moved back one hour and the DST state is cleared. This happens only on the
                    // transition, because IsDSTOn is then false.
                    m_pRTC.ChangeClock((ushort)(hour - 1), min, sec);
                    daylightSavingTimeManager.IsDSTOn = false;
                }
            }
        }

        /// <summary>
        /// Update the calender clock operand values (D8008 - D8014)
        /// </summary>
        private void UpdateCalenderClockDRValues()
        {
            // RTC data index i maps to register D8008 + i; for example, index 0 goes to D8008 and
            // index 6 to D8014.
            for (int i = 0; i < 7; i++)
            {
                ushort value = m_pRTC.GetData(i);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8008 + i, value);
            }
        }

        /// <summary>
        /// Writes model-dependent constants and status words into special data registers. It is
        /// called on both run and stop scans, so user writes to these registers are overwritten
        /// each pass.
        /// </summary>
        private void RefreshSpecialDataRegister()
        {
            ushort usData;

            // D8029 receives a fixed value per PLC type. For example, FC5A_M16 writes 110,
            // FC4A_16IO writes 204, and any type not listed writes 0.
            switch (m_IPLC.GetPLCType())
            {
                case EnumPLCTypes.FC4A_10I_8PNP_2AUIO:
                    usData = 200;
                    break;
                case EnumPLCTypes.FC4A_16IO:
                    usData = 204;
                    break;
                case EnumPLCTypes.FC5A_C081:
                case EnumPLCTypes.FC5A_C081_TX2R:
                case EnumPLCTypes.FC5A_C161:
                case EnumPLCTypes.FC5A_C161_TX4R:
                case EnumPLCTypes.FC5A_D0RS:
                case EnumPLCTypes.FC5A_D0RS_RX2R:
                case EnumPLCTypes.FC5A_D0RS_TX2R:
                case EnumPLCTypes.FC5A_D1S:
                case EnumPLCTypes.FC5A_D1S_RX2R:
                case EnumPLCTypes.FC5A_D1S_TX2R:
                    usData = 210;
                    break;
                case EnumPLCTypes.FC5A_20IO:
                    usData = 100;
                    break;
                case EnumPLCTypes.FC4A_T08R1:
                case EnumPLCTypes.FC4A_T08R2:
                case EnumPLCTypes.FC4A_T08R1_NPN:
                case EnumPLCTypes.FC4A_C16R2:
                    usData = 100;
                    break;
                case EnumPLCTypes.FC5A_M16:
                    usData = 110;
                    break;
                default:
                    usData = 0;
                    break;
            }

            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8029, usData);

            // D8005 mirrors the packed general-error bits, so errors set elsewhere, such as power
            // failure, appear here on the next refresh.
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8005, m_GeneralError.GetBinaryData());

            // The second switch assigns D8002 a per-model code, with 0 for unlisted types. It runs
            // only for the FC4A, FC5A and FT1A families, so on other models D8002 and the
            // following registers are left untouched.
            if (m_IPLC.IsFc4a() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc5aBook() || m_IPLC.IsFT1A())
            {
                ushort usCapacity;
                switch (m_IPLC.GetPLCType())
                {
                    case EnumPLCTypes.FC4A_16IO:
                    case EnumPLCTypes.FC5A_D0RS_RX2R:
                        usCapacity = 0;
                        break;
                    case EnumPLCTypes.FC5A_C081:
                    case EnumPLCTypes.FC5A_D0RS_TX2R:
                        usCapacity = 1;
                        break;
                    case EnumPLCTypes.FC5A_C081_TX2R:
                    case EnumPLCTypes.FC5A_D1S:
                        usCapacity = 3;
                        break;
                    case EnumPLCTypes.FC5A_C161:
                    case EnumPLCTypes.FC5A_20IO:
                        usCapacity = 2;
                        break;
                    case EnumPLCTypes.FC5A_C161_TX4R:
                    case EnumPLCTypes.FC5A_D1S_RX2R:
                        usCapacity = 6;
                        break;
                    case EnumPLCTypes.FC5A_D0RS:
                    case EnumPLCTypes.FC5A_D1S_TX2R:
                        usCapacity = 4;
                        break;
                    case EnumPLCTypes.FC4A_T08R1:
                        usCapacity = 0;
                        break;
                    case EnumPLCTypes.FC4A_T08R2:
                        usCapacity = 1;
                        break;
                    case EnumPLCTypes.FC4A_T08R1_NPN:
                        usCapacity = 2;
                        break;
                    case EnumPLCTypes.FC4A_C16R2:
                        usCapacity = 3;
                        break;
                    case EnumPLCTypes.FC5A_M16:
                        usCapacity = 4;
                        break;
                    case EnumPLCTypes.FC4A_10I_8PNP_2AUIO:
                    default:
                        usCapacity = 0;
                        break;
                }
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8002, usCapacity);

                // D8003 takes the memory-cartridge value set globally in SimulationGlobals.
                uint uiData = (uint)SimulationGlobals.MemoryCartridgeValue;
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8003, uiData);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8031, 0x1);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8026, 0x0); //FT1A Gateway Receive Bytes timeout 
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8028, 0x0); //FT1A Gateway Receive Bytes update

            }
            // D8027 is zeroed for every model, outside the family check.
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8027, 0x0); //Gateway Receive Bytes
        }

        /// <summary>
        /// Measures the time since the previous scan ended, enforces the minimum scan time from
        /// D8022, and records the current, maximum and minimum scan times in D8023, D8024 and
        /// D8025.
        /// </summary>
        private void ScanTimeMeasure()
        {
            // While special bit 8120 is set, measurement restarts: the counter is re-based and all
            // three statistics are zeroed. RunProcess clears 8120 later in the same scan, so
            // normal measurement resumes on the next scan.
            if (m_DeviceMemory.ReadBit(EnumOperandTypes.Special, 8120) == true)
            {
                API.QueryPerformanceCounter(out m_ScanTimeCounter);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8023, 0);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8024, 0);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8025, 0);
            }
            else
            {
                long llNow;
                API.QueryPerformanceCounter(out llNow);
                long frequency;
                API.QueryPerformanceFrequency(out frequency);
                // Elapsed ticks are converted to milliseconds, with a floor of 1. For example,
                // 25,000 ticks at a frequency of 10,000,000 gives 2 ms after integer division.
                ushort usScanTime = (ushort)Math.Max(1, (int)((llNow - m_ScanTimeCounter) * 1000 / frequency));
                ushort waitScan = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8022), "D8022");

                // The requested minimum scan time is capped at runProcessThreadSleepDuration, so a
                // large D8022 cannot make the busy-wait longer than that.
                if (waitScan > runProcessThreadSleepDuration)
                {
                    waitScan = runProcessThreadSleepDuration;
                }

                // This busy-waits until the elapsed time strictly exceeds waitScan, polling the
                // timer interrupt while it waits. With D8022 = 5, the loop exits at 6 ms; with
                // D8022 = 0, it never runs, because the scan time is already at least 1.
                while (usScanTime <= waitScan)
                {
                    TimerInterruptOperation();

                    API.QueryPerformanceCounter(out llNow);
                    usScanTime = (ushort)((llNow - m_ScanTimeCounter) * 1000 / frequency);
                }


                // The end of this scan becomes the start point for measuring the next one, so the
                // wait time counts as part of the scan.
                m_ScanTimeCounter = llNow;
                ushort maxScan = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8024), "D8024");
                ushort minScan = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8025), "D8025");

                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8023, usScanTime);
                if (maxScan < usScanTime)
                {
                    m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8024, usScanTime);
                }
                // A minimum of 0 means no value has been recorded yet, for example right after the
                // 8120 reset, so the first measured scan always becomes the minimum.
                if (usScanTime < minScan || minScan == 0)
                {
                    m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8025, usScanTime);
                }
            }
        }

        /// <summary>
        /// Runs the timer-interrupt routine whose label number is in D8036 when
        /// m_pTimerForTimerInterrupt expires. It is called between instructions and during the
        /// scan-time wait.
        /// </summary>
        private void TimerInterruptOperation()
        {
            // The routine returns early while any interrupt routine is running, so a timer
            // interrupt never starts inside itself or inside an input interrupt.
            if (m_bInterruptProg == true) return;
            if (m_pTimerForTimerInterrupt.IsTimeUp() == true)
            {
                m_bInterruptProg = true;
                ushort usLabelNumber = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8036), "D8036");
                int LabelNumberAddress = GetLabelAddress(usLabelNumber);
                // If the label cannot be found, error code 14 is raised. The timer is still reset
                // below, so the error recurs at each period until the label exists.
                if (LabelNumberAddress == -1)
                {
                    UserProgramExecutionEror(14);
                }
                else
                {
                    IncSubRoutineNestedCount();
                    // The caller's CalcRegister is set aside and the routine gets a fresh one, so
                    // the routine cannot disturb the interrupted logic's state, which is restored
                    // afterwards.
                    CalcRegister pCalcRegister = m_CalcRegister;
                    m_CalcRegister = new CalcRegister();
                    RunUserProgram(LabelNumberAddress);
                    m_CalcRegister = pCalcRegister;
                    // After the routine, the nesting count goes back to 0 rather than being
                    // decremented, so any depth from the interrupted code is lost.
                    m_iNestedCount = 0;
                }
                m_bInterruptProg = false;
                // The period is restarted only after the routine completes, so the routine's own
                // run time does not count toward the next period.
                m_pTimerForTimerInterrupt.Reset();
            }
        }

        /// <summary>
        /// Checks each special input group for the edge configured in the function area settings
        /// and runs the matching interrupt routine, once per scan, before the main program.
        /// </summary>
        private void UserInterruptOperation()
        {
            for (int i = 0; i < m_FunctionAreaSettings.GetSpecialInputGroupCount(); i++)
            {
                bool bOldState = m_bInterruptInputs[i];
                // Group i reads input relay i + 2; for example, group 0 watches input 2.
                bool bNewState = m_DeviceMemory.ReadBit(EnumOperandTypes.InputRelay, i + 2);
                // The new state is stored even when the interrupt is disabled, so enabling it
                // later does not trigger on a stale edge.
                m_bInterruptInputs[i] = bNewState;

                if (m_bInterruptsEnabled[i] == true)
                {
                    // With setting 131, the routine fires on any change. With 129, it fires only
                    // when the input goes from true to false. With 130, it fires only when the
                    // input goes from false to true. Any other setting never fires.
                    if ((byte)m_FunctionAreaSettings.GetInterruptInput(i) == 131)
                    {
                        if (bOldState == bNewState) continue;
                    }
                    else if ((byte)m_FunctionAreaSettings.GetInterruptInput(i) == 129)
                    {
                        if (bOldState == false || bNewState == true) continue;
                    }
                    else if ((byte)m_FunctionAreaSettings.GetInterruptInput(i) == 130)
                    {
                        if (bOldState == true || bNewState == false) continue;
                    }
                    else
                    {
                        continue;
                    }

                    // The label register is 8032 + i, but D8036 holds the timer-interrupt label,
                    // so the addresses from there on shift up by one. Group 4 reads D8037 and
                    // group 5 reads D8038.
                    int address = i + 8032;

                    if (address == 8036)
                    {
                        address = 8037;
                    }
                    else if (address == 8037)
                    {
                        address = 8038;
                    }

                    ushort usLabelNumber = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, address), "D8032");
                    int LabelNumberAddress = GetLabelAddress(usLabelNumber);
                    if (LabelNumberAddress == -1)
                    {
                        UserProgramExecutionEror(14);
                    }
                    else
                    {
                        IncSubRoutineNestedCount();
                        // m_bInterruptProg is set before the routine runs, which blocks the timer
                        // interrupt for the whole input-interrupt routine.
                        m_bInterruptProg = true;
                        CalcRegister pCalcRegister = m_CalcRegister;
                        m_CalcRegister = new CalcRegister();
                        RunUserProgram(LabelNumberAddress);
                        m_CalcRegister = pCalcRegister;
                        m_iNestedCount = 0;
                        m_bInterruptProg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a simulated power failure: it records the failure in the general error word,
        /// which RefreshSpecialDataRegister publishes to D8005, and switches to stop mode.
        /// </summary>
        public void PowerFailProcess()
        {
            m_GeneralError.SetPowerFailure();
            m_ePLCState = EnumPLCState.Stop;
            // On FT1A, power failure also turns the run LED off, clears the user-execution and
            // watchdog errors, and discards pending timer and counter changes.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                m_bRunLED = false;
                m_GeneralError.ResetUserExecutionError();
                m_GeneralError.ResetWatchDogError();
                ClearTimCntChanges();
            }
        }

        /// <summary>
        /// Stop Process
        /// </summary>
        public void StopProcess()
        {
            // In stop mode, the FT1A run LED blinks by toggling each time runLEDTimer expires.
            // Other models simply keep it off.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (runLEDTimer.IsTimeUp())
                {
                    m_bRunLED = !m_bRunLED;
                    runLEDTimer.Reset();
                }
            }
            else
            {
                m_bRunLED = false;
            }

            // Stop-mode bookkeeping begins by clearing the status relays, so error and run flags
            // from the last run scan do not remain visible.
            ClearSpecialRelay();

            // Output relays are cleared on each stop pass unless the model's special bit is on:
            // 8025 for the FC4A, FC5A and FT1A families, and 8011 for FC3A.
            if ( ((m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a() || m_IPLC.IsFT1A())
                    && m_DeviceMemory.ReadBit(EnumOperandTypes.Special, 8025) == false)
                || (m_IPLC.IsFc3a() && m_DeviceMemory.ReadBit(EnumOperandTypes.Special, 8011) == false))
            {
                ushort usAddress = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.OutputRelay);

                m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay, 0, usAddress);
            }

            // In stop mode, inputs and outputs are refreshed together under a single lock, because
            // no program runs between the two refreshes.
            lock (syncObjectIO)
            {
                m_DeviceMemory.InputRefresh();
                m_DeviceMemory.OutputRefresh();
            }

            ChangeLEDStatus();

            if (m_IPLC.IsFc6a())
            {
                ushort usBatteryVoltage = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8449), "D8449");
                if (usBatteryVoltage > 2300)
                {
                    m_bBattleyVolageLED = false;
                    m_bBattleyVolageLEDBetweenRange = false;
                }
                else if (2000 < usBatteryVoltage && usBatteryVoltage <= 2300)
                {
                    m_bBattleyVolageLED = true;
                    m_bBattleyVolageLEDBetweenRange = true;
                }
                else if (usBatteryVoltage <= 2000)
                {
                    m_bBattleyVolageLED = true;
                    m_bBattleyVolageLEDBetweenRange = false;
                }
            }

            if (m_DeviceMemory.ReadBit(EnumOperandTypes.Special, 8004) == true && userError != (ushort)0)
            {
                m_bErrorLED = true;
            }
            else
            {
                m_bErrorLED = false;
            }
            // Clock snapshots, special registers, preset-range relays and the RTC are still
            // maintained in stop mode, so monitoring shows live values while the program is
            // stopped.
            UpdateClockStates();
            /* Call Refresh & Execute Special Data Registers */
            RefreshSpecialDataRegister();

            exDataRegisterPresetRange1.ExecuteRelaysOperation(this);
            exDataRegisterPresetRange2.ExecuteRelaysOperation(this);
            RealTimeClockOperation();
            // Active receive operations are cleared before communication is processed with false,
            // the flag that RunProcess passes as true.
            ClearAllActiveRxd();
            ProcessCommunication(false);
        }

        /// <summary>
        /// For FC5A and FT1A, the periodic clock states are captured into M8121–M8123 once per
        /// scan, so the user program sees stable values for the whole next scan.
        /// </summary>
        private void UpdateClockStates()
        {
            if (IsFc5a() || IsFT1A())
            {
                M8121 = periodicClock.GetClockState(EnumClock.ClockPls80ms);
                M8122 = periodicClock.GetClockState(EnumClock.Clock1sec);
                M8123 = periodicClock.GetClockState(EnumClock.Clock1min);
            }
        }

        public bool GetClockState(EnumClock clockType)
        {
            // For FC5A and FT1A, the snapshot taken by UpdateClockStates is returned, and clock
            // types other than the three captured ones read false. Other models read the live
            // periodic clock each time.
            if (IsFc5a() || IsFT1A())
            {
                switch (clockType)
                {
                    case EnumClock.ClockPls80ms:
                        return M8121;
                    case EnumClock.Clock1sec:
                        return M8122;
                    case EnumClock.Clock1min:
                        return M8123;
                    default:
                        return false;
                }
            }
            else
                return periodicClock.GetClockState(clockType);
        }

        /// <summary>
        /// Clears the special relays that report run, error and interrupt status. Which bits are
        /// cleared depends on the model family.
        /// </summary>
        private void ClearSpecialRelay()
        {
            // The lock is reentrant, so taking it here also works when the caller already holds
            // syncObjectExecution.
            lock (syncObjectExecution)
            {
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8001, false);
                // PLC Error
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8002, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8003, false);
                // I/O check error
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8004, false);

                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8007, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8022, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8023, false);

                // The three branches are exclusive: the FC4A and FC5A families clear 8030, 8034,
                // 8040 and 8044; FT1A clears 8030, 8040, 8045 and 8055; every other model clears
                // only 8010.
                if (IsFc5aBook() || IsFc5aBrick() || IsFc4a())
                {
                    // User Program Error
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8030, false);
                    // Interrupt Program Error
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8034, false);
                    // Runtime error in Modbus
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8040, false);
                    // Runtime Error in Inter-CPU link
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8044, false);
                }
                else if (IsFT1A())
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8030, false);
                    // Power on
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8040, false);
                    // Operation error
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8045, false);
                    // Calculation error
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8055, false);
                }
                else
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8010, false);
                }
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8120, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8125, false);

                // The range 8140–8147 is cleared as a block on FC4A and FC5A, while FT1A clears
                // 8144 separately through ClearTimerInterruptStatusInSpecialReray.
                if (m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a())
                {
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.Special, 8140, 8147);
                }
                if (IsFT1A())
                {
                    ClearInterruptInputStartusInSpecialReray();
                    ClearInterruptInputEdgeInSpecialReray();
                    ClearTimerInterruptStatusInSpecialReray();
                }
            }
        }

        /// <summary>
        /// On FT1A, the six interrupt-input status bits 8070–8075 are cleared, one per input.
        /// </summary>
        private void ClearInterruptInputStartusInSpecialReray()
        {
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8070, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8071, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8072, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8073, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8074, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8075, false);
        }

        /// <summary>
        /// On FT1A, the six interrupt-input edge bits 8080–8085 are cleared, one per input.
        /// </summary>
        private void ClearInterruptInputEdgeInSpecialReray()
        {
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8080, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8081, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8082, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8083, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8084, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8085, false);
        }

        private void ClearTimerInterruptStatusInSpecialReray()
        {
            m_DeviceMemory.WriteBit(EnumOperandTypes.Special, 8144, false);
        }

        /// <summary>
        /// Copies each analog function block's result bit from its temporary area into the device
        /// area: alarm blocks go to output relays and read-time blocks go to special relays, at the
        /// block's number.
        /// </summary>
        private void CopyToDeviceFromTemporary()
        {
            foreach (InstructionImpl instruction in m_lstInstructionImpl)
            {
                // Only blocks with at least one input connector wired to another block are copied.
                // Unconnected or block-less instructions are skipped.
                if (instruction.FunctionBlock == null) continue;
                bool bEnableBitConnected = false;
                foreach (IFBConnector connector in instruction.FunctionBlock.InputConnectors)
                {
                    if (connector.IsConnectedToBlock == true)
                    {
                        bEnableBitConnected = true;
                        break;
                    }
                }

                if (bEnableBitConnected == false) continue;

                EnumOperandTypes eFBOperandType = EnumOperandTypes.UnKnown;
                EnumOperandTypes eDeviceOperandType = EnumOperandTypes.UnKnown;

                // Only the alarm and read-time block types have a mapping. Every other type leaves
                // both operand types UnKnown.
                switch (instruction.FunctionBlock.FunctionBlockType)
                {
                    case FBType.FBTYPE_ALARM:
                        eFBOperandType = EnumOperandTypes.AlarmFBTemporary;
                        eDeviceOperandType = EnumOperandTypes.OutputRelay;
                        break;
                    case FBType.FBTYPE_READ_TIME:
                        eFBOperandType = EnumOperandTypes.ReadTimeFBTemporary;
                        eDeviceOperandType = EnumOperandTypes.Special;
                        break;
                    default:
                        break;
                }

                int blockNumber = instruction.FunctionBlock.BlockNumber;

                // blockNumber is passed by ref, so whatever value GetDevice leaves in it is the
                // index used for both the read and the write.
                Device device = m_DeviceMemory.GetDevice(eFBOperandType, ref blockNumber);

                // A null device means there is no temporary area for this block, so that block is
                // skipped.
                if (device == null) continue;

                bool bTemp = device.ReadBit(blockNumber);
                m_DeviceMemory.WriteBit(eDeviceOperandType, blockNumber, bTemp);
            }
        }

        /// <summary>
        /// PowerFailProcess sets this state to Stop. The setter allows other code to change the
        /// state directly.
        /// </summary>
        public EnumPLCState PLCState
        {
            get { return m_ePLCState; }
            set { m_ePLCState = value; }
        }

        /// <summary>
        /// The nesting count rises with each subroutine call or interrupt entry. RunProcess resets
        /// it to 0 at the start of each scan, and each interrupt resets it after its routine ends.
        /// </summary>
        public void IncSubRoutineNestedCount()
        {
            m_iNestedCount++;
        }

        public void DecSubRoutineNestedCount()
        {
            m_iNestedCount--;
        }

        public int GetSubRoutineNestedCount()
        {
            return m_iNestedCount;
        }
    }
}
