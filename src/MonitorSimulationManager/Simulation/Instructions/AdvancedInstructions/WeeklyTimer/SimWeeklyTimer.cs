/*
 * Simulates a weekly timer instruction on the simulated PLC. Each scan it reads the simulated
 * clock, collects one or more schedule entries (each with ON days, ON time, OFF days and OFF time)
 * and drives the output operand ON or OFF from them. Execute first checks the registers that hold
 * the entries, three BCD words per entry: a day word, an ON time and an OFF time. Bad values raise
 * a non-fatal BCD conversion error and force the output OFF. In data register mode,
 * DataRegisterValidation or StartNormallyOpen copy register values into the Batch lists, and
 * InitilizeInputON or InitilizeInputOFF decode them into WeeklyParameter entries; otherwise the
 * entries are parsed from the operand strings. SortSettingList then turns the entries into
 * minute-of-week events and picks the state to write, or hands over to PulseOutputEnable for a
 * one-scan pulse, with fields carrying state between these steps and across scans.
 */
#region USINGDIRECTIVES

using CommonClasses.DataClasses;
using CommunicationManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.PLCCommunication;
using WindLDR.TagManager;

#endregion


namespace MonitorSimulationManager.Simulation.Instructions.AdvancedInstructions.WeeklyTimer
{
    /// <summary>
    /// Every operand comes from m_Parameter by position. Operand 0 is the first register of the
    /// entry block, 1 the input operand, 2 the output that receives the timer result, 3 the entry
    /// count, and 4 and 5 the data-register and pulse-output options. From operand 6 on there are
    /// five operands per entry: a name, ON days, ON time, OFF days and OFF time, each value taken
    /// after the ':' of its string.
    /// </summary>
    class SimWeeklyTimer : InstructionImpl
    {
        const int DAY_OF_WEEK_MAX = 128;
        const int DAY_OF_WEEK_MAX_0 = 32768;
        /// <summary>
        /// Limits for the decimal HHMM time words: ON times allow hours 0 to 23, OFF times hours up
        /// to 24, and minutes 0 to 59. ONTime (2400) is the largest OFF time accepted, so 24:00
        /// passes but 24:01 does not.
        /// </summary>
        const int ON_HOUR_MAX = 23;
        const int ON_MINUTE_MAX = 59;
        const int OFF_HOUR_MAX = 24;
        const int OFF_MINUTE_MAX = 59;
        const int ONTime = 2400;
        /// <summary>
        /// Per-entry day words, ON times and OFF times, indexed by entry number.
        /// DataRegisterValidation or StartNormallyOpen clear and refill them, and InitilizeInputON
        /// and InitilizeInputOFF read them later in the same Execute call, so the fill must come
        /// first.
        /// </summary>
        List<ushort> BatchOnTime = new List<ushort>();
        List<ushort> BatchOffTime = new List<ushort>();
        List<ushort> BatchOnOffDay = new List<ushort>();
        /// <summary>
        /// Scratch copies of the current entry's ON and OFF time words. Callers load them before
        /// calling PulseOutputChecked or PulseOutputUnchecked, which validate these fields rather
        /// than a parameter.
        /// </summary>
        ushort ON_TIME;
        ushort OFF_TIME;
        /// <summary>
        /// Word read back from the output operand after it has been written; it is only stored
        /// here.
        /// </summary>
        ushort lODValue;
        ushort ON_OFF_Days;
        /// <summary>
        /// Last parsed ON and OFF times as strings, hours and minutes. Because they are fields,
        /// they keep their values between entries and scans, so an entry decoded while its Batch
        /// list is empty reuses the previous time.
        /// </summary>
        string timeSetting_ON;
        string timeSetting_OFF;
        int ONhr;
        int ONmin;
        int oFFhr;
        int OFFmin;
        /// <summary>
        /// Edge state for PulseOutputEnable. previousVal is the pulse produced on the last call,
        /// and prevDayIndex is the minute-of-week index of that call, so a pulse lasts a single
        /// scan.
        /// </summary>
        bool previousVal;
        bool m_bValue;
        double prevDayIndex;
        /// <summary>
        /// Latched true in Execute the first time the input bit and the calculation register are
        /// both true. This class sets it nowhere else, so afterwards Execute bypasses its first
        /// validation branch on every later scan.
        /// </summary>
        bool IsInputSame;
        /// <summary>
        /// Day word value that StartNormallyOpen treats as no day selected.
        /// </summary>
        const ushort  onOFFDay = 0 ;
        const int maxOffTime = 2400;
        /// <summary>
        /// Set by SortSettingList to the state of the latest passed event today when more than one
        /// event has passed.
        /// </summary>
        bool lastValue;


        #region CONSTRUCTOR
        public SimWeeklyTimer()
        {

        }

        /// <summary>
        /// Passes the instruction's parameter to InstructionImpl; all operand lookups in this class
        /// go through m_Parameter.
        /// </summary>
        public SimWeeklyTimer(Parameter parameter)
            : base(parameter)
        {

        }

        #endregion
        #region EXECUTE

