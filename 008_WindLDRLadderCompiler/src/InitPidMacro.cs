using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// The devices of one PID instruction (coil type 1295) in a user-defined macro: when the macro
    /// is expanded, a device above 100 in the PID's rungs is an offset from these. Operand[0] is
    /// the PID's first operand (its control register block, used by all instructions but SET and
    /// RST), Operand[1] its second (its control relays, used by SET and RST), and so on.
    /// </summary>
    public class InitPidMacro
    {
        private ISymbolTable symbolTable;

        public InitPidMacro(ISymbolTable symbolTable)
        {
            this.symbolTable = symbolTable;
            this.Operand = new string[0];
        }

        /// <summary> The allocation numbers of the PID's operands, the instruction symbol left out. </summary>
        public string[] Operand { get; private set; }

        /// <summary>
        /// Takes the operands of the PID element. Operand 0 of an instruction box is its symbol, so
        /// the devices start at operand 1.
        /// </summary>
        public void SetRungElementDataToMemberVariable(IRungElement rungElement)
        {
            int count = rungElement.GetNoOfOperands() - 1;
            this.Operand = new string[count < 0 ? 0 : count];
            for (int i = 0; i < this.Operand.Length; i++)
            {
                this.Operand[i] = rungElement.GetOperand(i + 1).AllocationNumber;
            }
        }
    }
}
