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
        /// OK keeps the changes in the project's settings.
        /// </summary>
        private void ShowFunctionAreaSettings()
        {
            // An FBD project keeps (and saves) the settings of its circuit diagram.
            global::CommonInterfaces.IProgramEditor program = fbdEditor != null ? fbdEditor.ScreenManager.GetMainCircuitDaigram() : (global::CommonInterfaces.IProgramEditor)ladder;
            IRemoteHostList remoteHosts = program.RemoteHostList;
            Hashtable modbusInfo = program.GetModbusInfo();
            new DialogManager.dialogManager().ShowFASDialog(program.GetPlc().GetFunctionAreaSettings(), FASTab.Default,
                GlobalFunctions.CurrentPLC, modbusInfo, ref remoteHosts, false, tagProvider, program);
            program.RemoteHostList = remoteHosts;
        }
    }
}
