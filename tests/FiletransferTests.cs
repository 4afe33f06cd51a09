using System;
using System.Linq;
using System.Net;
using System.Reflection;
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
    /// The FTP Server Manager that the file transfer settings open from their source and
    /// destination: OK writes the edited server list into the project and gives back the
    /// selected server's number; a faulty row keeps the dialog open and the project unchanged.
    /// </summary>
    public class FiletransferTests
    {
        private static FTPServerManager OpenManager(Ladder ladder)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            FTPServerManager manager = new FTPServerManager(tagProvider, ladder);
            manager.Show();
            return manager;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Adds a server row, types its name, host and server register, and presses OK.
        /// </summary>
        private static void AddServerAndPressOK(FTPServerManager manager, string serverRegister)
        {
            Field<Button>(manager, "btnAdd").PerformClick();
            DataGridView grid = Field<DataGridView>(manager, "dgvServers");
            DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
            grid.EndEdit();
            row.Cells["colServerName"].Value = "Plant";
            row.Cells["colHost"].Value = "127.0.0.1";
            row.Cells["colServerRegister"].Value = serverRegister;
            grid.CurrentCell = row.Cells["colServerName"];
            // An error box the check raises is answered with OK, as a user does.
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != manager).ToList()) open.DialogResult = DialogResult.OK;
            };
            answer.Start();
            Field<Button>(manager, "btnOK").PerformClick();
            answer.Stop();
        }

        [Fact]
        public void AddedServerTakesTheLowestFreeNumberAndIsInTheProjectAfterOK()
        {
            Ladder ladder = new Ladder();
            ladder.FTPServerList.AddFTPServerInfo(new FTPServerInfo { NumberOfFTPServer = 1, ServerName = "Office", HostName = "ftp.example", SpecifyFTPServerDeviceAddress = 10 });
            using (FTPServerManager manager = OpenManager(ladder))
            {
                AddServerAndPressOK(manager, "D100");

                Assert.Equal(DialogResult.OK, manager.DialogResult);
                Assert.Equal(2, manager.SelectedServerNo);
                IFTPServerInfo added = ladder.FTPServerList.GetFTPServerList().Single(s => s.NumberOfFTPServer == 2);
                Assert.Equal("Plant", added.ServerName);
                Assert.Equal(IPAddress.Parse("127.0.0.1"), added.IPAdress);
                Assert.Equal((ushort)21, added.PortNumber);
                Assert.Equal(100u, added.SpecifyFTPServerDeviceAddress);
                Assert.Equal("ftp.example", ladder.FTPServerList.GetFTPServerList().Single(s => s.NumberOfFTPServer == 1).HostName);
            }
        }

        [Fact]
        public void ServerRegisterThatIsNoDataRegisterKeepsTheDialogOpenAndTheProjectUnchanged()
        {
            Ladder ladder = new Ladder();
            using (FTPServerManager manager = OpenManager(ladder))
            {
                AddServerAndPressOK(manager, "M0010");

                Assert.True(manager.Visible);
                Assert.NotEqual(DialogResult.OK, manager.DialogResult);
                Assert.Empty(ladder.FTPServerList.GetFTPServerList());
            }
        }
    }
}
