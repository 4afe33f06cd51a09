/*
 * Tests the instruction dialogs as they open for a newly placed instruction. Each dialog is opened
 * through dialogManager.ShowInstructionDialog, with its controls filled through private fields and
 * its buttons pressed by calling their handlers by reflection. Run answers the first window that
 * appears and closes any that appear after it. StartFC6AProgram sets the static program and PLC
 * type and builds the tag provider that every dialog needs. Then the returned command, operands
 * and settings are checked, and PlaceAndConvert runs a placed instruction through File > Convert
 * on a whole MainForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonInterfaces;
using DevComponents.DotNetBar.Controls;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Instruction dialogs opened through dialogManager.ShowInstructionDialog for a new
    /// instruction, as the instruction list places one: the element's own (empty) operands go in,
    /// the dialog opens, and what OK takes comes back as its operands.
    /// </summary>
    public class NewInstructionDialogsTests
    {
        /// <summary>
        /// The application path has to be set before the dialogs read their configuration files;
        /// the provider starts with one empty symbol table.
        /// </summary>
        private static TagProvider StartFC6AProgram()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            return provider;
        }

        private static IRungElement NewElement(int command)
        {
            // The cursor id is mapped to its coil type to build a fresh element whose operand list
            // is still empty.
            return Rung.NewRungElementFromCoilType(GlobalFunctions.GetCoilTypeFromCursorID(command), Point.Empty, null);
        }

        /// <summary>
        /// Runs the dialog; the first time it is up, use works in it; any window still open after
        /// that (the dialog on Cancel, a message box) is closed.
        /// </summary>
        internal static void Run(Action show, Action<Form> use)
        {
            // Only the first window to appear receives use; any later one, such as a message box
            // or the dialog left open after Cancel, is closed so that Run can return.
            bool used = false;
            PlcselTests.Run(show, dialog =>
            {
                if (used)
                {
                    dialog.Close();
                    return;
                }
                used = true;
                use(dialog);
            });
        }

        private static void Press(Form dialog, string handler)
        {
            // The dialog itself is passed as the sender, with empty event arguments.
            dialog.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        }

        [Fact]
        public void ANewEIShowsTheTimerInterruptBoxAndOkPlacesTheCheckedMask()
        {
            TagProvider provider = StartFC6AProgram();
            int command = CursorTypes.EI;
            List<OperandStruct> operands = NewElement(command).GetOperandList();
            EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
            bool timerShown = false;

            Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, null, null), dialog =>
            {
                // The timer box's visibility is read before any control is changed.
                CheckBoxX timer = ((EI_DI_Inputs)dialog).chkTimerInterrupt;
                timerShown = timer.Visible;
                ((EI_DI_Inputs)dialog).chkGroup1.Checked = true;
                timer.Checked = true;
                Press(dialog, "btnOK_Click");
            });

            Assert.True(timerShown);
            Assert.Equal(CursorTypes.EI, command);
            // The mask that OK builds from the checked boxes lands in the second operand.
            Assert.Equal("17", operands[1].AllocationNumber);
        }

        [Fact]
        public void ANewENCODECOOrCMACROOpensWithItsBitCountControlAndCancelPlacesNothing()
        {
            TagProvider provider = StartFC6AProgram();
            foreach (int instruction in new[] { CursorTypes.ENCO, CursorTypes.DECO, CursorTypes.CMACRO })
            {
                int command = instruction;
                List<OperandStruct> operands = NewElement(command).GetOperandList();
                List<OperandStruct> placed = operands;
                EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
                int bits = 0;

                Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, null, null), dialog =>
                {
                    WindLDR.UserControls.NumericUpDown count = CommandsTests.Field<WindLDR.UserControls.NumericUpDown>(dialog, "numericUpDown");
                    // Pressing the up button once moves the count from its starting value to the 2
                    // asserted below.
                    count.GetType().GetMethod("btnUpDown_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(count, new object[] { count.btnUp, EventArgs.Empty });
                    bits = count.Value;
                    dialog.Close();
                });

                Assert.Equal(2, bits);
                // Closing without OK leaves the caller's operand list as the very same object, so
                // nothing is placed.
                Assert.Same(placed, operands);
            }
        }

        /// <summary>
        /// A new ARAMP set up in its dialog (S1 D100, S2 M0, S3 M1, D1 D200, D2 M10) and OK: the
        /// operands and the settings it hands back.
        /// </summary>
        private static List<OperandStruct> NewARAMP(TagProvider provider, Ladder ladder, out IRungElementConfiguration settings)
        {
            int command = CursorTypes.ARAMP;
            IRungElement aramp = NewElement(command);
            List<OperandStruct> operands = aramp.GetOperandList();
            // The settings are a deep clone, so the dialog writes into chosen and the element's
            // own configuration stays unchanged.
            IRungElementConfiguration chosen = aramp.RungElementConfiguration.DeepClone();
            Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref chosen, 0, ladder), dialog =>
            {
                CommandsTests.Field<TextBox>(dialog, "txtS1TagName").Text = "D0100";
                CommandsTests.Field<TextBox>(dialog, "txtS2TagName").Text = "M0000";
                CommandsTests.Field<TextBox>(dialog, "txtS3TagName").Text = "M0001";
                CommandsTests.Field<TextBox>(dialog, "txtD1TagName").Text = "D0200";
                CommandsTests.Field<TextBox>(dialog, "txtD2TagName").Text = "M0010";
                Press(dialog, "btnOK_Click");
            });
            settings = chosen;
            return operands;
        }

        [Fact]
        public void ANewARAMPPlacesTheOperandsEnteredAndReopensWithThemAndANewUMACROOpens()
        {
            TagProvider provider = StartFC6AProgram();
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            int command = CursorTypes.ARAMP;
            List<OperandStruct> operands = NewARAMP(provider, ladder, out IRungElementConfiguration settings);
            // The first operand carries "1" ahead of the five devices entered in the dialog.
            Assert.Equal(new[] { "1", "D0100", "M0000", "M0001", "D0200", "M0010" }, operands.Select(o => o.AllocationNumber).ToArray());
            string reopened = null;
            // The dialog is reopened with the operands and settings returned by the first OK, and
            // it must show S1 again.
            Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref settings, 0, ladder), dialog =>
            {
                reopened = CommandsTests.Field<TextBox>(dialog, "txtS1TagName").Text;
                dialog.Close();
            });
            Assert.Equal("D0100", reopened);

            command = CursorTypes.UMACRO;
            operands = NewElement(command).GetOperandList();
            List<OperandStruct> placed = operands;
            EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
            string macro = null;
            Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, ladder, ladder), dialog =>
            {
                macro = CommandsTests.Field<Control>(dialog, "cmbMacroNo").Text;
                dialog.Close();
            });
            // A ladder with no macros offers a new user-defined macro as its choice.
            Assert.Equal("New User-defined Macro", macro);
            Assert.Same(placed, operands);
        }
            /// <summary>
        /// LOD I0 and the instruction placed after it through the instruction list's dialog (fill
        /// answers it) on a new FC6A project, then File > Convert: the placed instruction and the
        /// messages of the convert.
        /// </summary>
        private static (IRungElement placed, string messages) PlaceAndConvert(int command, Action<Form> fill, int column = 1)
        {
            // The form's ladder is private, so it is read through CommandsTests.Field.
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                // A column of 0 skips the LOD, so the instruction goes at the start of the rung.
                if (column > 0) CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0000");
                // Sets the coil type as choosing from the instruction list would, so
                // PlaceInstruction places that instruction.
                typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, GlobalFunctions.GetCoilTypeFromCursorID(command));
                using (CommandsTests.Answer(fill))
                {
                    // Answer keeps fill active while PlaceInstruction opens the dialog.
                    typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), column) });
                }
                // The list is cleared first, so only messages from the convert are returned.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                WindLDR.CommonInterfaces.IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
                // The placed instruction is taken as the last element of rung 0, and the messages
                // are joined with "; ".
                return (ladder.GetRung(0).RungElementList.Last(), string.Join("; ", Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i).ErrorMessage)));
            }
        }

        [Fact]
        public void ANewCMACROTakesItsDevicesShowsAsCWRDAndConverts()
        {
            (IRungElement placed, string messages) = PlaceAndConvert(CursorTypes.CMACRO, dialog =>
            {
                // The dialog's fields S1 to S4 end up in operand indexes 2, 1, 5 and 6, as the
                // assert below shows.
                CommandsTests.Field<TextBox>(dialog, "txtTagNameS1").Text = "D0200";
                CommandsTests.Field<TextBox>(dialog, "txtTagNameS2").Text = "M0000";
                CommandsTests.Field<TextBox>(dialog, "txtTagNameS3").Text = "M0001";
                CommandsTests.Field<TextBox>(dialog, "txtTagNameS4").Text = "D0300";
                CommandsTests.Field<TextBox>(dialog, "txtRepeat").Text = "1";
                dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                // The dialog is closed here if OK left it open, so the test does not hang.
                if (dialog.Visible) dialog.Close();
            }, 0);

            Assert.Equal(new[] { "D0200", "M0000", "M0001", "D0300" }, new[] { 2, 1, 5, 6 }.Select(i => placed.GetOperand(i).AllocationNumber).ToArray());
            Assert.Equal("CWRD(SOT)", placed.GetMnemonicSymbol());
            // An empty string means that the convert listed no messages at all.
            Assert.Equal("", messages);
        }

        [Fact]
        public void ANewHSCRFConverts()
        {
            (IRungElement placed, string messages) = PlaceAndConvert(CursorTypes.HSCRF, dialog => Press(dialog, "btnOK_Click"));

            Assert.Equal(CursorTypes.HSCRF, placed.GetCursorType());
            // Messages other than errors, such as warnings, may still appear.
            Assert.DoesNotContain("error", messages, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void ANewARAMPOnFC5AConvertsWithItsOutputNumber()
        {
            TagProvider provider = StartFC6AProgram();
            // The PLC type is switched to FC5A after the FC6A start, so the dialog and the
            // validation below use the FC5A ladder.
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC5A_C24R2);
            int command = CursorTypes.ARAMP;
            List<OperandStruct> operands = NewARAMP(provider, ladder, out IRungElementConfiguration settings);
            IRungElement placed = NewElement(command);
            // The operands from the dialog are copied onto a new element one by one, as placing it
            // would.
            for (int i = 0; i < operands.Count; i++)
            {
                placed.SetOperand(i, operands[i]);
            }
            placed.RungElementConfiguration = settings;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();

            // The element is validated on its own, without converting the whole program, and it
            // must pass with no messages added.
            Assert.True(((WindLDR.DataClasses.PLCs.PLC)ladder.GetPlc()).ValidateRungElement("Main", 0, placed, 0, ConfigurationManager.Instance, new SortedList<int, string>(), new SortedList<int, string>(), ladder));
            Assert.Equal(0, WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count());
        }

        /// <summary>
        /// New User-defined Macro: a new macro's third argument tagged M0000 and its count set back
        /// to 1, then a second new macro raised to three arguments: its third row is blank.
        /// </summary>
        [Fact]
        public void ANewUserMacroRaisedToThreeArgumentsGetsNoRowsOfAnotherMacro()
        {
            TagProvider provider = StartFC6AProgram();
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            using (UserDefineMacroArgumentDialog dialog = new UserDefineMacroArgumentDialog(ladder, provider))
            {
                DevComponents.Editors.IntegerInput count = CommandsTests.Field<DevComponents.Editors.IntegerInput>(dialog, "edArgNum");
                DataGridView grid = CommandsTests.Field<DataGridView>(dialog, "argumentGridView");
                // The dialog takes external macro numbers, so the ladder's next internal number is
                // converted first.
                int first = UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber);
                dialog.SetSelectingMacroNo(first);
                count.Value = 3;
                // The grid indexer is [column, row], so this tags the third argument's row.
                grid[2, 2].Value = "M0000";
                // Lowering the count to 1 hides the tagged row; the next macro, raised to three
                // arguments, must show a blank third row.
                count.Value = 1;
                dialog.SetSelectingMacroNo(first + 1);
                count.Value = 3;

                Assert.Equal(string.Empty, grid[2, 2].Value);
            }
        }

        /// <summary>
        /// A new CMACRO: Ctrl+Backspace in its S3 comment "ab" and a line break, with the caret
        /// after the "a", deletes only the "a".
        /// </summary>
        [Fact]
        public void CtrlBackspaceInACmacroCommentDeletesTheCharacterBeforeTheCaret()
        {
            TagProvider provider = StartFC6AProgram();
            int command = CursorTypes.CMACRO;
            List<OperandStruct> operands = NewElement(command).GetOperandList();
            EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
            string left = null;

            Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, null, null), dialog =>
            {
                TextBox comment = CommandsTests.Field<TextBox>(dialog, "txtCommentS3");
                comment.Text = "ab\r\n";
                // The caret sits between "a" and "b".
                comment.SelectionStart = 1;
                // The KeyDown handler is called directly with Back plus Control, as if that key
                // combination had been pressed in the comment box.
                dialog.GetType().GetMethod("txtCommentS3_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { comment, new KeyEventArgs(Keys.Back | Keys.Control) });
                left = comment.Text;
                dialog.Close();
            });

            Assert.Equal("b\r\n", left);
        }
    }
}
