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
            IRemoteHostList remoteHosts = ladder.RemoteHostList;
            Hashtable modbusInfo = ladder.GetModbusInfo();
            new DialogManager.dialogManager().ShowFASDialog(ladder.GetPlc().GetFunctionAreaSettings(), page,
                GlobalFunctions.CurrentPLC, modbusInfo, ref remoteHosts, false, tagProvider, ladder);
            ladder.RemoteHostList = remoteHosts;
        }
    }
}
