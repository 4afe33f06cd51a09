/*
 * Simulates MOVC. It encodes operand 4's string with the encoding named by operand 1 and writes
 * the bytes into consecutive words starting at operand 3. Two bytes go into each word, with the
 * first byte in the high byte. The length limit in operand 2, in bytes, is rounded up to whole
 * words. A 0x00 terminator is appended before the bytes are padded.
 */
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using System.Text;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimMOVC : InstructionImpl
    {
        public SimMOVC()
        {
        }

        public SimMOVC(Parameter parameter)
            : base(parameter)
        {
        }

        /// <summary>
        /// MOVC: MoveStringCode
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand operand1 = m_Parameter.GetOperand(0);
            MonitorOperand operand2 = m_Parameter.GetOperand(1);
            MonitorOperand operand3 = m_Parameter.GetOperand(2);
            MonitorOperand operand4 = m_Parameter.GetOperand(3);

            string tempString = string.Empty;
            
            // Encoding.GetEncoding throws an exception when the name is not a known encoding.
            Encoding encodingfunc = System.Text.Encoding.GetEncoding(operand1.OperandString);
            int limitLength = System.Convert.ToInt16(operand2.OperandString);
            byte[] srcBytes1 = encodingfunc.GetBytes(operand4.OperandString);
            System.Array.Resize<byte>(ref srcBytes1,srcBytes1.Length + 1);
            srcBytes1[srcBytes1.Length - 1] = 0x00;
            string keyString = encodingfunc.GetString(srcBytes1);
            
            // The word count rounds the byte limit up. For example, a limit of 5 gives 3 words.
            int noOfWords = limitLength / 2;
            if (limitLength % 2 != 0)
            {
                noOfWords += 1;
            }

            // The bytes are zero-padded to at least noOfWords * 2. Bytes beyond that are not
            // written. For example, "AB" with a limit of 5 becomes 41 42 00 00 00 00.
            System.Array.Resize<byte>(ref srcBytes1, System.Math.Max(srcBytes1.Length, noOfWords * 2));
            int dataSize = 1;
            int intCount = 0;
            byte numByte1 = 0;
            ushort value16bit = 0;
            for (int i = 0; i < noOfWords; i++)
            {
                numByte1 = srcBytes1[intCount];
                // When the last word would start with 0x00, only the low byte of the existing
                // destination word is kept. In the "AB" example, the third word becomes that low
                // byte alone.
                if (i == noOfWords - 1 && numByte1 == 0x00)
                {
                    value16bit = Get16BitValue(operand3, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.IndirectValue);
                    value16bit = System.Convert.ToUInt16((value16bit & 0x00FF));
                }
                else
                {
                    // Pairs the bytes with the first byte high. For example, 0x41 and 0x42 give
                    // 0x4142.
                    value16bit = System.Convert.ToUInt16((srcBytes1[intCount + 1] + (numByte1 << 8)));
                }
                Set16BitValue(operand3, value16bit, simulatorPLC, EnumOperandTypes.IndirectionDevice);
                operand3.IncrementWordAddress(dataSize);
                intCount = intCount + 2;
            }
        }

    }
}
