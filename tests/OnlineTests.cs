using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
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
            GlobalObjects.CommSettings = new CommunicationSettings();
        }

        [Fact]
        public void ReadCommandIsEnqStationReadTypeAddressCountBccCr()
        {
            byte[] frame = new Protocol(new SerialConnection()).ReadNBytesCommand('D', 10, 4, new MonitorOperand("D0010"), false);

            Assert.Equal("\u0005000RD001004", Encoding.ASCII.GetString(frame, 0, 12));
            byte bcc = 0;
            foreach (byte value in frame.Take(12))
            {
                bcc ^= value;
            }
            Assert.Equal(bcc.ToString("X2"), Encoding.ASCII.GetString(frame, 12, 2));
            Assert.Equal(0x0D, frame[14]);
        }

        [Fact]
        public void WordsWrittenToTheControllerAreReadBackAndStartSetsRun()
        {
            WithController(protocol =>
            {
                Assert.Equal(1, protocol.WriteNWordOperand(new MonitorOperand("D0010"), new List<ushort> { 0x1234, 0xBEEF }));
                List<ushort> words = new List<ushort>();
                Assert.True(protocol.ReadNWordOperandWrapper(new MonitorOperand("D0010"), 2, words));
                Assert.Equal(new ushort[] { 0x1234, 0xBEEF }, words);

                Assert.True(protocol.StartPLC(CommunicationConstants.MaxStartTimeOut));
                Assert.True(protocol.IsRunningWrapper());
            });
        }

        [Fact]
        public void InputAndOutputBitsWrittenToTheControllerAreReadBackFromTheirOwnDevices()
        {
            WithController(protocol =>
            {
                Assert.Equal(1, protocol.WriteOneBitOperandWrapper(new MonitorOperand("I0003"), true));
                bool input = false, output = true;
                Assert.Equal(1, protocol.ReadOneBitOperandWrapper(new MonitorOperand("I0003"), ref input));
                Assert.Equal(1, protocol.ReadOneBitOperandWrapper(new MonitorOperand("Q0003"), ref output));
                Assert.True(input);
                Assert.False(output);
            });
        }

        /// <summary>
        /// A converted program (contacts, a coil, a timer and a counter with their presets)
        /// downloaded to the controller comes back byte-equal and reads back into the same mnemonics.
        /// </summary>
        [Fact]
        public void ProgramDownloadedToTheControllerIsUploadedEqual()
        {
            string folder = Path.Combine(Path.GetTempPath(), "OnlineTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                string[] lines = { "LOD I0000", "ORN I0002", "AND M0001", "OUT Q0000", "LOD I0001", "TIM T0000", "10", "LOD I0003", "LOD I0004", "CNT C0002", "5", "LOD I0005", "TMH T0001", "D0010" };
                Ladder ladder = new Ladder();
                ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
                MnemonicList list = new MnemonicList();
                for (int i = 0; i < lines.Length; i++)
                {
                    list.AddMnemonic(new Mnemonic(new System.Drawing.Point(i, 0), lines[i].Contains(" ") ? lines[i].Split(' ')[0] : string.Empty, lines[i].Split(' ').Last()));
                }
                ladder.MainProgram.MnemonicList = list;
                SymbolTable symbolTable = new SymbolTable(0);
                TagProvider tagProvider = new TagProvider();
                tagProvider.AddSymbolTable(symbolTable);
                new WindLDR.ScreenEntityManager.ScreenManager(symbolTable, tagProvider).AddMainScreen(WindLDR.Globals.Constants.Constant.MainProgramID, null, new System.Drawing.Rectangle(0, 0, 800, 600), ladder);
                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, symbolTable));
                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true));
                string download = Path.Combine(folder, "Download.cod");
                Assert.True(new WindLDR.Serialization.LadderSerialiser().WriteCodeFile(download, ladder, symbolTable, true));
                byte[] program = File.ReadAllBytes(download);
                byte[] comments = File.ReadAllBytes(Path.ChangeExtension(download, ".cmt"));
                string upload = Path.Combine(folder, "Upload.cod");

                WithController(protocol =>
                {
                    Assert.True(protocol.DownloadProgram(new DownLoadSettings { DownloadFileName = download, AutoDownload = true, DownloadUserProgram = true, TransferMode = TransferModes.UploadAndDownloadMode }));
                    Assert.True(protocol.UploadProgram(new UploadSettings { UploadFileName = upload, TransferMode = TransferModes.UploadAndDownloadMode }));
                });

                Assert.Equal(program, File.ReadAllBytes(upload));
                Assert.Equal(comments, File.ReadAllBytes(Path.ChangeExtension(upload, ".cmt")));
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
                Ladder uploaded = new Ladder();
                uploaded.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
                Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(upload, new SymbolTable(-1), 0, uploaded, true, false));
                Assert.Equal(lines, Enumerable.Range(0, uploaded.MnemonicList.GetMnemonicCount())
                    .Select(i => uploaded.MnemonicList.GetMnemonic(i)).Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Starts the controller stand-in on a free port of 127.0.0.1 and gives body the protocol of an FC6A project connected to it.
        /// </summary>
        internal static void WithController(Action<IProtocol> body)
        {
            int port = FreePort();
            // stubs/PLCStandIn/PLCStandIn.csproj builds into <repository>/bin/Debug/net48/PLCStandIn/.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
            {
                root = root.Parent;
            }
            string standIn = Path.Combine(root.FullName, "bin", "Debug", "net48", "PLCStandIn", "PLCStandIn.exe");
            if (!File.Exists(standIn))
            {
                // The stand-in is its own program, outside the solution: build it once.
                using (Process build = Process.Start(new ProcessStartInfo("dotnet", "build \"" + Path.Combine(root.FullName, "stubs", "PLCStandIn", "PLCStandIn.csproj") + "\" -v q") { UseShellExecute = false }))
                {
                    build.WaitForExit();
                }
            }
            using (Process controller = Process.Start(new ProcessStartInfo(Type.GetType("Mono.Runtime") != null ? "mono" : standIn,
                (Type.GetType("Mono.Runtime") != null ? "\"" + standIn + "\" " : string.Empty) + port) { UseShellExecute = false }))
            {
                try
                {
                    Thread.Sleep(1000);
                    GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                    GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C16XXXE;
                    GlobalObjects.CommSettings.EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) { SelectedIPAddress = "127.0.0.1", Port = port };
                    body(new ConnectionManager().GetProtocol(GlobalFunctions.PLCType));
                }
                finally
                {
                    controller.Kill();
                }
            }
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
