/*
 * Renders a PIDST macro instruction by passing the graphics, start point and commented flag
 * unchanged to the shared DrawMacroInstructionCoil routine.
 */
using System.Drawing;
using WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
    class PIDSTView : MacroInstructionsView
    {
        public PIDSTView(PIDST PIDSTInstruction)
        {
            this.RungElement = PIDSTInstruction;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Nothing specific to PIDST is drawn beyond this call.
            DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
