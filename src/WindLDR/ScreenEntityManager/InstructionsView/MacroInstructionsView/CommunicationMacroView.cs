/*
 * Draws a communication macro instruction: the constructor stores it as the rung element, and Draw
 * delegates to the base view's macro coil drawing, passing the origin and the rung's commented
 * flag unchanged.
 */
using System.Drawing;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
	/// <summary>
	/// View of Communication macro instruction Represented to draw View.
	/// </summary>
	internal class CommunicationMacroView : MacroInstructionsView
	{
		public CommunicationMacroView(CommunicationMacro communicationMacroInstruction)
		{
			RungElement = communicationMacroInstruction;
		}

		public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
		{
            this.DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
		}
	}
}
