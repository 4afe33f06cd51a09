/*
 * Checks that the PID instruction dialog returns what is entered in it. On an STA thread,
 * ShowInstructionDialog opens the dialog and blocks. Meanwhile a forms timer finds the dialog,
 * fills its private fields, calls its OK handler and closes every open form. The ref operands and
 * settings, and the comment stored in the symbol table, are then checked against the entries.
 * Exceptions from the thread, and from its event handlers through Application.ThreadException, are
 * kept and reported after Join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
    /// The PID instruction dialog opened through dialogManager.ShowInstructionDialog: its devices
    /// and settings come back as the instruction's operands and configuration.
    /// </summary>
    public class DlgpidTests
    {
        /// <summary>
        /// Reads a field by name through reflection, public or not; a misspelled name yields null
        /// from GetField and fails the test with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ThePidDevicesAndSetPointEnteredComeBackAndS4FollowsS1()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            // Passed by ref, so the call gets the PID instruction type and can change it.
            int command = CursorTypes.PIDA;
            List<OperandStruct> operands = new List<OperandStruct>();
            global::CommonInterfaces.IRungElementConfiguration settings = null;
            Exception error = null;

            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // Catches exceptions thrown inside the timer's tick, which would otherwise not
                // surface through the try below.
                Application.ThreadException += (s, e) => error = e.Exception;
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // Taken to be the PID dialog, the last form opened.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    Field<TextBox>(dialog, "txtSource1TagName").Text = "D0100";
                    Field<TextBox>(dialog, "txtSource2TagName").Text = "M0100";
                    Field<TextBox>(dialog, "txtSource3TagName").Text = "M0200";
                    // A comment of 400 UTF-8 bytes is cut to the 255 a comment holds, as for the other sources.
                    Field<TextBox>(dialog, "txtSource1Comment").Text = new string('\u00e9', 200);
                    Field<DevComponents.Editors.DoubleInput>(dialog, "ipSetPointControl").Value = 123;
                    Field<ComboBox>(dialog, "cmbControlAction").SelectedIndex = 1;
                    dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // Copied with ToList because closing a form changes OpenForms while it is
                    // being walked.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
                };
                timer.Start();
                try
                {
                    // Blocks until the dialog is closed; the operands and settings come back
                    // through the ref parameters.
                    new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref settings, 0, ladder);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.True(error == null, error?.ToString());
            // The fifth operand is D0107, seven words past S1's D0100, although no field for it
            // was filled.
            Assert.Equal(new[] { "", "D0100", "M0100", "M0200", "D0107" }, operands.Select(o => o.AllocationNumber ?? "").ToArray());
            var pid = Assert.IsType<WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings>(settings);
            Assert.Equal(123, pid.PIDTouchControlSettingss.SetPoint);
            Assert.Equal(1, pid.PIDTouchControlSettingss.ControlAction);
            // Each é takes 2 UTF-8 bytes, so 127 of them make 254 bytes; 128 would make 256, past
            // the 255 limit, hence 127.
            Assert.Equal(new string('\u00e9', 127), provider.GetSymbolTable(-1).GetComment("D0100"));
        }
    }
}
