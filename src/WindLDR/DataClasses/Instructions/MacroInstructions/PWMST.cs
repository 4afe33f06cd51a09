using System;
using System.Drawing;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The PWM settings macro (PWMST, coil type 1291): its settings are the communication data the
    /// restorer and the settings dialog write.
    /// </summary>
    [Serializable]
    public class PWMST : MacroInstructions
    {
        public PWMST(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1291;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
