using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using WindLDR.Globals;
using WindOINV4.WCFNetNamedPipeService;

namespace WindLDR.WCFForBatchSettingWizard
{
    /// <summary>
    /// The wizard's end of the link with the main program that started it. Each call goes to the service of the
    /// main program whose process id is windLDRPID; when the main program cannot be reached the call answers
    /// false, null or the screen centre.
    /// </summary>
    public class BatchSettingWizardWCFClient
    {
        private static readonly BatchSettingWizardWCFClient instance = new BatchSettingWizardWCFClient();

        private ClientProxyUtility<WindLDRWCFServerInterface> proxyUtility;
        private int proxyPID;

        /// <summary>
        /// Process id of the main program that started the wizard.
        /// </summary>
        public int windLDRPID;

        private BatchSettingWizardWCFClient()
        {
        }

        /// <summary>
        /// The one client of the wizard.
        /// </summary>
        public static BatchSettingWizardWCFClient Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Sends a notification; true when the main program handled it.
        /// </summary>
        public bool SendNotification(EnumSendNotificateType type, string message)
        {
            return this.Call(server => server.SendNotification(type, message), false);
        }

        /// <summary>
        /// Asks for the root certificate and private key kept in the project (index 0 and 1); null when unreachable.
        /// </summary>
        public byte[][] SendRequestRootCertificateAndPrivateKey()
        {
            return this.Call(server => server.SendRequestRootCertificateAndPrivateKey(), null);
        }

        /// <summary>
        /// Asks for the centre of the main program's window; the centre of the screen when unreachable.
        /// </summary>
        public Point SendRequestCenterPosOfParentWindow()
        {
            Point? center = this.Call<Point?>(server => server.SendRequestCenterPosOfParentWindow(), null);
            if (center.HasValue)
            {
                return center.Value;
            }

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            return new Point(area.X + area.Width / 2, area.Y + area.Height / 2);
        }

        /// <summary>
        /// Sends the PLC's certificate and private key.
        /// </summary>
        public bool SendPLCCertificateAndPrivateKey(byte[] plcCert, byte[] plcPrivateKey)
        {
            return this.Call(server => server.SendPLCCertificateAndPrivateKey(plcCert, plcPrivateKey), false);
        }

        /// <summary>
        /// Sends the root certificate and its private key.
        /// </summary>
        public bool SendRootCertificateAndPrivateKey(byte[] rootCert, byte[] rootPrivateKey)
        {
            return this.Call(server => server.SendRootCertificateAndPrivateKey(rootCert, rootPrivateKey), false);
        }

        /// <summary>
        /// Sends an exception's message and stack trace to the main program's error log.
        /// </summary>
        public void SendExceptionLog(string message, string stackTrace)
        {
            this.Call(server => { server.SendExceptionMessage(message, stackTrace); return true; }, false);
        }

        private T Call<T>(Func<WindLDRWCFServerInterface, T> call, T unreachable)
        {
            try
            {
                if (this.proxyUtility == null || this.proxyPID != this.windLDRPID)
                {
                    this.proxyUtility?.Close();
                    this.proxyUtility = new ClientProxyUtility<WindLDRWCFServerInterface>(WindLDRWCFServer.GetServiceAddress(this.windLDRPID));
                    this.proxyPID = this.windLDRPID;
                }

                return call(this.proxyUtility.CreateClientProxy());
            }
            catch (CommunicationException)
            {
                return unreachable;
            }
            catch (TimeoutException)
            {
                return unreachable;
            }
        }
    }
}
