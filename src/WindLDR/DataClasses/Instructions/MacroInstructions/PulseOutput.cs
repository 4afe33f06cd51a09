using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Pulse output (PULS, coil type 1268): control register S1; the settings are the communication data (preset index PULS_PRESET).
    /// </summary>
    [Serializable]
    public class PulseOutput : PulseMacro
    {
        public PulseOutput(Point startPosition)
            : base(startPosition)
        {
            coilType = 1268;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
