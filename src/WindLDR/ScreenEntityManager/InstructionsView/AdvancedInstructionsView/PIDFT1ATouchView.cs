using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show PIDFT1ATouch instruction
    /// </summary>
    public class PIDFT1ATouchView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public PIDFT1ATouchView(RungElement aPIDFT1ATouchInstruction)
        {
            // The element passed in is kept as the one this view draws and monitors.
            RungElement = aPIDFT1ATouchInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing, which covers comments, live values and
            // the coil box.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
