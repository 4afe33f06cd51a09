using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Base of the pulse output instructions (jog, ramp pulse with linear interpolation,
    /// absolute counter initialisation).
    /// </summary>
    public class Pulse : AdvancedInstruction
    {
        public Pulse(Point startPosition)
            : base(startPosition)
        { }
    }
}
