/*
 * Simulates a decrement-and-jump-if-not-zero instruction. Execute does nothing; all the work
 * happens when the simulator asks for the next mnemonic address. If a jump is already in progress
 * or the calc register top is false, execution falls through to the next mnemonic. Otherwise the
 * counter word is decremented, never below zero, and written back, and control moves to the
 * label's address while the counter stays nonzero.
 */
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimDJNZ : InstructionImpl
    {
        public SimDJNZ()
        { 
        }
        public SimDJNZ(Parameter parameter)
           : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
        }

        public override int GetNextMnemonicAddress(SimPLC simulatorPLC, int mnemonicIndex)
        {
            if (simulatorPLC.GetJumpOperation())
            {
                return mnemonicIndex = ++mnemonicIndex;
            }

            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return mnemonicIndex = ++mnemonicIndex;
            }

            MonitorOperand counterOperand = m_Parameter.GetOperand(0);
            MonitorOperand labelOperand = m_Parameter.GetOperand(1);

            ushort counterValue = Get16BitValue(counterOperand, EnumDataTypes.Integer, simulatorPLC, EnumOperandTypes.IndirectionDevice);
            ushort labelNo = Get16BitValue(labelOperand, EnumDataTypes.Integer, 
                                simulatorPLC, EnumOperandTypes.IndirectValue);
            // A result of -1 means the label number was not found.
            int labelAddress = simulatorPLC.GetLabelAddress(labelNo);
            if (labelAddress != -1)
            {
                // A counter that is already 0 stays 0 and falls through. For example, a counter of
                // 3 becomes 2 and jumps, while a counter of 1 becomes 0 and continues with the
                // next mnemonic.
                if (counterValue > 0)
                {
                    counterValue--;
                }
                Set16BitValue(counterOperand, counterValue, simulatorPLC, EnumOperandTypes.IndirectionDevice);
                if (counterValue == 0)
                {
                    mnemonicIndex++;
                }
                else
                {
                    mnemonicIndex = labelAddress;
                }
            }
            else
            {
                // A missing label reports execution error 14. The counter is left untouched and
                // execution continues with the next mnemonic.
                simulatorPLC.UserProgramExecutionEror(14);
                mnemonicIndex++;
            }
            return mnemonicIndex;
        }
    }
}
