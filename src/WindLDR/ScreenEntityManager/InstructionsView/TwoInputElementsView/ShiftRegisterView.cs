/*
 * Draws a shift register element. It first draws the comment of operand 0 above the element. When
 * user-defined macro argument comments are enabled, the real device's comment sits at the top in
 * the macro color and the operand comment is pushed down. It then moves the point below all
 * comment lines and hands it to the base DrawCoil.
 */
using System;
using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.ScreenEntityManager.InstructionsView;
using static WindLDR.Globals.WindLDROptions.WindLDROptionsData;
namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
	public class ShiftRegisterView : TwoInputElementsView
	{
		public ShiftRegisterView(RungElement shiftRegisterInstruction)
		{
			this.RungElement = shiftRegisterInstruction;
		}

		public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
		{
			// When the global DrawAll flag is off, nothing is drawn.
			if (!GlobalObjects.DrawAll)
			{
				return;
			}
			//Draw the comments and tags over the two input lines
			Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

			// With macro argument comments enabled, the operand comment moves down by half the
			// comment lines times the character height, for example 2*12 = 24. The real device's
			// comment fills the space above, but only when the operand is a converted macro
			// device.
			var commentDisplayPosition = new Action<int>((iIndex) => {
                var commentArea = 0;
                var bIsDisplayUmacArgComment = false;
                if (LadderPreferences.NeedsShowingUmacroArgumentComment(this.ProgramID))
                {
                    commentArea = LadderPreferences.GetHalfCommentLinesPerCoil(this.ProgramID) * (int)LadderPreferences.AvrageCharacterHeight;
                    bIsDisplayUmacArgComment = true;
                }
                if (bIsDisplayUmacArgComment && this.IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    // The real device is first resolved to a tag name, and that tag's comment is
                    // shown.
                    string realDevice = this.symbolTable.GetComment(this.symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(graphicsObject, RungElement,
                    new Point((int)(upperLeft.X + iIndex * LadderPreferences.CoilWidth),
                               upperLeft.Y), realDevice, LadderPreferences.UserDefinedMacroColor);
                }
                var strComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
				DisplayComment(graphicsObject, RungElement,
				new Point((int)(upperLeft.X + iIndex * LadderPreferences.CoilWidth), upperLeft.Y + commentArea), strComment);
			});

            // Only index 0 is drawn. When the RPR column count is fixed, the comment is drawn only
            // if RPRColumnNo is greater than 1.
            for (int cnt = 0; cnt < 1; cnt++)
            {
                if (LadderPreferences.IsRPRFixed)
                {
                    if (cnt < (LadderPreferences.RPRColumnNo - 1))
                        commentDisplayPosition(cnt);
                }
                else
                {
                    commentDisplayPosition(cnt);
                }
            }

            //For shift register, the second line of text in the tag field is the address number
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * LadderPreferences.AvrageCharacterHeight));
			// The point is moved past all comment lines, for example 4 lines * 12 = 48 units,
			// before the base coil drawing.
			base.DrawCoil(RungElement, graphicsObject, upperLeft);
		}
	}
}
