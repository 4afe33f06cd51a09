using System.Drawing;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.BoxElementsView
{
    /// <summary>
    /// View class for the Label Return represented as a Coil
    /// </summary>
    public class LabelReturnView : BoxElementsView
    {
        /// <summary>
        /// Uses the parameterless base constructor, then sets the element so the shared box drawing
        /// applies to it.
        /// </summary>
        public LabelReturnView(LabelReturn labelReturn)
        {
            RungElement = labelReturn;
        }

        /// <summary>
        /// Draw the LabelReturn coil by inserting the mnemonic
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            var UpperLeft = base.GetUpperLeftPoint(RungElement, startPoint);
            // Moves the top below the per-coil comment lines before drawing, the same as the base
            // box view.
            UpperLeft = new Point(UpperLeft.X, (int)(UpperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            DrawCoil(RungElement, graphicsObject, UpperLeft);
        }
    }
}
