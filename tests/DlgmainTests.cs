/*
 * Opens real instruction dialogs through dialogManager.ShowInstructionDialog on a separate STA
 * thread. There, a WinForms timer waits for the dialog to appear, fills its controls by
 * reflection, invokes its OK handler and closes every open form so the modal call returns. The
 * operand list and command code are passed by reference and come back as whatever the dialog
 * accepted. They are an empty list when the dialog's check refused the input, and a different
 * command when a choice in the dialog selects another instruction. The script test replaces the
 * script manager window with a delegate. The options test points the serialiser at a temporary
 * folder and reads the written INI file back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Instruction dialogs opened through dialogManager.ShowInstructionDialog: what the user
    /// enters comes back as the instruction's operands, and what the dialog's own check refuses
    /// does not.
    /// </summary>
    public class DlgmainTests
    {
        /// <summary>
        /// Opens the dialog for the command on an STA thread, lets fill type into the dialog
        /// once it is shown, presses OK and closes whatever is left open.
        /// </summary>
        private static List<OperandStruct> RunInstructionDialog(ref int command, Action<Form> fill)
        {
            // Every instruction test here runs against the FC6A controller, set in the shared
            // global before anything is built.
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            SymbolTable table = new SymbolTable(-1);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(table);
            List<OperandStruct> operands = new List<OperandStruct>();
            EnumDataTypes dataType = EnumDataTypes.Word;
            // A ref parameter cannot be captured by a lambda, so the command is copied into a
            // local and copied back after the thread has ended.
            int code = command;
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // Exceptions thrown by the dialog's event handlers on this thread are recorded
                // here, so they fail the test instead of raising the default WinForms exception
                // window.
                Application.ThreadException += (s, e) => error = e.Exception;
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // The last open form is taken to be the instruction dialog. Until one exists
                    // the tick returns and the timer keeps running.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    fill(dialog);
                    // A message box the check raises is answered with its OK button, as a user does, so
                    // that OK returns and the box lowers GlobalFunctions.IsMessageBoxWindowOpen again.
                    Timer answer = new Timer { Interval = 300 };
                    answer.Tick += (s2, e2) =>
                    {
                        // On each tick while the OK handler runs, every form other than the
                        // instruction dialog is given DialogResult.OK, which closes a modal
                        // message box.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList()) open.DialogResult = DialogResult.OK;
                    };
                    answer.Start();
                    // Focus is moved to the OK button, as a click on it would do, before the
                    // private btnOk_Click handler is invoked directly.
                    Field<Control>(dialog, "btnOk").Focus();
                    dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // The answering timer is stopped once the handler returns. Closing all
                    // remaining forms then ends the modal loop, so ShowInstructionDialog returns
                    // whether or not OK was accepted.
                    answer.Stop();
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
                };
                timer.Start();
                try
                {
                    // Null is passed for the last two arguments; the command, operands and data
                    // type come back by ref.
                    new dialogManager().ShowInstructionDialog(ref code, -1, ref operands, provider, ref dataType, null, null);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Any exception from the thread or its handlers fails the test with the full exception
            // text.
            Assert.True(error == null, error?.ToString());
            command = code;
            return operands;
        }

        /// <summary>
        /// Reads a field by name, public or private. A missing name makes GetField return null, and
        /// the call then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void TheOperandsEnteredInTheMoveDialogComeBackAsTheInstructionsOperands()
        {
            int command = CursorTypes.MOV;
            List<OperandStruct> operands = RunInstructionDialog(ref command, dialog =>
            {
                // Only the two text boxes are set. The test checks that both addresses appear
                // among the operands, not at which positions.
                Field<TextBox>(dialog, "txtSourceTagName").Text = "D0010";
                Field<TextBox>(dialog, "txtDestinationTagName").Text = "D0020";
            });

            Assert.Equal(CursorTypes.MOV, command);
            Assert.Contains(operands, o => o.AllocationNumber == "D0010");
            Assert.Contains(operands, o => o.AllocationNumber == "D0020");
        }

        [Fact]
        public void ADestinationOutsideThePLCsRangeIsRefusedAndNothingComesBack()
        {
            int command = CursorTypes.MOV;
            List<OperandStruct> operands = RunInstructionDialog(ref command, dialog =>
            {
                Field<TextBox>(dialog, "txtSourceTagName").Text = "D0010";
                // D99999 is treated as outside this controller's range. The test expects the
                // refused OK to leave the operand list empty while the command stays MOV.
                Field<TextBox>(dialog, "txtDestinationTagName").Text = "D99999";
            });

            Assert.Equal(CursorTypes.MOV, command);
            Assert.Empty(operands);
        }

        [Fact]
        public void TheOperandsEnteredInTheThreeInputsDialogComeBackWithTheTypeChosenInIt()
        {
            int command = CursorTypes.ADD;
            List<OperandStruct> operands = RunInstructionDialog(ref command, dialog =>
            {
                // Selecting the second radio button in the ADD dialog changes the instruction: the
                // command comes back as SUB.
                Field<CheckBox>(dialog, "rdbtnTwo").Checked = true;
                Field<TextBox>(dialog, "txtSource1TagName").Text = "D0010";
                Field<TextBox>(dialog, "txtSource2TagName").Text = "5";
                Field<TextBox>(dialog, "txtDestTagName").Text = "D0020";
            });

            Assert.Equal(CursorTypes.SUB, command);
            // Operands 1 to 3 are source 1, source 2 and the destination, in that order; the entry
            // before them is skipped.
            Assert.Equal(new[] { "D0010", "5", "D0020" }, operands.Skip(1).Take(3).Select(o => o.AllocationNumber));
        }

        [Fact]
        public void TheScriptChosenInTheScriptManagerBecomesTheScriptInstructionsS1AndCancelKeepsIt()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            // S1 holds the current script number 2 and the next operand holds D0300; operand 0 is
            // a default entry.
            List<OperandStruct> operands = new List<OperandStruct> { new OperandStruct(), new OperandStruct(EnumOperandFieldType.NUMERIC, false, "2"), new OperandStruct(EnumOperandFieldType.Variable, false, "D0300") };
            int selected = 0;
            int chosen = 7;
            // The delegate replaces the script manager window. It records the script number it is
            // handed and returns chosen as the pick.
            dialogManager dialogs = new dialogManager { DelegateShowScriptManagerDialog = scriptId => { selected = scriptId; return chosen; } };
            int command = CursorTypes.SCRPT;
            EnumDataTypes dataType = EnumDataTypes.NoDataType;

            dialogs.ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, null, null);
            // The current number 2 from S1 is passed to the script manager. The returned 7
            // replaces it in S1, while D0300 stays.
            Assert.Equal(2, selected);
            Assert.Equal(new[] { "7", "D0300" }, operands.Skip(1).Select(o => o.AllocationNumber));

            List<OperandStruct> placed = operands;
            // A return of 0 acts as Cancel. The test expects the very same list instance back,
            // meaning the operands were not replaced.
            chosen = 0;
            dialogs.ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, null, null);
            Assert.Same(placed, operands);
        }

        [Fact]
        public void OptionsConfirmedInTheOptionsDialogAreWrittenToWindLdrIni()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            // A unique temporary folder per run keeps this INI file separate from other runs; the
            // folder is deleted in finally.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DlgmainTests_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            // TempFolderPath is static, so its previous value is saved here and restored in
            // finally.
            string previousFolder = LadderSerialiser.TempFolderPath;
            LadderSerialiser.TempFolderPath = folder;
            Exception error = null;
            try
            {
                // The start reads the ladder preferences before any window opens.
                new LadderSerialiser().ReadRungParamters();
                System.Threading.Thread thread = new System.Threading.Thread(() =>
                {
                    Application.ThreadException += (s, e) => error = e.Exception;
                    // Shown modally on the STA thread. The timer's first tick sets the options,
                    // invokes the private OK handler and closes the dialog, which lets ShowDialog
                    // return.
                    using (WindLDROptions dialog = new WindLDROptions(1, null, TALVINIAApplications.WindLDR))
                    {
                        Timer timer = new Timer { Interval = 300 };
                        timer.Tick += (s, e) =>
                        {
                            timer.Stop();
                            // The port number and host name validation are checked in the INI
                            // file. The line width of 3 and showing allocation numbers are checked
                            // after the preferences are read back.
                            Field<DevComponents.Editors.IntegerInput>(dialog, "intInputEditPortNumber").Value = 8300;
                            Field<DevComponents.DotNetBar.CheckBoxItem>(dialog, "chkHostNameValidation").Checked = false;
                            Field<DevComponents.Editors.IntegerInput>(dialog, "intInputLineWidth").Value = 3;
                            Field<DevComponents.DotNetBar.CheckBoxItem>(dialog, "chkShowAllocationNumber").Checked = true;
                            dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                            dialog.Close();
                        };
                        timer.Start();
                        dialog.ShowDialog();
                    }
                });
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
                thread.Join();
                Assert.True(error == null, error?.ToString());

                string iniPath = LadderSerialiser.INIFilePath;
                // The cached INI entry is removed from INICollection first, so GetINIFile does not
                // hand back the instance cached during the dialog run.
                INICollection.Instance.RemoveINIFile(iniPath);
                INIFile ini = INICollection.Instance.GetINIFile(iniPath);
                Assert.Equal("8300", ini.ReadValue("WindLDROptions", "WebEditPortNumber", string.Empty));
                // An unchecked host name validation box is stored as "0".
                Assert.Equal("0", ini.ReadValue("WindLDROptions", "ValidateHostName", string.Empty));

                // The ladder preferences are read at the next start, as the program does.
                WindLDROptionsData.LadderPreferences.LadderLineWidth = 1;
                WindLDROptionsData.LadderPreferences.CanShowAllocationNumber = false;
                // The in-memory preferences were first reset to other values, so these asserts
                // show the values really came from the file.
                new LadderSerialiser().ReadRungParamters();
                Assert.Equal(3u, WindLDROptionsData.LadderPreferences.LadderLineWidth);
                Assert.True(WindLDROptionsData.LadderPreferences.CanShowAllocationNumber);
            }
            finally
            {
                // The shared static preferences are set back to fixed values, so later tests do
                // not see this test's choices.
                WindLDROptionsData.LadderPreferences.LadderLineWidth = 1;
                WindLDROptionsData.LadderPreferences.CanShowAllocationNumber = false;
                WindLDROptionsData.LadderPreferences.CanShowTagName = true;
                LadderSerialiser.TempFolderPath = previousFolder;
                System.IO.Directory.Delete(folder, true);
            }
        }
    }
}
