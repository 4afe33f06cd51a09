using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Maintenance frames of 013's Protocol, alone and against the controller stand-in.
    /// </summary>
    public class OnlineTests
    {
        public OnlineTests()
        {
            // xUnit makes a new instance for each test, so each one starts without the Ethernet
            // settings an earlier test left in this static.
            GlobalObjects.CommSettings = new CommunicationSettings();
        }

        [Fact]
        public void ReadCommandIsEnqStationReadTypeAddressCountBccCr()
        {
            byte[] frame = new Protocol(new SerialConnection()).ReadNBytesCommand('D', 10, 4, new MonitorOperand("D0010"), false);

            // The first 12 bytes are plain ASCII, led by the ENQ control code.
            Assert.Equal("\u0005000RD001004", Encoding.ASCII.GetString(frame, 0, 12));
            // The check code is the XOR of those 12 bytes, written as two uppercase hex digits and
            // followed by a carriage return at index 14.
            byte bcc = 0;
            foreach (byte value in frame.Take(12))
            {
                bcc ^= value;
            }
            Assert.Equal(bcc.ToString("X2"), Encoding.ASCII.GetString(frame, 12, 2));
            Assert.Equal(0x0D, frame[14]);
        }

        [Fact]
        public void AnAckReplyWithAWrongChecksumIsRefused()
        {
            Protocol protocol = new Protocol(new SerialConnection());
            // ACK, three '0' characters, two bytes for the check code, then a carriage return.
            byte[] reply = { 0x06, (byte)'0', (byte)'0', (byte)'0', 0, 0, 0x0D };
            // '0' is 0x30, so 0x06 ^ 0x30 ^ 0x30 ^ 0x30 = 0x36, and "36" goes into bytes 4 and 5.
            Encoding.ASCII.GetBytes((0x06 ^ '0' ^ '0' ^ '0').ToString("X2")).CopyTo(reply, 4);
            Assert.True(protocol.VerifyReply(reply, reply.Length));

            // Flipping the low bit turns '6' (0x36) into '7' (0x37), so the check code no longer
            // matches.
            reply[5] ^= 1;
            Assert.False(protocol.VerifyReply(reply, reply.Length));
        }

        [Fact]
        public void AMaintenanceReplyArrivingInTwoPiecesIsReadWhole()
        {
            // Port 0 lets the system choose a free port, which is then read from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (TcpClient client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port))
            using (TcpClient controller = listener.AcceptTcpClient())
            {
                // Stopping the listener leaves the accepted connection open.
                listener.Stop();
                // 4 bytes of size, the rest of the 14-byte network layer, a 4-byte application header, then the payload.
                byte[] reply = new byte[18 + 8];
                // The size goes in the last of the four size bytes, with the others left zero; 26
                // fits in one byte.
                reply[3] = (byte)reply.Length;
                // The 8 payload bytes start right after the 18 header bytes, led by ACK.
                Encoding.ASCII.GetBytes("\u00060101234").CopyTo(reply, 18);
                // Only the first 10 bytes are sent, which cuts the reply inside its network layer.
                controller.GetStream().Write(reply, 0, 10);
                // The other 16 bytes follow after 500 ms, so the reader has to wait for a second
                // piece.
                Thread rest = new Thread(() => { Thread.Sleep(500); controller.GetStream().Write(reply, 10, reply.Length - 10); });
                rest.Start();
                // With a 5 s read timeout, a reader waiting for bytes that never come throws
                // instead of hanging.
                client.GetStream().ReadTimeout = 5000;

                byte[] received = global::PLCCommunication.BaseMaintenanceComm.ReceiveFromNetworkStream(client.GetStream());
                rest.Join();
                // Only the payload comes back, without the 18 header bytes.
                Assert.Equal(reply.Skip(18).ToArray(), received);
            }
        }

        [Fact]
        public void ASystemFileWhoseHeaderMatchesOnlyInItsFirstByteIsRefused()
        {
            // The method is given the path without an extension, and the bytes are written to that
            // path plus ".bin".
            string file = Path.Combine(Path.GetTempPath(), "OnlineTests" + Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(file + ".bin", new byte[] { 0x6A, 0x01, 0x05, 0x00, 0x10, 0x20 });
            try
            {
                IProtocol protocol = new ConnectionManager().GetProtocol(EnumPLCTypes.FC6A_C24XXXE);
                object[] arguments = { file, null, EnumPLCTypes.FC6A_C24XXXE };
                // Any window the method shows is closed while the using block lasts, so a message
                // box cannot block the test.
                using (CommandsTests.Answer(shown => shown.Close()))
                {
                    // The method is private, so it is called by reflection, and false means the
                    // file was refused.
                    Assert.False((bool)protocol.GetType().GetMethod("PrepareSystemProgramFileToDownload", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(protocol, arguments));
                }
            }
            finally
            {
                File.Delete(file + ".bin");
            }
        }

        [Fact]
        public void WordsWrittenToTheControllerAreReadBackAndStartSetsRun()
        {
            WithController(protocol =>
            {
                // A return of 1 means both words were written from D0010.
                Assert.Equal(1, protocol.WriteNWordOperand(new MonitorOperand("D0010"), new List<ushort> { 0x1234, 0xBEEF }));
                List<ushort> words = new List<ushort>();
                Assert.True(protocol.ReadNWordOperandWrapper(new MonitorOperand("D0010"), 2, words));
                Assert.Equal(new ushort[] { 0x1234, 0xBEEF }, words);

                Assert.True(protocol.StartPLC(CommunicationConstants.MaxStartTimeOut));
                Assert.True(protocol.IsRunningWrapper());
            });
        }

        [Fact]
        public void WordsTooManyForOneFrameAreWrittenOnFromWhereTheFirstFrameEnds()
        {
            WithController(protocol =>
            {
                // Words 1 to 61 are written; reading all 61 back in order checks that the next
                // frame continues with no gap or overlap.
                List<ushort> written = Enumerable.Range(1, 61).Select(i => (ushort)i).ToList();
                Assert.Equal(1, protocol.WriteNWordOperand(new MonitorOperand("D0100"), written));
                List<ushort> words = new List<ushort>();
                Assert.True(protocol.ReadNWordOperandWrapper(new MonitorOperand("D0100"), 61, words));
                Assert.Equal(written, words);
            });
        }

        /// <summary> The flag word of a serial port's settings puts fErrorChar at bit 10 and fNull at bit 11, as Windows reads them. </summary>
        [Fact]
        public void ErrorCharacterAndNullStrippingTakeTheirOwnBitsOfTheSerialFlagWord()
        {
            // Each flag is set alone on a fresh field, so any other bit that got set would show in
            // the value.
            Assert.Equal(new uint[] { 0x0400, 0x0800 }, new[] { new DCBBitField { fErrChar = true }.BitField, new DCBBitField { fNull = true }.BitField });
        }

        [Fact]
        public void InputAndOutputBitsWrittenToTheControllerAreReadBackFromTheirOwnDevices()
        {
            WithController(protocol =>
            {
                Assert.Equal(1, protocol.WriteOneBitOperandWrapper(new MonitorOperand("I0003"), true));
                // The starting values are the opposite of the expected ones, so a read that fills
                // nothing in fails the asserts.
                bool input = false, output = true;
                Assert.Equal(1, protocol.ReadOneBitOperandWrapper(new MonitorOperand("I0003"), ref input));
                Assert.Equal(1, protocol.ReadOneBitOperandWrapper(new MonitorOperand("Q0003"), ref output));
                Assert.True(input);
                Assert.False(output);
            });
        }

        /// <summary> With no controller at the address, the reads of the network settings fail and the read says so with -1. </summary>
        [Theory]
        [InlineData(EnumPLCTypes.FC5A_C24R2)]
        [InlineData(EnumPLCTypes.FC6A_C24XXXE)]
        public void NetworkSettingsReadWithNoControllerAtTheAddressReportsAnError(EnumPLCTypes plcType)
        {
            GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
            GlobalFunctions.PLCType = plcType;
            GlobalObjects.CommSettings.EthernetComm = new CommunicationSettings.Ethernet(plcType) { SelectedIPAddress = "127.0.0.1", Port = FreePort() };
            Assert.Equal(-1, new ConnectionManager().GetProtocol(plcType).ReadNetworkConnectionSettingDataWrapper(new MonitorSimulationManager.NetworkConnectionSettingData()));
        }

        /// <summary>
        /// A converted program (contacts, a coil, a timer and a counter with their presets) and a web page of
        /// the project go down through Online > Download (the download dialog, web pages ticked) and come back
        /// through Online > Upload as the same mnemonics and the same page; File > Save then writes the project.
        /// </summary>
        [Fact]
        public void ProgramDownloadedToTheControllerIsUploadedEqual()
        {
            string folder = Path.Combine(Path.GetTempPath(), "OnlineTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A line with no space is a lone operand, the preset or register that follows TIM, CNT
            // and TMH.
            string[] lines = { "LOD I0000", "ORN I0002", "AND M0001", "OUT Q0000", "LOD I0001", "TIM T0000", "10", "LOD I0003", "LOD I0004", "CNT C0002", "5", "LOD I0005", "TMH T0001", "D0010" };
            string[] uploaded = null;
            string uploadedPage = null;
            // Results and any exception are kept here, because asserts and throws on the worker
            // thread would not reach xUnit.
            Exception error = null;
            try
            {
                WithController(protocol =>
                {
                    Thread thread = new Thread(() =>
                    {
                        try
                        {
                            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
                            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                            using (MainForm form = new MainForm())
                            {
                                // The ladder editor is opened through its private method before
                                // the form's ladder field is read.
                                typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                                Ladder ladder = Field<Ladder>(form, "ladder");
                                MnemonicList list = new MnemonicList();
                                for (int i = 0; i < lines.Length; i++)
                                {
                                    // Each line becomes a mnemonic at (i, 0). "TIM T0000" gives
                                    // command "TIM" and operand "T0000", while "10" gives an empty
                                    // command and operand "10".
                                    list.AddMnemonic(new Mnemonic(new System.Drawing.Point(i, 0), lines[i].Contains(" ") ? lines[i].Split(' ')[0] : string.Empty, lines[i].Split(' ').Last()));
                                }
                                ladder.MainProgram.MnemonicList = list;
                                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, Field<SymbolTable>(form, "symbolTable")));
                                ladder.FileName = Path.Combine(folder, "Project.pjw");
                                string page = Path.Combine(GlobalFunctions.CustomHTMLRootFolderPath, "user", "top.htm");
                                Directory.CreateDirectory(Path.GetDirectoryName(page));
                                File.WriteAllText(page, "<html><body>top</body></html>");

                                // OK in each transfer dialog (web pages ticked), as a user clicks it, and in the
                                // messages; a dialog left open after a message (a failed transfer) is closed.
                                List<Form> pressed = new List<Form>();
                                // Records whether a message box appeared since the last transfer
                                // dialog was pressed; it is reset for each new dialog.
                                bool answered = false;
                                // A WinForms timer ticks on this thread's message loop, so it
                                // keeps running while ExecuteCommand blocks in modal dialogs.
                                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
                                timer.Tick += (s, e) =>
                                {
                                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                                    {
                                        // Each transfer dialog is handled once: its web page box
                                        // is ticked, then OK is clicked through BeginInvoke so the
                                        // click runs after this tick handler returns.
                                        if ((open is DownloadDialog || open is UploadDialog) && !pressed.Contains(open))
                                        {
                                            pressed.Add(open);
                                            answered = false;
                                            Field<CheckBoxItem>(open, open is DownloadDialog ? "chkDownloadUserWebPage" : "chkUploadUserWebPage").Checked = true;
                                            open.BeginInvoke(new Action(() => open.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(open, new object[] { open, EventArgs.Empty })));
                                        }
                                        else if (open.GetType().Name == "MessageBoxForm")
                                        {
                                            // Setting DialogResult closes the modal message box.
                                            open.DialogResult = DialogResult.OK;
                                            answered = true;
                                        }
                                        else if (answered && pressed.Contains(open))
                                        {
                                            // A transfer dialog still open after a message has
                                            // been answered is closed.
                                            open.Close();
                                        }
                                    }
                                };
                                timer.Start();
                                // Download runs first and Upload second, each returning once its
                                // dialogs have closed.
                                form.ExecuteCommand(MenuButtonOptions.OnlineDownloadProgram);
                                form.ExecuteCommand(MenuButtonOptions.OnlineUploadProgram);

                                timer.Stop();

                                // The field is read again, so the check sees the ladder the form
                                // holds after Upload and not the one converted earlier.
                                ladder = Field<Ladder>(form, "ladder");
                                // Command and operand are joined and trimmed, so lone operands
                                // come back as bare "10" or "5", matching the lines.
                                uploaded = Enumerable.Range(0, ladder.MnemonicList.GetMnemonicCount()).Select(i => ladder.MnemonicList.GetMnemonic(i))
                                    .Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
                                uploadedPage = File.ReadAllText(Path.Combine(GlobalFunctions.CustomHTMLRootFolderPath, "user", "top.htm"));
                                ladder.FileName = Path.Combine(folder, "Uploaded.pjw");
                                form.ExecuteCommand(MenuButtonOptions.FileSave);
                            }
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                    });
                    // WinForms windows need a single-threaded apartment.
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                });

                // The worker thread's exception text becomes the failure message.
                Assert.True(error == null, error?.ToString());
                Assert.Equal(lines, uploaded);
                Assert.Equal("<html><body>top</body></html>", uploadedPage);
                Assert.True(File.Exists(Path.Combine(folder, "Uploaded.pjw")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a non-public instance field declared on the owner's own runtime type; if no
            // such field is found, GetField returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Starts the controller stand-in on a free port of 127.0.0.1 and gives body the protocol of an FC6A project connected to it.
        /// </summary>
        internal static void WithController(Action<IProtocol> body)
        {
            int port = FreePort();
            // stubs/PLCStandIn/PLCStandIn.csproj (built with the tests) builds into <repository>/bin/Debug/net48/PLCStandIn/.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs from the test output folder to the first parent that holds a stubs folder,
            // taking that as the repository root.
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
            {
                root = root.Parent;
            }
            string standIn = Path.Combine(root.FullName, "bin", "Debug", "net48", "PLCStandIn", "PLCStandIn.exe");
            // Under Mono, found by its runtime type, the process runs mono with the quoted exe
            // path and the port; otherwise it runs the exe with the port as its only argument.
            using (Process controller = Process.Start(new ProcessStartInfo(Type.GetType("Mono.Runtime") != null ? "mono" : standIn,
                (Type.GetType("Mono.Runtime") != null ? "\"" + standIn + "\" " : string.Empty) + port) { UseShellExecute = false }))
            {
                try
                {
                    // A fixed 1 s wait gives the process time to start listening, since nothing
                    // signals when it is ready.
                    Thread.Sleep(1000);
                    // An existing settings object is kept, and only a null one is replaced.
                    GlobalObjects.CommSettings = GlobalObjects.CommSettings ?? new CommunicationSettings();
                    GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                    // PLCType is set first because the Ethernet settings and GetProtocol are given
                    // it.
                    GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
                    GlobalObjects.CommSettings.EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) { SelectedIPAddress = "127.0.0.1", Port = port };
                    body(new ConnectionManager().GetProtocol(GlobalFunctions.PLCType));
                }
                finally
                {
                    // Runs even when body throws, so the process never outlives the test.
                    controller.Kill();
                }
            }
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping the listener frees the port for the caller to use.
            listener.Stop();
            return port;
        }
    }
}
