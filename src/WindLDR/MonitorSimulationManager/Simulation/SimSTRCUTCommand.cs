/*
 * Extracts a substring in a script. It pops an unused character count, then the length, then the
 * start byte index, followed by two device names. It reads lengthOfString bytes from the source
 * starting at byte indexOfChar, taking the high byte of each word first. A 0x00 terminator is
 * appended when the length is reached, and the bytes are written into the destination words two at
 * a time.
 */
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
   class SimSTRCUTCommand : SimScriptCommand
    {
       public SimSTRCUTCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {

            // pop Num of char. (not use)
            PopFromScriptStack(simulatorPLC);

            long lengthOfString = PopFromScriptStack(simulatorPLC);
            long indexOfChar = PopFromScriptStack(simulatorPLC);

            string opnd2 = simulatorPLC.ScriptStack.Pop();
            string opnd1 = simulatorPLC.ScriptStack.Pop();

            if (!GlobalFunctions.IsValidAllocationNumber(opnd1) || !GlobalFunctions.IsValidAllocationNumber(opnd2))
            {
                ThrowCalcError();
            }

            MonitorOperand source = new MonitorOperand(opnd2);
            MonitorOperand dest = new MonitorOperand(opnd1);

            // Skips whole words: a start index of 5 skips 2 words. The odd remainder is handled
            // below, by starting from the low byte of the next word.
            source.IncrementOperand((uint)(indexOfChar / 2));

            int intCount = 0;
            List<byte> values = new List<byte>();
            // An even start takes both bytes of the first word unless the length is 1. With a
            // length of 0 or less, one byte is still copied, followed by the terminator.
            if (indexOfChar % 2 == 0)
            {
                ushort value16 = Get16BitValue(source, EnumDataTypes.Word, simulatorPLC, source.OperandType);
                byte byteA = (byte)(value16 >> 8 & 0x00FF);
                byte byteB = (byte)(value16 & 0x00FF);
                values.Add(byteA);
                intCount++;
                if (intCount < lengthOfString)
                {
                    values.Add(byteB);
                    intCount++;
                }
            }
            else
            {
                byte byte16 = (byte)(Get16BitValue(source, EnumDataTypes.Word, simulatorPLC, source.OperandType) & 0x00FF);
                values.Add(byte16);
                
                intCount++;
            }

            source.IncrementOperand(1);

            // When the first word already covered the length, the terminator is added here and the
            // loop below does not run.
            if (intCount >= lengthOfString)
            {
                values.Add(0x00);
            }

            // For example, start 0 and length 3: the first word gives 2 bytes, and the loop adds
            // the next word's high byte and then 0x00, giving 4 bytes, or 2 words.
            while (intCount < lengthOfString)
            {
                ushort value16 = Get16BitValue(source, EnumDataTypes.Word, simulatorPLC, source.OperandType);

                byte byteA = (byte)(value16 >> 8 & 0x00FF);
                byte byteB = (byte)(value16 & 0x00FF);

                values.Add(byteA);
                intCount++;
                if (intCount >= lengthOfString)
                {
                    values.Add(0x00);
                    break;
                }

                values.Add(byteB);
                intCount++;
                if (intCount >= lengthOfString)
                {
                    values.Add(0x00);
                    break;
                }

                source.IncrementOperand(1);
            }

            // i advances by two on each pass, once in the body and once in the header. An odd
            // final byte is paired with 0x00.
            for (int i = 0; i < values.Count; i++)
            {
                ushort value16 = GlobalFunctions.MakeWord(i + 1 < values.Count ? values[i + 1] : (byte)0x00, values[i]);
                Set16BitValue(dest, value16, simulatorPLC, dest.OperandType);

                i++;
                dest.IncrementOperand(1);
            }
            return 0;
        }
    }
}
