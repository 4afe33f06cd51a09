/*
 * Drives the main window through reflection to place a TIM instruction with the operand text "T0
 * 10" into the first rung, then checks that the symbol table already maps both of the timer's
 * operands to tags. The ladder editor is shown before the operand box and the instruction bar are
 * used.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Timers and counters placed from the instruction bar of the main window.
    /// </summary>
    public class TcviewTests
    {
        /// <summary>
        /// Reads a non-public instance field by name and casts it to T. A wrong name makes GetField
        /// return null, so the call throws; a wrong type throws an invalid cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The timer box draws its device and preset by their tags, so both are in the tag table
        /// as soon as "T0 10" is placed (not only once the project is read back).
        /// </summary>
        [Fact]
        public void ATimerPlacedFromTheInstructionBarHasItsDeviceAndPresetInTheTagTable()
        {
            // These settings are static, so they stay set for any later test in the same process.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            using (MainForm form = new MainForm())
            {
                typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Field<TextBox>(form, "operandBox").Text = "T0 10";
                // The first Panel among the form's direct children is taken as the host of the
                // ToolStrip named "InstructionBar". First throws if the form has no Panel.
                Panel bar = (Panel)form.Controls.Cast<Control>().First(c => c is Panel);
                ((ToolStripButton)((ToolStrip)bar.Controls["InstructionBar"]).Items["TIM"]).PerformClick();
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
                // X is the reference area plus 1.5 element widths, the middle of the second
                // column. With X 40 and width 80, that gives 160. Y is the rung's start plus its
                // ladder-area offset plus half an element height, the middle of the first row.
                Point cell = new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * 1.5),
                    (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5));

                // The point is passed straight to PlaceInstruction, as a click on that cell would
                // supply it.
                typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cell });

                // Single also asserts that exactly one TIM element ended up in the rung.
                IRungElement timer = rung.RungElementList.Single(e => e.GetMnemonicSymbol() == "TIM");
                SymbolTable table = Field<SymbolTable>(form, "symbolTable");
                // Operand 0 is the timer device and operand 1 is its preset; each allocation
                // number must resolve to the tag text shown.
                Assert.Equal("T0000", table.GetTagName(timer.GetOperand(0).AllocationNumber));
                Assert.Equal("10", table.GetTagName(timer.GetOperand(1).AllocationNumber));
            }
        }
    }
}
