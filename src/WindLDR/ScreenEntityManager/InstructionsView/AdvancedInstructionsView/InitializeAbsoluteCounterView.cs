using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show InitializeAbsoluteCounter instruction
    /// </summary>
    internal class InitializeAbsoluteCounterView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// <param name="PulseFlowInstruction"></param>
        public InitializeAbsoluteCounterView(RungElement PulseFlowInstruction)
        {
            // The element passed in is kept as the one this view draws; any element type is
            // accepted here.
            RungElement = PulseFlowInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing with no counter-specific layout.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
