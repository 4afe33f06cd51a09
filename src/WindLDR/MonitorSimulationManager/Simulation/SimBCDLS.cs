/*
 * Shifts a two-word decimal value left by a given number of decimal digits. Each of the two words
 * at the first operand is converted to four BCD digits and packed into one 32-bit value, shifted
 * by four bits per digit, then split and converted back into the same two words. It runs only when
 * the top of the calculation register is set. A word that fails conversion raises execution error
 * 4 and a digit count outside 1–7 raises error 25, both before anything is written.
 */
using System;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimBCDLS : InstructionImpl
    {
        private const ushort BCDLS_S1_MAX = 9999;
        private const ushort BCDLS_DIGITS_MIN = 1;
        private const ushort BCDLS_DIGITS_MAX = 7;

        public SimBCDLS()
        { }

        public SimBCDLS(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand simOperand = new MonitorOperand(m_Parameter.GetOperand(0).OperandString);
            MonitorOperand simDigitOperand = new MonitorOperand(m_Parameter.GetOperand(1).OperandString);

            UInt32 ushortData = 0;
            for (int i = 0; i < 2; i++)
            {
                // The first word read ends up in the upper half because the second pass shifts it
                // by 16, so words 0012 and 3456 pack to 0x00123456.
                int bcdValue = GlobalFunctions.HexToBCD(Get16BitValue(simOperand, EnumDataTypes.DEC, a_SimPLC, EnumOperandTypes.External), (int)CommonEnumerator.Digits.FourDigits);

                if (-1 == bcdValue)
                {
                    a_SimPLC.UserProgramExecutionEror(4);
                    return;
                }

                ushortData <<= (i * 16);
                ushortData |= (UInt16)bcdValue;

                simOperand.IncrementWordAddress(1);
            }

            UInt16 bcdDigit = Get16BitValue(simDigitOperand, EnumDataTypes.DEC, a_SimPLC, EnumOperandTypes.External);

            if (bcdDigit < BCDLS_DIGITS_MIN || BCDLS_DIGITS_MAX < bcdDigit)
            {
                a_SimPLC.UserProgramExecutionEror(25);
                return;
            }

            // Digits pushed past bit 31 are dropped; with 2 digits 0x00123456 becomes 0x12345600,
            // which is written back as 1234 and 5600.
            ushortData <<= (bcdDigit * 4);

            // A fresh operand is needed because simOperand has already been advanced past the
            // second word.
            MonitorOperand operand = new MonitorOperand(m_Parameter.GetOperand(0).OperandString);

            for (int i = 1; 0 <= i; i--)
            {
                UInt32 calculatedValue = (UInt32)GlobalFunctions.BCDToHex((UInt16)(ushortData >> (i * 16)), (int)CommonEnumerator.Digits.FourDigits);
                Set16BitValue(operand, (UInt16)calculatedValue, a_SimPLC, EnumOperandTypes.Internal);

                operand.IncrementWordAddress(1);
            }
        }
    }
}
