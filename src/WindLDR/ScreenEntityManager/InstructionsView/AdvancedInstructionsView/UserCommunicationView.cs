using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show UserCommunication instruction
    /// </summary>
    public class UserCommunicationView : AdvancedInstructionsView
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public UserCommunicationView(RungElement userCommunicationInstruction)
        {
            // The element passed in is kept as the one this view draws; any element type is
            // accepted here.
            RungElement = userCommunicationInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses the shared advanced instruction drawing with no communication-specific layout.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
