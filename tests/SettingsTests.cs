/*
 * Exercises settings dialogs directly. Each test sets the static program and controller type,
 * builds a ladder, and shows the dialog or opens it through a button. It drives controls by name,
 * calls private handlers by reflection, and uses WinForms timers to act on nested modal windows
 * while a button click blocks. Results are checked in the dialog's grids or labels, in the
 * ladder's function area settings, or in INI files read through INICollection. Tests that write
 * the shared settings INI file save its bytes first, and in finally restore them and drop the
 * cached INIFile.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Settings the user makes are kept: controller settings saved with the project, defaults of a
    /// new project, analog modules, the ladder font, the remote I/O slave file, the SD card's
    /// autoexec.ini and the comment download sizes.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// A fresh project's stop and reset input values are both expected to be 0xFF.
        /// </summary>
        [Fact]
        public void ANewFC5AProjectHasNoStopOrResetInput()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C16R2;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC5A_C16R2);
            IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();
            // The values come from the settings object the ladder created in SetPlc, with no
            // dialog involved.
            Assert.Equal(0xFF, fas.GetStopInput());
            Assert.Equal(0xFF, fas.GetResetInput());
        }

        /// <summary>The user picks item <paramref name="index"/> of a cell's list.</summary>
        private static void Choose(SuperGridControl grid, GridCell cell, int index)
        {
            // StartCellEdit is non-public, so it is invoked to create the cell's editor as a user
            // click would. EditControl exists only during the edit, and EndCellEdit commits the
            // choice into the cell's value.
            typeof(SuperGridControl).GetMethod("StartCellEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { cell });
            ((ComboBox)cell.EditControl).SelectedIndex = index;
            typeof(SuperGridControl).GetMethod("EndCellEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, null);
        }

        [Fact]
        public void AnAnalogModulesSignalTypeFormatAndRangeAreSetAndKept()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            object[] shown = null;
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            using (FC6AExpansionModulesDialog dialog = new FC6AExpansionModulesDialog(ladder, tagProvider))
            {
                // Show is non-modal, so the calls after it run at once on the test thread.
                dialog.Show();
                ((ComboBox)dialog.Controls["cmbSlot1"]).SelectedItem = "FC6A-J4A4";
                bool chosen = false;
                // The module configuration dialog is modal, so each button click below blocks;
                // this timer acts on the dialog from inside that modal loop.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // The tick does nothing until the configuration dialog exists.
                    FC6AAnalogModuleConfigurationDialog analog = Application.OpenForms.OfType<FC6AAnalogModuleConfigurationDialog>().FirstOrDefault();
                    if (analog == null) return;
                    // Find searches nested controls, since the grid is not a direct child of the
                    // form.
                    SuperGridControl grid = (SuperGridControl)analog.Controls.Find("dgvConfigureParameterAnalogCartridges", true)[0];
                    GridRow row = (GridRow)grid.PrimaryGrid.Rows[0];
                    // The chosen flag separates the first opening, which edits and confirms, from
                    // the second, which only reads back.
                    if (!chosen)
                    {
                        // The first channel: -10 to +10V DC, optional range 100 to 500.
                        chosen = true;
                        // Cell 3 holds the signal type and cell 4 the data format, matching the
                        // values asserted at the end.
                        Choose(grid, row.Cells[3], 1);
                        Choose(grid, row.Cells[4], 1);
                        // The min and max range cells (8 and 9) must be editable once the optional
                        // range format is chosen.
                        Assert.False(row.Cells[8].ReadOnly || row.Cells[9].ReadOnly);
                        row.Cells[8].Value = 100;
                        row.Cells[9].Value = 500;
                        ((Button)analog.Controls.Find("btnOK", true)[0]).PerformClick();
                        return;
                    }
                    // The second opening reads back what the first one stored, then closes without
                    // OK.
                    timer.Stop();
                    shown = new[] { row.Cells[3].Value, row.Cells[4].Value, row.Cells[8].Value, row.Cells[9].Value };
                    analog.Close();
                };
                timer.Start();
                ((Button)dialog.Controls["btnConfigure1"]).PerformClick();
                ((Button)dialog.Controls["btnConfigure1"]).PerformClick();
                timer.Dispose();
            }

            // Convert.ToString makes number and string cell values compare as text, so 100 and
            // "100" match.
            Assert.Equal(new[] { "-10 to +10V DC", "Optional range", "100", "500" }, shown.Select(Convert.ToString));
        }

        [Fact]
        public void AnAnalogModulesDeviceAllocationListsItsDataRegistersAndWriteRelays()
        {
            string[] listed = null;
            bool clicked = false;
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            using (FC6AExpansionModulesDialog dialog = new FC6AExpansionModulesDialog(ladder, tagProvider))
            {
                Timer timer = new Timer { Interval = 300 };
                dialog.Show();
                ((ComboBox)dialog.Controls["cmbSlot1"]).SelectedItem = "FC6A-K2A1";
                timer.Tick += (s, e) =>
                {
                    FC6AAnalogModuleConfigurationDialog analog = Application.OpenForms.OfType<FC6AAnalogModuleConfigurationDialog>().FirstOrDefault();
                    Form allocation = Application.OpenForms.OfType<global::DialogManager.DataRegisterAllocation>().FirstOrDefault();
                    // The allocation list is checked first, because the configuration dialog stays
                    // open beneath it while the list is up.
                    if (allocation != null)
                    {
                        // The first column of the list's first grid holds the device names.
                        listed = AllControls(allocation).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
                        allocation.Close();
                    }
                    else if (analog != null && clicked)
                    {
                        timer.Stop();
                        analog.Close();
                    }
                    else if (analog != null)
                    {
                        // D0000 with its parameter registers, and M0 as the relay for writing parameters.
                        clicked = true;
                        ((DevComponents.DotNetBar.Controls.CheckBoxX)analog.Controls.Find("chkInvertWithQuery", true)[0]).Checked = true;
                        analog.Controls.Find("txtRelayForWriteParameter", true)[0].Text = "M0";
                        // Clicked after this tick returns, so the timer still ticks while the list is open.
                        analog.BeginInvoke(new Action(((Button)analog.Controls.Find("btnDeviceAllocation", true)[0]).PerformClick));
                    }
                };
                timer.Start();
                ((Button)dialog.Controls["btnConfigure1"]).PerformClick();
                // Disposed only after the modal configuration dialog has closed and the click has
                // returned.
                timer.Dispose();
            }

            Assert.Contains("D0000", listed);
            // Relay M0 for writing parameters must be listed as M0000, M0001 and M0002.
            Assert.Equal(new[] { "M0000", "M0001", "M0002" }, listed.Where(d => d.StartsWith("M")));
        }

        /// <summary>Clicks the button of an open box or file dialog whose text starts with one of <paramref name="texts"/>.</summary>
        private static bool ClickButton(Form form, params string[] texts)
        {
            // The ampersand is removed because it marks access keys in button text; the prefix
            // match ignores case, so "Open" also matches "&Open".
            Button button = AllControls(form).OfType<Button>().FirstOrDefault(b => texts.Any(t => b.Text.Replace("&", string.Empty).StartsWith(t, StringComparison.OrdinalIgnoreCase)));
            button?.PerformClick();
            // The return value tells the caller whether a matching button existed and was clicked.
            return button != null;
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            // Walks the control tree depth first, yielding each control before its children.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child)) yield return grandChild;
            }
        }

        [Fact]
        public void ARemoteIOSlaveFileTheDialogSavedOpensWithItsSettings()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            // The project is an FC6A; the remote I/O slave is an FT1A.
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            string folder = Path.Combine(Path.GetTempPath(), "SettingsTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "slave.frs");
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (RemoteIOSlaveConfiguration dialog = new RemoteIOSlaveConfiguration(Path.Combine(folder, "download.cod")))
            {
                dialog.Show();
                DevComponents.Editors.IntegerInput port = (DevComponents.Editors.IntegerInput)dialog.Controls.Find("localHostPortNo", true)[0];
                // 503 serves as a marker: the port is reset to 0 after saving, so reading 503 back
                // shows that it came from the file.
                port.Value = 503;

                // Save writes the file as it does after its file dialog.
                Ladder saved = new Ladder();
                // SetCurrentLocalPLC fills the ladder and returns a value that the file generation
                // takes as its last argument.
                object type = typeof(RemoteIOSlaveConfiguration).GetMethod("SetCurrentLocalPLC", flags).Invoke(dialog, new object[] { saved });
                typeof(RemoteIOSlaveConfiguration).GetMethod("CodeFileGenerationByRemoteIOSlave", flags).Invoke(dialog, new object[] { file, saved, new SymbolTable(0), type });
                port.Value = 0;

                // Open: Yes to its question, the file named in its file dialog; no error box.
                string[] seen = { null };
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // The newest window other than the configuration dialog: the question box, the
                    // file dialog or an error box.
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != dialog);
                    if (box == null) return;
                    // A file dialog has an editable combo box for the file name; drop-down-list
                    // boxes are skipped.
                    ComboBox name = AllControls(box).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                    if (name != null)
                    {
                        name.Text = file;
                        ClickButton(box, "Open");
                    }
                    else if (!ClickButton(box, "Yes"))
                    {
                        seen[0] = string.Join(" ", AllControls(box).Select(c => c.Text));
                        ClickButton(box, "OK");
                    }
                };
                timer.Start();
                // The open handler is invoked directly and blocks while its question and file
                // dialog are shown.
                typeof(RemoteIOSlaveConfiguration).GetMethod("btnOpen_Click", flags).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                timer.Dispose();
                // No error box may have appeared, and the port must come back as saved.
                Assert.Null(seen[0]);
                Assert.Equal(503, port.Value);
            }
        }

        [Fact]
        public void AnExportedAutoexecIniHoldsOnlyItsOwnSectionsAndItsQuotedFileNameIsReadBack()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            string file = Path.Combine(Path.GetTempPath(), "SettingsTests" + Guid.NewGuid().ToString("N"), "autoexec.ini");
            // The project's file name is set to the INI file's path with the .pjw extension.
            ladder.FileName = Path.ChangeExtension(file, ".pjw");
            // The private export method is fetched once and invoked for both exports with the same
            // path.
            MethodInfo export = typeof(SDMemoryCardConfigurationDialog).GetMethod("makeIniFileAutoexec", BindingFlags.NonPublic | BindingFlags.Instance);
            using (SDMemoryCardConfigurationDialog dialog = new SDMemoryCardConfigurationDialog(ladder, new SymbolTable(-1), tagProvider,
                AppDomain.CurrentDomain.BaseDirectory, SDMemoryCardConfigurationDialog.OperatingMode.MQTT))
            {
                dialog.Show();
                ((RadioButton)dialog.Controls.Find("rdoDownload", true)[0]).Checked = true;
                dialog.Controls.Find("txtDownloadFilename", true)[0].Text = "first";
                export.Invoke(dialog, new object[] { file });

                // The second export into the folder deletes the file and writes it again.
                File.Delete(file);
                ((RadioButton)dialog.Controls.Find("rdoUpload", true)[0]).Checked = true;
                dialog.Controls.Find("txtUploadFilename", true)[0].Text = "second";
                export.Invoke(dialog, new object[] { file });
            }

            // The rewritten file must not carry the first export's download section.
            Assert.DoesNotContain("PROGRAM_DOWNLOAD", File.ReadAllText(file));
            // The import takes the file name only in its quotes.
            Assert.Equal("\"second.zld\"", INICollection.Instance.GetINIFile(file).ReadValue("PROGRAM_UPLOAD", "dst_file", ""));
        }

        [Fact]
        public void CommentDownloadShowsTheSizesOfCommentedTags()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            SymbolTable table = new SymbolTable(-1);
            // Two tags with comments, one on a bit device and one on a word device.
            table.Add("Pump", "main pump", "M0010");
            table.Add("Level", "tank level", "D0020");
            // The project file name gives the source file name "Pump".
            ladder.FileName = Path.Combine(Path.GetTempPath(), "Pump.pjw");
            using (CommentDownloadDialog dialog = new CommentDownloadDialog(ladder, table))
            {
                dialog.Show();
                DataGridView kinds = dialog.Controls.OfType<DataGridView>().First();
                // At least one kind must show a size above zero.
                Assert.Contains(kinds.Rows.Cast<DataGridViewRow>(), row => Convert.ToInt32(row.Cells[2].Value) > 0);
                // Each row shows its own kind's size: the source file name is "Pump" and its 2-byte length.
                Assert.Equal(6, kinds.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[1].Value == "Source File Name").Cells[2].Value);
            }
        }

        /// <summary>
        /// Comment Download opens with the kinds ticked as left, and its total follows a tick at once.
        /// </summary>
        [Fact]
        public void CommentDownloadOpensWithAKindTickedAndItsTotalFollowsATick()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            ladder.FileName = Path.Combine(Path.GetTempPath(), "Pump.pjw");
            // Only the source file name kind is ticked before the dialog opens.
            ladder.SetCommentDownloadSetting((int)WindLDR.DataClasses.CommentSettings.SourceFileName, true);
            using (CommentDownloadDialog dialog = new CommentDownloadDialog(ladder, new SymbolTable(-1)))
            {
                dialog.Show();
                DataGridView kinds = dialog.Controls.OfType<DataGridView>().First();
                Control total = CommandsTests.Field<Control>(dialog, "lblTotal");
                // "Pump" is 4 bytes plus its 2-byte length, which makes 6.
                Assert.Equal("Total: 6 bytes", total.Text);
                // The source file name's box clicked off.
                kinds.CurrentCell = kinds.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[1].Value == "Source File Name").Cells[0];
                // OnCellContentClick is protected, so it is invoked to raise CellContentClick as a
                // click on the tick box cell would.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kinds, new object[] { new DataGridViewCellEventArgs(0, kinds.CurrentCell.RowIndex) });
                // The total drops to 0 as soon as the only ticked kind is cleared.
                Assert.Equal("Total: 0 bytes", total.Text);
            }
        }

        [Fact]
        public void TheFontChosenThroughFontIsTheLadderFontAndIsKeptInTheIniTheStartReads()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            Font before = WindLDROptionsData.LadderPreferences.RungFont;
            // The user's WINDLDR.ini is put back as it was afterwards.
            string iniPath = LadderSerialiser.INIFilePath;
            byte[] iniBefore = File.Exists(iniPath) ? File.ReadAllBytes(iniPath) : null;
            // A family different from the current one is picked, so the check cannot pass on the
            // old font.
            string family = FontFamily.GenericSerif.Name == before.FontFamily.Name ? FontFamily.GenericSansSerif.Name : FontFamily.GenericSerif.Name;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The newest open form is handled once; the timer stops before acting.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form == null) return;
                timer.Stop();
                // A form type nested in CommonDialog is taken as the font dialog's window; any
                // other form is closed.
                if (form.GetType().DeclaringType != typeof(CommonDialog))
                {
                    form.Close();
                    return;
                }
                // The window's private owner field gives the FontDialog, whose Font is set before
                // the accept button is pressed.
                FontDialog fontDialog = (FontDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                fontDialog.Font = new Font(family, 14);
                ((Button)form.AcceptButton).PerformClick();
            };
            try
            {
                timer.Start();
                // ShowLadderFont blocks until the font window is closed by the timer.
                new WindLDR.DialogManager.dialogManager().ShowLadderFont(new Ladder());
                timer.Dispose();
                Assert.Equal(family, WindLDROptionsData.LadderPreferences.RungFont.FontFamily.Name);

                // The next start reads the ladder font from [Font] of WINDLDR.ini.
                INIFile ini = INICollection.Instance.GetINIFile(iniPath);
                Assert.Equal(family, ini.ReadValue("Font", "FaceName", string.Empty));
                // The size chosen, 14, is written as the Height value of the [Font] section.
                Assert.Equal(14, ini.ReadValue("Font", "Height", 0));
            }
            finally
            {
                // The font preference is static, so it is restored for the tests that follow.
                WindLDROptionsData.LadderPreferences.RungFont = before;
                if (iniBefore != null) File.WriteAllBytes(iniPath, iniBefore); else File.Delete(iniPath);
                // The cached INIFile is dropped so a later read sees the restored file.
                INICollection.Instance.RemoveINIFile(iniPath);
            }
        }

        /// <summary>
        /// Enter in the program download settings (as the SD card settings open them) stores what
        /// was chosen, as OK does: system software unticked is kept in WINDLDR.ini.
        /// </summary>
        [Fact]
        public void EnterInTheProgramDownloadSettingsKeepsTheSystemSoftwareChoice()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            string iniPath = LadderSerialiser.INIFilePath;
            byte[] iniBefore = File.Exists(iniPath) ? File.ReadAllBytes(iniPath) : null;
            try
            {
                INIFile ini = INICollection.Instance.GetINIFile(iniPath);
                // Precondition: before the dialog runs, the CPU Module entry reads true.
                Assert.True(ini.ReadValue("System Version Selection", "CPU Module", true));
                using (global::DialogManager.PLCProgramConfiguration dialog = new global::DialogManager.PLCProgramConfiguration(ladder, new SymbolTable(-1)))
                {
                    dialog.Show();
                    // The system software check box is a private field reached through reflection.
                    CommandsTests.Field<CheckBox>(dialog, "SYSTEM_SOFTWARE_CHECKBOX").Checked = false;
                    // ProcessDialogKey is protected; invoking it with Enter handles the key as the
                    // form would.
                    typeof(global::DialogManager.PLCProgramConfiguration).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { Keys.Enter });
                    // Enter must set DialogResult.OK, just as the OK button does.
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                // The same cached INIFile now reads false, so the choice was written when Enter
                // was handled.
                Assert.False(ini.ReadValue("System Version Selection", "CPU Module", true));
            }
            finally
            {
                // The INI file is restored or deleted, and then its cached copy is removed.
                if (iniBefore != null) File.WriteAllBytes(iniPath, iniBefore); else File.Delete(iniPath);
                INICollection.Instance.RemoveINIFile(iniPath);
            }
        }
    }
}
