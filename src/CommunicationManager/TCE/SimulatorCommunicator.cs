/*
 * Links this application to a simulator process through WCF named pipes in both directions: a
 * client proxy that calls the simulator's service, and a pipe server that receives calls.
 * InitCommunicator parses the simulator handle, builds the proxy address from it, and starts the
 * server through InitWCFServer, recording the outcome in errorCodeAtInitialize.
 * WindLDRSimulationStartupComplete then reports that code, the process ID and the window handle
 * through the proxy. The three methods that call through the proxy catch and log exceptions
 * instead of passing them on. CloseClientProxy and CloseWCFServer release the two ends separately.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindOINV4.WCFNetNamedPipeService;

namespace CommunicationManager.TCE
{
    /*
     *  Support Simulation
     */
    /// <summary>
    /// Communication manger for simulation mode.
    /// </summary>
    public class SimulatorCommunicator
    {
        public const string WCF_PIPE_SERVER_SIMULATOR_TO_WINDLDR_PREFIX = "net.pipe://localhost/simulatorToWindLDR";
        
        /// <summary>
        /// Created on the first read of Instance. The constructor is public, so other instances can
        /// still exist, each with its own proxy, handles and error code.
        /// </summary>
        private static SimulatorCommunicator instance;
        /// <summary>
        /// Stays null until InitCommunicator gets past the handle check. While it is null, the
        /// proxy calls below throw inside their try blocks and report failure.
        /// </summary>
        private ClientProxyUtility<ISimulatorServerToWindLDR> clientProxy = null; 

        /// <summary>
        /// Window handle of the main form, set by InitWCFServer. It identifies the pipe server and
        /// is sent to the simulator in the startup message.
        /// </summary>
        private int windLDRHandler = 0;
        /// <summary>
        /// Set only by a successful int.Parse in InitCommunicator. If parsing fails, it keeps its
        /// previous value, which is 0 on a new instance.
        /// </summary>
        private int simulatorHandler = 0;

        public static SimulatorCommunicator Instance
        {
            get { return instance ?? (instance = new SimulatorCommunicator()); }
        }

        /// <summary>
        /// Outcome of the most recent initialization, which WindLDRSimulationStartupComplete
        /// reports to the simulator. Both init methods reset it to Success when they start.
        /// </summary>
        protected int errorCodeAtInitialize = NV4IFReturnValue.Success;
        public SimulatorCommunicator()
        {
        }

        public int SimulatorHandler
        {
            get { return simulatorHandler; }
        }

        /// <summary>
        /// Initialization of SimulatorCommunicator.
        /// Process a named pipe for communication between WindLDR and Simulation.
        /// </summary>
        /// <param name="argSimuHandle">Simulator관련 Handle</param>
        /// <param name="mainForm">WindLDR's main form</param>
        /// <returns>Success(true) or Fail(false)</returns>
        public bool InitCommunicator(string argSimuHandle, Form mainForm)
        {
            errorCodeAtInitialize = NV4IFReturnValue.Success;
            try
            {
                // A null or empty handle is refused with ArgumentError before any proxy or server
                // is created.
                if (string.IsNullOrEmpty(argSimuHandle))
                {
                    errorCodeAtInitialize = NV4IFReturnValue.ArgumentError;
                    return false;
                }

                // int.Parse throws on a non-numeric handle. The catch below turns that into
                // UnknownError, and no proxy is created.
                simulatorHandler = int.Parse(argSimuHandle);

                clientProxy = new ClientProxyUtility<ISimulatorServerToWindLDR>(WCF_PIPE_SERVER_SIMULATOR_TO_WINDLDR_PREFIX + argSimuHandle);

                // InitWCFServer resets errorCodeAtInitialize when it starts and sets UnknownError
                // itself when it fails, so this assignment repeats that result.
                if (!InitWCFServer(mainForm))
                {
                    errorCodeAtInitialize = NV4IFReturnValue.UnknownError;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.ApplicationError));
                errorCodeAtInitialize = NV4IFReturnValue.UnknownError;
            }
            // Returns true only if no step recorded an error code.
            return errorCodeAtInitialize == NV4IFReturnValue.Success;
        }

        /// <summary>
        /// WCF
        /// 명령어 수신 : WindO/I-NV4에서 WindLDR로 보내는 명령에 대해 수행하는 WCF 서버 처리 함수.
        /// </summary>
        /// <param name="mainForm">WindLDR's main form</param>
        /// <returns>Success(true) or Fail(false)</returns>
        public bool InitWCFServer(Form mainForm)
        {
            errorCodeAtInitialize = NV4IFReturnValue.Success;

            try
            {
                // Reading the handle is inside the try, so any exception here is logged and
                // reported as UnknownError. The same number, as text, identifies the server
                // started below.
                windLDRHandler = mainForm.Handle.ToInt32();

                if (!WindLDRToNVPipeServer.Default.StartWCFPipeServer(windLDRHandler.ToString(), mainForm, 
                                                                      WindLDRToNVPipeServer.ServerType.WindLDRToSimulator))
                {
                    errorCodeAtInitialize = NV4IFReturnValue.UnknownError;
                }
            }
            catch (Exception ex)    
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.ApplicationError));
                errorCodeAtInitialize = NV4IFReturnValue.UnknownError;
            }
            return errorCodeAtInitialize == NV4IFReturnValue.Success;
        }

        /// <summary>
        /// Association Simulation actions after initialization sucess or fail.
        /// </summary>
        /// <param name="isSuccessed">Result of initialization.</param>
        /// <returns>Result of action.</returns>
        public bool WindLDRSimulationStartupComplete(bool isSuccessed)
        {
            // When isSuccessed is false, the simulator receives UnknownError whatever the stored
            // code is. When it is true, the simulator receives the code left by initialization,
            // which may itself be an error.
            WindLDRAssociationInit connectionInfo = new WindLDRAssociationInit()
            {
                processID = Process.GetCurrentProcess().Id,
                handle = windLDRHandler,
                errcode = isSuccessed ? errorCodeAtInitialize : NV4IFReturnValue.UnknownError,
                NamedPipePLCSendServerName = AssociationSimulation.NAMEDPIPE_PLC_SENDSERVER_NAME,
                NamedPipePLCReceiveServerName = AssociationSimulation.NAMEDPIPE_PLC_RECEIVE_SENDSERVER_NAME,
            };

            try
            {
                // The log is written only after the call returns. Its detail string is the process
                // ID, handle and the two pipe names, each followed by a comma.
                clientProxy.CreateClientProxy().WindLDRSimulationStartupComplete(connectionInfo);
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("WLR->Simulator",
                                                                   "WindLDRSimulationStartupComplete",
                                                                   connectionInfo.processID.ToString() + "," +
                                                                   connectionInfo.handle.ToString() + "," +
                                                                   connectionInfo.NamedPipePLCSendServerName + "," +
                                                                   connectionInfo.NamedPipePLCReceiveServerName + ",",
                                                                   "void");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.ApplicationError));
                // Any failure, including a null clientProxy, is logged and reported as false
                // instead of being thrown.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Request to stop Association Simulation from WindLDR
        /// </summary>
        public bool StopAssociationSimulationFromWindLDR()
        {
            try
            {
                // Like the startup notice, this returns false on any exception so the caller can
                // react.
                clientProxy.CreateClientProxy().StopAssociationSimulationFromWindLDR();
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("WLR->Simulator",
                                                                   "StopAssociationSimulationFromWindLDR",
                                                                   "", "void");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.ApplicationError));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sent error message that not permitted out of range operand address access
        /// in connecting simulation mode with WindLDR. 
        /// </summary>
        public void DeviceOutOfRangeErrorFromWindLDR()
        {
            try
            {
                // This notice returns nothing, so a failed send shows up only in the error log.
                clientProxy.CreateClientProxy().DeviceOutOfRangeErrorFromWindLDR();
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("WLR->Simulator",
                                                                   "DeviceOutOfRangeErrorFromWindLDR",
                                                                   "", "void");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.ApplicationError));
            }
        }

        /// <summary>
        /// shutdown a client proxy
        /// </summary>
        public void CloseClientProxy()
        {
            // Does nothing when no proxy was ever created.
            clientProxy?.Close();
        }

        /// <summary>
        /// shutdown a NamedPipeServer
        /// </summary>
        public void CloseWCFServer()
        {
            // Closes only the WindLDRToSimulator server started in InitWCFServer. The client proxy
            // is closed separately through CloseClientProxy.
            WindLDRToNVPipeServer.Default.CloseWCFPipeServer(
                          WindLDRToNVPipeServer.ServerType.WindLDRToSimulator);
        }
    }
}
