using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using Xunit;

namespace Tests
{
    /// <summary>
    /// WEEK and YEAR set in their dialog, DLOG and CDISP placed after LOD I0 on a new project:
    /// each converts with its listing, also after Save, New and Open, and a wrong
    /// operand or a missing setting is refused.
    /// </summary>
    public class WeekDataLogAndDisplayInstructionTests
    {
        private static MainForm NewMainForm(EnumPLCTypes type)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = type;
            MainForm form = new MainForm();
            typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            LdrsheetsTests.Place(form, "LOD", "I0", 0);
            return form;
        }

        /// <summary>
        /// The instruction picked in the bar (with the operands typed beside it) placed after LOD I0,
        /// its dialog (if any) answered by fill, a message box it shows answered OK.
        /// </summary>
        private static void Place(MainForm form, string mnemonic, string operands, Action<Form> fill = null)
        {
            Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
            CommandsTests.Field<TextBox>(form, "operandBox").Text = operands;
            CommandsTests.Field<ComboBox>(form, "instructionList").SelectedItem = mnemonic;
            using (CommandsTests.Answer(dialog =>
            {
                Timer answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(open => open != dialog && open.Modal).ToList().ForEach(open => open.DialogResult = DialogResult.OK);
                answer.Start();
                fill?.Invoke(dialog);
                answer.Stop();
                if (dialog.Visible) dialog.Close();
            }))
            {
                typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), 1) });
            }
        }

        /// <summary> File > Convert: its messages and the first rung's listing (command and operand a line). </summary>
        private static string[] Convert(MainForm form, out string messages)
        {
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            LadderRampAndColumnTests.Convert(form, out messages);
            IMnemonicList mnemonics = CommandsTests.Field<Ladder>(form, "ladder").GetRung(0).GetMnemonicList();
            return Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => (mnemonics.GetMnemonic(i).MnemonicCommand + " " + mnemonics.GetMnemonic(i).Operand).Trim()).ToArray();
        }

        /// <summary> Convert, File > Save, File > New, File > Open and Convert: the listing of the opened rung. </summary>
        private static string[] ConvertAfterSaveNewAndOpen(MainForm form, out string messages)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "WeekDataLogAndDisplayInstructionTests" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                CommandsTests.Field<Ladder>(form, "ladder").FileName = Path.Combine(folder, "project.pjw");
                form.ExecuteCommand(MenuButtonOptions.FileSave);
                form.ExecuteCommand(MenuButtonOptions.FileNew);
                typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Path.Combine(folder, "project.pjw") });
                return Convert(form, out messages);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static T Find<T>(Form dialog, string name) where T : Control => dialog.Controls.Find(name, true).OfType<T>().First();

        /// <summary> Types S1, S2 and D1 in the WEEK/YEAR dialog, ticks ON Monday and OFF Tuesday on a WEEK's first tab, and presses OK. </summary>
        private static Action<Form> TimerDialog(string d1, string s1 = "", string s2 = "", bool days = true)
        {
            return dialog =>
            {
                Find<TextBox>(dialog, "txtS1").Text = s1;
                Find<TextBox>(dialog, "txtS2").Text = s2;
                Find<TextBox>(dialog, "txtD1").Text = d1;
                Find<CheckBox>(dialog, "chkDataRegister").Checked = s1.Length > 0;
                dialog.Controls.Find("chkONMonday", true).OfType<CheckBox>().ToList().ForEach(day => day.Checked = days);
                dialog.Controls.Find("chkOFFTuesday", true).OfType<CheckBox>().ToList().ForEach(day => day.Checked = days);
                Find<Button>(dialog, "btnOk").PerformClick();
            };
        }

        /// <summary>
        /// WEEK (D1 Q0, ON Monday, OFF Tuesday; then with the data register D0 and S2 M10) and YEAR
        /// (D1 Q0) set in their dialog convert with their settings in the listing, on the FC6A-C24 and
        /// the FC5A-C24R2, also after Save, New and Open; D1 D5 is refused in the dialog (nothing
        /// placed), a WEEK without days by Convert.
        /// </summary>
        [Fact]
        public void WeekAndYearSetInTheirDialogConvertAfterSaveNewAndOpen()
        {
            foreach (EnumPLCTypes type in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC5A_C24R2 })
            {
                foreach (string[] timer in new[] { new[] { "WEEK", "ON DoW: -M-----", "" }, new[] { "WEEK", "Data Register  Yes", "D0" }, new[] { "YEAR", "2099", "" } })
                {
                    using (MainForm form = NewMainForm(type))
                    {
                        Place(form, timer[0], string.Empty, TimerDialog("Q0", timer[2], timer[2].Length > 0 ? "M10" : ""));

                        string[] listing = Convert(form, out string messages);
                        Assert.Equal(string.Empty, messages);
                        Assert.Equal(new[] { "LOD I0000", timer[0] }, listing.Take(2));
                        Assert.Contains("Q0000", listing);
                        Assert.Contains(timer[1], listing);
                        Assert.Equal(listing, ConvertAfterSaveNewAndOpen(form, out messages));
                        Assert.Equal(string.Empty, messages);
                    }
                }
            }
            using (MainForm form = NewMainForm(EnumPLCTypes.FC6A_C24XXXE))
            {
                Place(form, "YEAR", string.Empty, TimerDialog("D5"));
                Assert.Single(CommandsTests.Field<Ladder>(form, "ladder").GetRung(0).RungElementList);

                Place(form, "WEEK", string.Empty, TimerDialog("Q0", days: false));
                Convert(form, out string messages);
                Assert.Equal("WEEK: the parameters are not configured.", messages.Split(new[] { "; " }, StringSplitOptions.None).Distinct().Single());
            }
        }

        /// <summary>
        /// DLOG set up in its dialog (folder LOG1, D1 M10, D2 M11, D0100 logged) reaches the right
        /// rail and converts with its listing, also after Save, New and Open.
        /// </summary>
        [Fact]
        public void DataLogReachesTheRightRailAndConverts()
        {
            using (MainForm form = NewMainForm(EnumPLCTypes.FC6A_C24XXXE))
            {
                Place(form, "DLOG", string.Empty, dialog =>
                {
                    // The dialog shows what was typed in it (the devices known, as typing them makes
                    // them), as it shows an instruction it edits.
                    new[] { "M0010", "M0011", "D0100" }.ToList().ForEach(device => CommandsTests.Field<WindLDR.TagManager.SymbolTable>(form, "symbolTable").CheckAndAdd(device));
                    List<OperandStruct> typed = new[] { "", "LOG1", "M0010", "M0011", "1" }.Select(device => new OperandStruct { AllocationNumber = device }).ToList();
                    typed.Add(new OperandSetting { AllocationNumber = "D0100", OperandDataType = EnumOperandSettingDataType.DECW });
                    typed.Add(new OperandStruct { AllocationNumber = "1" });
                    dialog.GetType().GetMethod("LoadSymbol").Invoke(dialog, new object[] { typed, null });
                    dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                });
                IRungElement placed = CommandsTests.Field<Ladder>(form, "ladder").GetRung(0).RungElementList.Last();
                Assert.IsType<WindLDR.DataClasses.Instructions.AdvancedInstructions.Logging>(placed);

                string[] listing = Convert(form, out string messages);
                Assert.Equal(string.Empty, messages);
                Assert.Equal(new[] { "LOD I0000", "DLOG", "LOG1", "M0010", "M0011", "1", "D0100", "1" }, listing);
                Assert.Equal(listing, ConvertAfterSaveNewAndOpen(form, out messages));
                Assert.Equal(string.Empty, messages);
            }
        }

        /// <summary>
        /// CDISP with D0 D10 typed in the bar converts (its 0, S1 D0 and D1 D10) on the FC6A-C24 and
        /// the FC5A-C24R2, also after Save, New and Open; with D0 alone its D1 is missing.
        /// </summary>
        [Fact]
        public void CharacterDisplayTypedInTheBarConverts()
        {
            foreach (EnumPLCTypes type in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC5A_C24R2 })
            {
                using (MainForm form = NewMainForm(type))
                {
                    Place(form, "CDISP", "D0 D10");

                    string[] listing = Convert(form, out string messages);
                    Assert.Equal(string.Empty, messages);
                    Assert.Equal(new[] { "LOD I0000", "CDISP", "0", "D0000", "D0010" }, listing);
                    Assert.Equal(listing, ConvertAfterSaveNewAndOpen(form, out messages));
                    Assert.Equal(string.Empty, messages);
                }
            }
            using (MainForm form = NewMainForm(EnumPLCTypes.FC6A_C24XXXE))
            {
                Place(form, "CDISP", "D0");
                Convert(form, out string messages);
                Assert.Equal("CDISP: a device address is not specified.", messages);
            }
        }
    }
}
