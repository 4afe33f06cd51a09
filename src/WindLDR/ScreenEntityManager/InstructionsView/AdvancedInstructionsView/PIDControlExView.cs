using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show SM PIDControl instruction
    /// </summary>
    internal class PIDControlExView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// <param name="PIDControlExInstruction"></param>
        public PIDControlExView(PIDControlEx PIDControlExInstruction)
        {
            // Takes only a PIDControlEx element, so no other instruction type can be attached to
            // this view.
            RungElement = PIDControlExInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing with no PIDControlEx-specific layout.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
