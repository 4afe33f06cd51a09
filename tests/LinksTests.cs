/*
 * Tests that the program's links with other processes work: the certificate wizard's channel to
 * the main program, a second instance started with /SUB, the HMI editor's start, tag and project
 * calls, and the wizard's certificate creation. WCF hosts that a test opens serve on named
 * addresses, and each is closed in a finally block so a later test can open the same address.
 * Private fields and methods are reached by reflection through Field and Invoke. The constructor
 * sets the static program type and PLC type before every test, so the tests share that global
 * state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
using CommunicationManager.TCE;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WindLDR.WCFForBatchSettingWizard;
using WindOINV4.WCFNetNamedPipeService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The certificate wizard (017): its certificate creation and its link with the main program; the
    /// links of the program with a second instance of itself and with the HMI editor (018).
    /// </summary>
    public class LinksTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test and
        /// undoes changes that other tests make to these statics.
        /// </summary>
        public LinksTests()
        {
            // As the program starts: the program type first, as the PLC type setter picks its files by it.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        [Fact]
        public void AnExceptionReportedByTheWizardReachesTheMainProgramsHandler()
        {
            // The host's address is derived from this process id, so the wizard's client, given
            // the same id, reaches this host and no other.
            int pid = Process.GetCurrentProcess().Id;
            WindLDRWCFServer server = new WindLDRWCFServer();
            string received = null;
            // The handler joins its two arguments with "|", so the assert below shows that both
            // the message and the stack trace arrive.
            server.ServiceIF.EventSendExceptionMessage = (message, stackTrace) => received = message + "|" + stackTrace;
            // The handler answers true only for a health check that carries this process's id, so
            // the true result asserted below has to come from this host.
            server.ServiceIF.EventSendNotification = (type, message) => type == EnumSendNotificateType.ServerHealthCheck && message == pid.ToString();
            ServiceHost host = new ServerHostUtility(WindLDRWCFServer.GetServiceAddress(pid), server.ServiceIF).CreateServerHost<WindLDRWCFServerInterface>();
            host.Open();
            try
            {
                // The client is a shared singleton, so this id stays set for any later test that
                // uses it.
                BatchSettingWizardWCFClient.Instance.windLDRPID = pid;
                Assert.True(BatchSettingWizardWCFClient.Instance.SendNotification(EnumSendNotificateType.ServerHealthCheck, pid.ToString()));
                BatchSettingWizardWCFClient.Instance.SendExceptionLog("failed", "at here");
                Assert.Equal("failed|at here", received);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void WithoutAMainProgramTheHealthCheckFailsSoTheWizardDoesNotStart()
        {
            // int.MaxValue is used as a process id that no running process has, so no host listens
            // at the address derived from it and the check is expected to return false rather than
            // throw.
            BatchSettingWizardWCFClient.Instance.windLDRPID = int.MaxValue;
            Assert.False(BatchSettingWizardWCFClient.Instance.SendNotification(EnumSendNotificateType.ServerHealthCheck, int.MaxValue.ToString()));
        }

        [Fact]
        public void ThePLCCertificateHasTheChosenKeyLengthAndNamesAndIsIssuedByTheNewRoot()
        {
            using (var wizard = new WindLDR.BatchSettingWizard.BatchSettingWizard())
            {
                Field<TextBoxX>(wizard, "txtCommonNameForRootCert").Text = "Test CA";
                Field<CheckBoxX>(wizard, "chkOrgNameForPLCCert").Checked = true;
                Field<TextBoxX>(wizard, "txtOrgNameForPLCCert").Text = "Plant";
                Field<TextBoxX>(wizard, "txtCommonNameForPLCCert").Text = "plc1";
                Field<CheckBoxX>(wizard, "radioKey2048bitForPrivateKey").Checked = false;
                Field<DateTimeInput>(wizard, "dtiValidFromForPLCCert").Value = new DateTime(2030, 1, 1);
                Field<DateTimeInput>(wizard, "dtiValidToForPLCCert").Value = new DateTime(2030, 3, 1);

                // MethodInfo.Invoke writes out and ref results back into the argument array, so
                // root receives the certificate in slot 0 and its key in slot 1.
                object[] root = { null, null };
                Invoke(wizard, "CreateRootCertificate", root);
                // The root certificate and key go in as the first two arguments, and the PLC
                // certificate and key come back in slots 2 and 3.
                object[] plc = { root[0], root[1], null, null };
                Invoke(wizard, "CreatePLCsCertificate", plc);

                var rootCert = (X509Certificate2)root[0];
                var plcCert = (X509Certificate2)plc[2];
                Assert.Equal("CN=Test CA", rootCert.Subject);
                Assert.Equal(2048, ((RSACryptoServiceProvider)root[1]).KeySize);
                // With the 2048-bit option unchecked the PLC key is expected at 1024 bits, while
                // the root key stays at 2048.
                Assert.Equal(1024, ((RSACryptoServiceProvider)plc[3]).KeySize);
                Assert.Contains("CN=plc1", plcCert.Subject);
                Assert.Contains("O=Plant", plcCert.Subject);
                Assert.Equal(rootCert.Subject, plcCert.Issuer);
                // The expiry is expected at the last second of the chosen end day, not at its
                // midnight.
                Assert.Equal(new DateTime(2030, 3, 1, 23, 59, 59), plcCert.NotAfter);
            }
        }

        [Fact]
        public void ASecondInstanceStartedWithSubReportsItsStartAnswersTheFirstAndEndsWhenTold()
        {
            FirstInstance first = new FirstInstance();
            // This host stands in for the first instance and takes the second instance's calls,
            // while the proxy set below carries this test's calls to the second instance over the
            // other pipe.
            ServiceHost host = new ServerHostUtility(WindLDRCommunicator.WCF_PIPE_SERVER_PREFIX_MAIN_TO_SUB, first).CreateServerHost<IWindLDRServerToWindLDR>();
            host.Open();
            WindLDRCommunicator.Instance.ClientProxy = new ClientProxyUtility<IWindLDRServerToWindLDR>(WindLDRCommunicator.WCF_PIPE_SERVER_PREFIX_SUB_TO_MAIN);
            // The program as WindLDRCommunicator.StartWindLDR starts it: <repository>/bin/Debug/net48/Main.exe /SUB.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries until it reaches the folder that holds "stubs",
            // which is taken to be the repository root.
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
            {
                root = root.Parent;
            }
            string program = Path.Combine(root.FullName, "bin", "Debug", "net48", "Main.exe");
            // On Mono an .exe cannot be started directly, so the runtime is started with the
            // quoted program path followed by /SUB.
            bool mono = Type.GetType("Mono.Runtime") != null;
            using (Process sub = Process.Start(new ProcessStartInfo(mono ? "mono" : program, (mono ? "\"" + program + "\" " : string.Empty) + "/SUB") { UseShellExecute = false }))
            {
                try
                {
                    // Allows up to two minutes for the second instance to start and call
                    // CompleteInitializeWindLDR on the host above.
                    Assert.True(first.Started.WaitOne(120000));
                    Assert.Equal(EnumPLCTypes.FC6A_C24XXXE, WindLDRCommunicator.Instance.GetPLCType());
                    Assert.False(WindLDRCommunicator.Instance.IsFBD());
                    // Exit is requested over the link, and the process then has up to 30 seconds
                    // to end by itself.
                    WindLDRCommunicator.Instance.ExitWindLDR();
                    Assert.True(sub.WaitForExit(30000));
                }
                finally
                {
                    // If the second instance is still running, for example because an assert
                    // failed, it is killed so that it does not outlive the test.
                    if (!sub.HasExited)
                    {
                        sub.Kill();
                    }
                    host.Close();
                }
            }
        }

        /// <summary> The HMI editor's start for one of its types (FT2A Touch, 144): a new project of that type, whose tags it asks for. </summary>
        [Fact]
        public void StartedByTheHmiEditorForAnFT2ATouchTheProjectIsOfThatTypeAndAnswersGetTagInfo()
        {
            using (MainForm form = new MainForm())
            {
                // The arguments as Program.Main hands them on: the program, then x:<handle> <language> <project> <type code>.
                Assert.True(NV4Communicator.Instance.InitCommunicator(new[] { "Main.exe", "x:4301", "English", "", "144" }, form));
                try
                {
                    // StartFromHmiEditor is private, so it is invoked by reflection with no
                    // arguments, after InitCommunicator has stored the type code.
                    Invoke(form, "StartFromHmiEditor", new object[0]);
                    Assert.Equal(EnumPLCTypes.FT2A_TOUCH, ((IWindLDRServerToWindLDR)form).GetPLCType());
                    Assert.NotNull(((IWindLDRServerToNV)form).GetTagInfo().Item2);
                }
                finally
                {
                    // The pipe server that this start opened is closed here, so a later test can
                    // open it again on the same name.
                    WindLDRToNVPipeServer.Default.CloseWCFPipeServer(WindLDRToNVPipeServer.ServerType.WindLDR);
                }
            }
        }

        /// <summary> The HMI editor's tags become device tags of the project, which the tag file keeps. </summary>
        [Fact]
        public void TagsSetByTheHmiEditorAreTheProjectsTags()
        {
            using (MainForm form = new MainForm())
            {
                // Tags come in as the HMI editor sends them: an address, a name and a comment for
                // each.
                Assert.True(((IWindLDRServerToNV)form).SetTagInfo(new List<TagInfo>
                {
                    new TagInfo { Address = "M0010", Name = "HMI_LAMP", Comment = "lamp" },
                    new TagInfo { Address = "D0020", Name = "HMI_SETPOINT", Comment = "setpoint" }
                }));

                // The tag file that the tag editor opens and the saved project holds.
                string file = Path.Combine(Path.GetTempPath(), "LinksTests" + Guid.NewGuid().ToString("N"));
                // The serializer adds the .tag extension to the given path, which is why the
                // delete below names file + ".tag".
                new TagFileSerializer().Write(file, Field<ISymbolTable>(form, "symbolTable"));
                ISymbolTable written = new TagFileSerializer().Read(file, new SymbolTable(-1));
                // The file is deleted before the asserts, so a failing assert leaves no file
                // behind.
                File.Delete(file + ".tag");
                Assert.Equal("HMI_LAMP", written.GetTagName("M0010"));
                Assert.Equal("setpoint", written.GetCommentUsingAllocationNumber("D0020"));
            }
        }

        /// <summary> A project saved as Src.pjw and copied as HmiSrc.pjw opens (here as the instance that Import Main Program starts opens it). </summary>
        [Fact]
        public void AProjectFileRenamedAfterSavingOpensWithItsTags()
        {
            string folder = Path.Combine(Path.GetTempPath(), "LinksTests" + Guid.NewGuid().ToString("N"));
            string working = Directory.CreateDirectory(Path.Combine(folder, "work")).FullName;
            Ladder ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            ISymbolTable table = new SymbolTable(0);
            table.Add("LAMP", "run lamp", "Q0000").SetSymbolType(EnumOperandFieldType.eDevice);
            // SaveProject writes Src.pjw into folder, and the copy below relies on that name.
            Assert.True(new LadderSerialiser().SaveProject("Src", folder, working, ladder, table, null, false, false, null));
            File.Copy(Path.Combine(folder, "Src.pjw"), Path.Combine(folder, "HmiSrc.pjw"));

            using (MainForm form = new MainForm())
            {
                // The link's call runs on the window's thread, which needs the window's handle.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                // The project is opened under the copied name, so its tags must not depend on the
                // name it was saved with.
                Assert.True(((IWindLDRServerToWindLDR)form).OpenProject(Path.Combine(folder, "HmiSrc.pjw")));
                Assert.Equal("LAMP", Field<ISymbolTable>(form, "symbolTable").GetTagName("Q0000"));
            }
        }

        /// <summary>
        /// The first instance's end of the link: it only notes that the second one has started.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
        private class FirstInstance : IWindLDRServerToWindLDR
        {
            /// <summary>
            /// The event stays set once it has been signalled, so a wait that starts after the call
            /// still returns true.
            /// </summary>
            public readonly ManualResetEvent Started = new ManualResetEvent(false);
            /// <summary>
            /// Only this call matters to the test; every other member returns a default value.
            /// </summary>
            public void CompleteInitializeWindLDR() { Started.Set(); }
            public List<ProgramInfo> GetProgramInfo() { return null; }
            public void ExitWindLDR() { }
            public bool OpenProject(string filePath) { return false; }
            public bool IsFBD() { return false; }
            public EnumPLCTypes GetPLCType() { return default(EnumPLCTypes); }
            public bool IsPartProtect() { return false; }
            public string WriteMainProgram() { return null; }
            public void PassFocus(IntPtr windowHandle) { }
        }

        /// <summary>
        /// Reads a private field declared on the owner's own runtime type; if no such field exists,
        /// GetField returns null and the call throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Invoke(object owner, string name, object[] arguments)
        {
            // Calls a private method declared on the owner's runtime type; exceptions thrown
            // inside it arrive wrapped in TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }
    }
}
