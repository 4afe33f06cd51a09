using System;
using System.Windows.Forms;
using CommunicationManager.TCE;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;

namespace WindLDR
{
    /// <summary>
    /// The start of the program.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The configuration data is found beside the program; this must be set before the
            // configuration manager is first used.
            ConfigurationManager.ApplicationPath = Application.StartupPath;
            // The options (language, save, ports, FBD preferences) must be loaded before any
            // window or resource string is created, from the WINDLDR.ini the options dialog writes.
            WindLDROptionsData.Instance.ReadIniSettings(INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath));
            // Naming the user's folder built the resource table before the options were read (in
            // English); it is built again in the stored language.
            _ = XMLResourceManager.Changed;
            // The ladder preferences (coil size, line width, display, colours, font) the options dialog writes.
            new LadderSerialiser().ReadRungParamters();
            // Errors the program does not handle are written to its log file (name and size from WINDLDR.ini).
            ErrorLogHandler.Instance.ReadValuesFromIniFile();
            ErrorLogHandler.Instance.RegisterErrorLogDelegate();
            // The program type comes first: the PLC type setter picks its files by it.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            // The communication settings (connection type, the controller's address and port) from WINDLDR.ini.
            GlobalObjects.CommSettings = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) };
            new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName()).Read(GlobalFunctions.PLCType, GlobalObjects.CommSettings);
            // The script compiler knows the script functions of the instruction data.
            ScriptManager.ConfigurationManager.ConfigManager.Instance.WLRScriptInstructions = ConfigurationManager.Instance.GetWLRScriptInstructions();
            MainForm mainForm = new MainForm();
            JoinStartingProgram(args, mainForm);
            Application.Run(mainForm);
        }

        /// <summary>
        /// The program that started this one, by the command line: none (a normal start); /SUB (a
        /// second instance that the first one drives); x:&lt;handle&gt; &lt;language&gt; &lt;project path or ""&gt;
        /// &lt;PLC type&gt; (the HMI editor); the HMI simulator's handle (association simulation). Each
        /// link tells its program when the main window has started.
        /// </summary>
        private static void JoinStartingProgram(string[] args, MainForm mainForm)
        {
            if (args.Length == 1 && args[0] == "/SUB")
            {
                if (WindLDRCommunicator.Instance.InitCommunicatorSub(mainForm))
                {
                    mainForm.Shown += (s, e) => WindLDRCommunicator.Instance.CompleteInitializeWindLDR();
                }
            }
            else if (args.Length == 4)
            {
                // The HMI editor's arguments are read with the program path in front.
                NV4Communicator.Instance.InitCommunicator(Environment.GetCommandLineArgs(), mainForm);
                mainForm.Shown += (s, e) =>
                {
                    mainForm.StartFromHmiEditor();
                    NV4Communicator.Instance.CompleteInitializeWindLDR(mainForm);
                };
            }
            else if (args.Length == 1)
            {
                GlobalFunctions.IsAssociationSimulation = true;
                bool initialized = SimulatorCommunicator.Instance.InitCommunicator(args[0], mainForm);
                mainForm.Shown += (s, e) => SimulatorCommunicator.Instance.WindLDRSimulationStartupComplete(initialized);
            }
        }
    }
}
