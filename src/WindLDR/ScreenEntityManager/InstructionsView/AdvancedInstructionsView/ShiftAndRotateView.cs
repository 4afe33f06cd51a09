using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show Shift and Rotate instructions
    /// </summary>
    public class ShiftAndRotateView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor.
        /// </summary>
        public ShiftAndRotateView()
        { }

        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// <param name="shiftAndRotateInstruction"></param>
        public ShiftAndRotateView(RungElement shiftAndRotateInstruction)
        {
            // Draw is not overridden, so shift and rotate use the base class drawing; the
            // parameterless constructor leaves no element set.
            RungElement = shiftAndRotateInstruction;
        }
    }
}
