using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Ramp pulse output (RAMP, coil type 1270): control register S1; the settings are the communication data.
    /// </summary>
    [Serializable]
    public class RampPulseOutput : PulseMacro
    {
        public RampPulseOutput(Point startPosition)
            : base(startPosition)
        {
            coilType = 1270;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
