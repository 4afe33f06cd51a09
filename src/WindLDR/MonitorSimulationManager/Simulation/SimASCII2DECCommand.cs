/*
 * Reads a string packed two ASCII characters per word from consecutive word operands and pushes it
 * as text onto the simulator's script stack. The operand naming the first word comes off the
 * stack. Words are read high byte first until a zero byte or eight words, and the collected bytes
 * are decoded as ASCII.
 */
using System.Collections.Generic;
using System.Text;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// ASCII2DEC command
    /// </summary>
    internal class SimASCII2DECCommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimASCII2DECCommand(string operand, EnumDataTypes dataType) : base(operand, dataType)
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
            if (DataType == EnumDataTypes.Double)
            {
                ThrowCalcError();
            }
            // The top stack entry is discarded; the entry beneath it names the first source word.
            simulatorPLC.ScriptStack.Pop();
            string sourceOperandString = simulatorPLC.ScriptStack.Pop();

            List<byte> valuesList = new List<byte>();
            // At most eight words are read, so the result holds up to 16 characters.
            for (int i = 0; i < 8; i++)
            {
                ushort value = Get16BitValue(new MonitorOperand(sourceOperandString), DataType, simulatorPLC, EnumOperandTypes.Word);
                // The high byte is the earlier character, so word 0x4142 yields 'A' then 'B'.
                byte nextByte = (byte)((value >> 8) & 0xFF);
                byte lastByte = (byte)(value & 0xFF);

                //null
                if ((nextByte == 0 && lastByte == 0) || (nextByte == 0 && lastByte != 0))
                {
                    // A zero high byte ends the string whatever the low byte holds, so nothing
                    // from this word is kept.
                    break;
                }
                valuesList.Add(nextByte);
                // A zero low byte ends the string after its high byte, so 0x4300 adds 'C' and
                // stops.
                if (lastByte == 0)
                {
                    break;
                }
                valuesList.Add(lastByte);

                // Moves to the next word for the following two characters.
                sourceOperandString = IncrementOperand(sourceOperandString, EnumDataTypes.Word);
            }

            string ascii = Encoding.ASCII.GetString(valuesList.ToArray());
            simulatorPLC.ScriptStack.Push(ascii);

            return 0;
        }
    }
}
