/*
 * Links two running copies of the same executable over WCF named pipes: a main instance and a sub
 * instance launched with /SUB. Each side first calls its own Init method, which points clientProxy
 * at the peer's address and hosts this side's pipe server through WindLDRToWindLDRPipeServer. The
 * main side then calls StartWindLDR and blocks until the boot flag is cleared or one minute
 * passes. The remaining methods forward calls to the peer through a proxy from CreateClientProxy,
 * and ExitWindLDR and CloseClientProxy tear the link down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using System.Timers;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using WindLDR.Serialization;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace CommunicationManager.TCE
{
    public class WindLDRCommunicator
    {
        /// <summary>
        /// The two addresses are used in mirror image: each side hosts one and connects its proxy
        /// to the other, so main and sub must call opposite Init methods.
        /// </summary>
        public const string WCF_PIPE_SERVER_PREFIX_MAIN_TO_SUB = "net.pipe://localhost/MainToSub";
        public const string WCF_PIPE_SERVER_PREFIX_SUB_TO_MAIN = "net.pipe://localhost/SubToMain";

        /// <summary>
        /// Several methods read this field rather than Instance, so they rely on Instance having
        /// created it earlier.
        /// </summary>
        private static WindLDRCommunicator instance;
        private ClientProxyUtility<WindLDR.CommonInterfaces.IWindLDRServerToWindLDR> clientProxy;
        private Process WindLDRProcess;
        /// <summary>
        /// Shared by the wait loop in StartWindLDR, its timer callback and CloseProgress; clearing
        /// it ends the wait.
        /// </summary>
        private bool booting;

        public ClientProxyUtility<WindLDR.CommonInterfaces.IWindLDRServerToWindLDR> ClientProxy
        {
            get { return clientProxy; }
            set { clientProxy = value;}
        }

        public enum ResultCode
        {
            Success = 0,

            Unknown = -99
        }

        public ResultCode Result { get; set; }

        public static WindLDRCommunicator Instance
        {
            get
            {
                if (instance == null)
                    instance = new WindLDRCommunicator();

                return instance;
            }
        }

        /// <summary>
        /// Main-side setup: the proxy targets the SubToMain address and the hosted server listens
        /// on MainToSub, with mainForm as the service object. Any exception is logged and reported
        /// as false.
        /// </summary>
        public bool InitCommunicator(System.Windows.Forms.Form mainForm)
        {
            try
            {
                clientProxy = new ClientProxyUtility<WindLDR.CommonInterfaces.IWindLDRServerToWindLDR>(WCF_PIPE_SERVER_PREFIX_SUB_TO_MAIN);

                if (WindLDRToWindLDRPipeServer.Default.StartWCFPipeServer(WCF_PIPE_SERVER_PREFIX_MAIN_TO_SUB, mainForm) == false)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sub-side mirror of InitCommunicator with the two addresses swapped, so the sub's proxy
        /// reaches the main's server and the main's proxy reaches the sub's.
        /// </summary>
        public bool InitCommunicatorSub(System.Windows.Forms.Form mainForm)
        {
            try
            {
                clientProxy = new ClientProxyUtility<WindLDR.CommonInterfaces.IWindLDRServerToWindLDR>(WCF_PIPE_SERVER_PREFIX_MAIN_TO_SUB);

                if (WindLDRToWindLDRPipeServer.Default.StartWCFPipeServer(WCF_PIPE_SERVER_PREFIX_SUB_TO_MAIN, mainForm) == false)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));

                return false;
            }
            return true;
        }

        public bool StartWindLDR()
        {
            WindLDRProcess = new Process();

            // The sub is the same executable as the running program, told apart only by the /SUB
            // argument.
            WindLDRProcess.StartInfo.FileName = Assembly.GetEntryAssembly().Location;
            WindLDRProcess.StartInfo.Arguments = "/SUB";
            WindLDRProcess.Start();

            var result = true;
            booting = true;

            // One-minute boot deadline: if it fires before booting is cleared, the sub process is
            // killed and false is returned.
            using (System.Timers.Timer progressTimer = new System.Timers.Timer(60000)) //1 min.
            {
                // Runs on a timer thread rather than the UI thread, and only sets the shared flags
                // and kills the process.
                progressTimer.Elapsed += (s, e) =>
                {
                    booting = false;
                    result = false;
                    WindLDRProcess.Kill();
                };

                progressTimer.Start();

                // Polls every 100 ms while pumping window messages so the UI keeps responding; the
                // loop ends when CloseProgress or the timer clears booting.
                while (booting)
                {
                    Task.Delay(100).Wait();
                    Application.DoEvents();
                }
            }

            return result;
        }

        public bool OpenProject(string filePath)
        {
            // The pipe call runs on a pool thread while the UI thread pumps messages every 100 ms
            // until it finishes; task.Result rethrows any failure wrapped in an
            // AggregateException.
            var task = Task.Run(() => { return Instance.ClientProxy.CreateClientProxy().OpenProject(filePath); });

            while (!task.Wait(100))
            {
                Application.DoEvents();
            }

            return task.Result;
        }

        public void PassFocus(IntPtr hWnd)
        {
            instance.clientProxy.CreateClientProxy().PassFocus(hWnd);
        }

        public bool IsFBD()
        {
            return instance.clientProxy.CreateClientProxy().IsFBD();
        }

        public EnumPLCTypes GetPLCType() 
        {
            return instance.clientProxy.CreateClientProxy().GetPLCType();
        }

        public bool IsPartProtect()
        {
            return instance.clientProxy.CreateClientProxy().IsPartProtect();
        }

        /// <summary>
        /// Asks the peer to write its main program to a file, then reads that file into the given
        /// ladder and symbol table using the peer's PLC type. The result is always true, and
        /// failures surface as exceptions.
        /// </summary>
        public bool ImportMainProgramForLadder(ILadder ladder, ISymbolTable symbolTable)
        {
            using (FileStream tempFile = new FileStream(instance.ClientProxy.CreateClientProxy().WriteMainProgram(), FileMode.Open, FileAccess.Read))
            {
                LadderProgramSerializer programSerializer = new LadderProgramSerializer(90500);

                programSerializer.ReadLadderProgram(tempFile, ref ladder, ref symbolTable, false, Instance.clientProxy.CreateClientProxy().GetPLCType());
            }

            // After loading, every program is flagged as modified and the view is reset to the
            // first rung at the origin.
            ladder.MainProgram.SetIsModifiedForAllPrograms(true);
            ladder.MainProgram.CurrentRungIndex = 0;
            ladder.MainProgram.CurrentStartPosition = new System.Drawing.Point(0, 0);

            return true;
        }

        public List<ProgramInfo> GetProgramInfo()
        {
            return instance.ClientProxy.CreateClientProxy().GetProgramInfo();
        }

        /// <summary>
        /// Asks the peer to exit and logs any failure. In every case it then kills the launched
        /// process if it is still running and releases the Process object.
        /// </summary>
        public void ExitWindLDR()
        {
            try
            {
                Instance.ClientProxy.CreateClientProxy().ExitWindLDR();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
            }
            finally
            {
                if (WindLDRProcess != null)
                {
                    if (!WindLDRProcess.HasExited)
                    {
                        WindLDRProcess.Kill();
                    }

                    WindLDRProcess.Close();
                    WindLDRProcess.Dispose();
                    // Nulling the field lets a repeated call skip the cleanup.
                    WindLDRProcess = null;
                }
            }
        }

        /// <summary>
        /// Ends the StartWindLDR wait loop with its result still true.
        /// </summary>
        public void CloseProgress()
        {
            booting = false;
        }

        public void CompleteInitializeWindLDR()
        {
            Instance.ClientProxy.CreateClientProxy().CompleteInitializeWindLDR();
        }

        /// <summary>
        /// Stops this side's hosted pipe server first, then closes the proxy to the peer.
        /// </summary>
        public void CloseClientProxy()
        {
            WindLDRToWindLDRPipeServer.Default.CloseWCFPipeServer();
            clientProxy.Close();
        }
    }
}
