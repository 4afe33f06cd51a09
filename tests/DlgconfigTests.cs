/*
 * Tests the FC6A function area settings dialog on the settings of a freshly created project.
 * NewFC6AProjectSettings sets the globals and builds a ladder whose controller holds the settings,
 * OpenDialog shows the dialog non-modally on its special input page, and Click presses a button
 * found by name anywhere in the dialog. Tests change controls through the IFASBaseTabsForFC6A view
 * or by control name, press OK or Cancel, and then read the settings object they passed in. The
 * round-trip test copies the settings' bytes into a second new project and opens the dialog again
 * on that.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The FC6A configuration (function area settings) dialog, opened on the settings of a new FC6A
    /// project; its special input page is driven by FASBaseTabsCodeForFC6A.
    /// </summary>
    public class DlgconfigTests
    {
        /// <summary>
        /// The cast expects the controller set here to return FAS_FC6A settings.
        /// </summary>
        private static FAS_FC6A NewFC6AProjectSettings(out Ladder ladder)
        {
            // The application path is set to the test's base directory before the ladder and its
            // settings are created.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            return (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();
        }

        private static FC6ADialog OpenDialog(FAS_FC6A fas, Ladder ladder)
        {
            IRemoteHostList remoteHosts = new RemoteHostList();
            // The project's tag provider holds its global tag table (-1).
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            FC6ADialog dialog = new FC6ADialog(fas, FASTab.SpecialInputConfiguration, new Hashtable(), ref remoteHosts, tagProvider, ladder, false);
            // Shown non-modally, so the test can set controls and press buttons on this thread
            // while the caller's using block disposes the dialog.
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Find searches child controls recursively; [0] throws when no control has the name, and
        /// the cast throws when it is not a Button.
        /// </summary>
        private static void Click(Form dialog, string buttonName)
        {
            ((Button)dialog.Controls.Find(buttonName, true)[0]).PerformClick();
        }

        [Fact]
        public void SettingsChangedOnTheSpecialInputPageAreInTheProjectsSettingsAfterOK()
        {
            FAS_FC6A fas = NewFC6AProjectSettings(out Ladder ladder);
            using (FC6ADialog dialog = OpenDialog(fas, ladder))
            {
                IFASBaseTabsForFC6A view = dialog;
                // The view's combo box index is set directly from the enum value.
                view.CmbGroup1.SelectedIndex = (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement;
                view.ChkUserTimerInterrupt.Checked = true;
                // The logic class enables the interval only while the interrupt is used.
                Assert.True(view.NudTimerInterval.Enabled);
                view.NudTimerInterval.Value = 50;

                Click(dialog, "btnDialogOK");
            }

            // OK must write into the settings object the controller already holds rather than
            // install a new one.
            Assert.Same(fas, ladder.GetPlc().GetFunctionAreaSettings());
            // Choosing frequency measurement for group 1 is expected to store 6.
            Assert.Equal(6, fas.SpecialInputGroup1);
            // The first two bytes of the interval array, read as a 16-bit value by BitConverter,
            // must hold the 50 set above.
            Assert.Equal(50, BitConverter.ToInt16(fas.TimerInterruptIntervals, 0));
        }

        [Fact]
        public void StopResetRunStopFilterAndSpecialInputChoicesComeBackWhenTheSettingsAreReadAgain()
        {
            FAS_FC6A fas = NewFC6AProjectSettings(out Ladder ladder);
            using (FC6ADialog dialog = OpenDialog(fas, ladder))
            {
                IFASBaseTabsForFC6A view = dialog;
                view.CmbGroup1.SelectedIndex = (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement;
                DataGridViewComboBoxCell filter = (DataGridViewComboBoxCell)view.InputFilters.Rows[0].Cells[1];
                // Row 0's filter cell is set to its sixth item; the same item is expected back
                // after reopening.
                filter.Value = filter.Items[5];
                ((CheckBox)dialog.Controls.Find("rbtnStop", true)[0]).Checked = true;
                ((CheckBox)dialog.Controls.Find("chkBoxUseStopInput", true)[0]).Checked = true;
                // The stop input is typed in short form as I5.
                dialog.Controls.Find("txtStopInput", true)[0].Text = "I5";
                ((CheckBox)dialog.Controls.Find("chkBoxUseResetInput", true)[0]).Checked = true;
                dialog.Controls.Find("txtResetInput", true)[0].Text = "I6";

                Click(dialog, "btnDialogOK");
            }

            // A project opened again reads its settings from their bytes.
            FAS_FC6A opened = NewFC6AProjectSettings(out Ladder openedLadder);
            // The bytes are cloned so the second project does not share the first project's array.
            opened.SetFunctionAreaByteArray((byte[])fas.GetFunctionAreaByteArray().Clone());
            using (FC6ADialog dialog = OpenDialog(opened, openedLadder))
            {
                Assert.True(((CheckBox)dialog.Controls.Find("chkBoxUseStopInput", true)[0]).Checked);
                // The reset input typed as I6 is shown again in four-digit form, I0006.
                Assert.Equal("I0006", dialog.Controls.Find("txtResetInput", true)[0].Text);
                IFASBaseTabsForFC6A view = dialog;
                Assert.Equal((int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement, view.CmbGroup1.SelectedIndex);
                DataGridViewComboBoxCell filter = (DataGridViewComboBoxCell)view.InputFilters.Rows[0].Cells[1];
                Assert.Equal(filter.Items[5], filter.Value);
                Assert.True(((CheckBox)dialog.Controls.Find("rbtnStop", true)[0]).Checked);
            }
            // The stop input typed as I5 is stored as the number 5.
            Assert.Equal(5, opened.StopInput);
        }

        [Fact]
        public void CancelLeavesTheProjectsSettingsAsTheyWere()
        {
            FAS_FC6A fas = NewFC6AProjectSettings(out Ladder ladder);
            // Group 1's value is kept before the dialog opens so Cancel can be checked against it.
            byte group1 = fas.SpecialInputGroup1;
            using (FC6ADialog dialog = OpenDialog(fas, ladder))
            {
                IFASBaseTabsForFC6A view = dialog;
                view.CmbGroup1.SelectedIndex = (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement;
                view.ChkUserTimerInterrupt.Checked = true;

                Click(dialog, "btnDialogCancel");
            }

            Assert.Equal(group1, fas.SpecialInputGroup1);
            // The interval must still read 0, though the timer interrupt was checked before
            // Cancel.
            Assert.Equal(0, BitConverter.ToInt16(fas.TimerInterruptIntervals, 0));
        }
    }
}
