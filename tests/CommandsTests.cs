/*
 * Drives the main window's menu commands end to end. Each test builds a MainForm, puts
 * instructions or blocks into its editors through private fields, calls ExecuteCommand, and checks
 * what the command changed in the ladder, the FBD blocks, the menu or the controller. The helpers
 * Field, NewMainForm, Answer, Cell and Place are also called from ConvertDataTypeAndErrorTests,
 * and they reach private members by name through reflection, so renaming such a member breaks the
 * tests only at run time. Program type, controller type and communication settings are
 * process-wide statics that other tests change, so they are set before each form is made. A
 * command that shows a modal dialog needs Answer armed before it is executed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FBD.CommonEnumerations;
using FBDConfigurationManagement;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's commands through MainForm.ExecuteCommand, one group a test.
    /// </summary>
    public class CommandsTests
    {
        /// <summary>
        /// Reads a private instance field by name from the owner's runtime type. These flags do not
        /// find private fields declared on a base class. A missing name gives null, and so a
        /// NullReferenceException at GetValue; a wrong T gives an InvalidCastException.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static MainForm NewMainForm()
        {
            // ApplicationPath points at the test output folder, where configuration is looked up.
            // Program and controller type are set before the form is constructed because other
            // tests leave these statics at other values.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            MainForm form = new MainForm();
            // ShowLadderEditor is private and takes no arguments. It is invoked so the form shows
            // its ladder editor before a test works on the ladder.
            typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            return form;
        }

        /// <summary>
        /// Answers the next modal dialog the command opens: fill gets it once it is shown.
        /// </summary>
        internal static Timer Answer(Action<Form> fill)
        {
            // A Windows Forms timer ticks from the thread's message loop, and ShowDialog runs a
            // loop of its own, so ticks keep arriving while the command waits in its dialog. Every
            // 300 ms a tick looks for the last open modal form.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                // The timer is stopped before fill runs, so no later tick calls fill again on the
                // same dialog or on another one.
                timer.Stop();
                fill(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The point of a cell of a rung of a program.
        /// </summary>
        internal static Point Cell(int id, IRung rung, int column)
        {
            // X is the middle of the column. For example, with the reference area at X 20 and
            // elements 60 wide, column 1 gives 20 + 60 × 1.5 = 110. Y is half an element height,
            // which depends on the program id, below the start of the rung's ladder area.
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            return new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(id) * 0.5));
        }

        /// <summary>
        /// Places an instruction (with its device, if any) in a cell of a rung of a program.
        /// </summary>
        internal static void Place(MainForm form, int id, IRung rung, int column, IRungElement instruction, string device)
        {
            Point cell = Cell(id, rung, column);
            // With no device, the instruction gets no operands, as with the Output coil in these
            // tests. Otherwise the device goes through the form's symbol table with CheckAndAdd,
            // and the result becomes its one variable operand.
            List<OperandStruct> operands = device == null ? new List<OperandStruct>()
                : new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, Field<SymbolTable>(form, "symbolTable").CheckAndAdd(device)) };
            Field<ScreenManager>(form, "screenManager").AddRungElement(id, cell, instruction.GetCoilType(), operands, EnumDataTypes.NOTINITIALIZED, false);
            // Moving the pivot to the new cell means the next command or selection starts from it.
            Field<ScreenManager>(form, "screenManager").UpdatePivotPoint(id, cell);
        }

        [Fact]
        public void AContactSwitchedCopiedWithItsCoilPastedIncrementedAndARungInsertedAndDeleted()
        {
            using (MainForm form = NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                ScreenManager screens = Field<ScreenManager>(form, "screenManager");
                int id = Constant.MainProgramID;
                // Rung 0 gets an Output in column 1 and a normally open contact on I0000 in column
                // 0. With the pivot left on the contact, Switch Coil turns it into a normally
                // closed one.
                Place(form, id, ladder.GetRung(0), 1, new Output(Point.Empty), null);
                Place(form, id, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0000");
                form.ExecuteCommand(MenuButtonOptions.EditSwitchCoil);
                Assert.Contains(ladder.GetRung(0).RungElementList, e => e is NormallyClosed);

                // With the pivot on column 0 and the selection extended to column 1, both elements
                // are copied. Append Rung adds rung 1, and the pair is pasted at its column 0.
                screens.UpdatePivotPoint(id, Cell(id, ladder.GetRung(0), 0));
                screens.ChangeSelectionArea(id, Cell(id, ladder.GetRung(0), 1), 0, 0);
                form.ExecuteCommand(MenuButtonOptions.EditCopy);
                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                screens.UpdatePivotPoint(id, Cell(id, ladder.GetRung(1), 0));
                form.ExecuteCommand(MenuButtonOptions.EditPaste);
                // The pasted pair is selected before Increment Operand turns I0000 into I0001. The
                // Output has no operand, so its text is its type name plus a space, which Trim
                // removes.
                screens.UpdatePivotPoint(id, Cell(id, ladder.GetRung(1), 0));
                screens.ChangeSelectionArea(id, Cell(id, ladder.GetRung(1), 1), 0, 0);
                form.ExecuteCommand(MenuButtonOptions.IncrementOperand);
                Assert.Equal(new[] { "NormallyClosed I0001", "Output" },
                    ladder.GetRung(1).RungElementList.Select(e => (e.GetType().Name + " " + (e.GetNoOfOperands() > 0 ? e.GetOperand(0).AllocationNumber : string.Empty)).Trim()));

                // Rungs 0 and 1 exist at this point, so Insert Rung gives 3 and Delete Rung brings
                // the count back to 2.
                form.ExecuteCommand(MenuButtonOptions.EditInsertRung);
                Assert.Equal(3, ladder.MainProgram.GetRungCount());
                form.ExecuteCommand(MenuButtonOptions.EditDeleteRung);
                Assert.Equal(2, ladder.MainProgram.GetRungCount());
            }
        }

        /// <summary>
        /// A part selection dragged from its right end to its left one holds the same cells as one
        /// dragged the other way.
        /// </summary>
        [Fact]
        public void AContactInAPartSelectionDraggedFromRightToLeftIsIncremented()
        {
            using (MainForm form = NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                ScreenManager screens = Field<ScreenManager>(form, "screenManager");
                int id = Constant.MainProgramID;
                Place(form, id, ladder.GetRung(0), 1, new Output(Point.Empty), null);
                Place(form, id, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0000");

                // The pivot is on column 1 and the selection is extended back to column 0. The
                // Contains check runs before the increment, so a failure there points at the
                // selection rather than at Increment Operand.
                screens.UpdatePivotPoint(id, Cell(id, ladder.GetRung(0), 1));
                screens.ChangeSelectionArea(id, Cell(id, ladder.GetRung(0), 0), 0, 0);
                Assert.Contains(ladder.GetRung(0).RungElementList.OfType<NormallyOpen>().Single(), ladder.GetRung(0).GetSelectedRungElements());
                form.ExecuteCommand(MenuButtonOptions.IncrementOperand);
                Assert.Equal("I0001", ladder.GetRung(0).RungElementList.OfType<NormallyOpen>().Single().GetOperand(0).AllocationNumber);
            }
        }

        /// <summary>
        /// A new subroutine (named in its dialog) is edited on its own program id, saved with the
        /// project, and comes back (with its editor window) when the project is opened again.
        /// </summary>
        [Fact]
        public void ANewSubroutineIsEditedSavedAndOpenedAgainWithItsEditor()
        {
            // Each run gets its own folder under the temp path, named with a Guid in N format (32
            // hex digits). The finally deletes it with all its contents even when an assertion
            // fails.
            string folder = Path.Combine(Path.GetTempPath(), "CommandsTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (MainForm form = NewMainForm())
                {
                    // Armed before New Subroutine, whose name dialog is modal. The reply fills
                    // txtName with Pump and clicks OK.
                    Answer(dialog =>
                    {
                        Field<Control>(dialog, "txtName").Text = "Pump";
                        Field<Button>(dialog, "btnOK").PerformClick();
                    });
                    form.ExecuteCommand(MenuButtonOptions.NewSubroutine);
                    Ladder ladder = Field<Ladder>(form, "ladder");
                    ISubroutine subroutine = ladder.Subroutines.Single();
                    // The subroutine's program id comes from its IProgramEditor side, and the
                    // contact is placed against that id rather than the main program's.
                    int id = ((global::CommonInterfaces.IProgramEditor)subroutine).ID;
                    Place(form, id, ladder.GetSubroutine("Pump").GetRung(0), 0, new NormallyOpen(Point.Empty), "I0001");
                    // The file name is set on the ladder so File Save writes the project into the
                    // test folder. Deleting all subroutines afterwards means a Pump found after
                    // reopening can only come from the file.
                    ladder.FileName = Path.Combine(folder, "pump.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    form.ExecuteCommand(MenuButtonOptions.DeleteAllSubroutines);
                    Assert.Empty(ladder.Subroutines);

                    // OpenProjectFile is private, takes the path and returns whether the project
                    // opened. The ladder field is read again afterwards, so the checks use
                    // whatever Ladder the form holds once opening is done.
                    Assert.True((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { ladder.FileName }));
                    subroutine = Field<Ladder>(form, "ladder").GetSubroutine("Pump");
                    Assert.Contains(subroutine.GetRung(0).RungElementList, e => e is NormallyOpen && e.GetOperand(0).AllocationNumber == "I0001");
                    Assert.True(Field<Dictionary<int, LadderEditorControl>>(form, "subprogramEditors").ContainsKey(((global::CommonInterfaces.IProgramEditor)subroutine).ID));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Of two FBD blocks, clicked and Ctrl+clicked, Align Top moves the lower one up to the upper.
        /// </summary>
        [Fact]
        public void TwoFbdBlocksSelectedTogetherAreAlignedAtTheirTop()
        {
            using (MainForm form = NewMainForm())
            {
                form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
                FBDScreenManager.FunctionalBlockDiagram editor = Field<FBDScreenManager.FunctionalBlockDiagram>(form, "fbdEditor");
                // The FBD editor gets a Graphics from an 800 by 600 bitmap to draw on.
                FBDScreenManager.FBDGraphicsSettings.Settings.SetGraphics(editor, Graphics.FromImage(new Bitmap(800, 600)));
                // The AND at (150, 100) and the OR at (350, 250) differ in both X and Y, so after
                // Align Top the Y values can match while the X values still differ.
                editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.AND), new Point(150, 100));
                editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.OR), new Point(350, 250));
                editor.RefreshDiagram();
                // The view is drawn once before selecting. Each selection point is 20 pixels right
                // and down from the corner of the block's BlockRectangle, with EnsureSelect for
                // the first block and SelectMultiple to add the second.
                editor.ScreenManager.GetSelectedView(-1).Draw(new Rectangle(0, 0, 800, 600), Point.Empty);
                List<FBCommonInterfaces.IFunctionBlock> blocks = editor.ScreenManager.GetMainCircuitDaigram().FBPElements.OfType<FBCommonInterfaces.IFunctionBlock>().ToList();
                editor.ScreenManager.GetSelectedView(-1).ChangeSelectionArea(blocks[0].BlockRectangle.Location + new Size(20, 20), EnumEntitySelectionCriteria.EnsureSelect);
                editor.ScreenManager.GetSelectedView(-1).ChangeSelectionArea(blocks[1].BlockRectangle.Location + new Size(20, 20), EnumEntitySelectionCriteria.SelectMultiple);

                form.ExecuteCommand(MenuButtonOptions.AllignTop);

                // Equal Y shows the tops were aligned, and unequal X shows that only the vertical
                // position changed.
                Assert.Equal(blocks[0].StartPosition.Y, blocks[1].StartPosition.Y);
                Assert.NotEqual(blocks[0].StartPosition.X, blocks[1].StartPosition.X);
            }
        }

        /// <summary>
        /// The FC6A offers the pages of its host (Program Protection, not the FC5A's Key Matrix),
        /// and the page command opens the host on its page.
        /// </summary>
        [Fact]
        public void TheFunctionAreaSettingsPagesOfTheHostAreOfferedAndOpenTheHostOnTheirPage()
        {
            using (MainForm form = NewMainForm())
            {
                // From the fourth top-level menu, the one entry that has a submenu is taken, and
                // the private OfferCommands is invoked with it.
                ToolStripMenuItem menu = ((ToolStripMenuItem)form.MainMenuStrip.Items[3]).DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.HasDropDownItems);
                typeof(MainForm).GetMethod("OfferCommands", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { menu });
                ToolStripItem[] pages = menu.DropDownItems.Cast<ToolStripItem>().ToArray();
                // Each page item's Tag holds its MenuButtonOptions value. Available is read rather
                // than Visible, because Visible gives false for an item of a menu that is not on
                // screen, while Available gives the state that was set.
                Assert.True(pages.Single(item => (int)item.Tag == MenuButtonOptions.FASProtection).Available);
                Assert.False(pages.Single(item => (int)item.Tag == MenuButtonOptions.FASKeyMatrix).Available);

                string page = null;
                // The reply records the selected tab's name and closes the dialog so
                // ExecuteCommand can return. If no dialog appears, page stays null and the
                // assertion fails.
                Answer(dialog =>
                {
                    page = Field<DevComponents.DotNetBar.TabControl>(dialog, "tbcBaseDialog").SelectedTab.Name;
                    dialog.Close();
                });
                form.ExecuteCommand(MenuButtonOptions.FASProtection);
                Assert.Equal("tbpProtection", page);
            }
        }

        /// <summary>
        /// Clear All Data asks the controller (the stand-in) to clear its data registers.
        /// </summary>
        [Fact]
        public void ClearAllDataClearsTheDataRegistersOfTheController()
        {
            // Fresh communication settings are set before the form is made, so none left by other
            // tests are used.
            GlobalObjects.CommSettings = new CommunicationSettings();
            using (MainForm form = NewMainForm())
            {
                OnlineTests.WithController(protocol =>
                {
                    // D0010 is first written with 0x1234, and the write must report 1. A zero read
                    // after Clear All Data therefore shows a clear, not a register that was zero
                    // already.
                    Assert.Equal(1, protocol.WriteNWordOperand(new MonitorOperand("D0010"), new List<ushort> { 0x1234 }));
                    form.ExecuteCommand(MenuButtonOptions.OnlineClearAllData);
                    List<ushort> words = new List<ushort>();
                    Assert.True(protocol.ReadNWordOperandWrapper(new MonitorOperand("D0010"), 1, words));
                    Assert.Equal(0, words[0]);
                });
            }
        }
    }
}
