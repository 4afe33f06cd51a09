/*
 * Generic interrupt rung element with two operands and no online monitoring. Its mnemonic has two
 * lines: the instruction symbol, then operand 1's allocation number.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
	public class Interrupt : AdvancedInstruction
    {
        #region CONSTRUCTOR

        public Interrupt(Point startPosition)
            : base(startPosition)
        {
            // Replaces the base operand list so the element has exactly two operands, index 0 and
            // index 1; only index 1 appears in the mnemonic.
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.ERR;

            endPosition = new Point(this.GetStartPosition(0).X + GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

        }

        #endregion CONSTRUCTOR

        #region OVERRIDDEN METHODS

        /// <summary>
        /// Returns S1 for every index, including 0.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            return "S1";
        }

        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            return (int)EnumOnlineMonitorStyle.NoMonitoring;
        }

        public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // Both entries share the start position, and the second carries only operand 1's
            // allocation number. The method always reports success.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                this.GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(1).AllocationNumber));

            return true;
        }

        #endregion OVERRIDDEN METHODS
    }
}
