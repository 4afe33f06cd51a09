/*
 * Reads three source operands and one destination bit, then reinterprets the raw reads by data
 * type: WORD as unsigned 16-bit, INT16 as signed 16-bit, DWORD as unsigned 32-bit, INT32 as signed
 * 32-bit and REAL32 as IEEE float bits. The converted values go to the generic IntervalCompare,
 * which may write three special internal relays, may raise a limit error and returns the bit that
 * is written to the destination. Nothing runs when the top of the calc register is clear, and data
 * types outside these five leave the destination unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.DataClasses.Online;

using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;

using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Interval compare: the destination turns on when source 2 &lt;= source 1 &lt;= source 3,
    /// signed for INT types, unsigned for WORD/DWORD and as floats for REAL32.
    /// </summary>
    class SimICMPGE : InstructionImpl
    {
        public SimICMPGE()
        {
        }

        public SimICMPGE(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
                return;

            MonitorOperand mopSource1 = m_Parameter.GetOperand(0);
            MonitorOperand mopSource2 = m_Parameter.GetOperand(1);
            MonitorOperand mopSource3 = m_Parameter.GetOperand(2);
            MonitorOperand mopDest1 = m_Parameter.GetOperand(3);

            // Each branch assigns bResult before it is written, and the REAL32 branch writes it
            // only on its valid path.
            bool bResult;

            // Any data type not listed here skips the switch, so neither the destination nor the
            // relays are touched.
            switch (m_Parameter.DataType)
            {
                case Globals.Enums.EnumDataTypes.Word:
                case Enums.EnumDataTypes.Enum_INT16:
                    UInt16 usSource1 = Get16BitValue(mopSource1, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                    UInt16 usSource2 = Get16BitValue(mopSource2, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                    UInt16 usSource3 = Get16BitValue(mopSource3, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);

                    if (m_Parameter.DataType == Globals.Enums.EnumDataTypes.Word)
                    {
                        // The values are compared as unsigned. Example: 0xFFFF counts as 65535, so
                        // it ranks above 1.
                        bResult = this.IntervalCompare(usSource1, usSource2, usSource3, simulatorPLC);
                    }
                    else
                    {
                        // The cast reinterprets the same bits as signed. Example: 0xFFFF becomes
                        // -1 and ranks below 0, so T is Int16 and the comparer compares boxed
                        // Int16 values.
                        bResult = this.IntervalCompare((Int16)usSource1, (Int16)usSource2, (Int16)usSource3, simulatorPLC);
                    }

                    SetOneBitValue(mopDest1, bResult, simulatorPLC);
                    break;

                case Enums.EnumDataTypes.Enum_DWORD:
                case Enums.EnumDataTypes.Enum_INT32:
                    UInt32 uiSource1 = Get32BitValue(mopSource1, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                    UInt32 uiSource2 = Get32BitValue(mopSource2, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                    UInt32 uiSource3 = Get32BitValue(mopSource3, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);

                    // Only Enum_DWORD takes the unsigned path; Enum_INT32 falls to the signed cast
                    // below.
                    if (Enums.EnumDataTypes.Enum_DWORD == m_Parameter.DataType)
                    {
                        bResult = this.IntervalCompare(uiSource1, uiSource2, uiSource3, simulatorPLC);
                    }
                    else
                    {
                        // Example: 0x80000000 becomes -2147483648 here, so it ranks below every
                        // other INT32 value.
                        bResult = this.IntervalCompare((Int32)uiSource1, (Int32)uiSource2, (Int32)uiSource3, simulatorPLC);
                    }

                    SetOneBitValue(mopDest1, bResult, simulatorPLC);
                    break;

                case Enums.EnumDataTypes.Enum_REAL32:
                    UInt32 uiRealSource1 = Get32BitValue(mopSource1, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                    UInt32 uiRealSource2 = Get32BitValue(mopSource2, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                    UInt32 uiRealSource3 = Get32BitValue(mopSource3, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);

                    // GetBytes and ToSingle reuse the bit pattern without numeric conversion.
                    // Example: 0x3F800000 becomes 1.0f.
                    float flRealSource1 = BitConverter.ToSingle(BitConverter.GetBytes(uiRealSource1), 0);
                    float flRealSource2 = BitConverter.ToSingle(BitConverter.GetBytes(uiRealSource2), 0);
                    float flRealSource3 = BitConverter.ToSingle(BitConverter.GetBytes(uiRealSource3), 0);
   

                    // If any of the reals is invalid, the error is raised and the destination bit
                    // is left unchanged.
                    if (GlobalFunctions.IsValidFloatValue(flRealSource1) && GlobalFunctions.IsValidFloatValue(flRealSource2) && GlobalFunctions.IsValidFloatValue(flRealSource3))
                    {
                        bResult = this.IntervalCompare(flRealSource1, flRealSource2, flRealSource3, simulatorPLC);
                        SetOneBitValue(mopDest1, bResult, simulatorPLC);
                    }
                    else
                    {
                        simulatorPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.NOT_A_NUMBER);
                    }

                    break;
            }
        }

        /// <summary>
        /// Compares the values through a culture-aware Comparer, which handles the boxed numbers
        /// through IComparable, so the culture does not change numeric ordering.
        /// </summary>
        private bool IntervalCompare<T>(T data1, T data2, T data3, SimPLC simulatorPLC)
        {
            // A new comparer is built on every call. The false argument stops user overrides of
            // the culture settings from being used.
            System.Collections.Comparer CSharpCompair = new System.Collections.Comparer(new System.Globalization.CultureInfo("es-ES", false));

            // The special relay flags are worked out only from sources 2 and 3 and their order
            // with source 1, separately from the return value.
            bool bIsEqualOut = (CSharpCompair.Compare(data2, data3) < 0);
            // Worked example with source 1 = 5, source 2 = 8 and source 3 = 3: the comparison 3 <
            // 8 is true and 8 < 5 is false, so this flag is false.
            bool bIsGtChkFlg = (CSharpCompair.Compare(data3, data2) < 0) && (CSharpCompair.Compare(data2, data1) < 0);
            // This flag is true only when source 2 is greater than source 1. Example: source 1 = 2
            // and source 2 = 4 sets it.
            bool bIsEqChkFlg = (CSharpCompair.Compare(data2, data1) > 0);

            // When the PLC type does not support these relays, only the returned bit has any
            // effect.
            if (PLCTypeDependentFunctionality.Instance.SupportsSpecialInternalRelayForCMPInstructions())
            {
                // The relay named GREATER receives bIsEqChkFlg, and the NOT_EUQAL relay receives
                // bIsGtChkFlg, as the names stand.
                simulatorPLC.WriteOneBitOperand(Enums.EnumOperandTypes.MONITOR_SPECIAL_INTERNAL_RELAY, RelayFunctions.SPECIAL_RELAY_COMPGE_GREATER, bIsEqChkFlg);
                simulatorPLC.WriteOneBitOperand(Enums.EnumOperandTypes.MONITOR_SPECIAL_INTERNAL_RELAY, RelayFunctions.SPECIAL_RELAY_COMPGE_EQUAL, bIsEqualOut);
                simulatorPLC.WriteOneBitOperand(Enums.EnumOperandTypes.MONITOR_SPECIAL_INTERNAL_RELAY, RelayFunctions.SPECIAL_RELAY_COMPGE_NOT_EUQAL, bIsGtChkFlg);
            }

            // The error is raised but the result is still returned and written, so the destination
            // is set even when the limits are inverted.
            if (CSharpCompair.Compare(data1, data3) < 0)
            {
                // This check compares source 1 with source 3, not source 2 with source 3. Example:
                // source 1 = 5 and source 3 = 8 raises the error.
                simulatorPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.UPPER_LIMIT_SMALLER_THAN_LOWER_LIMIT);
            }

            // The result is source 1 >= source 2 and source 2 >= source 3, as the code is written.
            return (CSharpCompair.Compare(data1, data2) >= 0 && !(CSharpCompair.Compare(data2, data3) < 0));
        }
    }
}
