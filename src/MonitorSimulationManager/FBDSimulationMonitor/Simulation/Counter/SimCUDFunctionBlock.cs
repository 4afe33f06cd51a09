/*
 * Simulates an up/down counter with a hysteresis output. Each scan reads three presets (a start
 * value, an off threshold and an on threshold) and keeps the present value in counter word CC plus
 * the block number. Input 0 reloads the start value and clears the output. A rising edge on input
 * 1 decrements while input 2 is on and the value is above zero; otherwise it increments up to the
 * data type's maximum. The output state is kept in curState between scans and written on every
 * scan.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter
{
    public class SimCUDFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Starts true so that a clock already on at the first scan is not counted; relay 8120
        /// being on sets it back to true.
        /// </summary>
        bool clockPrevState = true;
        bool curState;

        public SimCUDFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            { clockPrevState = true; }

            int number = functionBlock.BlockNumber;
            bool resetState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool clockState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            bool downState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[2], false);
            EnumDataTypes dataType = GetDataType();
            long startPresetValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, dataType, number);
            //Word or DWord datatype
            int secondOperandIndex = (dataType == EnumDataTypes.D) ? functionBlock.BlockNumber + 1 : functionBlock.BlockNumber + 2;
            long offPresetValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, dataType, secondOperandIndex);
            int thirdOperandIndex = (dataType == EnumDataTypes.D) ? functionBlock.BlockNumber + 2 : functionBlock.BlockNumber + 4;
            long onPresetValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2), functionBlock, dataType, thirdOperandIndex);
            string presentValueOperand = "CC" + number.ToString();

            if (resetState)
            {
                // Reset loads the start preset rather than zero, and it wins over any clock edge
                // in the same scan.
                SetOperandValue(simPLC, startPresetValue, dataType, presentValueOperand);
                curState = false;
            }
            else
            {
                long presentValue = GetValue(simPLC, dataType, presentValueOperand);
                if (clockPrevState == false)
                {
                    if (clockState)
                    {
                        if (downState)
                        {
                            if (presentValue > 0)
                            {
                                presentValue--;
                                SetOperandValue(simPLC, presentValue, dataType, presentValueOperand);
                            }
                        }
                        else
                        {
                            // Increments stop at 65535 for word data and at 4294967295 for
                            // double-word data; decrements stop at 0.
                            if ((dataType == EnumDataTypes.D && presentValue < 65535) || (dataType == EnumDataTypes.DD && presentValue < 4294967295))
                            {
                                presentValue++;
                                SetOperandValue(simPLC, presentValue, dataType, presentValueOperand);
                            }
                        }
                    }
                }
                // The hysteresis runs on every non-reset scan, not only on clock edges, so changed
                // thresholds take effect without a new count.
                curState = HysteresisCompare(curState, onPresetValue, offPresetValue, presentValue);
            }

            clockPrevState = clockState;
            SetOneBitValue(curState, simPLC);
        }

        /// <summary>
        /// Here equal thresholds use the normal mode, and reaching the on value counts. With on 10
        /// and off 5, a value of 10 gives true, 7 keeps the state and 4 gives false. With on below
        /// off, the result is true only for on &lt;= value &lt; off.
        /// </summary>
        private bool HysteresisCompare(bool state, long onThreshold, long offThreshold, long value)
        {
            bool result = state;
            if (onThreshold >= offThreshold) // Normal up mode
            {
                if (value >= onThreshold) { result = true; }
                else if(value < offThreshold) { result = false; }
            }
            else // Reversed down mode
            {
                if (onThreshold <= value && value < offThreshold) { result = true; }
                else { result = false; }
            }
            return result;
        }

        /// <summary>
        /// The counter's data type: 32-bit (DD) for a long counter, otherwise 16-bit (D).
        /// </summary>
        public EnumDataTypes GetDataType()
        {
            return functionBlock.DataType == EnumDataTypes.Long ? EnumDataTypes.DD : EnumDataTypes.D;
        }
    }
}
