using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show Script instruction
    /// </summary>
    internal class ScriptInstructionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// <param name="fileDataProcessingInstruction"></param>
        public ScriptInstructionView(RungElement fileDataProcessingInstruction)
        {
            // The element passed in is kept as the one this view draws; any element type is
            // accepted here.
            RungElement = fileDataProcessingInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing, so script operands are laid out like
            // any other advanced instruction.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
