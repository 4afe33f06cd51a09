using System;
using System.Drawing;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The RAMP settings macro (RAMPST, coil type 1293): its settings are the communication data the
    /// restorer and the settings dialog write.
    /// </summary>
    [Serializable]
    public class RAMPST : MacroInstructions
    {
        public RAMPST(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1293;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
