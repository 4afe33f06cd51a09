using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The N data repeat set instruction (NRS, coil type 1098): sets the value S1 into N_W words
    /// from D1. The command carries the data type; N_W, S1 and D1 follow as three operand lines,
    /// as the simulator reads it (the layout of POW).
    /// </summary>
    [Serializable]
    public class NDataRepeatSet : Power
    {
        public NDataRepeatSet(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1098;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "N_W";
                case 2: return "S1";
                case 3: return "D1";
                default: return string.Empty;
            }
        }
    }
}
