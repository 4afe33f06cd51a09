/*
 * Starts the wizard only when given a language name and an integer process ID, and stores each in
 * a shared singleton. It runs the form only after a health-check notification carrying that ID
 * succeeds. Every failed check returns silently, and any exception that escapes the form is
 * reported through the same client.
 */
using System;
using System.Windows.Forms;

using WindLDR.Globals.WindLDROptions;
using WindLDR.WCFForBatchSettingWizard;

namespace WindLDR.BatchSettingWizard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            String[] stCommandLinArgments = Environment.GetCommandLineArgs();

            // Index 0 holds the executable path, so a length of 3 means exactly two arguments.
            if (stCommandLinArgments.Length != 3)
            {
                return;
            }

            // The comparison is case-sensitive, so "english" fails and ends the process.
            if (stCommandLinArgments[1] !="English" && stCommandLinArgments[1] != "Japanese" && stCommandLinArgments[1] != "Chinese" && stCommandLinArgments[1] != "German" 
                && stCommandLinArgments[1] != "Spanish")
            {
                return;
            }
            WindLDROptionsData.Instance.SelectedLanguage = stCommandLinArgments[1];
            int iWindLDRPID = 0;
            if (!int.TryParse(stCommandLinArgments[2],out iWindLDRPID))
            {
                return;
            }

            BatchSettingWizardWCFClient.Instance.windLDRPID = iWindLDRPID;
            if (!BatchSettingWizardWCFClient.Instance.SendNotification(EnumSendNotificateType.ServerHealthCheck, iWindLDRPID.ToString()))
            {
                return;
            }

            try
            {
                Application.Run(new BatchSettingWizard());
            }
            catch (Exception exp)
            {
               // Only the message and stack trace are sent.
               BatchSettingWizardWCFClient.Instance.SendExceptionLog(exp.Message, exp.StackTrace);
            }
        }
    }
}
