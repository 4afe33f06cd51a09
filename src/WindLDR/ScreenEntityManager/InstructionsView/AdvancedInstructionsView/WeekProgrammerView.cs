using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show WeekProgrammer instruction
    /// </summary>
    public class WeekProgrammerView : AdvancedInstructionsView
    {
        /// <summary>
        /// The element passed in becomes the one this view draws; any element type is accepted
        /// here.
        /// </summary>
        public WeekProgrammerView(RungElement weekProgrammerInstruction)
        {
            RungElement = weekProgrammerInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing with no week-programmer-specific
            // layout.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
