/*
 * Simulates an up counter whose present value lives in the counter word CC followed by the block
 * number, such as CC5 for block 5. Input 0 clears the value and the output. A rising edge on input
 * 1 adds one while the value is below the preset. The output bit is compared against the preset
 * only on scans without a rising edge.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter
{
    public class SimCNTFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Starts true so that a clock already on at the first scan is not counted; relay 8120
        /// being on sets it back to true.
        /// </summary>
        bool upclockPrevState = true;

        public SimCNTFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            { upclockPrevState = true; }
            int number = functionBlock.BlockNumber;
            bool resetState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool clockState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            EnumDataTypes dataType = GetDataType();
            long presetValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, dataType, number);
            string presentValueOperand = "CC" + number.ToString();

            if (resetState)
            {
                SetOperandValue(simPLC, 0, dataType, presentValueOperand);
                SetOneBitValue(false, simPLC);
            }
            else
            {
                long presentValue = GetValue(simPLC, dataType, presentValueOperand);
                if (upclockPrevState == false && clockState != false)
                {
                    bool outputState = GetOneBitValue(simPLC);
                    // Counting stops once the output is on. With preset 3, the third edge sets CC
                    // to 3, and the next scan without an edge turns the output on.
                    if (presentValue < presetValue && outputState == false)
                    { presentValue++; }
                    SetOperandValue(simPLC, presentValue, dataType, presentValueOperand);
                }
                else
                {
                    if (presetValue <= presentValue)
                    { SetOneBitValue(true, simPLC); }
                    else { SetOneBitValue(false, simPLC); }
                }
            }

            upclockPrevState = clockState;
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
