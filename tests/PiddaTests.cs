/*
 * These tests drive the PIDD and PIDA instruction dialogs through
 * dialogManager.ShowInstructionDialog. The dialog is modal, so Edit runs it on its own STA thread.
 * A WinForms timer on that thread waits for the dialog to appear, lets the test fill private
 * controls found by reflection, and invokes the private OK handler. A second timer answers message
 * boxes with Yes, and finally every form is closed so the call returns. Operands and settings come
 * back through ref, and the tests compare them with the originals by reference to tell a refused
 * entry from an accepted one. UseFC6A sets the static PLC and program type before any dialog is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
    /// The PIDD instruction dialog opened through dialogManager.ShowInstructionDialog: what is
    /// entered comes back as the instruction's operands and settings; a refused value keeps them.
    /// </summary>
    public class PiddaTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails with
        /// NullReferenceException rather than a clear message.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Opens the dialog of the instruction, lets fill set its controls, presses OK (message boxes
        /// answered Yes), closes what stays open and returns the operands and settings handed back.
        /// </summary>
        private static void Edit(int command, Action<Form> fill, ref List<OperandStruct> operands, ref global::CommonInterfaces.IRungElementConfiguration settings)
        {
            Ladder ladder = new Ladder();
            // The ladder uses the same PLC type that UseFC6A sets globally.
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            // ref parameters cannot be captured by a lambda, so they are copied to locals here and
            // written back after Join.
            List<OperandStruct> edited = operands;
            global::CommonInterfaces.IRungElementConfiguration configuration = settings;
            // This holds either an exception raised on the dialog thread's message loop or one
            // thrown by ShowInstructionDialog; it is checked only after the thread ends.
            Exception error = null;

            // WinForms needs an STA thread for modal dialogs, and the xUnit test thread is not
            // assumed to be one.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Application.ThreadException += (s, e) => error = e.Exception;
                // A System.Windows.Forms.Timer ticks on this thread's message loop, which runs
                // only once the modal dialog pumps messages.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // The most recently opened form is taken as the dialog; ticks simply return
                    // until a form exists.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (dialog == null) return;
                    // The timer is stopped before fill, so fill runs once even if something in it
                    // pumps messages.
                    timer.Stop();
                    fill(dialog);
                    // btnOK_Click may show a modal message box that blocks the Invoke below. This
                    // timer keeps ticking inside that box's loop and closes every form except the
                    // dialog by setting DialogResult to Yes. It is never stopped and keeps ticking
                    // until the thread ends.
                    Timer answer = new Timer { Interval = 300 };
                    answer.Tick += (s2, e2) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList()) open.DialogResult = DialogResult.Yes;
                    };
                    answer.Start();
                    // The private click handler is invoked directly with the dialog as sender, in
                    // place of a real button click.
                    dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // This closes the dialog if OK left it open, for example after a refused
                    // value, which ends the modal call. ToList copies the collection first because
                    // closing forms changes OpenForms.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
                };
                timer.Start();
                try
                {
                    new dialogManager().ShowInstructionDialog(ref command, -1, ref edited, provider, ref configuration, 0, ladder);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // Join has no timeout, so the test returns only when the dialog thread ends.
            thread.Join();
            Assert.True(error == null, error?.ToString());
            // The values are written back only after the error check passes.
            operands = edited;
            settings = configuration;
        }

        private static void UseFC6A()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        /// <summary>
        /// This enters S1, S2 and S3 and the PV data register; every PIDD test needs these before
        /// OK.
        /// </summary>
        private static void FillPiddDevices(Form dialog)
        {
            Field<TextBox>(dialog, "txtSource1TagName").Text = "D0100";
            Field<TextBox>(dialog, "txtSource2TagName").Text = "M0100";
            Field<TextBox>(dialog, "txtSource3TagName").Text = "M0200";
            Field<TextBox>(dialog, "txtSourcePVDataRegister").Text = "D0300";
        }

        [Fact]
        public void ThePiddNumberDevicesAndSettingsEnteredComeBackToTheInstruction()
        {
            UseFC6A();
            List<OperandStruct> operands = new PIDDControl(new System.Drawing.Point(0, 0)).GetOperandList();
            global::CommonInterfaces.IRungElementConfiguration settings = new PIDDSettings();
            Edit(CursorTypes.PIDD, dialog =>
            {
                FillPiddDevices(dialog);
                // Index 3 is expected to become PiddNumber 3 and the first operand "3".
                Field<ComboBox>(dialog, "cmbPIDDnumber").SelectedIndex = 3;
                Field<DevComponents.Editors.DoubleInput>(dialog, "SetPoint").Value = 62.5;
                // Index 1 is expected to set DirectControl.
                Field<ComboBox>(dialog, "cmbControlAction").SelectedIndex = 1;
                Field<CheckBox>(dialog, "chkKd").Checked = false;
            }, ref operands, ref settings);

            // Expected order: the number, S1 to S3 as typed, then three entries the test never
            // types (D0102, D0100, D0116), then the PV register, and last an empty operand.
            Assert.Equal(new[] { "3", "D0100", "M0100", "M0200", "D0102", "D0100", "D0116", "D0300", "" }, operands.Select(o => o.AllocationNumber ?? "").ToArray());
            PIDDSettings pidd = Assert.IsType<PIDDSettings>(settings);
            Assert.Equal(3, pidd.PiddNumber);
            Assert.Equal(62.5, pidd.SetPoint);
            Assert.True(pidd.DirectControl);
            Assert.True(pidd.DerivativeEnabled);
            Assert.False(pidd.AnalogInputEnable);
        }

        [Fact]
        public void APiddSetPointOutsideTheSpLimitsIsRefusedAndTheInstructionKeepsItsSettings()
        {
            UseFC6A();
            List<OperandStruct> operands = new PIDDControl(new System.Drawing.Point(0, 0)).GetOperandList();
            // The original reference is kept so the test can prove the list was not replaced.
            List<OperandStruct> original = operands;
            PIDDSettings before = new PIDDSettings();
            global::CommonInterfaces.IRungElementConfiguration settings = before;
            Edit(CursorTypes.PIDD, dialog =>
            {
                FillPiddDevices(dialog);
                Field<DevComponents.Editors.DoubleInput>(dialog, "SpHighLimit").Value = 80;
                // A set point of 90 is above the SP high limit of 80. The resulting message is
                // answered Yes by Edit's timer, and the dialog is then closed without handing
                // anything back.
                Field<DevComponents.Editors.DoubleInput>(dialog, "SetPoint").Value = 90;
            }, ref operands, ref settings);

            Assert.Same(original, operands);
            Assert.Same(before, settings);
            // 50 is the SetPoint a new PIDDSettings is expected to have, showing the object was
            // also not changed.
            Assert.Equal(50d, before.SetPoint);
        }
    
        [Fact]
        public void ThePidaDevicesAndControlSettingsEnteredComeBackAndS4FollowsS1()
        {
            UseFC6A();
            List<OperandStruct> operands = new List<OperandStruct>();
            // Starting from null settings, the dialog is expected to create a PIDTouchSettings.
            global::CommonInterfaces.IRungElementConfiguration settings = null;
            Edit(CursorTypes.PIDA, dialog =>
            {
                Field<TextBox>(dialog, "txtSource1TagName").Text = "D0100";
                Field<TextBox>(dialog, "txtSource2TagName").Text = "M0100";
                Field<TextBox>(dialog, "txtSource3TagName").Text = "M0200";
                Field<DevComponents.Editors.DoubleInput>(dialog, "ipSetPointControl").Value = 123;
                Field<ComboBox>(dialog, "cmbControlAction").SelectedIndex = 1;
                Field<ComboBox>(dialog, "cmbOperationMode").SelectedIndex = 2;
            }, ref operands, ref settings);

            // S4 is expected to be D0107, following S1 D0100; the first operand stays empty.
            Assert.Equal(new[] { "", "D0100", "M0100", "M0200", "D0107" }, operands.Select(o => o.AllocationNumber ?? "").ToArray());
            PIDTouchSettings pid = Assert.IsType<PIDTouchSettings>(settings);
            Assert.Equal(123, pid.PIDTouchControlSettingss.SetPoint);
            Assert.Equal(1, pid.PIDTouchControlSettingss.ControlAction);
            Assert.Equal(2, pid.PIDTouchControlSettingss.ControlMode);
            // AnalogInput is expected to be true although the test never sets it.
            Assert.True(pid.PIDTouchInputSettings.AnalogInput);
        }

        [Fact]
        public void APidaDataRegisterRangeWithoutWidthIsRefused()
        {
            UseFC6A();
            List<OperandStruct> operands = new List<OperandStruct>();
            List<OperandStruct> original = operands;
            global::CommonInterfaces.IRungElementConfiguration settings = null;
            Edit(CursorTypes.PIDA, dialog =>
            {
                Field<TextBox>(dialog, "txtSource1TagName").Text = "D0100";
                Field<TextBox>(dialog, "txtSource2TagName").Text = "M0100";
                Field<TextBox>(dialog, "txtSource3TagName").Text = "M0200";
                Field<CheckBox>(dialog, "chkDataRegisterInput").Checked = true;
                NumericUpDown maximum = Field<NumericUpDown>(dialog, "diMaximum");
                // Setting the minimum equal to the maximum makes the data register range zero
                // wide.
                Field<NumericUpDown>(dialog, "diMinimum").Value = maximum.Value;
            }, ref operands, ref settings);

            Assert.Same(original, operands);
            // Settings stay null, so the refused OK handed nothing back.
            Assert.Null(settings);
        }

        /// <summary>
        /// The PIDA data allocation view opened with no devices entered yet and closed with OK:
        /// the dialog stays usable and the comments stay empty.
        /// </summary>
        [Fact]
        public void ThePidaDataAllocationClosedWithOkBeforeAnyDeviceIsEnteredLeavesTheCommentsEmpty()
        {
            UseFC6A();
            List<OperandStruct> operands = new List<OperandStruct>();
            global::CommonInterfaces.IRungElementConfiguration settings = null;
            string comment = null;
            Edit(CursorTypes.PIDA, dialog =>
            {
                // btnDataAllocation_Click opens the allocation view modally and blocks the Invoke
                // below. This timer ticks inside that view's loop and closes it with OK.
                Timer ok = new Timer { Interval = 300 };
                ok.Tick += (s, e) =>
                {
                    // The form is matched by type name because the test does not reference its
                    // type.
                    Form allocation = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DataRegisterAllocation");
                    if (allocation == null) return;
                    ok.Stop();
                    allocation.DialogResult = DialogResult.OK;
                };
                ok.Start();
                dialog.GetType().GetMethod("btnDataAllocation_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                // The comment is read after the allocation view closed and before any device is
                // typed.
                comment = Field<TextBox>(dialog, "txtSource1Comment").Text;
                Field<TextBox>(dialog, "txtSource1TagName").Text = "D0100";
                Field<TextBox>(dialog, "txtSource2TagName").Text = "M0100";
                Field<TextBox>(dialog, "txtSource3TagName").Text = "M0200";
            }, ref operands, ref settings);

            Assert.Equal("", comment);
            Assert.Equal(new[] { "", "D0100", "M0100", "M0200", "D0107" }, operands.Select(o => o.AllocationNumber ?? "").ToArray());
        }

        /// <summary>
        /// A data register PV range of -100 to -50 and then a process high alarm chosen for alarm
        /// 3: its value resets into that range, to -50.
        /// </summary>
        [Fact]
        public void APidaAlarmChosenForANegativeDataRegisterRangeResetsToItsMaximum()
        {
            UseFC6A();
            List<OperandStruct> operands = new List<OperandStruct>();
            global::CommonInterfaces.IRungElementConfiguration settings = null;
            object value = null;
            Edit(CursorTypes.PIDA, dialog =>
            {
                Field<CheckBox>(dialog, "chkDataRegisterInput").Checked = true;
                Field<NumericUpDown>(dialog, "diMinimum").Value = -100;
                Field<NumericUpDown>(dialog, "diMaximum").Value = -50;
                DevComponents.DotNetBar.SuperGrid.GridPanel alarms = Field<DevComponents.DotNetBar.SuperGrid.GridPanel>(dialog, "alarmTableGrid");
                // This is the combo box editing the alarm type of the third row (alarm 3), column
                // 1.
                ComboBox alarmType = (ComboBox)alarms.Rows[2].Cells[1].EditControl;
                // Process High Alarm
                alarmType.SelectedIndex = 5;
                // The handler is invoked directly with the combo box as sender, as a change in the
                // grid would.
                dialog.GetType().GetMethod("grdAlarmSettingsComboBox_SelectedIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { alarmType, EventArgs.Empty });
                // Column 2 of the same row holds the alarm's value.
                value = alarms.Rows[2].Cells[2].Value;
            }, ref operands, ref settings);

            // Convert.ToDecimal accepts whatever numeric type the cell holds.
            Assert.Equal(-50m, Convert.ToDecimal(value));
        }
}
}
