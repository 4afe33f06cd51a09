/*
 * Copies sixteen bits between PLC operands, choosing one of three modes from whether the source
 * and destination are bit or word operands. The operand names come from the script stack: the top
 * entry is discarded, then the destination and the source are popped, and both must hold valid
 * allocation numbers. Bit to bit copies sixteen consecutive bits. Word to bits unpacks one word,
 * least significant bit first. Bits to word packs sixteen bits into one word. Word to word is a
 * calculation error. Bit writes go through WriteBitValue so that AL operands carry their bit
 * number.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// BITS2BITS command
    /// </summary>
    internal class SimBITS2BITSCommand : SimScriptCommand
    {
        /// <summary>
        /// Number of bits moved in every mode, one full word.
        /// </summary>
        private const int upperLimit = 16;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimBITS2BITSCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        /// <summary>
        ///  Executes the command and returns 0 (no jump)
        /// </summary>
        /// <param name="simulatorPLC">The Simulator</param>
        /// <param name="indexOfCommandList">Index of the command in the list</param>
        /// <returns>Always returns 0</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            PopFromScriptStackAsFloatStyle(simulatorPLC);
            // The destination sits above the source on the stack, so it is popped first.
            string destOperandString = simulatorPLC.ScriptStack.Pop();
            string sourceOperandString = simulatorPLC.ScriptStack.Pop();

            if (!GlobalFunctions.IsValidAllocationNumber(destOperandString) || !GlobalFunctions.IsValidAllocationNumber(sourceOperandString))
            {
                ThrowCalcError();
            }

            MonitorOperand sourceMonitorOperand = new MonitorOperand(sourceOperandString);
            MonitorOperand destMonitorOperand = new MonitorOperand(destOperandString);
            EnumOperandTypes sourceOperandType = GetOperandType(sourceOperandString);
            EnumOperandTypes destOperandType = GetOperandType(destOperandString);

            bool isSourceABit = GlobalFunctions.IsBitTypeOperand(sourceOperandType);
            bool isDestinationABit = GlobalFunctions.IsBitTypeOperand(destOperandType);

            // Both operands are bits: each pass reads one bit, writes one bit, and steps both
            // operands on by one bit.
            if (isSourceABit && isDestinationABit != false)
            {
                for (uint i = 0; i < upperLimit; i++)
                {
                    bool value = GetOneBitValue(sourceMonitorOperand, simulatorPLC);
                    WriteBitValue(simulatorPLC, destMonitorOperand, value);
                    sourceMonitorOperand.IncrementOperand(1);
                    destMonitorOperand.IncrementOperand(1);
                }
            }
            else if (!isSourceABit && isDestinationABit != false)
            {
                // Word source: the word is read once, then each of its bits is written to
                // successive destination bits.
                ushort value = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(sourceOperandType,
                    sourceMonitorOperand.AllocationNumber), sourceMonitorOperand.OperandString);

                for (ushort i = 0; i < upperLimit; i++)
                {
                    // Bit i of the word goes to destination bit i; for 0x0005, the first and third
                    // destination bits turn on and the other fourteen turn off.
                    bool bit = (ushort)(value >> i & 1) == 1;
                    WriteBitValue(simulatorPLC, destMonitorOperand, bit);
                    destMonitorOperand.IncrementOperand(1);
                }
            }
            else if (isSourceABit && isDestinationABit == false)
            {
                ushort value = 0;
                for (ushort i = 0; i < upperLimit; i++)
                {
                    if (GetOneBitValue(sourceMonitorOperand, simulatorPLC))
                    {
                        // Source bit i sets word bit i; sixteen bits total at most 0xFFFF, which
                        // fits in a ushort.
                        value += (ushort)(1 << i);
                    }
                    sourceMonitorOperand.IncrementOperand(1);
                }

                simulatorPLC.WriteWordOperand(destOperandType, destMonitorOperand.AllocationNumber, value);
            }
            else
            {
                // Two word operands are not a supported pairing.
                ThrowCalcError();
            }
            return 0;
        }

        //Writes a bit value, passing the bit number for AL operands
        private void WriteBitValue(SimPLC simulatorPLC, MonitorOperand monitorOperand, bool value)
        {
            // AL operands need the bit number as well as the allocation number; other types are
            // addressed by allocation number alone.
            if (monitorOperand.OperandType == EnumOperandTypes.AL)
            {
                simulatorPLC.WriteOneBitOperand(monitorOperand.OperandType, monitorOperand.AllocationNumber, 
                    value,monitorOperand.BitNumber);
            }
            else
            {
                simulatorPLC.WriteOneBitOperand(monitorOperand.OperandType, monitorOperand.AllocationNumber,value);
            }
        }
    }
}
