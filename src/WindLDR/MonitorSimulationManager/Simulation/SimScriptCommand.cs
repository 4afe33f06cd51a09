/*
 * Base class for script commands run by SimScript: subclasses override Execute and use these
 * helpers to read and write PLC devices, move values through the simulator's script stack and
 * raise script errors. Operands arrive as strings that are either literal numbers or device names,
 * and temporary devices are mapped to internal '@' addresses before any access. The stack holds
 * decimal strings of longs, and in Float mode each long is the 32-bit pattern of a
 * single-precision value, so pushes and pops must use the same DataType. Errors are thrown as
 * SimScriptException, which SimScript turns into a status code in its D1 operand.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;

using MonitorSimulationManager.Simulation;
using CommonClasses.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using ScriptManager.ScriptInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

#endregion

namespace WindLDR.MonitorSimulationManager.Simulation
{
    //
    // Base Class of SCRIPT Instruction
    //
    #region SimScriptCommand

    public class SimScriptCommand : InstructionImpl
    {
        #region MEMBER Variables

        /// <summary>
        /// Operand string and data type of this command; DataType also selects how stack values are
        /// reinterpreted.
        /// </summary>
        protected string Operand = string.Empty;
        protected EnumDataTypes DataType;
        #endregion

        #region Constant Variables

        protected const int MaxSizeConvASCII_DEC = 16;
        protected const int UpperLimitOfMaxOrMin = 15;

        #endregion

        #region Constructor

        public SimScriptCommand(string operand, EnumDataTypes dataType)
        {
            Operand = operand;
            DataType = dataType;
        }

        #endregion

        #region Simulator Process Execute

        /// <summary>
        /// Returns how many following command-list entries SimScript should skip; the base does
        /// nothing and skips none.
        /// </summary>
        public virtual int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            return 0;
        }

        #endregion

        #region Private Methods

        private string ChangeInternalTemporaryDevice(string inputOperand)
        {
            string retVal = inputOperand;
            if (GlobalFunctions.GetOperandTypeFromAllocationNumber(inputOperand) == EnumOperandTypes.Temporary)
            {
                int operandValue = (GlobalFunctions.GetAllocationNumberValue(inputOperand) - 1) * 2;
                retVal = "@" + operandValue.ToString();
            }
            return retVal;
        }
        #endregion

        #region Protected Methods

        protected EnumOperandTypes GetOperandType(string InputOperand)
        {
            string strOperand = ChangeInternalTemporaryDevice(InputOperand);
            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromPrefix(strOperand);
            // A data register name containing a dot addresses one bit in that register and is
            // treated as InternalBit.
            if (operandType == EnumOperandTypes.DataRegister && strOperand.Contains("."))
            {
                operandType = EnumOperandTypes.InternalBit;
            }

            return operandType;
        }

        protected uint GetOperandValue(SimPLC simulatorPLC, string InputOperand, EnumDataTypes dataType)
        {
            string strOperand = ChangeInternalTemporaryDevice(InputOperand);
            uint value = 0;
            EnumOperandTypes operandType = GetOperandType(strOperand);
            // Expansion and special data registers are accessed with Internal as the lowest device
            // type, and every other device with External.
            EnumOperandTypes lowestDeviceType = (operandType == EnumOperandTypes.ExpansionDataRegister || operandType == EnumOperandTypes.SpecialDataRegister) ? EnumOperandTypes.Internal : EnumOperandTypes.External;

            if (WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(strOperand) == EnumOperandTypes.Constant)
            {
                // Literal constants are parsed as unsigned integers, and the text is used directly
                // as the value.
                value = uint.Parse(strOperand);
            }
            else if (GlobalFunctions.IsBitTypeOperand(operandType))
            {
                //Bit Operand's Data is treated as DEC.
                value = (uint)(GetOneBitValue(new MonitorOperand(strOperand), simulatorPLC) ? 1 : 0);
                if (dataType == EnumDataTypes.Float)
                {
                    // In Float mode a bit becomes the pattern of 0.0 or 1.0, so an ON bit yields
                    // 1065353216 (0x3F800000).
                    value = (uint)ConvertToLong(value);
                }
            }
            else if (dataType == EnumDataTypes.Word || dataType == EnumDataTypes.Integer)
            {
                // Word or Integer
                value = Get16BitValue(new MonitorOperand(strOperand), dataType, simulatorPLC, lowestDeviceType);
            }
            else if (dataType == EnumDataTypes.Double || dataType == EnumDataTypes.Long)
            {
                // DWORD
                value = Get32BitValue(new MonitorOperand(strOperand), dataType, simulatorPLC, lowestDeviceType);
            }
            else
            {
                //Float mode Calculation
                value = Get32BitValue(new MonitorOperand(strOperand), dataType, simulatorPLC, lowestDeviceType);

                if (!GlobalFunctions.IsValidFloatValue(BitConverter.ToSingle(BitConverter.GetBytes(value), 0)))
                {
                    ThrowCalcError();
                }
            }
            return value;
        }

        protected void SetValue(SimPLC simulationPLC, string InputOperand, EnumDataTypes dataType, uint value)
        {
            string strOperand = ChangeInternalTemporaryDevice(InputOperand);
            // Get Destination Operand Type
            EnumOperandTypes operandType = GetOperandType(strOperand);
            EnumOperandTypes lowestDeviceType = (operandType == EnumOperandTypes.ExpansionDataRegister || operandType == EnumOperandTypes.SpecialDataRegister) ? EnumOperandTypes.Internal : EnumOperandTypes.External;
            MonitorOperand destOperand = new MonitorOperand(strOperand);

            if (GlobalFunctions.IsBitTypeOperand(operandType))
            {
                // Any nonzero value turns a bit operand ON.
                bool bitValue = (value == 0) ? false : true;
                if (operandType == EnumOperandTypes.InternalBit)
                {
                    // Register bits need the bit number as well as the register address.
                    simulationPLC.WriteOneBitOperand(operandType, destOperand.AllocationNumber, bitValue, destOperand.BitNumber);
                }
                else
                {
                    simulationPLC.WriteOneBitOperand(operandType, destOperand.AllocationNumber, bitValue);
                }
            }
            else
            {
                // WORD Type
                if (dataType == EnumDataTypes.Word || dataType == EnumDataTypes.Integer)
                {
                    // Only the low 16 bits are stored, so 0x12345 writes 0x2345.
                    Set16BitValue(destOperand, (ushort)value, simulationPLC, lowestDeviceType);
                }
                else
                {
                    Set32BitValue(destOperand, value, simulationPLC, lowestDeviceType);
                }
            }
        }

        protected long PopFromScriptStack(SimPLC simulationPLC)
        {
            // Values are kept on the simulator stack as decimal strings and parsed back to long
            // here.
            return long.Parse(simulationPLC.ScriptStack.Pop());
        }

        /// <summary>
        /// Pop from script stack using float mode
        /// </summary>
        /// <param name="simulatorPLC">simulatorPLC</param>
        /// <returns>value</returns>
        protected double PopFromScriptStackAsFloatStyle(SimPLC simulatorPLC)
        {
            double value = 0;
            // The popped long is reinterpreted by its low bytes according to DataType, e.g. in Word
            // mode -1 becomes 65535 and in Integer mode it stays -1.
            switch (DataType)
            {
                case EnumDataTypes.Word:
                    value = BitConverter.ToUInt16(BitConverter.GetBytes(PopFromScriptStack(simulatorPLC)), 0);
                    break;
                case EnumDataTypes.Integer:
                    value = BitConverter.ToInt16(BitConverter.GetBytes(PopFromScriptStack(simulatorPLC)), 0);
                    break;
                case EnumDataTypes.Long:
                    value = BitConverter.ToInt32(BitConverter.GetBytes(PopFromScriptStack(simulatorPLC)), 0);
                    break;
                case EnumDataTypes.Double:
                    value = BitConverter.ToUInt32(BitConverter.GetBytes(PopFromScriptStack(simulatorPLC)), 0);
                    break;
                case EnumDataTypes.Float:
                    value = BitConverter.ToSingle(BitConverter.GetBytes(PopFromScriptStack(simulatorPLC)), 0);
                    break;
                default:
                    ThrowCalcError();
                    break;
            }
            return value;
        }

        protected void PushToScriptStack(SimPLC simulationPLC, long value)
        {
            simulationPLC.ScriptStack.Push(value.ToString());
        }

        protected void PushToScriptStackAsDouble(SimPLC simulationPLC, double value)
        {
            // Stores the single-precision bit pattern rather than the numeric value, so a
            // Float-mode pop recovers it; 1.0 is pushed as 1065353216.
            long longValue = ConvertToLong(value);           
            simulationPLC.ScriptStack.Push(longValue.ToString());
        }       

        protected string IncrementOperand(string operand, EnumDataTypes dataType)
        {
            string retVal = string.Empty;

            if (GlobalFunctions.IsBitTypeOperand(GetOperandType(operand)))
            {
                // For a register bit such as D10.05, the register part is advanced under a D
                // prefix and the bit number is kept, written with two digits.
                if (GetOperandType(operand) == EnumOperandTypes.InternalBit)
                {
                    UInt16 allocationNumberValue = (UInt16)GlobalFunctions.GetAllocationNumberValue(operand);
                    UInt16 bitnumber = (UInt16)System.Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));

                    retVal = GlobalFunctions.IncrementOperand("D" + allocationNumberValue.ToString(), 1);
                    retVal += "." + bitnumber.ToString("00");
                }
                else
                {
                    retVal = GlobalFunctions.IncrementOperand(operand, 1);
                }
            }
            else
            {
                // Device operands advance by one data item: one word for Word and Integer, and two
                // words for Double, Long and Float.
                if (dataType == EnumDataTypes.Word || dataType == EnumDataTypes.Integer)
                {
                    retVal = GlobalFunctions.IncrementOperand(operand, 1);
                }
                else if (dataType == EnumDataTypes.Double || dataType == EnumDataTypes.Long || dataType == EnumDataTypes.Float)
                {
                    retVal = GlobalFunctions.IncrementOperand(operand, 2);
                }
                else
                {
                    retVal = GlobalFunctions.IncrementOperand(operand, 1);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Tells a literal number from a device name: Float mode accepts whatever float.TryParse
        /// accepts, and other modes accept only integers that fit in a long.
        /// </summary>
        protected bool IsNumber(string input)
        {
            bool ret = true;
            if (DataType == EnumDataTypes.Float)
            {
                float result = 0;
                if (!float.TryParse(input, out result))
                {
                    ret = false;
                }
            }
            else
            {
                long result = 0;
                if (!long.TryParse(input, out result))
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Narrows to float and returns its 32-bit pattern, signed for most types but unsigned in
        /// Double mode; -1.0 gives -1082130432, or 3212836864 in Double mode. Any exception yields
        /// 0.
        /// </summary>
        protected long ConvertToLong(double value)
        {
            long ret = 0;
            try
            {
                ret = BitConverter.ToInt32(BitConverter.GetBytes((float)value), 0);
                if (DataType == EnumDataTypes.Double)
                {
                    ret = BitConverter.ToUInt32(BitConverter.GetBytes((float)value), 0);
                }
            }
            catch (Exception)
            {
                ret = 0;
            }

            return ret;
        }

        protected float ConvertToFloat(uint value)
        {
            // Reinterprets the 32 bits as a float and raises a calculation error when
            // IsValidFloatValue rejects it.
            float ret = BitConverter.ToSingle(BitConverter.GetBytes(value), 0);

            if (!WindLDR.Globals.Functions.GlobalFunctions.IsValidFloatValue(ret))
            {
                ThrowCalcError();
            }

            return ret;
        }

        /// <summary>
        /// Returns the value to push for an operand. In Float mode both literals and device values
        /// come out as 32-bit float patterns, so the stack holds one format whatever the source. In
        /// other modes a literal is parsed as a long and a device is read through GetOperandValue.
        /// </summary>
        protected long GetOperandValueAsFloatStyle(SimPLC simulatorPLC, string operand)
        {
            long ret = 0;
            if (IsNumber(operand))
            {
                if (DataType == EnumDataTypes.Float)
                {
                    float value = 0;
                    if (float.TryParse(operand, out value))
                    {
                        ret = ConvertToLong(value);
                    }
                    else
                    {
                        // Change value with E-. Change PC Regional Setting...
                        float.Parse(operand.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
                        ret = long.Parse(operand);
                    }
                }
                else
                {
                    ret = long.Parse(operand);
                }
            }
            else
            {
                ret = GetOperandValue(simulatorPLC, operand, DataType);
            }

            return ret;
        }

        /// <summary>
        /// create calculation error
        /// </summary>
        protected void ThrowCalcError()
        {
            throw new SimScriptException()
            {
                StatusCode = SimScriptException.ScriptStatusCode.CalculationError
            };
        }

        /// <summary>
        /// create device access error
        /// </summary>
        protected void ThrowDeviceAccessError()
        {
            throw new SimScriptException()
            {
                StatusCode = SimScriptException.ScriptStatusCode.DeviceAccessError
            };
        }

        /// <summary>
        /// Reads the command at the given index as its script-table binary code, together with its
        /// operand string; an index past the end of the list raises a calculation error.
        /// </summary>
        protected void GetCommadAndOperand(ref string operand, ref int command, List<IScriptMnemonic> scriptMnemonicList, int indexOfMnemonicList)
        {
            if (indexOfMnemonicList < scriptMnemonicList.Count)
            {
                command = global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(scriptMnemonicList[indexOfMnemonicList].MnemonicCommand);
                operand = scriptMnemonicList[indexOfMnemonicList].Operand;
            }
            else
            {
                ThrowCalcError();
            }
        }

        /// <summary>
        /// retrieve 16bit data until NULL code
        /// </summary>
        /// <param name="simulatorPLC">simulatorPLC</param>
        /// <param name="device">device</param>
        /// <returns>list of 8bit value</returns>
        protected List<byte> GetValueUntilNull(SimPLC simulatorPLC, string device)
        {
            MonitorOperand operand = new MonitorOperand(device);
            List<byte> retVal = new List<byte>();

            // Each word yields two bytes, high byte first, and reading stops at the first zero
            // byte, so words 0x1234 and 0x5600 give 0x12, 0x34, 0x56.
            while (true)
            {
                UInt16 value = Get16BitValue(operand, EnumDataTypes.HEX, simulatorPLC, operand.OperandType);
                byte number = (byte)((value >> 8) & 0xFF);
                if (number == 0)
                {
                    break;
                }
                retVal.Add(number);

                number = (byte)(value & 0xFF);
                if (number == 0)
                {
                    break;
                }
                retVal.Add(number);

                operand.IncrementOperand(1);                
            }

            return retVal;
        }

        #endregion
    }
    #endregion
}
