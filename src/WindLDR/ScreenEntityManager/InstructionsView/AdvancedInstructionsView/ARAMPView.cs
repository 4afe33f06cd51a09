using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show ARAMP instruction
    /// </summary>
    public class ARAMPView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public ARAMPView(RungElement aRampInstruction)
        {
            // The ramp element passed in is kept as the one this view draws and monitors.
            RungElement = aRampInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing with no ramp-specific layout.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
