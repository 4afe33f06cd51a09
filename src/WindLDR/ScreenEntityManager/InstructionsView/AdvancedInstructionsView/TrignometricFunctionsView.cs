using WindLDR.DataClasses;
using WindLDR.Globals;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show Trigonometric function instructions
    /// </summary>
    public class TrignometricFunctionsView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor.
        /// </summary>
        public TrignometricFunctionsView(RungElement trignometricInstruction)
        {
            // Draw is not overridden, so trigonometric instructions use the base class drawing.
            RungElement = trignometricInstruction;
        }
    }
}
