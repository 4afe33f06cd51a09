using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The teaching timer (TTIM, coil type 1285): measures how long its input is on into D1, its
    /// only operand line, as the simulator reads it; laid out as the alternate output.
    /// </summary>
    [Serializable()]
    public class TeachingTimer : AlternateOutput
    {
        public TeachingTimer(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1285;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
