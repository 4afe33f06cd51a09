/*
 * Drives the PIDST instruction dialog of an FC4A-C16R2 ladder project from start to finish.
 * RunDialog sets the static program globals and builds a symbol table and tag provider that hold
 * the three devices. It then opens the dialog on an STA thread, where a timer edits it, presses OK
 * and closes whatever stays open. The operands and the 29 settings strings go in and come back
 * through ref parameters, so each test can check which dialog appeared and what came back.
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
    /// The PIDST instruction of an FC4A project, opened as a double click opens it (through
    /// dialogManager.ShowInstructionDialog): the FC4A dialog shows it and OK hands back its settings.
    /// </summary>
    public class Pidstfc4aTests
    {
        /// <summary>
        /// Reads a private instance field by reflection so a test can reach a dialog's controls; a
        /// wrong name makes GetField return null and the call throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Opens S1 D0100, S2 M0100, S3 D0200 with settings (PID + AT, integral start coefficient 50 %)
        /// on an FC4A-C16R2 on an STA thread, lets fill edit the dialog, presses OK and closes what is
        /// left open, answering each message box with OK; returns the dialog's type.
        /// </summary>
        private static Type RunDialog(ref List<OperandStruct> operands, ref string[] data, Action<Form> fill)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC4A_C16R2;
            SymbolTable table = new SymbolTable(-1);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(table);
            // Entry 0 stays empty and the devices sit at entries 1 to 3, which is why CheckAndAdd
            // and every check skip the first entry.
            operands = new[] { "", "D0100", "M0100", "D0200" }.Select(a => new OperandStruct { AllocationNumber = a }).ToList();
            operands.Skip(1).ToList().ForEach(o => table.CheckAndAdd(o.AllocationNumber));
            // The tests read entry 7 as the integral start coefficient, which is 50 here; entries
            // 13, 18, 27 and 28 are the ones checked for coming back as they went in.
            data = new[] { 1, 0, 0, 0, 100, 10, 0, 50, 0, 10, 10, 4095, 0, 100, 0, 0, 10, 10, 2000, 100, 0, 0, 0, 0, 500, 0, 0, 0, 0 }
                .Select(v => v.ToString()).ToArray();
            int code = CursorTypes.PIDST;
            // Lambdas cannot capture ref parameters, so the operands and settings are copied into
            // locals here and copied back after the thread joins.
            List<OperandStruct> list = operands;
            string[] settings = data;
            Type shown = null;
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Application.ThreadException += (s, e) => error = e.Exception;
                Timer timer = new Timer { Interval = 300 };
                // Ticks arrive only while ShowInstructionDialog pumps messages, so the ticks
                // before the dialog is open find no form and return.
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (dialog == null) return;
                    // Stopped before btnOK_Click runs, because a window opened inside the click
                    // pumps this thread's messages, and a running timer would then take that
                    // window as the dialog.
                    timer.Stop();
                    shown = dialog.GetType();
                    fill(dialog);
                    Timer answer = new Timer { Interval = 300 };
                    // Fires while btnOK_Click waits on any window it opens, and answers every form
                    // except the dialog with OK so the click can finish.
                    answer.Tick += (s2, e2) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList()) open.DialogResult = DialogResult.OK;
                    };
                    answer.Start();
                    dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // Closing every remaining form ends the dialog's modal loop and lets
                    // ShowInstructionDialog return.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
                    answer.Stop();
                };
                timer.Start();
                try
                {
                    EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
                    new dialogManager().ShowInstructionDialog(ref code, -1, ref list, provider, ref dataType, ref settings, null);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Exceptions from the ticks reach error through ThreadException, and those from the
            // call reach it through the catch; either one fails the test here with its full text.
            Assert.True(error == null, error?.ToString());
            Assert.Equal(CursorTypes.PIDST, code);
            operands = list;
            data = settings;
            return shown;
        }

        [Fact]
        public void Fc4aIntegralActionWithinTheBandComesBackAsCoefficient200WithTheDevices()
        {
            List<OperandStruct> operands = null;
            string[] data = null;

            Type dialog = RunDialog(ref operands, ref data, d => Field<ComboBox>(d, "cmbIntegralAction").SelectedIndex = 0);

            Assert.Equal(typeof(PIDSTDialogForFC4A), dialog);
            Assert.Equal(new[] { "D0100", "M0100", "D0200" }, operands.Skip(1).Select(o => o.AllocationNumber).ToArray());
            Assert.Equal(29, data.Length);
            // Index 0 of cmbIntegralAction turns entry 7 from 50 into 200, while entry 18 keeps
            // 2000 and entry 28 keeps 0.
            Assert.Equal("200", data[7]);
            Assert.Equal("0", data[28]);
            Assert.Equal("2000", data[18]);
        }

        [Fact]
        public void Fc4aUpperOutputLimitAbove100IsRefusedAndNothingComesBack()
        {
            List<OperandStruct> operands = null;
            string[] data = null;

            RunDialog(ref operands, ref data, d =>
            {
                Field<ComboBox>(d, "cmbManipulatedVariableLimit").SelectedIndex = 1;
                Field<TextBox>(d, "txtUpperLimit").Text = "150";
            });

            // A refused dialog hands back nothing: the limit stays off as the instruction had it.
            Assert.Equal("0", data[27]);
            // Entry 13 keeps the 100 it went in with, not the 150 that was typed.
            Assert.Equal("100", data[13]);
        }
    }
}
