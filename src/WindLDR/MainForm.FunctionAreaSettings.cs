using System.Collections;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// Configuration > Function Area Settings: the project controller's settings, its Modbus
        /// table and remote hosts, edited in the host dialog of its family through dialogManager;
        /// OK keeps the changes in the project's settings. The host opens on the page asked for.
        /// </summary>
        private void ShowFunctionAreaSettings(FASTab page = FASTab.Default)
        {
            global::CommonInterfaces.IProgramEditor program = SettingsProgram;
            IRemoteHostList remoteHosts = program.RemoteHostList;
            Hashtable modbusInfo = program.GetModbusInfo();
            new DialogManager.dialogManager().ShowFASDialog(program.GetPlc().GetFunctionAreaSettings(), page,
                GlobalFunctions.CurrentPLC, modbusInfo, ref remoteHosts, false, tagProvider, program);
            program.RemoteHostList = remoteHosts;
        }

        /// <summary>
        /// The program whose function area settings the project keeps (and saves): an FBD
        /// project's circuit diagram, else the ladder.
        /// </summary>
        private global::CommonInterfaces.IProgramEditor SettingsProgram
        {
            get { return fbdEditor != null ? fbdEditor.ScreenManager.GetMainCircuitDaigram() : (global::CommonInterfaces.IProgramEditor)ladder; }
        }
    }
}
