/*
 * Hosts a single WCF named-pipe server for the IWindLDRServerToWindLDR contract, which two
 * instances of the program use to call each other. IsWCFServerStarting prevents a second host from
 * being opened. Closing aborts the host and clears the flag so the server can be started again.
 */
using System;
using System.ServiceModel;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace CommunicationManager.TCE
{
    public class WindLDRToWindLDRPipeServer
    {
        private static WindLDRToWindLDRPipeServer instance = null;

        public static WindLDRToWindLDRPipeServer Default
        {
            get
            {
                if (instance == null)
                    instance = new WindLDRToWindLDRPipeServer();
                return instance;
            }
        }

        private ServiceHost host;

        public bool IsWCFServerStarting;

        /// <summary>
        /// hwnd is used as the complete pipe address. A failure is logged and returns false with
        /// the flag still clear.
        /// </summary>
        public bool StartWCFPipeServer(string hwnd, object instance)
        {
            bool ret = true;

            try
            {
                if (IsWCFServerStarting == false)
                {
                    ServerHostUtility serverHost = new ServerHostUtility(hwnd, instance);
                    host = serverHost.CreateServerHost<IWindLDRServerToWindLDR>();
                    host.Open();

                    IsWCFServerStarting = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Abort drops open channels at once instead of waiting for calls in progress; the flag is
        /// reset even when no host exists.
        /// </summary>
        public void CloseWCFPipeServer()
        {
            try
            {
                if (host != null)
                {
                    if ((host.State != CommunicationState.Closing) || (host.State != CommunicationState.Closed))
                    {
                        host.Abort();
                    }
                }

                IsWCFServerStarting = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
            }
        }
    }
}
