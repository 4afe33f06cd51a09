using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Block move (BMOV, coil type 1096): three operand lines follow the command, as in POW. They
    /// are S1, the word count N_W and D1.
    /// </summary>
    [Serializable]
    public class BlockMove : Power
    {
        public BlockMove(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1096;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "N_W";
                case 3: return "D1";
                default: return string.Empty;
            }
        }
    }
}
