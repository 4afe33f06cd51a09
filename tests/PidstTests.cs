/*
 * Drives instruction dialogs end to end on a separate STA thread. RunDialog sets the static
 * program and controller type, registers the operands' devices in a fresh symbol table and opens
 * the dialog through dialogManager.ShowInstructionDialog. A WinForms timer then lets the test's
 * callback edit the dialog, invokes its OK handler by reflection and closes whatever is still
 * open. The command, operand list and settings array come back through ref parameters, so each
 * test compares them with what it passed in. PidstInstruction and DlogInstruction build those
 * inputs, and the refused cases check that the caller's list object and values stay as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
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
    /// Instruction dialogs whose settings travel as communication data or operands (PIDST, DLOG), opened through
    /// dialogManager.ShowInstructionDialog as a double click in the editor opens them: an edit comes
    /// back in the instruction's data, a value the dialog's check refuses does not.
    /// </summary>
    public class PidstTests
    {
        /// <summary>
        /// Reads an instance field by name through reflection, public or not, and casts it; this is
        /// how tests reach a dialog's private controls. If the name is wrong, GetField returns null
        /// and the GetValue call throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Opens the instruction's dialog with its operands and data on an STA thread, lets fill
        /// edit it, presses OK and closes what is left open, answering each message box with OK.
        /// </summary>
        private static void RunDialog(ref int command, ref List<OperandStruct> operands, ref string[] data, Action<Form> fill, string okHandler = "btnOK_Click")
        {
            // These are static globals, so every test sets the application path, program type and
            // controller type again before it builds a dialog.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            // A symbol table with id -1 is registered in a new TagProvider, which is passed to the
            // dialog for device lookup.
            SymbolTable table = new SymbolTable(-1);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(table);
            // Only operands with an allocation number are registered, so the empty operand at
            // index 0 is skipped; for PIDST this adds D0100, M0100 and D0200.
            foreach (OperandStruct operand in operands.Where(o => !string.IsNullOrEmpty(o.AllocationNumber)))
            {
                table.CheckAndAdd(operand.AllocationNumber);
            }
            // Local copies of the ref parameters, because a lambda cannot capture ref parameters;
            // the thread works on these and they are copied back after Join.
            int code = command;
            List<OperandStruct> list = operands;
            string[] settings = data;
            // Written on the dialog thread, either by the ThreadException handler or by the catch
            // below; it is read only after Join.
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // An exception thrown in an event handler on the message loop goes to
                // Application.ThreadException and does not end ShowInstructionDialog; recording it
                // lets the assertion after Join report it.
                Application.ThreadException += (s, e) => error = e.Exception;
                // ShowInstructionDialog blocks this thread in a modal loop, so the edit has to
                // come from a timer that polls every 300 ms until the dialog exists.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // The last open form is taken as the instruction dialog; if none is open yet,
                    // the tick returns and the timer tries again.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (dialog == null) return;
                    // Stopped before fill and the OK handler run, so a tick inside a message box's
                    // loop cannot edit the dialog a second time.
                    timer.Stop();
                    fill(dialog);
                    // A second timer sets DialogResult.OK on every open form except the dialog; it
                    // keeps ticking while the OK handler's own modal box is up, and that is how
                    // the box gets closed.
                    Timer answer = new Timer { Interval = 300 };
                    answer.Tick += (s2, e2) =>
                    {
                        // ToList takes a snapshot first, because forms that close change
                        // Application.OpenForms.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList()) open.DialogResult = DialogResult.OK;
                    };
                    answer.Start();
                    // The OK click handler is called directly with the dialog as sender. Its name
                    // differs per dialog (btnOK_Click by default, btnOk_Click for DLOG); if the
                    // name does not match, GetMethod returns null and Invoke throws.
                    dialog.GetType().GetMethod(okHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // A refused dialog asks before it closes; that question is answered too.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
                    // The helper timer is stopped only after every form is closed, so it could
                    // still answer anything the close itself raised.
                    answer.Stop();
                };
                timer.Start();
                try
                {
                    // An instruction without settings data opens as a double click opens it: by its operands.
                    EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
                    if (settings == null)
                    {
                        // The data argument is passed as a literal null.
                        new dialogManager().ShowInstructionDialog(ref code, -1, ref list, provider, ref dataType, null, null);
                    }
                    else
                    {
                        // Settings go by ref, so the dialog may hand back a different array; a
                        // refused edit leaves the caller's array in place.
                        new dialogManager().ShowInstructionDialog(ref code, -1, ref list, provider, ref dataType, ref settings, null);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // WinForms dialogs need a single-threaded apartment, and the test runner's own thread
            // may not be one.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // Join blocks the test until the dialog has been shown, edited and closed.
            thread.Join();
            // A captured exception fails the test, with its full text as the message.
            Assert.True(error == null, error?.ToString());
            command = code;
            operands = list;
            data = settings;
        }

        /// <summary> S1 D0100, S2 M0100, S3 D0200 and 29 settings of a PID in auto mode (set point 500). </summary>
        private static void PidstInstruction(out List<OperandStruct> operands, out string[] data)
        {
            // Index 0 is an empty operand, so S1 to S3 sit at indexes 1 to 3.
            operands = new[] { "", "D0100", "M0100", "D0200" }.Select(a => new OperandStruct { AllocationNumber = a }).ToList();
            // Of these 29 values, the tests read index 4 (100), index 9 (10) and index 24 (500).
            data = new[] { 0, 0, 0, 0, 100, 10, 0, 50, 0, 10, 10, 4095, 0, 100, 0, 0, 10, 10, 0, 100, 0, 0, 0, 0, 500, 0, 0, 0, 0 }
                .Select(v => v.ToString()).ToArray();
        }

        [Fact]
        public void PidstSetPointEditedComesBackInSetting24WithTheDevices()
        {
            PidstInstruction(out List<OperandStruct> operands, out string[] data);
            int command = CursorTypes.PIDST;

            // Only the set point text box is changed; the other values must come back as they went
            // in.
            RunDialog(ref command, ref operands, ref data, dialog => Field<TextBox>(dialog, "txtPidSetPoint").Text = "1000");

            Assert.Equal(CursorTypes.PIDST, command);
            // Skip(1) drops the empty operand 0.
            Assert.Equal(new[] { "D0100", "M0100", "D0200" }, operands.Skip(1).Select(o => o.AllocationNumber).ToArray());
            Assert.Equal(29, data.Length);
            // The edited set point lands at index 24, where 500 stood.
            Assert.Equal("1000", data[24]);
            Assert.Equal("100", data[4]);
        }

        [Fact]
        public void PidstSamplingPeriodOutOfRangeIsRefusedAndNothingComesBack()
        {
            PidstInstruction(out List<OperandStruct> operands, out string[] data);
            List<OperandStruct> original = operands;
            int command = CursorTypes.PIDST;

            // 20000 fails the sampling period check: the OK handler does not accept, and RunDialog
            // then closes the dialog.
            RunDialog(ref command, ref operands, ref data, dialog => Field<TextBox>(dialog, "txtPidSamplingPeriod").Text = "20000");

            // Assert.Same compares references, so even an equal list built by the dialog would
            // fail; index 9 must still hold 10.
            Assert.Same(original, operands);
            Assert.Equal("10", data[9]);
        }
    
        /// <summary> A data log of D0100 (2 words, decimal) into folder LOG1, D1 M0010, D2 M0011, as the FC6A places it (no option data). </summary>
        private static List<OperandStruct> DlogInstruction()
        {
            // The layout is empty, folder, D1, D2, "1", the logged device, then "2"; index 5 is an
            // OperandSetting, so it carries a data type as well.
            return new List<OperandStruct>
            {
                new OperandStruct(), new OperandStruct { AllocationNumber = "LOG1" }, new OperandStruct { AllocationNumber = "M0010" },
                new OperandStruct { AllocationNumber = "M0011" }, new OperandStruct { AllocationNumber = "1" },
                new OperandSetting { AllocationNumber = "D0100", OperandDataType = EnumOperandSettingDataType.DECW }, new OperandStruct { AllocationNumber = "2" }
            };
        }

        [Fact]
        public void DlogFolderNameEditedComesBackWithTheLoggedDevices()
        {
            List<OperandStruct> operands = DlogInstruction();
            // With null data, RunDialog opens the dialog by its operands alone.
            string[] data = null;
            int command = CursorTypes.DLOG;

            RunDialog(ref command, ref operands, ref data, dialog => Field<TextBox>(dialog, "txtFoldername").Text = "LOG2", "btnOk_Click");

            Assert.Equal(CursorTypes.DLOG, command);
            Assert.Equal(new[] { "LOG2", "M0010", "M0011", "1", "D0100", "2" }, operands.Skip(1).Select(o => o.AllocationNumber).ToArray());
            // Assert.IsType also fails if the dialog replaced the OperandSetting with a plain
            // OperandStruct, so both the type and DECW must survive.
            Assert.Equal(EnumOperandSettingDataType.DECW, Assert.IsType<OperandSetting>(operands[5]).OperandDataType);
        }

        [Fact]
        public void DlogFolderNameWithAPathCharacterIsRefusedAndNothingComesBack()
        {
            List<OperandStruct> operands = DlogInstruction();
            List<OperandStruct> original = operands;
            string[] data = null;
            int command = CursorTypes.DLOG;

            // "LOG:2" contains a colon, which the folder name check refuses.
            RunDialog(ref command, ref operands, ref data, dialog => Field<TextBox>(dialog, "txtFoldername").Text = "LOG:2", "btnOk_Click");

            Assert.Same(original, operands);
            // The folder name at index 1 is still LOG1 after the refusal.
            Assert.Equal("LOG1", operands[1].AllocationNumber);
        }
    }
}
