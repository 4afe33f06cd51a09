using System;
using System.Windows.Forms;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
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
            Application.Run(new MainForm());
        }
    }
}
