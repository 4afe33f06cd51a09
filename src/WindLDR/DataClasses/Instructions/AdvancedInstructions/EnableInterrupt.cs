/*
 * Interrupt-enable rung element built directly on AdvancedInstruction; it keeps the base operands
 * and layout and sets only the coil type.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;

using WindLDR.Globals.Enums;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
	public class EnableInterrupt : AdvancedInstruction
	{
        #region CONSTRUCTOR

        public EnableInterrupt(Point startPosition)
            : base(startPosition)
        {
            // Same coil type that EI uses, but without EI's two-operand setup.
            coilType = (int)EnumRungElementType.INTENB_INSTRUCTION;

            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion CONSTRUCTOR
    }

}
