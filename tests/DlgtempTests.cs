/*
 * Opens the temperature control module dialog on its own STA thread for a set of module blocks,
 * lets a test change a control, and presses OK from a WinForms timer. The blocks object is edited
 * in place, while the module type and terminal kind come back by ref. The timer acts at most
 * twice. The first tick that finds the dialog runs the edit and clicks OK. A later tick that still
 * finds the dialog open means OK did not close it, so that tick records an error with the message
 * box text. The tests then read individual words of the blocks to check what was stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The temperature control module dialog: a setting changed in it lands in the module's
    /// blocks when it is closed with OK, with the module type and terminal kind it was opened with.
    /// </summary>
    public class DlgtempTests
    {
        /// <summary>
        /// Opens the dialog for the blocks, lets edit change its controls once it shows, presses
        /// OK and returns whether the dialog reported OK.
        /// </summary>
        private static bool OpenAndConfirm(EnumPLCTypes plcType, ITemperatureModuleBlocks blocks, ref MicroSmartExpansionModuleType type,
            ref FC6AExpansionModuleTerminalType terminal, Action<Form> edit)
        {
            // The process-wide globals are set for the controller under test before the dialog is
            // created.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = plcType;
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            // Ref parameters cannot be used inside the lambda, so they are copied into locals here
            // and copied back after Join.
            MicroSmartExpansionModuleType moduleType = type;
            FC6AExpansionModuleTerminalType terminalType = terminal;
            bool ok = false;
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Application.ThreadException += (s, e) => error = e.Exception;
                Timer timer = new Timer { Interval = 300 };
                bool confirmed = false;
                timer.Tick += (s, e) =>
                {
                    // The dialog is found by its type, so a message box or other form is never
                    // mistaken for it.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is TemperatureModuleDialog);
                    if (dialog == null) return;
                    // A message box after OK means the dialog refused the settings.
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is TemperatureModuleDialog));
                    // Reaching here with confirmed already set means the dialog is still open
                    // after OK was pressed.
                    if (confirmed)
                    {
                        timer.Stop();
                        // The refusal is recorded with the message box's title, or an empty text
                        // when no box is open. Both forms are then closed so that OpenDialog
                        // returns.
                        error = new InvalidOperationException("OK refused: " + (message == null ? string.Empty : message.Text));
                        message?.Close();
                        dialog.Close();
                        return;
                    }
                    // Set before the edit, so that a later tick treats the dialog as already
                    // confirmed and handles a refusal only once.
                    confirmed = true;
                    try
                    {
                        edit(dialog);
                        ((IButtonControl)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
                    }
                    catch (Exception ex)
                    {
                        // An exception from the edit or the click stops the timer and closes the
                        // dialog, so the thread ends and the error fails the test.
                        timer.Stop();
                        error = ex;
                        dialog.Close();
                    }
                };
                timer.Start();
                try
                {
                    using (TemperatureModuleDialog dialog = new TemperatureModuleDialog(provider))
                    {
                        // OpenDialog runs modally until the timer's click or close. Its return
                        // value is what the tests assert as ok.
                        ok = dialog.OpenDialog(blocks, ref moduleType, 0, 1, string.Empty, ref terminalType);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Null means neither the edit, nor the OK check, nor the dialog itself raised an
            // error.
            Assert.Null(error);
            type = moduleType;
            terminal = terminalType;
            return ok;
        }

        /// <summary>
        /// Searches nested containers and takes the first control with the name. The cast throws if
        /// that control is of another type.
        /// </summary>
        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void InputTypeChosenInTheDialogIsStoredInTheModuleBlocksWithItsModuleAndTerminal()
        {
            TemperatureModuleBlocks blocks = new TemperatureModuleBlocks(MicroSmartExpansionModuleType.FC6A_F2Mx);
            MicroSmartExpansionModuleType type = MicroSmartExpansionModuleType.FC6A_F2Mx;
            FC6AExpansionModuleTerminalType terminal = FC6AExpansionModuleTerminalType.PushIn;

            // Only CH0's input type is changed; every other value is confirmed exactly as loaded.
            bool ok = OpenAndConfirm(EnumPLCTypes.FC6A_C24XXXE, blocks, ref type, ref terminal,
                dialog => Find<ComboBox>(dialog, "cmbInputTypeCH0").SelectedIndex = 2);

            Assert.True(ok);
            // CH0's input type (index 2, J thermocouple, in Celsius) is word 5 of block 4.
            Assert.Equal(2, blocks.Block4[5]);
            Assert.Equal(MicroSmartExpansionModuleType.FC6A_F2Mx, type);
            Assert.Equal(FC6AExpansionModuleTerminalType.PushIn, terminal);
        }

        [Fact]
        public void HeaterDisconnectionIsKeptOnlyForModulesWithHeaterAlarm()
        {
            TemperatureModuleBlocks heaterModule = new TemperatureModuleBlocks(MicroSmartExpansionModuleType.ICL_13A_RR_MM_W);
            // 55 is written into this word before the dialog opens, so the test can see whether OK
            // keeps it.
            heaterModule.Block2[19] = 55;
            MicroSmartExpansionModuleType type = MicroSmartExpansionModuleType.ICL_13A_RR_MM_W;
            FC6AExpansionModuleTerminalType terminal = FC6AExpansionModuleTerminalType.NONE;
            // The empty edit just confirms what the dialog loaded. For this module, the word must
            // survive unchanged.
            Assert.True(OpenAndConfirm(EnumPLCTypes.FC5A_D32, heaterModule, ref type, ref terminal, dialog => { }));
            Assert.Equal(55, heaterModule.Block2[19]);
            Assert.Equal(MicroSmartExpansionModuleType.ICL_13A_RR_MM_W, type);

            TemperatureModuleBlocks plainModule = new TemperatureModuleBlocks(MicroSmartExpansionModuleType.FC5A_F2MR2);
            plainModule.Block2[19] = 55;
            type = MicroSmartExpansionModuleType.FC5A_F2MR2;
            // terminal still holds NONE from the first call and is passed again for the second
            // module.
            Assert.True(OpenAndConfirm(EnumPLCTypes.FC5A_D32, plainModule, ref type, ref terminal, dialog => { }));
            // A module without heater alarm shows no heater disconnection value and stores none.
            Assert.Equal(0, plainModule.Block2[19]);
        }

        [Fact]
        public void StoredWordWithItsTopBitSetIsSavedWithExternalPVOff()
        {
            TemperatureModuleBlocks blocks = new TemperatureModuleBlocks(MicroSmartExpansionModuleType.FC6A_F2Mx);
            // Bit 15 set, bit 9 (manual operation Continue) set, bit 8 (external PV) clear.
            blocks.Block1[2] = unchecked((short)0x8200);
            MicroSmartExpansionModuleType type = MicroSmartExpansionModuleType.FC6A_F2Mx;
            FC6AExpansionModuleTerminalType terminal = FC6AExpansionModuleTerminalType.PushIn;

            // Nothing is edited, so the word must come back exactly as stored, including its top
            // bit.
            Assert.True(OpenAndConfirm(EnumPLCTypes.FC6A_C24XXXE, blocks, ref type, ref terminal, dialog => { }));

            // The whole word is compared, so the set bits and the cleared external PV bit must all
            // be preserved.
            Assert.Equal(unchecked((short)0x8200), blocks.Block1[2]);
        }
    }
}
