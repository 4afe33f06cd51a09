using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Ladder editing on FC6A projects: Append Column on a rung whose outputs
    /// stand in parallel; a RAMP restored from its mnemonics, as an upload restores it.
    /// </summary>
    public class LadderRampRestoreTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// LOD I1 / TIM T0 10 with MOV(W) 5 D200 on the line below, joined by a vertical line,
        /// still converts after Edit > Append Column (the MOV moves to the rail).
        /// </summary>
        [Fact]
        public void AppendColumnOnParallelOutputsKeepsTheRungConverting()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                LdrsheetsTests.Place(form, "LOD", "I1", 0);
                LdrsheetsTests.Place(form, "TIM", "T0 10", 1);
                form.ExecuteCommand(MenuButtonOptions.EditAppendLadderLine);
                Point below = CommandsTests.Cell(Constant.MainProgramID, rung, 1) + new Size(0, (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight(Constant.MainProgramID));
                Field<ComboBox>(form, "instructionList").SelectedItem = "MOV";
                CommandsTests.Answer(dialog =>
                {
                    Field<TextBox>(dialog, "txtSourceTagName").Text = "5";
                    Field<TextBox>(dialog, "txtDestinationTagName").Text = "D0200";
                    dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                });
                typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { below });
                LdrsheetsTests.Place(form, "|", string.Empty, 1);
                Assert.Equal(new[] { "LOD", "TIM", "", "MOV(W)", "", "" }, LadderRampAndColumnTests.Convert(form, out string messages));

                form.ExecuteCommand(MenuButtonOptions.EditAppendLadderColumn);

                Assert.Equal(new[] { "LOD", "TIM", "", "MOV(W)", "", "" }, LadderRampAndColumnTests.Convert(form, out messages));
                Assert.Equal(string.Empty, messages);
            }
        }

        /// <summary>
        /// LOD I4 / RAMP (output 1, S1 D200, D1 M300), read back from its mnemonics by the
        /// compiler's restore (as an upload is), is its RAMP again and converts as before, its
        /// mode line (unset when placed) too.
        /// </summary>
        [Fact]
        public void RampRestoredFromItsMnemonicsConvertsAsBefore()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                LdrsheetsTests.Place(form, "LOD", "I4", 0);
                LadderRampAndColumnTests.PlaceRamp(form, 1);
                LadderRampAndColumnTests.Convert(form, out string messages);
                Ladder ladder = Field<Ladder>(form, "ladder");
                string[] listed = Listing(ladder.GetRung(0));
                ladder.MainProgram.MnemonicList = ladder.GetRung(0).GetMnemonicList();

                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, Field<SymbolTable>(form, "symbolTable")));

                LadderRampAndColumnTests.Convert(form, out messages);
                Assert.Equal(string.Empty, messages);
                Assert.Equal(listed, Listing(ladder.GetRung(0)));
            }
        }

        /// <summary>
        /// The same RAMP converted to machine code and read back by the FC6A controller class (as
        /// an upload reads the code file) gives its mnemonics, mode line too, and the compiler's
        /// restore makes its RAMP of them again.
        /// </summary>
        [Fact]
        public void RampMachineCodeReadsBackIntoItsMnemonics()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                LdrsheetsTests.Place(form, "LOD", "I4", 0);
                LadderRampAndColumnTests.PlaceRamp(form, 1);
                LadderRampAndColumnTests.Convert(form, out string messages);
                Ladder ladder = Field<Ladder>(form, "ladder");
                WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList converted = ladder.GetRung(0).GetMnemonicList();
                string[] lines = Enumerable.Range(0, converted.GetMnemonicCount()).Select(i => converted.GetMnemonic(i).MnemonicCommand + " " + converted.GetMnemonic(i).Operand).ToArray();
                string[] listed = Listing(ladder.GetRung(0));
                byte[] code = Enumerable.Range(0, converted.GetMnemonicCount()).Select(i => converted.GetMnemonic(i))
                    .SelectMany(m => Enumerable.Range(0, m.MachineCodeBytes).Select(k => m.GetMachineCode(k))).Concat(new byte[4]).ToArray();
                ladder.MainProgram.MnemonicList = new MnemonicList();

                Assert.IsType<WindLDR.DataClasses.PLCs.PLCFC6ABrick>(ladder.GetPlc());
                ladder.GetPlc().MachineCodeToMnemonics(code, ladder, Field<SymbolTable>(form, "symbolTable"));
                Assert.Equal(lines, Enumerable.Range(0, ladder.MainProgram.MnemonicList.GetMnemonicCount()).Select(i => ladder.MainProgram.MnemonicList.GetMnemonic(i)).Select(m => m.MnemonicCommand + " " + m.Operand));
                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, Field<SymbolTable>(form, "symbolTable")));

                LadderRampAndColumnTests.Convert(form, out messages);
                Assert.Equal(string.Empty, messages);
                Assert.Equal(listed, Listing(ladder.GetRung(0)));
            }
        }

        private static string[] Listing(IRung rung)
        {
            return Enumerable.Range(0, rung.GetMnemonicList().GetMnemonicCount()).Select(i => rung.GetMnemonicList().GetMnemonic(i)).Select(m => m.MnemonicCommand + " " + m.Operand).ToArray();
        }
    }
}
