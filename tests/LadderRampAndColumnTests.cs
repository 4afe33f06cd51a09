using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.ScreenEntityManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Ladder editing on FC6A projects: RAMP placed as its box, converted and
    /// kept through Save/Open; the sheets of PIDA and RAMP; Insert and Append Column on a rung
    /// that converts.
    /// </summary>
    public class LadderRampAndColumnTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        private static string Messages()
        {
            IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            return string.Join("; ", Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i).ErrorMessage));
        }

        /// <summary> Convert in the main window: its messages, and the mnemonic commands of the first rung. </summary>
        internal static string[] Convert(MainForm form, out string messages)
        {
            form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
            messages = Messages();
            IMnemonicList mnemonics = Field<Ladder>(form, "ladder").GetRung(0).GetMnemonicList();
            return Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => mnemonics.GetMnemonic(i).MnemonicCommand).ToArray();
        }

        /// <summary> RAMP picked from the instruction list and set up in its dialog (output 1, S1 D200, D1 M300) on the first rung's cell. </summary>
        internal static void PlaceRamp(MainForm form, int column)
        {
            Field<ComboBox>(form, "instructionList").SelectedItem = "RAMP";
            CommandsTests.Answer(dialog =>
            {
                Field<TextBox>(dialog, "txtSourceTagName").Text = "D0200";
                Field<TextBox>(dialog, "txtDestinationTagName").Text = "M0300";
                dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            });
            typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, Field<Ladder>(form, "ladder").GetRung(0), column) });
        }

        /// <summary>
        /// LOD I4 and RAMP (output 1, S1 D200, D1 M300): RAMP is placed as a box of several
        /// columns, converts, and after Save and Open is there and converts again.
        /// </summary>
        [Fact]
        public void RampIsPlacedAsItsBoxConvertsAndIsKeptThroughSaveAndOpen()
        {
            string folder = Path.Combine(Path.GetTempPath(), "LadderRampAndColumnTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    LdrsheetsTests.Place(form, "LOD", "I4", 0);
                    PlaceRamp(form, 1);
                    Ladder ladder = Field<Ladder>(form, "ladder");
                    IRungElement ramp = ladder.GetRung(0).RungElementList.Single(e => e.GetCoilType() == (int)EnumCoilType.RAMP);
                    Assert.True(ramp.EndPosition.X - ramp.StartPosition.X > 1);
                    Assert.Contains("RAMP", Convert(form, out string messages));
                    Assert.Equal(string.Empty, messages);

                    ladder.FileName = Path.Combine(folder, "ramp.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    Assert.True((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { ladder.FileName }));
                    Assert.Contains("RAMP", Convert(form, out messages));
                    Assert.Equal(string.Empty, messages);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A placed RAMP and a placed PIDA, each clicked after a contact, show their own sheet.
        /// </summary>
        [Fact]
        public void PidaAndRampShowTheirOwnSheets()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                PropertyGrid sheet = Field<PropertyGrid>(form, "propertyGrid");
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                LdrsheetsTests.Place(form, "LOD", "I4", 0);
                PlaceRamp(form, 1);
                Field<ScreenManager>(form, "screenManager").UpdatePivotPoint(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, rung, 1));
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.StartsWith("RAMP", (string)TypeDescriptor.GetProperties(sheet.SelectedObject)["Type"].GetValue(sheet.SelectedObject));

                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                rung = Field<Ladder>(form, "ladder").GetRung(1);
                CommandsTests.Place(form, Constant.MainProgramID, rung, 0, new NormallyOpen(Point.Empty), "I0006");
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                CommandsTests.Place(form, Constant.MainProgramID, rung, 1, WindLDR.DataClasses.Rung.NewRungElementFromCoilType((int)EnumLadderInstructions.PIDA, Point.Empty, null), null);
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.StartsWith("PIDA", (string)TypeDescriptor.GetProperties(sheet.SelectedObject)["Type"].GetValue(sheet.SelectedObject));
            }
        }

        /// <summary>
        /// LOD I0 / OUT Q0 still converts after Edit > Insert Column on the contact and Append
        /// Column, with the contact and the coil where they moved.
        /// </summary>
        [Fact]
        public void InsertAndAppendColumnKeepLodOutConverting()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                LdrsheetsTests.Place(form, "OUT", "Q0", 1);
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                Field<ScreenManager>(form, "screenManager").UpdatePivotPoint(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, rung, 0));

                form.ExecuteCommand(MenuButtonOptions.EditInsertLadderColumn);
                form.ExecuteCommand(MenuButtonOptions.EditAppendLadderColumn);

                Assert.Equal(1, rung.RungElementList.Single(e => e is NormallyOpen).StartPosition.X);
                Assert.Equal(new[] { "LOD", "OUT" }, Convert(form, out string messages).Where(c => c.Length > 0));
                Assert.Equal(string.Empty, messages);
            }
        }
    }
}
