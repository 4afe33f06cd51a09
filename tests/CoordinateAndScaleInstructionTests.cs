using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Instructions of the FC6A and FC5A lists that did not convert: XYFS for
    /// CVXTY/CVYTX, the data types of the bar's instructions, SCALE's settings.
    /// </summary>
    public class CoordinateAndScaleInstructionTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        private static MainForm NewMainForm(EnumPLCTypes plc)
        {
            MainForm form = CommandsTests.NewMainForm();
            if (plc != EnumPLCTypes.FC6A_C24XXXE)
            {
                form.Dispose();
                GlobalFunctions.PLCType = plc;
                form = new MainForm();
                typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            }
            return form;
        }

        /// <summary>
        /// Picks the instruction in the bar's list, types the operands and clicks the cell of the
        /// rung (appended when missing); a dialog it opens is answered by use.
        /// </summary>
        internal static List<string> Place(MainForm form, string mnemonic, string operands, int rungIndex, int column, Action<Form> use = null)
        {
            // The message boxes shown meanwhile are answered, their texts kept.
            List<string> shown = new List<string>();
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            Ladder ladder = Field<Ladder>(form, "ladder");
            while (ladder.AllRungs.Count() <= rungIndex)
            {
                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
            }
            Point cell = CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(rungIndex), column);
            Field<TextBox>(form, "operandBox").Text = operands;
            Field<ComboBox>(form, "instructionList").SelectedItem = mnemonic;
            typeof(MainForm).GetField("editPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, cell);
            using (use == null ? null : CommandsTests.Answer(dialog => { answer.Start(); use(dialog); }))
            {
                answer.Enabled = use == null;
                typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cell });
            }
            answer.Dispose();
            return shown;
        }

        internal static void Ok(Form dialog, params (string box, string text)[] boxes)
        {
            foreach ((string box, string text) in boxes)
            {
                Field<Control>(dialog, box).Text = text;
            }
            dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        }

        private static string[] Listing(MainForm form, int rung)
        {
            IMnemonicList mnemonics = Field<Ladder>(form, "ladder").GetRung(rung).GetMnemonicList();
            return Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => (mnemonics.GetMnemonic(i).MnemonicCommand + " " + mnemonics.GetMnemonic(i).Operand).Trim()).ToArray();
        }

        /// <summary> Saves the project, File > New, opens it again and converts it. </summary>
        private static string ConvertReopened(MainForm form)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CoordinateAndScaleInstructionTests" + Guid.NewGuid().ToString("N"))).FullName;
            string file = Path.Combine(folder, "reopened.pjw");
            Field<Ladder>(form, "ladder").FileName = file;
            form.ExecuteCommand(MenuButtonOptions.FileSave);
            form.ExecuteCommand(MenuButtonOptions.FileNew);
            Assert.True((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file }));
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            LadderRampAndColumnTests.Convert(form, out string messages);
            Directory.Delete(folder, true);
            return messages;
        }

        /// <summary>
        /// XYFS (format 0, points (0, 0) and (100, 1000)) set up in its dialog on a new
        /// FC6A project, then CVXTY and CVYTX of format 0 (D100 to D200) through theirs: the rungs
        /// convert with XYFS's listing, also after Save, New and Open; a CVXTY of format 1, which
        /// no XYFS sets, is refused with "XYFS 1 is not programmed.".
        /// </summary>
        [Fact]
        public void XyfsSetInItsDialogLetsCvxtyAndCvytxConvert()
        {
            using (MainForm form = NewMainForm(EnumPLCTypes.FC6A_C24XXXE))
            {
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                Place(form, "XYFS", string.Empty, 0, 1, dialog =>
                {
                    DataGridView points = Field<DataGridView>(dialog, "dgXYSet");
                    new[] { "0", "0", "100", "1000" }.Select((value, i) => points[i % 2, i / 2].Value = value).ToList();
                    Ok(dialog, ("txtSourceTagName", "0"));
                });
                string[] formats = { "0", "0", "1" };
                foreach ((string instruction, int rung) in new[] { ("CVXTY", 1), ("CVYTX", 2), ("CVXTY", 3) })
                {
                    Place(form, "LOD", "I" + rung, rung, 0);
                    Place(form, instruction, string.Empty, rung, 1, dialog =>
                        Ok(dialog, ("txtSource1TagName", formats[rung - 1]), ("txtSource2TagName", "D0100"), ("txtDestTagName", "D0200")));
                }

                LadderRampAndColumnTests.Convert(form, out string messages);
                Assert.Equal("XYFS 1 is not programmed.", messages);
                Assert.Equal(new[] { "LOD I0000", "XYFS(W)", "0", "0", "0", "100", "1000" }, Listing(form, 0));
                Assert.Equal(new[] { "LOD I0002", "CVYTX(I)", "0", "D0100", "D0200" }, Listing(form, 2));

                form.ExecuteCommand(MenuButtonOptions.EditDeleteRung);
                Assert.Equal(string.Empty, ConvertReopened(form));
                Assert.Equal(new[] { "LOD I0000", "XYFS(W)", "0", "0", "0", "100", "1000" }, Listing(form, 0));
                Assert.Equal(new[] { "LOD I0001", "CVXTY(I)", "0", "D0100", "D0200" }, Listing(form, 1));
            }
        }

        /// <summary>
        /// ICMP&gt;=, NEG, FIFOF, FIEX, FOEX, RUNA and STPA typed in the bar on new FC6A and
        /// FC5A projects convert with the data type each starts at (FIFOF, FIEX and FOEX at FIFO
        /// file 0, as their sheet's first choice), and WEEK and YEAR are not refused for their
        /// data type (Conversion error 021); a NEG of I0, an STPA after a contact and a WKTBL with no input are refused.
        /// </summary>
        [Fact]
        public void BarInstructionsConvertWithTheDataTypesTheirListsName()
        {
            string[][] typed =
            {
                new[] { "ICMP>=", "D0 D1 D2 M0" }, new[] { "NEG", "D0" }, new[] { "FIFOF", "D0 5 D10 D20" }, new[] { "FIEX", "D0" },
                new[] { "FOEX", "D0" }, new[] { "RUNA", "D0 D10 1 0 0 1" }, new[] { "STPA", "D0 D10 1 0 0 1" },
            };
            string[] commands = { "ICMP>=(W)", "NEG(W)", "FIFOF(W) 0", "FIEX(W) 0", "FOEX(W) 0", "RUNA(W) READ", "STPA(W) READ" };
            foreach (EnumPLCTypes plc in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC5A_C24R2 })
            {
                using (MainForm form = NewMainForm(plc))
                {
                    for (int rung = 0; rung < typed.Length; rung++)
                    {
                        int column = typed[rung][0] != "STPA" ? 1 : 0; // STPA takes no input: it stands alone on its rung.
                        if (column > 0) Place(form, "LOD", "I" + rung, rung, 0);
                        Place(form, typed[rung][0], typed[rung][1], rung, column);
                    }
                    // WEEK and YEAR (their settings have a dialog of their own) put in as a dialog's OK puts them.
                    Ladder ladder = Field<Ladder>(form, "ladder");
                    foreach (int coilType in new[] { 1362, 1361 })
                    {
                        form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                        Field<ScreenManager>(form, "screenManager").AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.AllRungs.Last(), 1), coilType,
                            new[] { "D0100", "M0100", "D0200", "M0101" }.Select(device => new OperandStruct(EnumOperandFieldType.Variable, false, Field<SymbolTable>(form, "symbolTable").CheckAndAdd(device))).Prepend(new OperandStruct()).ToList(),
                            EnumDataTypes.NOTINITIALIZED, false);
                    }

                    // FIEX and FOEX use the FIFO file FIFOF sets (0): the warning that a number is used by two outputs is no refusal.
                    LadderRampAndColumnTests.Convert(form, out _);
                    WindLDR.CommonInterfaces.IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
                    Assert.All(Enumerable.Range(0, messages.Count()).Select(messages.GetMessage).Where(message => message.SeverityType != WindLDR.CommonExceptions.Severity.Warning),
                        message => Assert.Matches("^(WEEK|YEAR):", message.ErrorMessage));
                    Assert.Equal(commands, Enumerable.Range(0, typed.Length).Select(rung => Listing(form, rung)[typed[rung][0] != "STPA" ? 1 : 0]));
                }
            }
            using (MainForm form = NewMainForm(EnumPLCTypes.FC6A_C24XXXE))
            {
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                Place(form, "NEG", "I0", 0, 1);
                LadderRampAndColumnTests.Convert(form, out string refused);
                Assert.Equal("NEG has an invalid allocation number", refused);
            }
            // An STPA after a contact is refused (its rung rebuild would leave the contact's rung with no output).
            using (MainForm form = NewMainForm(EnumPLCTypes.FC5A_C24R2))
            {
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                Place(form, "STPA", "D0 D10 1 0 0 1", 0, 1);
                LadderRampAndColumnTests.Convert(form, out string refused);
                Assert.Contains("STPA must stand alone", refused);
            }
            // A WKTBL with no input is refused (its code would come back as an output of the rung above).
            using (MainForm form = NewMainForm(EnumPLCTypes.FC5A_C24R2))
            {
                Place(form, "WKTBL", "101 1225", 0, 0);
                LadderRampAndColumnTests.Convert(form, out string refused);
                Assert.Equal("An output is connected directly to the left power rail.", refused);
            }
        }

        /// <summary>
        /// SCALE typed in the bar (D0 D10 D20 M0 D30) on new FC6A and FC5A projects starts
        /// at its settings' first choices and converts with them, also after Save, New and Open;
        /// one without D2 is refused.
        /// </summary>
        [Fact]
        public void ScaleTypedInTheBarConvertsWithItsFirstSettings()
        {
            string[] listing =
            {
                "LOD I0000", "SCALE(W)", "Input Maximum Value 100", "Input Minimum Value 0", "Output Maximum Value 100.0", "Output Minimum Value 0.0",
                "Deadband 0.0", "D0000", "D0010", "D0020", "M0000", "D0030",
            };
            foreach (EnumPLCTypes plc in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC5A_C24R2 })
            {
                using (MainForm form = NewMainForm(plc))
                {
                    LdrsheetsTests.Place(form, "LOD", "I0", 0);
                    Place(form, "SCALE", "D0 D10 D20 M0 D30", 0, 1);
                    LadderRampAndColumnTests.Convert(form, out string messages);
                    Assert.Equal(string.Empty, messages);
                    Assert.Equal(listing, Listing(form, 0));

                    Assert.Equal(string.Empty, ConvertReopened(form));
                    Assert.Equal(listing, Listing(form, 0));

                    Place(form, "LOD", "I1", 1, 0);
                    Place(form, "SCALE", "D0 D10 D20 M0", 1, 1);
                    LadderRampAndColumnTests.Convert(form, out messages);
                    Assert.Equal("SCALE: a device address is not specified.", messages);
                }
            }
        }
    }
}
