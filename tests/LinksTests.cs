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
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.WCFForBatchSettingWizard;
using WindOINV4.WCFNetNamedPipeService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The certificate wizard (017): its certificate creation and its link with the main program; the
    /// link of the program with a second instance of itself (018).
    /// </summary>
    public class LinksTests
    {
        [Fact]
        public void AnExceptionReportedByTheWizardReachesTheMainProgramsHandler()
        {
            int pid = Process.GetCurrentProcess().Id;
            WindLDRWCFServer server = new WindLDRWCFServer();
            string received = null;
            server.ServiceIF.EventSendExceptionMessage = (message, stackTrace) => received = message + "|" + stackTrace;
            server.ServiceIF.EventSendNotification = (type, message) => type == EnumSendNotificateType.ServerHealthCheck && message == pid.ToString();
            ServiceHost host = new ServerHostUtility(WindLDRWCFServer.GetServiceAddress(pid), server.ServiceIF).CreateServerHost<WindLDRWCFServerInterface>();
            host.Open();
            try
            {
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

                object[] root = { null, null };
                Invoke(wizard, "CreateRootCertificate", root);
                object[] plc = { root[0], root[1], null, null };
                Invoke(wizard, "CreatePLCsCertificate", plc);

                var rootCert = (X509Certificate2)root[0];
                var plcCert = (X509Certificate2)plc[2];
                Assert.Equal("CN=Test CA", rootCert.Subject);
                Assert.Equal(2048, ((RSACryptoServiceProvider)root[1]).KeySize);
                Assert.Equal(1024, ((RSACryptoServiceProvider)plc[3]).KeySize);
                Assert.Contains("CN=plc1", plcCert.Subject);
                Assert.Contains("O=Plant", plcCert.Subject);
                Assert.Equal(rootCert.Subject, plcCert.Issuer);
                Assert.Equal(new DateTime(2030, 3, 1, 23, 59, 59), plcCert.NotAfter);
            }
        }

        [Fact]
        public void ASecondInstanceStartedWithSubReportsItsStartAnswersTheFirstAndEndsWhenTold()
        {
            FirstInstance first = new FirstInstance();
            ServiceHost host = new ServerHostUtility(WindLDRCommunicator.WCF_PIPE_SERVER_PREFIX_MAIN_TO_SUB, first).CreateServerHost<IWindLDRServerToWindLDR>();
            host.Open();
            WindLDRCommunicator.Instance.ClientProxy = new ClientProxyUtility<IWindLDRServerToWindLDR>(WindLDRCommunicator.WCF_PIPE_SERVER_PREFIX_SUB_TO_MAIN);
            // The program as WindLDRCommunicator.StartWindLDR starts it: <repository>/bin/Debug/net48/Main.exe /SUB.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
            {
                root = root.Parent;
            }
            string program = Path.Combine(root.FullName, "bin", "Debug", "net48", "Main.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            using (Process sub = Process.Start(new ProcessStartInfo(mono ? "mono" : program, (mono ? "\"" + program + "\" " : string.Empty) + "/SUB") { UseShellExecute = false }))
            {
                try
                {
                    Assert.True(first.Started.WaitOne(120000));
                    Assert.Equal(EnumPLCTypes.FC6A_C24XXXE, WindLDRCommunicator.Instance.GetPLCType());
                    Assert.False(WindLDRCommunicator.Instance.IsFBD());
                    WindLDRCommunicator.Instance.ExitWindLDR();
                    Assert.True(sub.WaitForExit(30000));
                }
                finally
                {
                    if (!sub.HasExited)
                    {
                        sub.Kill();
                    }
                    host.Close();
                }
            }
        }

        /// <summary>
        /// The first instance's end of the link: it only notes that the second one has started.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
        private class FirstInstance : IWindLDRServerToWindLDR
        {
            public readonly ManualResetEvent Started = new ManualResetEvent(false);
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

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Invoke(object owner, string name, object[] arguments)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }
    }
}
