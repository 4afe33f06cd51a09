using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP= of the controllers with a repeat mode (coil type 1334): operand 0
    /// holds the mode, "AND" or "OR", written on the command line; the rest is as CMP=.
    /// </summary>
    [Serializable()]
    public class FC5ACompareEqual : CompareEqual
    {
        public FC5ACompareEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1334;
            this.RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// The command line carries the mode; S1, S2 and D1 with their repeat marks and REP follow.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));
            for (int index = 1; index <= 3; index++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(index).AllocationNumber, this.GetRepeatFlag(index) ? 'R' : '-'));
            }
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
            {
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));
            }
            return true;
        }
    }
}
