using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Rotate left (ROTL, coil type 1071): S1 and the bit count follow the command as its two
    /// operand lines; S1 is also the result.
    /// </summary>
    [Serializable]
    public class RotateLeft : Logarithm
    {
        public RotateLeft(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1071;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "bits";
                default: return string.Empty;
            }
        }
    }
}
