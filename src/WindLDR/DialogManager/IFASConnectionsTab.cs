using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface contains all controls on the tab page in the FAS
    /// </summary>
    public interface IFASConnectionsTab
    {       
        /// <summary>
        /// Grids for server and client connections; SelectedGrid records which of them is active.
        /// </summary>
        DataGridViewX DgvServerConnections { get; }
        DataGridViewX DgvClientConnections { get; }
        DataGridViewX SelectedGrid { get; set; }
        /// <summary>
        /// Connection-tab flag that works alongside the grids.
        /// </summary>
        bool RepeatFlagConnection { get; set; }
        CheckBoxX ChkMaintenanceServer { get; }
        ButtonX BtnEditMaintenanceServer { get; }
        /// <summary>
        /// Column indices into the connection grids.
        /// </summary>
        int ColConnectionNumber { get; }
        int ColConnectionCommunicationType { get; }
        int ColConnectionTcpType { get; }
        int ColConnectionConfiguration { get; }
    }
}
