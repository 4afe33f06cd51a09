using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;
using WindOINV4.WCFNetNamedPipeService;

namespace WindLDR.WCFForBatchSettingWizard
{
    /// <summary>
    /// The main program's end of the link with the certificate wizard (BatchSettingWizard.exe). The caller fills
    /// ServiceIF with its handlers; InvokeBatchSettingWizard serves them at the address of this process and starts
    /// the wizard with the selected language and this process's id. The host closes when the wizard exits.
    /// </summary>
    public class WindLDRWCFServer
    {
        /// <summary>
        /// File name of the wizard program, looked for beside this program.
        /// </summary>
        private const string WizardFileName = "BatchSettingWizard.exe";

        /// <summary>
        /// Host of the wizard started last; a new start replaces it, since both would use the same address.
        /// </summary>
        private static ServiceHost currentHost;

        private static readonly object hostLock = new object();

        /// <summary>
        /// The served object: the wizard's calls go to its handlers.
        /// </summary>
        public WindLDRWCFServerIF ServiceIF { get; } = new WindLDRWCFServerIF();

        /// <summary>
        /// Address at which the main program with the given process id serves the wizard.
        /// </summary>
        /// <param name="processId">process id of the main program</param>
        /// <returns>service address</returns>
        public static string GetServiceAddress(int processId)
        {
            return "net.pipe://localhost/WindLDRWCFServerForBatchSettingWizard" + processId;
        }

        /// <summary>
        /// Opens the service for ServiceIF and starts the wizard with arguments &lt;Language&gt; &lt;process id&gt;.
        /// </summary>
        public void InvokeBatchSettingWizard()
        {
            int processId = Process.GetCurrentProcess().Id;
            ServiceHost host = new ServerHostUtility(GetServiceAddress(processId), this.ServiceIF).CreateServerHost<WindLDRWCFServerInterface>();
            lock (hostLock)
            {
                CloseHost(currentHost);
                host.Open();
                currentHost = host;
            }

            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, WizardFileName),
                    WindLDROptionsData.Instance.SelectedLanguage + " " + processId)
                {
                    UseShellExecute = false,
                    WorkingDirectory = Application.StartupPath
                };
                Process wizard = new Process { StartInfo = startInfo, EnableRaisingEvents = true };
                wizard.Exited += (sender, e) =>
                {
                    lock (hostLock)
                    {
                        if (currentHost == host)
                        {
                            currentHost = null;
                        }
                    }
                    CloseHost(host);
                    wizard.Dispose();
                };
                wizard.Start();
            }
            catch
            {
                lock (hostLock)
                {
                    if (currentHost == host)
                    {
                        currentHost = null;
                    }
                }
                CloseHost(host);
                throw;
            }
        }

        private static void CloseHost(ServiceHost host)
        {
            if (host == null)
            {
                return;
            }

            try
            {
                host.Close();
            }
            catch (CommunicationException)
            {
                host.Abort();
            }
            catch (TimeoutException)
            {
                host.Abort();
            }
        }
    }

    /// <summary>
    /// Implements the wizard contract by calling the handlers the main program set.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class WindLDRWCFServerIF : WindLDRWCFServerInterface
    {
        public Func<EnumSendNotificateType, string, bool> EventSendNotification { get; set; }

        public Func<byte[][]> EventSendRequestRootCertificateAndPrivateKey { get; set; }

        public Func<Point> EventSendRequestCenterPosOfParentWindow { get; set; }

        public Func<byte[], byte[], bool> EventSendPLCCertificateAndPrivateKey { get; set; }

        public Func<byte[], byte[], bool> EventSendRootCertificateAndPrivateKey { get; set; }

        public Action<string, string> EventSendExceptionMessage { get; set; }

        public bool SendNotification(EnumSendNotificateType type, string message)
        {
            return this.EventSendNotification != null && this.EventSendNotification(type, message);
        }

        public byte[][] SendRequestRootCertificateAndPrivateKey()
        {
            return this.EventSendRequestRootCertificateAndPrivateKey?.Invoke();
        }

        public Point SendRequestCenterPosOfParentWindow()
        {
            return this.EventSendRequestCenterPosOfParentWindow != null ? this.EventSendRequestCenterPosOfParentWindow() : Point.Empty;
        }

        public bool SendPLCCertificateAndPrivateKey(byte[] plcCert, byte[] plcPrivateKey)
        {
            return this.EventSendPLCCertificateAndPrivateKey != null && this.EventSendPLCCertificateAndPrivateKey(plcCert, plcPrivateKey);
        }

        public bool SendRootCertificateAndPrivateKey(byte[] rootCert, byte[] rootPrivateKey)
        {
            return this.EventSendRootCertificateAndPrivateKey != null && this.EventSendRootCertificateAndPrivateKey(rootCert, rootPrivateKey);
        }

        public void SendExceptionMessage(string message, string stackTrace)
        {
            this.EventSendExceptionMessage?.Invoke(message, stackTrace);
        }
    }
}
