/*
 * Keeps a grid of network connections in step with the Connections array, where grid row i always
 * stands for Connections[i], and opens a settings dialog for each communication mode. Initialize
 * hands over the tag provider, the ladder, the Modbus address table and the remote host list that
 * the dialogs work on. A derived class builds the rows with InitializeConnections, and the Load
 * event then runs UpdateControl to copy each entry's mode, transport and interface into its row.
 * User edits flow back the other way: a combo change or a Configure click goes through
 * ChangeCommunicationMode, and only an accepted dialog writes to Connections, the address table
 * and the host list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Connection Settings Tab
    /// </summary>
    public partial class UctrlConnectionSettings : UserControl
    {
        #region Private Fields
        // Function area settings
        protected Hashtable htModbusInfoLocal = new Hashtable();

        /// <summary>
        /// Set by Initialize. The Modbus server and maintenance dialogs cast it to FAS_FC6A to read
        /// IsOpenedFromHMIModule, and the Modbus client dialog receives it through
        /// ModbusComSettingInfo.
        /// </summary>
        private FAS objFAS = null;
        /// <summary>
        /// Created once here and never replaced in this class; only its PortNumber is read, and it
        /// is passed to the server-type dialogs.
        /// </summary>
        private MaintenanceServerSettings maintenanceServer = new MaintenanceServerSettings();
        /// <summary>
        /// One slot per possible connection. The constructor fills all 18 with Unused settings, so
        /// any rowCount given to InitializeConnections must stay within 18, because UpdateControl
        /// indexes this array by grid row.
        /// </summary>
        protected ConnectionSettings[] Connections = new ConnectionSettings[18];

        /// <summary>
        /// Offset added to a zero-based row index to form the htModbusInfoLocal key. For example,
        /// row 2 (shown as No. 3) is stored under key 12.
        /// </summary>
        protected int ConnectionStartPortNumber = 10;

        /// <summary>
        /// Holds clones of the ladder's tables, made in Initialize, so that MC protocol edits made
        /// on this page change these copies and not the ladder's own objects.
        /// </summary>
        protected List<IPLCProtocolTable> PLCProtocolTableList = new List<IPLCProtocolTable>();

        /// <summary>
        /// One DataTable of mode choices for each interface. Index k holds the modes allowed when
        /// the k-th interface item is selected, and each combo cell binds to its own Copy of one of
        /// these tables.
        /// </summary>
        private List<DataTable> connectionModeCmbItems = new List<DataTable>();
        #endregion
        private ITagProvider tagManager = new TagProvider();
        #region Ladder File Variables
        private ILadder ladder = null;
        private IRemoteHostList remoteHostListLocal = null;
        /// <summary>
        /// Reentry guard for cmbCommunicationMode_SelectedIndexChanged. Reverting SelectedValue
        /// after a cancelled dialog raises the same event again, and this flag makes that second
        /// call return at once.
        /// </summary>
        bool eventRepeat = false;
        /// <summary>
        /// Each of these two fields is non-null only while a cell of its column is being edited.
        /// EditingControlShowing sets it and CellEndEdit clears it.
        /// </summary>
        DataGridViewComboBoxEditingControl cmbCommunicationMode = null;
        DataGridViewComboBoxEditingControl cmbInterface = null;

        /// <summary>
        /// Display text for each mode and each interface. InitializeConnections looks every offered
        /// item up here, so a mode or port without an entry would throw KeyNotFoundException.
        /// </summary>
        Dictionary<ConnectionSettings.CommunicationMode, string> connectionModeItemNames;
        Dictionary<ConnectionSettings.EthernetPortType, string> interfaceItemNames;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UctrlConnectionSettings()
        {
            // The grid, its columns and nudPortNo must exist before anything below runs.
            InitializeComponent();

            // in design mode, we don't need to do anything else
            if (DesignMode)
                return;

            // Localized names are resolved once, at construction. Only the USB and None entries
            // pass a fallback string to GetMLString.
            connectionModeItemNames = new Dictionary<ConnectionSettings.CommunicationMode, string>()
            {
                {ConnectionSettings.CommunicationMode.Unused, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")},
                {ConnectionSettings.CommunicationMode.Maintenance, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0")},
                {ConnectionSettings.CommunicationMode.UserServer, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0")},
                {ConnectionSettings.CommunicationMode.UserClient, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")},
                {ConnectionSettings.CommunicationMode.ModbusServer, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1")},
                {ConnectionSettings.CommunicationMode.ModbusClient, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_1")},
                {ConnectionSettings.CommunicationMode.UserUDP, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_USER_UDP_0")},
                {ConnectionSettings.CommunicationMode.MCProtocolClient, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0")},
                {ConnectionSettings.CommunicationMode.USBCDC, XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_USB_CDC_0", "USB (CDC)")},
                {ConnectionSettings.CommunicationMode.None, XMLResourceManager.Default.GetMLString("IDS_NONE", "None")},
            };

            interfaceItemNames = new Dictionary<ConnectionSettings.EthernetPortType, string>()
            {
                {ConnectionSettings.EthernetPortType.EthernetPort1, string.Format(XMLResourceManager.Default.GetMLString("ETHERNET_PORT_0", "Ethernet Port {0}"), 1)},
                {ConnectionSettings.EthernetPortType.EthernetPort2, string.Format(XMLResourceManager.Default.GetMLString("ETHERNET_PORT_0", "Ethernet Port {0}"), 2)},
            };

            // Every slot starts as Unused. The default isNoChangeInterface of false is what allows
            // this, because the slots are still null and their EthernetPort cannot be read yet.
            for (int i = 0; i < Connections.Length; i++)
            {
                InitializeConnectionSettings(i);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Hides the inherited Component.DesignMode. It reports design time when the current
        /// AppDomain's friendly name is "DefaultDomain".
        /// </summary>
        private bool DesignMode
        {
            get
            {
                return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain";
            }
        }

        /// <summary>
        /// The designer limits nudPortNo to 1..33, so the cast to byte cannot overflow for values
        /// that the control accepts.
        /// </summary>
        public byte PortNumberOfPassThrough
        {
            get
            {
                return (byte)nudPortNo.Value;
            }
            set
            {
                nudPortNo.Value = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Hides the pass-through port label and input together, since both sit in itemContainer1.
        /// </summary>
        public void HidePortNumberOfPassThrough()
        {
            itemContainer1.Visible = false;
        }

        /// <summary>
        /// The Hashtable and the host list are stored by reference, so changes made later on this
        /// page reach the same objects the caller passed in. The protocol tables, by contrast, are
        /// cloned.
        /// </summary>
        public void Initialize(ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program, ref Hashtable argHtModbusInfoLocal, ref IRemoteHostList argRemoteHostListLocal, FAS objFAS)
        {
            tagManager = tagManagerProvider;
            // Throws InvalidCastException if the editor passed in is not an ILadder.
            ladder = (ILadder)program;
            htModbusInfoLocal = argHtModbusInfoLocal;
            remoteHostListLocal = argRemoteHostListLocal;
            this.objFAS = objFAS;

            // Clearing the list first means that calling Initialize again replaces the earlier
            // clones instead of appending to them.
            PLCProtocolTableList.Clear();
            foreach (var item in ladder.PLCProtocolTableList)
            {
                PLCProtocolTableList.Add((IPLCProtocolTable)item.Clone());
            }
        }

        /// <summary>
        /// modeItems[k] lists the modes offered for interface k, so it must line up by index with
        /// ifaceItems. Without interfaces, only modeItems[0] is used, and its first mode becomes
        /// each row's starting value.
        /// </summary>
        protected void InitializeConnections(int rowCount, List<ConnectionSettings.CommunicationMode[]> modeItems, ConnectionSettings.EthernetPortType[] ifaceItems = null)
        {
            connectionModeCmbItems.Clear();
            for (int i = 0; i < modeItems.Count; i++)
            {
                // Values are stored as the enum's integer in string form, such as "3". Cell values
                // are therefore set with ToString() so they match ValueMember, and Enum.Parse
                // later accepts the numeric string.
                DataTable items = new DataTable();
                items.Columns.Add("Value", typeof(string));
                items.Columns.Add("Display", typeof(string));
                foreach (ConnectionSettings.CommunicationMode mode in modeItems[i])
                {
                    DataRow row = items.NewRow();
                    row["Value"] = (int)mode;
                    row["Display"] = connectionModeItemNames[mode];

                    items.Rows.Add(row);
                }
                items.AcceptChanges();
                connectionModeCmbItems.Add(items);
            }

            dgvConnections.Columns["colConnectionNo"].HeaderText = XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_NO_0");
            dgvConnections.Columns["colConnectionMode"].HeaderText = XMLResourceManager.Default.GetMLString("COMMUNICATION_MODE_0");
            dgvConnections.Columns["colConnectionTcp"].HeaderText = string.Empty;
            dgvConnections.Columns["colConnectionConfigure"].HeaderText = string.Empty;
            dgvConnections.Columns["colInterface"].HeaderText = XMLResourceManager.Default.GetMLString("COMM_PORT_INTERFACE");
            // When no interface list is given, the column is hidden. UpdateControl and the later
            // width fit both check this visibility.
            if (ifaceItems == null)
                dgvConnections.Columns["colInterface"].Visible = false;

            dgvConnections.Rows.Clear();
            for (int i = 0; i < rowCount; i++)
                dgvConnections.Rows.Add(CreateRow(dgvConnections));

            // Makes the grid tall enough to show every row without scrolling. Each row is the
            // template height plus 3, as in CreateRow. For 8 rows: 8 × (21 + 3) + 20 + 2 = 214
            // pixels.
            dgvConnections.Height = dgvConnections.Rows.Count * (dgvConnections.RowTemplate.Height + 3) + dgvConnections.ColumnHeadersHeight + 2;

            for (int i = 0; i < dgvConnections.Rows.Count; i++)
            {
                // The number shown is one-based, while Connections and the Hashtable key use the
                // zero-based index i.
                dgvConnections.Rows[i].Cells["colConnectionNo"].Value = (i + 1);
                dgvConnections.Rows[i].Cells["colConnectionNo"].Style.BackColor = Color.Silver;

                // add items into the drop down list
                ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colConnectionMode"]).DataSource = connectionModeCmbItems[0].Copy();
                ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colConnectionMode"]).DisplayMember = "Display";
                ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colConnectionMode"]).ValueMember = "Value";

                ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colConnectionMode"]).Value = ((int)modeItems[0][0]).ToString();

                // These values are placeholders. UpdateControl overwrites the transport text, the
                // mode and the button from Connections when the control loads.
                dgvConnections.Rows[i].Cells["colConnectionTcp"].Value = "TCP";
                dgvConnections.Rows[i].Cells["colConnectionTcp"].Style.BackColor = Color.Silver;

                dgvConnections.Rows[i].Cells["colConnectionConfigure"].Value = XMLResourceManager.Default.GetMLString("CONFIGURE_0");

                if (ifaceItems != null)
                {
                    // A fresh table is built for each row, and the cell binds to a Copy of it, so
                    // no two cells share a DataTable.
                    DataTable items = new DataTable();
                    items.Columns.Add("Value", typeof(string));
                    items.Columns.Add("Display", typeof(string));
                    foreach (ConnectionSettings.EthernetPortType mode in ifaceItems)
                    {
                        DataRow row = items.NewRow();
                        row["Value"] = (int)mode;
                        row["Display"] = interfaceItemNames[mode];

                        items.Rows.Add(row);
                    }
                    items.AcceptChanges();

                    ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colInterface"]).DataSource = items.Copy();
                    ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colInterface"]).DisplayMember = "Display";
                    ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colInterface"]).ValueMember = "Value";

                    ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colInterface"]).Value = ((int)ifaceItems[0]).ToString();
                }
            }
        }

        /// <summary>
        /// Gives each row a white background even when selected, and a fixed height three pixels
        /// taller than the template, which the height formula in InitializeConnections relies on.
        /// </summary>
        private DataGridViewRow CreateRow(DataGridViewX grid)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.DefaultCellStyle.BackColor = row.DefaultCellStyle.SelectionBackColor = Color.White;
            row.DefaultCellStyle.ForeColor = row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            row.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            row.Height = grid.RowTemplate.Height + 3;
            return row;
        }

        /// <summary>
        /// Runs after the derived class has built the rows, so UpdateControl can copy the
        /// Connections values into the existing cells.
        /// </summary>
        private void UctrlConnections_Load(object sender, EventArgs e)
        {
            // in design mode, we don't need to do anything else
            if (DesignMode)
                return;

            UpdateControl();

            // fit column width
            int width = 0;
            // Sizes the grid to the sum of its visible column widths. With all five columns that
            // is 40 + 250 + 80 + 90 + 237 = 697, plus 3 gives 700. Without the interface column it
            // is 460 + 3 = 463.
            for (int i = 0; i < dgvConnections.Columns.Count; i++)
            {
                if (dgvConnections.Columns[i].Visible)
                    width += dgvConnections.Columns[i].Width;
            }
            dgvConnections.Width = width + 3;
        }

        /// <summary>
        /// Pushes Connections into the grid row by row: the mode value, TCP or UDP (only UserUDP
        /// shows UDP), the Configure button state, and, when interfaces are shown, the port
        /// together with the matching mode list.
        /// </summary>
        protected void UpdateControl()
        {
            for (int i = 0; i < dgvConnections.Rows.Count; i++)
            {
                ConnectionSettings.CommunicationMode mode = Connections[i].GetCommunicationMode();
                ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colConnectionMode"]).Value = ((int)mode).ToString();
                if (mode == ConnectionSettings.CommunicationMode.UserUDP)
                {
                    dgvConnections.Rows[i].Cells["colConnectionTcp"].Value = "UDP";
                }
                else
                {
                    dgvConnections.Rows[i].Cells["colConnectionTcp"].Value = "TCP";
                }
                // Parses the string just written back into the enum, so the button reflects the
                // same mode now held in the cell.
                UpdateConfigurationButton(i, (ConnectionSettings.CommunicationMode)Enum.Parse(typeof(ConnectionSettings.CommunicationMode), dgvConnections.Rows[i].Cells["colConnectionMode"].Value.ToString()));

                if (dgvConnections.Columns["colInterface"].Visible)
                {
                    dgvConnections.Rows[i].Cells["colInterface"].Value = ((int)Connections[i].EthernetPort).ToString();

                    // The position j of the port within the row's interface table selects
                    // connectionModeCmbItems[j], which is the same index pairing that
                    // cmbInterface_SelectedIndexChanged uses with SelectedIndex.
                    DataTable table = (DataTable)((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colInterface"]).DataSource;
                    for (int j = 0; j < table.Rows.Count; j++)
                    {
                        if (table.Rows[j]["Value"].ToString() == dgvConnections.Rows[i].Cells["colInterface"].Value.ToString())
                        {
                            ((DataGridViewComboBoxCell)dgvConnections.Rows[i].Cells["colConnectionMode"]).DataSource = connectionModeCmbItems[j].Copy();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hooks SelectedIndexChanged on the editing combo so that a choice acts at once, before
        /// the cell commits. Only the mode and interface columns are hooked.
        /// </summary>
        private void dgvConnections_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView grid = (DataGridView)sender;
                if (grid.CurrentCell.OwningColumn.Name == "colConnectionMode")
                {
                    cmbCommunicationMode = (DataGridViewComboBoxEditingControl)e.Control;
                    cmbCommunicationMode.SelectedIndexChanged += new EventHandler(cmbCommunicationMode_SelectedIndexChanged);
                }
                else if (grid.CurrentCell.OwningColumn.Name == "colInterface")
                {
                    cmbInterface = (DataGridViewComboBoxEditingControl)e.Control;
                    cmbInterface.SelectedIndexChanged += new EventHandler(cmbInterface_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Unhooks the handlers when editing ends, so that an editing control reused by the grid
        /// does not gain a second handler on the next edit.
        /// </summary>
        private void dgvConnections_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (cmbCommunicationMode != null)
            {
                cmbCommunicationMode.SelectedIndexChanged -= new EventHandler(cmbCommunicationMode_SelectedIndexChanged);
                cmbCommunicationMode = null;
            }
            if (cmbInterface != null)
            {
                cmbInterface.SelectedIndexChanged -= new EventHandler(cmbInterface_SelectedIndexChanged);
                cmbInterface = null;
            }
        }

        /// <summary>
        /// Records the new port on the current row's settings, then swaps that row's mode list for
        /// the one at the same index as the chosen interface.
        /// </summary>
        private void cmbInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            Connections[dgvConnections.CurrentCell.RowIndex].EthernetPort = (ConnectionSettings.EthernetPortType)Enum.Parse(typeof(ConnectionSettings.EthernetPortType), cmbInterface.SelectedValue.ToString());

            DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)dgvConnections.Rows[dgvConnections.CurrentCell.RowIndex].Cells["colConnectionMode"];
            comboBoxCell.DataSource = connectionModeCmbItems[cmbInterface.SelectedIndex].Copy();
        }

        /// <summary>
        /// Opens the dialog for the chosen mode straight away. If the dialog is accepted, the row's
        /// button and transport text are updated; if it is cancelled, the combo is reset to the
        /// cell's committed value.
        /// </summary>
        private void cmbCommunicationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (eventRepeat)
                return;
            try
            {
                eventRepeat = true;

                // Copies the row's current interface into its settings first, so that the mode
                // dialog and InitializeConnectionSettings see the port shown in the grid. A hidden
                // interface column leaves this value null, and the step is skipped.
                object interfaceObj = dgvConnections.Rows[dgvConnections.CurrentCell.RowIndex].Cells["colInterface"].Value;
                if (interfaceObj != null)
                {
                    string SelectedInterface = interfaceObj.ToString();
                    Connections[dgvConnections.CurrentCell.RowIndex].EthernetPort = (ConnectionSettings.EthernetPortType)Enum.Parse(typeof(ConnectionSettings.EthernetPortType), SelectedInterface);
                }

                ConnectionSettings.CommunicationMode mode = (ConnectionSettings.CommunicationMode)Enum.Parse(typeof(ConnectionSettings.CommunicationMode), cmbCommunicationMode.SelectedValue.ToString());
                if (ChangeCommunicationMode(dgvConnections.CurrentCell.RowIndex, mode))
                {
                    UpdateConfigurationButton(dgvConnections.CurrentCell.RowIndex, mode);
                    if (mode == ConnectionSettings.CommunicationMode.UserUDP)
                    {
                        dgvConnections.Rows[dgvConnections.CurrentCell.RowIndex].Cells["colConnectionTcp"].Value = "UDP";
                    }
                    else
                    {
                        dgvConnections.Rows[dgvConnections.CurrentCell.RowIndex].Cells["colConnectionTcp"].Value = "TCP";
                    }
                }
                else
                {
                    // CurrentCell.Value still holds the value from before this edit, so the combo
                    // falls back to the previous mode. That assignment re-raises this event, which
                    // eventRepeat absorbs.
                    cmbCommunicationMode.SelectedValue = dgvConnections.CurrentCell.Value.ToString();
                }
            }
            finally
            {
                eventRepeat = false;
            }
        }

        /// <summary>
        /// Reopens the dialog for the mode the row already has. The result is not checked, because
        /// a cancelled dialog leaves Connections unchanged. Focus then moves to the mode cell.
        /// </summary>
        private void dgvConnections_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvConnections.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
            {
                ChangeCommunicationMode(e.RowIndex, (ConnectionSettings.CommunicationMode)Enum.Parse(typeof(ConnectionSettings.CommunicationMode), dgvConnections.Rows[e.RowIndex].Cells["colConnectionMode"].Value.ToString()));

                dgvConnections.CurrentCell = (DataGridViewComboBoxCell)dgvConnections.Rows[e.RowIndex].Cells["colConnectionMode"];
            }
        }

        /// <summary>
        /// Dispatches on mode to the matching dialog and returns whether the user accepted. Unused,
        /// and any other mode without a dialog, resets the slot but keeps its port.
        /// </summary>
        private bool ChangeCommunicationMode(int no, ConnectionSettings.CommunicationMode mode)
        {
            bool success = false;

            // The static delegate lets the remote host dialog ask whether auto ping is used, with
            // this connection's one-based number (no + 1). It is cleared again before returning.
            RemoteHostListDialog.IsUsedAutoPing = () => RemoteHostList.IsUsedAutoPing(Connections, htModbusInfoLocal, PLCProtocolTableList, no + 1);

            switch (mode)
            {
                case ConnectionSettings.CommunicationMode.Maintenance:
                    success = ShowMaintenanceCommunicationServer(no);
                    break;
                case ConnectionSettings.CommunicationMode.ModbusClient:
                    success = ShowModbusClientSettings(no);
                    break;
                case ConnectionSettings.CommunicationMode.ModbusServer:
                    success = ShowModbusServerSettings(no);
                    break;
                case ConnectionSettings.CommunicationMode.UserClient:
                    success = ShowUserClientSettings(no);
                    break;
                case ConnectionSettings.CommunicationMode.UserServer:
                    success = ShowUserServerSettings(no);
                    break;
                case ConnectionSettings.CommunicationMode.UserUDP:
                    success = ShowUserUDPSettings(no);
                    break;
                case ConnectionSettings.CommunicationMode.MCProtocolClient:
                    success = ShowMCProtocolClient(no);
                    break;
                default:
                    success = InitializeConnectionSettings(no, isNoChangeInterface: true);
                    break;
            }

            // After any accepted change away from Modbus client, the row's Modbus address list is
            // dropped. For example, row 0 removes key 10. Hashtable.Remove does nothing if the key
            // is absent.
            if (success && mode != ConnectionSettings.CommunicationMode.ModbusClient)
            {
                htModbusInfoLocal.Remove(no + ConnectionStartPortNumber);
            }

            RemoteHostListDialog.IsUsedAutoPing = null;

            return success;
        }

        /// <summary>
        /// Replaces the slot with a new Unused ClientServerMix entry and always returns true. The
        /// port is kept only when asked, because during construction the old slot is still null.
        /// </summary>
        private bool InitializeConnectionSettings(int no, bool isNoChangeInterface = false)
        {
            ConnectionSettings settings = new ConnectionSettings(no, ConnectionSettings.HostType.ClientServerMix);
            settings.Initialize(ConnectionSettings.CommunicationMode.Unused);
            if (isNoChangeInterface)
            {
                settings.EthernetPort = Connections[no].EthernetPort;
            }

            Connections[no] = settings;
            return true;
        }

        /// <summary>
        /// The client and UDP dialogs receive the current settings and the remote host list. The
        /// server-type dialogs below receive the whole array, the index and the maintenance port
        /// instead.
        /// </summary>
        private bool ShowUserClientSettings(int no)
        {
            using (ConnectionSettingsDialog dlg = new ConnectionSettingsDialog(Connections[no], ConnectionSettings.CommunicationMode.UserClient, remoteHostListLocal, Connections, no, tagManager))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result replaces the slot; on cancel, Connections[no] keeps its
                    // previous object.
                    Connections[no] = dlg.CurrentConnectionSettings;
                    return true;
                }
                return false;
            }
        }

        private bool ShowUserUDPSettings(int no)
        {
            using (ConnectionSettingsDialog dlg = new ConnectionSettingsDialog(Connections[no], ConnectionSettings.CommunicationMode.UserUDP, remoteHostListLocal, Connections, no, tagManager))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Connections[no] = dlg.CurrentConnectionSettings;
                    return true;
                }
                return false;
            }
        }

        private bool ShowUserServerSettings(int no)
        {
            using (ConnectionSettingsDialog dlg = new ConnectionSettingsDialog(Connections, no, ConnectionSettings.CommunicationMode.UserServer, maintenanceServer.PortNumber, false, false, tagManager))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Connections[no] = dlg.CurrentConnectionSettings;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Edits a deep clone of the connection and a deep clone of the host list. Only when the
        /// dialog returns a result are the host list, the slot and the Hashtable entry written
        /// back.
        /// </summary>
        private bool ShowModbusClientSettings(int no)
        {
            List<ushort> registeredAddresses = new List<ushort>();
            bool reset = true;

            // setup the current settings.
            if (!htModbusInfoLocal.Count.Equals(0) && htModbusInfoLocal.ContainsKey(no + ConnectionStartPortNumber))
            {
                List<ushort> currentAddresses = (List<ushort>)htModbusInfoLocal[no + ConnectionStartPortNumber];

                // GetRange copies the stored list, so changes made by the dialog do not reach the
                // Hashtable's list until it is stored again below.
                registeredAddresses = currentAddresses.GetRange(0, currentAddresses.Count);
                reset = false;
            }

            // When switching from another mode, the clone is reset to Modbus client defaults, and
            // the port saved before Initialize is put back.
            var connectionSetting = Connections[no].DeepClone();
            var ifaceType = connectionSetting.EthernetPort;
            if (ConnectionSettings.CommunicationMode.ModbusClient != connectionSetting.GetCommunicationMode())
            {
                connectionSetting.Initialize(ConnectionSettings.CommunicationMode.ModbusClient);
                connectionSetting.EthernetPort = ifaceType;
            }

            FC5AModbusMasterSettingsDialog settingDlg = new FC5AModbusMasterSettingsDialog(ladder, tagManager);
            settingDlg.SetDialogType(FC5AModbusMasterSettingsDialog.DialogType.ModbusTcpClient);
            ModbusComSettingInfo settingInfo = new ModbusComSettingInfo(0, 0, 0, objFAS,
                registeredAddresses, remoteHostListLocal.DeepClone(), connectionSetting);
            settingDlg.LoadSettings(XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_1"), settingInfo, no);

            // A null result is treated as a cancel, which leaves Connections, the host list and
            // the Hashtable untouched.
            settingInfo = settingDlg.GetModbusComSettingInfo();
            if (settingInfo != null)
            {
                // The local list is emptied and refilled from the dialog's copy, rather than
                // replaced, so the object shared through Initialize stays the same instance.
                remoteHostListLocal.ClearAllRemoteHosts();
                for (int i = 0; i < settingInfo.RemoteHostList.GetNumberOfRemoteHosts(); i++)
                {
                    IRemoteHost tempHost = settingInfo.RemoteHostList.GetRemoteHost(i);
                    remoteHostListLocal.AddRemoteHost(tempHost.Host, tempHost.Port, tempHost.Comment, tempHost.EthernetPortNumber);
                }

                Connections[no] = settingInfo.ConnectionSettings;

                // Hashtable.Add throws on a duplicate key, so an existing entry for this row is
                // removed before the edited list is added under no + 10.
                if (!reset)
                {
                    htModbusInfoLocal.Remove(no + ConnectionStartPortNumber);
                }
                htModbusInfoLocal.Add(no + ConnectionStartPortNumber, registeredAddresses);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes whether the settings were opened from an HMI module, read by casting objFAS to
        /// FAS_FC6A.
        /// </summary>
        private bool ShowModbusServerSettings(int no)
        {
            using (ConnectionSettingsDialog dlg = new ConnectionSettingsDialog(Connections, no,
                ConnectionSettings.CommunicationMode.ModbusServer, maintenanceServer.PortNumber, false,
                (objFAS as FAS_FC6A).IsOpenedFromHMIModule, tagManager))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Connections[no] = dlg.CurrentConnectionSettings;
                    return true;
                }
                return false;
            }
        }

        private bool ShowMaintenanceCommunicationServer(int no)
        {
            using (ConnectionSettingsDialog dlg = new ConnectionSettingsDialog(Connections, no,
                ConnectionSettings.CommunicationMode.Maintenance, maintenanceServer.PortNumber, false,
                (objFAS as FAS_FC6A).IsOpenedFromHMIModule, tagManager))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Connections[no] = dlg.CurrentConnectionSettings;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Looks up the protocol table by the one-based connection number, or starts a new one, and
        /// edits a deep clone of the connection. When switching from another mode, the clone is
        /// reset to MC protocol client defaults with the slot's current port.
        /// </summary>
        private bool ShowMCProtocolClient(int no)
        {
            var table = PLCProtocolTable.GetPLCProtocolTable(PLCProtocolTableList, no + 1);
            if (table == null)
            {
                table = new PLCProtocolTable();
            }
            var connectionSetting = Connections[no].DeepClone();
            if (ConnectionSettings.CommunicationMode.MCProtocolClient != connectionSetting.GetCommunicationMode())
            {
                connectionSetting.Initialize(ConnectionSettings.CommunicationMode.MCProtocolClient);
                connectionSetting.EthernetPort = this.Connections[no].EthernetPort;
            }

            // The dialog offers the hosts of this page's list, given as a copy, as the Modbus TCP
            // client settings are.
            IRemoteHostList remoteHosts = remoteHostListLocal.DeepClone();
            using (var dlg = new MCProtocolClient(remoteHosts, tagManager, no + 1, connectionSetting, table))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Connections[no] = dlg.ConnectionSetting;
                    // Stores the edited table in this page's cloned list, not in the ladder's own
                    // tables.
                    PLCProtocolTable.SetPLCProtocolTable(PLCProtocolTableList, dlg.PLCProtocolTable);

                    // changed remote host of MC-Protocol client
                    remoteHostListLocal.ClearAllRemoteHosts();
                    // The local host list is rebuilt from the copy the dialog was given, so host
                    // edits made earlier on this page stay.
                    for (int i = 0; i < remoteHosts.GetNumberOfRemoteHosts(); i++)
                    {
                        IRemoteHost tempHost = remoteHosts.GetRemoteHost(i);
                        remoteHostListLocal.AddRemoteHost(tempHost.Host, tempHost.Port, tempHost.Comment, tempHost.EthernetPortNumber);
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Unused rows get a flat silver button with no caption. Any other mode gets a standard
        /// white button with the localized Configure text.
        /// </summary>
        private void UpdateConfigurationButton(int no, ConnectionSettings.CommunicationMode mode)
        {
            if (mode == ConnectionSettings.CommunicationMode.Unused)
            {
                dgvConnections.Rows[no].Cells["colConnectionConfigure"].Style.BackColor = Color.Silver;
                ((DataGridViewButtonCell)dgvConnections.Rows[no].Cells["colConnectionConfigure"]).FlatStyle = FlatStyle.Flat;
                ((DataGridViewButtonCell)dgvConnections.Rows[no].Cells["colConnectionConfigure"]).Value = "";
            }
            else
            {
                dgvConnections.Rows[no].Cells["colConnectionConfigure"].Style.BackColor = Color.White;
                ((DataGridViewButtonCell)dgvConnections.Rows[no].Cells["colConnectionConfigure"]).FlatStyle = FlatStyle.Standard;
                ((DataGridViewButtonCell)dgvConnections.Rows[no].Cells["colConnectionConfigure"]).Value = XMLResourceManager.Default.GetMLString("CONFIGURE_0");
            }
        }
        #endregion
    }
}
