using System;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.WindLDROptions;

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
            // The options (language, save, ports, FBD preferences) must be loaded before any
            // window or resource string is created.
            string iniFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "WINDLDR.ini");
            WindLDROptionsData.Instance.ReadIniSettings(INICollection.Instance.GetINIFile(iniFilePath));
            Application.Run(new MainForm());
        }
    }
}
