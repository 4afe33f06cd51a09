using System;
using System.Drawing;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The communication macro of the older controllers (MACRO, coil type 1050): the macro
    /// number and its settings are the communication data the restorer reads.
    /// </summary>
    [Serializable]
    public class Macro : MacroInstructions
    {
        public Macro(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1050;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
