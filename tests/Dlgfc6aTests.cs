/*
 * Checks the communication ports page of an FT1A function block diagram project: stored port words
 * are shown in the grid as mode, format and device number, and a format changed through a port's
 * configure button is written back and shown again when the dialog is reopened. Expected texts are
 * built from the resource strings, so the tests hold in any UI language. The configure test runs
 * on an STA thread, where a forms timer answers the nested parameters dialog and errors are
 * carried back to the test thread. The last test drives the communication parameters dialog alone
 * on an eight-byte setting.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The communication ports page of the FT1A configuration dialog (a new FT1A function block
    /// diagram project), whose grid is driven by FASCommunicationGridTabCode.
    /// </summary>
    public class Dlgfc6aTests
    {
        /// <summary>
        /// Sets the process-wide statics before building the project, and gives back a tag provider
        /// holding one symbol table.
        /// </summary>
        private static Ladder NewFT1AProject(out TagProvider tagProvider)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FT1A_X24);
            tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            return ladder;
        }

        /// <summary>
        /// Looks up the localized string for a resource key, so expectations match what the grid
        /// shows.
        /// </summary>
        private static string Text(string key)
        {
            return XMLResourceManager.Default.GetMLString(key);
        }

        [Fact]
        public void ABaudRateSetUpThroughAPortsConfigureButtonIsInTheProjectsSettingsAfterOKAndShownWhenReopened()
        {
            TagProvider tagProvider;
            Ladder ladder = NewFT1AProject(out tagProvider);
            FAS_FT1A fas = (FAS_FT1A)ladder.GetPlc().GetFunctionAreaSettings();
            // Port 2: maintenance protocol, no mode selection input, time over 50, 115200-7-Even-1.
            fas.CommunicationParametersPort2 = BitConverter.ToUInt32(new byte[] { 0xFF, 50, 0x17, 0x00 }, 0);
            // Exceptions on the worker thread, failed asserts included, are kept here and reported
            // after Join, because xUnit only sees exceptions raised on the test's own thread.
            Exception error = null;

            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try
                {
                    using (FT1ADialog dialog = new FT1ADialog(fas, FASTab.CommunicationPorts, new Hashtable(), tagProvider, ladder))
                    {
                        dialog.Show();
                        DataGridView grid = (DataGridView)dialog.Controls.Find("dgvPortCommunicationMode", true)[0];
                        Assert.Equal("115200-7-" + Text("IDS_EVEN") + "-1", grid.Rows[1].Cells["Col_Param"].Value);

                        // A forms timer ticks through the message loop, so it also fires while the
                        // nested parameters dialog is open; every 300 ms it checks whether that
                        // dialog has appeared yet.
                        Timer timer = new Timer { Interval = 300 };
                        timer.Tick += (s, e) =>
                        {
                            Form parameters = Application.OpenForms.OfType<CommunicationParameterSettingsDialog>().FirstOrDefault();
                            // While the parameters dialog is not open, the tick does nothing and
                            // the timer keeps polling.
                            if (parameters == null) return;
                            // Stopped before the dialog is answered, so a later tick cannot act on
                            // it a second time.
                            timer.Stop();
                            ((ComboBox)parameters.Controls.Find("cmbBaudRate", true)[0]).SelectedItem = "9600";
                            ((Button)parameters.Controls.Find("btnOk", true)[0]).PerformClick();
                        };
                        timer.Start();
                        // The configure button of port 2.
                        grid.CurrentCell = grid.Rows[1].Cells["Col_Edit"];
                        // OnCellClick is protected, so it is called by reflection; row 1 is port
                        // 2, as in the assertions. The assertion that follows relies on this call
                        // returning only after the timer has answered the parameters dialog.
                        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 1) });
                        // Only the baud rate changed: 115200 became 9600, while data bits, parity
                        // and stop bits stayed.
                        Assert.Equal("9600-7-" + Text("IDS_EVEN") + "-1", grid.Rows[1].Cells["Col_Param"].Value);
                        ((Button)dialog.Controls.Find("btnDialogOK", true)[0]).PerformClick();
                    }

                    // A new dialog on the settings the project holds now shows what OK stored.
                    using (FT1ADialog dialog = new FT1ADialog(ladder.GetPlc().GetFunctionAreaSettings(), FASTab.CommunicationPorts, new Hashtable(), tagProvider, ladder))
                    {
                        dialog.Show();
                        DataGridView grid = (DataGridView)dialog.Controls.Find("dgvPortCommunicationMode", true)[0];
                        Assert.Equal(Text("IDS_MAINTENANCE_PROTOCOL"), grid.Rows[1].Cells["Col_Mode"].Value);
                        Assert.Equal("9600-7-" + Text("IDS_EVEN") + "-1", grid.Rows[1].Cells["Col_Param"].Value);
                        ((Button)dialog.Controls.Find("btnDialogCancel", true)[0]).PerformClick();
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

            // The kept exception's text becomes the failure message.
            Assert.True(error == null, error?.ToString());
            // Format 0x13: baud code 3 (9600), even parity, 7 data bits, 1 stop bit.
            Assert.Equal(new byte[] { 0xFF, 50, 0x13, 0x00 }, BitConverter.GetBytes(fas.CommunicationParametersPort2));
            Assert.True(fas.IsModified);
        }

        [Fact]
        public void APortsStoredModeAndFormatAreShownByTheirCodes()
        {
            TagProvider tagProvider;
            Ladder ladder = NewFT1AProject(out tagProvider);
            FAS_FT1A fas = (FAS_FT1A)ladder.GetPlc().GetFunctionAreaSettings();
            // Port 2: Modbus RTU slave 7, format 0x4A (4800, odd parity, 7 data bits, 2 stop bits).
            fas.CommunicationParametersPort2 = BitConverter.ToUInt32(new byte[] { 0xFF, 50, 0x4A, 0x40 }, 0);
            // The slave number is kept apart from the parameter word and appears in the device
            // number column.
            fas.CommunicationSlaveNoPort2 = 7;
            // Port 3: Modbus RTU master (no device number), format 0x65 (38400, none, 8 data bits, 2 stop bits).
            fas.CommunicationParametersPort3 = BitConverter.ToUInt32(new byte[] { 0x03, 50, 0x65, 0x60 }, 0);

            using (FT1ADialog dialog = new FT1ADialog(fas, FASTab.CommunicationPorts, new Hashtable(), tagProvider, ladder))
            {
                dialog.Show();
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgvPortCommunicationMode", true)[0];
                Assert.Equal(Text("IDS_MODBUS_RTU_SLAVE"), grid.Rows[1].Cells["Col_Mode"].Value);
                Assert.Equal("4800-7-" + Text("IDS_ODD") + "-2", grid.Rows[1].Cells["Col_Param"].Value);
                Assert.Equal("7", grid.Rows[1].Cells["Col_Device_No"].Value);
                Assert.Equal(Text("IDS_MODBUS_RTU_MASTER"), grid.Rows[2].Cells["Col_Mode"].Value);
                Assert.Equal("38400-8-" + Text("IDS_FAS_NONE") + "-2", grid.Rows[2].Cells["Col_Param"].Value);
                // The master mode takes no device number, so the cell shows the not-necessary text
                // rather than a number.
                Assert.Equal(Text("IDS_NOT_NECESSARY"), grid.Rows[2].Cells["Col_Device_No"].Value);
                ((Button)dialog.Controls.Find("btnDialogCancel", true)[0]).PerformClick();
            }
        }

        [Fact]
        public void ACRLFTerminatorIsShownByTheCommunicationParametersAndKeptOnOK()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            // Format 0x93: 9600, even parity, 7 data bits, 1 stop bit, CR/LF; time-out 500 ms.
            byte[] setting = { 0, 0, 0, 50, 0, 0x93, 0, 0 };
            // CommSetting is set in the initializer, before Show.
            using (CommunicationParam dialog = new CommunicationParam { CommSetting = setting })
            {
                dialog.Show();
                Assert.Equal("CR/LF", ((ComboBox)dialog.Controls.Find("m_cbxTerminatorCode", true)[0]).SelectedItem.ToString());
                ((Button)dialog.Controls.Find("m_btnOK", true)[0]).PerformClick();
            }
            // 0x93 differs from the 0x13 of the first test only in bit 7 (0x80), the CR/LF
            // terminator; this checks the caller's array after OK.
            Assert.Equal(0x93, setting[5]);
        }
    }
}
