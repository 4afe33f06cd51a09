/*
 * Opens the ARAMP instruction dialog on its own STA thread and drives it from a WinForms timer.
 * Once a form is open, the tick sets the step count cell to 3, fills the operand text boxes, calls
 * the OK handler by reflection and closes every open form, which lets ShowInstructionDialog
 * return. Exceptions from the UI thread or from the call are kept in one variable and asserted
 * after Join. The test then expects the six operands and a returned configuration in which every
 * step number above 3 is brought down to 3, while the configuration it passed in keeps 5 steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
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
    /// The ARAMP dialog opened through dialogManager.ShowInstructionDialog: an edit of its step
    /// count comes back in the instruction's configuration, with the steps that pointed past the
    /// new count pulled back to it.
    /// </summary>
    public class DlgarampTests
    {
        private static object Field(object owner, string name)
        {
            // GetField looks at the runtime type, public or not; a name it does not find gives
            // null, and the GetValue call then throws.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void LoweringTheStepCountClampsStartInterruptAndNextStepsInTheReturnedSettings()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            // Start step 5, interrupt step 4 and step 2's next step 5 all lie above the count of 3
            // set later, so each must come back as 3.
            ARAMPConfiguration original = new ARAMPConfiguration { NoOfSteps = 5, StartStepNo = 5, InterruptStepNo = 4 };
            original.GetRampTableSettingList().Add(2, new RampTableSetting { NextStepNo = 5 });
            // The configuration goes in by ref through an interface variable, so the dialog can
            // return another object; the last assertion shows the original still has 5 steps.
            global::CommonInterfaces.IRungElementConfiguration settings = original;
            int command = CursorTypes.ARAMP;
            List<OperandStruct> operands = new List<OperandStruct>();
            Exception error = null;

            // The dialog is modal and WinForms needs an STA thread, so it runs on its own thread
            // while the test thread waits in Join.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // Exceptions inside event handlers reach Application.ThreadException, not the
                // catch below, so both paths store into error.
                Application.ThreadException += (s, e) => error = e.Exception;
                // A Windows Forms timer ticks on this thread's message loop, which runs while the
                // dialog is shown, so the tick can reach the open form.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // The most recently opened form is taken as the dialog; until one exists the
                    // tick returns and the timer fires again 300 ms later.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (dialog == null) return;
                    // Stopped before anything else so a later tick cannot drive the dialog a
                    // second time.
                    timer.Stop();
                    // Cell 2 of row 2 in the settings grid holds the step count, which is set to 3
                    // through its integer editor.
                    GridCell steps = ((GridRow)((SuperGridControl)Field(dialog, "settingTabGrid")).PrimaryGrid.Rows[2]).Cells[2];
                    ((GridIntegerInputEditControl)steps.EditControl).EditorValue = 3;
                    ((TextBox)Field(dialog, "txtS1TagName")).Text = "D0100";
                    ((TextBox)Field(dialog, "txtS2TagName")).Text = "M0000";
                    ((TextBox)Field(dialog, "txtS3TagName")).Text = "M0001";
                    ((TextBox)Field(dialog, "txtD1TagName")).Text = "D0200";
                    ((TextBox)Field(dialog, "txtD2TagName")).Text = "M0010";
                    // The OK handler is called directly, with the dialog as sender, instead of
                    // clicking the button.
                    dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // The open forms are copied to a list first because closing a form changes
                    // Application.OpenForms; closing them ends the modal call.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
                };
                timer.Start();
                try
                {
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

            // The exception text, if any, is the failure message.
            Assert.True(error == null, error?.ToString());
            // Operand 0 must be "1" and the rest the five text box entries in order; a null
            // allocation number compares as empty text.
            Assert.Equal(new[] { "1", "D0100", "M0000", "M0001", "D0200", "M0010" }, operands.Select(o => o.AllocationNumber ?? "").ToArray());
            ARAMPConfiguration aramp = Assert.IsType<ARAMPConfiguration>(settings);
            Assert.Equal(3, aramp.NoOfSteps);
            Assert.Equal(3, aramp.StartStepNo);
            Assert.Equal(3, aramp.InterruptStepNo);
            Assert.Equal(3, aramp.GetRampTableSettingList()[2].NextStepNo);
            Assert.Equal(5, original.NoOfSteps);
        }
    }
}
