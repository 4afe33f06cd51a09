/*
 * Writes the decimal text of a number into consecutive word operands as ASCII, two characters per
 * word, followed by a zero word. The top stack entry is dropped, then the numeric text and the
 * first target operand are popped. The number is reinterpreted by data type, so Integer and Long
 * print as signed.
 */
using System;
using System.Text;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// DEC2ASCII command
    /// </summary>
    internal class SimDEC2ASCIICommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimDEC2ASCIICommand(string operand, EnumDataTypes dataType)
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
            if (DataType == EnumDataTypes.Double)
            {
                ThrowCalcError();
            }

            simulatorPLC.ScriptStack.Pop();
            string result = simulatorPLC.ScriptStack.Pop();
            string targetOperandString = simulatorPLC.ScriptStack.Pop();

            // uint.Parse throws for text that is not an unsigned 32-bit integer; the bytes come
            // out in the machine's byte order, and the casts below reread the low 16 bits or all
            // 32.
            byte[] value = BitConverter.GetBytes(uint.Parse(result));
            if (DataType == EnumDataTypes.Word)
            {
                result = BitConverter.ToUInt16(value, 0).ToString();
            }
            else if (DataType == EnumDataTypes.Integer)
            {
                // Signed 16-bit view, so 65535 prints as "-1".
                result = ((short)BitConverter.ToUInt16(value, 0)).ToString();
            }
            else if (DataType == EnumDataTypes.Long)
            {
                // Signed 32-bit view, so 4294967295 prints as "-1".
                result = ((int)BitConverter.ToUInt32(value, 0)).ToString();
            }
            else if (DataType == EnumDataTypes.Double)
            {
                result = BitConverter.ToUInt32(value, 0).ToString();
            }
            byte[] valueInByteArray = Encoding.ASCII.GetBytes(result);

            for (int i = 0; i < valueInByteArray.Length; i = i + 2)
            {
                uint decValue = 0;
                if (i == valueInByteArray.Length - 1)
                {
                    // An odd final character fills the high byte and leaves the low byte zero, so
                    // "123" is written as 0x3132 then 0x3300.
                    decValue = (uint)valueInByteArray[i] << 8;
                }
                else
                {
                    decValue = ((uint)valueInByteArray[i] << 8) | valueInByteArray[i + 1];
                }
                Set16BitValue(new MonitorOperand(targetOperandString), (UInt16)decValue, simulatorPLC,
                EnumOperandTypes.Word);
                targetOperandString = GlobalFunctions.IncrementOperand(targetOperandString, 1);
            }
            // A zero word follows the text, so SimASCII2DECCommand reading these words stops at
            // it.
            SetValue(simulatorPLC, targetOperandString, DataType, 0);

            return 0;
        }
    }
}
