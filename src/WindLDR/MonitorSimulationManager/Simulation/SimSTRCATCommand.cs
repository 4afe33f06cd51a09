/*
 * Script string concatenation. It discards a count from the numeric script stack and pops two
 * device names from ScriptStack, the second operand first. It reads the bytes of each device up to
 * its terminating null and writes the combined bytes back, starting at the first device, two bytes
 * per word. Writing stops if the destination reaches the second device's name.
 */
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimSTRCATCommand : SimScriptCommand
    {
        public SimSTRCATCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            // popRepeatCount
            PopFromScriptStack(simulatorPLC);

            string opnd2 = simulatorPLC.ScriptStack.Pop();
            string opnd1 = simulatorPLC.ScriptStack.Pop();

            if (!GlobalFunctions.IsValidAllocationNumber(opnd1) || !GlobalFunctions.IsValidAllocationNumber(opnd2))
            {
                ThrowCalcError();
            }

            List<byte> srcBytesTotal = new List<byte>();
            // opnd1's bytes come first, followed by opnd2's.
            srcBytesTotal.AddRange(GetValueUntilNull(simulatorPLC, opnd1));
            srcBytesTotal.AddRange(GetValueUntilNull(simulatorPLC, opnd2));
 
            MonitorOperand operand1 = new MonitorOperand(opnd2);
            MonitorOperand operand2 = new MonitorOperand(opnd1);
            for (int i = 0; i < srcBytesTotal.Count; i += 2)
            {
                // Once the destination has advanced to opnd2, writing stops.
                if (operand2.OperandString.Equals(operand1.OperandString))
                {
                    break;
                }

                ushort value16bit;
                if (i + 1 >= srcBytesTotal.Count)
                {
                    // An odd byte count pairs the last byte with 0x00.
                    value16bit = GlobalFunctions.MakeWord(0x00, srcBytesTotal[i]);
                }
                else
                {
                    value16bit = GlobalFunctions.MakeWord(srcBytesTotal[i + 1], srcBytesTotal[i]);
                }

                Set16BitValue(operand2, value16bit, simulatorPLC, operand2.OperandType);
                operand2.IncrementOperand(1);
            }
            return 0;
        }
    }
}
