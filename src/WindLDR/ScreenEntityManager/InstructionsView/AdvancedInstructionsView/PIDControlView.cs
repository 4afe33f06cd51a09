using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show PIDControl instruction
    /// </summary>
    internal class PIDControlView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// <param name="PIDControlInstruction"></param>
        public PIDControlView(PIDControl PIDControlInstruction)
        {
            // Draw is not overridden here, so the base class drawing applies to this instruction.
            RungElement = PIDControlInstruction;
        }
    }
}
