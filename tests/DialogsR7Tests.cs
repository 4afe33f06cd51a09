using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonInterfaces;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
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
    public class DialogsR7Tests
    {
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
            return Rung.NewRungElementFromCoilType(GlobalFunctions.GetCoilTypeFromCursorID(command), Point.Empty, null);
        }

        /// <summary>
        /// Runs the dialog; the first time it is up, use works in it; any window still open after
        /// that (the dialog on Cancel, a message box) is closed.
        /// </summary>
        private static void Run(Action show, Action<Form> use)
        {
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
                CheckBoxX timer = ((EI_DI_Inputs)dialog).chkTimerInterrupt;
                timerShown = timer.Visible;
                ((EI_DI_Inputs)dialog).chkGroup1.Checked = true;
                timer.Checked = true;
                Press(dialog, "btnOK_Click");
            });

            Assert.True(timerShown);
            Assert.Equal(CursorTypes.EI, command);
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
                    count.GetType().GetMethod("btnUpDown_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(count, new object[] { count.btnUp, EventArgs.Empty });
                    bits = count.Value;
                    dialog.Close();
                });

                Assert.Equal(2, bits);
                Assert.Same(placed, operands);
            }
        }

        [Fact]
        public void ANewARAMPPlacesTheOperandsEnteredAndReopensWithThemAndANewUMACROOpens()
        {
            TagProvider provider = StartFC6AProgram();
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            int command = CursorTypes.ARAMP;
            IRungElement aramp = NewElement(command);
            List<OperandStruct> operands = aramp.GetOperandList();
            IRungElementConfiguration settings = aramp.RungElementConfiguration.DeepClone();

            Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref settings, 0, ladder), dialog =>
            {
                CommandsTests.Field<TextBox>(dialog, "txtS1TagName").Text = "D0100";
                CommandsTests.Field<TextBox>(dialog, "txtS2TagName").Text = "M0000";
                CommandsTests.Field<TextBox>(dialog, "txtS3TagName").Text = "M0001";
                CommandsTests.Field<TextBox>(dialog, "txtD1TagName").Text = "D0200";
                CommandsTests.Field<TextBox>(dialog, "txtD2TagName").Text = "M0010";
                Press(dialog, "btnOK_Click");
            });
            Assert.Equal(new[] { "1", "D0100", "M0000", "M0001", "D0200", "M0010" }, operands.Select(o => o.AllocationNumber).ToArray());
            string reopened = null;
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
            Assert.Equal("New User-defined Macro", macro);
            Assert.Same(placed, operands);
        }
    }
}