        /// <summary>
        /// Runs once per scan. It reads the options and the clock, validates the entry registers
        /// according to the input bit and the top of the calculation register, then builds the
        /// schedule and writes the output. An early return leaves the output as the validation step
        /// wrote it. Every exception is caught and discarded, so a malformed operand string
        /// silently ends this instruction's work for the scan, with no error raised.
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            try
            {
                double currentDayIndex;
                double BatchMonitoringDayIndex;
                int totalMinutesPerDay;
                List<WeeklyParameter> weekData;
                int parameterIndex;
                bool IsPulseOutputEnable;
                bool IsDataRegisterEnable;
                // Must run first: it supplies the clock-derived indexes and the option flags used
                // by the last two steps.
                WeekDataMembers(simulatorPLC, out currentDayIndex, out BatchMonitoringDayIndex, out totalMinutesPerDay, out weekData, out parameterIndex, out IsPulseOutputEnable, out IsDataRegisterEnable);
                MonitorOperand operandS1;
                MonitorOperand operandS2;
                MonitorOperand operandS3;
                MonitorOperand operandD1;
                // Role names for operand positions 0, 1, 3 and 2; the register and schedule steps
                // below receive them.
                MonitorOperands(out operandS1, out operandS2, out operandS3, out operandD1);

                // Operand 1, the same operand as operandS2.
                MonitorOperand SOperand = m_Parameter.GetOperand(1);
                // Pulse mode is on unless the last space-separated word of operand 5 equals "NO"
                // in any letter case. For example, a string ending in "no" turns it off, while any
                // other final word turns it on.
                string[] arrIsPulse = m_Parameter.GetOperand(5).OperandString.Trim().Split(' ');
                bool blnIsApplyPulseOutput = !arrIsPulse[arrIsPulse.Length - 1].ToUpperInvariant().Equals("NO");
                // A "-" in operand 1 means there is no input operand; then only the calculation
                // register decides, in the else branch at the end.
                if (!m_Parameter.GetOperand(1).OperandString.Equals("-"))
                {
                    bool blnCltStatus = GetOneBitValue(new MonitorOperand(operandS2.OperandString), simulatorPLC);               // This is used to get input coil status
                    // The same operand read as a word. The second branch below runs only when this
                    // word is zero and the calculation register is false.
                    ushort OnOFFValue = Get16BitValue(new MonitorOperand(SOperand.OperandString), EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.DataRegister);
                    if (blnCltStatus && simulatorPLC.GetCalcRegister().Top() && !IsInputSame)
                    {
                        IsInputSame = true;
                    }
                    // Runs while the calculation register is true and the latch is clear. Together
                    // with the latch step above, this means it runs only while the input bit is
                    // off.
                    if (simulatorPLC.GetCalcRegister().Top() && !IsInputSame)
                    {
                        // Operand 2 is the output written by every validation failure and by the
                        // final schedule step.
                        MonitorOperand Condition = m_Parameter.GetOperand(2);
                        MonitorOperand StartOpeand = m_Parameter.GetOperand(0);
                        MonitorOperand Operand = m_Parameter.GetOperand(3);
                        int IsOnOffTimeIndex = 6; // Skiping 6 operands, i.e. Start, Condition, Total number of ON/Off time
                        // Number of entries. Each entry consumes three registers and five
                        // operands.
                        int NoOfOnOffTime = Convert.ToInt32(Operand.OperandString);
                        int incrementValue = 1;
                        string regTag = StartOpeand.OperandString;
                        // Only the first character is kept as the register prefix; the rest of the
                        // tag is parsed as a number and incremented to step through the block.
                        string regType = StartOpeand.OperandString.Substring(0, 1);
                        int onTime = 0; //ON or OFF time

                        Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);

                        // Hour and minute from special data registers 4 and 5, the same registers
                        // WeekDataMembers reads as the current hour and minute.
                        int timeIndex1 = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 4), "D3");
                        int timeIndex2 = WindLDR.Globals.Functions.GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 5), "D5");

                        // Joins the decimal digits of hour and minute, so 10 and 30 give 1030, for
                        // comparison with the HHMM time words.
                        int currDayTime = int.Parse(timeIndex1.ToString() + timeIndex2.ToString());

                        // Per entry, the day word is read at the current tag, then the ON and OFF
                        // times at the next two tags. The tag is left one past the OFF time, at
                        // the next entry's day word.
                        for (int i = 0; i < NoOfOnOffTime; i++)
                        {
                            // Operand indexes advance through name, ON days, ON time, OFF days and
                            // OFF time. The ON time string is read after the second step and the
                            // OFF time string after the fourth, ending on the next entry's name.
                            IsOnOffTimeIndex += 1;
                            ushort dayValue = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);

                            IsOnOffTimeIndex += 1;
                            string[] arrDayTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                            // Steps to the next register; for example "D100" becomes "D101".
                            regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                            string regTagTemp = regTag;  // Register value of the edited  value. Using to set value when register value is greater then allowed.
                            ON_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                            IsOnOffTimeIndex += 1;

                            IsOnOffTimeIndex += 1;
                            string[] arrOffTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                            regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                            string regTagTemp2 = regTag;       // Register value of the edited  value. Using to set value when register value is greater then allowed.
                            // The OFF time sits two tags after the day word; the checks below read
                            // it from the OFF_TIME field.
                            OFF_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                            IsOnOffTimeIndex += 1;

                            regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);

                            if (!blnCltStatus && !blnIsApplyPulseOutput)                   // To check input coil is false and && to check pulse output is not checked
                            {
                                // On a bad time this raises the error and forces the output OFF,
                                // but the loop still continues with the next entry.
                                PulseOutputUnchecked(simulatorPLC, blnCltStatus, Condition, arrDayTime, regTagTemp, arrOffTime, regTagTemp2, dayValue, SOperand);  // To check ON/Off time are valid

                                // A zero day word ends Execute at once, so the schedule is not
                                // evaluated this scan and the output stays OFF.
                                if (!ValidationForOnOffDay(simulatorPLC, Condition, dayValue))
                                {
                                    return;
                                }

                            }
                            else if (!blnCltStatus && blnIsApplyPulseOutput)             // To check input coil is false and && to check pulse output is checked
                            {
                                PulseOutputChecked(simulatorPLC, blnCltStatus, Condition, arrDayTime, regTagTemp, arrOffTime, regTagTemp2, dayValue, SOperand);  // To check ON/Off time are valid

                                if (!ValidationForOnOffDay(simulatorPLC, Condition, dayValue))
                                {
                                    return;
                                }
                            }


                            if (dayValue.Equals(0) && ON_TIME.Equals(0) && OFF_TIME.Equals(0))        // Validation for ON/OFF day
                            {
                                simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                                SetOneBitValue(Condition, false, simulatorPLC);
                            }

                            if (ON_TIME <= currDayTime && OFF_TIME > currDayTime)   // Enable Condition when practical day index is within ON and Off time   
                            {
                                SetOneBitValue(Condition, true, simulatorPLC);
                            }
                            else
                            {
                                SetOneBitValue(Condition, true, simulatorPLC);
                                lODValue = Get16BitValue(new MonitorOperand(Condition.OperandString), EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.DataRegister);
                            }
                        }
                    }
                    else if (!simulatorPLC.GetCalcRegister().Top() && OnOFFValue == 0)
                    {

                        MonitorOperand Condition = m_Parameter.GetOperand(2);
                        MonitorOperand StartOpeand = m_Parameter.GetOperand(0);
                        MonitorOperand Operand = m_Parameter.GetOperand(3);
                        int IsOnOffTimeIndex = 6; // Skiping 6 operands, i.e. Start, Condition, Total number of ON/Off time
                        int NoOfOnOffTime = Convert.ToInt32(Operand.OperandString);
                        int incrementValue = 1;

                        string regTag = StartOpeand.OperandString;
                        string regType = StartOpeand.OperandString.Substring(0, 1);

                        for (int i = 0; i < NoOfOnOffTime; i++)
                        {
                            IsOnOffTimeIndex += 1;
                            Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);

                            IsOnOffTimeIndex += 1;
                            string[] arrDayTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                            regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                            ON_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                            IsOnOffTimeIndex += 1;

                            IsOnOffTimeIndex += 1;
                            string[] arrOffTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                            regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                            OFF_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                            IsOnOffTimeIndex += 1;
                            regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                        }

                        // Written once after the loop, not per entry.
                        SetOneBitValue(Condition, false, simulatorPLC);
                        lODValue = Get16BitValue(new MonitorOperand(Condition.OperandString), EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.DataRegister);
                        return;
                    }
                    else if (blnIsApplyPulseOutput)
                    {
                        ValidationForOnOffDayAndTime(simulatorPLC);
                    }
                }
                else
                {
                    // Without an input operand, a false calculation register forces the output OFF
                    // and skips the schedule; when it is true, execution falls through to build
                    // it.
                    MonitorOperand Condition = m_Parameter.GetOperand(2);
                    if (!simulatorPLC.GetCalcRegister().Top())
                    {
                        SetOneBitValue(Condition, false, simulatorPLC);
                        lODValue = Get16BitValue(new MonitorOperand(Condition.OperandString), EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.DataRegister);
                        return;
                    }
                }

                // Register mode: the Batch lists must be refreshed from the registers before
                // ON_OFF_Settings reads them.
                if (IsDataRegisterEnable)
                {
                    DataRegisterValidation(operandS1, operandS2, operandS3, operandD1, simulatorPLC);
                }
                ON_OFF_Settings(weekData, parameterIndex, operandS2, operandS3, operandD1, IsDataRegisterEnable, blnIsApplyPulseOutput, simulatorPLC);             // This is used to get ON/OFF day, Time and Pulse Output data

                SortSettingList(weekData, totalMinutesPerDay, currentDayIndex, operandD1, simulatorPLC, IsPulseOutputEnable, BatchMonitoringDayIndex);        // This is used to compare ON/OFF time for each day          
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Pulse-mode recheck used when Execute's first validation branch is bypassed. It walks the
        /// entries the same way Execute does, validating only each ON time while the input bit is
        /// off. Its return on a zero day word leaves this method only, so Execute still goes on to
        /// build the schedule.
        /// </summary>
        private void ValidationForOnOffDayAndTime(SimPLC simulatorPLC)
        {
            try
            {
                MonitorOperand Condition = m_Parameter.GetOperand(2);
                MonitorOperand StartOpeand = m_Parameter.GetOperand(0);
                MonitorOperand Operand0 = m_Parameter.GetOperand(1);
                MonitorOperand Operand = m_Parameter.GetOperand(3);
                string[] arrIsPulse = m_Parameter.GetOperand(5).OperandString.Trim().Split(' ');
                bool blnIsApplyPulseOutput = !arrIsPulse[arrIsPulse.Length - 1].ToUpperInvariant().Equals("NO");

                // Operand 1 read again as the input bit, the same operand Execute reads.
                bool blnCltStatus = GetOneBitValue(new MonitorOperand(Operand0.OperandString), simulatorPLC); // IS Input bit on or off

                int IsOnOffTimeIndex = 6; // Skiping 6 operands, i.e. Start, Condition, Total number of ON/Off time
                int NoOfOnOffTime = Convert.ToInt32(Operand.OperandString);
                int incrementValue = 1;
                string regTag = StartOpeand.OperandString;
                string regType = StartOpeand.OperandString.Substring(0, 1);

                for (int i = 0; i < NoOfOnOffTime; i++)
                {
                    IsOnOffTimeIndex += 1;
                    // Day word of the entry. It is read at the tag before the ON time register,
                    // and only the zero-day check below uses it.
                    ushort dayValue = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);

                    IsOnOffTimeIndex += 1;
                    string[] arrDayTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                    // Moves to the ON time register; regTag1 and regTag2 keep the ON and OFF tags
                    // for the validator.
                    regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                    string regTag1 = regTag;
                    ON_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                    IsOnOffTimeIndex += 1;

                    IsOnOffTimeIndex += 1;
                    string[] arrOffTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                    regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                    string regTag2 = regTag;
                    OFF_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                    IsOnOffTimeIndex += 1;

                    // Leaves the tag on the next entry's day word.
                    regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);

                    if (!blnCltStatus && blnIsApplyPulseOutput)
                    {
                        PulseOutputChecked(simulatorPLC, blnCltStatus, Condition, arrDayTime, regTag1, arrOffTime, regTag2, dayValue, Operand0);

                        if (!ValidationForOnOffDay(simulatorPLC, Condition, dayValue))
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns false, forces the output OFF and raises a non-fatal BCD error when the day word
        /// is zero, meaning no ON or OFF day is selected. Any non-zero word passes, and each caller
        /// stops its loop on false.
        /// </summary>
        private bool ValidationForOnOffDay(SimPLC simulatorPLC, MonitorOperand opeD1, ushort oNOffDays)
        {
            try
            {
                if (oNOffDays.Equals(0))       // Validation for ON/OFF day
                {
                    simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                    SetOneBitValue(opeD1, false, simulatorPLC);
                    return false;
                }
            }
            catch (Exception ex)
            {

            }
            return true;
        }

        /// <summary>
        /// Validates only the ON_TIME field, so the caller must load it first. An hour over 23 or a
        /// minute over 59 raises the error and forces the output OFF; for example, 2400 fails on
        /// the hour and 1260 on the minutes. When isInitilizeInputSet is true, the ON and OFF times
        /// from the operand strings are also written back to the two registers.
        /// </summary>
        private void PulseOutputChecked(SimPLC simulatorPLC, bool isInitilizeInputSet, MonitorOperand opeD1, string[] arrONTime, string tempOnTime, string[] arrOFFTime, string tempOffTime, ushort oNOffDays, MonitorOperand opeS2)
        {
            try
            {
                // ON_TIME is read as decimal HHMM: /100 gives the hours and %100 the minutes, so
                // 1745 is 17 and 45.
                if ((ON_TIME / 100) > ON_HOUR_MAX || (ON_TIME % 100) > ON_MINUTE_MAX)  // Validation for ON ime
                {
                    simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                    SetOneBitValue(opeD1, false, simulatorPLC);

                    if (isInitilizeInputSet)
                    {
                        Set16BitValue(new MonitorOperand(tempOnTime), Convert.ToUInt16(arrONTime[1].Trim()), simulatorPLC, EnumOperandTypes.DataRegister);
                        Set16BitValue(new MonitorOperand(tempOffTime), Convert.ToUInt16(arrOFFTime[1].Trim()), simulatorPLC, EnumOperandTypes.DataRegister);
                        SetOneBitValue(opeD1, false, simulatorPLC);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Validates both time fields. The ON time is checked as in PulseOutputChecked. The OFF
        /// time allows hours up to 24, minutes up to 59 and a ceiling of 2400, so 2400 passes while
        /// 2430 fails. Failures raise the non-fatal BCD error and force the output OFF; the day
        /// word parameter is not examined here.
        /// </summary>
        private void PulseOutputUnchecked(SimPLC simulatorPLC, bool isInitilizeInputSet, MonitorOperand opeD1, string[] arrONTime, string tempOnTime, string[] arrOFFTime, string tempOffTime, ushort oNOffDays, MonitorOperand opeS2)
        {
            try
            {
                if ((ON_TIME / 100) > ON_HOUR_MAX || (ON_TIME % 100) > ON_MINUTE_MAX || (OFF_TIME / 100) > OFF_HOUR_MAX || (OFF_TIME % 100) > ON_MINUTE_MAX || OFF_TIME > ONTime)
                {
                    simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                    SetOneBitValue(opeD1, false, simulatorPLC);
                    if (isInitilizeInputSet)
                    {
                        Set16BitValue(new MonitorOperand(tempOnTime), Convert.ToUInt16(arrONTime[1].Trim()), simulatorPLC, EnumOperandTypes.DataRegister);
                        Set16BitValue(new MonitorOperand(tempOffTime), Convert.ToUInt16(arrOFFTime[1].Trim()), simulatorPLC, EnumOperandTypes.DataRegister);
                        SetOneBitValue(opeD1, false, simulatorPLC);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }



        /// <summary>
        /// Reads the simulated clock from special data registers 1 to 6, derives the minute-of-week
        /// indexes, and parses the data-register and pulse options with the same last-word rule as
        /// Execute. weekData starts empty for ON_OFF_Settings to fill, and parameterIndex is set to
        /// 0.
        /// </summary>
        private void WeekDataMembers(SimPLC simulatorPLC, out double currentDayIndex, out double BatchMonitoringDayIndex, out int totalMinutesPerDay, out List<WeeklyParameter> weekData, out int parameterIndex, out bool IsPulseOutputEnable, out bool IsDataRegisterEnable)
        {
            // The indexes below use only the day, hour, minute and second values.
            int currentMonth = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 1), "D1");
            int currentYear = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 2), "D1");
            int currentDay = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 3), "D2");
            int currentHour = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 4), "D3");
            int currentMinute = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 5), "D5");
            int currentSecond = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 6), "D6");
            // Day times 1440 plus the minutes into the day. For example, day 2 at 10:30:00 gives
            // 2880 + 630 = 3510. SortSettingList builds event indexes with the same formula, so
            // the two can be compared directly.
            currentDayIndex = (currentDay * 1440) + new TimeSpan(currentHour, currentMinute, currentSecond).TotalMinutes;

            // Start of today in minutes; for example, day 2 gives 2880.
            BatchMonitoringDayIndex = currentDay * 1440;

            totalMinutesPerDay = 1440;

            string[] arrNodeType = { };
            string[] arrNodeAddress = { };
            weekData = new List<WeeklyParameter>();       // weekData will contains the data for text box control
            parameterIndex = 0;
            // Operands 4 and 5 hold the data-register and pulse options; the last word of each
            // decides, as in Execute.
            string[] arrIsDataReg = m_Parameter.GetOperand(4).OperandString.Trim().Split(' ');
            string[] arrIsPulse = m_Parameter.GetOperand(5).OperandString.Trim().Split(' ');
            IsPulseOutputEnable = !arrIsPulse[arrIsPulse.Length - 1].ToUpperInvariant().Equals("NO");
            IsDataRegisterEnable = !arrIsDataReg[arrIsDataReg.Length - 1].ToUpperInvariant().Equals("NO");
        }

        /// <summary>
        /// Maps operand positions to roles. S3 is operand 3 and D1 is operand 2, so the positions
        /// are not in role order.
        /// </summary>
        private void MonitorOperands(out MonitorOperand operandS1, out MonitorOperand operandS2, out MonitorOperand operandS3, out MonitorOperand operandD1)
        {
            operandS1 = m_Parameter.GetOperand(0);
            operandS2 = m_Parameter.GetOperand(1);
            operandS3 = m_Parameter.GetOperand(3);
            operandD1 = m_Parameter.GetOperand(2);
        }

        /// <summary>
        /// Fills the Batch lists for register mode. With the input bit off and the calculation
        /// register true, StartNormallyOpen reads the lists straight from the registers. Otherwise
        /// each entry's days and times come from the operand strings. While the input bit is on,
        /// those values are written into the registers and recorded. While it is off, the
        /// registers' own values are recorded and validated instead.
        /// </summary>
        private void DataRegisterValidation(MonitorOperand operandS1, MonitorOperand operandS2, MonitorOperand operandS3, MonitorOperand operandD1, SimPLC simulatorPLC)
        {
            try
            {
                int NoOfOnOffTime = Convert.ToInt32(operandS3.OperandString);
                string regTag = operandS1.OperandString;
                int incrementValue = 1;
                string regType = operandS1.OperandString.Substring(0, 1);

                // Each register tag is passed to this validator by reference, so the validator may
                // change the tag before it is read.
                ITagValidator instance = TagValidator.Instance;

                WeeklyParameter weeklyData = new WeeklyParameter();
                // Cleared first, so the lists hold only this call's entries at the same indexes as
                // the entries.
                BatchOnTime.Clear();
                BatchOffTime.Clear();
                BatchOnOffDay.Clear();

                int IsOnOffTimeIndex = 6; // Skiping 6 operands, i.e. Start, Condition, Total number of ON/Off time

                string[] arrIsPulse = m_Parameter.GetOperand(5).OperandString.Trim().Split(' ');
                bool blnIsApplyPulseOutput = !arrIsPulse[arrIsPulse.Length - 1].ToUpperInvariant().Equals("NO");

                bool blnCltStatus = GetOneBitValue(new MonitorOperand(operandS2.OperandString), simulatorPLC);               // This is used to get input coil status
                if (!(blnCltStatus) && simulatorPLC.GetCalcRegister().Top())
                {
                    StartNormallyOpen(operandS1, operandS2, operandS3, operandD1, simulatorPLC);
                }
                else
                {
                    for (int i = 0; i < NoOfOnOffTime; i++)
                    {
                        // Day word tag of this entry, kept because regTag moves on to the time
                        // registers.
                        string tempDataRegister = regTag;
                        IsOnOffTimeIndex += 1;
                        StringBuilder onDaySetting = new StringBuilder();
                        // Day characters after the ':' of the ON days operand. At least seven are
                        // expected; fewer make the loop below throw, which ends the method.
                        char[] arrOnDay = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':')[1].Trim().ToCharArray();
                        int temp = 0;

                        ushort OnOffValue = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);

                        // Reversed so that the last character of the operand maps to DayOfWeek 0
                        // (Sunday) and the seventh from the end to Saturday.
                        List<char> arrFlip = arrOnDay.ToList();
                        arrFlip.Reverse();
                        arrOnDay = arrFlip.ToArray();

                        // Builds a seven-character 0/1 string, Sunday first, with '1' for any
                        // character other than '-'.
                        for (int j = 0; j <= 6; j++)
                        {
                            if (!arrOnDay[temp].Equals('-'))
                            {
                                DayOfWeek props = (DayOfWeek)temp;
                                weeklyData.OnSettingDay.Add(props.ToString());
                                onDaySetting.Append(1);
                            }
                            else
                            {
                                onDaySetting.Append(0);
                            }
                            temp++;
                        }

                        IsOnOffTimeIndex += 1;
                        string[] arrOnTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                        regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                        string tempOnTime = regTag;
                        // The tag passed here may be changed by the validator, and the next
                        // increment starts from the tag it leaves; tempOnTime keeps the unadjusted
                        // tag.
                        instance.ValidateAllocationNumberByPLCRange(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, ref regTag);
                        ON_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);

                        // Input bit on: the operand's ON time overwrites the register and is
                        // recorded. Input bit off: the register's current value is recorded.
                        if (blnCltStatus)
                        {
                            Set16BitValue(new MonitorOperand(regTag), Convert.ToUInt16(arrOnTime[1].Trim()), simulatorPLC, EnumOperandTypes.DataRegister);
                            BatchOnTime.Add(Convert.ToUInt16(arrOnTime[1].Trim()));
                        }
                        else
                        {
                            BatchOnTime.Add(ON_TIME);
                        }

                        IsOnOffTimeIndex += 1;
                        StringBuilder offDaySetting = new StringBuilder();
                        // OFF days are decoded the same way as the ON days: the string is reversed
                        // and each character other than '-' gives a '1', Sunday first.
                        char[] arrOFFDay = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':')[1].Trim().ToCharArray();


                        List<char> arrOFFDayFlip = arrOFFDay.ToList();
                        arrOFFDayFlip.Reverse();
                        arrOFFDay = arrOFFDayFlip.ToArray();

                        temp = 0;

                        for (int j = 0; j <= 6; j++)
                        {
                            if (!arrOFFDay[temp].Equals('-'))
                            {
                                DayOfWeek props = (DayOfWeek)temp;
                                weeklyData.OFFSettingDay.Add(props.ToString());
                                offDaySetting.Append(1);
                            }
                            else
                            {
                                offDaySetting.Append(0);
                            }
                            temp++;
                        }

                        IsOnOffTimeIndex += 1;
                        string[] arrOFFTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                        regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                        string tempOffTime = regTag;
                        // Same tag check for the OFF time register; tempOffTime keeps the
                        // unadjusted tag.
                        instance.ValidateAllocationNumberByPLCRange(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, ref regTag);
                        OFF_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);

                        // Same choice for the OFF time: the operand value is written and recorded
                        // while the input bit is on, otherwise the register value is recorded.
                        if (blnCltStatus)
                        {
                            Set16BitValue(new MonitorOperand(regTag), Convert.ToUInt16(arrOFFTime[1].Trim()), simulatorPLC, EnumOperandTypes.DataRegister);
                            BatchOffTime.Add(Convert.ToUInt16(arrOFFTime[1].Trim()));
                        }
                        else
                        {
                            BatchOffTime.Add(OFF_TIME);
                        }

                        // Advances past the OFF time to the next entry's day word, again passing
                        // through the tag check.
                        regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                        instance.ValidateAllocationNumberByPLCRange(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, ref regTag);
                        IsOnOffTimeIndex += 1;

                        // Validation runs only while the input bit is off, using the same pulse
                        // split as Execute. A failure raises the error and forces the output OFF
                        // but does not stop the loop.
                        if (!blnCltStatus && !blnIsApplyPulseOutput)
                        {
                            PulseOutputUnchecked(simulatorPLC, blnCltStatus, operandD1, arrOnTime, tempOnTime, arrOFFTime, tempOffTime, OnOffValue, operandS2);

                        }
                        else if (!blnCltStatus && blnIsApplyPulseOutput)
                        {
                            PulseOutputChecked(simulatorPLC, blnCltStatus, operandD1, arrOnTime, tempOnTime, arrOFFTime, tempOffTime, OnOffValue, operandS2);

                        }

                        // Packs the days as a binary string of seven ON bits, a '0', then seven
                        // OFF bits. ON Sunday is bit 14, ON Saturday is bit 8, bit 7 is clear, and
                        // OFF Sunday to Saturday are bits 6 to 0. For example, ON Sunday and
                        // Monday with OFF Monday gives "1100000" + "0" + "0100000", which is
                        // 24608.
                        ushort temp1 = Convert.ToUInt16(Convert.ToInt64(onDaySetting.ToString() + "0" + offDaySetting.ToString(), 2));
                        // Only while the input bit is on is the packed word written to the day
                        // register; otherwise the register's own word goes into the list.
                        if (blnCltStatus)
                        {
                            Set16BitValue(new MonitorOperand(tempDataRegister), temp1, simulatorPLC, EnumOperandTypes.DataRegister);
                            BatchOnOffDay.Add(temp1);
                        }
                        else
                        {
                            BatchOnOffDay.Add(OnOffValue);
                        }

                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Register-only path for when the input bit is off and the calculation register is true.
        /// It reads each entry's day word, ON time and OFF time into the Batch lists and validates
        /// them according to pulse mode. The first invalid entry raises a non-fatal BCD error,
        /// forces the output OFF and returns. The lists then hold the entries up to and including
        /// the failing one.
        /// </summary>
        private void StartNormallyOpen(MonitorOperand operandS1, MonitorOperand operandS2, MonitorOperand operandS3, MonitorOperand operandD1, SimPLC simulatorPLC)
        {
            try
            {
                int NoOfOnOffTime = Convert.ToInt32(operandS3.OperandString);
                string regTag = operandS1.OperandString;
                int incrementValue = 1;
                string regType = operandS1.OperandString.Substring(0, 1);

                ITagValidator instance = TagValidator.Instance;

                WeeklyParameter weeklyData = new WeeklyParameter();
                BatchOnTime.Clear();
                BatchOffTime.Clear();
                BatchOnOffDay.Clear();

                int IsOnOffTimeIndex = 6; // Skiping 6 operands, i.e. Start, Condition, Total number of ON/Off time
                bool blnCltStatus = GetOneBitValue(new MonitorOperand(operandS2.OperandString), simulatorPLC);
                string[] arrIsPulse = m_Parameter.GetOperand(5).OperandString.Trim().Split(' ');
                bool blnIsApplyPulseOutput = !arrIsPulse[arrIsPulse.Length - 1].ToUpperInvariant().Equals("NO");

                for (int i = 0; i < NoOfOnOffTime; i++)
                {
                    IsOnOffTimeIndex += 1;
                    // Stored both in the field and in the list; the checks below test the field.
                    ON_OFF_Days = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                    BatchOnOffDay.Add(ON_OFF_Days);

                    IsOnOffTimeIndex += 1;
                    // Each register tag goes through the validator, which may change it, before
                    // the next one is derived from it.
                    regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                    instance.ValidateAllocationNumberByPLCRange(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, ref regTag);
                    ON_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                    BatchOnTime.Add(ON_TIME);

                    IsOnOffTimeIndex += 1;
                    IsOnOffTimeIndex += 1;
                    regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                    instance.ValidateAllocationNumberByPLCRange(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, ref regTag);
                    OFF_TIME = Get16BitValue(new MonitorOperand(regTag), EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DataRegister);
                    BatchOffTime.Add(OFF_TIME);

                    regTag = regType + Convert.ToString(Convert.ToInt32(regTag.Substring(1)) + incrementValue);
                    instance.ValidateAllocationNumberByPLCRange(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, ref regTag);
                    IsOnOffTimeIndex += 1;

                    // Without pulse, both times and the day word are checked, so an OFF time of
                    // 2430 or a zero day word fails. With pulse, only the ON time and the day word
                    // are checked.
                    if (!blnCltStatus && !blnIsApplyPulseOutput)
                    {

                        if (((ON_TIME / 100) > ON_HOUR_MAX) || ((ON_TIME % 100) > ON_MINUTE_MAX) || ((OFF_TIME / 100) > OFF_HOUR_MAX) || ((OFF_TIME % 100) > ON_MINUTE_MAX) || OFF_TIME > ONTime || ON_OFF_Days.Equals(onOFFDay))
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    else if (!blnCltStatus && blnIsApplyPulseOutput)
                    {
                        if (((ON_TIME / 100) > ON_HOUR_MAX) || ((ON_TIME % 100) > ON_MINUTE_MAX) || ON_OFF_Days.Equals(onOFFDay))
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    // All three words zero also fails. This check also applies while the input bit
                    // is on, when neither branch above runs.
                    if (ON_OFF_Days.Equals(0) && ON_TIME.Equals(0) && OFF_TIME.Equals(0))
                    {
                        simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                        SetOneBitValue(operandD1, false, simulatorPLC);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Chooses where the WeeklyParameter entries come from. InitilizeInputOFF uses only the
        /// Batch lists and runs in register mode with the input bit off and the calculation
        /// register true, the same condition under which DataRegisterValidation called
        /// StartNormallyOpen. Every other case goes to InitilizeInputON.
        /// </summary>
        private void ON_OFF_Settings(List<WeeklyParameter> weekData, int parameterIndex, MonitorOperand operandS2, MonitorOperand operandS3, MonitorOperand operandD1, bool IsDataRegisterEnable, bool IsPulseOutptEnable, SimPLC simulatorPLC)
        {
            try
            {
                if (IsDataRegisterEnable)
                {
                    if (!GetOneBitValue(new MonitorOperand(operandS2.OperandString), simulatorPLC) && simulatorPLC.GetCalcRegister().Top())
                    {
                        InitilizeInputOFF(weekData, operandS3, operandD1, IsPulseOutptEnable, simulatorPLC);
                    }
                    else
                    {
                        InitilizeInputON(weekData, operandS3, operandD1, IsDataRegisterEnable, IsPulseOutptEnable, simulatorPLC);
                    }
                }
                else
                {
                    InitilizeInputON(weekData, operandS3, operandD1, IsDataRegisterEnable, IsPulseOutptEnable, simulatorPLC);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds one WeeklyParameter per entry and appends it to weekData. Without register mode,
        /// days and times are parsed from the operand strings; in register mode, they are decoded
        /// from the Batch lists by entry number. An entry with no ON day, or with no OFF day
        /// outside pulse mode, raises a non-fatal BCD error, forces the output OFF and returns.
        /// SortSettingList still runs afterwards on the shorter list.
        /// </summary>
        private void InitilizeInputON(List<WeeklyParameter> weekData, MonitorOperand operandS3, MonitorOperand operandD1, bool IsDataRegisterEnable, bool IsPulseOutptEnable, SimPLC simulatorPLC)
        {
            try
            {
                int NoOfOnOffTime = Convert.ToInt32(operandS3.OperandString);
                int IsOnOffTimeIndex = 6; // Skiping 6 operands, i.e. Start, Condition, Total number of ON/Off time

                for (int j = 0; j < NoOfOnOffTime; j++)
                {
                    WeeklyParameter weeklyData = new WeeklyParameter();
                    // The entry's name operand, at the position just before its ON days.
                    weeklyData.ParameterName = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString;


                    IsOnOffTimeIndex += 1;

                    if (!IsDataRegisterEnable)
                    {
                        // In this branch the first character maps to Sunday and the seventh to
                        // Saturday; any character other than '-' selects the day.
                        char[] arrOnDay = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':')[1].Trim().ToCharArray();
                        int temp = 0;
                        for (int i = 0; i <= 6; i++)
                        {
                            if (!arrOnDay[temp].Equals('-'))
                            {
                                DayOfWeek props = (DayOfWeek)temp;
                                weeklyData.OnSettingDay.Add(props.ToString());
                            }
                            temp++;
                        }
                        if (weeklyData.OnSettingDay.Count == 0)     // Handle error when all the days are unchecked
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    else
                    {
                        int temp = 0;
                        // Pads the day word to 16 binary digits and takes the high byte. After
                        // reversal, character i is bit 8+i, so bits 8 to 14 select Sunday to
                        // Saturday; for example, 0x0300 selects Sunday and Monday.
                        if (BatchOnOffDay.Count > 0 && BatchOnOffDay[j] >= 0)
                        {
                            string result = Convert.ToString(BatchOnOffDay[j], 2);
                            while (result.Length < 16)
                            {
                                result = "0" + result;
                            }
                            char[] arrOnDay = result.ToCharArray(0, 8);

                            Array.Reverse(arrOnDay);
                            for (int i = 0; i <= 6; i++)
                            {
                                if (!arrOnDay[temp].Equals('0'))
                                {
                                    DayOfWeek props = (DayOfWeek)temp;
                                    weeklyData.OnSettingDay.Add(props.ToString());
                                }
                                temp++;
                            }
                            if (weeklyData.OnSettingDay.Count == 0)     // Handle error when all the days are unchecked
                            {
                                simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                                SetOneBitValue(operandD1, false, simulatorPLC);
                                return;
                            }
                        }
                    }
                    IsOnOffTimeIndex += 1;

                    if (!IsDataRegisterEnable)
                    {
                        // Time operand as four digits HHMM: "0830" gives hour 8 and minute 30. A
                        // value shorter than two characters throws, which ends the method.
                        string[] arrTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                        timeSetting_ON = arrTime[1].Trim();
                        ONhr = Convert.ToInt32(timeSetting_ON.Substring(0, 2));
                        ONmin = Convert.ToInt32(timeSetting_ON.Substring(2));
                    }
                    else
                    {
                        if (BatchOnTime.Count > 0 && BatchOnTime[j] >= 0)
                        {
                            // The "00:00" custom format pads the number to four digits and inserts
                            // a literal colon. So 830 becomes "08:30": characters 0 and 1 give
                            // hour 8, and the text from character 3 gives minute 30.
                            this.timeSetting_ON = BatchOnTime[j].ToString("00:00");
                            ONhr = Convert.ToInt32(timeSetting_ON.Substring(0, 2));
                            ONmin = Convert.ToInt32(timeSetting_ON.Substring(3));
                        }

                    }
                    // If neither branch set ONhr and ONmin, this entry reuses the values left from
                    // before.
                    TimeSpan setTime_ON = new TimeSpan(ONhr, ONmin, 0);
                    setTime_ON = new TimeSpan(ONhr, ONmin, 0);
                    weeklyData.OnSettingTime = setTime_ON;

                    IsOnOffTimeIndex += 1;

                    if (!IsDataRegisterEnable)
                    {
                        string arrOffDay = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':')[1].Trim();
                        char[] arrDay = arrOffDay.ToCharArray();
                        var myEnum = arrOffDay.GetEnumerator();
                        int temp = 0;
                        for (int i = 0; i <= 6; i++)
                        {
                            if (!arrDay[temp].Equals('-'))
                            {
                                DayOfWeek props = (DayOfWeek)temp;
                                weeklyData.OFFSettingDay.Add(props.ToString());
                            }
                            temp++;
                        }
                        // An empty OFF day set is allowed in pulse mode because SortSettingList
                        // replaces the OFF days with the ON days.
                        if (weeklyData.OFFSettingDay.Count == 0 && !IsPulseOutptEnable)     // Handle error when all the days are unchecked
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    else
                    {
                        int temp = 0;
                        if (BatchOnOffDay.Count > 0 && BatchOnOffDay[j] >= 0)
                        {
                            string result = Convert.ToString(BatchOnOffDay[j], 2);
                            while (result.Length < 16)
                            {
                                result = "0" + result;
                            }
                            // Low byte of the padded word. After reversal, character i is bit i,
                            // so bits 0 to 6 select Sunday to Saturday; for example, 0x0041 gives
                            // OFF on Sunday and Saturday.
                            char[] arrOFFDay = result.ToCharArray(8, result.Length - 8);

                            Array.Reverse(arrOFFDay);
                            for (int i = 0; i <= 6; i++)
                            {
                                if (temp < arrOFFDay.Length && !arrOFFDay[temp].Equals('0'))
                                {
                                    DayOfWeek props = (DayOfWeek)temp;
                                    weeklyData.OFFSettingDay.Add(props.ToString());
                                }
                                temp++;
                            }
                            if (weeklyData.OFFSettingDay.Count == 0 && !IsPulseOutptEnable)     // Handle error when all the days are unchecked
                            {
                                simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                                SetOneBitValue(operandD1, false, simulatorPLC);
                                return;
                            }
                        }
                    }

                    IsOnOffTimeIndex += 1;
                    if (!IsDataRegisterEnable)
                    {
                        // Same HHMM parsing as the ON time operand.
                        string[] arrTime = m_Parameter.GetOperand(IsOnOffTimeIndex).OperandString.Split(':');
                        timeSetting_OFF = arrTime[1].Trim();
                        oFFhr = Convert.ToInt32(timeSetting_OFF.Substring(0, 2));
                        OFFmin = Convert.ToInt32(timeSetting_OFF.Substring(2));
                    }
                    else
                    {
                        if (BatchOffTime.Count > 0 && BatchOffTime[j] >= 0)
                        {
                            this.timeSetting_OFF = BatchOffTime[j].ToString("00:00");
                            oFFhr = Convert.ToInt32(timeSetting_OFF.Substring(0, 2));
                            OFFmin = Convert.ToInt32(timeSetting_OFF.Substring(3));
                        }
                    }
                    // TimeSpan accepts an hour of 24, so an OFF time of 2400 becomes one whole day
                    // (1440 minutes), which SortSettingList places at the start of the following
                    // day's index.
                    TimeSpan setTime_OFF = new TimeSpan(oFFhr, OFFmin, 0);
                    setTime_OFF = new TimeSpan(oFFhr, OFFmin, 0);
                    weeklyData.OFFSettingTime = setTime_OFF;
                    IsOnOffTimeIndex += 1;

                    // Added only after all four parts are processed; an early return drops this
                    // entry and every later one.
                    weekData.Add(weeklyData);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds the entries purely from the Batch lists that StartNormallyOpen filled, with the
        /// same bit layout as InitilizeInputON's register branch. Days are decoded only when the
        /// day list has a non-zero word for entry j. Times are taken only when the day list reaches
        /// entry j; otherwise the hour and minute fields keep earlier values. Empty day sets are
        /// handled as in InitilizeInputON.
        /// </summary>
        private void InitilizeInputOFF(List<WeeklyParameter> weekData, MonitorOperand operandS3, MonitorOperand operandD1, bool IsPulseOutptEnable, SimPLC simulatorPLC)
        {
            try
            {
                int NoOfOnOffTime = Convert.ToInt32(operandS3.OperandString);
                int IsOnOffTimeIndex = 6; // Skiping 6 operands, i.e. Start, Condition, Total number of ON/Off time

                for (int j = 0; j < NoOfOnOffTime; j++)
                {

                    WeeklyParameter weeklyData = new WeeklyParameter();
                    IsOnOffTimeIndex += 1;
                    int tempOnDay = 0;
                    // Requires a non-zero day word; a zero word leaves the entry with no ON days
                    // and no error raised here.
                    if (BatchOnOffDay.Count > 0 && BatchOnOffDay.Count > j && BatchOnOffDay[j] > 0)
                    {
                        string result = Convert.ToString(BatchOnOffDay[j], 2);
                        while (result.Length < 16)
                        {
                            result = "0" + result;
                        }
                        char[] arrOnDay = result.ToCharArray(0, 8);

                        Array.Reverse(arrOnDay);
                        for (int i = 0; i <= 7; i++)
                        {
                            if (!arrOnDay[tempOnDay].Equals('0'))
                            {
                                DayOfWeek props = (DayOfWeek)tempOnDay;
                                weeklyData.OnSettingDay.Add(props.ToString());
                            }
                            tempOnDay++;
                        }
                        if (weeklyData.OnSettingDay.Count == 0)     // Handle error when all the days are unchecked
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    IsOnOffTimeIndex += 1;

                    // The guard checks the day list's length, so the time lists are assumed to be
                    // at least as long.
                    if (BatchOnTime.Count > 0 && BatchOnOffDay.Count > j && BatchOnTime[j] >= 0)
                    {
                        this.timeSetting_ON = BatchOnTime[j].ToString("00:00");
                        ONhr = Convert.ToInt32(timeSetting_ON.Substring(0, 2));
                        ONmin = Convert.ToInt32(timeSetting_ON.Substring(3));
                    }

                    TimeSpan setTime_ON = new TimeSpan(ONhr, ONmin, 0);
                    setTime_ON = new TimeSpan(ONhr, ONmin, 0);
                    weeklyData.OnSettingTime = setTime_ON;
                    IsOnOffTimeIndex += 1;

                    int tempOffDay = 0;
                    if (BatchOnOffDay.Count > 0 && BatchOnOffDay.Count > j && BatchOnOffDay[j] > 0)
                    {
                        string result = Convert.ToString(BatchOnOffDay[j], 2);
                        while (result.Length < 16)
                        {
                            result = "0" + result;
                        }
                        char[] arrOFFDay = result.ToCharArray(8, result.Length - 8);
                        Array.Reverse(arrOFFDay);
                        for (int i = 0; i <= 6; i++)
                        {
                            if (!arrOFFDay[tempOffDay].Equals('0'))
                            {
                                DayOfWeek props = (DayOfWeek)tempOffDay;
                                weeklyData.OFFSettingDay.Add(props.ToString());
                            }
                            tempOffDay++;
                        }
                        if (weeklyData.OFFSettingDay.Count == 0 && !IsPulseOutptEnable)     // Handle error when all the days are unchecked
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ExecutionErrors.NonFatal_BCDConversionError);
                            SetOneBitValue(operandD1, false, simulatorPLC);
                            return;
                        }
                    }
                    IsOnOffTimeIndex += 1;

                    if (BatchOffTime.Count > 0 && BatchOnOffDay.Count > j && BatchOffTime[j] >= 0)
                    {
                        this.timeSetting_OFF = BatchOffTime[j].ToString("00:00");
                        oFFhr = Convert.ToInt32(timeSetting_OFF.Substring(0, 2));
                        OFFmin = Convert.ToInt32(timeSetting_OFF.Substring(3));
                    }
                    TimeSpan setTime_OFF = new TimeSpan(oFFhr, OFFmin, 0);
                    setTime_OFF = new TimeSpan(oFFhr, OFFmin, 0);
                    weeklyData.OFFSettingTime = setTime_OFF;
                    IsOnOffTimeIndex += 1;

                    weekData.Add(weeklyData);
                }
            }
            catch (Exception ex)
            {

            }
        }



        /// <summary>
        /// Expands the entries into timed events, one for each selected ON or OFF day, indexed by
        /// minute of week with the same formula as currentDayIndex, and then decides the output.
        /// Without pulse, the output takes the state of the last event at or before the current
        /// minute today, or else the state carried over from the previous day. With pulse,
        /// PulseOutputEnable decides. The result reaches operandD1 only while the calculation
        /// register is true; otherwise OFF is written.
        /// </summary>
        private void SortSettingList(List<WeeklyParameter> weekData, int totalMinutesPerDay, double currentDayIndex, MonitorOperand operandD1, SimPLC simulatorPLC, bool IsPulseOutputEnable, double BatchMonitoringDayIndex)
        {
            try
            {
                List<DaysOfWeek> DayColl = new List<DaysOfWeek>();
                List<DaysOfWeek> SortedDayColl = new List<DaysOfWeek>();
                bool isGreater = false;
                // i runs over DayOfWeek 0 to 6, Sunday to Saturday, and day names are matched as
                // strings against each entry's day lists.
                for (int i = 0; i < 7; i++)
                {
                    DayOfWeek props = (DayOfWeek)i;
                    var dayName = props.ToString();

                    foreach (var data in weekData)
                    {
                        if (IsPulseOutputEnable)
                        {
                            // In pulse mode each entry's OFF days become the same list instance as
                            // its ON days, and its OFF time an equal time, so every ON event has
                            // an OFF event at the same minute.
                            data.OFFSettingDay = data.OnSettingDay;
                            data.OFFSettingTime = new TimeSpan(data.OnSettingTime.Hours, data.OnSettingTime.Minutes, data.OnSettingTime.Seconds);
                        }
                        // Marks entries whose OFF time is earlier in the day than their ON time,
                        // such as ON 22:00 with OFF 06:00.
                        isGreater = data.OFFSettingTime.Ticks < data.OnSettingTime.Ticks;
                        if (data.OnSettingDay.Contains(dayName))
                        {
                            // For ON at 08:30 on day 1, DayIndex is 1440 + 510 = 1950, while
                            // CurrentDayIndex keeps the day number 0 to 6.
                            DayColl.AddRange(data.OnSettingDay.Where(onDay => onDay.Equals(dayName)).Select(onDay => new DaysOfWeek
                            {
                                TabIndex = data.PropertyIndex,
                                IsStartON = true,
                                DayIndex = (i * totalMinutesPerDay) + data.OnSettingTime.TotalMinutes,
                                TotalMins = data.OnSettingTime.TotalMinutes,
                                TotalSec = data.OnSettingTime.TotalSeconds,
                                CurrentDayIndex = i,
                                ON_OFF_SettingTime = data.OnSettingTime,
                                IsONTimeGreater = isGreater
                            }));
                        }

                        if (data.OFFSettingDay.Contains(dayName))
                        {
                            DayColl.AddRange(data.OFFSettingDay.Where(offDay => offDay.Equals(dayName)).Select(offDay => new DaysOfWeek
                            {
                                TabIndex = data.PropertyIndex,
                                IsStartON = false,
                                DayIndex = (i * totalMinutesPerDay) + data.OFFSettingTime.TotalMinutes,
                                TotalMins = data.OFFSettingTime.TotalMinutes,
                                CurrentDayIndex = i,
                                ON_OFF_SettingTime = data.OFFSettingTime,
                                IsONTimeGreater = isGreater
                            }));
                        }
                    }
                }

                if (DayColl.Count > 0)
                {
                    DayColl = DayColl.Distinct().ToList();
                    // OrderBy is stable, so within one day the events keep their insertion order:
                    // for each entry its ON event before its OFF event, and entries in weekData
                    // order.
                    DayColl = DayColl.ToList().OrderBy(x => x.CurrentDayIndex).ToList().Distinct().ToList();
                }

                double lastDayIndex = 0;
                bool IsLastONValue = false;
                if (!IsPulseOutputEnable)
                {
                    // For events at the same minute on the same day only the last inserted is
                    // kept, so an OFF at the same minute as its entry's ON, or a later entry's
                    // event, wins.
                    foreach (var item in DayColl.GroupBy(a => a.CurrentDayIndex).ToList())
                    {
                        var gItem = item.GroupBy(t => t.DayIndex).ToList();
                        SortedDayColl.AddRange(gItem.Select(t => t.Distinct().Last()));
                    }

                    DayColl.Clear();
                    DayColl.AddRange(SortedDayColl);

                    // Today's day number from special data register 3, the same register
                    // WeekDataMembers reads as the current day.
                    int dayIndex = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.SpecialDataRegister, 3), "D2");

                    if (DayColl.Count > 0)
                    {
                        // IsLastONValue is the state at the end of the previous day. lastDayIndex
                        // is today minus one, or 6 when today is 0, so day 0 looks back to day 6.
                        if (dayIndex > 0)
                        {
                            lastDayIndex = dayIndex - 1;
                            if (lastDayIndex > 0 && DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex).ToList().Count > 0)
                            {
                                var curreList = DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex);
                                if (curreList.Where(a => a.CurrentDayIndex == lastDayIndex).ToList().Count > 0)
                                {
                                    // Of the events on the previous day, the one with the highest
                                    // DayIndex gives the carried-over state.
                                    IsLastONValue = curreList.Where(a => a.CurrentDayIndex == lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                                }
                                else
                                {
                                    // No event on the previous day: the last earlier event in day
                                    // order decides.
                                    IsLastONValue = curreList.Where(a => a.CurrentDayIndex <= lastDayIndex).Last().IsStartON;
                                }
                            }
                            else if (lastDayIndex == 0 && DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex).ToList().Count > 0)
                            {
                                // lastDayIndex is 0 only when today is 1, so only day 0 events are
                                // considered.
                                IsLastONValue = DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                            }
                            else
                            {
                                // No event on or before the previous day: the state of the latest
                                // event in the whole week carries over, wrapping around the week.
                                lastDayIndex = DayColl[DayColl.Count - 1].CurrentDayIndex;
                                IsLastONValue = DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                            }
                        }

                        else if (dayIndex == 0)
                        {
                            // Today is 0, so the search looks back across all days up to 6.
                            lastDayIndex = 6;
                            if (DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex).ToList().Count > 0)
                            {
                                IsLastONValue = DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex).OrderBy(b => b.DayIndex).Last().IsStartON;
                            }
                            else
                            {
                                IsLastONValue = DayColl[DayColl.Count - 1].IsStartON;
                            }
                        }

                        else
                        {
                            lastDayIndex = DayColl[DayColl.Count - 1].CurrentDayIndex;
                            IsLastONValue = DayColl.Where(a => a.CurrentDayIndex <= lastDayIndex).Last().IsStartON;
                        }

                        // Keeps only today's events for the comparison below.
                        var tempList = DayColl.Where(a => a.CurrentDayIndex.Equals(dayIndex));
                        SortedDayColl.Clear();
                        SortedDayColl.AddRange(tempList.ToList());
                        DayColl.Clear();
                        DayColl.AddRange(SortedDayColl);

                    }
                }

                // DayColl will contain the data for assigning ON/OFF day

                DaysOfWeek currentOnOffStatus = new DaysOfWeek();

                if (!IsPulseOutputEnable)
                {
                    if (DayColl.Count > 0)
                    {
                        DayColl = DayColl.Distinct().ToList();
                        // Sorted by minute of week, so Last gives the most recent event.
                        DayColl = DayColl.ToList().OrderBy(x => x.DayIndex).ToList().Distinct().ToList();

                        foreach (var x in DayColl)
                        {

                            // Events at or before the current minute. For example, at 10:30 on day
                            // 1 (2070), with ON at 1950 and OFF at 2460, only the ON event
                            // qualifies and the output is ON; from 17:00 (2460) the OFF event is
                            // last and the output turns OFF.
                            var lastDayCollection = DayColl.Where(a => a.DayIndex <= currentDayIndex);

                            if (lastDayCollection.ToList().Count > 1)
                            {
                                currentOnOffStatus.IsStartON = lastDayCollection.Last().IsStartON;
                                lastValue = lastDayCollection.Last().IsStartON;
                            }
                            else if (lastDayCollection.ToList().Count > 0)
                            {
                                currentOnOffStatus.IsStartON = lastDayCollection.ToList()[0].IsStartON;
                            }
                            else
                            {
                                // No event today has passed yet, so the state carried from the
                                // previous day applies.
                                if (lastDayCollection.ToList().Count > 0 && lastDayCollection.Last().DayIndex < currentDayIndex)
                                {
                                    currentOnOffStatus.IsStartON = IsLastONValue;
                                }
                                else if (lastDayCollection.ToList().Count > 0)
                                {
                                    currentOnOffStatus.IsStartON = DayColl[DayColl.Count - 1].IsStartON;
                                }
                                else
                                {
                                    currentOnOffStatus.IsStartON = IsLastONValue;
                                }

                            }
                        }
                    }
                    else
                    {
                        // No events today at all, so the previous day's state holds throughout the
                        // day.
                        currentOnOffStatus.IsStartON = IsLastONValue;
                    }
                }
                else
                {
                    // Pulse mode receives all the week's events, not only today's.
                    PulseOutputEnable(DayColl, currentOnOffStatus, currentDayIndex, simulatorPLC);
                }


                // A false calculation register writes OFF whatever the schedule says.
                if (simulatorPLC.GetCalcRegister().Top())
                {
                    SetOneBitValue(operandD1, currentOnOffStatus.IsStartON, simulatorPLC);
                }
                else
                {
                    SetOneBitValue(operandD1, false, simulatorPLC);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Turns the schedule into a one-scan pulse. The status becomes true only on the first call
        /// whose currentDayIndex equals an event's DayIndex, and a rising-edge check against
        /// previousVal stops it from staying on. The status object is changed in place, and
        /// SortSettingList writes it out.
        /// </summary>
        private void PulseOutputEnable(List<DaysOfWeek> dow, DaysOfWeek currentOnOffStatus, double currentDayIndex, SimPLC simulatorPLC)
        {
            try
            {
                // Repeated calls within the same second produce the same index, so only the first
                // of them can pulse.
                if (prevDayIndex == currentDayIndex)
                {
                    currentOnOffStatus.IsStartON = false;
                }
                foreach (var day in dow)
                {
                    // currentDayIndex includes seconds as a fraction of a minute, so it equals a
                    // whole-minute event index only at second 0: at 08:30:00 on day 1 it is 1950,
                    // but at 08:30:15 it is 1950.25.
                    if (day.DayIndex == currentDayIndex && prevDayIndex != currentDayIndex)
                    {
                        currentOnOffStatus.IsStartON = true;
                        break;
                    }
                    else if (day.DayIndex == currentDayIndex)
                    {
                        Console.WriteLine(currentDayIndex.ToString());
                    }
                }
                // While special internal relay 8120 reads true, the edge memory is cleared, so the
                // last call's value cannot block a pulse.
                m_bValue = simulatorPLC.ReadOneBitOperand(EnumOperandTypes.SpecialInternalRelay, 8120);
                if (m_bValue == true)
                {
                    previousVal = false;                                                                      // for Present variable previousVal is initialised with false
                }
                // Rising edge: true only if this call's status is true and the previous call's
                // pulse was false.
                bool present = !previousVal & currentOnOffStatus.IsStartON;
                // The pulse is stored both as the output status and as the edge memory for the
                // next call.
                previousVal = currentOnOffStatus.IsStartON = present;
                /*this is for next scan ,previousVal gets the current ON/OFF Setting value which will be used as it's previous value*/
                prevDayIndex = currentDayIndex;
                // Console output only; it does not change the value written to the output.
                if (currentOnOffStatus.IsStartON == true)
                {
                    Console.WriteLine("Switched ON" + currentDayIndex.ToString());
                }
                else
                {
                    Console.WriteLine("Switched OFF" + currentDayIndex.ToString());
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
