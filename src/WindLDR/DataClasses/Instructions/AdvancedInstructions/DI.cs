/*
 * Reuses all of EI's operands and behavior, changing only the coil type to interrupt disable.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;

using WindLDR.Globals.Enums;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
	public class DI : EI
	{
        #region CONSTRUCTOR

        public DI(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)EnumRungElementType.INTDIS_INSTRUCTION;

            // Runs again because EI's constructor already ran it with the enable coil type.
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion CONSTRUCTOR
    }
}
