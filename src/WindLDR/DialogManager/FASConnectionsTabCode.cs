/*
 * Builds the network connection grids of a settings tab, reached through IFASConnectionsTab, and
 * turns user actions in them into three events for the owning dialog. SetConnectionsTab picks one
 * mixed grid or separate client and server grids by PLC type. SetCommModeGridColumns fills each
 * row with a number, a communication mode combo, a fixed "TCP" cell and a configure cell. The
 * editing combo of the communication mode column is wired on the fly. Dropdown selections raise a
 * selection event once per opening, using the shared RepeatFlagConnection on the tab. Mouse wheel
 * changes instead raise a mode-changed event when the combo loses focus. Clicks or Enter in the
 * configuration column raise the configure event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// These three delegates share the (sender, EventArgs) shape and type the three events below;
    /// sender is the grid or the editing ComboBox that triggered them.
    /// </summary>
    public delegate void OnConnectionGridComboSelectedIndexChangedDelegate(object sender, EventArgs e);
    public delegate void OnConnectionGridConfigureButtonClickDelegate(object sender, EventArgs e);
    public delegate void OnCommunicationModeChangedDelegate(object sender, EventArgs e);
    public class FASConnectionsTabCode
    {
        #region Private Members

        /// <summary>
        /// Tab interface that supplies the grids, column indexes, maintenance server controls and
        /// the shared RepeatFlagConnection.
        /// </summary>
        private IFASConnectionsTab fasConnectionsTab;

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #endregion Private Members

        public FASConnectionsTabCode(IFASConnectionsTab objConnectionsTab)
        {
            fasConnectionsTab = objConnectionsTab;
        }

        /// <summary>
        /// Raised from ComboBox_SelectedIndexChanged at most once per dropdown opening; sender is
        /// the editing ComboBox.
        /// </summary>
        public event OnConnectionGridComboSelectedIndexChangedDelegate OnConnectionGridComboSelectedIndexChangedEvent;

        /// <summary>
        /// Raised on a click in the configuration column or on Enter there; sender is the grid.
        /// </summary>
        public event OnConnectionGridConfigureButtonClickDelegate OnConnectionGridConfigureButtonClickEvent;

        /// <summary>
        /// Raised when a combo changed by mouse wheel loses focus; sender is the ComboBox.
        /// </summary>
        public event OnCommunicationModeChangedDelegate OnCommunicationModeChangedEvent;

        public void ChkMaintenanceServer_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEditMaintenanceServerButtonState();
        }

        /// <summary>
        /// Runs whenever a cell editor appears. It records which grid is being edited so event
        /// handlers can tell the client and server grids apart. It hooks the dropdown and wheel
        /// handlers only for the communication mode column.
        /// </summary>
        private void DgvConnections_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DevComponents.DotNetBar.Controls.DataGridViewX grid = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;
            fasConnectionsTab.SelectedGrid = grid;
            if (grid.CurrentCell.ColumnIndex == fasConnectionsTab.ColConnectionCommunicationType)
            {
                ((ComboBox)e.Control).DropDown += new EventHandler(ConnectionGrid_DropDown);
                ((ComboBox)e.Control).MouseWheel += FASConnectionsTabCode_MouseWheel;
            }
        }

        /// <summary>
        /// Opening the list clears the flag so the next selection is reported. Each handler is
        /// removed before it is added so this path attaches one copy of each.
        /// </summary>
        private void ConnectionGrid_DropDown(object sender, EventArgs e)
        {
            fasConnectionsTab.RepeatFlagConnection = false;
            ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
            ((ComboBox)sender).SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            ((ComboBox)sender).DropDownClosed -= new EventHandler(ConnectionGrid_DropDownClosed);
            ((ComboBox)sender).DropDownClosed += new EventHandler(ConnectionGrid_DropDownClosed);
            ((ComboBox)sender).MouseWheel -= FASConnectionsTabCode_MouseWheel;
            ((ComboBox)sender).MouseWheel += FASConnectionsTabCode_MouseWheel;
        }

        /// <summary>
        /// Wheel scrolling changes the selection without a dropdown. The per-selection and close
        /// handlers are detached so each step is not reported; one report comes later from the
        /// Leave handler.
        /// </summary>
        private void FASConnectionsTabCode_MouseWheel(object sender, MouseEventArgs e)
        {
            ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
            ((ComboBox)sender).DropDownClosed -= new EventHandler(ConnectionGrid_DropDownClosed);
            ((ComboBox)sender).Leave -= new EventHandler(FASConnectionsTabCode_Leave);
            ((ComboBox)sender).Leave += new EventHandler(FASConnectionsTabCode_Leave);
        }

        /// <summary>
        /// One-shot handler: it unhooks itself and the wheel handler, then reports the wheel-made
        /// change once.
        /// </summary>
        private void FASConnectionsTabCode_Leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).MouseWheel -= FASConnectionsTabCode_MouseWheel;
            ((ComboBox)sender).Leave -= new EventHandler(FASConnectionsTabCode_Leave);
            OnCommunicationModeChangedEvent(sender, e);
        }

        /// <summary>
        /// Closing the list resets the flag, so a later selection made through a new dropdown is
        /// not blocked by an old true value.
        /// </summary>
        private void ConnectionGrid_DropDownClosed(object sender, EventArgs e)
        {
            fasConnectionsTab.RepeatFlagConnection = false;
        }

        /// <summary>
        /// After reporting, the handler unhooks itself and sets the flag, so later index changes
        /// from the same edit are ignored until ConnectionGrid_DropDown clears the flag and
        /// re-hooks it.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Prevents multiple invocation of OnConnectionGridComboSelectedIndexChangedEvent()
            // for a single change of the combo box selection.
            if (!fasConnectionsTab.RepeatFlagConnection)
            {
                ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                OnConnectionGridComboSelectedIndexChangedEvent(sender, e);
                fasConnectionsTab.RepeatFlagConnection = true;
            }
        }

        /// <summary>
        /// Uses the grid's CurrentCell rather than e's indexes to decide the column.
        /// </summary>
        public void DgvClientConnections_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DevComponents.DotNetBar.Controls.DataGridViewX Grid = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;
            if (Grid.CurrentCell.ColumnIndex == fasConnectionsTab.ColConnectionCommunicationType)
            {
                // Setting the flag here blocks any selection change that comes with clicking into
                // the cell; the dropdown opening then clears it.
                fasConnectionsTab.RepeatFlagConnection = true;
            }
            else if (Grid.CurrentCell.ColumnIndex == fasConnectionsTab.ColConnectionConfiguration)
            {
                OnConnectionGridConfigureButtonClickEvent(sender, e);
            }
        }

        public void DgvClientConnections_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DevComponents.DotNetBar.Controls.DataGridViewX Grid = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;
            if (Grid.CurrentCell.ColumnIndex == fasConnectionsTab.ColConnectionCommunicationType)
            {
                fasConnectionsTab.RepeatFlagConnection = true;
            }
        }

        /// <summary>
        /// Lets Enter on the configuration cell act like a click.
        /// </summary>
        public void DgvClientConnections_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.DataGridViewX Grid = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;

                // Row and column are saved before the event is raised so the same cell can be
                // reselected afterwards.
                int curRow = Grid.CurrentCell.RowIndex;
                int curCol = Grid.CurrentCell.ColumnIndex;

                if (e.KeyData == Keys.Return && Grid.CurrentCell.ColumnIndex == fasConnectionsTab.ColConnectionConfiguration)
                {
                    OnConnectionGridConfigureButtonClickEvent(sender, e);
                    Grid[curCol, curRow].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example with no current cell, is shown as a message box
                // instead of escaping the key handler.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same colour scheme as the DST grid rows, but 3 pixels taller than the template.
        /// </summary>
        private DataGridViewRow GetGridRow(DevComponents.DotNetBar.Controls.DataGridViewX grid)
        {
            DataGridViewRow row = new DataGridViewRow
            {
                DefaultCellStyle =
                {
                    BackColor = Color.White,
                    ForeColor = SystemColors.ControlText,
                    SelectionBackColor = Color.White,
                    SelectionForeColor = SystemColors.ControlText
                },
                Resizable = DataGridViewTriState.False,
                Height = grid.RowTemplate.Height + 3
            };

            return row;
        }

        private void InitialiseConnectionGrid(DevComponents.DotNetBar.Controls.DataGridViewX grid, int rowCount)
        {
            grid.Rows.Clear();

            // Add rows for the client connection grid
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = GetGridRow(grid);
                grid.Rows.Add(row);
            }

            // Starting height for the new rows. Example: 3 rows, template 22, header 23 give
            // 3*(22+3) + 23 + 2 = 100; SetCommModeGridColumns later resizes it again.
            grid.Height = grid.Rows.Count * (grid.RowTemplate.Height + 3) + grid.ColumnHeadersHeight + 2; // Two is added to cater for the bottom border

            grid.Columns[fasConnectionsTab.ColConnectionNumber].HeaderText = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_NO_0");
            grid.Columns[fasConnectionsTab.ColConnectionCommunicationType].HeaderText = xmlResourceManager.GetMLString("COMMUNICATION_MODE_0");
            grid.Columns[fasConnectionsTab.ColConnectionTcpType].HeaderText = string.Empty;
            grid.Columns[fasConnectionsTab.ColConnectionConfiguration].HeaderText = string.Empty;
        }

        /// <summary>
        /// Chooses the target grid, row count and mode list from hostType and the PLC type, then
        /// fills each row. Every list starts with the Unused mode.
        /// </summary>
        private void SetCommModeGridColumns(ConnectionSettings.HostType hostType, bool isHMIConnectionSetting)
        {
            string maintenanceServerMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0");
            string userServerMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
            string userClientMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
            // FT1A and FC6A brick types use the "_1" Modbus server/client texts; all other types
            // use "_0".
            string modbusServerMode = (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType)) ? xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1") : xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_0");
            string modbusClientMode = (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType)) ? xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_1") : xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0");
            string unusedMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
            string remoteMasterMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0");

            DevComponents.DotNetBar.Controls.DataGridViewX grid;
            int rowCount;
            string[] connectionList;
            if (hostType == ConnectionSettings.HostType.Client)
            {
                grid = fasConnectionsTab.DgvClientConnections;
                rowCount = 3;
                
                // + 1 for modbus TCP client
                connectionList = new string[] { unusedMode, userClientMode, modbusClientMode};
            }
            else if (hostType == ConnectionSettings.HostType.Server)
            {
                grid = fasConnectionsTab.DgvServerConnections;
                rowCount = 8;
                
                // + 1 for modbus TCP server
                connectionList = new string[] { unusedMode, maintenanceServerMode, userServerMode, modbusServerMode };
            }
            else // hostType == All
            {
                grid = fasConnectionsTab.DgvClientConnections;
                rowCount = GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? 8 : 3;

                // Branch order matters: the enhanced touch-analog FT1A or FT_MODEL_1A3 check is
                // tested before the FBD check, and FBD before FC6A. The FC6A HMI setting offers
                // only Unused and Maintenance server.
                if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected || GlobalFunctions.PLCType == EnumPLCTypes.FT_MODEL_1A3)
                {
                    connectionList = new string[] { unusedMode, remoteMasterMode };
                }
                else if (GlobalFunctions.IsFBDProgram())
                {
                    connectionList = new string[] { unusedMode, maintenanceServerMode, modbusServerMode, modbusClientMode, remoteMasterMode };
                }
                else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    if (isHMIConnectionSetting)
                    {
                        connectionList = new string[] { unusedMode, maintenanceServerMode };
                    }
                    else
                    {
                        connectionList = new string[] {unusedMode, maintenanceServerMode, userServerMode, userClientMode, modbusServerMode, modbusClientMode };
                    }
                }
                else // FT
                {
                    connectionList = new string[] { unusedMode, maintenanceServerMode, userServerMode, userClientMode, modbusServerMode, modbusClientMode, remoteMasterMode };
                }
            }

            InitialiseConnectionGrid(grid, rowCount);

            // For each row: a 1-based connection number, the mode items, a fixed "TCP" label and a
            // configure cell.
            for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
            {
                grid.Rows[rowIndex].Cells[fasConnectionsTab.ColConnectionNumber].Value = rowIndex + 1;
                grid.Rows[rowIndex].Cells[fasConnectionsTab.ColConnectionNumber].Style.BackColor = Color.Silver;

                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasConnectionsTab.ColConnectionCommunicationType]).Items.AddRange(connectionList);
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasConnectionsTab.ColConnectionCommunicationType]).MaxDropDownItems = connectionList.Length;

                grid.Rows[rowIndex].Cells[fasConnectionsTab.ColConnectionTcpType].Value = "TCP";
                grid.Rows[rowIndex].Cells[fasConnectionsTab.ColConnectionTcpType].Style.BackColor = Color.Silver;

                grid.Rows[rowIndex].Cells[fasConnectionsTab.ColConnectionConfiguration].Value = xmlResourceManager.GetMLString("CONFIGURE_0");
                grid.AllowUserToResizeRows = true;
                // Each row grows by 5, to template height + 8, and the grid height is recalculated
                // every pass. Example after the last pass: template 22 gives rows of 30, and 8
                // rows with a header of 23 give 8*30 + 23 + 2 = 265.
                grid.Rows[rowIndex].Height = grid.Rows[rowIndex].Height + 5;
                grid.Height = (grid.Rows.Count)*(grid.Rows[rowIndex].Height) + (grid.ColumnHeadersHeight) + 2; 
            }
        }

        /// <summary>
        /// The Edit button for the maintenance server follows the checkbox state.
        /// </summary>
        private void UpdateEditMaintenanceServerButtonState()
        {
            fasConnectionsTab.BtnEditMaintenanceServer.Enabled = fasConnectionsTab.ChkMaintenanceServer.Checked;
        }

        /// <summary>
        /// Entry point for the tab: it syncs the Edit button, builds the grids and attaches the
        /// editing-control handler to each grid in use.
        /// </summary>
        public void SetConnectionsTab(bool isHMIConnectionSetting)
        {
            UpdateEditMaintenanceServerButtonState();

            // FT1A and FC6A use one mixed client/server grid; other PLC types get separate client
            // (3 rows) and server (8 rows) grids.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                SetCommModeGridColumns(ConnectionSettings.HostType.ClientServerMix, isHMIConnectionSetting);
                fasConnectionsTab.DgvClientConnections.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DgvConnections_EditingControlShowing);
            }
            else
            {
                SetCommModeGridColumns(ConnectionSettings.HostType.Client, isHMIConnectionSetting);
                SetCommModeGridColumns(ConnectionSettings.HostType.Server, isHMIConnectionSetting);

                fasConnectionsTab.DgvClientConnections.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DgvConnections_EditingControlShowing);
                fasConnectionsTab.DgvServerConnections.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DgvConnections_EditingControlShowing);
            }
        }
    }
}
