using System;
using System.Drawing;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The PULS settings macro (PULSST, coil type 1292): its settings are the communication data the
    /// restorer and the settings dialog write.
    /// </summary>
    [Serializable]
    public class PULSST : MacroInstructions
    {
        public PULSST(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1292;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
