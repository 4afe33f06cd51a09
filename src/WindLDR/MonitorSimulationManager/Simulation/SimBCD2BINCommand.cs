/*
 * Converts a BCD-coded value from the script stack to binary and pushes the result. Double data is
 * rejected; the top stack entry is discarded and the one beneath it is the value. Word and Integer
 * take four BCD digits and Long takes eight. IsValidData refuses any digit nibble above 9 before
 * GlobalFunctions.BCDToHex is called with that digit count.
 */
using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// BCD2BIN command
    /// </summary>
    internal class SimBCD2BINCommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimBCD2BINCommand(string operand, EnumDataTypes dataType)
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
            // The top entry is dropped; the value to convert is the next one down.
            PopFromScriptStack(simulatorPLC);
            long value = PopFromScriptStack(simulatorPLC);
            int result = 0;
            switch (DataType)
            {
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    // Eight-digit path: each of the low eight nibbles must be 0 to 9 before
                    // conversion.
                    if (IsValidData(DataType, value))
                    {
                        result = GlobalFunctions.BCDToHex((uint)value, 8);
                    }
                    else
                    {
                        ThrowCalcError();
                    }
                    break;
                // Four-digit path for the 16-bit types; the value is cast to uint before
                // conversion.
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    if (IsValidData(DataType, value))
                    {
                        result = GlobalFunctions.BCDToHex((uint)value, 4);
                    }
                    else
                    {
                        ThrowCalcError();
                    }
                    break;
                default:
                    ThrowCalcError();
                    break;
            }
            PushToScriptStack(simulatorPLC, result);

            return 0;
        }

        /// <summary>
        /// Checks the low four nibbles (Word, Integer) or low eight (Long, Double) of the value,
        /// least significant first; bits above them are not examined. For Word, 0x1293 passes, and
        /// 0x12A3 fails at its second nibble, A. Any other data type is invalid.
        /// </summary>
        private bool IsValidData(EnumDataTypes dataType, long value)
        {
            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    for (int i = 0; i < 4; i++)
                    {
                        if ((ushort)(value & 0xF) > 9)
                        {
                            return false;
                        }
                        // Shifts the next digit into the low nibble for the following check.
                        value = value >> 4;
                    }
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    for (int i = 0; i < 8; i++)
                    {
                        if ((uint)((value & 0xF) & 0xF) > 9)
                        {
                            return false;
                        }
                        value = value >> 4;
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
