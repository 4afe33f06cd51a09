/*
 * Shows a WeekTable instruction by storing it as the base view's RungElement; drawing comes from
 * the inherited AdvancedInstructionsView behaviour.
 */
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Purpose: To Show SM_WeekTime instruction
    /// </summary>
    internal class WeekTableView : AdvancedInstructionsView
    {
        public WeekTableView(WeekTable weekTableInstruction)
        {
            RungElement = weekTableInstruction;
        }
    }
}
