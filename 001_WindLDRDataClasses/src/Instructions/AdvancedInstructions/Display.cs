using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The display instruction (DISP, coil type 1078): the display format on the command line
    /// with the register data, then three operand lines, as the code generator reads it; the
    /// character display has the same layout.
    /// </summary>
    [Serializable()]
    public class Display : CharacterDisplay
    {
        public Display(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1078;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
