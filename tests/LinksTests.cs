using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using WindLDR.Globals;
using WindLDR.WCFForBatchSettingWizard;
using WindOINV4.WCFNetNamedPipeService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The certificate wizard (017): its certificate creation and its link with the main program.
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
