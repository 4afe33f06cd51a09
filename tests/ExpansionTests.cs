/*
 * Exercises the expansion module settings of two controller families, once through the module
 * info's own methods and twice through the FC6A expansion dialog, driven by its named controls.
 * The first test works on an ExpansionModulesInfo under the FC5A PLC type. The other two set the
 * global program and PLC type, build a Ladder for the FC6A and click through the dialog, then read
 * back what the dialog stored. GlobalFunctions holds the PLC and program type as shared static
 * state, so each test sets them before building anything that reads them. The sampling-time test
 * reaches a nested modal dialog by polling the open forms from a timer.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    public class ExpansionTests
    {
        [Fact]
        public void TemperatureControlModuleOccupiesRegistersUntilItsSlotTakesAnotherModule()
        {
            // The global PLC type is set before the module info is built, so a type left by an
            // earlier test does not carry over.
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_D32;
            ExpansionModulesInfo modules = new ExpansionModulesInfo();
            // Seven slots are declared before slot 2 is given a module; with no module set yet, no
            // temperature control module is in use.
            modules.QuantityOfModules = 7;
            Assert.False(modules.IsTemperatureControlModuleUsed());

            modules.SetModuleType(2, MicroSmartExpansionModuleType.FC5A_F2MR2);

            Assert.True(modules.IsTemperatureControlModuleUsed());
            // The temperature module's register counts are reported for its own slot, while slot
            // 1, which has no module, occupies none.
            Assert.Equal(TemperatureModuleBlocks.NumOfOccupiedDR, modules.GetQuantityOfDataRegisters(2));
            Assert.Equal(TemperatureModuleBlocks.NumOfOccupiedIR, modules.GetQuantityOfInternalRelays(2));
            Assert.Equal(0, modules.GetQuantityOfDataRegisters(1));

            // Another module in the slot drops the temperature settings and their registers.
            modules.SetModuleType(2, MicroSmartExpansionModuleType.OTHER_MODULES);

            Assert.False(modules.IsTemperatureControlModuleUsed());
            Assert.Equal(0, modules.GetQuantityOfDataRegisters(2));
        }

        [Fact]
        public void ModulesChosenForTheFC6ASlotsAreKeptInSlotOrderInTheSettingsAndTheProjectsModuleList()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            using (FC6AExpansionModulesDialog dialog = new FC6AExpansionModulesDialog(ladder, new TagProvider()))
            {
                // The dialog is shown so that a combo box choice enables or disables that slot's
                // Configure button.
                dialog.Show();
                ((ComboBox)dialog.Controls["cmbSlot1"]).SelectedItem = "FC6A-N16B4";
                ((ComboBox)dialog.Controls["cmbSlot3"]).SelectedItem = "FC6A-J4A4";
                // Only an analog module has settings of its own.
                Assert.False(dialog.Controls["btnConfigure1"].Enabled);
                Assert.True(dialog.Controls["btnConfigure3"].Enabled);

                ((Button)dialog.Controls["btnOK"]).PerformClick();
            }

            // OK wrote the choices into the PLC's function area settings: slot 1's module lands in
            // the first entry and slot 3's in the second, so the empty slot leaves no gap, and
            // with only two modules chosen the third entry is expected to read 0xFF.
            FAS_FC6A fas = (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();
            Assert.Equal((byte)FC6AExpansionModuleType.DIGITAL_16INPUT, fas.GetExpansionModuleDataFromFAS(1)[0]);
            Assert.Equal((byte)FC6AExpansionModuleType.ANALOG_FC6AJ4Ax, fas.GetExpansionModuleDataFromFAS(2)[0]);
            Assert.Equal(0xFF, fas.GetExpansionModuleDataFromFAS(3)[0]);
            // The project's first module list, filtered to expansion modules, must hold the same
            // two names in slot order.
            Assert.Equal(new[] { "FC6A-N16B4", "FC6A-J4A4" }, ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0]
                .FindAll(FC6AExpansionModulesInfo.IsExpansionModule).Select(module => module.FC6AExpansionModuleType));
        }

        [Fact]
        public void AThermocoupleChosenOnAJ8CU1ChannelOffersOnlyItsOwnSamplingTime()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            // Filled by the timer callback; if the analog dialog never opened it stays null, and
            // the final Select then throws.
            object[] sampling = null;
            using (FC6AExpansionModulesDialog dialog = new FC6AExpansionModulesDialog(ladder, tagProvider))
            {
                dialog.Show();
                ((ComboBox)dialog.Controls["cmbSlot1"]).SelectedItem = "FC6A-J8CU1";
                // The Configure click below waits while the analog dialog is open, so a timer
                // ticking every 300 ms on the UI message loop finds that dialog and drives it.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    FC6AAnalogModuleConfigurationDialog analog = Application.OpenForms.OfType<FC6AAnalogModuleConfigurationDialog>().FirstOrDefault();
                    // Until the dialog is open the tick does nothing, and the timer stops on first
                    // finding it, so the edit runs only once.
                    if (analog == null) return;
                    timer.Stop();
                    // The user picks Type K, the first signal type, for the first channel.
                    SuperGridControl grid = (SuperGridControl)analog.Controls.Find("dgvConfigureParameterAnalogCartridges", true)[0];
                    GridCell signalType = ((GridRow)grid.PrimaryGrid.Rows[0]).Cells[3];
                    // SuperGrid's cell edit is started and ended through its non-public methods,
                    // so the signal type cell has an EditControl and the chosen index is committed
                    // to the row.
                    typeof(SuperGridControl).GetMethod("StartCellEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { signalType });
                    ((ComboBox)signalType.EditControl).SelectedIndex = 0;
                    typeof(SuperGridControl).GetMethod("EndCellEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, null);
                    GridCell samplingTime = ((GridRow)grid.PrimaryGrid.Rows[0]).Cells[2];
                    // The sampling cell's shown value comes first, followed by every option in its
                    // editor's combo box.
                    sampling = new[] { samplingTime.Value }.Concat(((ComboBox)samplingTime.EditControl).Items.Cast<object>()).ToArray();
                    // Closing the dialog lets the Configure click return.
                    analog.Close();
                };
                timer.Start();
                ((Button)dialog.Controls["btnConfigure1"]).PerformClick();
                timer.Dispose();
            }

            // Shown and only choice: the one that is stored as this signal type's sampling time.
            Assert.Equal(new[] { "104ms", "104ms" }, sampling.Select(Convert.ToString));
        }
    }
}
