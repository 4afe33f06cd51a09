/*
 * Builds a fresh project for a given controller and opens its function area settings hosts as
 * live, unattended WinForms dialogs. The tests set radio buttons or values through the
 * IFASBaseTabs view or the controls themselves, then press OK or Cancel with PerformClick. Each
 * keep/clear test checks two things: that OK wrote the choice into the project's settings object,
 * and that a second dialog opened on those settings shows the choice again. The first dialog must
 * therefore be closed and disposed before the second is built. The connection test instead reads
 * its result from the dialog itself, before the dialog is disposed.
 */
using System;
using System.Collections;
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
    /// The function area settings hosts of the FC5A slim (C10/C16) and FC4A controllers, opened
    /// through dialogManager on the settings of a project of that controller; their keep/clear
    /// page is driven by FASBaseTabsCode.
    /// </summary>
    public class Dlgfc5aTests
    {
        /// <summary>
        /// Sets the application path, program type and PLC type before the Ladder is built, because
        /// these are static globals shared by every test in the process. The tag provider gets one
        /// symbol table, so dialogs that look up tags have something to query.
        /// </summary>
        private static Ladder NewProject(EnumPLCTypes plcType, out TagProvider tagProvider)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = plcType;
            Ladder ladder = new Ladder();
            ladder.SetPlc(plcType);
            tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            return ladder;
        }

        /// <summary>
        /// Looks the button up by name through all nested containers and clicks the first match. An
        /// unknown name throws on indexing the empty result array.
        /// </summary>
        private static void Click(Form dialog, string button)
        {
            ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void KeepAllChosenInTheFC5AHostIsInTheProjectsSettingsAfterOKAndShownWhenReopened()
        {
            Ladder ladder = NewProject(EnumPLCTypes.FC5A_C16R2, out TagProvider tagProvider);
            FAS_FC5A_Brick fas = (FAS_FC5A_Brick)ladder.GetPlc().GetFunctionAreaSettings();

            // Opened on the memory backup page, which holds the keep/clear radio buttons that the
            // test sets.
            using (FC5AC10C16Dialog dialog = new FC5AC10C16Dialog(fas, FASTab.MemoryBackup, ladder.GetModbusInfo(), tagProvider))
            {
                // Show rather than ShowDialog, so the test keeps control on its own thread and can
                // set controls and click OK directly.
                dialog.Show();
                IFASBaseTabs view = dialog;
                view.RBtnInternalRelayKeep.Checked = true;
                view.RBtnCounterKeep.Checked = true;
                Click(dialog, "btnDialogOK");
            }
            // Keep all is stored as a range from operand 0 to the last internal relay number that
            // Utility reports for keep/clear. OK also marks the settings as modified.
            Assert.Equal(0, fas.InternalRelayFirstOperand);
            Assert.Equal(new Utility().GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0), fas.InternalRelayLastOperand);
            Assert.True(fas.IsModified);

            // Reopened from the project's settings rather than the local fas reference. This
            // checks that OK wrote into the object the project itself holds.
            using (FC5AC10C16Dialog dialog = new FC5AC10C16Dialog(ladder.GetPlc().GetFunctionAreaSettings(), FASTab.Default, ladder.GetModbusInfo(), tagProvider))
            {
                dialog.Show();
                Assert.True(((IFASBaseTabs)dialog).RBtnInternalRelayKeep.Checked);
                Assert.True(((IFASBaseTabs)dialog).RBtnCounterKeep.Checked);
                Click(dialog, "btnDialogCancel");
            }
        }

        [Fact]
        public void KeepAllShiftRegistersOfAnFC4AReadBackAsKeepNotAsTheClearSentinel()
        {
            Ladder ladder = NewProject(EnumPLCTypes.FC4A_C16R2, out TagProvider tagProvider);
            IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();

            // The host writes 0 .. last shift register for keep all; 0xFF in either bound means clear.
            using (FASFC4ADialog dialog = new FASFC4ADialog(fas, FASTab.MemoryBackup, new System.Collections.Generic.List<ushort>(), tagProvider))
            {
                // A no-op handler is attached to GetFC4AFASEvent. The settings it would pass are
                // ignored, because the test reads fas directly.
                dialog.GetFC4AFASEvent += settings => { };
                dialog.Show();
                IFASBaseTabs view = dialog;
                view.RBtnInternalRelayKeep.Checked = true;
                view.RBtnShiftRegisterKeep.Checked = true;
                view.RBtnCounterKeep.Checked = true;
                view.RBtnDataRegisterKeep.Checked = true;
                Click(dialog, "btnDialogOK");
            }
            // Only the shift register upper bound is compared with the clear marker; its exact
            // last number is left to the host.
            Assert.NotEqual(0xFF, ((FAS_FC4A)fas).ShiftRegisterLastOperand);

            using (FASFC4ADialog dialog = new FASFC4ADialog(fas, FASTab.Default, new System.Collections.Generic.List<ushort>(), tagProvider))
            {
                dialog.Show();
                // Both radio buttons are asserted, so the reopened page must show keep selected
                // and clear not selected.
                Assert.True(((IFASBaseTabs)dialog).RBtnShiftRegisterKeep.Checked);
                Assert.False(((IFASBaseTabs)dialog).RBtnShiftRegisterClear.Checked);
                Click(dialog, "btnDialogCancel");
            }
        }

        [Fact]
        public void MaintenanceServersShareTheirPortSoATimeoutChangedForOneIsKeptOnOK()
        {
            // An FC6A project is used because its ConnectionSettingForHMI array holds the
            // maintenance entries under test.
            Ladder ladder = NewProject(EnumPLCTypes.FC6A_C24XXXE, out TagProvider tagProvider);
            ConnectionSettings[] connections = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).ConnectionSettingForHMI;
            // Precondition: the first two connections share one local port number, which is why a
            // change made for one concerns the other.
            Assert.Equal(connections[0].LocalPortNumber, connections[1].LocalPortNumber);

            // Opened for connection index 0 in maintenance mode with port 2101.
            using (ConnectionSettingsDialog dialog = new ConnectionSettingsDialog(connections, 0, ConnectionSettings.CommunicationMode.Maintenance, 2101, false, true, tagProvider))
            {
                dialog.Show();
                // The timeout control is found by its position among the dialog's top-level
                // controls. If those controls are reordered, this cast reads a different control
                // or fails.
                NumericUpDown timeout = (NumericUpDown)dialog.Controls[5];
                timeout.Value = 30;
                ((Button)dialog.AcceptButton).PerformClick();
                // DialogResult and CurrentConnectionSettings are read inside the using block,
                // before disposal. This checks that OK accepted the timeout of 30 and kept
                // maintenance mode.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(30, dialog.CurrentConnectionSettings.Timeout);
                Assert.Equal(ConnectionSettings.CommunicationMode.Maintenance, dialog.CurrentConnectionSettings.GetCommunicationMode());
            }
        }
    }
}
