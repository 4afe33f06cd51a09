/*
 * Draws an ANST macro instruction: the constructor stores it as the rung element, and Draw hands
 * the origin and commented flag to the base view's shared macro coil drawing.
 */
using System.Drawing;

using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
    /// <summary>
    /// View of ANST
    /// </summary>
    internal class ANSTView : MacroInstructionsView
    {
        public ANSTView(ANST ANSTInstruction)
        {
            RungElement = ANSTInstruction;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            this.DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
