/*
 * Hosts up to two WCF named-pipe servers, one per ServerType, at addresses built from a fixed
 * prefix plus a caller-given suffix. The enum value is the index into ServerName, ServiceHostList
 * and IsWCFServerStarting, and Default sizes both arrays to two slots on first use.
 * StartWCFPipeServer opens the host for a type once and marks it started. CloseWCFPipeServer
 * aborts that host and clears the mark so the type can be started again.
 */
using System;
using System.ServiceModel;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.Globals.Enums;

namespace CommunicationManager.TCE
{
    public class WindLDRToNVPipeServer
    {
        public enum ServerType
        {
            /// <summary>
            /// WindLDR가 TCE를 띄울 때(Hwnd 전달)
            /// </summary>
            WindLDR = 0,
            /// <summary>
            /// 시뮬레이터가 WindLDR을 띄울 때
            /// </summary>
            WindLDRToSimulator,
        }

        private static WindLDRToNVPipeServer instance = null;
        /// <summary>
        /// Indexed by ServerType: WindLDR uses slot 0 and WindLDRToSimulator uses slot 1.
        /// </summary>
        public static readonly string[] ServerName = 
        {
            "net.pipe://localhost/WindLDRToNV",
            "net.pipe://localhost/simulatorToWindLDR"
        };

        public ServiceHost[] ServiceHostList;
        public bool[] IsWCFServerStarting;

        public static WindLDRToNVPipeServer Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new WindLDRToNVPipeServer();
                    instance.ServiceHostList = new ServiceHost[2];
                    instance.IsWCFServerStarting = new bool[2];
                }
                return instance;
            }
        }

        /// <summary>
        /// A second start for a type already marked as started does nothing and returns true. If
        /// opening throws, the error is logged, false is returned and the flag stays false, so a
        /// later call can retry.
        /// </summary>
        public bool StartWCFPipeServer(string hwnd, object instance, ServerType type)
        {
            bool ret = true;

            try
            {
                int index = GetIndexByServerType(type);

                if ((IsWCFServerStarting != null) && (IsWCFServerStarting[index] == false))
                {
                    // The contract follows the type: IWindLDRServerToNV for slot 0 and
                    // IWindLDRServerToSimulator for slot 1.
                    if (type == ServerType.WindLDR)
                    {
                        CreateAndOpenServerHost<IWindLDRServerToNV>(hwnd, instance, index);
                    }
                    else if (type == ServerType.WindLDRToSimulator)
                    {
                        CreateAndOpenServerHost<IWindLDRServerToSimulator>(hwnd, instance, index);
                    }

                    IsWCFServerStarting[index] = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
                ret = false;
            }

            return ret;
        }

        private void CreateAndOpenServerHost<T>(string hwnd, object instance, int serverIndex)
        {
            if (ServiceHostList != null)
            {
                ServerHostUtility serverHost = new ServerHostUtility(ServerName[serverIndex] + hwnd, instance);
                ServiceHostList[serverIndex] = serverHost.CreateServerHost<T>();
                ServiceHostList[serverIndex].Open();
            }
        }

        public void CloseWCFPipeServer(ServerType type)
        {
            try
            {
                int index = GetIndexByServerType(type);

                // The host is aborted rather than closed, which drops open channels without
                // waiting; the array entry itself is left in place.
                if (ServiceHostList != null && ServiceHostList.Length > 1 && ServiceHostList[index] != null)
                {
                    if ((ServiceHostList[index].State != CommunicationState.Closing) || (ServiceHostList[index].State != CommunicationState.Closed))
                    {
                        ServiceHostList[index].Abort();
                    }
                }

                if (IsWCFServerStarting != null)
                {
                    IsWCFServerStarting[index] = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
            }
        }

        /// <summary>
        /// Converts the enum to its numeric value, which is 0 or 1 for the declared members.
        /// </summary>
        private int GetIndexByServerType(ServerType type)
        {
            return Convert.ToInt16(type);
        }
    }
}
