/*
 * Draws the PIDD instruction box on a ladder rung. Draw first asks DisplayModifiedValues whether
 * this is a partial redraw; if GlobalObjects.DrawAll is false, it stops there, after refreshing
 * monitor values for a modified element in a monitor or simulation mode. On a full redraw it
 * prints the comment of each of up to seven operands in its own column above the coil. It then
 * moves the origin below the comment area, overlays monitor or simulation values when the rung is
 * not commented out, and finally draws the coil.
 */
using System;
using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Exceptions;
using WindLDR.Globals.Objects;
using WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView;
using WindLDROptions = WindLDR.Globals.WindLDROptions;
namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show PIDDControl instruction
    /// </summary>
    public class PIDDControlView : AdvancedInstructionsView
    {

        /// <summary>
        /// Stores the element in the base class's RungElement, which Draw and DisplayModifiedValues
        /// read.
        /// </summary>
        public PIDDControlView(RungElement aPIDDInstruction)
        {
            RungElement = aPIDDInstruction;
        }

        /// <summary>
        /// This function will draw the complete Rung with all its components.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            WindLDROptions.LadderPreferences ladderPreference = WindLDROptions.WindLDROptionsData.LadderPreferences;
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Any partial redraw ends here, so nothing below runs unless GlobalObjects.DrawAll is
            // true.
            if (DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented))
            {
                return;
            }

            // Comment text starts at least 3 pixels into its column: a line width of 1 gives 3,
            // and a width of 5 gives 5.
            int textLeftMargin = ladderPreference.LadderLineWidth < 3 ? 3 : (int)ladderPreference.LadderLineWidth;

            // Operand columns 0 through 6 are considered, and each column is CoilWidth plus
            // LadderLineWidth wide.
            int maxOperandShowing = 7;
            Action<int> showOperandComment = new Action<int>(iIndex =>
            {
                // When macro argument comments are shown, the operand comment moves down by
                // GetHalfCommentLinesPerCoil times the character height. For example, 2 lines at
                // height 12 gives 24 pixels, which leaves room for the real-device comment at the
                // top.
                int userDefinedMacroOffsetTopMargin = 0;
                bool userDefinedMacroHasArgumentComment = false;

                if (WindLDROptions.WindLDROptionsData.LadderPreferences
                        .NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    userDefinedMacroOffsetTopMargin = WindLDROptions.WindLDROptionsData.LadderPreferences
                        .GetHalfCommentLinesPerCoil(ProgramID) * (int)ladderPreference.AvrageCharacterHeight;
                    userDefinedMacroHasArgumentComment = true;
                }

                // For an operand converted from Axxx to a real device, the real device's comment
                // is looked up by its tag name and drawn at the column top in the macro colour.
                if (userDefinedMacroHasArgumentComment && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    ////Display comment under the Axxx comment.
                    string comment = this.symbolTable.GetComment(
                        this.symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(graphicsObject, RungElement,
                                        new Point((int)(upperLeft.X + iIndex *
                                          (ladderPreference.CoilWidth + ladderPreference.LadderLineWidth) + textLeftMargin),
                                        upperLeft.Y), comment
                                        ,ladderPreference.UserDefinedMacroColor);
                }

                string operandComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                // X is upperLeft.X + index * (CoilWidth + LadderLineWidth) + margin, so with
                // CoilWidth 60, line width 2 and margin 3, index 2 lands at X + 127.
                DisplayComment(graphicsObject, RungElement,
                                   new Point((int)(upperLeft.X + iIndex *
                                     (ladderPreference.CoilWidth + ladderPreference.LadderLineWidth) + textLeftMargin),
                                    upperLeft.Y + userDefinedMacroOffsetTopMargin), operandComment);
            });

            //Display comment of operands.
            for (int iIndex = 0; iIndex < maxOperandShowing; iIndex++)
            {
                // With the RPR column fixed, only device operands left of that column get
                // comments, so RPRColumnNo 4 allows indexes 0 to 2.
                if (ladderPreference.IsRPRFixed)
                {
                    if (iIndex < ladderPreference.RPRColumnNo - 1
                        && RungElement.GetOperand(iIndex).EnumOperandFieldType
                        == Globals.Enums.EnumOperandFieldType.Device)
                    {
                        showOperandComment(iIndex);
                    }
                }
                else
                {
                    showOperandComment(iIndex);
                }
            }

            // The origin moves below the comment area by comment lines per coil times character
            // height, so monitor values and the coil sit under the comments.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y +
                WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID)
                * ladderPreference.AvrageCharacterHeight));

            // Monitor values are overlaid only on uncommented rungs in the three monitor or
            // simulation modes; other modes just draw the coil.
            if (!isRungCommented)
            {
                switch (editorMode)
                {
                    //Monitor/Simulate coils.
                    case Globals.Enums.EnumEditorMode.Monitor:
                    case Globals.Enums.EnumEditorMode.Simulation:
                    case Globals.Enums.EnumEditorMode.MonitorWri:
                        MonitorSimulateCoil(
                                RungElement,
                                graphicsObject,
                                upperLeft,
                                true);
                        break;
                }
            }

            base.DrawCoil(RungElement, graphicsObject, upperLeft);
        }

        /// <summary>
        /// 結果を表示するかどうかを返します。
        /// それぞれの演算命令に結果を表示する場合は、結果を表示するか否かを返す。
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        /// <param name="isRungCommented"></param>
        /// <returns></returns>
        private bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            // Returns true on every partial redraw, whether or not the element changed, so Draw
            // skips all its own drawing.
            if (GlobalObjects.DrawAll == false)
            {
                // Only a modified element on an uncommented rung gets its monitor values
                // refreshed.
                if (isRungCommented == false
                    && rungElement.IsModified)
                {
                    switch (editorMode)
                    {
                        case Globals.Enums.EnumEditorMode.Monitor:
                        case Globals.Enums.EnumEditorMode.Simulation:
                        case Globals.Enums.EnumEditorMode.MonitorWri:
                            // Uses the same vertical offset as Draw, so the refreshed values land
                            // where the full redraw put them.
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y +
                                WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences
                                    .GetCommentLinesPerCoil(ProgramID)
                                * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences
                                    .AvrageCharacterHeight));
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft, true);
                            break;
                    }
                }
                return true;
            }
            return false;
        }

    }
}
