using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show WeeklyTimer instruction
    /// </summary>
    public class WeeklyTimerView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public WeeklyTimerView(RungElement weeklyTimerInstruction)
        {
            // The element passed in is kept as the one this view draws; any element type is
            // accepted here.
            RungElement = weeklyTimerInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing with no weekly-timer-specific layout.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
