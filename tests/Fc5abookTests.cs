/*
 * Drives the function area settings dialog of a book-type controller project through its real
 * controls. NewProject sets the static application path, program type and controller type, builds
 * the Ladder for that type and gives the tag provider an empty symbol table. OpenDialog hands the
 * dialog the project's settings object, its Modbus info and a new remote host list, then shows it
 * on the requested tab. Each test changes controls found by name, presses OK or Cancel with
 * PerformClick and then reads the same FAS_FC5A_Book instance the dialog was given.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The function area settings host of the FC5A book models (RestFC5ADialog), opened on the
    /// settings of an FC5A-D16RX1 project; OK writes its pages into the project's FAS_FC5A_Book.
    /// </summary>
    public class Fc5abookTests
    {
        /// <summary>
        /// The globals are static and shared by every test in the process, so each project sets
        /// them again before building its Ladder.
        /// </summary>
        private static Ladder NewProject(out TagProvider tagProvider)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_D16R;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC5A_D16R);
            tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            return ladder;
        }

        private static RestFC5ADialog OpenDialog(Ladder ladder, TagProvider tagProvider, FASTab tab)
        {
            IRemoteHostList remoteHosts = new RemoteHostList();
            RestFC5ADialog dialog = new RestFC5ADialog(ladder.GetPlc().GetFunctionAreaSettings(), tab, ladder.GetModbusInfo(), ref remoteHosts, false, tagProvider, ladder);
            // The event gets a handler that does nothing; the tests read the result from the
            // project's settings object instead.
            dialog.GetFC5ABookFASEvent += settings => { };
            dialog.Show();
            return dialog;
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            // Searches nested controls too and takes the first match; a name that is not found
            // makes the [0] access throw IndexOutOfRangeException.
            return (T)dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void InputFilterChangedInTheFC5ABookHostIsInTheProjectsSettingsAfterOKAndShownWhenReopened()
        {
            Ladder ladder = NewProject(out TagProvider tagProvider);
            FAS_FC5A_Book fas = (FAS_FC5A_Book)ladder.GetPlc().GetFunctionAreaSettings();
            int last;
            using (RestFC5ADialog dialog = OpenDialog(ladder, tagProvider, FASTab.Inputs))
            {
                ComboBox filter = Find<ComboBox>(dialog, "cmbInputFilterGroup1");
                // The last entry is chosen so the stored code follows from the item count: with 8
                // items, last is 7 and the settings must then hold 9.
                last = filter.Items.Count - 1;
                filter.SelectedIndex = last;
                Find<Button>(dialog, "btnDialogOK").PerformClick();
            }
            // Index 0 is no filter (0); the others store their index plus 2.
            Assert.Equal(last + 2, fas.InputFilterGroup1);
            Assert.True(fas.IsModified);

            // Reopened on the default tab, the combo box must show index last again, so the stored
            // code has to map back to the same entry.
            using (RestFC5ADialog dialog = OpenDialog(ladder, tagProvider, FASTab.Default))
            {
                Assert.Equal(last, Find<ComboBox>(dialog, "cmbInputFilterGroup1").SelectedIndex);
                Find<Button>(dialog, "btnDialogCancel").PerformClick();
            }
        }

        [Fact]
        public void PasswordsThatDifferKeepTheDialogOpenAndTheSettingsUnchanged()
        {
            Ladder ladder = NewProject(out TagProvider tagProvider);
            FAS_FC5A_Book fas = (FAS_FC5A_Book)ladder.GetPlc().GetFunctionAreaSettings();
            // The code held before the dialog opens is the baseline for the final check.
            byte filterCode = fas.InputFilterGroup1;
            // The message box of the check is answered with OK, as a user does.
            Timer answer = new Timer { Interval = 200 };
            // Forms timer ticks run on the message loop, so they can fire inside the modal loop
            // the OK click enters. The settings dialog itself is excluded, so only the other open
            // forms get OK.
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is RestFC5ADialog)).ToList()) open.DialogResult = DialogResult.OK;
            };
            using (RestFC5ADialog dialog = OpenDialog(ladder, tagProvider, FASTab.Protection))
            {
                // The dialog itself implements IFASProtectionTab, so the password controls are
                // reached through that interface instead of by name.
                IFASProtectionTab view = dialog;
                ComboBox filter = Find<ComboBox>(dialog, "cmbInputFilterGroup1");
                filter.SelectedIndex = filter.Items.Count - 1;
                view.CmbProtectWriteProgram.SelectedIndex = 1;
                view.TxtNewPassword.Text = "abc";
                view.TxtConfirmPassword.Text = "abd";
                // The timer runs only around the OK click.
                answer.Start();
                Find<Button>(dialog, "btnDialogOK").PerformClick();
                answer.Stop();
                // New and confirm passwords that differ must stop OK: the dialog stays visible and
                // the password box stays enabled for another try.
                Assert.True(dialog.Visible);
                Assert.True(view.TxtNewPassword.Enabled);
            }
            // The filter change made on another page before the rejected OK must not reach the
            // settings object.
            Assert.Equal(filterCode, fas.InputFilterGroup1);
        }
    }
}
