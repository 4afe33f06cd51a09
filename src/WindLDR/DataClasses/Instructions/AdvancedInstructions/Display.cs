using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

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
            // The display format starts at one BCD digit, and latch and data at low (the sheet's "L   L").
            SetOperand(0, new OperandStruct(EnumOperandFieldType.BCD, false, "BCD1"));
            // S1 is the data register and no constant (as the sheet and the code generator read it): the devices typed go to S1 and Q.
            SetOperand(1, new OperandStruct());
            SetOperand(3, new OperandStruct(EnumOperandFieldType.OperandRegister, false, "L   L"));
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
