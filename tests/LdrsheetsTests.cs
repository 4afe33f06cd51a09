using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PropertySheetManager;
using PropertySheetManager.GirdProperties;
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
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ladder property sheet of a selected instruction, built by LDRPropertySheetHandler and
    /// edited through its grid item as the PropertyGrid edits it.
    /// </summary>
    public class LdrsheetsTests
    {
        [Fact]
        public void AnEditOfTheTagNameInTheSheetOfAnOutputHandsItsNewOperandToTheEditor()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tags = new TagProvider();
            SymbolTable symbols = new SymbolTable(-1);
            tags.AddSymbolTable(symbols);
            Output output = new Output(new Point(0, 0));
            output.SetOperand(0, new OperandStruct(EnumOperandFieldType.Device, false, "Q0000"));
            symbols.CheckAndAdd("Q0000");

            // The editor's part: the operands the sheet hands back (one entry a rung element
            // operand) replace those of the selected instruction.
            List<OperandStruct> handedBack = null;
            LDRPropertySheetHandler handler = new LDRPropertySheetHandler();
            handler.GetSymbolReference = (operands, instructionId, dataType) => handedBack = new List<OperandStruct>(operands);
            handler.AfterPropertyUpdationCompleted += (sender, e) => { };
            handler.UpdateRungElementForPropertySheet += (sender, e) => { };

            LDRPropertyGridItem item = handler.GetPropertiesOfSelectedInstruction(output, tags, symbols, ladder, ladder);
            PropertyDescriptor tagName = TypeDescriptor.GetProperties(item)["TagName_0"];
            tagName.SetValue(item, "M0010");

            // One entry a rung element operand: the output's only operand is now M0010.
            Assert.NotNull(handedBack);
            Assert.Equal("M0010", Assert.Single(handedBack).AllocationNumber);
        }

        [Fact]
        public void TheEmailEditorOfTheSheetsOpensOnCopiesOfTheLadderEmailsWithTheGivenEmailSelected()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tags = new TagProvider();
            tags.AddSymbolTable(new SymbolTable(-1));
            ladder.Emails.EmailList[2].Subject = "Pump stopped";

            using (EmailEditorDialog editor = new EmailEditorDialog(ladder, 2, tags))
            {
                Assert.Equal(3, editor.SelectedEmailEditorNumber);
                Assert.Equal("Pump stopped", editor.GetCurrentSelectedEmail().Subject);
                editor.GetCurrentSelectedEmail().Subject = "Edited";
            }
            Assert.Equal("Pump stopped", ladder.Emails.EmailList[2].Subject);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the action and collects the texts of the message boxes it shows, answering them.
        /// </summary>
        internal static List<string> MessagesOf(Action action)
        {
            List<string> messages = new List<string>();
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            answer.Start();
            action();
            answer.Stop();
            return messages;
        }

        /// <summary>
        /// Places the instruction of the bar button with the typed operands on a cell of the first
        /// rung, as a click in the main window does, and shows the sheet of what is selected then.
        /// </summary>
        internal static List<string> Place(MainForm form, string button, string operands, int column)
        {
            Field<TextBox>(form, "operandBox").Text = operands;
            Panel bar = (Panel)form.Controls.Cast<Control>().First(c => c is Panel);
            ToolStripButton instruction = (ToolStripButton)((ToolStrip)bar.Controls["InstructionBar"]).Items[button];
            IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            Point cell = new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5));
            typeof(MainForm).GetField("editPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, cell);
            instruction.PerformClick();
            List<string> messages = MessagesOf(() => typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cell }));
            instruction.PerformClick();
            typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            return messages;
        }

        /// <summary>
        /// In the main window a placed contact gets its sheet, whose device refuses Q777 with the
        /// message of a device out of range; a timer whose type is changed in its sheet becomes the
        /// chosen timer in the rung; I700 (an FC6A-C24's inputs end at I627) is not placed.
        /// </summary>
        [Fact]
        public void TheMainWindowsSheetShowsAContactAndChangesATimersTypeAndDevicesOutOfRangeAreRefused()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            using (MainForm form = new MainForm())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                PropertyGrid sheet = Field<PropertyGrid>(form, "propertyGrid");
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);

                Assert.Empty(Place(form, "LOD", "I0", 0));
                LDRPropertyGridItem contact = Assert.IsType<LDRPropertyGridItem>(sheet.SelectedObject);
                Assert.Equal(new[] { "Device address 'Q0777' is not valid." },
                    MessagesOf(() => TypeDescriptor.GetProperties(contact)["TagName_0"].SetValue(contact, "Q0777")));

                Assert.Empty(Place(form, "TIM", "T0 10", 1));
                LDRPropertyGridItem timer = (LDRPropertyGridItem)sheet.SelectedObject;
                TypeDescriptor.GetProperties(timer)["Type"].SetValue(timer, timer.Instrutions.Keys.First(name => name.StartsWith("TMH")));
                Assert.Contains(rung.RungElementList, e => e.GetMnemonicSymbol() == "TMH");
                Assert.DoesNotContain(rung.RungElementList, e => e.GetMnemonicSymbol() == "TIM");

                int count = rung.RungElementList.Count;
                Assert.Single(Place(form, "LOD", "I700", 2));
                Assert.Equal(count, rung.RungElementList.Count);
            }
        }

        /// <summary>
        /// An FC5A's RUNA typed in the bar with data address 200 (addresses end at 127), or with
        /// its two devices only, so with no slot number: an edit in its sheet is refused with a
        /// message, not an exception.
        /// </summary>
        [Theory]
        [InlineData("D0 D10 1 200 0 1", "DataSize", "2")]
        [InlineData("D0 D10", "TagName_0", "D0005")]
        public void ASheetEditOfARunaWithABadDataAddressOrNoSlotIsRefusedWithAMessage(string operands, string property, string value)
        {
            CommandsTests.NewMainForm().Dispose();
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            using (MainForm form = new MainForm())
            {
                LDRPropertyGridItem runa = RunaSheetItem(form, operands);

                Assert.Single(MessagesOf(() => TypeDescriptor.GetProperties(runa)[property].SetValue(runa, value)));
            }
        }

        /// <summary>
        /// An FC6A's RUNA typed in the bar with slot 1: its sheet takes slot 2 as in range, with no
        /// message.
        /// </summary>
        [Theory]
        [InlineData(EnumPLCTypes.FC6A_C24XXXE)]
        [InlineData(EnumPLCTypes.FC6A_D16XXCEE)]
        public void AnFC6ARunaSheetTakesSlot2AsInRange(EnumPLCTypes plcType)
        {
            CommandsTests.NewMainForm().Dispose();
            GlobalFunctions.PLCType = plcType;
            using (MainForm form = new MainForm())
            {
                LDRPropertyGridItem runa = RunaSheetItem(form, "D0 D10 1 0 0 1");
                // The sheet is the handler of the item's SetValue event, as the grid's edits reach it.
                var sheet = (WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase)((Delegate)typeof(WindLDR.GlobalPropertySheetManager.GirdProperties.PropertyGridItem)
                    .GetField("SetValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(runa)).Target;

                bool taken = false;
                Assert.Empty(MessagesOf(() => taken = sheet.ValidateNumbericControlValues("SlotNumber", "2")));
                Assert.True(taken);
            }
        }

        /// <summary>
        /// LOD I0 and a RUNA with these operands typed in the bar of the form's ladder editor, and
        /// the RUNA's sheet shown: the sheet's grid item.
        /// </summary>
        static LDRPropertyGridItem RunaSheetItem(MainForm form, string operands)
        {
            typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            CoordinateAndScaleInstructionTests.Place(form, "LOD", "I0", 0, 0);
            CoordinateAndScaleInstructionTests.Place(form, "RUNA", operands, 0, 1);
            typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            return (LDRPropertyGridItem)Field<PropertyGrid>(form, "propertyGrid").SelectedObject;
        }
    }
}
