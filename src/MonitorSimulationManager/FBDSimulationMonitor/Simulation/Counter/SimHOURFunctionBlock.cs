/*
 * Simulates an hour meter that accumulates run time while input 0 is on and shows it as hours,
 * minutes and seconds in three consecutive counter words starting at CC plus the block number. The
 * preset comes either from three data registers starting at a configured one or from the block's
 * operands. Elapsed time is a performance counter reading added to a base taken from the counter
 * words. The output turns on once the shown time reaches the preset, and input 1 clears both the
 * shown time and the output.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter
{
    public class SimHOURFunctionBlock : TimerCounterFBImpl
    {
        /// <summary>
        /// BaseTime is the total in seconds shown in the counter words when timing last restarted;
        /// PreveTime is the total last written by this block.
        /// </summary>
        ulong BaseTime;
        ulong PreveTime;

        public SimHOURFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter, block)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            ushort hour = 0;
            ushort minute = 0;
            ushort second = 0;
            int number = functionBlock.BlockNumber;
            bool resetState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            bool presetState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool keepSettings = ((HourMeterCounter)functionBlock).KeepSettings;
            if (((HourMeterCounter)functionBlock).DataRegisterSetting)
            {
                string firstDataRegister = ((HourMeterCounter)functionBlock).FirstDataRegister;
                // The minute and second registers are the two operands following the first data
                // register.
                string secondDataRegister = GlobalFunctions.IncrementOperand(firstDataRegister, 1);
                string thirdDataRegister = GlobalFunctions.IncrementOperand(firstDataRegister, 2);
                hour = Get16BitValue(new MonitorOperand(firstDataRegister), EnumDataTypes.D, simPLC, EnumOperandTypes.ConstantHalfWord);
                minute = Get16BitValue(new MonitorOperand(secondDataRegister), EnumDataTypes.D, simPLC, EnumOperandTypes.ConstantHalfWord);
                second = Get16BitValue(new MonitorOperand(thirdDataRegister), EnumDataTypes.D, simPLC, EnumOperandTypes.ConstantHalfWord);
            }
            else
            {
                hour = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, EnumDataTypes.D, number);
                minute = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2), functionBlock, EnumDataTypes.D, number + 1);
                second = (ushort)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 3), functionBlock, EnumDataTypes.D, number + 2);
            }

            bool sValueValid = true;

            // A preset is invalid when minutes or seconds are 60 or more, or when all three parts
            // are zero; the output bit is then not written at the end of the scan.
            if (minute >= 60 || minute < 0)
                sValueValid = false;
            else if (second >= 60 || second < 0)
                sValueValid = false;
            else if (hour == 0 && minute == 0 && second == 0) { sValueValid = false; }

            string hourDevice = "CC" + number.ToString();
            string minuteDevice = "CC" + (number + 1).ToString();
            string secondDevice = "CC" + (number + 2).ToString();
            // Restarting here lets timing continue from counter words changed from outside since
            // the last write, or after relay 8120 turned on.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120) || PreveTime != GetCurrentTime(simPLC, number, hourDevice, minuteDevice, secondDevice))
            {
                SetPerformanceCounter();
                BaseTime = GetCurrentTime(simPLC, number, hourDevice, minuteDevice, secondDevice);
            }

            bool state = GetOneBitValue(simPLC);
            if (resetState)
            {
                SetPerformanceCounter();
                BaseTime = GetCurrentTime(simPLC, number, hourDevice, minuteDevice, secondDevice);
                state = false;
                SetOperandValue(simPLC, 0, EnumDataTypes.D, hourDevice);
                SetOperandValue(simPLC, 0, EnumDataTypes.D, minuteDevice);
                SetOperandValue(simPLC, 0, EnumDataTypes.D, secondDevice);
            }
            else
            {
                if (presetState)
                {
                    if (sValueValid == false)
                    {
                        simPLC.UserProgramExecutionEror((int)UserProgramExecutionError.TimerSettingError);
                        SetOneBitValue(false, simPLC);
                        return;
                    }
                    // The sum is split as seconds: 3725 gives 1 hour, 2 minutes and 5 seconds.
                    ulong elapseTime = GetElapsedTime(1000) + BaseTime;
                    ushort hourElapseTime = (ushort)(elapseTime / 3600);
                    ushort minuteElapseTime = (ushort)((elapseTime % 3600) / 60);
                    ushort secondElapseTime = (ushort)((elapseTime % 3600) % 60);
                    SetOperandValue(simPLC, hourElapseTime, EnumDataTypes.D, hourDevice);
                    SetOperandValue(simPLC, minuteElapseTime, EnumDataTypes.D, minuteDevice);
                    SetOperandValue(simPLC, secondElapseTime, EnumDataTypes.D, secondDevice);
                    PreveTime = elapseTime;
                }
                else
                {
                    // With input 0 off, the counter is restarted and the base re-read on each
                    // scan, so the shown time pauses instead of jumping when input 0 turns on
                    // again.
                    SetPerformanceCounter();
                    BaseTime = GetCurrentTime(simPLC, number, hourDevice, minuteDevice, secondDevice);
                }

                ushort tempHour = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, number), hourDevice);
                ushort tempMinute = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, number + 1), minuteDevice);
                ushort tempSecond = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, number + 2), secondDevice);

                // Both times are compared as total seconds. A preset of 1:30:00 is 5400, so the
                // output turns on once the counter words reach 1:30:00.
                ulong tempSValue = (ulong)(hour * 60 * 60 + minute * 60 + second);
                ulong tempSValueTemp = (ulong)(tempHour * 60 * 60 + tempMinute * 60 + tempSecond);

                // With input 0 off, KeepSettings decides whether the output keeps following the
                // comparison or is forced off.
                if (presetState == false && keepSettings == false)
                {
                    state = false;
                }
                else
                {
                    state = tempSValueTemp >= tempSValue;
                }
            }

            if (sValueValid)
            {
                SetOneBitValue(state, simPLC);
            }
        }

        /// <summary>
        /// Reads the three counter words and returns their total in seconds, the same measure that
        /// PreveTime is compared with.
        /// </summary>
        private ulong GetCurrentTime(SimPLC simPLC, int counterNumber, string hourDevice, string minuteDevice, string secondDevice)
        {
            ushort tempHour = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, counterNumber), hourDevice);
            ushort tempMinute = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, counterNumber + 1), minuteDevice);
            ushort tempSecond = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, counterNumber + 2), secondDevice);
            return (ulong)(tempHour * 60 * 60 + tempMinute * 60 + tempSecond);
        }
    }
}
