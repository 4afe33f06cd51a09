/*
 * Drives PLC selection and the function area settings through the real main window and the dialog
 * manager. Run executes an action on an STA thread while a 300 ms timer hands the newest modal
 * form to an answer callback that plays the user's part. The callback gets the same form on every
 * tick until it closes it. The tests then check the static PLC type, the ladder's PLC and device
 * ranges, and the watchdog timer setting stored in the function area settings.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FBCommonInterfaces;
using WindLDR;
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
    /// Configuration > PLC Selection (the PLC list through dialogManager) and the function area
    /// settings opened for the project's type.
    /// </summary>
    public class PlcselTests
    {
        /// <summary>
        /// Runs action on an STA thread; each time a new window is open, answer gets it (the
        /// message boxes included) and closes it as the user would.
        /// </summary>
        internal static void Run(Action action, Action<Form> answer)
        {
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Application.ThreadException += (s, e) => error = e.Exception;
                // The action and the callback run on this one thread, so captured variables such
                // as choice are shared without locking; ticks arrive only while a modal form pumps
                // messages.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // Only modal forms are answered, and the newest comes last, so a form opened
                    // over a dialog is answered before the dialog.
                    Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (open != null) answer(open);
                };
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Stop();
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            // A failed action, or an assert inside the callback that surfaces through
            // ThreadException, fails the test here on the test thread.
            Assert.True(error == null, error?.ToString());
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void StartFC6AProgram()
        {
            // The application path, program type and PLC type are static, so each test sets them
            // itself and does not depend on the order the tests run in.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        [Fact]
        public void TheTypeChosenInThePLCListIsTheProjectsWithItsDeviceRangesAndCancelKeepsTheType()
        {
            StartFC6AProgram();
            string choice = null;
            Ladder ladder = null;
            Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    form.ExecuteCommand(MenuButtonOptions.ConfigurePLCSelection);
                    // The first opening was cancelled because choice was still null, so the type
                    // is unchanged.
                    Assert.Equal(EnumPLCTypes.FC6A_C24XXXE, GlobalFunctions.PLCType);
                    choice = "FC5A-D16RX1";
                    // On this second opening the callback selects choice in the list and presses
                    // OK.
                    form.ExecuteCommand(MenuButtonOptions.ConfigurePLCSelection);
                    // Read inside the using block, before the form is disposed.
                    ladder = Field<Ladder>(form, "ladder");
                }
            }, open =>
            {
                ListBox list = open.Controls.Find("plcList", true).OfType<ListBox>().FirstOrDefault();
                if (list == null)
                {
                    // Any modal form without the PLC list is answered Yes, and the type change
                    // then goes through.
                    open.DialogResult = DialogResult.Yes;
                }
                else if (choice == null)
                {
                    open.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    list.SelectedItem = choice;
                    open.DialogResult = DialogResult.OK;
                }
            });

            // The chosen list item ends up as FC5A_D16R both in the static type and in the
            // ladder's PLC, which now carries FC5A function area settings.
            Assert.Equal(EnumPLCTypes.FC5A_D16R, GlobalFunctions.PLCType);
            Assert.Equal(EnumPLCTypes.FC5A_D16R, ladder.GetPlc().GetPLCType());
            Assert.IsType<FAS_FC5A_Book>(ladder.GetPlc().GetFunctionAreaSettings());
            // M2600 is an FC6A device, beyond the FC5A's M2557.
            Assert.True(TagValidator.Instance.OperandRangeCheck("M2500", EnumDataTypes.Bit, 1));
            Assert.False(TagValidator.Instance.OperandRangeCheck("M2600", EnumDataTypes.Bit, 1));
        }

        [Fact]
        public void TheFT2ATouchSettingsOpenInTheirHostAndOKKeepsAPagesSetting()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT2A_TOUCH;
            // The ladder owns fas, and the test keeps this reference to read what the dialog
            // stored in it after OK.
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FT2A_TOUCH);
            FAS_FT2A_Touch fas = (FAS_FT2A_Touch)ladder.GetPlc().GetFunctionAreaSettings();
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            IRemoteHostList remoteHosts = new RemoteHostList();

            // The callback asserts the dialog type; a mismatch throws on the STA thread during a
            // tick and fails the test through Run.
            Run(() => new dialogManager().ShowFASDialog(fas, FASTab.Default, GlobalFunctions.CurrentPLC, new Hashtable(), ref remoteHosts, false, tagProvider, ladder), open =>
            {
                Assert.IsType<FT2ATouchDialog>(open);
                ((ComboBox)open.Controls.Find("cmbWatchdogTimerPreset", true)[0]).SelectedIndex = 3;
                ((Button)open.Controls.Find("btnDialogOK", true)[0]).PerformClick();
            });

            // The preset's index twice.
            Assert.Equal(6, fas.WatchdogTimerSetting);
            // Pressing OK also flags the settings as modified.
            Assert.True(fas.IsModified);
        }

        [Fact]
        public void FunctionAreaSettingsOfAnFBDProjectEditTheSettingsOfItsCircuit()
        {
            StartFC6AProgram();
            ICircuitDiagram circuit = null;
            Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
                    form.ExecuteCommand(MenuButtonOptions.ConfigureFAS);
                    // Captured before FileNew so that the assertion reads the FBD project's
                    // circuit and not the new project's.
                    circuit = Field<FBDScreenManager.FunctionalBlockDiagram>(form, "fbdEditor").ScreenManager.GetMainCircuitDaigram();
                    form.ExecuteCommand(MenuButtonOptions.FileNew);
                }
            }, open =>
            {
                if (!(open is FT1ADialog dialog))
                {
                    // The modified project is not saved before the new one.
                    open.DialogResult = DialogResult.No;
                    return;
                }
                // Same preset index 3 as in the FT2A touch test, stored as 6.
                dialog.CmbWatchdogTimerPreset.SelectedIndex = 3;
                ((Button)open.Controls.Find("btnDialogOK", true)[0]).PerformClick();
            });

            // The settings the FBD project saves.
            Assert.Equal(6, ((FAS)circuit.GetPlc().GetFunctionAreaSettings()).WatchdogTimerSetting);
        }
    }
}
