using System;
using System.Drawing;

using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Analog module setting instruction (ANST) of the FC4A/FC5A controllers: its operands name
    /// the analog modules of the selected slots and its communication data holds their settings,
    /// which ValterenAnalogModules reads.
    /// </summary>
    [Serializable]
    public class ANST : MacroInstructions
    {
        public ANST(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)EnumElementType.ET_SPECIALFUNCTION_ANSTINSTRUCTION;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
