/*
 * Converts a non-negative binary value from the script stack into BCD and pushes the result. The
 * value is read in float style and truncated to a whole number, and Double data is rejected. Word
 * and Integer accept 0 to 9999 and produce four BCD digits. Long accepts up to 99999999 and
 * produces eight, via GlobalFunctions.HexToBCD. Anything outside the range raises a calculation
 * error.
 */
using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// BIN2BCD command
    /// </summary>
    internal class SimBIN2BCDCommand : SimScriptCommand
    {
        //Max value that can be used when representing values in BCD for a word
        private const int UpperBCDLimitForWord = 9999;

        //Max value that can be used when representing values in BCD for a double word
        private const int UpperBCDLimitForDoubleWord = 99999999;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimBIN2BCDCommand(string operand, EnumDataTypes dataType)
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
            // The top entry is popped and ignored before the value is read.
            PopFromScriptStackAsFloatStyle(simulatorPLC);
            // The cast to long drops any fraction toward zero, so 12.7 becomes 12 and -0.5 becomes
            // 0.
            long value = (long)PopFromScriptStackAsFloatStyle(simulatorPLC);
            int result = 0;
            switch (DataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    if (IsValidData(DataType, value))
                    {
                        // The range has already been checked, so the value is between 0 and 9999
                        // when cast to uint.
                        result = GlobalFunctions.HexToBCD((uint)value, 4);
                    }
                    else
                    {
                        ThrowCalcError();
                    }
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    if (IsValidData(DataType, value))
                    {
                        result = GlobalFunctions.HexToBCD((uint)value, 8);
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
            // The BCD result is pushed as an integer whatever the data type.
            PushToScriptStack(simulatorPLC, result);

            return 0;
        }

        /// <summary>
        /// Range check by data type: four-digit types allow 0 to 9999 and eight-digit types allow 0
        /// to 99999999, so 10000 is an error for Word but accepted for Long. Negative values are
        /// invalid for every type, and any other type is invalid.
        /// </summary>
        private bool IsValidData(EnumDataTypes dataType, long value)
        {
            bool isValid = true;
            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    if (0 <= value && value <= UpperBCDLimitForWord)
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    if (0 <= value && value <= UpperBCDLimitForDoubleWord)
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                    break;
                default:
                    isValid = false;
                    break;
            }
            return isValid;
        }
    }
}
