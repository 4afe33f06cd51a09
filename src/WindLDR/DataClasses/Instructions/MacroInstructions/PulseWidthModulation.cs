using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Pulse width modulation (PWM, coil type 1269): control register S1; the settings are the communication data.
    /// </summary>
    [Serializable]
    public class PulseWidthModulation : PulseMacro
    {
        public PulseWidthModulation(Point startPosition)
            : base(startPosition)
        {
            coilType = 1269;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
