/*
 * Drives the DLOG dialog's Settings grid and its source comment box through WinForms, reading
 * private controls by reflection and checking what the cells and text box hold afterwards. The
 * first test shows the dialog modally on its own STA thread and does all grid work from a single
 * timer tick. It carries results back in captured locals that are asserted only after the thread
 * has joined. The other tests go through WithDialog, which shows the dialog modelessly and pumps
 * messages once before handing it on. Every path first sets the application path, program type and
 * PLC type, which are static settings that stay set for later tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The DLOG dialog's Settings grid: a device typed into the first row makes its Data Type an input cell,
    /// and that cell's drop-down editor opens with the data types and gives the one chosen to the row.
    /// </summary>
    public class DlogGridTests
    {
        [Fact]
        public void DataTypeOfATypedDeviceIsChosenInItsDropDown()
        {
            // These static settings are assigned before the dialog is constructed, in the same
            // order WithDialog uses.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            // readOnly starts true and items at 0, so if the tick never reaches the grid the
            // asserts below fail instead of passing by default.
            bool readOnly = true;
            int items = 0;
            object chosen = null;
            // Holds either an exception raised on the dialog thread's message loop or one caught
            // inside the tick; it is asserted first, so a failure reports the exception rather
            // than a wrong value.
            Exception error = null;
            // A separate thread is needed because ShowDialog blocks until the dialog closes; the
            // thread is made STA below, as WinForms controls require a single-threaded apartment.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // Exceptions thrown by event handlers on this thread's message loop are delivered
                // here instead of ending the thread unobserved.
                Application.ThreadException += (s, e) => error = e.Exception;
                DLOGDialog dialog = new DLOGDialog(provider, -1, 1302);
                // The tick first arrives inside the running modal loop, so the grid is worked on
                // while the dialog is shown; Stop on entry keeps it from running a second time.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    try
                    {
                        // tcDialog and dataGridViewX1 are private fields of the dialog; index 1
                        // selects the tab that holds the Settings grid.
                        TabControl tabs = (TabControl)dialog.GetType().GetField("tcDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                        tabs.SelectedIndex = 1;
                        DataGridView grid = (DataGridView)dialog.GetType().GetField("dataGridViewX1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                        // The device is typed through the cell's editing control and committed
                        // with EndEdit, so the grid's edit events run; the test then expects the
                        // Data Type cell in column 4 to be editable.
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = "D0000";
                        grid.EndEdit();
                        // Read before column 4 is entered, so it reflects the state left by
                        // committing the device.
                        readOnly = grid.Rows[0].Cells[4].ReadOnly;
                        grid.CurrentCell = grid.Rows[0].Cells[4];
                        grid.BeginEdit(true);
                        // If the editor is not a ComboBox, items stays 0 and no entry is chosen,
                        // so the asserts fail rather than this line throwing.
                        ComboBox combo = grid.EditingControl as ComboBox;
                        items = combo?.Items.Count ?? 0;
                        // The final assertion expects this seventh entry to carry the HEXD display
                        // text.
                        if (combo != null) combo.SelectedIndex = 6;
                        grid.EndEdit();
                        chosen = grid.Rows[0].Cells[4].Value;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    // Runs on both the success and the failure path; it ends ShowDialog so the
                    // thread finishes, and without it Join would never return.
                    dialog.Close();
                };
                timer.Start();
                dialog.ShowDialog();
            });
            // The apartment state can only be set before the thread starts.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.Null(error);
            Assert.False(readOnly);
            // Nine entries are expected in the Data Type drop-down.
            Assert.Equal(9, items);
            Assert.Equal(GlobalFunctions.GetOperandDataTypeDisplay(EnumOperandSettingDataType.HEXD), chosen);
        }

        /// <summary>
        /// Shows the dialog of a new DLOG on its first tab and hands it on; the Settings grid is
        /// its second tab's dataGridViewX1.
        /// </summary>
        private static void WithDialog(Action<DLOGDialog, TabControl> act)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            // The dialog is disposed when the action returns, so the action must finish all its
            // work on the dialog before then.
            using (DLOGDialog dialog = new DLOGDialog(provider, -1, 1302))
            {
                dialog.Show();
                // Pumps pending messages once so the shown dialog finishes its setup before the
                // action touches it.
                Application.DoEvents();
                act(dialog, CommandsTests.Field<TabControl>(dialog, "tcDialog"));
                dialog.Close();
            }
        }

        [Fact]
        public void RepeatCountSetForADeviceIsKeptWhenAnotherCellOfItsRowIsEntered()
        {
            object repeat = null;
            WithDialog((dialog, tabs) =>
            {
                tabs.SelectedIndex = 1;
                // Lets the tab switch be processed before the grid on the newly selected page is
                // used.
                Application.DoEvents();
                DataGridView grid = CommandsTests.Field<DataGridView>(dialog, "dataGridViewX1");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "D0000";
                grid.EndEdit();
                // The repeat column keeps what its up-down editor gives, a decimal.
                grid.CurrentCell = grid.Rows[0].Cells[3];
                // Assigned directly while the repeat cell is current; moving to column 4
                // afterwards is what the test checks does not reset it.
                grid.Rows[0].Cells[3].Value = 5m;
                grid.CurrentCell = grid.Rows[0].Cells[4];
                repeat = grid.Rows[0].Cells[3].Value;
            });

            // Convert.ToDecimal accepts whatever numeric type the cell ends up holding, so only
            // the value itself is compared.
            Assert.Equal(5m, Convert.ToDecimal(repeat));
        }

        [Fact]
        public void CtrlBackspaceAtTheStartOfACommentsSecondLineRemovesTheLineBreak()
        {
            string text = null;
            int caret = -1;
            WithDialog((dialog, tabs) =>
            {
                TextBox comment = CommandsTests.Field<TextBox>(dialog, "txtSourceComment");
                // The caret is placed at index 4, right after the CR LF pair, which is the start
                // of the second line.
                comment.Text = "ab\r\ncd";
                comment.SelectionStart = 4;
                // OnKeyDown is protected, so it is invoked through reflection to deliver
                // Ctrl+Backspace to the text box without a real keyboard.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(comment, new object[] { new KeyEventArgs(Keys.Control | Keys.Back) });
                text = comment.Text;
                caret = comment.SelectionStart;
            });

            // Both characters of the line break are removed, and the caret lands at index 2, where
            // the second line now starts.
            Assert.Equal("abcd", text);
            Assert.Equal(2, caret);
        }
    }
}
