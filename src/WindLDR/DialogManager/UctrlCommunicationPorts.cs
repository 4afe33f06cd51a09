/*
 * Shows a PLC's built-in communication ports as one grid row each, plus an optional grid of CAN
 * ports, and lets the user pick each port's interface and communication mode. Raw per-port
 * settings live in parallel protected arrays indexed by zero-based row.
 * LoadCommunicationPortsSettings turns them into cell text, and each mode's settings dialog writes
 * them back and reloads the row. InitializeCommunicationPorts must size those arrays and build the
 * rows before the Load event runs UpdateControl over every row. Combo edits are handled by
 * attaching SelectedIndexChanged handlers to the grid's editing control for the length of one
 * edit. On models that support RS485 four-wire, an odd row set to four-wire takes over the next
 * row, which is greyed and custom-painted as that row's partner.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace WindLDR.DialogManager
{
    using DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// Built-in communication ports multi-column list
    /// </summary>
    public partial class UctrlCommunicationPorts : UserControl
    {
        /// <summary>
        /// The numeric values 0 to 3 are what Col_Interface cells hold, as strings such as "2".
        /// SaveInterfaceSettings and CellPainting compare against those strings. They differ from
        /// the two-bit interface code kept in arrSelectInput, which GetInterface decodes.
        /// </summary>
        public enum Interface : int { RS232C = 0, RS485_2WIRE, Bluetooth, RS485_4WIRE }
        /// <summary>
        /// Col_Mode cells hold these enum values as strings. They differ from the byte codes in
        /// arrMode; for example, arrMode 64 maps to ModbusRTUSlave, whose enum value is 6. Unused
        /// is 254, the same literal that row 2 of an FC6A book cut-down model puts at the top of
        /// its mode list.
        /// </summary>
        public enum CommunicationMode { MaintenanceProtocol, UserProtocol, ModemProtocol, DataLinkMaster, DataLinkSlave, ModbusASCIISlave, ModbusRTUSlave, ModbusASCIIMaster, ModbusRTUMaster, ModbusTCPMaster, ModbusTCPSlave, Unused = 254, USB = 0xFF }
        /// <summary>
        /// The 0 and 1 values are what Col_can_mode cells hold; LoadCANPortsSettings writes "1"
        /// when J1939 is set and "0" otherwise.
        /// </summary>
        public enum CanMode { Unused, J1939 }
        /// <summary>
        /// LoadCommunicationPortsSettings calls DisablePort for any status other than ENABLE_PORT.
        /// An EMPTY_PORT in the first three rows only loses its interface cell and still loads.
        /// DISABLE_PORT, or any non-enabled row from index 3 up, stops loading after the row is
        /// cleared.
        /// </summary>
        protected enum PORT_STATUS { ENABLE_PORT = 0, EMPTY_PORT, DISABLE_PORT }

        /// <summary>
        /// Each array below has one entry per row of dgvPortCommunicationMode and is allocated by
        /// InitializeCommunicationPorts. The index is the zero-based row, while dialog titles and
        /// htModbusInfoLocal keys use index + 1.
        /// </summary>
        protected PORT_STATUS[] arrPortStatus;
        /// <summary>
        /// Bit use seen in this class: 0x0F is the Modbus master retry cycle, and 0x10 is set when
        /// the communication-status error option is off. 0x60 is the interface code (0x00 RS232C,
        /// 0x20 RS485 two-wire, 0x40 Bluetooth, 0x60 RS485 four-wire). 0x80 is set when settings
        /// are enabled by data register.
        /// </summary>
        protected byte[] arrSelectInput;
        /// <summary>
        /// Receive timeout per port; defaults to 50 and is reset to 50 whenever a data link dialog
        /// is accepted.
        /// </summary>
        protected byte[] arrTimeOver;
        /// <summary>
        /// Bit use decoded by LoadCommunicationPortsSettings: the low three bits index the baud
        /// rate (0 is 1200 up to 7 is 115200), and 0x18 is parity (0 none, 8 odd, 16 even). 0x20
        /// means eight data bits instead of seven, and 0x40 means two stop bits instead of one.
        /// </summary>
        protected byte[] arrFormat;
        /// <summary>
        /// Byte mode code per port: 0 maintenance, 1 modem, 16 user, 32 data link master, 48 data
        /// link slave, 64 Modbus RTU slave, 80 ASCII slave, 96 RTU master, 112 ASCII master, 128
        /// TCP master, 144 TCP slave.
        /// </summary>
        protected byte[] arrMode;
        /// <summary>
        /// Device or station number shown in the network column, except for modes where
        /// LoadCommunicationPortsSettings shows the not-necessary text instead.
        /// </summary>
        protected byte[] arrDevice;
        /// <summary>
        /// Two bytes per port holding the Modbus master CommOptions word, index 0 the low byte and
        /// index 1 the high byte.
        /// </summary>
        protected byte[,] arrOptionsModbus;
        /// <summary>
        /// Holds the statusDR value returned by the data link dialogs; cleared to 0 when another
        /// mode is accepted.
        /// </summary>
        protected uint[] arrOptionsDatalink;
        /// <summary>
        /// Text shown in Col_Slot and used as the prefix of the four-wire send and receive slot
        /// labels in CellPainting.
        /// </summary>
        protected string[] arrSlot;
        /// <summary>
        /// False after a row is switched to Unused. LoadCommunicationPortsSettings then shows
        /// Unused, and IsUsedDataLink ignores the port. The other arrays keep their values, so
        /// switching back restores the old settings.
        /// </summary>
        protected bool[] arrUsedUnusedPort;
        /// <summary>
        /// Only the upper nibble is tested, by IsJ1939Set: 0x11 &gt;&gt; 4 is 1, so J1939 is set,
        /// while 241 (0xF1) &gt;&gt; 4 is 15, so it is not.
        /// </summary>
        protected byte canSetting;

        /// <summary>
        /// Data link master station table shared by all ports and handed to
        /// DataLinkMasterSettingsDialog; it is emptied when no port has mode 32 yet.
        /// </summary>
        protected byte[] arrSlaves = new byte[31];
        /// <summary>
        /// Maps the 1-based port number to the List&lt;ushort&gt; of Modbus master commands. Each
        /// non-Modbus dialog removes the port's entry when accepted. Initialize replaces this with
        /// the caller's table.
        /// </summary>
        protected Hashtable htModbusInfoLocal = new Hashtable();
        /// <summary>
        /// Supplies PGNGroups to the CAN dialog and is passed into the Modbus master settings.
        /// </summary>
        protected FAS objFAS;

        /// <summary>
        /// Null means no J1939 device is configured; it is set from the CAN dialog on OK and
        /// cleared when the CAN mode goes back to Unused.
        /// </summary>
        protected WindLDR.CommonInterfaces.ICanPort canPort;
        /// <summary>
        /// This default instance is replaced by Initialize and is passed to every settings dialog.
        /// </summary>
        protected WindLDR.CommonInterfaces.TagManager.ITagProvider tagProvider = new TagManager.TagProvider();

        protected CommonInterfaces.RungManagement.ILadder ladder;

        /// <summary>
        /// Editing controls captured while a combo cell is in edit. Each stays null outside an
        /// edit, and CellEndEdit detaches its handler and clears it.
        /// </summary>
        private DataGridViewComboBoxEditingControl cmbCommMode;
        private DataGridViewComboBoxEditingControl cmbCanMode;
        private DataGridViewComboBoxEditingControl cmbInterface;
        /// <summary>
        /// Last accepted mode for each row. cmbCommMode_SelectedIndexChanged puts the combo back to
        /// this value when the mode's dialog is cancelled.
        /// </summary>
        private CommunicationMode[] befourCommMode;
        /// <summary>
        /// Re-entry guard for the combo handlers. Setting SelectedValue inside a handler raises
        /// SelectedIndexChanged again; while this is true, that nested call returns at once instead
        /// of opening another dialog.
        /// </summary>
        private bool eventRepeat;
        private string[] canModes = new string[2];

        /// <summary>
        /// Three entries indexed by zero-based port, so the Bluetooth dialog can only be used for
        /// rows 0 to 2.
        /// </summary>
        protected FAS_FC6A.BluetoothSettings[] BluetoothSettings = new FAS_FC6A.BluetoothSettings[3];
        protected WindLDR.CommonInterfaces.RungManagement.IRemoteBluetoothDeviceListTable remoteBluetoothDeviceListTable = new RemoteBluetoothDeviceListTable();

        /// <summary>
        /// Data register address text kept while bit 0x80 of arrSelectInput is set, and emptied
        /// otherwise.
        /// </summary>
        protected string[] arrEnableSettingDevise;

        /// <summary>
        /// Host callback. The Bluetooth dialog is handed a lambda that throws
        /// NotImplementedException if this is still null when the dialog invokes it, so a host that
        /// allows Bluetooth must set it first.
        /// </summary>
        public Action NotificationUpdatingBluetoothSettings;

        /// <summary>
        /// Adds the composited extended style so the control and its children are painted together
        /// with double buffering. This limits flicker while many cells are restyled at once.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return p;
            }
        }
        /// <summary>
        /// Display names for interface combos. The constructor replaces this table, and every
        /// interface offered in a combo must have a key here because lookups use the indexer, which
        /// throws KeyNotFoundException for a missing key.
        /// </summary>
        private Dictionary<Interface, string> ifaceItems = new Dictionary<Interface, string>()
        {
            { Interface.RS232C, "RS232C" },
            { Interface.RS485_2WIRE, "RS485" },
            { Interface.Bluetooth, "Bluetooth" }
        };
        /// <summary>
        /// Localised display text for every CommunicationMode; each mode-list builder reads it with
        /// the indexer.
        /// </summary>
        private Dictionary<CommunicationMode, string> commModeItemName;
        /// <summary>
        /// Supplied by InitializeCommunicationPorts. It gives, for each interface, the modes its
        /// combo offers; ChangeInterface rebuilds a row's mode list from it.
        /// </summary>
        private Dictionary<Interface, CommunicationMode[]> CommModeItems;
        /// <summary>
        /// Display text for CAN modes; J1939 is shown by its enum name.
        /// </summary>
        private Dictionary<CanMode, string> canModeItems;

        /// <summary>
        /// Constructor
        /// </summary>
        public UctrlCommunicationPorts()
        {
            // The designer controls are built before the design-time check, so the early return
            // still leaves a complete layout; only the localised lookups below are skipped.
            InitializeComponent();

            if (DesignMode)
            {
                return;
            }

            this.commModeItemName = new Dictionary<CommunicationMode, string>()
            {
                { CommunicationMode.MaintenanceProtocol, XMLResourceManager.Default.GetMLString("IDS_MAINTENANCE_PROTOCOL") },
                { CommunicationMode.UserProtocol, XMLResourceManager.Default.GetMLString("IDS_USER_PROTOCOL") },
                { CommunicationMode.DataLinkMaster, XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_MASTER") },
                { CommunicationMode.DataLinkSlave, XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_SLAVE") },
                { CommunicationMode.ModbusRTUMaster, XMLResourceManager.Default.GetMLString("IDS_MODBUS_RTU_MASTER") },
                { CommunicationMode.ModbusRTUSlave, XMLResourceManager.Default.GetMLString("IDS_MODBUS_RTU_SLAVE") },
                { CommunicationMode.ModbusASCIIMaster, XMLResourceManager.Default.GetMLString("IDS_MODBUS_ASCII_MASTER") },
                { CommunicationMode.ModbusASCIISlave, XMLResourceManager.Default.GetMLString("IDS_MODBUS_ASCII_SLAVE") },
                { CommunicationMode.ModbusTCPMaster, XMLResourceManager.Default.GetMLString("IDS_MODBUS_TCP_MASTER") },
                { CommunicationMode.ModbusTCPSlave, XMLResourceManager.Default.GetMLString("IDS_MODBUS_TCP_SLAVE") },
                { CommunicationMode.ModemProtocol, XMLResourceManager.Default.GetMLString("IDS_MODEM_PROTOCOL") },
                { CommunicationMode.USB, XMLResourceManager.Default.GetMLString("USB_0") },
                { CommunicationMode.Unused, XMLResourceManager.Default.GetMLString("IDS_UNUSED_1", "UNUSED") }
            };

            // Both CAN modes must be keys here because InitializeCANPorts reads the display text
            // with the indexer.
            this.canModeItems = new Dictionary<CanMode, string>()
            {
                { CanMode.Unused, XMLResourceManager.Default.GetMLString("IDS_UNUSED_1") },
                { CanMode.J1939, CanMode.J1939.ToString() }
            };

            // The four-wire entry is added only for PLC types that support it. Other types never
            // offer RS485_4WIRE, so its missing key is never looked up.
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType)) {
                this.ifaceItems = new Dictionary<Interface, string>()
                {
                    { Interface.RS232C, "RS232C" },
                    { Interface.RS485_2WIRE, XMLResourceManager.Default.GetMLString("RS485_TWO_WIRE_0") },
                    { Interface.Bluetooth, "Bluetooth" },
                    { Interface.RS485_4WIRE, XMLResourceManager.Default.GetMLString("RS485_FOUR_WIRE_0") }
                };
            } else {
                this.ifaceItems = new Dictionary<Interface, string>()
                {
                    { Interface.RS232C, "RS232C" },
                    { Interface.RS485_2WIRE, XMLResourceManager.Default.GetMLString("RS485_TWO_WIRE_0") },
                    { Interface.Bluetooth, "Bluetooth" }
                };
            }
        }

        /// <summary>
        /// Reports design time by checking whether the current AppDomain's friendly name is
        /// "DefaultDomain". Inside this class it hides the inherited DesignMode, so both the
        /// constructor and Load use this test.
        /// </summary>
        private bool DesignMode
        {
            get
            {
                return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain";
            }
        }

        /// <summary>
        /// Hides the label, grid and container item together. Because UpdateControl checks
        /// lblCanPorts.Visible, hiding also stops CAN rows from being loaded.
        /// </summary>
        protected void HideCANPort()
        {
            lblCanPorts.Visible = dgvPortCanMode.Visible = controlContainerItem136.Visible = false;
        }
        /// <summary>
        /// Hide column in dgvPortCommunicationMode
        /// </summary>
        protected void HideCommunicationPortsColumn(string column)
        {
            // Does nothing when no column has that name, so callers may pass names that some
            // layouts do not have.
            if (dgvPortCommunicationMode.Columns.Contains(column))
            {
                dgvPortCommunicationMode.Columns[column].Visible = false;
            }
        }

        /// <summary>
        /// Initialize object
        /// </summary>
        public void Initialize(CommonInterfaces.TagManager.ITagProvider tagProvider, CommonInterfaces.RungManagement.ILadder ladder, FAS objFAS, Hashtable modbusInfo)
        {
            // Stores the host's objects. Since htModbusInfoLocal now refers to the caller's
            // Hashtable, commands that the Modbus dialog adds or removes here are seen by the
            // caller.
            this.tagProvider = tagProvider;
            this.ladder = ladder;

            this.objFAS = objFAS;

            htModbusInfoLocal = modbusInfo;
        }

        /// <summary>
        /// Initialize CommunicationPorts object
        /// </summary>
        protected void InitializeCommunicationPorts(Interface[][] iface, Dictionary<Interface, CommunicationMode[]> commModeItems)
        {
            // The grid gets one row per element of iface. Each element lists the interfaces that
            // row can pick; its first entry is the initial selection and also chooses the row's
            // mode list through commModeItems.
            int portCount = iface.Length;
            this.CommModeItems = commModeItems;

            arrPortStatus = new PORT_STATUS[portCount];
            arrSelectInput = new byte[portCount];
            arrTimeOver = new byte[portCount];
            arrFormat = new byte[portCount];
            arrMode = new byte[portCount];
            arrSlot = new string[portCount];
            arrUsedUnusedPort = new bool[portCount];
            arrDevice = new byte[portCount];
            arrOptionsModbus = new byte[portCount, 2];
            arrOptionsDatalink = new uint[portCount];
            befourCommMode = new CommunicationMode[portCount];

            arrEnableSettingDevise = new string[portCount];

            // Default format 23 is 0x17. That is baud index 7 (115200), parity bits 0x10 (even),
            // 0x20 clear (seven data bits) and 0x40 clear (one stop bit), so a default row reads
            // "115200-7-Even-1".
            for (int i = 0; i < portCount; i++)
            {
                arrPortStatus[i] = PORT_STATUS.EMPTY_PORT;
                arrSelectInput[i] = 0;
                arrTimeOver[i] = 50;
                arrFormat[i] = 23;
                arrMode[i] = 0;
                arrDevice[i] = 0;
                this.arrUsedUnusedPort[i] = true;
                arrEnableSettingDevise[i] = string.Empty;
            }

            Col_Port.HeaderText = XMLResourceManager.Default.GetMLString("PORT_2");
            Col_Mode.HeaderText = XMLResourceManager.Default.GetMLString("COMMUNICATION_MODE_0");
            Col_Edit.HeaderText = string.Empty;
            Col_Param.HeaderText = XMLResourceManager.Default.GetMLString("COMM_PARAM_0");
            Col_Device_No.HeaderText = XMLResourceManager.Default.GetMLString("DEVICE_NUMBER_1");
            Col_Interface.HeaderText = XMLResourceManager.Default.GetMLString("COMM_PORT_INTERFACE", "Interface");
            Col_Slot.HeaderText = XMLResourceManager.Default.GetMLString("SLOT", "Slot");

            this.dgvPortCommunicationMode.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Columns are locked against resizing because AdjustSize sizes the grid to the exact
            // column widths.
            for (int col = 0; col < this.dgvPortCommunicationMode.Columns.Count; col++)
            {
                this.dgvPortCommunicationMode.Columns[col].Resizable = DataGridViewTriState.False;
            }

            // Clearing first lets this be called again without appending a second set of rows.
            this.dgvPortCommunicationMode.Rows.Clear();

            for (int index = 0; index < portCount; index++)
            {
                this.dgvPortCommunicationMode.Rows.Add(this.CreateRow());
            }

            for (int row = 0; row < this.dgvPortCommunicationMode.Rows.Count; row++)
            {
                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Port"].Value = row + 1;
                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Port"].Style.BackColor = Color.Silver;

                // The mode list comes from the row's first interface, matching the initial
                // interface value set further down.
                CommunicationMode[] cmbCommunicationMode = this.CommModeItems[iface[row][0]];

                var tbMode = new System.Data.DataTable();
                tbMode.Columns.Add("Value", typeof(string));
                tbMode.Columns.Add("Display", typeof(string));

                // On the FC6A book cut-down model, row 2 gets an Unused choice first, with value
                // 254, which is (int)CommunicationMode.Unused. ChangeInterface adds the same
                // entry, so the list keeps it after an interface change.
                if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) && row == 2) {
                    var rMode = tbMode.NewRow();
                    rMode["value"] = 254;
                    rMode["Display"] = commModeItemName[CommunicationMode.Unused];
                    tbMode.Rows.Add(rMode);
                }

                foreach (CommunicationMode mode in cmbCommunicationMode)
                {
                    var rMode = tbMode.NewRow();
                    rMode["Value"] = (int)mode;
                    rMode["Display"] = commModeItemName[mode];

                    tbMode.Rows.Add(rMode);
                }

                // Each cell receives its own Copy of the table, so replacing one row's DataSource
                // later does not touch another row. The initial value "0" selects
                // MaintenanceProtocol until UpdateControl loads the stored mode.
                tbMode.AcceptChanges();

                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"].Style.BackColor = Color.White;
                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"].Style.SelectionBackColor = Color.White;
                this.dgvPortCommunicationMode.Columns["Col_Mode"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"]).DataSource = tbMode.Copy();
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"]).DisplayMember = "Display";
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"]).ValueMember = "Value";
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"]).Value = "0";

                ((DataGridViewButtonCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Edit"]).Value = XMLResourceManager.Default.GetMLString("CONFIGURE_0");

                // Grey marks read-only columns; only the mode and interface combos and the
                // Configure button are left white.
                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Param"].Style.BackColor = Color.Silver;

                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Device_No"].Style.BackColor = Color.Silver;
                this.dgvPortCommunicationMode.Columns["Col_Device_No"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // A row given no interfaces gets a greyed, read-only interface cell with no
                // drop-down.
                if (iface[row].Length == 0)
                {
                    this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.BackColor = Color.Silver;
                    ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).ReadOnly = true;
                    ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                }
                else
                {
                    var tbInterface = new System.Data.DataTable();
                    tbInterface.Columns.Add("Value", typeof(string));
                    tbInterface.Columns.Add("Display", typeof(string));

                    foreach (Interface item in iface[row])
                    {
                        var rInterface = tbInterface.NewRow();
                        rInterface["Value"] = ((int)item);
                        rInterface["Display"] = this.ifaceItems[item];
                        tbInterface.Rows.Add(rInterface);
                    }

                    tbInterface.AcceptChanges();

                    // Rows 0 and 1 show their interface but it cannot be changed. Row 2 and later
                    // rows get a white, editable combo whether or not four-wire is supported.
                    if (row == 0 || row == 1)
                    {
                        this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.BackColor = Color.Silver;
                        ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).ReadOnly = true;
                    }
                    else if (row == 2) {
                        if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType)) {
                            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.BackColor = Color.White;
                            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.SelectionBackColor = Color.White;
                        } else {
                            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.BackColor = Color.White;
                            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.SelectionBackColor = Color.White;
                        }
                    } else {
                        this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.BackColor = Color.White;
                        this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.SelectionBackColor = Color.White;
                    }
                    // The interface value is set to the first listed interface as a string, for
                    // example "0" for RS232C, which matches the table's Value column.
                    this.dgvPortCommunicationMode.Columns["Col_Interface"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).DataSource = tbInterface.Copy();
                    ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).DisplayMember = "Display";
                    ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).ValueMember = "Value";
                    ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).Value=((int)iface[row][0]).ToString();
                }

                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Slot"].Style.BackColor = Color.Silver;
            }

            // Because the designer turns scroll bars off, the grid is resized to fit exactly its
            // rows and visible columns.
            this.AdjustSize(this.dgvPortCommunicationMode);
        }

        /// <summary>
        /// Initialize CAN Port object
        /// </summary>
        protected void InitializeCANPorts(int portCount, CanMode[][] canMode)
        {
            // Header text comes from the resource manager so the CAN grid follows the selected
            // language.
            Col_can_port.HeaderText = XMLResourceManager.Default.GetMLString("PORT_2");
            Col_can_mode.HeaderText = XMLResourceManager.Default.GetMLString("COMMUNICATION_MODE_0");
            Col_can_setting.HeaderText = string.Empty;
            Col_can_address.HeaderText = XMLResourceManager.Default.GetMLString("J1939_NAME_0");
            Col_can_device_name.HeaderText = XMLResourceManager.Default.GetMLString("ADDRESS_0");
            Col_can_speed.HeaderText = XMLResourceManager.Default.GetMLString("BAUD_RATE_1");

            this.dgvPortCanMode.Rows.Clear();

            for (int index = 0; index < portCount; index++)
            {
                this.dgvPortCanMode.Rows.Add(this.CreateRow());
            }

            // Each CAN row offers the modes listed in canMode[row] and starts on the first one.
            // Its setting button stays flat, empty and grey until LoadCANPortsSettings finds J1939
            // set.
            for (int row = 0; row < this.dgvPortCanMode.Rows.Count; row++)
            {
                this.dgvPortCanMode.Rows[row].Cells["Col_can_port"].Value = row + 1;
                this.dgvPortCanMode.Rows[row].Cells["Col_can_port"].Style.BackColor = Color.Silver;

                //input COMMUNICATIONMODE items
                var tMode = new System.Data.DataTable();
                tMode.Columns.Add("Value", typeof(string));
                tMode.Columns.Add("Display", typeof(string));

                foreach (CanMode mode in canMode[row])
                {
                    var rMode = tMode.NewRow();
                    rMode["Value"] = ((int)mode);
                    rMode["Display"] = this.canModeItems[mode];
                    tMode.Rows.Add(rMode);
                }

                tMode.AcceptChanges();
                ((DataGridViewComboBoxCell)this.dgvPortCanMode.Rows[row].Cells["Col_can_mode"]).DataSource = tMode.Copy();
                ((DataGridViewComboBoxCell)this.dgvPortCanMode.Rows[row].Cells["Col_can_mode"]).DisplayMember = "Display";
                ((DataGridViewComboBoxCell)this.dgvPortCanMode.Rows[row].Cells["Col_can_mode"]).ValueMember = "Value";
                ((DataGridViewComboBoxCell)this.dgvPortCanMode.Rows[row].Cells["Col_can_mode"]).Value = ((int)canMode[row][0]).ToString();

                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[row].Cells["Col_can_setting"]).FlatStyle = FlatStyle.Flat;
                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[row].Cells["Col_can_setting"]).Value = string.Empty;
                this.dgvPortCanMode.Rows[row].Cells["Col_can_setting"].Style.BackColor = Color.Silver;

                this.dgvPortCanMode.Rows[row].Cells["Col_can_address"].Style.BackColor = Color.Silver;
                this.dgvPortCanMode.Rows[row].Cells["Col_can_address"].Value = string.Empty;

                this.dgvPortCanMode.Rows[row].Cells["Col_can_device_name"].Style.BackColor = Color.Silver;
                this.dgvPortCanMode.Rows[row].Cells["Col_can_device_name"].Value = string.Empty;

                this.dgvPortCanMode.Rows[row].Cells["Col_can_speed"].Style.BackColor = Color.Silver;
                this.dgvPortCanMode.Rows[row].Cells["Col_can_speed"].Value = string.Empty;
            }

            this.AdjustSize(this.dgvPortCanMode);
        }

        /// <summary>
        /// Create a row with common styling applied
        /// </summary>
        private DataGridViewRow CreateRow()
        {
            // Every row is 21 pixels high and not resizable, which AdjustSize relies on when it
            // computes the grid height.
            var row = new DataGridViewRow();

            row.DefaultCellStyle.BackColor = row.DefaultCellStyle.SelectionBackColor = Color.White;
            row.DefaultCellStyle.ForeColor = row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            row.Resizable = DataGridViewTriState.False;
            row.Height = 21;

            return row;
        }

        /// <summary>
        /// Adjust DataGridView size to reflect the displayed columns/width
        /// </summary>
        private void AdjustSize(DataGridView view)
        {
            // Width is the sum of the visible cells in the first row, so at least one row must
            // exist. Height is rows × 21 + header + 2; for example, 3 rows with the 20-pixel
            // header give 63 + 20 + 2 = 85.
            int width = 0;

            for (int col = 0; col < view.Columns.Count; col++)
            {
                if (view.Rows[0].Cells[col].Visible)
                {
                    width += view.Rows[0].Cells[col].Size.Width;
                }
            }
            view.Width = width;
            view.Height = view.Rows.Count * 21 + view.ColumnHeadersHeight + 2;
        }

        #region CAN Settings

        /// <summary>
        /// Load Can Settings for device
        /// </summary>
        private void LoadCANPortsSettings(int port, WindLDR.CommonInterfaces.ICanPort canPort)
        {
            // Only the upper nibble of canSetting decides the mode. J1939 shows "1" and turns the
            // setting button into a white Configure button; otherwise the mode is "0" and the
            // button is flat, grey and empty.
            if (IsJ1939Set())
            {
                this.dgvPortCanMode.Rows[port].Cells["Col_can_mode"].Value = 1.ToString();
                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[port].Cells["Col_can_setting"]).Style.BackColor = Color.White;
                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[port].Cells["Col_can_setting"]).Value = XMLResourceManager.Default.GetMLString("CONFIGURE_0");
                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[port].Cells["Col_can_setting"]).FlatStyle = FlatStyle.Standard;
            }
            else
            {
                this.dgvPortCanMode.Rows[port].Cells["Col_can_mode"].Value = 0.ToString();
                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[port].Cells["Col_can_setting"]).Style.BackColor = Color.Silver;
                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[port].Cells["Col_can_setting"]).Value = string.Empty;
                ((DataGridViewButtonCell)this.dgvPortCanMode.Rows[port].Cells["Col_can_setting"]).FlatStyle = FlatStyle.Flat;
            }

            // The device columns are filled only when a CAN port object exists. The speed text is
            // fixed at 250kbps rather than read from the device.
            if (canPort != null)
            {
                this.dgvPortCanMode.Columns["Col_can_mode"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dgvPortCanMode.Rows[port].Cells["Col_can_device_name"].Value = canPort.DeviceName;
                this.dgvPortCanMode.Rows[port].Cells["Col_can_address"].Value = canPort.Address;
                this.dgvPortCanMode.Rows[port].Cells["Col_can_speed"].Value = "250kbps";
            }
            else
            {
                // Without a device, the mode column takes the same width as the serial grid's mode
                // column so the two grids line up.
                this.dgvPortCanMode.Columns["Col_can_mode"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                this.dgvPortCanMode.Columns["Col_can_mode"].Width = this.dgvPortCommunicationMode.Columns["Col_Mode"].Width;
                this.dgvPortCanMode.Rows[port].Cells["Col_can_device_name"].Value = string.Empty;
                this.dgvPortCanMode.Rows[port].Cells["Col_can_address"].Value = string.Empty;
                this.dgvPortCanMode.Rows[port].Cells["Col_can_speed"].Value = string.Empty;
            }
            // The setting button column is kept as wide as the serial grid's Configure column.
            this.dgvPortCanMode.Columns["Col_can_setting"].Width = this.dgvPortCommunicationMode.Columns["Col_Edit"].Width;
        }
        #endregion

        /// <summary>
        /// This program sets a communication method.
        /// </summary>
        /// <param name="port">Port index</param>
        private void SaveInterfaceSettings(int port)
        {
            // Clears only the interface bits (0x9f is 1001 1111) and keeps the rest, then sets the
            // code for the chosen interface. For example, 0xA3 becomes 0x83, and choosing
            // Bluetooth gives 0xC3. RS232C leaves both bits clear. The choice is read from the
            // row's Col_Interface cell as a string.
            arrSelectInput[port] &= (byte)0x9f;
            if (this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value.ToString() == ((int)Interface.RS485_2WIRE).ToString())
            {
                arrSelectInput[port] |= (byte)0x20;
            }
            else if (this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value.ToString() == ((int)Interface.Bluetooth).ToString())
            {
                arrSelectInput[port] |= (byte)0x40;
            }
            else if(this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value.ToString() == ((int)Interface.RS485_4WIRE).ToString()){
                arrSelectInput[port] |= (byte)0x60;
            }
        }

        /// <summary>
        /// Same bit mapping as the overload above, but it takes the interface directly instead of
        /// reading the cell. ChangeInterface needs this because the cell has not yet committed the
        /// new choice.
        /// </summary>
        private void SaveInterfaceSettings(int port,Interface iface)
        {
            arrSelectInput[port] &= (byte)0x9f;
            if (iface == Interface.RS485_2WIRE)
            {
                arrSelectInput[port] |= (byte)0x20;
            }
            else if (iface == Interface.Bluetooth)
            {
                arrSelectInput[port] |= (byte)0x40;
            }
            else if (iface == Interface.RS485_4WIRE) {
                arrSelectInput[port] |= (byte)0x60;
            }
        }

        /// <summary>
        /// Leaves a row without settings. In rows 0 to 2 an empty port loses only its interface
        /// cell. Any other non-enabled row has its mode, parameters, device number, interface and
        /// Configure button cleared, greyed and made inert.
        /// </summary>
        protected void DisablePort(int row)
        {
            if (row <= 2 && arrPortStatus[row] == PORT_STATUS.EMPTY_PORT)
            {
                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Value = string.Empty;
                this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.BackColor = Color.Silver;
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).DataSource = null;
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).ReadOnly = true;
                return;
            }

            // Setting the mode value to null is what later makes IsCommunicationMode false for
            // this row.
            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"].Value = null;
            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"].Style.BackColor = Color.Silver;
            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"].ReadOnly = true;
            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"]).DataSource = null;
            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Param"].Value = null;
            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Param"].Style.BackColor = Color.Silver;

            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Device_No"].Value = null;
            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Device_No"].Style.BackColor = Color.Silver;

            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Value = null;
            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Style.BackColor = Color.Silver;
            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).DataSource = null;
            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Interface"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgvPortCommunicationMode.Rows[row].Cells["Col_Edit"].Style.BackColor = Color.Silver;

            ((DataGridViewButtonCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Edit"]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewButtonCell)this.dgvPortCommunicationMode.Rows[row].Cells["Col_Edit"]).Value = string.Empty;

        }

        /// <summary>
        /// Load the configuration for the applicable communication port.
        /// </summary>
        private void LoadCommunicationPortsSettings(int port)
        {
            // Slot text is written first, so even disabled rows show it.
            this.dgvPortCommunicationMode.Rows[port].Cells["Col_Slot"].Value = arrSlot[port];

            // && binds tighter than ||, so loading stops after DisablePort for a disabled port in
            // rows 0 to 2 and for every non-enabled row from index 3. An empty port in rows 0 to 2
            // carries on.
            if (arrPortStatus[port] != 0)
            {
                DisablePort(port);
                if(port <=2 && arrPortStatus[port] == PORT_STATUS.DISABLE_PORT || port > 2)
                    return;
            }

            int readBaud;

            CommunicationMode cMode;
            // A null mode cell (set by DisablePort) skips the mode mapping and makes the mode cell
            // read-only, but baud and parity are still rendered.
            if (IsCommunicationMode(port)) {
                // A port flagged unused shows Unused no matter what arrMode holds.
                if (!arrUsedUnusedPort[port]) {
                    cMode= CommunicationMode.Unused;
                } else {
                    // Maps the byte mode code to the enum. An unknown code leaves the row as it is
                    // and returns without rendering parameters.
                    switch (arrMode[port]) {
                        case 0: cMode = CommunicationMode.MaintenanceProtocol; break;
                        case 16: cMode = CommunicationMode.UserProtocol; break;
                        case 1: cMode = CommunicationMode.ModemProtocol; break;
                        case 32: cMode = CommunicationMode.DataLinkMaster; break;
                        case 48: cMode = CommunicationMode.DataLinkSlave; break;
                        case 64: cMode = CommunicationMode.ModbusRTUSlave; break;
                        case 80: cMode = CommunicationMode.ModbusASCIISlave; break;
                        case 96: cMode = CommunicationMode.ModbusRTUMaster; break;
                        case 112: cMode = CommunicationMode.ModbusASCIIMaster; break;
                        case 128: cMode = CommunicationMode.ModbusTCPMaster; break;
                        case 144: cMode = CommunicationMode.ModbusTCPSlave; break;
                        default: 
                            return;
                    }
                }

                this.dgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].Value = ((int)cMode).ToString();

                // Remembers the mode that is now shown, so a cancelled dialog later can restore
                // it.
                befourCommMode[port] = cMode;
                // An unused row is styled as unused and rendering stops there, so no parameters
                // are shown.
                if (cMode == CommunicationMode.Unused)
                {
                    UpdateRowTextAndStyleForUsedUnusedPort(port, false);
                    return;
                }
            }
            else
            {
                this.dgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].ReadOnly = true;
            }

            // The low three bits pick the baud rate; for example, a format of 0x16 gives 6 and so
            // 57600.
            switch (arrFormat[port] & 0x7)
            {
                case 0: readBaud = 1200; break;
                case 1: readBaud = 2400; break;
                case 2: readBaud = 4800; break;
                case 3: readBaud = 9600; break;
                case 4: readBaud = 19200; break;
                case 5: readBaud = 38400; break;
                case 6: readBaud = 57600; break;
                case 7: readBaud = 115200; break;
                default: readBaud = 9600; break;
            }

            string commParam = readBaud.ToString();

            // Data link modes 32 and 48 show only the baud rate. Every other mode appends data
            // bits, parity and stop bits.
            switch (arrMode[port])
            {
                case 32:
                case 48:
                    break;
                default:
                    commParam += "-";
                    // For example, format 0x37 has 0x20 set (8 data bits) and 0x18 bits equal to
                    // 0x10 (even), with 0x40 clear (1 stop bit), so the text becomes
                    // "115200-8-Even-1".
                    commParam += Convert.ToString((arrFormat[port] & 0x20) != 0 ? "8" : "7") + "-";
                    switch (arrFormat[port] & 0x18)
                    {
                        case 0: commParam += XMLResourceManager.Default.GetMLString("IDS_FAS_NONE"); break;
                        case 8: commParam += XMLResourceManager.Default.GetMLString("IDS_ODD"); break;
                        case 16: commParam += XMLResourceManager.Default.GetMLString("IDS_EVEN"); break;
                    }
                    commParam += "-";
                    commParam += Convert.ToString((arrFormat[port] & 0x40) != 0 ? "2" : "1");
                    break;
            }

            // Bluetooth rows and rows without an interface value show no parameter text.
            if (IsInterface(port) && GetInterface(port) != Interface.Bluetooth)
            {
                this.dgvPortCommunicationMode.Rows[port].Cells["Col_Param"].Value = commParam;
            }
            else
            {
                this.dgvPortCommunicationMode.Rows[port].Cells["Col_Param"].Value = string.Empty;
            }


            // User protocol, data link master and the Modbus master modes show the not-necessary
            // text; every other mode shows the stored device number.
            string device;
            switch (arrMode[port])
            {
                case 16:
                case 32:
                case 96:
                case 112:
                case 128:
                    device = XMLResourceManager.Default.GetMLString("IDS_NOT_NECESSARY");
                    break;
                default:
                    device = Convert.ToString(arrDevice[port]);
                    break;
            }
            // On a Bluetooth row the device column is left as it was.
            if (IsInterface(port) && GetInterface(port) != Interface.Bluetooth)
            {
                this.dgvPortCommunicationMode.Rows[port].Cells["Col_Device_No"].Value = device;
            }

            // Rebuilds the interface list of rows from index 3 so that RS485 four-wire is offered
            // only where the current mode allows it.
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
            {
                // Every entry receives the same list, so only iface[port] is read.
                Interface[][] iface = new Interface[33][];
                if (IsInterface(port))
                {
                    // For Modbus RTU slave (code 64), odd rows get RS232C, two-wire and four-wire,
                    // and even rows get only RS232C and two-wire. For example, row 3 (port 4) can
                    // choose four-wire but row 4 cannot.
                    if (arrMode[port] == 64)
                    {
                        if (port % 2 == 1)
                        {
                            for (int i = 0; i < iface.Length; i++)
                            {
                                iface[i] = new Interface[] { Interface.RS232C, Interface.RS485_2WIRE, Interface.RS485_4WIRE };
                            }
                        }
                        else
                        {
                            for (int i = 0; i < iface.Length; i++)
                            {
                                iface[i] = new Interface[] { Interface.RS232C, Interface.RS485_2WIRE };
                            }
                        }

                        // Rows 0 to 2 keep the lists set up by InitializeCommunicationPorts; only
                        // later rows are rebuilt here.
                        if(port >= 3)
                        {
                            var tbInterface = new System.Data.DataTable();
                            tbInterface.Columns.Add("Value", typeof(string));
                            tbInterface.Columns.Add("Display", typeof(string));

                            foreach (Interface item in iface[port])
                            {
                                var rInterface = tbInterface.NewRow();
                                rInterface["Value"] = ((int)item);
                                rInterface["Display"] = this.ifaceItems[item];
                                tbInterface.Rows.Add(rInterface);
                            }

                            tbInterface.AcceptChanges();

                            this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Style.BackColor = Color.White;
                            this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Style.SelectionBackColor = Color.White;
                            this.dgvPortCommunicationMode.Columns["Col_Interface"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).DataSource = tbInterface.Copy();
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).DisplayMember = "Display";
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).ValueMember = "Value";
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).Value = ((int)iface[port][0]).ToString();
                        }

                    }
                    else {
                        // Any other mode offers only RS232C and two-wire.
                        for (int i = 0; i < iface.Length; i++)
                        {
                            iface[i] = new Interface[] { Interface.RS232C, Interface.RS485_2WIRE };
                        }
                        if(port >= 3)
                        {
                            var tbInterface = new System.Data.DataTable();
                            tbInterface.Columns.Add("Value", typeof(string));
                            tbInterface.Columns.Add("Display", typeof(string));

                            foreach (Interface item in iface[port])
                            {
                                var rInterface = tbInterface.NewRow();
                                rInterface["Value"] = ((int)item);
                                rInterface["Display"] = this.ifaceItems[item];
                                tbInterface.Rows.Add(rInterface);
                            }

                            tbInterface.AcceptChanges();

                            this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Style.BackColor = Color.White;
                            this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Style.SelectionBackColor = Color.White;
                            this.dgvPortCommunicationMode.Columns["Col_Interface"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; 
                            
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).DataSource = tbInterface.Copy();
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).DisplayMember = "Display";
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).ValueMember = "Value";
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"]).Value = ((int)iface[port][0]).ToString();
                            // After the combo was reset to its first choice, RS232C, a stored
                            // four-wire code would no longer match it. The stored bits are
                            // rewritten as RS232C so the next line shows a value that exists in
                            // the list.
                            if (GetInterface(port) == Interface.RS485_4WIRE) {
                                SaveInterfaceSettings(port, Interface.RS232C);
                            }
                        }

                    }
                }
                // Brings a non-empty interface cell in line with the bits in arrSelectInput.
                if(this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value.ToString() != string.Empty)
                    this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value = ((int)GetInterface(port)).ToString();
            }
            else
            {
                // On models without four-wire, the interface cell is only synced from the stored
                // bits.
                if (IsInterface(port) && this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value.ToString() != string.Empty)
                {
                    this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value = ((int)GetInterface(port)).ToString();
                }
            }
        }

        /// <summary>
        /// Decodes bits 0x60 of arrSelectInput; for example, 0xC3 &amp; 0x60 is 0x40, which is
        /// Bluetooth. A zero code, and so any port never configured, reads as RS232C.
        /// </summary>
        private Interface GetInterface(int port)
        {
            if ((arrSelectInput[port] & 0x60) == 0x20)
            {
                return Interface.RS485_2WIRE;
            }
            else if ((arrSelectInput[port] & 0x60) == 0x40)
            {
                return Interface.Bluetooth;
            }
            else if ((arrSelectInput[port] & 0x60) == 0x60)
            {
                return Interface.RS485_4WIRE;
            }

            return Interface.RS232C;
        }

        #region Events

        private void UctrlCommunicationPorts_Load(object sender, EventArgs e)
        {
            // Skipped at design time because the arrays read by UpdateControl do not exist yet.
            if (DesignMode)
            {
                return;
            }

            UpdateControl();
        }

        /// <summary>
        /// Update the display of the communication ports.
        /// </summary>
        protected void UpdateControl()
        {
            // Each row is rendered, and then its mode list is rebuilt for the stored interface.
            for (int port = 0; port < this.dgvPortCommunicationMode.Rows.Count; port++)
            {
                LoadCommunicationPortsSettings(port);
                ChangeInterface(port, GetInterface(port));
            }

            //for 4 Wire
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
            {
                // Starts at row 3 and stops one row before the end, so that nextPort is always a
                // valid row.
                for (int port = 3; port < this.dgvPortCommunicationMode.Rows.Count - 1; port++)
                {
                    int nextPort = port + 1;

                    if (GetInterface(port) == Interface.RS485_4WIRE)
                    {
                        // Key nextPort + 1 is the partner row's 1-based port number, so any Modbus
                        // master commands for it are dropped.
                        if (htModbusInfoLocal.ContainsKey(nextPort + 1))
                        {
                            htModbusInfoLocal.Remove(nextPort + 1);
                        }

                        // The partner row is reset to defaults (interface "0" is RS232C, mode 0,
                        // format 23, timeout 50) so that no settings of its own remain while it
                        // serves as the four-wire partner.
                        arrSelectInput[nextPort] = 0;
                        arrEnableSettingDevise[nextPort] = string.Empty;

                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Interface"].Value = "0";

                        arrMode[nextPort] = 0;
                        if (IsInterface(nextPort))
                        {
                            SaveInterfaceSettings(nextPort);
                        }

                        arrTimeOver[nextPort] = 50;
                        arrFormat[nextPort] = 23;
                        arrDevice[nextPort] = 0;
                        arrOptionsModbus[nextPort, 0] = 0;
                        arrOptionsModbus[nextPort, 1] = 0;
                        arrOptionsDatalink[nextPort] = 0;

                        // The partner is rendered first and then its mode cell is set to an empty
                        // string. That empty value is what dgvPortCommunicationMode_CellPainting
                        // looks for when it draws the row as the four-wire partner.
                        LoadCommunicationPortsSettings(nextPort);

                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Style.BackColor = Color.Silver;
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].ReadOnly = true;
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Value = string.Empty;
                        ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        UpdateRowTextAndStyleForUsedUnusedPort(nextPort, false);

                    }
                    else
                    {
                        // When the row is not four-wire, the next row gets back an editable mode
                        // combo and is styled as used.
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Style.BackColor = Color.White;
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].ReadOnly = false;
                        ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                        UpdateRowTextAndStyleForUsedUnusedPort(nextPort, true);
                    }
                }
            }

            // CAN rows are loaded only while the CAN section is visible; see HideCANPort.
            if (this.lblCanPorts.Visible)
            {
                for (int port = 0; port < this.dgvPortCanMode.Rows.Count; port++)
                {
                    LoadCANPortsSettings(port, canPort);
                }
            }

        }

        private void dgvPortCommunicationMode_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells report index -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            // Only the Configure button column holds button cells. Rows whose mode is null or
            // empty, which are disabled or four-wire partner rows, open nothing.
            if (this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell &&
                this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != null &&
                (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != "")
            {
                CommunicationMode mode =
                    (CommunicationMode)Enum.Parse(typeof(CommunicationMode), this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value.ToString());

                // An unused port has nothing to configure.
                if (mode == CommunicationMode.Unused)
                {
                    return;
                }

                // An empty interface cell is treated as RS232C.
                Interface iface = Interface.RS232C;
                if (this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Interface"].Value.ToString() != string.Empty)
                {
                    iface = (Interface)Enum.Parse(typeof(Interface), this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Interface"].Value.ToString());
                }

                // Passes false so that a Configure click on a Bluetooth row opens the normal
                // parameter dialog, with the Bluetooth flag set, instead of the cartridge dialog.
                ChangeCommunicationMode(e.RowIndex, mode, iface, false);
            }
        }

        private void dgvPortCanMode_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            // The handler is attached only while a CAN mode cell is being edited.
            if (e.Control is DataGridViewComboBoxEditingControl && view.CurrentCell.OwningColumn.Name == "Col_can_mode")
            {
                this.cmbCanMode = (DataGridViewComboBoxEditingControl)e.Control;
                this.cmbCanMode.SelectedIndexChanged += new EventHandler(this.cmbCanMode_SelectedIndexChanged);
            }
        }

        private void dgvPortCanMode_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Detaching at the end of each edit keeps handlers from piling up; otherwise every
            // edit would add one more subscription and a single change would run ChangeCanMode
            // several times.
            if (this.cmbCanMode != null)
            {
                this.cmbCanMode.SelectedIndexChanged -= new EventHandler(this.cmbCanMode_SelectedIndexChanged);
                this.cmbCanMode = null;
            }
        }

        private void cmbCanMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the grid's current row as the port.
            ChangeCanMode(this.dgvPortCanMode.CurrentRow.Index);
        }

        /// <summary>
        /// Changes Can mode to selected port.
        /// </summary>
        /// <param name="port">The port(Zero-Based index) you want to change the mode on.</param>
        private void ChangeCanMode(int port)
        {
                // Reads the new choice from the editing combo, because the cell value is not
                // committed until the edit ends.
                CanMode canMode =
                (CanMode)Enum.Parse(typeof(CanMode), this.cmbCanMode.SelectedValue.ToString());

                if (canMode == CanMode.J1939)
                {
                    // If the J1939 dialog is cancelled, the combo goes back to "0" (Unused).
                    if (!ShowCanSettings())
                    {
                        cmbCanMode.SelectedValue = 0.ToString();
                        return;
                    }
                }
                else
                {
                    // 241 (0xF1) has upper nibble 15, so IsJ1939Set becomes false. Clearing
                    // canPort then empties the device columns.
                    canSetting = 241;
                    canPort = null;
                    LoadCANPortsSettings(0, this.canPort);
                }
        }

        /// <summary>
        /// Launches configuration screen to set the Can Mode "J1939".
        /// </summary>
        /// <returns>Cancel or accepted</returns>
        private bool ShowCanSettings()
        {
            // 0x11 marks J1939 before the dialog opens, so row 0 already shows the J1939 state
            // behind it.
            canSetting = 0x11;
            LoadCANPortsSettings(0, this.canPort);

            WindLDR.CommonInterfaces.ICanPort tempCanPort = null;
            if (this.canPort != null)
            {
                // The dialog works on a clone, so the stored canPort changes only when OK replaces
                // it.
                tempCanPort = (WindLDR.CommonInterfaces.ICanPort)this.canPort.Clone();
            }

            using (CanSettingDialog dlgCanPortSetting = new CanSettingDialog(tempCanPort, this.objFAS.PGNGroups, tagProvider))
            {
                DialogResult ret = dlgCanPortSetting.ShowDialog(this);
                if (ret == DialogResult.OK)
                {
                    canPort = dlgCanPortSetting.CanPort;
                }
                else
                {
                    // On cancel, the J1939 flag is cleared again with 241.
                    canSetting = 241;
                }
                LoadCANPortsSettings(0, canPort);
                //If pgn group is null then initialize from settings
                if(this.objFAS.PGNGroups == null)
                {
                    objFAS.PGNGroups = CanSettingDialog.pgnGourps;
                }

                return ret == DialogResult.OK;
            }
        }

        private bool IsJ1939Set()
        {
            return ((canSetting >> 4) == 1);
        }

        private void dgvPortCommunicationMode_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the mode or interface handler only for the column whose combo is being
            // shown. The reference is kept so CellEndEdit can detach it.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView view = (DataGridView)sender;
                if (view.CurrentCell.OwningColumn.Name == "Col_Mode")
                {
                    this.cmbCommMode = (DataGridViewComboBoxEditingControl)e.Control;
                    this.cmbCommMode.SelectedIndexChanged +=
                        new EventHandler(this.cmbCommMode_SelectedIndexChanged);
                }
                else if (view.CurrentCell.OwningColumn.Name == "Col_Interface")
                {
                    this.cmbInterface = (DataGridViewComboBoxEditingControl)e.Control;
                    this.cmbInterface.SelectedIndexChanged +=
                        new EventHandler(this.cmbInterface_SelectedIndexChanged);
                }
            }
        }

        private void dgvPortCommunicationMode_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.cmbCommMode != null)
            {
                // After a mode edit on an odd row whose interface is not four-wire, the next row
                // is made editable again and styled as used.
                if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
                {
                    int rIndex = this.dgvPortCommunicationMode.CurrentRow.Index;
                    if (rIndex % 2 == 1)
                    {
                        int nextPort = rIndex + 1;
                        if (GetInterface(rIndex) != Interface.RS485_4WIRE)
                        {
                            this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Value = arrMode[nextPort].ToString();
                            this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Style.BackColor = Color.White;
                            this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].ReadOnly = false;
                            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                            UpdateRowTextAndStyleForUsedUnusedPort(nextPort, true);
                        }
                    }
                }
                // Detaching here stops handlers from piling up across edits.
                this.cmbCommMode.SelectedIndexChanged -=
                    new EventHandler(this.cmbCommMode_SelectedIndexChanged);
                this.cmbCommMode = null;
            }

            if (this.cmbInterface != null)
            {
                // After an interface edit on an odd row, the next row becomes a greyed four-wire
                // partner or is re-enabled, with the same steps UpdateControl uses.
                if (this.dgvPortCommunicationMode.CurrentRow.Index % 2 == 1 && GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
                {
                    int nextPort = this.dgvPortCommunicationMode.CurrentRow.Index + 1;

                    if (GetInterface(this.dgvPortCommunicationMode.CurrentRow.Index) == Interface.RS485_4WIRE)
                    {
                        // The partner's 1-based number is nextPort + 1; its Modbus master commands
                        // are removed.
                        if (htModbusInfoLocal.ContainsKey(nextPort + 1))
                        {
                            htModbusInfoLocal.Remove(nextPort + 1);
                        }

                        arrSelectInput[nextPort] = 0;
                        arrEnableSettingDevise[nextPort] = string.Empty;

                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Interface"].Value = "0";

                        arrMode[nextPort] = 0;
                        if (IsInterface(nextPort))
                        {
                            SaveInterfaceSettings(nextPort);
                        }

                        arrTimeOver[nextPort] = 50;
                        arrFormat[nextPort] = 23;
                        arrDevice[nextPort] = 0;
                        arrOptionsModbus[nextPort, 0] = 0;
                        arrOptionsModbus[nextPort, 1] = 0;
                        arrOptionsDatalink[nextPort] = 0;

                        LoadCommunicationPortsSettings(nextPort);

                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Style.BackColor = Color.Silver;
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].ReadOnly = true;
                        // The empty mode value is what lets CellPainting draw the partner row.
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Value = string.Empty;
                        ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        UpdateRowTextAndStyleForUsedUnusedPort(nextPort, false);
                    }
                    else
                    {
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].Style.BackColor = Color.White;
                        this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"].ReadOnly = false;
                        ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[nextPort].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                        UpdateRowTextAndStyleForUsedUnusedPort(nextPort, true);
                    }
                }

                this.cmbInterface.SelectedIndexChanged -=
                    new EventHandler(this.cmbInterface_SelectedIndexChanged);
                this.cmbInterface = null;
            }
        }

        private void cmbCommMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the event was raised by this handler's own revert of SelectedValue.
            if (eventRepeat)
                return;

            try
            {
                eventRepeat = true;

                Interface iface;
                // A null or empty interface cell is treated as RS232C.
                if (this.dgvPortCommunicationMode.Rows[this.dgvPortCommunicationMode.CurrentRow.Index].Cells["Col_Interface"].Value != null && this.dgvPortCommunicationMode.Rows[this.dgvPortCommunicationMode.CurrentRow.Index].Cells["Col_Interface"].Value.ToString() != string.Empty)
                    iface =
                        (Interface)Enum.Parse(typeof(Interface), this.dgvPortCommunicationMode.Rows[this.dgvPortCommunicationMode.CurrentRow.Index].Cells["Col_Interface"].Value.ToString());
                else
                    iface = Interface.RS232C;

                // Passes true so that a Bluetooth row opens the cartridge dialog. A false result
                // means the dialog was cancelled or refused.
                if (!this.ChangeCommunicationMode(this.dgvPortCommunicationMode.CurrentRow.Index,
                        (CommunicationMode)Enum.Parse(typeof(CommunicationMode), this.cmbCommMode.SelectedValue.ToString()), 
                        iface, true))
                {
                    // Puts the combo back to the last accepted mode. The eventRepeat guard stops
                    // this assignment from running the handler again.
                    this.cmbCommMode.SelectedValue = ((int)this.befourCommMode[this.dgvPortCommunicationMode.CurrentRow.Index]).ToString();

                    return;
                }

                // Records the accepted mode so a later cancel can return to it.
                var newMode = (CommunicationMode)Enum.Parse(typeof(CommunicationMode), this.cmbCommMode.SelectedValue.ToString());
                this.befourCommMode[this.dgvPortCommunicationMode.CurrentRow.Index] = newMode;

                // On the book cut-down model, choosing Unused on row 2 greys that row, and
                // choosing any other mode restores it.
                if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) && this.dgvPortCommunicationMode.CurrentRow.Index == 2)
                    this.UpdateRowTextAndStyleForUsedUnusedPort(2, newMode != CommunicationMode.Unused);
            }
            finally
            {
                eventRepeat = false;
            }
        }

        private void UpdateRowTextAndStyleForUsedUnusedPort(int rowIndex, bool isUsed)
        {
            //Set up the page to handle both the used port and unused port cases.
            if (isUsed)
            {
                //Used port case
                this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"].Style.BackColor = Color.White;
                ((DataGridViewButtonCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).FlatStyle = FlatStyle.Standard;
                ((DataGridViewButtonCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).Value = XMLResourceManager.Default.GetMLString("CONFIGURE_0", "Configure");
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).ReadOnly = false;
                // The interface value is restored from the stored bits in arrSelectInput, because
                // the unused case cleared the cell.
                this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"].Value = ((int)GetInterface(rowIndex)).ToString();
                this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"].Style.BackColor = Color.White;
                ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                this.arrUsedUnusedPort[rowIndex] = true;

                LoadCommunicationPortsSettings(rowIndex);
                return;
            }

            //Unused port case
            this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"].Style.BackColor = Color.Silver;
            ((DataGridViewButtonCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewButtonCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).Value = string.Empty;
            // These cells are only emptied. The arrays keep their values, so marking the row used
            // again brings the old settings back.
            string[] cellNames = {
                                     "Col_Param", "Col_Device_No", "Col_Interface", "Col_Slot"
                                 };

            foreach (string cellName in cellNames)
            {
                this.dgvPortCommunicationMode.Rows[rowIndex].Cells[cellName].Value = string.Empty;
            }
            this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"].Style.BackColor = Color.Silver;
            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).ReadOnly = true;
            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            // Clearing the flag makes IsUsedDataLink skip this port and makes
            // LoadCommunicationPortsSettings show Unused.
            this.arrUsedUnusedPort[rowIndex] = false;
        }

        private void cmbInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (eventRepeat)
                return;

            try
            {
                eventRepeat = true;

                // Reads the new interface from the editing combo, because the cell value is not
                // yet committed.
                this.ChangeInterface(this.dgvPortCommunicationMode.CurrentRow.Index,
                    (Interface)Enum.Parse(typeof(Interface), this.cmbInterface.SelectedValue.ToString()));
            }
            finally
            {
                eventRepeat = false;
            }
        }

        private void ChangeInterface(int port, Interface iface)
        {
            // Disabled rows have a null mode cell, and their interface change is ignored.
            if (dgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].Value == null)
            {
                return;
            }

            // Rebuilds the row's mode list from the modes the new interface allows, keeping the
            // extra Unused entry for row 2 on book cut-down models.
            CommunicationMode[] commPorts = this.CommModeItems[iface];
            CommunicationMode commMode = (CommunicationMode)Enum.Parse(typeof(CommunicationMode), ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Mode"]).Value.ToString());

            var tCommMode = new System.Data.DataTable();
            tCommMode.Columns.Add("Value", typeof(string));
            tCommMode.Columns.Add("Display", typeof(string));

            if(GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) && port == 2)
            {
                var rMode = tCommMode.NewRow();
                rMode["value"] = 254;
                rMode["Display"] = commModeItemName[CommunicationMode.Unused];
                tCommMode.Rows.Add(rMode);
            }

            foreach (CommunicationMode mode in commPorts)
            {
                var r = tCommMode.NewRow();
                r["Value"] = (int)mode;
                r["Display"] = commModeItemName[mode];

                tCommMode.Rows.Add(r);
            }

            tCommMode.AcceptChanges();

            ((DataGridViewComboBoxCell)this.dgvPortCommunicationMode.Rows[port].Cells["Col_Mode"]).DataSource = tCommMode.Copy();

            if (commMode != CommunicationMode.Unused)
            {
                // If the current mode is not offered by the new interface, the port goes back to
                // default settings (maintenance mode, format 23, timeout 50) and the row is
                // rendered again.
                if (Array.IndexOf(commPorts, commMode) == -1)
                {
                    arrSelectInput[port] = 0;
                    arrTimeOver[port] = 50;
                    arrFormat[port] = 23;
                    arrMode[port] = 0;
                    arrDevice[port] = 0;
                    this.arrUsedUnusedPort[port] = true;

                    LoadCommunicationPortsSettings(port);
                }
            }

            // Written last, so the interface bits survive the reset of arrSelectInput above.
            SaveInterfaceSettings(port, iface);
        }

        #endregion

        /// <summary>
        /// Show the settings screen that belongs to the selected communication mode.
        /// </summary>
        private bool ChangeCommunicationMode(int port, CommunicationMode mode, Interface iface, bool isNeededToShowBluetooth)
        {
            bool result = false;
            // The Bluetooth cartridge dialog opens only on a mode change. A Configure click falls
            // through to the switch, where most modes go to the parameter dialog with the
            // Bluetooth flag.
            if (iface == Interface.Bluetooth && isNeededToShowBluetooth)
            {
                result = ShowBluetoothCommunicationCartridgeSettings(port, mode);
            }
            else
            {
                switch (mode)
                {
                    case CommunicationMode.DataLinkMaster:
                        // Only one port may use data link. If another used port already has code
                        // 32 or 48, a message is shown and the change is refused.
                        if (IsUsedDataLink(port))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("DATALINK_ALREADY_USED", "Data Link Communication is already used on another port."),
                                XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            result = ShowDataLinkMasterSettings(port, commModeItemName[mode]);
                        }
                        break;
                    case CommunicationMode.DataLinkSlave:
                        if (IsUsedDataLink(port))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("DATALINK_ALREADY_USED", "Data Link Communication is already used on another port."),
                                XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            result = ShowDataLinkSlaveSettings(port, commModeItemName[mode]);
                        }
                        break;
                    case CommunicationMode.ModbusASCIIMaster:
                    case CommunicationMode.ModbusRTUMaster:
                    case CommunicationMode.ModbusTCPMaster:
                        result = ShowModbusMasterSettings(port, mode);
                        break;
                    // Choosing Unused needs no dialog and always succeeds.
                    case CommunicationMode.Unused:
                        result = true;
                        break;
                    default:
                        // Maintenance, user, modem and the Modbus slave modes share the
                        // communication parameter dialog.
                        result = ShowCommunicationParameterSettings(port, mode, iface == Interface.Bluetooth);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Check whether data link communication is already used on another port.
        /// </summary>
        private bool IsUsedDataLink(int port)
        {
            // Ports flagged unused are skipped, so a port switched to Unused does not block data
            // link on another port.
            for (int i = 0; i < this.arrMode.Length; i++)
            {
                if (i != port && this.arrUsedUnusedPort[i])
                {
                    if (this.arrMode[i] == 32 || this.arrMode[i] == 48)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Display and save the data link master settings in the SettingInfo configuration screen.
        /// </summary>
        private bool ShowDataLinkMasterSettings(int port, string modeName)
        {
            // The current format is saved so it can be restored if the dialog is cancelled.
            uint dataLinkStatus = this.arrOptionsDatalink[port];

            byte format = this.arrFormat[port];
            // A port that is not yet master starts from format 0x16, which is 57600, seven data
            // bits, even parity and one stop bit.
            if (this.arrMode[port] != 32)
            {
                this.arrFormat[port] = 0x16;
            }

            //Initialization of the StationNo.

            if (!IsSpecifiedModeConfigured(32))
            {
                // The shared station table is emptied when no port is master yet.
                arrSlaves = new byte[31];
            }

            // The format is passed by ref, so the dialog may change arrFormat[port] directly; the
            // cancel branch therefore writes the saved value back.
            using (DataLinkMasterSettingsDialog dlgDataLink = new DataLinkMasterSettingsDialog(
                    ref this.arrFormat[port], this.arrSlaves, 
                    modeName + " (" + XMLResourceManager.Default.GetMLString("IDS_PORT") + Convert.ToString(port + 1) + ')', 
                    dataLinkStatus, port + 1, this.tagProvider
                ))
            {
                dlgDataLink.StatusOfStausDR(port + 1);

                if (DialogResult.OK == dlgDataLink.ShowDialog())
                {
                    if (htModbusInfoLocal.ContainsKey(port + 1))
                    {
                        htModbusInfoLocal.Remove(port + 1);
                    }

                    // All 31 station bytes are copied from the dialog into the shared table.
                    Array.Copy(dlgDataLink.arrSlaves, 0, arrSlaves, 0, 31);
                    arrOptionsDatalink[port] = dlgDataLink.statusDR;

                    // arrSelectInput is zeroed, and only the interface bits are rebuilt from the
                    // row's interface cell, so Modbus retry and enable bits are dropped.
                    arrSelectInput[port] = 0;
                    if (IsInterface(port))
                    {
                        SaveInterfaceSettings(port);
                    }
                    arrTimeOver[port] = 50;
                    arrMode[port] = 32;
                    arrDevice[port] = 0;
                    arrFormat[port] = dlgDataLink.byteCommFormat;

                    LoadCommunicationPortsSettings(port);
                }
                else
                {
                    // Restores the format the ref parameter may have changed.
                    this.arrFormat[port] = format;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Display and save the data link slave settings in the SettingInfo configuration screen.
        /// </summary>
        private bool ShowDataLinkSlaveSettings(int port, string modeName)
        {
            byte format = this.arrFormat[port];

            uint dataLinkStatus = this.arrOptionsDatalink[port];

            // A port that is not yet slave also starts from format 0x16.
            if (this.arrMode[port] != 48)
            {
                this.arrFormat[port] = 0x16;

            }
            using (DataLinkSlaveSettingsDialog dlgDataLink = new DataLinkSlaveSettingsDialog(
                arrFormat[port], arrDevice[port], 
                modeName + " (" + XMLResourceManager.Default.GetMLString("IDS_PORT") + Convert.ToString(port + 1) + ')', 
                dataLinkStatus, port + 1, this.tagProvider
                ))
            {
                dlgDataLink.StatusOfStausDR(port + 1);

                if (DialogResult.OK == dlgDataLink.ShowDialog())
                {
                    if (htModbusInfoLocal.ContainsKey(port + 1))
                    {
                        htModbusInfoLocal.Remove(port + 1);
                    }

                    arrOptionsDatalink[port] = dlgDataLink.statusDR;

                    arrSelectInput[port] = 0;
                    if (IsInterface(port))
                    {
                        SaveInterfaceSettings(port);
                    }
                    arrTimeOver[port] = 50;
                    arrFormat[port] = dlgDataLink.byteCommFormat;
                    arrMode[port] = 48;
                    // The station number chosen in the dialog becomes the port's device number.
                    arrDevice[port] = (byte)dlgDataLink.stationNo;

                    LoadCommunicationPortsSettings(port);
                }
                else
                {
                    // Restores the saved format so the port's stored settings are left as before
                    // the dialog.
                    this.arrFormat[port] = format;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Display and save the Modbus Master settings in the SettingInfo configuration screen.
        /// </summary>
        private bool ShowModbusMasterSettings(int port, CommunicationMode mode)
        {
            // Existing values come from the port's arrays: retry cycle from the low nibble of
            // arrSelectInput, plus the timeout and format.
            byte retryCycle = (byte)(this.arrSelectInput[port] & 0x0f);
            byte receiveTimeOut = this.arrTimeOver[port];
            byte format = this.arrFormat[port];

            List<ushort> commands = new List<ushort>();
            bool isNewConfig = false;

            // A port that already has commands stored under its 1-based number is edited from
            // them.
            if (htModbusInfoLocal.Count != 0 && htModbusInfoLocal.ContainsKey(port + 1))
            {
                List<ushort> tempModbusInfo = (List<ushort>)htModbusInfoLocal[port + 1];
                commands.AddRange(tempModbusInfo);
            }
            else
            {
                // A new configuration starts with retry 255, timeout 50 and format 0x37 (115200,
                // eight data bits, even parity, one stop bit).
                isNewConfig = true;
                retryCycle = 255;
                receiveTimeOut = 50;
                format = 0x37;
            }

            FC5AModbusMasterSettingsDialog formModbus = new FC5AModbusMasterSettingsDialog(ladder, tagProvider);
                ModbusComSettingInfo settings = new ModbusComSettingInfo(retryCycle, receiveTimeOut, format, this.objFAS, commands, null, null);
            formModbus.SetDialogType(FC5AModbusMasterSettingsDialog.DialogType.ModbusMasterPort3);
            // Only RTU and ASCII masters pass option bytes, and a new configuration starts from
            // zero. BitConverter uses machine byte order, so on a little-endian machine index 0 is
            // the low byte.
            if (mode == CommunicationMode.ModbusRTUMaster || mode == CommunicationMode.ModbusASCIIMaster)
            {
                byte[] options = new byte[2];

                if (!isNewConfig)
                {
                    options[0] = arrOptionsModbus[port, 0];
                    options[1] = arrOptionsModbus[port, 1];
                }

                formModbus.CommOptions = BitConverter.ToUInt16(options, 0);
            }

            // The data-register enable option is offered only when the PLC type supports it, and
            // it is pre-checked only when bit 0x80 is already set on an existing configuration.
            if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
            {
                formModbus.bEnableSettingDataRegister = false;
                formModbus.strEnableSettingRegisterAddress = string.Empty;

                if (!isNewConfig)
                {
                    if ((byte)128 == (byte)(this.arrSelectInput[port] & 0x80))
                    {
                        formModbus.bEnableSettingDataRegister = true;
                        formModbus.strEnableSettingRegisterAddress = this.arrEnableSettingDevise[port];
                    }
                }
            }

            formModbus.CommStatusErrorOptions = !((this.arrSelectInput[port] & 0x10) == 0x10);
            formModbus.LoadSettings(commModeItemName[mode] + ' ' +
                                    XMLResourceManager.Default.GetMLString("IDS_MODBUS_MASTER_STRING04") + " (" +
                                    XMLResourceManager.Default.GetMLString("IDS_PORT") +
                                    Convert.ToString(port + 1) + ')', settings, -1);

            formModbus.chkStatusCommuncation.Visible = true;

            // A null result is treated as a cancel and leaves the port unchanged.
            settings = formModbus.GetModbusComSettingInfo();
            if (settings != null)
            {
                // The old entry is removed first because Hashtable.Add throws for a key that
                // already exists.
                if (!isNewConfig)
                {
                    htModbusInfoLocal.Remove(port+1);
                }

                // Stores under the 1-based port number the same command list that was handed to
                // the settings object.
                htModbusInfoLocal.Add(port + 1, commands);

                if (mode == CommunicationMode.ModbusRTUMaster)
                {
                    this.arrMode[port] = 96;
                    this.arrFormat[port] = (byte)(settings.Format);
                    this.arrOptionsModbus[port, 0] = (byte)(formModbus.CommOptions & 0x00ff);
                    this.arrOptionsModbus[port, 1] = (byte)((formModbus.CommOptions & 0xff00) >> 8);
                }
                else if (mode == CommunicationMode.ModbusASCIIMaster)
                {
                    this.arrMode[port] = 112;
                    // ASCII clears 0x20 to force seven data bits; for example, 0x37 becomes 0x17.
                    this.arrFormat[port] = (byte)(settings.Format & ~0x20);
                    this.arrOptionsModbus[port, 0] = (byte)(formModbus.CommOptions & 0x00ff);
                    this.arrOptionsModbus[port, 1] = (byte)((formModbus.CommOptions & 0xff00) >> 8);
                }
                else if (mode == CommunicationMode.ModbusTCPMaster)
                {
                    this.arrMode[port] = 128;
                    // TCP sets 0x20 to force eight data bits; for example, 0x17 becomes 0x37.
                    this.arrFormat[port] = (byte)(settings.Format | 0x20);
                }

                // Rebuilds the byte from the retry cycle plus 0x10 when the status option is off;
                // for example, retry 3 with the option off gives 0x13. The interface bits are then
                // re-applied from the cell.
                this.arrSelectInput[port] = (byte)(settings.RetryCycle | (formModbus.CommStatusErrorOptions ? 0x00 : 0x10));

                if (IsInterface(port))
                {
                    SaveInterfaceSettings(port);
                }

                // Bit 0x80 and the register address are kept together: both are set, or both are
                // cleared.
                if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                {
                    if (formModbus.bEnableSettingDataRegister)
                    {
                        this.arrSelectInput[port] |= (byte)0x80;
                        this.arrEnableSettingDevise[port] = formModbus.strEnableSettingRegisterAddress;
                    }
                    else
                    {
                        byte enableSettingBit = 0x80;
                        this.arrSelectInput[port] &= (byte)~enableSettingBit;
                        this.arrEnableSettingDevise[port] = string.Empty;
                    }
                }

                // The device number is not used by master modes and is reset to 0.
                this.arrTimeOver[port] = settings.ReceiveTimeOut;
                this.arrDevice[port] = 0;

                LoadCommunicationPortsSettings(port);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Display and save the Communication Parameter settings in the SettingInfo configuration screen.
        /// </summary>
        private bool ShowCommunicationParameterSettings(int port, CommunicationMode mode, bool isBluetoothInterface)
        {
            bool isCommModeChanged = false;
            // Compares the requested mode with the value the mode cell holds, so the dialog knows
            // whether it is opening for a different mode.
            if (((int)mode).ToString() != this.dgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].Value.ToString())
            {
                isCommModeChanged = true;
            }

            bool useDataRegister = false;
            // Bit 0x80 tells the dialog whether settings are enabled by data register.
            if ((byte)128 == (byte)(this.arrSelectInput[port] & 0x80))
            {
                useDataRegister = true;
            }

            using (CommunicationParameterSettingsDialog dlgCommParam = new CommunicationParameterSettingsDialog(
                    arrSelectInput[port], arrTimeOver[port], arrFormat[port], arrDevice[port], 
                    (int)mode, isCommModeChanged, commModeItemName[mode] + " (" +
                    XMLResourceManager.Default.GetMLString("IDS_PORT") + Convert.ToString(port + 1) + ')',
                    true, port + 1, useDataRegister, arrEnableSettingDevise[port], this.tagProvider, isBluetoothInterface
                ))
            {
                dlgCommParam.ShowBaudRate115200ForFC5A(port + 1);
                if (DialogResult.OK == dlgCommParam.ShowDialog())
                {
                    // Accepting a non-Modbus-master mode drops any Modbus master commands stored
                    // for this port.
                    if (htModbusInfoLocal.ContainsKey(port + 1))
                    {
                        htModbusInfoLocal.Remove(port + 1);
                    }

                    // arrSelectInput is rebuilt from zero. Only user protocol and Modbus RTU slave
                    // can set 0x80 with a register address; every other mode leaves the register
                    // address empty.
                    arrSelectInput[port] = 0;
                    arrEnableSettingDevise[port] = string.Empty;
                    switch (mode)
                    {
                        case CommunicationMode.UserProtocol:
                            arrMode[port] = 16;
                            if (dlgCommParam.bEnableSettingDataRegister)
                            {
                                arrSelectInput[port] = 128;
                                arrEnableSettingDevise[port] = dlgCommParam.strEnableSettingRegisterAddress;
                            }
                            break;
                        case CommunicationMode.ModemProtocol:
                            arrMode[port] = 1;
                            break;
                        case CommunicationMode.ModbusRTUSlave:
                            arrMode[port] = 64;
                            if (dlgCommParam.bEnableSettingDataRegister)
                            {
                                arrSelectInput[port] = 128;
                                arrEnableSettingDevise[port] = dlgCommParam.strEnableSettingRegisterAddress;
                            }
                            break;
                        case CommunicationMode.ModbusASCIISlave:
                            arrMode[port] = 80;
                            break;
                        case CommunicationMode.ModbusTCPSlave:
                            arrMode[port] = 144;
                            break;
                        // Maintenance protocol, and any mode not listed, is stored as code 0.
                        default:
                            arrMode[port] = 0;
                            break;
                    }
                    // The interface bits are restored from the row's interface cell after the
                    // reset above.
                    if (IsInterface(port))
                    {
                        SaveInterfaceSettings(port);
                    }
                    arrTimeOver[port] = dlgCommParam.byteCommTimeOver;
                    arrFormat[port] = dlgCommParam.byteCommFormat;
                    arrDevice[port] = dlgCommParam.byteCommDevice;
                    // Modbus master options and data link status are cleared because this mode
                    // does not use them.
                    arrOptionsModbus[port, 0] = 0;
                    arrOptionsModbus[port, 1] = 0;  //added to make sure it is cleared
                    arrOptionsDatalink[port] = 0;

                    LoadCommunicationPortsSettings(port);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
        
        private bool ShowBluetoothCommunicationCartridgeSettings(int port, CommunicationMode mode)
        {
            // Indexes BluetoothSettings by port, so port must be 0, 1 or 2.
            using (BluetoothCommunicationCartridgeSettingsDialog dlgBTConfig = new BluetoothCommunicationCartridgeSettingsDialog(port, this.tagProvider, this.ladder))
            {
                dlgBTConfig.BluetoothDeviceNameSetting = this.BluetoothSettings[port].DeviceName;
                // The requested mode pre-selects maintenance protocol; any other mode pre-selects
                // user protocol.
                if (mode == CommunicationMode.MaintenanceProtocol)
                {
                    dlgBTConfig.MaintenanceProtocol = true;
                }
                else
                {
                    dlgBTConfig.UserProtocol = true;
                }
                dlgBTConfig.SwitchingByRemoteBluetoothDevice = this.BluetoothSettings[port].ConnectionModeSwitch;
                // The stored pairing method picks the dialog option: a PIN code, SSP just works,
                // SSP keyboard, and otherwise open.
                if (this.BluetoothSettings[port].Paring == FAS_FC6A.BluetoothSettingsParing.PinCode)
                {
                    dlgBTConfig.PINCode = this.BluetoothSettings[port].PINCode;
                }
                else if (this.BluetoothSettings[port].Paring == FAS_FC6A.BluetoothSettingsParing.SSPJustWorks)
                {
                    dlgBTConfig.SSPJustWorks = true;
                }
                else if (this.BluetoothSettings[port].Paring == FAS_FC6A.BluetoothSettingsParing.SSPKeyboard)
                {
                    dlgBTConfig.SSPKeyboard = true;
                }
                else
                {
                    dlgBTConfig.Open = true;
                }
                dlgBTConfig.ControlRegister = "";
                dlgBTConfig.ControlRelay = "";
                // Register and relay addresses are shown only once settings have been completed,
                // as the operand prefix plus a four-digit number; for example, Status 12 gives the
                // prefix followed by "0012".
                if (this.BluetoothSettings[port].IsBluetoothSettingCompleted == 1)
                {
                    dlgBTConfig.ControlRegister = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.REGISTER) + this.BluetoothSettings[port].Status.ToString("D4");
                    dlgBTConfig.ControlRelay = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Relay) + this.BluetoothSettings[port].ConnectionStatus.ToString("D4");
                }
                dlgBTConfig.StartingConnectionFromPLC = this.BluetoothSettings[port].MakeConnectionFromPLC;
                if (this.BluetoothSettings[port].SpecifyingMethod == FAS_FC6A.BluetoothSettingsSpecifyingMethod.MACAddress)
                {
                    dlgBTConfig.ValidMacAddress = true;
                    dlgBTConfig.MacAddress = this.BluetoothSettings[port].RemoteMACAddress;
                }
                else
                {
                    dlgBTConfig.ValidDataRegister = true;
                }

                // Forwards the dialog's notification to the host callback; if that callback is not
                // set, the dialog gets a NotImplementedException.
                dlgBTConfig.NotificationUpdatingBluetoothSettings = () =>
                {
                    if (this.NotificationUpdatingBluetoothSettings == null) throw new NotImplementedException("Bluetooth configuration updates cannot be notified to the caller.");

                    this.NotificationUpdatingBluetoothSettings();
                };

                if (DialogResult.OK == dlgBTConfig.ShowDialog())
                {
                    this.BluetoothSettings[port].DeviceName = dlgBTConfig.BluetoothDeviceNameSetting;

                    // Maintenance protocol stores mode 0x00, and user protocol stores 0x10 (16),
                    // the same codes LoadCommunicationPortsSettings maps.
                    if (dlgBTConfig.MaintenanceProtocol)
                    {
                        this.BluetoothSettings[port].Protocol = FAS_FC6A.BluetoothSettingsProtocol.MaintenanceProtocol;
                        this.arrMode[port] = 0x00;
                    }
                    else
                    {
                        this.BluetoothSettings[port].Protocol = FAS_FC6A.BluetoothSettingsProtocol.UserProtocol;
                        this.arrMode[port] = 0x10;
                    }
                    this.BluetoothSettings[port].ConnectionModeSwitch = dlgBTConfig.SwitchingByRemoteBluetoothDevice;
                    // A non-empty PIN wins. Otherwise the SSP flags are checked in order, and open
                    // pairing is the fallback, with the PIN cleared.
                    if (!string.IsNullOrEmpty(dlgBTConfig.PINCode))
                    {
                        this.BluetoothSettings[port].PINCode = dlgBTConfig.PINCode;
                        this.BluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.PinCode;
                    }
                    else if (dlgBTConfig.SSPJustWorks)
                    {
                        this.BluetoothSettings[port].PINCode = string.Empty;
                        this.BluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.SSPJustWorks;
                    }
                    else if (dlgBTConfig.SSPKeyboard)
                    {
                        this.BluetoothSettings[port].PINCode = string.Empty;
                        this.BluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.SSPKeyboard;
                    }
                    else
                    {
                        this.BluetoothSettings[port].PINCode = string.Empty;
                        this.BluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.Open;
                    }
                    this.BluetoothSettings[port].IsBluetoothSettingCompleted = 1;
                    // Each address from the dialog is converted to its number; a null result is
                    // stored as 0.
                    this.BluetoothSettings[port].Status = (uint?)GlobalFunctions.GetAllocationNumberValue(dlgBTConfig.ControlRegisterStatus) ?? 0;
                    this.BluetoothSettings[port].OwnMACAddress = (uint?)GlobalFunctions.GetAllocationNumberValue(dlgBTConfig.ControlRegisterOwnMACAddress) ?? 0;
                    this.BluetoothSettings[port].ConnectedDeviceMasAddress = (uint?)GlobalFunctions.GetAllocationNumberValue(dlgBTConfig.ControlRegisterConnectedDeviceMasAddress) ?? 0;
                    this.BluetoothSettings[port].ConnectRemoteMACAddress = (uint?)GlobalFunctions.GetAllocationNumberValue(dlgBTConfig.ControlRegisterConnectRemoteMACAddress) ?? 0;
                    this.BluetoothSettings[port].ConnectionStatus = (uint?)GlobalFunctions.GetAllocationNumberValue(dlgBTConfig.ControlRelay) ?? 0;
                    this.BluetoothSettings[port].ConnectionTrigger = (uint?)GlobalFunctions.GetAllocationNumberValue(dlgBTConfig.ConnectionTrigger) ?? 0;
                    this.BluetoothSettings[port].DisconnectionTrigger = (uint?)GlobalFunctions.GetAllocationNumberValue(dlgBTConfig.DisconnectionTrigger) ?? 0;
                    this.BluetoothSettings[port].MakeConnectionFromPLC = dlgBTConfig.StartingConnectionFromPLC;
                    if (!string.IsNullOrEmpty(dlgBTConfig.MacAddress))
                    {
                        this.BluetoothSettings[port].SpecifyingMethod = FAS_FC6A.BluetoothSettingsSpecifyingMethod.MACAddress;
                        this.BluetoothSettings[port].RemoteMACAddress = dlgBTConfig.MacAddress;
                    }
                    else
                    {
                        this.BluetoothSettings[port].SpecifyingMethod = FAS_FC6A.BluetoothSettingsSpecifyingMethod.DataRegister;
                        this.BluetoothSettings[port].RemoteMACAddress = dlgBTConfig.MacAddress;
                    }

                    // The row is rendered again from the updated mode.
                    LoadCommunicationPortsSettings(port);

                    return true;
                }

                return false;
            }
        }
        #region

        /// <summary>
        /// False only when the mode cell is null, as DisablePort leaves it. The empty string used
        /// for four-wire partner rows counts as a mode.
        /// </summary>
        private bool IsCommunicationMode(int port)
        {
            if (this.dgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].Value == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False only when the interface cell is null; an empty string counts as present.
        /// </summary>
        private bool IsInterface(int port)
        {
            if (this.dgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks every port, including ones flagged unused, unlike IsUsedDataLink.
        /// </summary>
        private bool IsSpecifiedModeConfigured(byte mode)
        {
            for (int i = 0; i < this.arrMode.Length; i++)
            {
                if (this.arrMode[i] == mode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs only on models with four-wire support. Partner rows, marked by an empty string in
        /// the mode cell, are drawn by hand with the paired row's details, and e.Handled stops the
        /// grid's own painting of those cells.
        /// </summary>
        private void dgvPortCommunicationMode_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                // Column indexes follow the designer's order: 1 mode, 2 Configure, 3 parameters, 4
                // network number, 5 interface, 6 slot.
                if (e.ColumnIndex == 1 && this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != null
                    && (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value == string.Empty)
                {
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, XMLResourceManager.Default.GetMLString("MODBUS_RTU_SLAVE_FOUR_WIRE_0"), true);
                    e.Handled = true;
                }
                if (e.ColumnIndex == 2 && this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != null
                    && (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value == string.Empty)
                {
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, XMLResourceManager.Default.GetMLString("CONFIGURE_0"), true, true);
                    e.Handled = true;
                }
                if (e.ColumnIndex == 3 && this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != null
                    && (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value == string.Empty)
                {
                    // The partner row shows the parameters and device number of the row above it,
                    // which owns the four-wire settings.
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, (string)this.dgvPortCommunicationMode.Rows[e.RowIndex - 1].Cells["Col_Param"].Value, true);
                    e.Handled = true;
                }
                if (e.ColumnIndex == 4 && this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != null
                    && (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value == string.Empty)
                {
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, (string)this.dgvPortCommunicationMode.Rows[e.RowIndex - 1].Cells["Col_Device_No"].Value, true);
                    e.Handled = true;
                }
                if (e.ColumnIndex == 5 && this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != null
                    && (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value == string.Empty)
                {
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, XMLResourceManager.Default.GetMLString("RS485_FOUR_WIRE_0"), true);
                    e.Handled = true;
                }
                // In the slot column, the row whose interface value is "3" (RS485_4WIRE) gets the
                // receive label, and its partner row gets the send label.
                if (e.ColumnIndex == 6)
                {
                    if (this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Interface"].Value != null
                    && (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Interface"].Value == "3")
                    {
                        CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, arrSlot[e.RowIndex] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_RECEIVE_0"), false);
                        e.Handled = true;
                    }
                    if(this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value != null
                    && (string)this.dgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Mode"].Value == string.Empty)
                    {
                        CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, arrSlot[e.RowIndex] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_SEND_0"), false);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Draws a cell by hand: background first, then the bottom and right grid lines that
        /// default painting would have drawn, then an optional inset border and the text.
        /// </summary>
        private void CellDraw_FOUR_WIRE(System.Drawing.Graphics g, System.Drawing.Font font, System.Drawing.Rectangle rect
                                        , System.Drawing.Color backColor, string drawString, bool drawCenter, bool drawRect = false)
        {
            using (System.Drawing.Brush br1 = new SolidBrush(this.dgvPortCommunicationMode.GridColor))
            using (System.Drawing.Brush br2 = new SolidBrush(backColor))
            using (System.Drawing.Pen p1 = new Pen(br1))
            using (System.Drawing.Pen p2 = new Pen(this.dgvPortCommunicationMode.ForeColor))
            {
                g.FillRectangle(br2, rect);
                g.DrawLine(p1, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(p1, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
                if (drawRect)
                {
                    // The border is inset by 2 pixels so it stays inside the grid lines, and it
                    // makes the Configure cell look like a button.
                    System.Drawing.Rectangle drawRect2 = new Rectangle(rect.X, rect.Y, rect.Width-2, rect.Height-2);
                    g.DrawRectangle(p2, drawRect2);
                }
                if (!string.IsNullOrEmpty(drawString))
                {
                    float x = rect.X + 1;
                    if (drawCenter)
                    {
                        System.Drawing.SizeF stringSize = g.MeasureString(drawString, font);
                        // rect.Width / 2 is integer division. For example, X 100, width 151 and
                        // text width 60 give 100 + (75 − 30) = 145. Text is drawn 3 pixels below
                        // the top edge.
                        x = (float)Math.Floor(rect.X + (rect.Width / 2 - stringSize.Width / 2.0f));
                    }

                    g.DrawString(drawString, font, System.Drawing.Brushes.Black, x, rect.Y + 3, StringFormat.GenericDefault);
                }
                
            }
        }

        #endregion
    }
}
