/*
 * Hosts the FC6A configuration dialog, the FC6B book dialog or just the connection settings page
 * around the function area settings of a new ladder project with an FC6A_D16XXCEE PLC. Each test
 * sets controls as a user would, presses OK with PerformClick, then reads the project's
 * FAS_FC6A_Book or the remote host list passed in by reference. Private fields and methods of the
 * dialogs are reached by reflection, through CommandsTests.Field and GetMethod. Forms that run
 * modally are answered by a WinForms timer that ticks from inside their message loop.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.DialogManager.FC6ABook;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Ethernet port 1 page of the FC6A configuration dialog (network, e-mail, web server, FTP,
    /// BACnet, MQTT), hosted for an FC6A with Ethernet ports; its parts write the project's
    /// FAS_FC6A_Book when OK is pressed.
    /// </summary>
    public class Fc6ahostTests
    {
        /// <summary>
        /// The statics are set before the Ladder is made, and the ladder is given the same PLC
        /// type; the cast assumes that PLC's settings are the book kind.
        /// </summary>
        private static FAS_FC6A_Book NewFC6ABookProjectSettings(out Ladder ladder)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_D16XXCEE;
            ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_D16XXCEE);
            return (FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings();
        }

        private static FC6ADialog OpenDialog(FAS_FC6A fas, Ladder ladder, IRemoteHostList remoteHosts = null)
        {
            // A missing host list becomes a new empty one, since the dialog takes it by ref.
            remoteHosts = remoteHosts ?? new RemoteHostList();
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            // Opened on the Ethernet port 1 tab and shown rather than run modally, so the test can
            // reach its controls and press OK itself.
            FC6ADialog dialog = new FC6ADialog(fas, FASTab.EthernetPort1, new Hashtable(), ref remoteHosts, tagProvider, ladder, false);
            dialog.Show();
            return dialog;
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            // Searches the whole control tree; Find returns an empty array for an unknown name, so
            // [0] then throws.
            return (T)dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void WebPageEditorTurnedOffOnTheEthernetPort1PageIsInTheProjectsSettingsAfterOK()
        {
            FAS_FC6A_Book fas = NewFC6ABookProjectSettings(out Ladder ladder);
            // The web server page looks for editor pages beside the project file.
            ladder.FileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Fc6ahostTests", "Project.pjw");
            // A new project starts with the web page editor on, so the change made below can be
            // seen.
            Assert.True(fas.IsWebPageEditorUsedCPU());
            using (FC6ADialog dialog = OpenDialog(fas, ladder))
            {
                EthernetPort1Tab page = Find<EthernetPort1Tab>(dialog, "EthernetPort1Tab");
                Assert.True(page.Visible);
                page.uctrlWebServer.chkUseWebPageEditor.Checked = false;

                Find<Button>(dialog, "btnDialogOK").PerformClick();
                // OK sets DialogResult even though the dialog was shown without ShowDialog.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }

            // The dialog writes into the same settings object rather than replacing it.
            Assert.Same(fas, ladder.GetPlc().GetFunctionAreaSettings());
            // Bit 0x04 of the CPU's web server options byte.
            Assert.False(fas.IsWebPageEditorUsedCPU());

            // Saved with the project and opened again.
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Fc6ahostTests" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "work"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "opened"));
            // Saved under the name book into root, which is where OpenProject then finds book.pjw;
            // work and opened are separate folders for each call.
            Assert.True(new LadderSerialiser().SaveProject("book", root, System.IO.Path.Combine(root, "work"), ladder, new SymbolTable(-1), null, false, false, null));
            Ladder opened = new Ladder();
            ISymbolTable table = new SymbolTable(-1);
            // Opened into a fresh Ladder, so the flag can only come from the saved file.
            Assert.True(new LadderSerialiser().OpenProject(System.IO.Path.Combine(root, "book.pjw"), default(TALVINIAApplications), System.IO.Path.Combine(root, "opened"), ref table, opened, false, null));
            Assert.False(((FAS_FC6A_Book)opened.GetPlc().GetFunctionAreaSettings()).IsWebPageEditorUsedCPU());
        }

        [Fact]
        public void FtpServerTimeoutShownInMinutesIsStoredInSeconds()
        {
            FAS_FC6A_Book fas = NewFC6ABookProjectSettings(out Ladder ladder);
            using (FC6ADialog dialog = OpenDialog(fas, ladder))
            {
                UctrlFTPSettings ftp = Find<UctrlFTPSettings>(dialog, "uctrlFTPSettings");
                ftp.chkEnableFTPServer.Checked = true;
                // 5 minutes in the dialog; after OK it is stored as 5 x 60 = 300 seconds.
                ftp.nudTimeout.Value = 5;

                Find<Button>(dialog, "btnDialogOK").PerformClick();
            }

            Assert.True(fas.EnableFTPServer);
            Assert.Equal(300u, fas.TimeoutFTPServer);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ARemoteHostsPortChangedInTheDialogIsInTheProjectsListAfterOK(bool bookDialog)
        {
            // Runs with the FC6A dialog and with the FC6B book dialog, which is built here, given
            // an empty GetFC6AFASEvent handler and shown, since OpenDialog only makes the FC6A
            // one.
            FAS_FC6A_Book fas = NewFC6ABookProjectSettings(out Ladder ladder);
            IRemoteHostList remoteHosts = new RemoteHostList();
            // One host on port 502 is in the project's list before the dialog opens.
            remoteHosts.AddRemoteHost("192.168.1.5", 502, "meter");
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            using (Form dialog = bookDialog ? new FC6BBookFASDialog(fas, FASTab.RunStopControl, new Hashtable(), ref remoteHosts, tagProvider, ladder, false) : OpenDialog(fas, ladder, remoteHosts))
            {
                if (bookDialog)
                {
                    ((FC6BBookFASDialog)dialog).GetFC6AFASEvent += settings => { };
                    dialog.Show();
                }
                // Refilled as the connection settings page does after a client's settings: a new port, the same host count.
                IRemoteHostList edited = CommandsTests.Field<IRemoteHostList>(dialog, "remoteHostListLocal");
                edited.ClearAllRemoteHosts();
                edited.AddRemoteHost("192.168.1.5", 503, "meter");

                Find<Button>(dialog, "btnDialogOK").PerformClick();
            }

            // remoteHosts is read after OK, whether the dialog changed it in place or replaced it
            // through ref; one host on 503 must be there.
            Assert.Equal(1, remoteHosts.GetNumberOfRemoteHosts());
            Assert.Equal((ushort)503, remoteHosts.GetRemoteHost(0).Port);
        }

        /// <summary>
        /// A host added on the connection settings page, as the Modbus TCP client settings add
        /// one, is still in the page's list after an MC protocol client's settings are accepted.
        /// </summary>
        [Fact]
        public void AHostAddedOnTheConnectionPageStaysAfterAnMCProtocolClientIsAccepted()
        {
            FAS_FC6A_Book fas = NewFC6ABookProjectSettings(out Ladder ladder);
            // The project's list has one host; its deep clone gets a second, so the page starts
            // with two hosts of which only the first is in the project.
            ladder.RemoteHostList.AddRemoteHost("192.168.1.5", 5000, "first");
            IRemoteHostList remoteHosts = ladder.RemoteHostList.DeepClone();
            remoteHosts.AddRemoteHost("192.168.1.6", 5000, "second");
            Hashtable modbusInfo = new Hashtable();
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            using (UctrlConnectionSettings page = new UctrlConnectionSettings())
            {
                page.Initialize(tagProvider, ladder, ref modbusInfo, ref remoteHosts, fas);
                // ShowMCProtocolClient does not return until the client form closes, so a timer
                // started before the call fills that form and presses its OK.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    foreach (MCProtocolClient client in Application.OpenForms.OfType<MCProtocolClient>().ToList())
                    {
                        // The first remote host is chosen, with M0000 as execution device and
                        // D0000 as error status.
                        CommandsTests.Field<ComboBox>(client, "cmbRemoteHost").SelectedIndex = 0;
                        CommandsTests.Field<TextBox>(client, "txtExecutionDevice").Text = "M0000";
                        CommandsTests.Field<TextBox>(client, "txtErrorStatus").Text = "D0000";
                        CommandsTests.Field<Button>(client, "btnOK").PerformClick();
                    }
                };
                timer.Start();
                // Called by reflection with 0; the bool result tells whether the client's settings
                // were accepted.
                object accepted = typeof(UctrlConnectionSettings).GetMethod("ShowMCProtocolClient", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(page, new object[] { 0 });
                timer.Dispose();
                Assert.True((bool)accepted);
            }

            // The second host, added only to the page's list, must still be there at index 1.
            Assert.Equal(2, remoteHosts.GetNumberOfRemoteHosts());
            Assert.Equal("192.168.1.6", remoteHosts.GetRemoteHost(1).Host);
        }
    }
}
