using System;
using System.Drawing;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The ZRN settings macro (ZRNST, coil type 1294): its settings are the communication data the
    /// restorer and the settings dialog write.
    /// </summary>
    [Serializable]
    public class ZRNST : MacroInstructions
    {
        public ZRNST(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1294;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
